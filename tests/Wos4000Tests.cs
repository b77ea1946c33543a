/*
 * Builds the WOS-4000 chassis window and drives it against a device agent loaded from
 * tests/data/wos4000/chassis.txt. Each test uses its own address. Chassis owns the agent, the
 * shown window and two refresh threads, and it tears them down in order. Slot selects a tab and
 * waits for a box to show an expected text. Answering runs a private handler while a timer fills
 * in and accepts each modal dialog the handler opens, and Cell builds the arguments a grid-cell
 * double-click handler takes. The tests check the displayed values, the raw values written to the
 * agent, and the offline state after the agent stops.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using Tests.Support;
using wos4000;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The WOS-4000 chassis tool (023) against the stand-in chassis of tests/data/wos4000/chassis.txt
    /// on 127.0.0.60-62, wired as its Program does (the PDU server of the tests stands in for its own).
    /// </summary>
    public class Wos4000Tests
    {
        /// <summary>
        /// Base of the temperature column. An instance suffix is appended, and raw values are
        /// tenths of a degree, so 415 shows as 41.5℃.
        /// </summary>
        const string Temp = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";

        /// <summary>
        /// Owns one agent and one shown window per test.
        /// </summary>
        sealed class Chassis : IDisposable
        {
            public DeviceAgent Dev;
            public FWos4000 View;
            readonly Form host;
            /// <summary>
            /// A second parameter filter, separate from the view's own childViewParamFilter. The
            /// constructor aims it at the view with setTarget.
            /// </summary>
            readonly productParamFillter filter = new productParamFillter();

            public Chassis(string ip)
            {
                Display.Ensure();
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(d, "tests", "data", "wos4000", "chassis.txt"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
                Dev = Devices.Start(ip, "PUBLIC", File.ReadAllLines(Path.Combine(d, "tests", "data", "wos4000", "chassis.txt")));
                // Constructed only for its side effects, and the instance is not kept.
                new trapData();
                // The lines below configure Wos4000Snmp.me, while theSnmp itself is handed to the
                // filter after the window is shown.
                Wos4000Snmp theSnmp = new Wos4000Snmp("1", 0);
                Wos4000Snmp.me.thisDev = new CDevice("PUBLIC", "PUBLIC", ip, NetTypes.ip);
                Wos4000Snmp.me.sver = PduServerTests.server;
                Wos4000Snmp.me.isAdmin = true;
                View = new FWos4000(Wos4000Snmp.me, new pduItfc.VtrLogSvr());
                // Started with 300 before the window is shown, and stopped in Dispose.
                View.childViewParamFilter.launchLastViewThread(300);
                View.Dock = DockStyle.Fill;
                host = new Form();
                host.Controls.Add(View);
                host.Size = new System.Drawing.Size(900, 560);
                host.Show();
                filter.setTarget(View, theSnmp);
                filter.launchLastViewThread(300);
                // Construction fails unless all six slot tabs appear within about ten seconds.
                Assert.True(Until(() => Tabs.TabCount == 6));
            }

            public TabControl Tabs { get { return View.Controls.OfType<TabControl>().Single(); } }

            /// <summary>Shows the tab of the slot and returns its panel once it holds the device's values.</summary>
            public CompntDevBase Slot(string title, string box, string text)
            {
                // Single throws if no tab, or more than one tab, has this title.
                Tabs.SelectedTab = Tabs.TabPages.Cast<TabPage>().Single(p => p.Text == title);
                CompntDevBase panel = (CompntDevBase)Tabs.SelectedTab.Controls[0];
                // On timeout, the failure message carries the box's current text.
                Assert.True(Until(() => panel.Controls.Find(box, true)[0].Text == text), title + " " + box + ": " + panel.Controls.Find(box, true)[0].Text);
                return panel;
            }

            public void Dispose()
            {
                // The refresh threads are stopped first so no refresh touches the window after it
                // is disposed. The agent is stopped last.
                filter.stopLastViewThread();
                View.childViewParamFilter.stopLastViewThread();
                host.Dispose();
                Dev.Stop();
            }
        }

        /// <summary>
        /// Pumps messages in 50 ms steps for up to 200 rounds, about ten seconds, then checks once
        /// more, so a condition that becomes true during the last round still passes.
        /// </summary>
        static bool Until(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            return done();
        }

        /// <summary>
        /// Runs a panel's handler while answering each dialog it opens, in turn, with the given
        /// answers (a choice index for a list, texts for the boxes that can be edited).
        /// </summary>
        static void Answering(object panel, string handler, object[] args, params object[] answers)
        {
            // Index of the next answer. Each modal dialog the timer finds uses up one answer.
            int next = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened visible modal form. The handler's dialog keeps
                // the message loop running, so the timer still ticks.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                // Once the answers run out, any further dialogs are left as they are.
                if (f == null || next >= answers.Length) return;
                object answer = answers[next++];
                // An int answer picks a combo box entry, and Single requires exactly one combo box
                // on the form.
                if (answer is int) f.Controls.OfType<ComboBox>().Single().SelectedIndex = (int)answer;
                TextBox[] boxes = f.Controls.OfType<TextBox>().Where(t => !t.ReadOnly).ToArray();
                // A string array fills the editable text boxes in order. An int or null answer
                // fills none, so a null answer only accepts or closes the dialog.
                string[] texts = answer as string[] ?? new string[0];
                for (int i = 0; i < texts.Length; i++) boxes[i].Text = texts[i];
                // A form without an accept button is closed instead.
                if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.Close();
            };
            timer.Start();
            // The handler is invoked on this thread, so it blocks at a modal dialog until the
            // timer answers it. The timer is disposed even if the handler throws.
            try { panel.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, args); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// Builds the arguments for a double-click on column col of the first row: the subitem, the
        /// column index and row 0.
        /// </summary>
        static object[] Cell(CompntDevBase panel, string table, int col)
        {
            ListView grid = (ListView)panel.Controls.Find(table, true)[0];
            return new object[] { grid.Items[0].SubItems[col], col, 0 };
        }

        [Fact]
        public void WindowShowsEachSlotPanelWithTheChassisValuesRefreshedEveryPoll()
        {
            using (Chassis c = new Chassis("127.0.0.60"))
            {
                Assert.Equal(new[] { "16 BACKPLANE", "1 EDFA", "2 WOS-T", "3 FWD-RECV", "4 FWD-RECV-2WAYS", "5 RFS-1" },
                    c.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                // Each Slot call fails the test unless the box shows the expected text within
                // about ten seconds.
                c.Slot("16 BACKPLANE", "textBoxOpenTemp", "35.0℃");
                CompntDevBase edfa = c.Slot("1 EDFA", "textBoxTemp", "35.2℃");
                Assert.True(Until(() => edfa.Controls.Find("textBoxSN", true)[0].Text == "12-3456-789"));
                Assert.True(Until(() => edfa.Controls.Find("textBoxheOpAmpUnitOnOffControl", true)[0].Text == "开"));
                c.Slot("2 WOS-T", "textBoxDriverCtl", "客户自动");
                CompntDevBase rx = c.Slot("3 FWD-RECV", "textBoxheOpRxUnitWorkSetting", "独立通道");
                // Row 2, column 0 of the receiver's output table.
                Assert.True(Until(() => ((CompntParamTable)rx.Controls.Find("cTableOutput", true)[0]).GetGridCellText(2, 0) == "105.0dBuV"));
                c.Slot("4 FWD-RECV-2WAYS", "textBoxDRstatusheOpRxUnitDrive", "手动配置");
                c.Slot("5 RFS-1", "textBoxheRFSwitchControl", "A路");

                // Raising the raw value to 415 on the agent must reach the panel on a later poll
                // as 41.5℃.
                c.Dev.Set(Temp + ".3", new SnmpInt(415));
                c.Slot("1 EDFA", "textBoxTemp", "41.5℃");
            }
        }

        [Fact]
        public void SlotPanelSetsReachTheChassis()
        {
            // Prefix shared by the receiver rows asserted at the end. Each assertion appends its
            // column and instance.
            const string Rx = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.";
            using (Chassis c = new Chassis("127.0.0.61"))
            {
                // Answer 0 picks the first entry in the dialog's list.
                Answering(c.Slot("1 EDFA", "textBoxheOpAmpUnitOnOffControl", "开"), "textBoxDriverCtl_DoubleClick", new object[] { null, null }, 0);
                CompntDevBase tx = c.Slot("2 WOS-T", "textBoxDriverCtl", "客户自动");
                Answering(tx, "cTableViewPump_GridCellDoubleClick", Cell(tx, "cTableViewPump", 6), 0);
                CompntDevBase rx = c.Slot("3 FWD-RECV", "textBoxheOpRxUnitWorkSetting", "独立通道");
                // 3.5 typed in column 3 reaches the agent as 35.
                Answering(rx, "cTableViewPump_GridCellDoubleClick", Cell(rx, "cTableOutput", 3), (object)new[] { "3.5" });
                Answering(c.Slot("4 FWD-RECV-2WAYS", "textBoxheOpRxUnitWorkSetting", "备份模式"), "textBoxheOpRxUnitWorkSetting_DoubleClick", new object[] { null, null }, 0);
                CompntDevBase rfs = c.Slot("5 RFS-1", "textBoxTemp", "31.0℃");
                // The five editable boxes receive these values in order, and each is written as
                // ten times its value, so 75.0 becomes 750 and -5.0 becomes -50.
                Answering(rfs, "textBoxTemp_MouseDoubleClick", new object[] { null, null }, (object)new[] { "75.0", "65.0", "5.0", "-5.0", "2.0" });
                // the input level and threshold are (raw + 600) × 0.1 dBuV; 72.5 entered writes 125 and reads back
                CompntParamTable levels = (CompntParamTable)rfs.Controls.Find("cTableOutput", true)[0];
                // By that formula, 80.0 and 70.0 correspond to raw values of 200 and 100.
                Assert.True(Until(() => levels.GetGridCellText(1, 0) == "80.0dBuV" && levels.GetGridCellText(2, 0) == "70.0dBuV"));
                Answering(rfs, "cTableViewPump_GridCellDoubleClick", Cell(rfs, "cTableOutput", 2), (object)new[] { "72.5" });
                Assert.True(Until(() => c.Dev.Get(".1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.3.7.1").ToString() == "125" && levels.GetGridCellText(2, 0) == "72.5dBuV"));
                // 40.0 typed here is written as 400.
                Answering(c.Slot("16 BACKPLANE", "textBoxOpenTemp", "35.0℃"), "textBoxOpenTemp_MouseDoubleClick", new object[] { null, null }, (object)new[] { "40.0" });

                // Every write is waited for, because the writes reach the agent only after the
                // panels send them.
                Assert.True(Until(() => c.Dev.Get(".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.34.2").ToString() == "400"));
                Assert.True(Until(() => c.Dev.Get(".1.3.6.1.4.1.5591.1.11.1.3.1.1.1.1.2.3").ToString() == "1"));
                Assert.True(Until(() => c.Dev.Get(".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.9.4.1").ToString() == "1"));
                Assert.True(Until(() => c.Dev.Get(Rx + "2.1.34.5.1").ToString() == "35"));
                Assert.True(Until(() => c.Dev.Get(Rx + "33.1.1.6").ToString() == "1"));
                // Columns 4, 5, 6, 7 and 9 for instance 7 hold the five values in the order they
                // were entered.
                Assert.True(Until(() => new[] { 4, 5, 6, 7, 9 }.Select(k => c.Dev.Get(".1.3.6.1.4.1.5591.1.1.1.1." + k + ".18" + Temp + ".7").ToString())
                    .SequenceEqual(new[] { "750", "650", "50", "-50", "20" })));
            }
        }

        [Fact]
        public void RefusedValueChangesNothingAndAStoppedChassisShowsOffline()
        {
            // Holds 200 before the refused entry and must still hold 200 afterwards.
            const string outputSet = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.2.3.1";
            using (Chassis c = new Chassis("127.0.0.62"))
            {
                CompntDevBase edfa = c.Slot("1 EDFA", "textBoxTemp", "35.2℃");
                // abc goes into the first dialog. The null answer then accepts or closes the
                // second dialog the handler opens.
                Answering(edfa, "cTableOut_GridCellDoubleClick", Cell(edfa, "cTableOut", 1), (object)new[] { "abc" }, null);
                // A fixed wait, because a refused value leaves no change to poll for.
                Thread.Sleep(500);
                Assert.Equal("200", c.Dev.Get(outputSet).ToString());

                // labelState is private, so it is read by reflection.
                Label state = (Label)typeof(FWos4000).GetField("labelState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c.View);
                Assert.Equal("设备在线", state.Text);
                // With the agent stopped mid-test, the window must switch its state label within
                // about ten seconds.
                c.Dev.Stop();
                Assert.True(Until(() => state.Text == "设备掉线"));
            }
        }
    }
}
