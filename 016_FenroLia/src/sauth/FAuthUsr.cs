/*
 * Lets an administrator manage users in a fixed dialog, with the users and their role names listed
 * on the left and fields plus three buttons on the right. Every button passes the box values
 * straight to AuthModel. done then reports any failure, clears the password box and rebuilds the
 * list from UserTable, so the list shows what memory holds after a save or its rollback. Selecting
 * a row copies its name and role into the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using quarania.solviza.common;

namespace quarania.solviza.sauth
{
    /// <summary>
    /// 用户管理：列出用户及其角色，添加用户、修改密码、删除用户，立即存入 auth.mdb。
    /// 修改密码与删除作用于“用户名”框中的用户（选中列表中的用户即填入）。
    /// </summary>
    public class FAuthUsr : Form
    {
        private AuthModel authModel;
        /// <summary>
        /// Role rows kept in the same order as comboRole's items, so the combo's selected index
        /// picks the role whose gn is stored as the new user's Fgid.
        /// </summary>
        private List<DataRow> roles = new List<DataRow>();
        private ListView listUsers;
        private TextBox textUser;
        private TextBox textPassword;
        private ComboBox comboRole;

        /// <summary>
        /// kernel（CAppKernel.AppKernel）未使用
        /// </summary>
        public FAuthUsr(object kernel, AuthModel auth)
        {
            authModel = auth;
            Text = ClsLanguageExmp.formGet("用户管理");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(500, 230);

            listUsers = new ListView { Left = 12, Top = 12, Width = 250, Height = 206, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            listUsers.Columns.Add(ClsLanguageExmp.formGet("用户名"), 120);
            listUsers.Columns.Add(ClsLanguageExmp.formGet("角色"), 120);
            listUsers.SelectedIndexChanged += new EventHandler(listUsers_SelectedIndexChanged);

            Label labelUser = new Label { Text = ClsLanguageExmp.formGet("用户名"), Left = 275, Top = 15, Width = 70 };
            textUser = new TextBox { Left = 350, Top = 12, Width = 138 };
            Label labelPassword = new Label { Text = ClsLanguageExmp.formGet("密码"), Left = 275, Top = 47, Width = 70 };
            textPassword = new TextBox { Left = 350, Top = 44, Width = 138, PasswordChar = '*' };
            Label labelRole = new Label { Text = ClsLanguageExmp.formGet("角色"), Left = 275, Top = 79, Width = 70 };
            comboRole = new ComboBox { Left = 350, Top = 76, Width = 138, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (DataRow role in authModel.RoleTable.Rows)
            {
                roles.Add(role);
                comboRole.Items.Add(role["RoleName"]);
            }
            // Preselects the first role. This needs at least one row in RoleTable, since index 0
            // cannot be set on an empty combo.
            comboRole.SelectedIndex = 0;

            Button buttonAdd = new Button { Text = ClsLanguageExmp.formGet("添加用户"), Left = 350, Top = 115, Width = 138 };
            Button buttonPassword = new Button { Text = ClsLanguageExmp.formGet("修改密码"), Left = 350, Top = 150, Width = 138 };
            Button buttonDelete = new Button { Text = ClsLanguageExmp.formGet("删除用户"), Left = 350, Top = 185, Width = 138 };
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            buttonPassword.Click += new EventHandler(buttonPassword_Click);
            buttonDelete.Click += new EventHandler(buttonDelete_Click);

            Controls.AddRange(new Control[] { listUsers, labelUser, textUser, labelPassword, textPassword, labelRole, comboRole, buttonAdd, buttonPassword, buttonDelete });
            fillUsers();
        }

        private void fillUsers()
        {
            listUsers.Items.Clear();
            foreach (DataRow user in authModel.UserTable.Rows)
            {
                // The role name comes through the table relation, so each user's Fgid needs a
                // matching role row for this lookup.
                listUsers.Items.Add(new ListViewItem(new string[] { (string)user["UserName"], (string)authModel.getRole(user)["RoleName"] }));
            }
        }

        private void listUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listUsers.SelectedItems.Count == 0)
                return;
            textUser.Text = listUsers.SelectedItems[0].Text;
            // Finds the role by its display name. If two roles share a name the first is chosen,
            // and a name not in the combo gives -1, which clears the selection.
            comboRole.SelectedIndex = comboRole.Items.IndexOf(listUsers.SelectedItems[0].SubItems[1].Text);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The name is passed untrimmed, so leading or trailing spaces become part of the
            // stored user name.
            done(authModel.addUser(textUser.Text, textPassword.Text, (int)roles[comboRole.SelectedIndex]["gn"]));
        }

        private void buttonPassword_Click(object sender, EventArgs e)
        {
            done(authModel.changePassword(textUser.Text, textPassword.Text));
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            done(authModel.deleteUser(textUser.Text));
        }

        private void done(bool ok)
        {
            if (!ok)
                MessageBox.Show(ClsLanguageExmp.formGet("设置失败") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The password is cleared after success and failure alike, so it must be typed again
            // for the next action.
            textPassword.Clear();
            // Rebuilding after a failed add shows the rolled-back table, so the row added in
            // memory but not saved does not appear.
            fillUsers();
        }
    }
}
