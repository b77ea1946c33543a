/*
 * Drives the running main window's tree menus from a test thread and checks their effects in the
 * database, the operator log and the agents. One App fixture per class seeds MariaDB with three
 * groups and three devices, starts an agent for .140, prepares the main manager and runs its
 * window on its own STA thread. Tests then pass every UI step to that thread through Ui. Click
 * fires the tree's mouse handler and the chosen menu item, while a window timer answers each modal
 * dialog from a queue of answers, cancelling and counting any dialog left over. The fixture and
 * its tree are shared, so names and nodes one test changes stay changed for the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenroLia;
using quarania.solviza.common;
using quarania.solviza.db;
using Tests.Support;
using static Tests.Support.MainManager;
using VDevs.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The device tree's menu jobs in the running main manager: each item is clicked on its node as
    /// a right-click leaves it, its dialogs are answered, and the tree, MariaDB hfctraplogs, the
    /// operator log (db\WiseView_Log.mdb) and the device stand-ins are checked.
    /// </summary>
    public class TreeTests : IClassFixture<TreeTests.App>
    {
        /// <summary>
        /// Each '|'-separated item gives the agent an OID, a type and a value; the last three hold
        /// the IP address, mask and gateway that the IP change test reads back.
        /// </summary>
        const string Edfa = ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.17409.1|.1.3.6.1.4.1.17409.1.3.1.1.0 STRING LID|.1.3.6.1.4.1.17409.1.3.1.3.0 STRING WE-1550"
            + "|.1.3.6.1.4.1.17409.1.3.1.4.0 STRING SN|.1.3.6.1.4.1.17409.1.3.1.18.0 OID .1.3.6.1.4.1.17409.1.11|.1.3.6.1.2.1.1.5.0 STRING edfa"
            + "|.1.3.6.1.4.1.17409.1.3.1.19.0 STRING EDFA-22|.1.3.6.1.4.1.17409.1.3.11.2.1.3.1 IPADDRESS 127.0.0.140"
            + "|.1.3.6.1.4.1.17409.1.3.11.2.1.3.2 IPADDRESS 255.0.0.0|.1.3.6.1.4.1.17409.1.3.11.2.1.3.3 IPADDRESS 127.0.0.1";

        /// <summary>
        /// The main window as Program.Main starts it (automatic admin login) on its own UI thread,
        /// over group tree-T (devices .140 answering, .141 silent), tree-TE (empty) and tree-TF
        /// (device .143).
        /// </summary>
        public class App : IDisposable
        {
            public CViewAppMain Main;
            public UTree Tree;
            public CViewDevGroups Panels;
            public DeviceAgent Dev140;
            public int GroupT;
            /// <summary>
            /// The thread that owns the window and runs its message loop.
            /// </summary>
            Thread ui;
            readonly KernelStatics statics = new KernelStatics();

            public App()
            {
                // Clean also runs first, so rows left by an earlier run cannot clash with the
                // inserts.
                Clean();
                // The groups get top-level parent -1; the devices join their group by name in one
                // INSERT … SELECT, all with NetType 9.
                Sql("INSERT INTO usergrouptable(UserGroupName,ParentGroupID) VALUES ('tree-T',-1),('tree-TE',-1),('tree-TF',-1);"
                    + "INSERT INTO devicetable(NetAddress,NetType,UserGroupID,Name) SELECT a, 9, UserGroupID, n FROM usergrouptable,"
                    + " (SELECT '127.0.0.140' a, 'T140' n, 'tree-T' g UNION SELECT '127.0.0.141', 'T141', 'tree-T' UNION SELECT '127.0.0.143', 'T143', 'tree-TF') x WHERE UserGroupName=g");
                // The id of tree-T, which later checks compare with devicetable and usergrouptable
                // rows.
                GroupT = Convert.ToInt32(Scalar("SELECT UserGroupID FROM usergrouptable WHERE UserGroupName='tree-T'"));
                // Only .140 answers; .141 and .143 have no agent.
                Dev140 = Devices.Start("127.0.0.140", "public", Edfa.Split('|'));
                // Runs before the window is created on the UI thread.
                Prepare(true);
                ManualResetEvent shown = new ManualResetEvent(false);
                // The window, its tree and its panels are created on this thread, so every later
                // touch of them must go through Invoke.
                ui = new Thread(() =>
                {
                    Main = new CViewAppMain();
                    Tree = Find<UTree>(Main);
                    Panels = Find<CViewDevGroups>(Main);
                    // Shown is hooked before Show, so the event cannot be missed.
                    Main.Shown += (s, e) => shown.Set();
                    Main.Show();
                    // Application.Run with no form keeps the loop going until ExitThread is called
                    // in Dispose.
                    Application.Run();
                });
                // WinForms windows and their dialogs need an STA thread.
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                // Waits up to 60 seconds for the window to appear; otherwise the fixture fails.
                Assert.True(shown.WaitOne(60000));
                CDeviceBase dev = Tree["127.0.0.140"];
                // Polls for up to 20 seconds (100 × 200 ms) until .140 is seen online, and goes on
                // even if it never is.
                for (int i = 0; i < 100 && !dev.IsOnline; i++) Thread.Sleep(200);
            }

            /// <summary>Closes the window as a user does (its confirmation answered Yes), which disposes the kernel.</summary>
            public void Dispose()
            {
                Main.Invoke(new MethodInvoker(() =>
                {
                    // Main.Close waits on a confirmation box whose own message loop keeps this
                    // timer ticking; every 100 ms the timer answers Yes to any visible modal
                    // window of this thread.
                    System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 100 };
                    yes.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => !x.InvokeRequired && x != Main && x.Visible && x.Modal).ToList())
                            f.DialogResult = DialogResult.Yes;
                    };
                    yes.Start();
                    Main.Close();
                    yes.Dispose();
                    // Ends the Application.Run loop of the UI thread, so the Join below can
                    // return.
                    Application.ExitThread();
                }));
                // Waits at most 30 seconds for the UI thread; the cleanup goes on either way.
                ui.Join(30000);
                Dev140.Stop();
                Clean();
                statics.Dispose();
            }

            static void Clean()
            {
                Sql("DELETE FROM devicetable WHERE NetAddress LIKE '127.0.0.14_' OR NetAddress='00-00-5E-00-01-40';"
                    + "DELETE FROM usergrouptable WHERE UserGroupName LIKE 'tree-T%'");
            }
        }

        readonly App app;

        public TreeTests(App app)
        {
            this.app = app;
        }

        /// <summary>
        /// Set once per run; log lines older than this are ignored, so earlier runs cannot satisfy
        /// a check.
        /// </summary>
        static readonly DateTime started = DateTime.Now.AddSeconds(-1);

        /// <summary>Whether the operator log file holds a line with this text, written by admin during this run.</summary>
        static bool OperLogged(string text)
        {
            // The same connection type that Prepare uses to make the file.
            Type ole = typeof(DBLogAccess).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            using (IDbConnection c = (IDbConnection)Activator.CreateInstance(ole, "Data Source=" + Path.Combine(Application.StartupPath, "db", "WiseView_Log.mdb")))
            {
                c.Open();
                IDbCommand cmd = c.CreateCommand();
                // Reads every row and filters here: the text contained, the user admin, and a time
                // not before started.
                cmd.CommandText = "SELECT OperLogContent, OperLogUser, OperLogTime FROM OperLogTable";
                using (IDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        if (r.GetString(0).Contains(text) && r.GetString(1) == "admin" && Convert.ToDateTime(r[2]) >= started) return true;
            }
            return false;
        }

        T Ui<T>(Func<T> f)
        {
            // Runs f on the UI thread and blocks until it returns; an exception from f reaches the
            // caller through Invoke.
            return (T)app.Main.Invoke(f);
        }

        /// <summary>
        /// Clicks the node as a user does (the tree's own mouse handler), then, after a right click,
        /// the named item of the menu the node shows. Each window the item opens goes to the next
        /// answer until it returns true; a window no answer is left for is closed and counted.
        /// Returns that count.
        /// </summary>
        int Click(TreeNode node, MouseButtons button, string item, params Func<Form, bool>[] answers)
        {
            return Ui(() =>
            {
                // Scrolls the node into view, so its Bounds lie inside the tree.
                node.EnsureVisible();
                System.Drawing.Rectangle b = node.Bounds;
                // OnMouseClick is protected, so it is called by reflection on the tree. The click
                // lands 5 pixels in from the node's left edge and halfway down its height.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(app.Tree, new object[] { new MouseEventArgs(button, 1, b.X + 5, b.Y + b.Height / 2, 0) });
                // A null item means the click alone is the job.
                if (item == null) return 0;
                Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(answers);
                // t0 marks the start of the 30-second limit for answering.
                int unexpected = 0, t0 = Environment.TickCount;
                Exception error = null;
                // A window timer on this thread keeps ticking inside the modal loops that
                // PerformClick opens, which is how dialogs get answered before PerformClick
                // returns.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Only this window's dialogs: other tests' windows live on other threads.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => !x.InvokeRequired).ToList())
                    {
                        // Skips the main window and any window that is hidden or not modal.
                        if (f == app.Main || !f.Visible || !f.Modal) continue;
                        try
                        {
                            // After an answer has thrown, once the answers run out, or after 30
                            // seconds, the dialog is cancelled and counted. An answer returning
                            // false stays first in the queue and is asked again on the next tick.
                            if (error != null || queue.Count == 0 || Environment.TickCount - t0 > 30000) { unexpected++; f.DialogResult = DialogResult.Cancel; }
                            else if (queue.Peek()(f)) queue.Dequeue();
                        }
                        catch (Exception ex) { error = ex; f.DialogResult = DialogResult.Cancel; }
                        // Handles one dialog per tick, so nested dialogs are taken in turn.
                        break;
                    }
                };
                timer.Start();
                // Runs the first menu item with exactly this text; First throws if the node's menu
                // has none.
                node.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
                timer.Dispose();
                // An exception thrown by an answer is rethrown here, once its dialog has been
                // cancelled.
                if (error != null) throw error;
                // Every answer given must have been used.
                Assert.Empty(queue);
                return unexpected;
            });
        }

        /// <summary>Fills the dialog's text boxes in order and presses its OK button.</summary>
        static Func<Form, bool> Fill(params string[] texts)
        {
            return f =>
            {
                // Only the dialog's direct TextBox children, in Controls order. There must be at
                // least as many boxes as texts, and an AcceptButton must be set.
                List<TextBox> boxes = f.Controls.OfType<TextBox>().ToList();
                for (int i = 0; i < texts.Length; i++) boxes[i].Text = texts[i];
                ((IButtonControl)f.AcceptButton).PerformClick();
                return true;
            };
        }

        /// <summary>Answers a message box.</summary>
        static Func<Form, bool> Answer(DialogResult r)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return f => { f.DialogResult = r; return true; };
        }

        UTree Tree { get { return app.Tree; } }

        TreeNode Group(string name)
        {
            // Looks only at the direct children of the registered root; First throws if no group
            // has that text.
            return Tree.MainGroupRegister.Nodes.Cast<TreeNode>().First(n => n.Text == name);
        }

        [Fact]
        public void CreatesAnIpDeviceAndAGroupInAGroup()
        {
            // The name, then the address, fill the dialog's two boxes; 0 means no other dialog
            // appeared.
            Assert.Equal(0, Click(Group("tree-T"), MouseButtons.Right, "创建IP设备", Fill("T142", "127.0.0.142")));
            Assert.Same(Group("tree-T"), Tree["127.0.0.142"].Parent);
            // Both sides are compared as long, whatever integer type Scalar hands back.
            Assert.Equal((long)app.GroupT, Convert.ToInt64(Scalar("SELECT UserGroupID FROM devicetable WHERE NetAddress='127.0.0.142' AND Name='T142' AND NetType=9")));
            Assert.True(OperLogged("创建IP设备：T142@127.0.0.142"));

            // The new group is created inside the clicked group.
            Assert.Equal(0, Click(Group("tree-T"), MouseButtons.Right, "创建分组", Fill("tree-T1")));
            Assert.Contains(Group("tree-T").Nodes.Cast<TreeNode>(), n => n.Text == "tree-T1");
            Assert.Equal((long)app.GroupT, Convert.ToInt64(Scalar("SELECT ParentGroupID FROM usergrouptable WHERE UserGroupName='tree-T1'")));
            Assert.True(OperLogged("创建分组：tree-T1"));
        }

        [Fact]
        public void RenamesAndDeletesGroupsAndDevices()
        {
            // The group is empty, so renaming it touches no device.
            Assert.Equal(0, Click(Group("tree-TE"), MouseButtons.Right, "更名", Fill("tree-TE2")));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM usergrouptable WHERE UserGroupName='tree-TE2'")));
            Assert.True(OperLogged("更改用户分组名称：tree-TE->tree-TE2"));

            // The panel of .140 is open, so its tab follows the new name.
            Click(Tree["127.0.0.140"], MouseButtons.Left, null);
            // Renaming .140 rewrites its open panel's tab title with the new name and the address.
            Assert.Equal(0, Click(Tree["127.0.0.140"], MouseButtons.Right, "更名", Fill("T140b")));
            Assert.Equal("T140b[127.0.0.140]", Ui(() => app.Panels.ActiveTabPage.Title));
            Assert.Equal("T140b", Scalar("SELECT Name FROM devicetable WHERE NetAddress='127.0.0.140'"));
            Assert.True(OperLogged("更名：T140->T140b@127.0.0.140"));

            // A group holding a device is refused (one message), an empty one goes.
            Assert.Equal(1, Click(Group("tree-TF"), MouseButtons.Right, "删除"));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM usergrouptable WHERE UserGroupName='tree-TF'")));
            // Deleting an empty group asks for confirmation; Yes removes it from the table and
            // from the tree.
            Assert.Equal(0, Click(Group("tree-TE2"), MouseButtons.Right, "删除", Answer(DialogResult.Yes)));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM usergrouptable WHERE UserGroupName='tree-TE2'")));
            Assert.DoesNotContain(Tree.MainGroupRegister.Nodes.Cast<TreeNode>(), n => n.Text == "tree-TE2");
            Assert.True(OperLogged("删除用户分组：tree-TE2"));

            // Deleting a device asks for confirmation; afterwards the indexer gives null for its
            // address.
            Assert.Equal(0, Click(Tree["127.0.0.143"], MouseButtons.Right, "删除", Answer(DialogResult.Yes)));
            Assert.Null(Tree["127.0.0.143"]);
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM devicetable WHERE NetAddress='127.0.0.143'")));
            Assert.True(OperLogged("删除：T143@127.0.0.143"));
        }

        [Fact]
        public void FindsADeviceByAddress()
        {
            // The registered root offers the find item, and the device found becomes the selected
            // node.
            Assert.Equal(0, Click(Tree.MainGroupRegister, MouseButtons.Right, "查找", Fill("127.0.0.141")));
            Assert.Same(Tree["127.0.0.141"], Ui(() => Tree.SelectedNode));
        }

        [Fact]
        public void ChangesTheCommunities()
        {
            CDeviceBase dev = Tree["127.0.0.141"];
            // One dialog per community; the log check matches the read-write change from public.
            Assert.Equal(0, Click(dev, MouseButtons.Right, "修改只读团体名", Fill("ro141")));
            Assert.Equal(0, Click(dev, MouseButtons.Right, "修改读写团体名", Fill("rw141")));
            Assert.Equal("ro141/rw141", Scalar("SELECT CONCAT(ROCommunity,'/',RWCommunity) FROM devicetable WHERE NetAddress='127.0.0.141'"));
            Assert.True(OperLogged("127.0.0.141的读写团体名：public->rw141"));
        }

        [Fact]
        public void ChangesTheIpOfAnOpticalReceiver()
        {
            // No reply the type decoder reads gives OpticalReceiver; the test sets the type.
            CDeviceBase dev = Tree["127.0.0.140"];
            Assert.True(dev.IsOnline);
            // Setting the type goes through Ui because the node belongs to the window's thread;
            // the finally puts EDFA back for later tests.
            Ui(() => dev.SOLVIZAType = SOLVIZATypes.OpticalReceiver);
            // The address, mask and gateway, in the dialog's box order.
            try { Assert.Equal(0, Click(dev, MouseButtons.Right, "修改设备IP", Fill("127.0.0.149", "255.255.255.0", "127.0.0.2"))); }
            finally { Ui(() => dev.SOLVIZAType = SOLVIZATypes.EDFA); }
            // The new values are read back from the agent, which shows the dialog's change reached
            // the device.
            Assert.Equal("127.0.0.149", app.Dev140.Get(".1.3.6.1.4.1.17409.1.3.11.2.1.3.1").ToString());
            Assert.Equal("255.255.255.0", app.Dev140.Get(".1.3.6.1.4.1.17409.1.3.11.2.1.3.2").ToString());
            Assert.Equal("127.0.0.2", app.Dev140.Get(".1.3.6.1.4.1.17409.1.3.11.2.1.3.3").ToString());
            Assert.True(OperLogged("IP:127.0.0.149 Gateway:127.0.0.2"));
        }

        [Fact]
        public void SearchesARangeRegistersAFoundDeviceAndClearsTheRest()
        {
            // Agents for .144 and .145 exist only for this test and are stopped in the finally.
            DeviceAgent d144 = Devices.Start("127.0.0.144", "public", Edfa.Split('|'));
            DeviceAgent d145 = Devices.Start("127.0.0.145", "public", Edfa.Split('|'));
            try
            {
                // The search starts only once; later ticks only check whether its results have
                // arrived.
                bool searched = false;
                Assert.Equal(0, Click(Tree.MainGroupUnregister, MouseButtons.Right, "地址段搜索II类设备", f =>
                {
                    if (!searched)
                    {
                        List<TextBox> boxes = new List<TextBox>();
                        Queue<Control> all = new Queue<Control>(new[] { f });
                        // The range boxes are nested inside the dialog, so all controls are
                        // visited breadth first to collect them in order.
                        while (all.Count > 0) { Control c = all.Dequeue(); if (c is TextBox) boxes.Add((TextBox)c); foreach (Control k in c.Controls) all.Enqueue(k); }
                        boxes[0].Text = "127.0.0.143";
                        boxes[1].Text = "127.0.0.146";
                        // The last button beside the start box is pressed to run the search.
                        boxes[0].Parent.Controls.OfType<Button>().Last().PerformClick();
                        searched = true;
                    }
                    // Returns false until both devices appear in the tree, so Click asks again
                    // every 200 ms within its 30 seconds; then the dialog is closed.
                    if (Tree["127.0.0.144"] == null || Tree["127.0.0.145"] == null) return false;
                    f.Close();
                    return true;
                }));
                // Devices that are found sit under the unregistered root until they are
                // registered.
                Assert.Same(Tree.MainGroupUnregister, Tree["127.0.0.144"].Parent);

                Assert.Equal(0, Click(Tree["127.0.0.144"], MouseButtons.Right, "注册该设备", f =>
                {
                    f.Controls.OfType<TextBox>().First().Text = "T144";
                    ComboBox groups = f.Controls.OfType<ComboBox>().First();
                    // The group is chosen by its name among the combo's items.
                    groups.SelectedIndex = groups.Items.IndexOf("tree-T");
                    ((IButtonControl)f.AcceptButton).PerformClick();
                    return true;
                }));
                Assert.Same(Group("tree-T"), Tree["127.0.0.144"].Parent);
                Assert.Equal((long)app.GroupT, Convert.ToInt64(Scalar("SELECT UserGroupID FROM devicetable WHERE NetAddress='127.0.0.144' AND Name='T144'")));
                Assert.True(OperLogged("注册搜索到的设备：127.0.0.144"));

                // Clearing asks for confirmation; afterwards .145, found but never registered, is
                // gone, and the unregistered root is empty.
                Assert.Equal(0, Click(Tree.MainGroupUnregister, MouseButtons.Right, "清空未注册设备", Answer(DialogResult.Yes)));
                Assert.Null(Tree["127.0.0.145"]);
                Assert.Equal(0, Ui(() => Tree.MainGroupUnregister.Nodes.Count));
            }
            finally { d144.Stop(); d145.Stop(); }
        }

        [Fact]
        public void CreatesAClassIDeviceUnderAHeader()
        {
            // .141 does not answer: its menu is the header menu.
            CDeviceBase head = Tree["127.0.0.141"];
            Assert.Same(Tree.RegisterGroupContextMenu, Tree.MainGroupRegister.ContextMenuStrip);
            // A name and a MAC address typed with colons in lower case.
            Assert.Equal(0, Click(head, MouseButtons.Right, "手动创建I类设备", Fill("TMAC", "00:00:5e:00:01:40")));
            Assert.Same(Tree.HeaderControlContextMenu, head.ContextMenuStrip);
            // The MAC is stored and indexed in upper case with dashes.
            CDeviceBase mac = Tree["00-00-5E-00-01-40"];
            Assert.Same(head, mac.Parent);
            Assert.Same(Tree.DeviceNodeMACContextMenu, mac.ContextMenuStrip);
            Assert.Equal(12L, Convert.ToInt64(Scalar("SELECT NetType FROM devicetable WHERE NetAddress='00-00-5E-00-01-40' AND Name='TMAC'")));
            Assert.True(OperLogged("创建MAC类设备：TMAC@00-00-5E-00-01-40"));
            // Found by its MAC as typed in lower case.
            Assert.Equal(0, Click(Tree.MainGroupRegister, MouseButtons.Right, "查找", Fill("00-00-5e-00-01-40")));
            Assert.Same(mac, Ui(() => Tree.SelectedNode));
        }

        [Fact]
        public void OpensADevicePanelFromTheTree()
        {
            CDeviceBase dev = Tree["127.0.0.140"];
            // The item opens no dialog; the tab shows the current name, whatever an earlier rename
            // left.
            Assert.Equal(0, Click(dev, MouseButtons.Right, "显示参数视图"));
            Assert.Equal("127.0.0.140", Ui(() => app.Panels.getCurrentDevAddr));
            Assert.Equal(dev.Name + "[127.0.0.140]", Ui(() => app.Panels.ActiveTabPage.Title));
        }

        [Fact]
        public void RefusesWhatTheRoleLacks()
        {
            // An operator's login gives every right byte 0 (RoleTable 'operator').
            Ui(() => { app.Main.AuthCreDeviceApp = app.Main.AuthCreDeviceGroupApp = app.Main.AuthDelDeviceGroupApp = app.Main.AuthDelDeviceApp = app.Main.AuthSetDeviceParaApp = app.Main.AuthRegDeviceApp = 0; return 0; });
            try
            {
                // With every right at 0, each item opens no dialog and changes nothing.
                Assert.Equal(0, Click(Group("tree-T"), MouseButtons.Right, "创建IP设备"));
                Assert.Equal(0, Click(Group("tree-T"), MouseButtons.Right, "创建分组"));
                Assert.Equal(0, Click(Group("tree-TF"), MouseButtons.Right, "删除"));
                Assert.Equal(0, Click(Tree["127.0.0.141"], MouseButtons.Right, "手动创建I类设备"));
                Assert.Equal(0, Click(Tree["127.0.0.141"], MouseButtons.Right, "删除"));
                Assert.Equal(0, Click(Tree["127.0.0.140"], MouseButtons.Right, "修改设备IP"));
                // Both the header device and the group remain.
                Assert.NotNull(Tree["127.0.0.141"]);
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM usergrouptable WHERE UserGroupName='tree-TF'")));
            }
            finally
            {
                // Restores every right to 1 for the tests that follow.
                Ui(() => { app.Main.AuthCreDeviceApp = app.Main.AuthCreDeviceGroupApp = app.Main.AuthDelDeviceGroupApp = app.Main.AuthDelDeviceApp = app.Main.AuthSetDeviceParaApp = app.Main.AuthRegDeviceApp = 1; return 0; });
            }
        }
    }
}
