/*
 * Drives the chassis view through a shown window, as the manager does. It loads the shipped
 * parameter rows into the view's shared decoder and points the view at an online node whose agent
 * is loaded from a chassis text file. It then opens module pages through the private double-click
 * handler and answers each dialog a box handler opens, and checks the raw value the agent ends up
 * holding. Every wait pumps Application.DoEvents in 50 ms steps for up to 100 rounds, because the
 * controls fill in only as the message loop runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.common;
using Tests.Support;
using VDevs.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The WOS-3000 chassis view (012 CViewWos3KNew) with the parameter rows the main manager loads
    /// (db\phs.wspb, made from db/BaseDB.sql), against the stand-in chassis of tests/data/wos3000 on
    /// 127.0.0.130.
    /// </summary>
    public class Wos3kTests
    {
        [Fact]
        public void ChassisViewFindsTheSlotModulesShowsTheirValuesAndSetsThem()
        {
            Display.Ensure();
            // Forces the static constructor of DeviceTests to run before the view is built, since
            // the dialog helper used below belongs to that class.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DeviceTests).TypeHandle);
            // As the kernel starts: the rows of db\phs.wspb and db\phsen.wspb beside the exe, by label.
            CViewDevBase.trapDecoder = MainManager.ShippedRows();
            // Constructed only for its side effects, and the instance is discarded.
            new trapData3000();
            CViewWos3KNew view = new CViewWos3KNew(EnumLogoVersion.prevail, string.Empty);
            DeviceAgent dev = Devices.Start("127.0.0.130", "public", File.ReadAllLines(Path.Combine(MainManager.Root, "tests", "data", "wos3000", "chassis.txt")));
            CDeviceBase node = new CDeviceBase("127.0.0.130", NetTypes.SNMP);
            // Marked online before SetDevicebase, so the view receives a node that is already
            // online.
            node.IsOnline = true;
            view.SetDevicebase(node);
            // The view lives in a shown window, as in the manager (a ListView without a window has no selection).
            Form host = new Form();
            host.Controls.Add(view);
            host.Show();
            try
            {
                // Set before the waits below and cleared again at the end of the try block.
                view.IfHaveActiveTabPage = true;
                ListView slots = (ListView)view.Controls.Find("listView1", true)[0];
                TextBox power = (TextBox)view.Controls.Find("textBox1Rpower", true)[0];
                // Slot 2 counts as listed once its row has a second column with text. Row 0 is
                // expected to stay empty.
                Func<bool> listed = () => slots.Items[2].SubItems.Count > 1 && slots.Items[2].SubItems[1].Text != "";
                for (int i = 0; i < 100 && !listed(); i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("光接收机", slots.Items[2].SubItems[1].Text);
                Assert.Equal("", slots.Items[0].SubItems[1].Text);
                slots.Items[2].Selected = true;
                // The handler is private, so it is found by reflection and called with the list as
                // sender, as a double-click on the selected row would call it.
                view.GetType().GetMethod("listView1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { slots, EventArgs.Empty });
                // The test waits on the power box because it fills only after the module page has
                // been read.
                for (int i = 0; i < 100 && power.Text == ""; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("tabPageRecv", ((TabControl)view.Controls.Find("tabControlSubDevs", true)[0]).SelectedTab.Name);
                Assert.Equal("-3.2dBm", power.Text);
                Assert.Equal("100.5dBuV", view.Controls.Find("textBox1RFdb", true)[0].Text);

                // The slave power box sets the module's high limit at slot 13: 25.0 V shown, 26 V sent as 260.
                view.setDeviceAuth = 1;
                // Captured from the alarm dialog's high-limit box so the test can check the
                // displayed value after the dialog closes.
                string shown = null;
                // Runs a private handler by reflection while answering the dialog it opens. It
                // waits for the OK button (found by name, otherwise the form's accept button) to
                // become enabled. For an alarm dialog it then records and replaces the high limit;
                // otherwise it picks entry 1 of the form's single combo box. Finally it clicks OK.
                Func<string, Control, List<string>> click = (handler, box) => DeviceTests.Answering(() => view.GetType()
                    .GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { box, EventArgs.Empty }), f =>
                {
                    Control ok = f.Controls.Find("WosbuttonOK", true).FirstOrDefault() ?? (Control)f.AcceptButton;
                    for (int i = 0; i < 100 && !ok.Enabled; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    if (f is CDialogWos3kAlarm)
                    {
                        shown = f.Controls.Find("WostextBoxHI", true)[0].Text;
                        f.Controls.Find("WostextBoxHI", true)[0].Text = "26";
                    }
                    else f.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
                    ((Button)ok).PerformClick();
                });
                // The agent holds ten times the entered value, so 26 typed becomes 260.
                const string slaveP24VHI = ".1.3.6.1.4.1.2000.1.3000.9.1.11.13";
                click("textBox6_DoubleClick", view.Controls.Find("textBox0SP24V", true)[0]);
                // The write reaches the agent only after the dialog closes and the view sends it,
                // so the agent is polled instead of read once.
                for (int i = 0; i < 100 && dev.Get(slaveP24VHI).ToString() != "260"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("25.0", shown);
                Assert.Equal("260", dev.Get(slaveP24VHI).ToString());

                // The return receiver's first AGC box turns the way's AGC off (1).
                slots.Items[2].Selected = false;
                // The previous row was deselected first, so only row 3 is selected when the
                // handler reads the selection.
                slots.Items[3].Selected = true;
                view.GetType().GetMethod("listView1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { slots, EventArgs.Empty });
                Control agc = view.Controls.Find("textBoxAGC1", true)[0];
                for (int i = 0; i < 100 && agc.Text != "开"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("开", agc.Text);
                // This is not an alarm dialog, so the lambda picks combo index 1, and the agent is
                // then expected to hold 1.
                click("textBoxAGC2_DoubleClick", agc);
                Assert.Equal("1", dev.Get(".1.3.6.1.4.1.2000.1.3000.9.3.29.4").ToString());

                // The insertion transmitter's laser-power box sets its high limit at slot 5: 12.0 mW shown, 26 mW sent as 260.
                slots.Items[3].Selected = false;
                slots.Items[4].Selected = true;
                view.GetType().GetMethod("listView1_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { slots, EventArgs.Empty });
                Control laser = view.Controls.Find("textBoxCBOutPower", true)[0];
                // Waits for the laser box to show its read value before its dialog is opened.
                for (int i = 0; i < 100 && laser.Text != "10.0mW"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                click("textBoxCBOutPower_DoubleClick", laser);
                for (int i = 0; i < 100 && dev.Get(".1.3.6.1.4.1.2000.1.3000.9.8.18.5").ToString() != "260"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                // shown now holds the value from this second alarm dialog, which replaced the one
                // recorded for slot 13.
                Assert.Equal("12.0", shown);
                Assert.Equal("260", dev.Get(".1.3.6.1.4.1.2000.1.3000.9.8.18.5").ToString());
                // Cleared inside the try block, before the finally block disposes the window.
                view.IfHaveActiveTabPage = false;
            }
            finally { host.Dispose(); dev.Stop(); }
        }
    }
}
