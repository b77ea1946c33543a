/*
 * Starts the main window once per class on its own STA thread, logs in as admin through the real
 * login dialog, and drives menu items and toolbar buttons the way a user would. The MainWindow
 * fixture is shared by all tests, so every test leaves the window usable and logged in as admin.
 * Work on controls goes through Invoke on the UI thread. Clicks that may open a modal dialog go
 * through BeginInvoke or a real mouse click from xdotool, so the test thread is not blocked. The
 * ExitLast orderer runs the exit test last, because it ends the window the other tests share.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using alarmLog;
using FenroLia;
using quarania.commonComponent;
using quarania.solviza.BaseLog;
using quarania.solviza.common;
using quarania.solviza.log;
using quarania.solviza.sauth;
using Tests.Support;
using trapPrcss;
using VDevs.Model;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;
using Row = quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow;

namespace Tests
{
    /// <summary>
    /// The main manager's menu and toolbar jobs (014 CMenuMain, CToolBarMain), clicked in the main
    /// window started as Program.Main starts it and logged in as admin through the login dialog;
    /// toolbar buttons are clicked where the window shows them (Press).
    /// The windows they open are tested on their own in HistoryTests and AuthTests; here each job
    /// goes through the program's joins. Exit ends the window, so it runs last.
    /// </summary>
    [TestCaseOrderer("Tests.MenuTests+ExitLast", "Tests")]
    public class MenuTests : IClassFixture<MenuTests.MainWindow>
    {
        /// <summary>
        /// xUnit creates one MainWindow for the class and passes the same instance to every test.
        /// </summary>
        readonly MainWindow w;
        public MenuTests(MainWindow w) { this.w = w; }

        public class ExitLast : ITestCaseOrderer
        {
            public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : ITestCase
            {
                // OrderBy on a bool puts false before true and keeps the order within each group.
                // Tests whose names start with Exit therefore run after all the others.
                return cases.OrderBy(c => c.TestMethod.Method.Name.StartsWith("Exit"));
            }
        }

        /// <summary>The main window on its own UI thread; the tests work it through Invoke.</summary>
        public sealed class MainWindow : IDisposable
        {
            /// <summary>
            /// Form is set on the UI thread and read by the test threads once ready is signalled.
            /// </summary>
            public CViewAppMain Form;
            /// <summary>
            /// The statics are recorded before Prepare and the login change them, and Dispose
            /// restores them.
            /// </summary>
            readonly KernelStatics statics = new KernelStatics();

            public MainWindow()
            {
                MainManager.Prepare(false);
                Exception error = null;
                ManualResetEvent ready = new ManualResetEvent(false);
                // The window gets a thread of its own because the test threads block on Invoke and
                // sleep while the window has to keep pumping messages.
                Thread ui = new Thread(() =>
                {
                    try
                    {
                        // The kernel shows the login dialog from the main window's constructor.
                        using (System.Windows.Forms.Timer t = LoginWhenShown("admin", "admin"))
                            Form = new CViewAppMain();
                        // ready is set either when the window is first shown or when the
                        // constructor throws, so the waiting constructor always wakes.
                        Form.Shown += delegate { ready.Set(); };
                    }
                    catch (Exception e) { error = e; ready.Set(); return; }
                    // From here the application's message loop on this thread runs the window
                    // until it closes.
                    Application.Run(Form);
                });
                // Windows Forms needs a single-threaded apartment.
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.WaitOne(60000);
                Assert.Null(error);
            }

            /// <summary>Types the user and password into the login dialog once it is up and presses OK.</summary>
            public static System.Windows.Forms.Timer LoginWhenShown(string user, string password)
            {
                // A Windows Forms timer ticks on the thread that created it, every 200 ms, until a
                // visible login dialog appears.
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                t.Tick += delegate
                {
                    FLogin login = Application.OpenForms.OfType<FLogin>().FirstOrDefault(f => f.Visible);
                    if (login == null) return;
                    // The timer stops before filling in the dialog, so a later tick cannot fill it
                    // again.
                    t.Stop();
                    // The first text box is taken as the user and the second as the password,
                    // following the order of the controls.
                    TextBox[] texts = login.Controls.OfType<TextBox>().ToArray();
                    texts[0].Text = user;
                    texts[1].Text = password;
                    login.AcceptButton.PerformClick();
                };
                t.Start();
                return t;
            }

            /// <summary>
            /// Invoke runs the delegate on the UI thread, blocks until it finishes and returns its
            /// result.
            /// </summary>
            public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }
            public void Ui(Action a) { Form.Invoke(a); }

            /// <summary>Clicks as a user does: the click's handler may open a modal window, so it is not waited for.</summary>
            public void Click(ToolStripItem item) { Form.BeginInvoke((Action)(() => item.PerformClick())); }

            /// <summary>
            /// Clicks a toolbar button where the window shows it (xdotool, at its middle), through the
            /// overflow menu when it is there; the button must lie inside the window at a usable size.
            /// </summary>
            public void Press(ToolStripItem item)
            {
                // An item in the overflow is reached by pressing the overflow button first, which
                // opens the drop-down that holds it.
                if (Ui(() => item.Placement == ToolStripItemPlacement.Overflow)) Press(Ui(() => item.Owner.OverflowButton));
                // Waits up to 5 s for the item's strip, which may be a drop-down that is just
                // opening.
                for (int i = 0; i < 50 && !Ui(() => item.GetCurrentParent().Visible); i++) Thread.Sleep(100);
                Rectangle r = Ui(() => item.GetCurrentParent().RectangleToScreen(item.Bounds));
                Rectangle window = Ui(() => item.GetCurrentParent().TopLevelControl.RectangleToScreen(item.GetCurrentParent().TopLevelControl.ClientRectangle));
                // The click lands on the button only if the button lies inside the window's client
                // area on screen and is at least 16 by 16 pixels.
                Assert.True(window.Contains(r) && r.Width >= 16 && r.Height >= 16, item.Text + " " + r + " in " + window);
                // The real pointer click goes through the system's input, so layout and hit
                // testing happen as for a user. Only the xdotool process is waited for, not the
                // click's handler.
                Process.Start(new ProcessStartInfo("xdotool", "mousemove " + (r.X + r.Width / 2) + " " + (r.Y + r.Height / 2) + " click 1") { UseShellExecute = false }).WaitForExit();
            }

            public ToolStripItem Menu(string top, string text)
            {
                MenuStrip menu = Find<MenuStrip>(Form);
                // Matches the top menu and the item by exact text, and Single throws when either
                // is missing or appears twice.
                return menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == top).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
            }

            public ToolStripItem Button(string text)
            {
                // The toolbar is the one ToolStrip that is neither the menu nor the status bar.
                ToolStrip bar = All<ToolStrip>(Form).Single(s => !(s is MenuStrip) && !(s is StatusStrip));
                // Matches by prefix because some buttons add their state to the text, as in
                // 声讯告警控制开 and 声讯告警控制关.
                return bar.Items.Cast<ToolStripItem>().Single(i => i.Text.StartsWith(text));
            }

            /// <summary>The open window of type T, waited for up to 10 s (null if none comes).</summary>
            public T Wait<T>() where T : Form
            {
                // Checks 50 times at 200 ms.
                for (int i = 0; i < 50; i++)
                {
                    T f = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible));
                    if (f != null) return f;
                    Thread.Sleep(200);
                }
                return null;
            }

            /// <summary>The toolbar's exit: answers the confirmation with the given button ("Yes" or "No").</summary>
            public void Exit(string answer)
            {
                Press(Button("退出系统"));
                Form box = null;
                for (int i = 0; i < 50 && box == null; i++)
                {
                    Thread.Sleep(200);
                    // The confirmation is found as an open form whose type is declared inside
                    // MessageBox.
                    box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(MessageBox)));
                }
                Ui(() => All<Button>(box).Single(b => b.Text == answer).PerformClick());
                // Gives the answer time to take effect, since Yes closes the window.
                Thread.Sleep(1000);
            }

            public void Dispose()
            {
                // The exit test may already have closed the window, so exit is asked for only
                // while the window is still open.
                if (!Form.IsDisposed) Exit("Yes");
                statics.Dispose();
            }
        }

        /// <summary>
        /// Returns the first match of a depth-first walk, and First throws when there is none.
        /// </summary>
        public static T Find<T>(Control c) where T : Control { return All<T>(c).First(); }

        public static IEnumerable<T> All<T>(Control c) where T : Control
        {
            // Walks in pre-order, so c itself comes before its children.
            if (c is T) yield return (T)c;
            foreach (Control child in c.Controls)
                foreach (T t in All<T>(child)) yield return t;
        }

        /// <summary>
        /// The search covers all descendants, and the first control with the name is taken.
        /// </summary>
        static T Named<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        static string[] Column(ListView list, int col, string prefix)
        {
            // Only cells starting with the prefix are kept, which leaves out rows from other runs
            // in the same database. They are sorted, so the order of the list does not matter.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[col].Text).Where(t => t.StartsWith(prefix)).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void AlarmHistoryShowsTheAlarmsOfTheRunFilteredByDevice()
        {
            // A new GUID makes the names unique to this run, so the prefix filter in Column finds
            // only this test's rows.
            string ne = "menu-" + Guid.NewGuid().ToString("N");
            // As the alarm model logs a trap: through the program's log engine.
            Program.logDatabaseEngine.trapLogInsertRow(new Row(TrapLogTypes.SolvizaAlarmEventHiHi, "127.0.0.150", ne + "-a", "hihi", DateTime.Now, "", ""));
            Program.logDatabaseEngine.trapLogInsertRow(new Row(TrapLogTypes.SolvizaAlarmEventHi, "127.0.0.151", ne + "-b", "hi", DateTime.Now, "", ""));
            w.Click(w.Menu("日志", "历史告警日志"));
            FLogHistroy f = w.Wait<FLogHistroy>();
            ListView list = w.Ui(() => Find<CViewTrapLog>(f).getListview());
            // Column 3 holds the name given in the row, so both alarms show, a before b.
            Assert.Equal(new[] { ne + "-a", ne + "-b" }, w.Ui(() => Column(list, 3, ne)));
            w.Ui(() => { Named<TextBox>(f, "textBoxIP").Text = "127.0.0.151"; Named<Button>(f, "buttonQuery").PerformClick(); });
            Assert.Equal(new[] { ne + "-b" }, w.Ui(() => Column(list, 3, ne)));
            w.Ui(() => f.Close());
        }

        [Fact]
        public void OperationHistoryShowsTheOperationsOfThisRun()
        {
            string op = "menu-" + Guid.NewGuid().ToString("N");
            // Every operator action is logged so (CViewOperLog → DBLogAccess → WiseView_Log.mdb).
            w.Ui(() => Program.cViewOperLog.InsertOperLog(OperLogTypes.DeviceOpration, op, "admin"));
            w.Press(w.Button("历史操作/事件日志"));
            FOperLogHistroy f = w.Wait<FOperLogHistroy>();
            Assert.Equal(new[] { op }, w.Ui(() => Column(Named<ListView>(f, "listView"), 3, op)));
            w.Ui(() => f.Close());
        }

        [Fact]
        public void OptionsSaveTheForwardingSettingsForTheRunningForwarder()
        {
            string config = Path.Combine(Application.StartupPath, "hconfig.xml");
            // The test rewrites hconfig.xml, so its text is saved here and written back in
            // finally.
            string saved = File.ReadAllText(config);
            // The engine is taken before the change, to check later that the same instance
            // receives the new settings.
            TrapTransmitEngine engine = TrapTransmitEngine.me;
            try
            {
                w.Click(w.Menu("配置", "选项"));
                Foption f = w.Wait<Foption>();
                w.Ui(() =>
                {
                    Named<TextBox>(f, "textBoxIP").Text = "127.0.0.152";
                    Named<ComboBox>(f, "comboVersion").SelectedIndex = 1;
                    Named<CheckBox>(f, "checkEnable").Checked = true;
                    Named<Button>(f, "buttonOK").PerformClick();
                });
                // OK saves and closes the form, and the file is read only after the form is
                // disposed or 5 s have passed.
                for (int i = 0; i < 50 && !w.Ui(() => f.IsDisposed); i++) Thread.Sleep(100);
                XmlDocument doc = new XmlDocument();
                doc.Load(config);
                XmlNodeList nodes = doc.SelectSingleNode("msgConectConfig").ChildNodes;
                // The first, second and fourth child nodes hold the address, the version index
                // from the combo box and the enable check as 1.
                Assert.Equal(new[] { "127.0.0.152", "1", "1" }, new[] { nodes[0].InnerText, nodes[1].InnerText, nodes[3].InnerText });
                // The engine the start created forwards with them (HistoryTests: the next trap goes there).
                Assert.Same(engine, TrapTransmitEngine.me);
                // The version index 1 appears on the engine as isV2 True.
                Assert.Equal("127.0.0.152 True True", engine.transmitIP + " " + engine.isV2 + " " + engine.isEnable);
            }
            finally { File.WriteAllText(config, saved); }
        }

        [Fact]
        public void UserManagementAddsAUserWhoLogsInWithTheRoleRights()
        {
            // Removes a user left over from an earlier run, so adding it cannot fail as a
            // duplicate.
            AuthModel._me.deleteUser("menu-op");
            try
            {
                w.Press(w.Button("权限管理"));
                FAuthUsr f = w.Wait<FAuthUsr>();
                w.Ui(() =>
                {
                    // As in the login dialog, the first text box is the user and the second is the
                    // password.
                    TextBox[] texts = f.Controls.OfType<TextBox>().ToArray();
                    texts[0].Text = "menu-op";
                    texts[1].Text = "pw";
                    f.Controls.OfType<ComboBox>().Single().SelectedItem = "operator";
                    f.Controls.OfType<Button>().Single(b => b.Text == "添加用户").PerformClick();
                    f.Close();
                });
                // Logging in again as the new user changes the window's rights.
                w.Ui(() => Login("menu-op", "pw"));
                // Expects the user's ID followed by 0 for AuthTotalApp and 0 for AuthCreDeviceApp.
                Assert.Equal(AuthModel._me.findUser("menu-op")["UserID"] + " 0 0", Rights());
                // An operator (AuthTotalApp 0) gets no user management.
                w.Press(w.Button("权限管理"));
                // There is nothing to wait for, because no window may open, so the test allows one
                // second before checking.
                Thread.Sleep(1000);
                Assert.Null(w.Ui(() => Application.OpenForms.OfType<FAuthUsr>().FirstOrDefault()));
            }
            finally
            {
                // Logs back in as admin first, so the tests that follow keep admin rights, and
                // only then removes the user.
                w.Ui(() => Login("admin", "admin"));
                AuthModel._me.deleteUser("menu-op");
            }
        }

        /// <summary>The kernel's login dialog, shown again on the program's AuthModel.</summary>
        static void Login(string user, string password)
        {
            // The timer is created before ShowDialog, so it ticks in the dialog's modal loop and
            // answers the dialog. Disposal stops it afterwards.
            using (System.Windows.Forms.Timer t = MainWindow.LoginWhenShown(user, password))
            using (FLogin login = new FLogin(AuthModel._me, false))
                login.ShowDialog();
        }

        string Rights()
        {
            return w.Ui(() => w.Form.UserID + " " + w.Form.AuthTotalApp + " " + w.Form.AuthCreDeviceApp);
        }

        [Fact]
        public void AlarmSoundButtonTurnsTheSoundOffAndOn()
        {
            ToolStripButton b = (ToolStripButton)w.Button("声讯告警控制");
            w.Ui(() => b.PerformClick());
            // Each press toggles the global sound flag, and the button text follows the flag.
            Assert.Equal("False 声讯告警控制关", AalarmSounder.isAlarmSoundEnabled + " " + b.Text);
            w.Ui(() => b.PerformClick());
            Assert.Equal("True 声讯告警控制开", AalarmSounder.isAlarmSoundEnabled + " " + b.Text);
        }

        [Fact]
        public void LiveChartButtonTurnsTheChartOnAndOff()
        {
            ToolStripButton b = (ToolStripButton)w.Button("实时参数分析器");
            w.Ui(() => b.PerformClick());
            // Turning the chart on sets the static flag and checks the button, and the second
            // press clears both.
            Assert.Equal("True True 实时参数分析器开", CDialogRTVars.RTVarsEn + " " + b.Checked + " " + b.Text);
            w.Ui(() => b.PerformClick());
            Assert.Equal("False False 实时参数分析器关", CDialogRTVars.RTVarsEn + " " + b.Checked + " " + b.Text);
        }

        [Fact]
        public void HideAllAndShowAllPanes()
        {
            // A hidden pane leaves the window (the docking stand-in takes it out of its dock).
            Control[] panes = w.Ui(() => new Control[] { Find<UTree>(w.Form), Find<CViewTrapLog>(w.Form) });
            // In a wide window (the menu and the toolbar would fit one row), then at the start width.
            foreach (int width in new[] { 1600, w.Ui(() => w.Form.Width) })
            {
                w.Ui(() => w.Form.Width = width);
                // PerformClick runs the hide synchronously on the UI thread, so the check can
                // follow at once.
                w.Ui(() => w.Menu("视图", "隐藏所有停靠视图").PerformClick());
                // A pane counts as shown only if it is visible and still inside the main window.
                Assert.Equal(new[] { false, false }, w.Ui(() => panes.Select(p => p.Visible && p.FindForm() == w.Form).ToArray()));
                // The show is a real click on the toolbar, so the test polls up to 5 s until the
                // tree is visible.
                w.Press(w.Button("显示所有停靠视图"));
                for (int i = 0; i < 50 && !w.Ui(() => panes[0].Visible); i++) Thread.Sleep(100);
                Assert.Equal(new[] { true, true }, w.Ui(() => panes.Select(p => p.Visible && p.FindForm() == w.Form).ToArray()));
            }
        }

        [Fact]
        public void AboutShowsTheProgramVersion()
        {
            w.Click(w.Menu("帮助", "关于"));
            CFormAboutApp f = w.Wait<CFormAboutApp>();
            // The label must end with the version of the main assembly.
            Assert.EndsWith("版本: " + typeof(CViewAppMain).Assembly.GetName().Version, w.Ui(() => Find<Label>(f).Text));
            w.Ui(() => f.AcceptButton.PerformClick());
            // The dialog's loop closes it once it next gets a message of its own, so the check waits for that.
            for (int i = 0; i < 50 && !w.Ui(() => f.IsDisposed || !f.Visible); i++) Thread.Sleep(100);
            Assert.True(w.Ui(() => f.IsDisposed || !f.Visible));
        }

        [Fact]
        public void AddressSearchFromFileMenuFindsTheDeviceAndTheToolbarOpensTheSameWindow()
        {
            // The agent answers as an EDFA, and its address is not in the tree before the search.
            DeviceAgent dev = Devices.Start("127.0.0.153", "public", ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.17409.1",
                ".1.3.6.1.4.1.17409.1.3.1.1.0 STRING LID-153", ".1.3.6.1.4.1.17409.1.3.1.3.0 STRING WE-1550",
                ".1.3.6.1.4.1.17409.1.3.1.4.0 STRING SN153", ".1.3.6.1.4.1.17409.1.3.1.18.0 OID .1.3.6.1.4.1.17409.1.11",
                ".1.3.6.1.2.1.1.5.0 STRING menu-edfa", ".1.3.6.1.4.1.17409.1.3.1.19.0 STRING EDFA-22");
            CDialogSearchDev f = null;
            try
            {
                w.Click(w.Menu("文件", "地址段搜索设备"));
                f = w.Wait<CDialogSearchDev>();
                w.Ui(() =>
                {
                    TextBox[] texts = All<TextBox>(f).ToArray();
                    texts[0].Text = texts[1].Text = "127.0.0.153";
                    // The button text comes from the language table, so it is looked up with
                    // viewGet and not hard-coded.
                    All<Button>(f).First(b => b.Text == ClsLanguageExmp.viewGet("搜索")).PerformClick();
                });
                // As the tree's search: a device that answers shows under the search results.
                UTree tree = w.Ui(() => Find<UTree>(w.Form));
                CDeviceBase found = null;
                // The search runs after the click, so the tree node is polled for up to 10 s.
                for (int i = 0; i < 50 && found == null; i++) { Thread.Sleep(200); found = w.Ui(() => tree["127.0.0.153"]); }
                // A found device goes under the tree's group for unregistered devices, and its
                // polled type is EDFA.
                Assert.Same(tree.MainGroupUnregister, found.Parent);
                Assert.Equal(SOLVIZATypes.EDFA, found.SOLVIZAType);
                w.Ui(() => f.Close());
                // The toolbar button opens the same dialog, and it is closed in finally.
                w.Press(w.Button("地址段搜索设备"));
                f = w.Wait<CDialogSearchDev>();
                Assert.NotNull(f);
            }
            finally
            {
                // Closes the dialog only if the test did not, then stops the agent.
                if (f != null) w.Ui(() => { if (!f.IsDisposed) f.Close(); });
                dev.Stop();
            }
        }

        [Fact]
        public void ExitAsksForConfirmationAndEndsTheProgramOnYes()
        {
            // With No the window stays open. With Yes it is disposed and the kernel stops.
            w.Exit("No");
            Assert.True(w.Ui(() => w.Form.Visible));
            w.Exit("Yes");
            Assert.True(w.Form.IsDisposed);
            Assert.False(CAppKernelActive());
        }

        static bool CAppKernelActive()
        {
            // IsKernelActive is a static property of the kernel type, read through reflection.
            return (bool)typeof(CViewAppMain).Assembly.GetType("FenroLia.CAppKernel").GetProperty("IsKernelActive").GetValue(null);
        }
    }
}
