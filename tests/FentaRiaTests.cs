/*
 * Exercises the chassis tool's start-up address prompt and the chassis containers for models 3000,
 * 4000 and 5000 against an agent loaded from a data file. Chassis builds the SNMP wrapper and its
 * matching view, shows them in a host form and polls once. OpenSlot selects a slot row so the
 * container puts that slot's panel into slotHost, and tests then drive panels by invoking their
 * private double-click handlers. Dialogs are answered from a timer, and every wait pumps the
 * message loop because the test thread is also the host form's UI thread. Each test stops the
 * panel polling thread before disposing the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using adventnet.snmp.snmp2;
using fentaRia;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.trap;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The fentaRia chassis tool (024 Program) and the chassis containers of 022/024 against a
    /// stand-in chassis (tests/data/fentaria/chassis.txt: an EDFA in slot 2, a transmitter-pro in
    /// slot 5, a module of each other kind after them) on 127.0.0.7x.
    /// </summary>
    public class FentaRiaTests
    {
        /// <summary>
        /// Found once; every data and config path below is built from it.
        /// </summary>
        static readonly string root = Root();
        const string Att = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.1.1.102.3";
        const string ProTemp = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2.6";
        const string ProAtt = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.105.6.1";

        static string Root()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "config", "hconfig.xml"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        static T Field<T>(object o, Type t, string name)
        {
            // Takes the declaring type explicitly, since private fields of FChassisPrevail aren't
            // found through a derived view's GetType.
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Click(object o, string handler)
        {
            Type t = o.GetType();
            while (t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        /// <summary>Runs action, answering each modal dialog it opens; returns their captions.</summary>
        static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Besides modal dialogs, also takes a visible form holding an SCTE chassis view.
                // That is how the tool's non-modal main window gets answered and closed so Main
                // can return.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && (x.Modal || x.Controls.OfType<Fwos3k_SCTEPrevail>().Any()));
                if (f == null || !answered.Add(f)) return;
                seen.Add(f.Text);
                answer(f);
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return seen;
        }

        static void Type(Form f, params string[] values)
        {
            // Direct boxes come first, then boxes one level down inside table layouts, each in
            // control order. Unlike the receiver tests' Type, read-only boxes are not skipped.
            TextBox[] boxes = f.Controls.OfType<TextBox>().Concat(f.Controls.OfType<TableLayoutPanel>().SelectMany(g => g.Controls.OfType<TextBox>())).ToArray();
            for (int i = 0; i < values.Length; i++) boxes[i].Text = values[i];
            ((IButtonControl)f.AcceptButton).PerformClick();
        }

        static void WaitFor(Func<bool> done)
        {
            // Up to 200 × 50 ms, about 10 s, pumping DoEvents each time so polling results sent to
            // the controls get applied.
            for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.True(done());
        }

        /// <summary>A chassis container (model 3000, 4000 or 5000) on a stand-in chassis at ip, shown and polled once.</summary>
        static FChassisPrevail Chassis(string ip, int model, out DeviceAgent dev, out Form host)
        {
            Display.Ensure();
            // The MIB data is loaded once per process and reused by every later chassis.
            if (MibProcess.MibOperObj == null) MibProcess.initMibOperObj(root);
            dev = Devices.Start(ip, "public", File.ReadAllLines(Path.Combine(root, "tests", "data", "fentaria", "chassis.txt")));
            // The model picks the wrapper class, and the view below must match it because each
            // view constructor takes its own wrapper type. Any model other than 4000 or 5000 gets
            // the SCTE pair.
            WosBaseSnmp snmp = model == 4000 ? new fentaRiaSnmp("1", 0) : model == 5000 ? new wos5000PrevailSnmp("1", 0) : (WosBaseSnmp)new wos3k_SCTE_PrevailSnmp("1", 0);
            snmp.thisDev = new CDevice("public", "private", ip, NetTypes.SNMP);
            snmp.sver = PduServerTests.server;
            snmp.isAdmin = true;
            FChassisPrevail view = model == 4000 ? new FfentaRia((fentaRiaSnmp)snmp, new VtrLogSvr(), string.Empty, EnumLogoVersion.prevail)
                : model == 5000 ? new Fwos5000Prevail((wos5000PrevailSnmp)snmp, new VtrLogSvr()) : (FChassisPrevail)new Fwos3k_SCTEPrevail((wos3k_SCTE_PrevailSnmp)snmp, new VtrLogSvr());
            // The host is shown so the view's controls have handles before the first poll.
            host = new Form { Size = new System.Drawing.Size(1300, 900) };
            host.Controls.Add(view);
            host.Show();
            // Polls tab index 0 once, which fills the chassis and slot lists the tests read.
            view.paraMReflash((CDeviceParam)snmp.getPmWithTabIndex(0), 0);
            return view;
        }

        /// <summary>Chooses the slot in row, and waits until its panel has shown a value.</summary>
        static CompntDevBase OpenSlot(FChassisPrevail view, int row, string valueBox)
        {
            ListView slots = Field<ListView>(view, typeof(FChassisPrevail), "slotList");
            // Selecting the row makes the container place that slot's panel first among slotHost's
            // controls.
            slots.Items[row].Selected = true;
            CompntDevBase panel = (CompntDevBase)Field<Panel>(view, typeof(FChassisPrevail), "slotHost").Controls[0];
            // Non-empty text in valueBox shows the panel has polled at least once.
            WaitFor(() => Field<TextBox>(panel, panel.GetType(), valueBox).Text != "");
            return panel;
        }

        [Fact]
        public void AddressPromptSavesAValidAddressAndStopsOnABadOneOrAMissingFile()
        {
            Display.Ensure();
            // Runs PduServerTests' static constructor so its shared server exists; the finally
            // block restores it after Main replaced it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PduServerTests).TypeHandle);
            // Saved so whatever Main leaves in the language flags is undone in finally.
            bool isEn = ClsLanguageExmp.isEn, istrapEn = ClsLanguageExmp.istrapEn;
            MethodInfo main = System.Type.GetType("fentaRia.Program, FentaRia").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            string cfg = Path.Combine(Application.StartupPath, "hconfig.xml");
            // Reads the saved address, the first child of the config's root element, fresh from
            // disk on each call.
            Func<string> saved = () => { XmlDocument x = new XmlDocument(); x.Load(cfg); return x.DocumentElement.ChildNodes[0].InnerText; };
            try
            {
                // With no config file, Main shows only the read-failure box and returns.
                File.Delete(cfg);
                Assert.Equal(new[] { "读取IP配置失败" }, Answering(() => main.Invoke(null, null), f => f.DialogResult = DialogResult.OK));

                File.Copy(Path.Combine(root, "config", "hconfig.xml"), cfg, true);
                Assert.Equal(new[] { "Set", "警告" }, Answering(() => main.Invoke(null, null), f => { if (f is FVarValue) Type(f, "127.0.0.700"); else f.DialogResult = DialogResult.OK; }));
                Assert.Equal("127.0.0.1", saved());

                // A valid address is saved and applied to the SCTE wrapper. The second, empty
                // caption is the tool's main window, which is closed to end Main.
                Assert.Equal(new[] { "Set", "" }, Answering(() => main.Invoke(null, null), f => { if (f is FVarValue) Type(f, "127.0.0.71"); else f.Close(); }));
                Assert.Equal("127.0.0.71", saved());
                Assert.Equal("127.0.0.71", wos3k_SCTE_PrevailSnmp.me.thisDev.mNetAddress);
            }
            finally
            {
                // The tool's own PDU server (local UDP 6545) is closed so that it takes no replies meant for the shared one.
                quarania.snmp.pduLib.PDUServerForOneDev own = quarania.snmp.pduLib.PDUServerForOneDev.me;
                if (own != PduServerTests.server) Field<SnmpSession>(own, own.GetType(), "_session").Close();
                quarania.snmp.pduLib.PDUServerForOneDev.me = PduServerTests.server;
                File.Copy(Path.Combine(root, "config", "hconfig.xml"), cfg, true);
                ClsLanguageExmp.isEn = isEn;
                ClsLanguageExmp.istrapEn = istrapEn;
            }
        }

        [Fact]
        public void ChassisAndSlotPanelShowTheStandInValuesEachPoll()
        {
            DeviceAgent dev;
            Form host;
            FChassisPrevail view = Chassis("127.0.0.72", 4000, out dev, out host);
            try
            {
                ListView chassis = Field<ListView>(view, typeof(FChassisPrevail), "chassisList");
                ListView slots = Field<ListView>(view, typeof(FChassisPrevail), "slotList");
                Assert.Equal(new[] { "127.0.0.70", "255.0.0.0", "127.0.0.1", "127.0.0.1", "127.0.0.2" }, chassis.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                // Row 0 is the chassis itself and the slots follow in number order, so row 2 is
                // the transmitter-pro in slot 5.
                Assert.Equal(new[] { "0 WOS-3000 UNKNOWN", "2 EDFA EDFA", "5 TRANS-PRO OPTICAL_TRANS_PRO" },
                    slots.Items.Cast<ListViewItem>().Take(3).Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                CompntDevBase pro = OpenSlot(view, 2, "textBoxTemp");
                Assert.IsType<FTransmitterPrevailPro>(pro);
                Assert.Equal("31.2℃", Field<TextBox>(pro, pro.GetType(), "textBoxTemp").Text);
                WaitFor(() => Field<TextBox>(pro, pro.GetType(), "textBoxheOpTxLaserOptAttValue").Text == "2.5dB");
                // Raw 305 must appear as 30.5℃ on a later poll, which shows the panel keeps
                // polling after it first fills.
                dev.Set(ProTemp, new SnmpInt(305));
                WaitFor(() => Field<TextBox>(pro, pro.GetType(), "textBoxTemp").Text == "30.5℃");
            }
            finally { view.childViewParamFilter.stopLastViewThread(); host.Dispose(); dev.Stop(); }
        }

        [Fact]
        public void SlotPanelSetsReachTheStandInAndARefusedValueChangesNothing()
        {
            DeviceAgent dev;
            Form host;
            FChassisPrevail view = Chassis("127.0.0.73", 3000, out dev, out host);
            try
            {
                CompntDevBase edfa = OpenSlot(view, 1, "tbxATT");
                Assert.IsType<FEDFAPrevail>(edfa);
                Assert.Equal("3.0dB", Field<TextBox>(edfa, edfa.GetType(), "tbxATT").Text);
                // Typing 2.5 dB writes 25, again in tenths.
                Answering(() => Click(edfa, "tbxATT_DoubleClick"), f => Type(f, "2.5"));
                WaitFor(() => dev.Get(Att).ToString() == "25");
                // abc is refused with an Error box. After half a second the agent still holds 25.
                Assert.Equal(new[] { "设置", "Error" }, Answering(() => Click(edfa, "tbxATT_DoubleClick"), f => { if (f is FVarValue) Type(f, "abc"); else f.DialogResult = DialogResult.OK; }));
                Thread.Sleep(500);
                Assert.Equal("25", dev.Get(Att).ToString());
            }
            finally { view.childViewParamFilter.stopLastViewThread(); host.Dispose(); }

            view = Chassis("127.0.0.74", 4000, out dev, out host);
            try
            {
                CompntDevBase pro = OpenSlot(view, 2, "textBoxheOpTxLaserOptAttValue");
                Answering(() => Click(pro, "textBoxheOpTxLaserOptAttValue_DoubleClick"), f => Type(f, "4.0"));
                WaitFor(() => dev.Get(ProAtt).ToString() == "40");
            }
            finally { view.childViewParamFilter.stopLastViewThread(); host.Dispose(); dev.Stop(); }
        }

        /// <summary>
        /// An RF switch panel (024 FRFSwitchPrevail or 022 FRFSNew) shows the stand-in's input level and
        /// threshold as (raw + 600) × 0.1 dBuV; 72.5 entered (the dialog is answered so) writes 125.
        /// </summary>
        static void RFSwitchThresholdRoundTrips(DeviceAgent dev, CompntDevBase rfs, int index)
        {
            // By the formula, 80.0dBuV is raw 200 and 75.0dBuV is raw 150. index picks the input's
            // row in the written OID.
            WaitFor(() => Field<CompntParamTable>(rfs, rfs.GetType(), "cTableInput").GetGridCellText(1, 0) == "80.0dBuV");
            WaitFor(() => Field<TextBox>(rfs, rfs.GetType(), "textBoxheRFSwitchInputRFLevel").Text == "75.0dBuV");
            Click(rfs, "textBoxheRFSwitchInputRFLevel_DoubleClick");
            // 72.5 is 725 tenths; less 600 gives the 125 expected on the agent.
            WaitFor(() => dev.Get(".1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.3." + index + ".1").ToString() == "125");
            WaitFor(() => Field<TextBox>(rfs, rfs.GetType(), "textBoxheRFSwitchInputRFLevel").Text == "72.5dBuV");
        }

        [Fact]
        public void TransmitterRFSwitchAndBackplaneSlotsFollowTheStandInWithNoErrorBox()
        {
            DeviceAgent dev;
            Form host;
            FChassisPrevail view = Chassis("127.0.0.77", 3000, out dev, out host);
            try
            {
                // The whole walk runs inside one Answering call, so every modal box raised along
                // the way is recorded.
                List<string> boxes = Answering(() =>
                {
                    CompntDevBase tx = OpenSlot(view, 2, "textBoxTemp");
                    Assert.IsType<FTransmitterPrevail>(tx);
                    dev.Set(ProTemp, new SnmpInt(305));
                    WaitFor(() => Field<TextBox>(tx, tx.GetType(), "textBoxTemp").Text == "30.5℃");
                    CompntDevBase rfs = OpenSlot(view, 10, "textBoxheRFSwitchMode");
                    WaitFor(() => Field<TextBox>(rfs, rfs.GetType(), "textBoxTemp").Text == "26.5℃");
                    RFSwitchThresholdRoundTrips(dev, rfs, 14);
                    CompntDevBase fans = OpenSlot(view, 12, "textBoxOpenTemp");
                    WaitFor(() => Field<TextBox>(fans, fans.GetType(), "textBoxOpenTemp").Text == "35.0℃");
                    // Pumps another 3.5 s so later poll rounds get time to raise an error box
                    // before the list is checked.
                    for (int i = 0; i < 70; i++) { Application.DoEvents(); Thread.Sleep(50); }
                }, f => { if (f is FVarValue) Type(f, "72.5"); else if (f.Modal) f.Close(); });
                Assert.DoesNotContain("Error", boxes);
            }
            finally { view.childViewParamFilter.stopLastViewThread(); host.Dispose(); dev.Stop(); }

            // The same round trip on a 4000 container goes through FRFSNew at row 11, with index
            // 15.
            view = Chassis("127.0.0.79", 4000, out dev, out host);
            try
            {
                CompntDevBase rfs = OpenSlot(view, 11, "textBoxheRFSwitchInputRFLevel");
                Assert.IsType<FRFSNew>(rfs);
                Answering(() => RFSwitchThresholdRoundTrips(dev, rfs, 15), f => Type(f, "72.5"));
            }
            finally { view.childViewParamFilter.stopLastViewThread(); host.Dispose(); dev.Stop(); }
        }

        [Fact]
        public void The5000TransmitterSetsItsDispersionCompensation()
        {
            DeviceAgent dev;
            Form host;
            FChassisPrevail view = Chassis("127.0.0.78", 5000, out dev, out host);
            try
            {
                CompntDevBase tx = OpenSlot(view, 2, "textBoxSSBuChang");
                // Shown as 20km; typing 25 then writes 25 unscaled to the agent.
                Assert.Equal("20km", Field<TextBox>(tx, tx.GetType(), "textBoxSSBuChang").Text);
                Answering(() => Click(tx, "textBoxSSBuChang_DoubleClick"), f => Type(f, "25"));
                WaitFor(() => dev.Get(".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.11.6").ToString() == "25");
            }
            finally { view.childViewParamFilter.stopLastViewThread(); host.Dispose(); dev.Stop(); }
        }

        [Fact]
        public void ChassisNetworkSettingsReachTheStandIn()
        {
            DeviceAgent dev;
            Form host;
            FChassisPrevail view = Chassis("127.0.0.75", 4000, out dev, out host);
            try
            {
                // Values go in box order: address, gateway, mask. Each lands on its own object
                // under .1.3.6.1.4.1.36186.1.100.
                Answering(() => Click(view, "netButton_Click"), f => Type(f, "127.0.0.76", "127.0.0.254", "255.255.255.0"));
                Assert.Equal("127.0.0.76", dev.Get(".1.3.6.1.4.1.36186.1.100.1.0").ToString());
                Assert.Equal("127.0.0.254", dev.Get(".1.3.6.1.4.1.36186.1.100.2.0").ToString());
                Assert.Equal("255.255.255.0", dev.Get(".1.3.6.1.4.1.36186.1.100.3.0").ToString());
            }
            finally { host.Dispose(); dev.Stop(); }
        }
    }
}
