using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.common;
using Tests.Support;
using VDevs.Model;
using Xunit;
using Row = quarania.solviza.common.CDataBasePropery.ParmsBean;

namespace Tests
{
    /// <summary>
    /// The WOS-3000 chassis view (012 CViewWos3KNew) against a stand-in chassis on 127.0.0.130.
    /// </summary>
    public class Wos3kTests
    {
        /// <summary>
        /// The application's parameter table holds the WOS-3000 rows; here every label the view
        /// asks for gets a row with a stand-in OID under the WOS-3000 root.
        /// </summary>
        class Rows : Hashtable
        {
            int n;
            public override object this[object key]
            {
                get { return base[key] ?? (base[key] = new Row((string)key, ".1.3.6.1.4.1.2000.1.3000.9." + ++n)); }
                set { base[key] = value; }
            }
        }

        [Fact]
        public void ChassisViewFindsTheSlotModulesShowsTheirValuesAndSetsThem()
        {
            Display.Ensure();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DeviceTests).TypeHandle);
            new trapData3000();
            Rows rows;
            lock (CViewDevBase.trapDecoder)
            {
                rows = CViewDevBase.trapDecoder.ParamsHash as Rows;
                if (rows == null)
                {
                    rows = new Rows();
                    foreach (DictionaryEntry d in CViewDevBase.trapDecoder.ParamsHash) rows[d.Key] = d.Value;
                    CViewDevBase.trapDecoder.ParamsHash = rows;
                }
            }
            CViewWos3KNew view = new CViewWos3KNew(EnumLogoVersion.prevail, string.Empty);
            // A receiver in slot 3 (only its parameters answer there): power -3.2 dBm, RF level 100.5 dBuV, in range.
            Dictionary<string, int> values = new Dictionary<string, int> { { "RePower", -32 }, { "RePowerHI", 100 },
                { "RePowerLO", -100 }, { "RFdB", 1005 }, { "RFdBHI", 1200 }, { "RFdBLO", 800 } };
            List<string> table = new List<string>();
            foreach (Row row in new ArrayList(rows.Values))
                if (row.ParamMibLabel != null && row.ParamMibLabel.StartsWith("wos3kReceiver"))
                {
                    int v;
                    table.Add(row.ParamMibOID + ".3 INTEGER " + (values.TryGetValue(row.ParamMibLabel.Substring(13), out v) ? v : 1));
                }
                // A return receiver in slot 4 with AGC on (0) on its four ways.
                else if (row.ParamMibLabel != null && row.ParamMibLabel.StartsWith("wos3kReReceiver"))
                    table.Add(row.ParamMibOID + ".4 INTEGER " + (row.ParamMibLabel.StartsWith("wos3kReReceiverAGCEN") ? 0 : 1));
            // The slave power module (".13"): +24V reads 24.1 V, its limits 25.0 and 23.0 V.
            Func<string, string> slave = label => ((Row)rows[label]).ParamMibOID + ".13";
            table.AddRange(new[] { slave("wos3kPowerModuleMasterP24V") + " INTEGER 241", slave("wos3kPowerModuleMasterP24VHI") + " INTEGER 250",
                slave("wos3kPowerModuleMasterP24VLO") + " INTEGER 230" });
            DeviceAgent dev = Devices.Start("127.0.0.130", "public", table.ToArray());
            CDeviceBase node = new CDeviceBase("127.0.0.130", NetTypes.SNMP);
            node.IsOnline = true;
            view.SetDevicebase(node);
            // The view lives in a shown window, as in the manager (a ListView without a window has no selection).
            Form host = new Form();
            host.Controls.Add(view);
            host.Show();
            try
            {
                view.IfHaveActiveTabPage = true;
                ListView slots = (ListView)view.Controls.Find("listView1", true)[0];
                TextBox power = (TextBox)view.Controls.Find("textBox1Rpower", true)[0];
                Func<bool> listed = () => slots.Items[2].SubItems.Count > 1 && slots.Items[2].SubItems[1].Text != "";
                for (int i = 0; i < 100 && !listed(); i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("光接收机", slots.Items[2].SubItems[1].Text);
                Assert.Equal("", slots.Items[0].SubItems[1].Text);
                slots.Items[2].Selected = true;
                view.GetType().GetMethod("listView1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { slots, EventArgs.Empty });
                for (int i = 0; i < 100 && power.Text == ""; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("tabPageRecv", ((TabControl)view.Controls.Find("tabControlSubDevs", true)[0]).SelectedTab.Name);
                Assert.Equal("-3.2dBm", power.Text);
                Assert.Equal("100.5dBuV", view.Controls.Find("textBox1RFdb", true)[0].Text);

                // The slave power box sets the module's high limit at slot 13.
                view.setDeviceAuth = 1;
                Func<string, Control, List<string>> click = (handler, box) => DeviceTests.Answering(() => view.GetType()
                    .GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { box, EventArgs.Empty }), f =>
                {
                    Control ok = f.Controls.Find("WosbuttonOK", true).FirstOrDefault() ?? (Control)f.AcceptButton;
                    for (int i = 0; i < 100 && !ok.Enabled; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    if (f is CDialogWos3kAlarm) f.Controls.Find("WostextBoxHI", true)[0].Text = "260";
                    else f.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
                    ((Button)ok).PerformClick();
                });
                click("textBox6_DoubleClick", view.Controls.Find("textBox0SP24V", true)[0]);
                for (int i = 0; i < 100 && dev.Get(slave("wos3kPowerModuleMasterP24VHI")).ToString() != "260"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("260", dev.Get(slave("wos3kPowerModuleMasterP24VHI")).ToString());

                // The return receiver's first AGC box turns the way's AGC off (1).
                slots.Items[2].Selected = false;
                slots.Items[3].Selected = true;
                view.GetType().GetMethod("listView1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { slots, EventArgs.Empty });
                Control agc = view.Controls.Find("textBoxAGC1", true)[0];
                for (int i = 0; i < 100 && agc.Text != "开"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("开", agc.Text);
                click("textBoxAGC2_DoubleClick", agc);
                Assert.Equal("1", dev.Get(((Row)rows["wos3kReReceiverAGCENA"]).ParamMibOID + ".4").ToString());
                view.IfHaveActiveTabPage = false;
            }
            finally { host.Dispose(); dev.Stop(); }
        }
    }
}
