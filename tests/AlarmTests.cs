using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using FenroLia;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.log;
using Tests.Support;
using static Tests.Support.MainManager;
using VDevs.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main manager's alarms from its start: traps of the device stand-ins (127.0.0.170-176)
    /// through the kernel's session on UDP 162 into the alarm pane, the alarm log, the sound, the
    /// forwarder, mail and SMS; the operator log; the property pane.
    /// </summary>
    public class AlarmTests
    {
        const string SysName = ".1.3.6.1.2.1.1.5.0", SysContact = ".1.3.6.1.2.1.1.4.0";
        /// <summary>Input power -3.5 dBm, HIHI (v1); module temperature 45.2 ℃ in slot 3, LO (v2): alarm log information.</summary>
        const string V1 = "trap1 127.0.0.1 162 .1.3.6.1.4.1.5591.1 6 1 .1.3.6.1.4.1.5591.1.2.3.1.2.1 HEX 00:00:00:00:02:06:11:2B:06:01:04:01:AB:57:01:0B:01:02:01:01:01:01:02:01:02:04:FF:FF:FF:DD";
        const string V2 = "trap2 127.0.0.1 162 .1.3.6.1.4.1.5591.1.0.1 .1.3.6.1.4.1.5591.1.2.3.1.2.1 HEX 00:00:00:00:04:06:12:2B:06:01:04:01:AB:57:01:0B:02:01:01:01:01:01:01:02:03:02:04:00:00:01:C4";

        /// <summary>
        /// Polls up to 600 times, 50 ms apart (about 30 s), and calls DoEvents on each round so the
        /// window's own messages and timers keep running on this thread. The caller's line goes
        /// into the failure message, so the wait that timed out can be found.
        /// </summary>
        static void Wait(Func<bool> done, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            for (int i = 0; i < 600 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.True(done(), "the wait at line " + line);
        }

        /// <summary>
        /// A missing method makes GetMethod return null, which fails here as a
        /// NullReferenceException. An exception thrown inside the handler reaches the test wrapped
        /// in a TargetInvocationException.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// The main window as Program.Main starts it (automatic login), the tree holding group
        /// "alarms-t" with the device stand-in, shown on this thread.
        /// </summary>
        sealed class Manager : IDisposable
        {
            public readonly CViewAppMain Main;
            public readonly UTree Tree;
            public readonly CViewTrapLog Alarms;
            public readonly DeviceAgent Dev;
            public readonly string Ip;
            /// <summary>
            /// The type is resolved by name from the window's assembly. Kernel and Pane read its
            /// static properties through this value, so both fail if the type is renamed.
            /// </summary>
            static readonly Type kernel = typeof(CViewAppMain).Assembly.GetType("FenroLia.CAppKernel");
            // The statics the kernel sets for the panels; the tests after these get theirs back.
            readonly KernelStatics statics = new KernelStatics();

            public Manager(string ip)
            {
                Ip = ip;
                // First removes rows left by an earlier run, then adds group alarms-t under parent
                // -1. INSERT … SELECT takes the group's generated id, so the device row with
                // address @0 lands in that group; that is why the path column later reads
                // 设备列表\alarms-t\edfa-t.
                Sql("DELETE FROM devicetable WHERE NetAddress LIKE '127.0.0.17_'; DELETE FROM usergrouptable WHERE UserGroupName='alarms-t';"
                    + "INSERT INTO usergrouptable(UserGroupName,ParentGroupID) VALUES ('alarms-t',-1);"
                    + "INSERT INTO devicetable(NetAddress,NetType,UserGroupID,Name) SELECT @0, 9, UserGroupID, 'edfa-t' FROM usergrouptable WHERE UserGroupName='alarms-t'", ip);
                Dev = Devices.Start(ip, "public", ".1.3.6.1.2.1.1.1.0 STRING EDFA stand-in", ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.17409.1",
                    ".1.3.6.1.2.1.1.3.0 TIMETICKS 123456", SysContact + " STRING ops@localhost", SysName + " STRING edfa", ".1.3.6.1.2.1.1.6.0 STRING rack 1",
                    ".1.3.6.1.4.1.17409.1.3.1.1.0 STRING LID-1", ".1.3.6.1.4.1.17409.1.3.1.3.0 STRING WE-1550", ".1.3.6.1.4.1.17409.1.3.1.4.0 STRING SN1",
                    ".1.3.6.1.4.1.17409.1.3.1.18.0 OID .1.3.6.1.4.1.17409.1.11", ".1.3.6.1.4.1.17409.1.3.1.19.0 STRING EDFA-22");
                // What Program.Main sets up before the main window.
                Prepare(true);
                Main = new CViewAppMain();
                Main.Show();
                // These are found only after Show, once the window has built its controls.
                Tree = Find<UTree>(Main);
                Alarms = Find<CViewTrapLog>(Main);
            }

            /// <summary>
            /// Looked up in the tree by address on every read, so it always reflects the tree's
            /// current node for Ip.
            /// </summary>
            public CDeviceBase Node { get { return Tree[Ip]; } }

            /// <summary>
            /// The kernel's session. AReceivedTrapIsForwardedToTheConfiguredAddress adds its own
            /// client to it.
            /// </summary>
            public SnmpSession Kernel { get { return (SnmpSession)kernel.GetProperty("AppKernel").GetValue(null); } }

            public ListView List { get { return Alarms.getListview(); } }

            /// <summary>
            /// A non-public static property; the property pane test casts its value to ListView.
            /// </summary>
            public object Pane { get { return kernel.GetProperty("ViewCommPrpty", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); } }

            public void Dispose()
            {
                if (!Main.IsDisposed)
                {
                    ((IDisposable)Kernel).Dispose();
                    Main.Dispose();
                }
                Dev.Stop();
                Sql("DELETE FROM devicetable WHERE NetAddress LIKE '127.0.0.17_'; DELETE FROM usergrouptable WHERE UserGroupName='alarms-t'");
                statics.Dispose();
            }
        }

        [Fact]
        public void TrapsOfARegisteredDeviceAreListedLoggedAndSoundedOthersIgnored()
        {
            using (Manager m = new Manager("127.0.0.170"))
            {
                // Fresh players, so that a load shows the sound was asked for.
                FieldInfo hihi = typeof(alarmLog.AalarmSounder).GetField("SoundPlayerHIHI", BindingFlags.NonPublic | BindingFlags.Static);
                FieldInfo hi = typeof(alarmLog.AalarmSounder).GetField("SoundPlayerHI", BindingFlags.NonPublic | BindingFlags.Static);
                // Each replacement keeps the old SoundLocation but starts unloaded, so
                // IsLoadCompleted turning true at the end can only come from a load asked for
                // during this test.
                hihi.SetValue(null, new SoundPlayer(((SoundPlayer)hihi.GetValue(null)).SoundLocation));
                hi.SetValue(null, new SoundPlayer(((SoundPlayer)hi.GetValue(null)).SoundLocation));
                // Traps are sent only once the manager shows the device online.
                Wait(() => m.Node.IsOnline);
                DeviceAgent other = Devices.Start("127.0.0.171", "public");
                try { other.Command(V1); } finally { other.Stop(); }
                m.Dev.Command(V1);
                m.Dev.Command(V2);
                Wait(() => m.List.Items.Count == 2);
                string[][] shown = m.List.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
                // newest on top: ID, level, source, path, type, parameter, value, time
                Assert.Equal(new[] { "重要告警", "127.0.0.170", "设备列表\\alarms-t\\edfa-t", "SolvizaAlarmEventLo", "模块温度", "45.2℃" }, shown[0].Skip(1).Take(6));
                Assert.Equal(new[] { "紧急告警", "127.0.0.170", "设备列表\\alarms-t\\edfa-t", "SolvizaAlarmEventHiHi", "输入光功率", "-3.5dBm" }, shown[1].Skip(1).Take(6));
                Assert.True(Math.Abs((DateTime.Parse(shown[1][7]) - DateTime.Now).TotalSeconds) < 30);
                DataTable log = Program.logDatabaseEngine.getLogDataSet().Tables["TrapLogTable"];
                // The list's ID column is the TrapLogTable key, so Rows.Find ties each shown row
                // to its logged entry.
                DataRow row = log.Rows.Find(int.Parse(shown[1][0]));
                Assert.Equal(new object[] { "127.0.0.170", "输入光功率", "-3.5dBm" }, new[] { row["TrapDevAddress"], row["parmName"], row["paramValue"] });
                Assert.Equal("模块温度", log.Rows.Find(int.Parse(shown[0][0]))["parmName"]);
                Wait(() => ((SoundPlayer)hihi.GetValue(null)).IsLoadCompleted && ((SoundPlayer)hi.GetValue(null)).IsLoadCompleted);
            }
        }

        [Fact]
        public void AlarmDetailsLocateTheDeviceAndClearTheList()
        {
            using (Manager m = new Manager("127.0.0.173"))
            {
                Wait(() => m.Node.IsOnline);
                m.Dev.Command(V1);
                Wait(() => m.List.Items.Count == 1);
                // The context menu entries act on the selected alarm.
                m.List.Items[0].Selected = true;
                ToolStripItemCollection menu = m.Alarms.ContextMenuStrip.Items;
                string[][] detail = null;
                // menu[0] opens the details dialog. The lambda reads its two-column list as name
                // and value pairs and then closes it.
                List<string> seen = DeviceTests.Answering(() => menu[0].PerformClick(), f =>
                {
                    detail = Find<UoneAlarmAppender>(f).Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                        .Select(i => new[] { i.Text, i.SubItems[1].Text }).ToArray();
                    f.Close();
                });
                Assert.Equal(new[] { "明细" }, seen);
                Assert.Contains(new[] { "参数名", "输入光功率" }, detail);
                Assert.Contains(new[] { "参数值", "-3.5dBm" }, detail);
                Assert.Contains(new[] { "来源", "127.0.0.173" }, detail);

                // Collapsing first means an expanded parent after menu[1] can only come from the
                // locate action.
                m.Tree.CollapseAll();
                menu[1].PerformClick();
                Assert.Same(m.Node, m.Tree.SelectedNode);
                Assert.True(m.Node.Parent.IsExpanded);

                // menu[2] asks for confirmation first; Yes must empty the list.
                seen = DeviceTests.Answering(() => menu[2].PerformClick(), f => f.DialogResult = DialogResult.Yes);
                Assert.Equal(new[] { "操作确认" }, seen);
                Assert.Empty(m.List.Items);
            }
        }

        /// <summary>
        /// hconfig.xml forwards to 127.0.0.1:162, where the manager itself listens (it holds the
        /// port): a client added to its session sees what arrives there.
        /// </summary>
        class Received : SnmpClient
        {
            /// <summary>
            /// Locked because, with the session's callback thread, Callback runs off the test
            /// thread while Wait polls the count.
            /// </summary>
            public readonly List<SnmpPDU> Traps = new List<SnmpPDU>();
            public bool Authenticate(SnmpPDU pdu, string community) { return true; }
            public bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
            {
                if (pdu != null && pdu.Command == SnmpAPI.TRP_REQ_MSG && pdu.Address.Equals(IPAddress.Loopback)) lock (Traps) Traps.Add(pdu);
                return true;
            }
            public void DebugPrint(string debugOutput) { }
        }

        [Fact]
        public void AReceivedTrapIsForwardedToTheConfiguredAddress()
        {
            using (Manager m = new Manager("127.0.0.174"))
            {
                Received received = new Received();
                m.Kernel.AddSnmpClient(received);
                Wait(() => m.Node.IsOnline);
                m.Dev.Command(V1);
                Wait(() => { lock (received.Traps) return received.Traps.Count == 1; });
                SnmpPDU fwd = received.Traps[0];
                // The forwarded copy carries a different enterprise OID, the source device in
                // varbind 4 and the value at the end of varbind 1.
                Assert.Equal(".1.3.6.1.4.1.36186.1", fwd.Enterprise.ToString());
                Assert.Equal("127.0.0.174", fwd.GetVariable(4).ToString());
                Assert.EndsWith("-3.5dBm", fwd.GetVariable(1).ToString());
            }
        }

        [Fact]
        public void AnAlarmIsMailedAndTextedToTheRecipientRows()
        {
            // The mail stand-in of MsgTests (127.0.0.1:25, one per process) and a modem on COM170.
            SmtpSink smtp = (SmtpSink)typeof(MsgTests).GetField("smtp", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string config = Path.Combine(Application.StartupPath, "SMTPconfig.xml");
            // Written before the Manager is built, and deleted in finally so other tests never see
            // it.
            File.WriteAllText(config, "<msgConectConfig><host>127.0.0.1</host><user>nms</user><pwd>nms</pwd><from>nms@localhost</from>"
                + "<smtp>1</smtp><sms>1</sms><com>170</com><delay>0</delay><interval>5</interval></msgConectConfig>");
            SmsModem modem = new SmsModem(new[] { "COM170" });
            modem.Start();
            // Two recipients, of which only alarms-t1 has IsMsgDefi 1. The asserts check that mail
            // and every SMS go to its address and number alone.
            Sql("DELETE FROM userauthorizetable WHERE UserName LIKE 'alarms-t%';"
                + "INSERT INTO userauthorizetable(UserName,phoneNmber,smtpAddress,IsMsgDefi) VALUES ('alarms-t1','13800000172','duty172@localhost',1),('alarms-t2','13800000179','idle179@localhost',0)");
            try
            {
                using (Manager m = new Manager("127.0.0.172"))
                {
                    // The SMS pass runs every wavetimes+1 rounds of the alarm model: every other one here.
                    typeof(alarmLog.CurrentAlarmModel).GetField("wavetimes", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Program.iAlarmLogEngine, 0);
                    Wait(() => m.Node.IsOnline);
                    m.Dev.Command(V1);
                    // The mail is picked out by the device address, since the shared sink may also
                    // hold mail from MsgTests.
                    Func<SmtpSink.Message> mail = () => { lock (smtp.Messages) return smtp.Messages.FirstOrDefault(x => x.Body.Contains("127.0.0.172")); };
                    Func<SmsModem.Sms[]> texts = () => { lock (modem.Messages) return modem.Messages.ToArray(); };
                    // the text goes out in pieces of 55 characters
                    Wait(() => mail() != null && texts().Any(t => t.Text.EndsWith("dBm")));
                    Assert.Equal(new[] { "duty172@localhost" }, mail().To);
                    Assert.Contains("输入光功率", mail().Body);
                    Assert.All(texts(), t => Assert.Equal("13800000172", t.Number));
                    // The first piece starts with the tree path and the device address, each
                    // followed by an underscore.
                    Assert.StartsWith("设备列表\\alarms-t\\edfa-t_127.0.0.172_", texts()[0].Text);
                }
            }
            finally
            {
                Sql("DELETE FROM userauthorizetable WHERE UserName LIKE 'alarms-t%'");
                File.Delete(config);
                File.Delete("COM170");
            }
        }

        [Fact]
        public void UserActionsAreInTheOperatorLogAndTheOperationHistory()
        {
            // One second earlier, so the start entry written in the same second still passes the
            // >= filter.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // A fresh name on every run, so the rename entry matched below cannot come from an
            // earlier run.
            string name = "edfa-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (Manager m = new Manager("127.0.0.175"))
            {
                // RenameDeviceHandler acts on this private field, which is set here as a
                // right-click on the device would set it.
                typeof(UTree).GetField("LastContextMenuNode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m.Tree, m.Node);
                DeviceTests.Answering(() => Call(m.Tree, "RenameDeviceHandler", m.Tree, EventArgs.Empty), f => DeviceTests.Type(f, name));
                // Closing asks for confirmation. With Yes the window is disposed, so
                // Manager.Dispose later skips the session and the window.
                DeviceTests.Answering(() => m.Main.Close(), f => f.DialogResult = DialogResult.Yes);
                Assert.True(m.Main.IsDisposed);
            }
            List<string> saved = Program.dBLogAccess.getLogDataSet().Tables["OperLogTable"].Rows.Cast<DataRow>()
                .Where(r => (DateTime)r["OperLogTime"] >= start).Select(r => r["OperLogContent"] + " " + r["OperLogUser"]).ToList();
            // Startup and the rename must be the first two entries after start; the exit entry is
            // matched only by its prefix.
            Assert.Equal(new[] { "启动 admin", "更名：edfa-t->" + name + "@127.0.0.175 admin" }, saved.Take(2));
            Assert.StartsWith("退出系统", saved[2]);
            using (FOperLogHistroy history = new FOperLogHistroy(Program.logDatabaseEngine, 1, ""))
            {
                // The fourth column of the history list holds the entry text.
                string[] shown = Find<ListView>(history).Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray();
                Assert.Contains("更名：edfa-t->" + name + "@127.0.0.175", shown);
            }
        }

        [Fact]
        public void PropertyPaneShowsTheSystemGroupAndSetsNameContactAndLocation()
        {
            using (Manager m = new Manager("127.0.0.176"))
            {
                // A click on the device in the tree opens its panel, which hands the device to the pane.
                ListView pane = (ListView)m.Pane;
                Func<object> shownDevice = () => pane.GetType().GetProperty("getCDevNode").GetValue(pane);
                // A click may come before the node is ready, so it is repeated, up to 20 times,
                // until the pane reports this device.
                for (int i = 0; i < 20 && shownDevice() != m.Node; i++)
                {
                    Wait(() => m.Node.IsOnline);
                    m.Node.EnsureVisible();
                    System.Drawing.Rectangle r = m.Node.Bounds;
                    Call(m.Tree, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
                    Application.DoEvents();
                }
                Assert.Same(m.Node, shownDevice());
                Func<string[]> values = () => { lock (pane) return pane.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray(); };
                // The uptime row, index 5, is filled last, so the test waits for it before
                // comparing all rows.
                Wait(() => values()[5] != "");
                Assert.Equal(new[] { "edfa", ".1.3.6.1.4.1.17409.1", "EDFA stand-in", "ops@localhost", "rack 1", "0天 00:20:34" }, values());
                // A change made on the device side must reach the pane without any action in the
                // window.
                m.Dev.Set(SysName, new SnmpString("edfa-2"));
                Wait(() => values()[0] == "edfa-2");

                // Selects the row and activates it as a double-click would, then types text into
                // the dialog that opens. The result is the list the caption is checked against.
                Func<int, string, List<string>> edit = (row, text) =>
                {
                    pane.Items[row].Selected = true;
                    return DeviceTests.Answering(() => Call(pane, "OnItemActivate", EventArgs.Empty), f => DeviceTests.Type(f, text));
                };
                Assert.Equal(new[] { "系统名称" }, edit(0, "edfa-3"));
                Wait(() => m.Dev.Get(SysName).ToString() == "edfa-3" && values()[0] == "edfa-3");
                edit(4, "rack 2");
                Wait(() => m.Dev.Get(".1.3.6.1.2.1.1.6.0").ToString() == "rack 2");
                // empty, and refused by the device (a write community it does not know): nothing changes
                edit(3, "");
                m.Node.RWCommunity = "unknown";
                edit(0, "edfa-4");
                // A fixed pause, because there is no change to wait for.
                Thread.Sleep(1500);
                Assert.Equal("ops@localhost", m.Dev.Get(SysContact).ToString());
                Assert.Equal("edfa-3", m.Dev.Get(SysName).ToString());
                Assert.Equal(new[] { "edfa-3", "ops@localhost" }, new[] { values()[0], values()[3] });
            }
        }
    }
}
