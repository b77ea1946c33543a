using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FenroLia;
using quarania.solviza.sauth;
using quarania.solviza.sdb;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Login and user management of the main manager (016 sauth: AuthModel, FLogin, FAuthUsr) on a
    /// copy of auth.mdb made by the OleDb stand-in from db/auth.sql (user admin/admin, roles
    /// administrator and operator).
    /// </summary>
    public class AuthTests
    {
        static readonly string root = Root();

        static string Root()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "db", "auth.sql"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        /// <summary>
        /// As CAppKernel does before the login: a fresh auth.mdb opened by SDataBaseEngine and given to
        /// a new AuthModel. The kernel's main form (its constructor would start the whole kernel) is a
        /// bare CViewAppMain holding only the login results.
        /// </summary>
        public AuthTests()
        {
            Display.Ensure();
            string dir = Path.Combine(Path.GetTempPath(), "auth-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, "auth.mdb");
            File.Copy(Path.Combine(root, "db", "auth.sql"), Path.Combine(dir, "auth.sql"));
            Type ole = typeof(SDataBaseEngine).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            using (IDbConnection c = (IDbConnection)Activator.CreateInstance(ole, "Data Source=" + file)) c.Open();
            AuthModel.sdbEngine = new SDataBaseEngine(file, null);
            new AuthModel();
            main = (CViewAppMain)FormatterServices.GetUninitializedObject(typeof(CViewAppMain));
            GC.SuppressFinalize(main);
            // CAppKernel is internal to the exe.
            typeof(CViewAppMain).Assembly.GetType("FenroLia.CAppKernel").GetField("indexForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, main);
        }

        readonly string file;
        readonly CViewAppMain main;

        static string UserName()
        {
            Type settings = typeof(CViewAppMain).Assembly.GetType("FenroLia.Properties.Settings");
            object def = settings.GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            return (string)settings.GetProperty("UserName").GetValue(def);
        }

        string Rights()
        {
            return main.GoRun + " " + main.UserID + " " + UserName() + " " + main.AuthTotalApp + main.AuthDelDeviceApp + main.AuthCreDeviceApp
                + main.AuthDelDeviceGroupApp + main.AuthCreDeviceGroupApp + main.AuthRegDeviceApp + main.AuthSetDeviceParaApp;
        }

        /// <summary>The users saved in auth.mdb, read back by a second engine.</summary>
        string[] SavedUsers()
        {
            return new SDataBaseEngine(file, null).getAuthDataSet().Tables["UserTable"].Rows.Cast<DataRow>()
                .Select(r => r["UserName"] + " " + r["Fgid"] + " " + r["PassWord"]).ToArray();
        }

        /// <summary>
        /// Shows the login dialog modally as the kernel does and works it from a timer: each step types
        /// a user and password and presses OK, or presses Cancel (user null). A message box that comes
        /// up is closed first and its text kept in boxes; a dialog still open after the last step is closed.
        /// </summary>
        static DialogResult Login(List<string> boxes, params string[] steps)
        {
            using (FLogin login = new FLogin(AuthModel._me, false))
            using (Timer timer = new Timer { Interval = 200 })
            {
                int step = 0;
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(MessageBox));
                    if (box != null)
                    {
                        boxes.Add(BoxText(box));
                        box.Close();
                        return;
                    }
                    if (!login.Visible) return;
                    // Still open after the last step: closed, so a failing test does not hang.
                    if (step >= steps.Length) { login.Close(); return; }
                    string user = steps[step], password = steps[step + 1];
                    step += 2;
                    Button[] buttons = login.Controls.OfType<Button>().ToArray();
                    TextBox[] texts = login.Controls.OfType<TextBox>().ToArray();
                    if (user != null)
                    {
                        texts[0].Text = user;
                        texts[1].Text = password;
                    }
                    // Pressed after this tick returns, so the timer also ticks while a message box is up.
                    login.BeginInvoke((Action)(() => buttons[user == null ? 1 : 0].PerformClick()));
                };
                timer.Start();
                return login.ShowDialog();
            }
        }

        /// <summary>Mono's message box (MessageBox.MessageBoxForm) paints its text itself; it is kept in a private field.</summary>
        static string BoxText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return f != null ? (string)f.GetValue(box) : box.Text;
        }

        /// <summary>Works the user-management dialog: fills the name, password and role, then presses the button.</summary>
        static string[] Manage(string button, string user, string password, string role)
        {
            using (FAuthUsr dlg = new FAuthUsr(null, AuthModel._me))
            {
                dlg.Show();
                ListView list = dlg.Controls.OfType<ListView>().Single();
                ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == user);
                if (item != null) item.Selected = true;
                TextBox[] texts = dlg.Controls.OfType<TextBox>().ToArray();
                texts[0].Text = user;
                texts[1].Text = password;
                ComboBox roles = dlg.Controls.OfType<ComboBox>().Single();
                if (role != null) roles.SelectedItem = role;
                dlg.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                return list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
            }
        }

        [Fact]
        public void AdminLogsInWithEveryRight()
        {
            List<string> boxes = new List<string>();
            Assert.Equal(DialogResult.OK, Login(boxes, "admin", "admin"));
            Assert.Empty(boxes);
            Assert.Equal("True 1 admin 1111111", Rights());
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheDialogStays()
        {
            List<string> boxes = new List<string>();
            // The second try, in the same dialog, is the right one.
            Assert.Equal(DialogResult.OK, Login(boxes, "admin", "wrong", "admin", "admin"));
            Assert.Equal(new[] { "用户名或密码错误！" }, boxes);
            Assert.True(main.GoRun);
        }

        [Fact]
        public void CancelLeavesGoRunFalse()
        {
            List<string> boxes = new List<string>();
            Assert.Equal(DialogResult.Cancel, Login(boxes, null, null));
            Assert.False(main.GoRun);
            Assert.Empty(boxes);
        }

        [Fact]
        public void AddedOperatorLogsInWithTheOperatorRights()
        {
            Assert.Equal(new[] { "admin administrator", "op1 operator" }, Manage("添加用户", "op1", "op1pw", "operator"));
            Assert.Equal(new[] { "admin 1 admin", "op1 2 op1pw" }, SavedUsers());
            Assert.Equal(DialogResult.OK, Login(new List<string>(), "op1", "op1pw"));
            Assert.Equal("True 2 op1 0000000", Rights());
        }

        [Fact]
        public void ChangedPasswordReplacesTheOldOne()
        {
            Manage("修改密码", "admin", "newpw", null);
            Assert.Equal(new[] { "admin 1 newpw" }, SavedUsers());
            List<string> boxes = new List<string>();
            Assert.Equal(DialogResult.OK, Login(boxes, "admin", "admin", "admin", "newpw"));
            Assert.Single(boxes);
        }

        [Fact]
        public void DeletedUserIsGoneAndCannotLogIn()
        {
            Manage("添加用户", "op1", "op1pw", "operator");
            Assert.Equal(new[] { "admin administrator" }, Manage("删除用户", "op1", "", null));
            Assert.Equal(new[] { "admin 1 admin" }, SavedUsers());
            List<string> boxes = new List<string>();
            Assert.Equal(DialogResult.Cancel, Login(boxes, "op1", "op1pw", null, null));
            Assert.Single(boxes);
        }
    }
}
