/*
 * Drives the manager's device views inside a shown Form against DeviceAgent instances on loopback
 * addresses, each loaded with an OID table from data/panels. Panel builds that setup in a fixed
 * order: the shipped trap rows go into the static CViewDevBase.trapDecoder, the agent starts, the
 * view is made and hosted, the device node is attached and the set right is granted. Dispose
 * undoes the setup and puts the saved decoder back. Tests poll the view with Wait, change agent
 * values to see the view follow, call private handlers by reflection while DeviceTests.Answering
 * answers each dialog, and read the agent back to check what was written. Each test ends by
 * stopping the agent and waiting for the offline text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.trap;
using Tests.Support;
using VDevs.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The device views of the main manager (012, as 014 CViewDevGroups builds them) against device
    /// stand-ins on 127.0.0.90-99: each view shows the stand-in's values, follows a change, writes a
    /// value typed, refuses a value out of range, writes nothing without the right to set, and shows
    /// the device offline.
    /// </summary>
    public class PanelTests
    {
        // The channel counts of the shipped rows (db/BaseDB.sql), as the panels read and write them.
        const string FnChannels = ".1.3.6.1.4.1.17409.1.99.27.0", DorChannels = ".1.3.6.1.4.1.17409.1.99.9.0";

        /// <summary>
        /// Runs once before any test of the class, so an X display exists before the first Form is
        /// created; later Ensure calls return at once because DISPLAY is then set.
        /// </summary>
        static PanelTests() { Display.Ensure(); }

        /// <summary>
        /// Walks up from the base directory, one parent at a time, until a folder holding
        /// data/panels is found, and returns name plus ".txt" there whether or not that file
        /// exists; Path.GetDirectoryName gives null at the root, which ends the loop and throws.
        /// </summary>
        static string Data(string name)
        {
            for (string d = AppDomain.CurrentDomain.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
                if (Directory.Exists(Path.Combine(d, "data", "panels"))) return Path.Combine(d, "data", "panels", name + ".txt");
            throw new DirectoryNotFoundException("data/panels");
        }

        /// <summary>
        /// A view on a shown form, polling the stand-in of table with the shipped parameter rows and
        /// the right to set parameters.
        /// </summary>
        sealed class Panel : IDisposable
        {
            public readonly CViewDevBase View;
            public readonly DeviceAgent Dev;
            public readonly CDeviceBase Node;
            readonly Form host = new Form();
            /// <summary>
            /// CViewDevBase.trapDecoder is static and shared by every view, so the value found here
            /// is restored in Dispose; otherwise later tests would keep the shipped rows.
            /// </summary>
            readonly TrapDecoder saved;

            /// <summary>
            /// The decoder is replaced before make() runs, and the host is shown before
            /// SetDevicebase, so the view is live and on screen when it starts polling Node;
            /// IsOnline is set first so the node starts out online.
            /// </summary>
            public Panel(string ip, string table, Func<CViewDevBase> make)
            {
                Display.Ensure();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DeviceTests).TypeHandle);
                saved = CViewDevBase.trapDecoder;
                CViewDevBase.trapDecoder = MainManager.ShippedRows();
                Dev = Devices.Start(ip, "public", File.ReadAllLines(Data(table)));
                View = make();
                Node = new CDeviceBase(ip, NetTypes.SNMP);
                Node.IsOnline = true;
                View.Dock = DockStyle.Fill;
                host.Size = new System.Drawing.Size(1100, 700);
                host.Controls.Add(View);
                host.Show();
                View.SetDevicebase(Node);
                View.setDeviceAuth = 1;
                View.IfHaveActiveTabPage = true;
            }

            /// <summary>
            /// Searches all nested controls by Name; [0] throws if no control has that name, which
            /// fails the test at once.
            /// </summary>
            public Control this[string name] { get { return View.Controls.Find(name, true)[0]; } }

            /// <summary>
            /// Polls up to 200 times, 50 ms apart (about 10 s), and calls DoEvents each time so the
            /// view's timers and updates run on this thread; the last Assert turns a timeout into a
            /// failure instead of a hang.
            /// </summary>
            public void Wait(Func<bool> done)
            {
                for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.True(done());
            }

            /// <summary>
            /// box shows shown, then shown2 once the stand-in's oid holds raw2.
            /// </summary>
            public void Shows(string box, string shown, string oid, int raw2, string shown2)
            {
                // Example from the SXGDS8602J test: textBox4 must first show "12", then
                // DorChannels is set to 24 on the agent and the box must follow to "24".
                Wait(() => this[box].Text == shown);
                Dev.Set(oid, new SnmpInt(raw2));
                Wait(() => this[box].Text == shown2);
            }

            /// <summary>
            /// Runs the view's handler on box, answering its value dialog with text and a message
            /// box with OK; the captions of the dialogs.
            /// </summary>
            public List<string> Click(string handler, string box, string text)
            {
                // The handlers are private instance event handlers, so NonPublic|Instance is
                // needed; each gets the box as sender and null event args.
                MethodInfo m = View.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
                return DeviceTests.Answering(() => m.Invoke(View, new object[] { this[box], null }),
                    f => { if (f is CDialogInputString) DeviceTests.Type(f, text); else f.DialogResult = DialogResult.OK; });
            }

            /// <summary>
            /// The handler writes text as raw to oid; refused is refused with a message and writes
            /// nothing; without the right no dialog opens.
            /// </summary>
            public void Sets(string handler, string box, string text, string oid, string raw, string refused)
            {
                // The accepted value opens just the input dialog. A refused value opens the input
                // dialog plus a message box, so two captions come back and the agent keeps the
                // earlier raw value. With setDeviceAuth 0, no dialog opens. Example from WR2G600R:
                // typing "12" writes raw "120", and "16" is refused.
                Assert.Single(Click(handler, box, text));
                Assert.Equal(raw, Dev.Get(oid).ToString());
                Assert.Equal(2, Click(handler, box, refused).Count);
                Assert.Equal(raw, Dev.Get(oid).ToString());
                View.setDeviceAuth = 0;
                Assert.Empty(Click(handler, box, text));
                // The right is given back so later steps of the same test can still write.
                View.setDeviceAuth = 1;
            }

            /// <summary>
            /// The stand-in stops and the manager's poll finds the device offline.
            /// </summary>
            public void Offline(Func<bool> shown)
            {
                // IsOnline is cleared by hand, as the manager's poll would clear it, and Wait then
                // looks for the view's offline text.
                Dev.Stop();
                Node.IsOnline = false;
                Wait(shown);
            }

            /// <summary>
            /// Reverses the constructor: the view's active-tab flag is cleared, then the host, and
            /// with it the view, is disposed before the agent stops and the decoder is restored.
            /// </summary>
            public void Dispose()
            {
                View.IfHaveActiveTabPage = false;
                host.Dispose();
                Dev.Stop();
                CViewDevBase.trapDecoder = saved;
            }
        }

        [Fact]
        public void ParameterListViewOfTheTypesWithoutALayout()
        {
            const string output = ".1.3.6.1.4.1.17409.1.11.2.0", pump = ".1.3.6.1.4.1.17409.1.11.4.1.3.1";
            using (Panel p = new Panel("127.0.0.90", "generic", () => new CViewEDFA("1", false, EnumLogoVersion.prevail)))
            {
                ListView list = (ListView)p.View.Controls.OfType<ListView>().Single();
                // ListView.Items[string] looks an item up by its key (Name), here the OID, and
                // gives null while the view has not added it yet.
                Func<string, ListViewItem> item = oid => list.Items[oid];
                // Raw values are tenths: 170 on the agent shows as "17.0mW", and "18.2" typed
                // later is written as 182.
                p.Wait(() => item(output) != null && item(output).SubItems[1].Text == "16.5mW");
                p.Wait(() => item(pump) != null && item(pump).Text == "EDFA制冷电流 .1");
                p.Wait(() => item(".1.3.6.1.4.1.17409.1.3.1.1.0") != null && item(".1.3.6.1.4.1.17409.1.3.1.1.0").SubItems[1].Text == "00:1A:2B:3C:4D:5E");
                p.Wait(() => item(".1.3.6.1.4.1.17409.1.11.99.0") != null && item(".1.3.6.1.4.1.17409.1.11.99.0").SubItems[1].Text == "7");
                p.Dev.Set(output, new SnmpInt(170));
                p.Wait(() => item(output).SubItems[1].Text == "17.0mW");

                // Calls a parameterless private method of CViewDevBase on the view, as its menu
                // would, and returns the captions that DeviceTests.Answering collected.
                Func<string, Action<Form>, List<string>> run = (method, answer) => DeviceTests.Answering(() =>
                    typeof(CViewDevBase).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.View, null), answer);
                item(output).Selected = true;
                Assert.Single(run("SetParamValue", f => DeviceTests.Type(f, "18.2")));
                Assert.Equal("182", p.Dev.Get(output).ToString());
                // A non-numeric entry brings up the input dialog and then a message box, which is
                // answered OK; the agent keeps 182.
                Assert.Equal(2, run("SetParamValue", f => { if (f is CDialogInputString) DeviceTests.Type(f, "abc"); else f.DialogResult = DialogResult.OK; }).Count);
                Assert.Equal("182", p.Dev.Get(output).ToString());
                run("SetParamThresholds", f =>
                {
                    Control ok = f.Controls.Find("buttonOK", true)[0];
                    // The OK button starts disabled, so the answer waits up to 100 polls, 50 ms
                    // apart, for it before typing the high threshold.
                    for (int i = 0; i < 100 && !ok.Enabled; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    f.Controls.Find("textBoxHI", true)[0].Text = "19.5";
                    ((Button)ok).PerformClick();
                });
                // The threshold OID is the fixed prefix followed directly by the output OID, which
                // supplies its own leading dot; 19.5 typed gives raw 195.
                p.Wait(() => p.Dev.Get(".1.3.6.1.4.1.17409.1.1.1.1.5.11" + output).ToString() == "195");
                item(pump).Selected = true;
                // Combo index 0 of the on/off dialog is written to the pump OID as 1.
                run("SetParamOnOff", f => { f.Controls.OfType<ComboBox>().Single().SelectedIndex = 0; ((IButtonControl)f.AcceptButton).PerformClick(); });
                Assert.Equal("1", p.Dev.Get(pump).ToString());
                p.View.setDeviceAuth = 0;
                // Without the set right, no dialog opens and the pump value stays 1.
                Assert.Empty(run("SetParamValue", f => DeviceTests.Type(f, "5")));
                Assert.Equal("1", p.Dev.Get(pump).ToString());

                p.Dev.Stop();
                p.Wait(() => p.View.Controls.OfType<Label>().Single().Text == "设备下线");
            }
        }

        [Fact]
        public void ReceiverSXGDS8602JView()
        {
            using (Panel p = new Panel("127.0.0.91", "CViewReceSXGDS8602J", () => new CViewReceSXGDS8602J(EnumLogoVersion.prevail)))
            {
                p.Wait(() => p["textBoxPhyAddr"].Text == "00:1A:2B:3C:4D:5E");
                p.Shows("textBox4", "12", DorChannels, 24, "24");
                p.Sets("textBox4_DoubleClick", "textBox4", "30", DorChannels, "30", "300");
                p.Offline(() => p["labelExtraInfo"].Text == "设备下线");
            }
        }

        [Fact]
        public void ReceiverWR1082MONUView()
        {
            using (Panel p = new Panel("127.0.0.92", "CViewWR1082MONU", () => new CViewWR1082MONU()))
            {
                // This view shows the physical address without colons, while the SXGDS8602J view
                // shows it with them.
                p.Wait(() => p["textBoxPhyAddr"].Text == "001A2B3C4D5E");
                // the output level's alarm state (2, red) colours its cell
                p.Wait(() => ((CTableView)p["cTableViewPort"])[1, 0].BackColor == System.Drawing.Color.Red);
                p.Shows("textBox4", "120", FnChannels, 240, "240");
                p.Sets("textBox4_DoubleClick", "textBox4", "30", FnChannels, "30", "300");
                // The reset button asks one Yes/No question; answering Yes writes 1 to the reset
                // OID.
                Assert.Single(DeviceTests.Answering(() => ((Button)p["buttonReset"]).PerformClick(), f => f.DialogResult = DialogResult.Yes));
                Assert.Equal("1", p.Dev.Get(".1.3.6.1.4.1.17409.1.3.3.1.2.0").ToString());
                p.Offline(() => p["labelExtraInfo"].Text == "设备下线");
            }
        }

        /// <summary>
        /// The WR1004SJL receivers (plain, four modules on the old and on the new protocol) are
        /// the one WR1004SJ view in its three variants.
        /// </summary>
        [Theory]
        [InlineData(wr1004Type.nomal, "127.0.0.93")]
        [InlineData(wr1004Type.four_ways, "127.0.0.94")]
        [InlineData(wr1004Type.four_ways_gd, "127.0.0.95")]
        public void ReceiverWR1004SJLViews(wr1004Type type, string ip)
        {
            // The table file name joins the enum name to the view name, for example
            // "CViewWR1004SJ-four_ways", so each variant reads its own table.
            using (Panel p = new Panel(ip, "CViewWR1004SJ-" + type, () => new CViewWR1004SJ(type, "1")))
            {
                p.Shows("textBox4", "120", FnChannels, 240, "240");
                p.Sets("textBox4_DoubleClick", "textBox4", "30", FnChannels, "30", "300");
                // These variants show a different offline text from the other views.
                p.Offline(() => p["labelExtraInfo"].Text == "设备掉线");
            }
        }

        [Fact]
        public void ReceiverWR2G600RView()
        {
            const string mgc = ".1.3.6.1.4.1.17409.1.9.5.1.4.1";
            using (Panel p = new Panel("127.0.0.98", "CViewWR2G600R", () => new CViewWR2G600R()))
            {
                // The MGC raw value is tenths of a dB: 90 shows as "9.0dB" and typing 12 writes
                // 120, while 16 is refused.
                p.Shows("textBoxMGC", "7.0dB", mgc, 90, "9.0dB");
                p.Sets("textBoxMGC_MouseDoubleClick", "textBoxMGC", "12", mgc, "120", "16");
                p.Offline(() => p["labelExtraInfo"].Text == "设备下线");
            }
        }
    }
}
