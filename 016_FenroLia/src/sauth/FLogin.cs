/*
 * Checks a user against AuthModel and hands the result to the main form. OK matches the name and
 * password. On a match, login copies the user ID, the role's permission bytes and the user name to
 * the main form and sets GoRun, and then the dialog closes with OK. A mismatch shows an error and
 * keeps the dialog open. autoLogin does the same without the dialog, picking the first user whose
 * role has AuthTotal 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using quarania.solviza.common;
using FenroLia;

namespace quarania.solviza.sauth
{
    /// <summary>
    /// 用户登录对话框。登录成功时把用户号、角色权限与用户名交给主界面并置 GoRun；
    /// 取消时 GoRun 保持 false，CAppKernel 随即退出程序。
    /// </summary>
    public class FLogin : Form
    {
        private AuthModel authModel;
        private TextBox textUser;
        private TextBox textPassword;

        /// <summary>
        /// isRelogin 未使用：唯一的调用者（CAppKernel 启动时的登录）传 false
        /// </summary>
        public FLogin(AuthModel auth, bool isRelogin)
        {
            authModel = auth;
            Text = ClsLanguageExmp.formGet("用户登录");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(270, 120);

            Label labelUser = new Label { Text = ClsLanguageExmp.formGet("用户名"), Left = 12, Top = 15, Width = 70 };
            textUser = new TextBox { Left = 90, Top = 12, Width = 165 };
            Label labelPassword = new Label { Text = ClsLanguageExmp.formGet("密码"), Left = 12, Top = 47, Width = 70 };
            textPassword = new TextBox { Left = 90, Top = 44, Width = 165, PasswordChar = '*' };
            Button buttonOK = new Button { Text = ClsLanguageExmp.formGet("确定"), Left = 90, Top = 82, Width = 75 };
            Button buttonCancel = new Button { Text = ClsLanguageExmp.formGet("取消"), Left = 180, Top = 82, Width = 75, DialogResult = DialogResult.Cancel };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Controls.AddRange(new Control[] { labelUser, textUser, labelPassword, textPassword, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The name and password are matched exactly as typed, with no trimming.
            DataRow user = authModel.checkUser(textUser.Text, textPassword.Text);
            if (user == null)
            {
                MessageBox.Show(ClsLanguageExmp.formGet("用户名或密码错误") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            login(user);
            // Set after login, so the main form's fields are filled before ShowDialog returns.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 不显示对话框，以第一个总权限为1的用户（管理员）登录
        /// </summary>
        public void autoLogin()
        {
            // Scans users in table order. If no role has AuthTotal 1, nothing is set and GoRun
            // keeps its current value.
            foreach (DataRow user in authModel.UserTable.Rows)
            {
                if (Convert.ToInt32(authModel.getRole(user)["AuthTotal"]) == 1)
                {
                    login(user);
                    return;
                }
            }
        }

        /// <summary>
        /// 角色各列即主界面的权限字节；RoleTable 没有移动设备/分组的权限列，这两项保持0
        /// </summary>
        private void login(DataRow user)
        {
            DataRow role = authModel.getRole(user);
            var mainForm = CAppKernel.getIndexForm;
            // UserID is unboxed directly as int, so the column must hold a 32-bit integer. The
            // permission columns go through Convert.ToByte, which accepts any numeric type but
            // throws outside 0..255.
            mainForm.UserID = (int)user["UserID"];
            mainForm.AuthTotalApp = Convert.ToByte(role["AuthTotal"]);
            mainForm.AuthDelDeviceApp = Convert.ToByte(role["AuthDelDevice"]);
            mainForm.AuthCreDeviceApp = Convert.ToByte(role["AuthCreDevice"]);
            mainForm.AuthDelDeviceGroupApp = Convert.ToByte(role["AuthDelDeviceGroup"]);
            mainForm.AuthCreDeviceGroupApp = Convert.ToByte(role["AuthCreDeviceGroup"]);
            mainForm.AuthRegDeviceApp = Convert.ToByte(role["AuthRegDevice"]);
            mainForm.AuthSetDeviceParaApp = Convert.ToByte(role["AuthSetDevicePara"]);
            FenroLia.Properties.Settings.Default.UserName = (string)user["UserName"];
            // Set last, after every value it stands for is filled in.
            mainForm.GoRun = true;
        }
    }
}
