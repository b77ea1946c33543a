using System;
using System.Collections;
using System.Collections.Generic;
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

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void ChassisViewFindsTheSlotModuleAndShowsItsValues()
        {
            Display.Ensure();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DeviceTests).TypeHandle);
            new trapData3000();
            lock (CViewDevBase.trapDecoder)
            {
                if (!(CViewDevBase.trapDecoder.ParamsHash is Rows))
                {
                    Rows rows = new Rows();
                    foreach (DictionaryEntry d in CViewDevBase.trapDecoder.ParamsHash) rows[d.Key] = d.Value;
                    CViewDevBase.trapDecoder.ParamsHash = rows;
                }
            }
            CViewWos3KNew view = new CViewWos3KNew(quarania.solviza.EnumLogoVersion.nurture, string.Empty);
            // A receiver in slot 3: power -3.2 dBm, RF level 100.5 dBuV, in range.
            object receiver = Field<object>(view, "myReceiverVars");
            VariableSnmpVar[] vars = (VariableSnmpVar[])receiver.GetType().GetField("vartaginfos").GetValue(receiver);
            int[] values = { -32, 100, -100, 1005, 1200, 800 };
            List<string> table = new List<string>();
            for (int i = 0; i < vars.Length; i++)
                table.Add(vars[i].MibDefinedOid + ".3 INTEGER " + (i < values.Length ? values[i] : 1));
            DeviceAgent dev = Devices.Start("127.0.0.130", "public", table.ToArray());
            CDeviceBase node = new CDeviceBase("127.0.0.130", NetTypes.SNMP);
            node.IsOnline = true;
            view.SetDevicebase(node);
            try
            {
                view.IfHaveActiveTabPage = true;
                ListView slots = Field<ListView>(view, "listView1");
                TextBox power = Field<TextBox>(view, "textBox1Rpower");
                Func<bool> listed = () => slots.Items[2].SubItems.Count > 1 && slots.Items[2].SubItems[1].Text != "";
                for (int i = 0; i < 100 && !listed(); i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("光接收机", slots.Items[2].SubItems[1].Text);
                Assert.Equal("", slots.Items[0].SubItems[1].Text);
                slots.Items[2].Selected = true;
                view.GetType().GetMethod("listView1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { slots, EventArgs.Empty });
                for (int i = 0; i < 100 && power.Text == ""; i++) { Application.DoEvents(); Thread.Sleep(50); }
                view.IfHaveActiveTabPage = false;
                Assert.Equal("tabPageRecv", Field<TabControl>(view, "tabControlSubDevs").SelectedTab.Name);
                Assert.Equal("-3.2dBm", power.Text);
                Assert.Equal("100.5dBuV", Field<TextBox>(view, "textBox1RFdb").Text);
            }
            finally { view.Dispose(); dev.Stop(); }
        }
    }
}
