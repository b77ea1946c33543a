/*
 * Drives device views and panels against SNMP device agents, each started on its own loopback
 * address and stopped in a finally block so a failed assertion leaves no agent bound. All views
 * send through the shared PDU server that the static constructor installs. Modal dialogs opened by
 * the code under test are answered from a Windows Forms timer while the call blocks. Each test
 * seeds raw integers or byte strings on the agent, then checks the scaled text a view shows or the
 * raw value a dialog entry writes back. Private controls and handlers are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.trap;
using Tests.Support;
using VDevs.Model;
using Xunit;
using Row = quarania.solviza.common.CDataBasePropery.ParmsBean;

namespace Tests
{
    /// <summary>
    /// The device library (006, 012) against device stand-ins on 127.0.0.80-89: a receiver view
    /// reading and setting an NSCRTV receiver, the SET and threshold helpers of the chassis panels
    /// on a WOS module, and the value conversions of VariableSnmpVar.
    /// </summary>
    public class DeviceTests
    {
        // The receiver's objects under the shipped parameter rows (db/BaseDB.sql).
        const string Own = ".1.3.6.1.4.1.17409.1.99.", Trap = ".1.3.6.1.4.1.17409.1.3.3.1.7.1.", Rx = ".1.3.6.1.4.1.17409.1.9.5.1.";
        const string Common = ".1.3.6.1.4.1.17409.1.3.1.";

        /// <summary>
        /// Runs once before any test here. The decoder and PDU server are statics shared by every
        /// view, so setting them here makes all receiver views resolve rows and send requests the
        /// same way.
        /// </summary>
        static DeviceTests()
        {
            Display.Ensure();
            new trapDataForNORVETOR(false);
            // The parameter rows the application ships; the receiver view looks its variables up
            // here by MIB label.
            CViewDevBase.trapDecoder = MainManager.ShippedRows();
            // Device views and table views both send through the one server from PduServerTests,
            // so replies for every test arrive on a single session.
            CViewDevBase.pduSever = CTableView.pduSever = PduServerTests.server;
        }

        static T Field<T>(object o, string name)
        {
            // Looks the field up on the runtime type only. A private field declared on a base
            // class isn't found, GetField returns null, and this throws NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs action while answering each modal dialog it opens; returns the captions of the
        /// dialogs answered.
        /// </summary>
        internal static List<string> Answering(Action action, Action<Form> answer)
        {
            // The set keeps one form from being answered twice; the list keeps captions in the
            // order the dialogs appeared, which the tests compare exactly.
            List<string> seen = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            // A Windows Forms timer ticks on this thread's message loop every 50 ms. While action
            // blocks inside a dialog's ShowDialog, that dialog's own loop keeps the ticks coming.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened visible modal form. A form that stays open over
                // several ticks is skipped after its first answer.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (f == null || !answered.Add(f)) return;
                seen.Add(f.Text);
                answer(f);
            };
            timer.Start();
            // The timer is disposed even when action throws, so it can't answer dialogs opened
            // later by another test.
            try { action(); } finally { timer.Dispose(); }
            return seen;
        }

        internal static void Type(Form f, params string[] values)
        {
            // Only editable boxes receive values, in the form's control order. More values than
            // boxes throws IndexOutOfRangeException, and a form without an AcceptButton throws
            // when clicked.
            TextBox[] boxes = f.Controls.OfType<TextBox>().Where(t => !t.ReadOnly).ToArray();
            for (int i = 0; i < values.Length; i++) boxes[i].Text = values[i];
            ((IButtonControl)f.AcceptButton).PerformClick();
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls up to 100 times, 100 ms apart, about 10 s in all. The assert re-evaluates, so
            // a condition met after the last sleep still passes.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(100);
            Assert.True(done());
        }

        static string NscrtvAlarm(string oid)
        {
            // Inserts the arc count of oid before it. For Own + "2.1", which has eleven arcs, the
            // result is the prefix, then 11, then the oid; the oid's leading dot separates them.
            return ".1.3.6.1.4.1.17409.1.1.1.1.3." + new SnmpOID(oid).ToIntArray().Length + oid;
        }

        static CViewWR2G600R Receiver(string ip, out DeviceAgent dev)
        {
            CViewWR2G600R view = new CViewWR2G600R();
            // The alarm OIDs come from the view's own tags, so the agent answers exactly what the
            // view will ask for. Input power gets state 3, which the first test waits to see as a
            // yellow background.
            string inAlarm = ((VariableSnmpVar)Field<TextBox>(view, "textBoxinputPower").Tag).AlarmSatOid.ToString();
            string levelAlarm = ((VariableSnmpVar)Field<TextBox>(view, "textBoxLevel").Tag).AlarmSatOid.ToString();
            // Each entry is an OID, a type and a value. The integers are raw tenths the view
            // scales: 70 at Rx + "4.1" shows as 7.0dB and 1085 as 108.5dBm.
            dev = Devices.Start(ip, "public",
                Own + "1.1 STRING +24V", Own + "2.1 INTEGER 241", NscrtvAlarm(Own + "2.1") + " INTEGER 1",
                Trap + "1.1 INTEGER 1", Trap + "2.1 IPADDRESS 127.0.0.1",
                Own + "3.1 INTEGER -25", Rx + "2.1 INTEGER -60", Rx + "3.1 INTEGER 1", Rx + "4.1 INTEGER 70", Rx + "1.1 INTEGER 1085",
                Own + "10.0 INTEGER 415", Common + "2.0 STRING rx-1", Common + "3.0 STRING WR2G600R", Common + "4.0 STRING SN0001",
                Common + "1.0 HEX 00:1a:2b:3c:4d:5e", inAlarm + " INTEGER 3", levelAlarm + " INTEGER 1");
            // The node is marked online and setDeviceAuth is 1, so the view both reads and accepts
            // sets; the second test clears it to 0 to check refusal.
            CDeviceBase node = new CDeviceBase(ip, NetTypes.SNMP);
            node.IsOnline = true;
            view.SetDevicebase(node);
            view.setDeviceAuth = 1;
            return view;
        }

        [Fact]
        public void ReceiverViewShowsTheDeviceValuesConverted()
        {
            DeviceAgent dev;
            CViewWR2G600R view = Receiver("127.0.0.80", out dev);
            try
            {
                view.IfHaveActiveTabPage = true;
                TextBox power = Field<TextBox>(view, "textBoxinputPower");
                // The wait needs both the physical address text and the yellow alarm colour, so
                // values and alarm state have both been read before the asserts.
                WaitFor(() => Field<TextBox>(view, "textBoxPhyAddr").Text != "" && power.BackColor == System.Drawing.Color.Yellow);
                view.IfHaveActiveTabPage = false;
                // Raw -25 times 0.1, formatted F1, gives -2.5, followed by the row's unit.
                Assert.Equal("-2.5dBm", power.Text);
                Assert.Equal("7.0dB", Field<TextBox>(view, "textBoxMGC").Text);
                Assert.Equal("AGC", Field<TextBox>(view, "textBoxAGCEnable").Text);
                Assert.Equal("108.5dBm", Field<TextBox>(view, "textBoxLevel").Text);
                // The HEX seed 00:1a:2b:3c:4d:5e is shown in upper case.
                Assert.Equal("00:1A:2B:3C:4D:5E", Field<TextBox>(view, "textBoxPhyAddr").Text);
                Assert.Equal("41.5℃", Field<TextBox>(view, "textBoxTemp").Text);
                Assert.Equal("24.1V", Field<CTableView>(view, "cTableViewDCPower").GetGridCellText(1, 0));
                Assert.Equal("127.0.0.1", Field<CTableView>(view, "cTableViewTrapAddrs").GetGridCellText(1, 0));
            }
            finally { view.Dispose(); dev.Stop(); }
        }

        [Fact]
        public void InputStringSetReachesTheDeviceAndAValueOutOfRangeIsRefused()
        {
            DeviceAgent dev;
            CViewWR2G600R view = Receiver("127.0.0.81", out dev);
            try
            {
                TextBox mgc = Field<TextBox>(view, "textBoxMGC");
                VariableSnmpVar tag = (VariableSnmpVar)mgc.Tag;
                // Seeds the tag's current value with 70, the same raw value the agent holds, so
                // the dialog starts from it.
                tag.CurrentVarBind = new SnmpVarBind(new SnmpOID(Rx + "4.1"), new SnmpInt(70));
                // The private double-click handler is invoked directly, with the box as sender and
                // null event args.
                MethodInfo click = typeof(CViewWR2G600R).GetMethod("textBoxMGC_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Entering 12 writes 120, the inverse of the tenths shown.
                List<string> seen = Answering(() => click.Invoke(view, new object[] { mgc, null }), f => Type(f, "12"));
                Assert.Equal(new[] { "设置MGC衰减量(单位：dB)" }, seen);
                Assert.Equal("120", dev.Get(Rx + "4.1").ToString());

                // 16 is refused: a second modal box follows the input dialog and is accepted with
                // OK, and the agent keeps 120 from the first set.
                seen = Answering(() => click.Invoke(view, new object[] { mgc, null }),
                    f => { if (f is CDialogInputString) Type(f, "16"); else f.DialogResult = DialogResult.OK; });
                Assert.Equal(new[] { "设置MGC衰减量(单位：dB)", "输入错误" }, seen);
                Assert.Equal("120", dev.Get(Rx + "4.1").ToString());

                // Without the right to set, the logical ID opens no dialog and writes nothing.
                view.setDeviceAuth = 0;
                MethodInfo text = typeof(CViewWR2G600R).GetMethod("VariableText_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // The empty caption list shows that no dialog opened at all, and the logical ID
                // stays rx-1.
                Assert.Empty(Answering(() => text.Invoke(view, new object[] { Field<TextBox>(view, "textBoxLID"), null }), f => Type(f, "rx-2")));
                Assert.Equal("rx-1", dev.Get(Common + "2.0").ToString());
            }
            finally { view.Dispose(); dev.Stop(); }
        }

        static CompntDevBase ModulePanel(string ip)
        {
            // Builds a panel around a bare SNMP wrapper pointed at ip through the shared server,
            // so the panel's SET helpers can be called without a chassis view.
            WosBaseSnmp snmp = new WosBaseSnmp(".1", 1);
            snmp.thisDev = new CDevice("public", "private", ip, NetTypes.SNMP);
            snmp.sver = PduServerTests.server;
            return new CompntDevBase(snmp, new VtrLogSvr(), DevGroupTabPage.common) { isAdmin = true };
        }

        [Fact]
        public void ValueDialogSetReachesTheDevice()
        {
            const string att = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.2";
            DeviceAgent dev = Devices.Start("127.0.0.82", "public", att + ".1 INTEGER 30");
            try
            {
                // Factor 0.1, format F1, unit dB: raw 30 shows as 3.0, so 2.5 typed into the
                // dialog must be written as 25.
                VariableSnmpVar tag = new VariableSnmpVar(new Row("heOpAmpUnitOptAtt", att, true, 0.1f, "F1", "dB"), ".1");
                tag.CurrentVarBind = new SnmpVarBind(tag.FullSnmpOid, new SnmpInt(30));
                Answering(() => ModulePanel("127.0.0.82").setDBValue("3.0", tag), f => Type(f, "2.5"));
                // The write may land after setDBValue returns, so the value is polled for rather
                // than read once.
                WaitFor(() => dev.Get(att + ".1").ToString() == "25");
            }
            finally { dev.Stop(); }
        }

        [Fact]
        public void ThresholdDialogWritesTheFiveThresholds()
        {
            const string temp = ".1.3.6.1.4.1.5591.1.3.3.1.2";
            // The final true makes the variable carry sub-variables. Seven are used here: five
            // integer thresholds, a byte mask and one more integer.
            VariableSnmpVar tag = new VariableSnmpVar(new Row("heCommonTemperature", temp, true, 0.1f, "F1", "C"), ".1", VariableSnmpVar.ToValueModes.Default, true);
            string[] oids = tag.subVariableSnmpVarS.Select(v => v.FullSnmpOid.ToString()).ToArray();
            DeviceAgent dev = Devices.Start("127.0.0.83", "public", temp + ".1 INTEGER 400", oids[0] + " INTEGER 700", oids[1] + " INTEGER 600",
                oids[2] + " INTEGER 50", oids[3] + " INTEGER 0", oids[4] + " INTEGER 10", oids[5] + " HEX 0f", oids[6] + " INTEGER 1");
            try
            {
                tag.CurrentVarBind = new SnmpVarBind(tag.FullSnmpOid, new SnmpInt(400));
                string[] shown = null;
                Answering(() => ModulePanel("127.0.0.83").setTholdValue("40.0C", tag), f =>
                {
                    // Captured before typing: the display string passed in, then each threshold in
                    // tenths, so 700 becomes 70.0.
                    shown = f.Controls.OfType<TextBox>().Select(t => t.Text).ToArray();
                    // Unchecking only the first box clears the lowest mask bit, so 0f comes back
                    // as 0e.
                    f.Controls.OfType<CheckBox>().First().Checked = false;
                    // Typed values are written back times ten, and negative ones stay signed: -1.0
                    // becomes -10 and 65.5 becomes 655.
                    Type(f, "75.0", "65.5", "5.0", "-1.0", "2.0");
                });
                Assert.Equal(new[] { "40.0C", "70.0", "60.0", "5.0", "0.0", "1.0" }, shown);
                WaitFor(() => dev.Get(oids[0]).ToString() == "750");
                Assert.Equal(new[] { "750", "655", "50", "-10", "20" }, oids.Take(5).Select(o => dev.Get(o).ToString()).ToArray());
                Assert.Equal(new sbyte[] { 0x0e }, dev.Get(oids[5]).ToBytes());
            }
            finally { dev.Stop(); }
        }

        [Fact]
        public void VariableSnmpVarConvertsRawValues()
        {
            // Builds a fresh variable per call. Without a unit the row has no factor, so Divide10
            // alone turns 123 into 12.3 while Default passes 123 through.
            Func<string, SnmpVar, VariableSnmpVar.ToValueModes, string> show = (unit, v, mode) =>
            {
                Row row = unit == null ? new Row("x", ".1.3.6.1.4.1.17409.1.1") : new Row("x", ".1.3.6.1.4.1.17409.1.1", true, 0.1f, "F1", unit);
                VariableSnmpVar var = new VariableSnmpVar(row, ".0", mode);
                return var.ToDispString(new SnmpVarBind(var.FullSnmpOid, v));
            };
            Assert.Equal("-2.5dBm", show("dBm", new SnmpInt(-25), VariableSnmpVar.ToValueModes.FormatInt));
            Assert.Equal("12.3", show(null, new SnmpInt(123), VariableSnmpVar.ToValueModes.Divide10));
            Assert.Equal("123", show(null, new SnmpInt(123), VariableSnmpVar.ToValueModes.Default));
            Assert.Equal("text", show(null, new SnmpString("text"), VariableSnmpVar.ToValueModes.OriginalString));
            Assert.Equal("00:1A:2B:3C:4D:5E", show(null, new SnmpString(new byte[] { 0, 0x1a, 0x2b, 0x3c, 0x4d, 0x5e }), VariableSnmpVar.ToValueModes.PhysAddress));
            Assert.Equal("10.0.0.7", show(null, new SnmpString(new byte[] { 10, 0, 0, 7 }), VariableSnmpVar.ToValueModes.IP4Value));
            // fixedByteSigned reads ff fe as the signed 16-bit -2, which scales by 0.1 to -0.2
            // with unit dB.
            Assert.Equal("-0.2dB", show("dB", new SnmpString(new byte[] { 0xff, 0xfe }), VariableSnmpVar.ToValueModes.fixedByteSigned));

            VariableSnmpVar att = new VariableSnmpVar(new Row("x", ".1.3.6.1.4.1.17409.1.2", true, 0.1f, "F1", "dB"), ".1");
            SnmpVarBind raw = new SnmpVarBind(att.FullSnmpOid, new SnmpString(new byte[] { 0xff, 0xfe }));
            // fixedByte reads the same two bytes unsigned, giving 65534, which shows without its
            // unit as 6553.4.
            att.ToValueMode = VariableSnmpVar.ToValueModes.fixedByte;
            Assert.Equal(65534, att.toInteger(raw));
            Assert.Equal("6553.4", att.ToFmtdIntWithoutUnit(raw));
            // The formatter receives the integer value and replaces the scaled text entirely.
            att.StringFormatter = v => v == 65534 ? "open" : "closed";
            Assert.Equal("open", att.ToDispString(raw));
            // A null binding gives an empty string instead of throwing.
            Assert.Equal("", att.ToDispString(null));
        }
    }
}
