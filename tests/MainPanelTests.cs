using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using FenroLia;
using quarania.solviza.common;
using quarania.solviza.devBase;
using Tests.Support;
using static Tests.Support.MainManager;
using VDevs.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The device panels of the main manager as it joins them: a device of the tree (a MariaDB row)
    /// whose polled type selects the case of 014 CViewDevGroups, opened by a click in the tree, against
    /// device stand-ins on 127.0.0.180-189.
    /// </summary>
    public class MainPanelTests
    {
        /// <summary>
        /// Att is the attenuation object of a chassis slot, which the slot panel's tbxATT shows.
        /// EdfaOut is the object that Edfa answers with 165.
        /// </summary>
        const string Att = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.1.1.102.3", EdfaOut = ".1.3.6.1.4.1.17409.1.11.2.0";

        /// <summary>The answer to the kernel's NSCRTV poll (GB): sysObjectID, device OID, model, device ID.</summary>
        static string[] Gb(string deviceOid, string model, string deviceId)
        {
            // Each string is an agent answer in the form "object TYPE value". The MAC, the serial
            // SN1 and the sysName are fixed, and only the device OID, the model and the device ID
            // vary between devices.
            return new[] { ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.17409.1", ".1.3.6.1.4.1.17409.1.3.1.1.0 HEX 00:1a:2b:3c:4d:5e",
                ".1.3.6.1.4.1.17409.1.3.1.3.0 STRING " + model, ".1.3.6.1.4.1.17409.1.3.1.4.0 STRING SN1",
                ".1.3.6.1.4.1.17409.1.3.1.18.0 OID " + deviceOid, ".1.3.6.1.2.1.1.5.0 STRING dev", ".1.3.6.1.4.1.17409.1.3.1.19.0 STRING " + deviceId };
        }

        /// <summary>The WOS chassis of tests/data/fentaria with the answer to the SCTE poll (model WOS3000 or WOS4000).</summary>
        static string[] Chassis(string model)
        {
            // The fixed sysObjectID, sysName and model lines come first, followed by every line of
            // chassis.txt under Root. That file holds the slot objects, including Att at 30, which
            // the panels show as 3.0dB.
            return new[] { ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.5591.1.11", ".1.3.6.1.2.1.1.5.0 STRING chassis",
                ".1.3.6.1.4.1.5591.1.3.1.3.0 STRING " + model, ".1.3.6.1.4.1.5591.1.3.1.5.0 STRING chassis" }
                .Concat(File.ReadAllLines(Path.Combine(Root, "tests", "data", "fentaria", "chassis.txt"))).ToArray();
        }

        static string[] Edfa()
        {
            // The 165 is the value that the test without the set right checks is still there
            // afterwards.
            return Gb(".1.3.6.1.4.1.17409.1.11", "EDFA1550", "EDFA-22").Concat(new[] { EdfaOut + " INTEGER 165" }).ToArray();
        }

        static T Field<T>(object o, Type t, string name)
        {
            // GetField with these flags finds private fields only on the exact type t and not on
            // its base types, so callers pass the declaring type, for example FChassisPrevail for
            // slotList. A wrong name returns null and the call throws NullReferenceException.
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Raise(Control c, string on, EventArgs e)
        {
            // Calls Control's protected OnXxx method, so the control's handlers run as they would
            // for a real event. Invoke dispatches virtually, so an override on the derived control
            // still runs.
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static void Wait(Func<bool> done, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            // Polls at most 600 times 50 ms, about 30 s. DoEvents pumps this thread's messages so
            // that the window's timers and poll results are handled while waiting.
            for (int i = 0; i < 600 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            // The condition is checked once more after the loop, and the caller's line number in
            // the message tells which wait ran out.
            Assert.True(done(), "the wait at line " + line);
        }

        /// <summary>
        /// The main window from the program's start (automatic login, the tree from MariaDB with one
        /// group of the given devices, the kernel polling them), shown on this thread.
        /// </summary>
        sealed class Manager : IDisposable
        {
            public readonly CViewAppMain Main;
            public readonly UTree Tree;
            public readonly CViewDevGroups Center;
            /// <summary>
            /// The agents are keyed by device address. The tests change and read values through
            /// them, and Dispose stops them all.
            /// </summary>
            public readonly Dictionary<string, DeviceAgent> Devs = new Dictionary<string, DeviceAgent>();
            /// <summary>
            /// The kernel type is reached by name through reflection, and its static properties are
            /// read with GetProperty.
            /// </summary>
            static readonly Type kernel = typeof(CViewAppMain).Assembly.GetType("FenroLia.CAppKernel");
            // The statics the kernel sets for the panels (the tests' own ones made first); the tests
            // after these get theirs back.
            readonly KernelStatics statics;

            public Manager(params string[][] devices)
            {
                // The display is set up before any form is created.
                Display.Ensure();
                // Runs DeviceTests' static constructor now, so that its statics exist before
                // KernelStatics records them below.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DeviceTests).TypeHandle);
                statics = new KernelStatics();
                Sql("DELETE FROM devicetable WHERE NetAddress LIKE '127.0.0.18_'; DELETE FROM usergrouptable WHERE UserGroupName='panels';"
                    + "INSERT INTO usergrouptable(UserGroupName,ParentGroupID) VALUES ('panels',-1)");
                foreach (string[] d in devices)
                {
                    // @0 is used twice, so a device's name equals its address. NetType 9 and the
                    // group's ID are stored with it, and the address comes from d[0].
                    Sql("INSERT INTO devicetable(NetAddress,NetType,UserGroupID,Name) SELECT @0, 9, UserGroupID, @0 FROM usergrouptable WHERE UserGroupName='panels'", d[0]);
                    // The agent answers community public, and every element after the address is
                    // one of its answers.
                    Devs[d[0]] = Devices.Start(d[0], "public", d.Skip(1).ToArray());
                }
                // What Program.Main sets up before the main window.
                Prepare(true);
                // The rows and agents already exist here, so the window built next loads and polls
                // them.
                Main = new CViewAppMain();
                Main.Show();
                Tree = Find<UTree>(Main);
                Center = Find<CViewDevGroups>(Main);
            }

            public CDeviceBase this[string ip] { get { return Tree[ip]; } }

            /// <summary>
            /// The page is null when the active tab holds no control, which is the case after the
            /// tab is closed.
            /// </summary>
            public Control Page { get { return Center.ActiveTabPage.Controls.Count > 0 ? Center.ActiveTabPage.Controls[0] : null; } }

            public object PropertyPaneDevice
            {
                get
                {
                    // ViewCommPrpty is a static property of the kernel, and its getCDevNode is the
                    // device shown in the property pane. Open checks that it is the clicked node,
                    // and it is null after the tab closes.
                    object pane = kernel.GetProperty("ViewCommPrpty", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    return pane.GetType().GetProperty("getCDevNode").GetValue(pane);
                }
            }

            /// <summary>A left click on the device in the tree once the poll has it online.</summary>
            public T Open<T>(string ip) where T : Control
            {
                // Makes up to 20 clicks and stops as soon as the tab shows a T for this address.
                CDeviceBase node = Tree[ip];
                for (int i = 0; i < 20 && !(Page is T && Center.getCurrentDevAddr == ip); i++)
                {
                    // The panel type follows from the polled type, so each click first waits until
                    // the node is online.
                    Wait(() => node.IsOnline);
                    // EnsureVisible scrolls the node into view, so its Bounds give a point on
                    // screen that the click's hit test finds.
                    node.EnsureVisible();
                    System.Drawing.Rectangle r = node.Bounds;
                    Raise(Tree, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
                    Application.DoEvents();
                }
                Assert.IsType<T>(Page);
                // The tab title is the node name followed by the address in brackets.
                Assert.Equal(node.Name + "[" + ip + "]", Center.ActiveTabPage.Title);
                Assert.Same(node, PropertyPaneDevice);
                return (T)Page;
            }

            public void Dispose()
            {
                ((IDisposable)kernel.GetProperty("AppKernel").GetValue(null)).Dispose();
                Main.Dispose();
                foreach (DeviceAgent d in Devs.Values) d.Stop();
                Sql("DELETE FROM devicetable WHERE NetAddress LIKE '127.0.0.18_'; DELETE FROM usergrouptable WHERE UserGroupName='panels'");
                statics.Dispose();
            }
        }

        static List<string> Run(object view, string method, Action<Form> answer)
        {
            // GetMethod with NonPublic does not return private methods of base types, so the walk
            // climbs until a type declares the method. If no type declares it, BaseType becomes
            // null and the loop throws.
            Type t = view.GetType();
            while (t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            MethodInfo m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            // A method without parameters is called bare, and an event handler gets (view,
            // EventArgs.Empty). The returned list is what DeviceTests.Answering collects while
            // answer handles each form, and the tests count its entries.
            return DeviceTests.Answering(() => m.Invoke(view, m.GetParameters().Length == 0 ? null : new object[] { view, EventArgs.Empty }), answer);
        }

        [Fact]
        public void ADeviceOfTheTreeOpensItsPanelWhichShowsAndSetsTheStandIn()
        {
            // A 1310 transmitter: the poll names it Trans1310DM, the case of TRANS_DM, whose panel is the parameter list.
            const string temp = ".1.3.6.1.4.1.17409.1.6.3.1.8.1", att = ".1.3.6.1.4.1.17409.1.6.3.1.14.1";
            // The temperature object answers 253 and the attenuation object answers 20, after the
            // poll answers from Gb.
            using (Manager m = new Manager(new[] { "127.0.0.180" }.Concat(Gb(".1.3.6.1.4.1.17409.1.6", "WT1310", "WT-1310"))
                .Concat(new[] { temp + " INTEGER 253", att + " INTEGER 20" }).ToArray()))
            {
                CViewTransDM view = m.Open<CViewTransDM>("127.0.0.180");
                Assert.Equal(SOLVIZATypes.Trans1310DM, m["127.0.0.180"].SOLVIZAType);
                Assert.Same(m["127.0.0.180"], view.DeviceBaseRef);
                // The admin's rights give the panel the value 1.
                Assert.Equal(1, view.setDeviceAuth);
                ListView list = view.Controls.OfType<ListView>().Single();
                // The row is keyed by its object, and the value is shown in tenths, so 253 reads
                // as 25.3℃.
                Wait(() => list.Items[temp] != null && list.Items[temp].SubItems[1].Text == "25.3℃");
                // After the agent changes to 261, the next poll shows 26.1℃.
                m.Devs["127.0.0.180"].Set(temp, new SnmpInt(261));
                Wait(() => list.Items[temp].SubItems[1].Text == "26.1℃");
                list.Items[att].Selected = true;
                // Typing 3.5 into the single dialog stores 35 at the agent, so values are set in
                // tenths.
                Assert.Single(Run(view, "SetParamValue", f => DeviceTests.Type(f, "3.5")));
                Assert.Equal("35", m.Devs["127.0.0.180"].Get(att).ToString());
                // Input that is not a number gives two forms, the input dialog and a second form
                // that is closed with OK. The agent keeps 35.
                Assert.Equal(2, Run(view, "SetParamValue", f => { if (f is CDialogInputString) DeviceTests.Type(f, "abc"); else f.DialogResult = DialogResult.OK; }).Count);
                Assert.Equal("35", m.Devs["127.0.0.180"].Get(att).ToString());
            }
        }

        [Fact]
        public void AReceiverOfTheTreeOpensItsOwnLayoutOnTheShippedParameterRows()
        {
            // A WR2G600R receiver: the poll names it WR2G600R, whose panel has a layout of its own and
            // looks its objects up in the parameter rows the kernel loads (db/BaseDB.sql).
            const string power = ".1.3.6.1.4.1.17409.1.99.3.1", mgc = ".1.3.6.1.4.1.17409.1.9.5.1.4.1";
            // The panel's rows from CViewWR2G600R.txt come before the poll answers from Gb.
            using (Manager m = new Manager(new[] { "127.0.0.184" }.Concat(File.ReadAllLines(Path.Combine(Root, "tests", "data", "panels", "CViewWR2G600R.txt")))
                .Concat(Gb(".1.3.6.1.4.1.17409.1.9", "WR2G600R", "WR2G600R")).ToArray()))
            {
                CViewWR2G600R view = m.Open<CViewWR2G600R>("127.0.0.184");
                TextBox input = Field<TextBox>(view, typeof(CViewWR2G600R), "textBoxinputPower");
                // The private text boxes fill from the poll. An input power answer of -31 changes
                // -2.5dBm to -3.1dBm.
                Wait(() => input.Text == "-2.5dBm");
                Wait(() => Field<TextBox>(view, typeof(CViewWR2G600R), "textBoxTemp").Text == "41.5℃");
                m.Devs["127.0.0.184"].Set(power, new SnmpInt(-31));
                Wait(() => input.Text == "-3.1dBm");
                TextBox box = Field<TextBox>(view, typeof(CViewWR2G600R), "textBoxMGC");
                // A double-click on the MGC box opens an input dialog. Typing 12 sets 120 at the
                // agent, which the test waits for.
                DeviceTests.Answering(() => Raise(box, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)), f => DeviceTests.Type(f, "12"));
                Wait(() => m.Devs["127.0.0.184"].Get(mgc).ToString() == "120");
            }
        }

        [Fact]
        public void AChassisOfTheTreeOpensItsContainerWithTheSlotPanels()
        {
            using (Manager m = new Manager(new[] { "127.0.0.181" }.Concat(Chassis("WOS3000")).ToArray()))
            {
                fentaRia.Fwos3k_SCTEPrevail chassis = m.Open<fentaRia.Fwos3k_SCTEPrevail>("127.0.0.181");
                Assert.Equal(SOLVIZATypes.wos3000SCTE, m["127.0.0.181"].SOLVIZAType);
                // The admin login gives the chassis admin rights.
                Assert.True(chassis.isAdmin);
                // slotList and slotHost are declared on FChassisPrevail, so that type is passed to
                // Field.
                ListView slots = Field<ListView>(chassis, typeof(fentaRia.FChassisPrevail), "slotList");
                Wait(() => slots.Items.Count == 13);
                // Selecting slot row 1 loads its slot panel as the first control of slotHost.
                slots.Items[1].Selected = true;
                CompntDevBase edfa = (CompntDevBase)Field<Panel>(chassis, typeof(fentaRia.FChassisPrevail), "slotHost").Controls[0];
                TextBox att = Field<TextBox>(edfa, edfa.GetType(), "tbxATT");
                // The slot value 30 from the chassis answers shows as 3.0dB, and 35 set at the
                // agent shows as 3.5dB.
                Wait(() => att.Text == "3.0dB");
                m.Devs["127.0.0.181"].Set(Att, new SnmpInt(35));
                Wait(() => att.Text == "3.5dB");
                // Typing 2.5 in the ATT dialog sets 25 at the agent, again in tenths.
                Run(edfa, "tbxATT_DoubleClick", f => DeviceTests.Type(f, "2.5"));
                Wait(() => m.Devs["127.0.0.181"].Get(Att).ToString() == "25");
            }
        }

        [Fact]
        public void WithoutTheRightNothingIsSetTheTabClosesAndAStoppedDeviceShowsOffline()
        {
            // Two devices are loaded: an EDFA at .182 and a WOS4000 chassis at .183.
            using (Manager m = new Manager(new[] { "127.0.0.182" }.Concat(Edfa()).ToArray(), new[] { "127.0.0.183" }.Concat(Chassis("WOS4000")).ToArray()))
            {
                // The rights of a user whose role has no AuthSetDevicePara, as the login sets them.
                m.Main.AuthSetDeviceParaApp = 0;
                // The right is cleared before the click, so the panel opens with setDeviceAuth 0.
                CViewEDFA view = m.Open<CViewEDFA>("127.0.0.182");
                Assert.Equal(0, view.setDeviceAuth);
                ListView list = view.Controls.OfType<ListView>().Single();
                Wait(() => list.Items[EdfaOut] != null);
                list.Items[EdfaOut].Selected = true;
                // Without the right, SetParamValue opens no dialog at all, and the agent keeps
                // 165.
                Assert.Empty(Run(view, "SetParamValue", f => DeviceTests.Type(f, "18.2")));
                Assert.Equal("165", m.Devs["127.0.0.182"].Get(EdfaOut).ToString());

                // Another device replaces the panel, whose poll stops.
                fentaRia.FfentaRia chassis = m.Open<fentaRia.FfentaRia>("127.0.0.183");
                // Opening .183 takes the tab away from the EDFA panel.
                Assert.False(view.IfHaveActiveTabPage);
                // Without the right, the chassis is not admin.
                Assert.False(chassis.isAdmin);
                ListView slots = Field<ListView>(chassis, typeof(fentaRia.FChassisPrevail), "slotList");
                Wait(() => slots.Items.Count == 13);
                slots.Items[1].Selected = true;
                CompntDevBase edfa = (CompntDevBase)Field<Panel>(chassis, typeof(fentaRia.FChassisPrevail), "slotHost").Controls[0];
                Wait(() => Field<TextBox>(edfa, edfa.GetType(), "tbxATT").Text == "3.0dB");
                bool enabled = true;
                // The ATT dialog still opens, but with its OK button disabled. The test records
                // that state, closes the dialog, and the agent keeps 30.
                Run(edfa, "tbxATT_DoubleClick", f => { enabled = ((Button)f.AcceptButton).Enabled; f.Close(); });
                Assert.False(enabled);
                Assert.Equal("30", m.Devs["127.0.0.183"].Get(Att).ToString());

                // The tab's close button empties the page.
                Raise(m.Center.Controls.OfType<Label>().Single(l => l.Text == "x"), "OnClick", EventArgs.Empty);
                Assert.Null(m.Page);
                // After closing, no device address is current, the tab's default title is back and
                // the property pane shows no device.
                Assert.Equal("", m.Center.getCurrentDevAddr);
                Assert.Equal("设备参数视图", m.Center.ActiveTabPage.Title);
                Assert.Null(m.PropertyPaneDevice);

                // Opening the EDFA again gives a new panel, whose single label shows whether the
                // device is online.
                view = m.Open<CViewEDFA>("127.0.0.182");
                Label state = view.Controls.OfType<Label>().Single();
                Wait(() => state.Text == "设备在线");
                // Stopping the agent makes the next poll fail, so the node goes offline and the
                // label changes.
                m.Devs["127.0.0.182"].Stop();
                Wait(() => !m["127.0.0.182"].IsOnline && state.Text == "设备下线");
            }
        }
    }
}
