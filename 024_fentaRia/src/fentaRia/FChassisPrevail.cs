/*
 * Hosts a chassis view made of a list of the chassis's main values, a slot list built from the
 * chassis's module table, a button that changes the chassis address, and a host panel for the
 * selected module's own view. Polled parameters arrive through paraMReflash, which marshals them
 * to the UI thread. There fillView updates the value column and rebuilds the slot list only when
 * the set of modules changes. Selecting a slot maps its vendor and description to a wosType and
 * asks the subclass for a module view, usually built by newSlotView022 or newSlotView024. It then
 * copies the chassis session onto the module's Snmp object and points childViewParamFilter at it.
 * slotKeys and the slot list items must stay index-aligned, because the selection handler reads
 * the key at the selected row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using pduItfc;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.find;
using wosType = quarania.solviza.common.wosTypePrevail;

namespace fentaRia
{
    /// <summary>
    /// A chassis container (FfentaRia, Fwos3k_SCTEPrevail, Fwos5000Prevail): the chassis values and
    /// the slots of its entPhysical table, refreshed each time the caller's filter polls the chassis
    /// Snmp object (getPmWithTabIndex), and the panel of the module in the chosen slot
    /// (OidToSOLVIZAType.getWosType), which childViewParamFilter polls. "修改设备IP" writes the
    /// chassis address, mask and gateway (setNMSNetInfoForWos400).
    /// </summary>
    public abstract class FChassisPrevail : CompntDevBase
    {
        /// <summary>
        /// Polls only the selected module's view. Its target is cleared before that view is
        /// disposed, then set again for the next view.
        /// </summary>
        public productParamFillter childViewParamFilter = new productParamFillter();
        /// <summary>
        /// Indexed the same as majorNames: row i of chassisList shows majorVars[i]. Entries beyond
        /// the shorter of the two are not shown.
        /// </summary>
        private readonly VariableSnmpVar[] majorVars;
        private readonly Action<IPAddress, IPAddress, IPAddress> setNetInfo;
        private readonly ListView chassisList = new ListView();
        private readonly ListView slotList = new ListView();
        private readonly Panel slotHost = new Panel();
        /// <summary>
        /// Holds one key per slot-list row, in the form ".&lt;last index&gt; &lt;vendor&gt;
        /// &lt;description&gt;". The keys are compared as a whole to detect a change in the module
        /// set, and each is split again on selection.
        /// </summary>
        private readonly List<string> slotKeys = new List<string>();

        protected FChassisPrevail(WosBaseSnmp chassisSnmp, ILogSevr pLogSevr, DevGroupTabPage page, VariableSnmpVar[] majorVars,
            string[] majorNames, Action<IPAddress, IPAddress, IPAddress> setNetInfo)
            : base(chassisSnmp, pLogSevr, page)
        {
            this.majorVars = majorVars;
            this.setNetInfo = setNetInfo;
            isAdmin = chassisSnmp.isAdmin;
            AutoSize = false;
            Dock = DockStyle.Fill;

            chassisList.View = slotList.View = View.Details;
            chassisList.FullRowSelect = slotList.FullRowSelect = true;
            slotList.MultiSelect = false;
            slotList.HideSelection = false;
            chassisList.Columns.Add(ClsLanguageExmp.formGet("描述"), 120);
            chassisList.Columns.Add(string.Empty, 150);
            foreach (string name in majorNames)
            {
                chassisList.Items.Add(name).SubItems.Add(string.Empty);
            }
            slotList.Columns.Add(ClsLanguageExmp.viewGet("插槽"), 50);
            slotList.Columns.Add(ClsLanguageExmp.formGet("描述"), 110);
            slotList.Columns.Add(ClsLanguageExmp.viewGet("类型"), 130);
            slotList.SelectedIndexChanged += slotList_SelectedIndexChanged;

            Button netButton = new Button { Text = ClsLanguageExmp.formGet("修改设备IP"), Dock = DockStyle.Bottom, Height = 28 };
            netButton.Click += netButton_Click;
            chassisList.Dock = DockStyle.Top;
            // The height is a header plus one 18-pixel row per value, so 5 values give 120 pixels.
            chassisList.Height = 30 + 18 * majorNames.Length;
            slotList.Dock = DockStyle.Fill;
            // WinForms docks controls in reverse order of addition. The Fill controls are
            // therefore added before the edge-docked ones, so slotList and slotHost take only the
            // space the others leave.
            Panel left = new Panel { Dock = DockStyle.Left, Width = 310 };
            left.Controls.Add(slotList);
            left.Controls.Add(netButton);
            left.Controls.Add(chassisList);
            slotHost.Dock = DockStyle.Fill;
            slotHost.AutoScroll = true;
            Controls.Add(slotHost);
            Controls.Add(left);
        }

        /// <summary>
        /// The panel of a module, with its Snmp object made (which sets that class's me); null for a
        /// module without one.
        /// </summary>
        protected abstract CompntDevBase newSlotView(wosType type, string phyIndex, int slot, string descr);

        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                // Invoke runs devDelegate1 on the UI thread and blocks until it returns. A failure
                // there, such as the control already being disposed, is written to the console and
                // the poll goes on.
                Invoke(devDelegate1, pm, tabIndex);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        protected override void fillView(BaseParam pm, int tabIndex)
        {
            for (int i = 0; i < majorVars.Length && i < chassisList.Items.Count; i++)
            {
                chassisList.Items[i].SubItems[1].Text = majorVars[i].ToDispString(majorVars[i].CurrentVarBind);
            }
            // Any parameter that is not a DevParams is cast to ValtaRiaaram, so any other type
            // throws here.
            SnmpTableInfo table = pm is DevParams ? ((DevParams)pm).table1 : ((ValtaRiaaram)pm).table1;
            // Rows need at least three columns: 0 description, 1 vendor, 2 slot number.
            if (table == null || table.ColNum < 3)
            {
                return;
            }
            List<string> keys = new List<string>();
            List<string[]> rows = new List<string[]>();
            for (int r = 0; r < table.RowNum; r++)
            {
                // Cells are stored row-major, so cell (r, c) is at r*ColNum+c. With ColNum 3, row
                // 2 uses cells 6, 7 and 8.
                SnmpVarBind descr = table.TableCells[r * table.ColNum];
                int[] oid = descr.ObjectID.ToIntArray();
                string vendor = table.TableCells[r * table.ColNum + 1].Variable.ToString();
                string slot = table.TableCells[r * table.ColNum + 2].Variable.ToString();
                // The last sub-identifier of the description cell's OID is the row's physical
                // index, kept with its leading dot. For example, index 5 with vendor V and
                // description D gives ".5 V D".
                keys.Add("." + oid[oid.Length - 1] + " " + vendor + " " + descr.Variable);
                rows.Add(new string[] { slot, descr.Variable.ToString(), slotType(vendor, descr.Variable.ToString()).ToString() });
            }
            // An unchanged module set leaves the list alone, so polling does not clear the
            // selection or the open module view.
            if (string.Join("|", keys) == string.Join("|", slotKeys))
            {
                return;
            }
            slotKeys.Clear();
            slotKeys.AddRange(keys);
            slotList.Items.Clear();
            foreach (string[] row in rows)
            {
                slotList.Items.Add(new ListViewItem(row));
            }
        }

        private static wosType slotType(string vendor, string descr)
        {
            try
            {
                // The description is passed as both of the last two arguments. A lookup that
                // throws maps to UNKNOWN, which the newSlotView024 switch answers with null,
                // leaving the host panel empty.
                return OidToSOLVIZAType.getWosType(vendor, descr, descr);
            }
            catch (Exception)
            {
                return wosType.UNKNOWN;
            }
        }

        private void slotList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving from one row to another first raises the event with nothing selected. That
            // call is ignored, so the current view stays until a new row is chosen.
            if (slotList.SelectedIndices.Count != 1)
            {
                return;
            }
            int row = slotList.SelectedIndices[0];
            // Splitting into at most three parts keeps a description with spaces whole. A vendor
            // string containing a space would shift the parts.
            string[] key = slotKeys[row].Split(new char[] { ' ' }, 3);
            // The filter must stop targeting the old view before that view is disposed below.
            childViewParamFilter.clearTarget();
            // Disposing a control removes it from slotHost, so the count drops on each pass and
            // the loop ends.
            while (slotHost.Controls.Count > 0)
            {
                slotHost.Controls[0].Dispose();
            }
            int slot;
            // A slot text that is not a number leaves slot at 0.
            int.TryParse(slotList.Items[row].Text, out slot);
            CompntDevBase view = newSlotView(slotType(key[1], key[2]), key[0], slot, key[2]);
            if (view == null)
            {
                return;
            }
            WosBaseSnmp moduleSnmp = view.basicSnmp;
            // The module object shares the chassis's device, session and SNMP version, so it
            // queries the same address with the same community.
            moduleSnmp.thisDev = basicSnmp.thisDev;
            moduleSnmp.sver = basicSnmp.sver;
            moduleSnmp.snmpVersion = basicSnmp.snmpVersion;
            moduleSnmp.isAdmin = view.isAdmin = basicSnmp.isAdmin;
            slotHost.Controls.Add(view);
            childViewParamFilter.setTarget(view, moduleSnmp);
            childViewParamFilter.launchLastViewThread(3000);
        }

        private void netButton_Click(object sender, EventArgs e)
        {
            DgBkNetInfo db = new DgBkNetInfo();
            // Rows 0, 1 and 2 of the value list are read as address, mask and gateway. With three
            // rows or fewer, or with text that is not an address, TryParse leaves the field null.
            IPAddress.TryParse(chassisList.Items.Count > 2 ? chassisList.Items[0].SubItems[1].Text : string.Empty, out db.IP);
            IPAddress.TryParse(chassisList.Items.Count > 2 ? chassisList.Items[2].SubItems[1].Text : string.Empty, out db.GW);
            IPAddress.TryParse(chassisList.Items.Count > 2 ? chassisList.Items[1].SubItems[1].Text : string.Empty, out db.SBT);
            using (FNetView f = new FNetView(db, ClsLanguageExmp.isEn))
            {
                // The chassis is not restarted from here: the dialog's restart box is hidden.
                foreach (CheckBox restart in f.Controls[0].Controls.OfType<CheckBox>())
                {
                    restart.Visible = false;
                }
                f.ShowDialog(this);
            }
            if (db.isAuthSuccess)
            {
                // The set throws when the chassis gives no reply or refuses it.
                try
                {
                    setNetInfo(db.IP, db.SBT, db.GW);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The panels of the 024 modules (generation A, OIDs from trapData, made here unless made).
        /// </summary>
        protected CompntDevBase newSlotView024(wosType type, string phyIndex, int slot, string descr)
        {
            // log is null when logSvr is not a LogSevr.
            LogSevr log = logSvr as LogSevr;
            // trapData is constructed only while its static paramNamesHash is null; once that is
            // set, later calls skip this step.
            if (trapData.paramNamesHash == null)
            {
                new trapData();
            }
            switch (type)
            {
                case wosType.OPTICAL_TRANS:
                case wosType.OPTICAL_TRANS_PRO:
                case wosType.OPTICAL_TRANS_TWO:
                    // The boolean marks the PRO variant, so OPTICAL_TRANS and OPTICAL_TRANS_TWO
                    // get the plain transmitter view. The receiver case below works the same way,
                    // with RECEIVER_DUWAYS as the flagged variant.
                    return new FTransmitterPrevail(new TransmitterSnmpPrevail(phyIndex, slot) { entPhysicalDescrIndex = descr }, log, type == wosType.OPTICAL_TRANS_PRO);
                case wosType.RECEIVER:
                case wosType.RECEIVER_DUWAYS:
                    return new FNormalReceiverPrevail(new NomalReceiverSnmpPrevail(phyIndex, slot) { entPhysicalDescrIndex = descr }, log, type == wosType.RECEIVER_DUWAYS);
                case wosType.EDFA:
                    return new FEDFAPrevail(new EDFAPrevailSnmp(phyIndex, slot) { entPhysicalDescrIndex = descr }, log);
                case wosType.OPS:
                    return new FOPSwitchPrevail(new OPSwitchSnmpPrevail(phyIndex, slot) { entPhysicalDescrIndex = descr }, log);
                case wosType.RFS:
                case wosType.RFSNew:
                    return new FRFSwitchPrevail(new RFSwitchSnmpPrevail(phyIndex, slot) { entPhysicalDescrIndex = descr }, log);
                case wosType.BACKPLANE:
                    return new FBackPlanePrevail(new BackPlaneSnmpPrevail(phyIndex, slot) { entPhysicalDescrIndex = descr }, log);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The MIB tree and parameter rows the 022 module classes read (wos4kpSnmp.myMibTree and
        /// pHash), loaded once from the mibs folder beside the program unless already loaded.
        /// </summary>
        protected static void loadMibTree()
        {
            // myMibTree doubles as the loaded flag. It is set only after TrapData is built, so the
            // loading steps run once.
            if (wos4kpSnmp.myMibTree != null)
            {
                return;
            }
            if (quarania.solviza.trap.MibProcess.MibOperObj == null)
            {
                // The MIB object must exist before TrapData is constructed and before it is copied
                // into wos4kpSnmp.
                quarania.solviza.trap.MibProcess.initMibOperObj(Application.StartupPath);
            }
            new quarania.solviza.trap.TrapData();
            wos4kpSnmp.myMibTree = quarania.solviza.trap.MibProcess.MibOperObj;
            wos4kpSnmp.pHash = quarania.solviza.trap.TrapData.paramHash;
        }

        /// <summary>
        /// The panels of the 022 modules (generation B, OIDs from the MIB files through wos4kpSnmp),
        /// and the 024 ones for the modules 022 has no panel for.
        /// </summary>
        protected CompntDevBase newSlotView022(wosType type, string phyIndex, int slot, string descr)
        {
            loadMibTree();
            switch (type)
            {
                case wosType.OPTICAL_TRANS_PRO:
                    // The Snmp objects in this switch are created only for their constructors,
                    // which set that class's static me. Each one is created before its view so
                    // that this order holds.
                    new TransmitterSnmpPrevailPro(phyIndex, slot);
                    return new FTransmitterPrevailPro(logSvr, true, SOLVIZATypes.WOS4000_T, descr);
                case wosType.OPTICAL_TRANS_TWO:
                    new TransSnmpTwo(phyIndex, slot, true);
                    return new FTransTwo(logSvr, descr);
                case wosType.RTN_RECEIVER:
                    new RTNReceiverSnmpPrevail(phyIndex, slot);
                    return new FRTNReceiverPrevail(logSvr, null, logSvr as IDdevNote, SOLVIZATypes.DEV_WOS, descr);
                case wosType.RTN_RECEIVER_NEW:
                    new RTNReceSnmplNew(phyIndex, slot);
                    return new FRTNReceNew(logSvr, null, logSvr as IDdevNote, SOLVIZATypes.DEV_WOS, descr);
                case wosType.RTN_RECEIVER_SEVEN:
                    new RTNReceiverSnmpPrevailSeven(phyIndex, slot);
                    return new FRTNReceiverPrevailSeven(logSvr, null, logSvr as IDdevNote, SOLVIZATypes.DEV_WOS, descr);
                case wosType.RFSNew:
                    new RFSSnmplNew(phyIndex, slot);
                    return new FRFSNew(logSvr, SOLVIZATypes.DEV_WOS, descr);
                default:
                    // Types without a 022 view, such as OPTICAL_TRANS, RECEIVER, EDFA or RFS, fall
                    // through to the 024 views. UNKNOWN ends as null.
                    return newSlotView024(type, phyIndex, slot, descr);
            }
        }
    }
}
