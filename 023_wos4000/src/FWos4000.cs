using System;
using System.Drawing;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using pduItfc;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace wos4000
{
    /// <summary>
    /// The chassis view. Each poll of Wos4000Snmp brings the entPhysical table (description, vendor
    /// type, slot); every module in it that has a panel here gets a tab with that panel, built on
    /// the module's own Snmp object. childViewParamFilter refreshes the panel of the chosen tab. The
    /// tabs are built again only when the table changes; a failed poll shows the chassis offline.
    /// </summary>
    public class FWos4000 : CompntDevBase, productParamFillterExceptionShow
    {
        public productParamFillter childViewParamFilter = new productParamFillter();
        private LogSevr logSevr;
        private Label labelState = new Label();
        private TabControl tabControlSlots = new TabControl();
        private string slotTable;

        public FWos4000(Wos4000Snmp pWos4000Snmp, LogSevr pLogSevr)
            : base(pWos4000Snmp, pLogSevr, DevGroupTabPage.Wos4000)
        {
            logSevr = pLogSevr;
            AutoSize = false;
            labelState.Dock = DockStyle.Top;
            tabControlSlots.Dock = DockStyle.Fill;
            tabControlSlots.SelectedIndexChanged += new EventHandler(tabControlSlots_SelectedIndexChanged);
            Controls.Add(tabControlSlots);
            Controls.Add(labelState);
            childViewParamFilter.launchLastViewThread(5000);
        }

        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                Invoke(devDelegate1, new object[] { pm, tabIndex });
            }
            catch (Exception)
            {
            }
        }

        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            labelState.BackColor = Color.Green;
            labelState.Text = "设备在线";
            SnmpTableInfo slots = ((ValtaRiaaram)pm).table1;
            string read = string.Empty;
            foreach (SnmpVarBind cell in slots.TableCells)
            {
                read += cell.ObjectID + "=" + cell.Variable + ";";
            }
            if (read == slotTable)
            {
                return;
            }
            slotTable = read;
            childViewParamFilter.clearTarget();
            tabControlSlots.TabPages.Clear();
            for (int row = 0; row < slots.RowNum; row++)
            {
                SnmpVarBind descr = slots.TableCells[row * slots.ColNum];
                string vendorType = slots.TableCells[row * slots.ColNum + 1].Variable.ToString();
                int slot = Convert.ToInt32(slots.TableCells[row * slots.ColNum + 2].Variable.ToValue());
                int[] index = descr.ObjectID.ToIntArray();
                NodeModel node = new NodeModel(index[index.Length - 1], toWosType(OidToSOLVIZAType.getWosType(vendorType, descr.Variable.ToString(), descr.Variable.ToString())), slot);
                CompntDevBase view = slotView(node, descr.Variable.ToString());
                if (view == null)
                {
                    continue;
                }
                view.isAdmin = basicSnmp.isAdmin;
                TabPage page = new TabPage(slot + " " + descr.Variable);
                page.AutoScroll = true;
                page.Controls.Add(view);
                tabControlSlots.TabPages.Add(page);
            }
            tabControlSlots_SelectedIndexChanged(tabControlSlots, EventArgs.Empty);
        }

        /// <summary>
        /// The 017 module types mapped onto the 023 ones: a plain forward receiver (FWD-RECV) is the
        /// normal receiver, the two-way one the receiver with the backup mode.
        /// </summary>
        private static wosType toWosType(wosTypePrevail type)
        {
            switch (type)
            {
                case wosTypePrevail.OPTICAL_TRANS:
                case wosTypePrevail.OPTICAL_TRANS_PRO:
                case wosTypePrevail.OPTICAL_TRANS_TWO:
                    return wosType.OpticalTransmitter;
                case wosTypePrevail.RECEIVER:
                    return wosType.NormalOpticalReceiver;
                case wosTypePrevail.RECEIVER_DUWAYS:
                    return wosType.OpticalReceiver;
                case wosTypePrevail.POWER_SUPPLY:
                    return wosType.powerSupply;
                case wosTypePrevail.AMP:
                    return wosType.RFAmp;
                case wosTypePrevail.RFS:
                case wosTypePrevail.RFSNew:
                    return wosType.RFS;
                case wosTypePrevail.EDFA:
                    return wosType.EDFA;
                case wosTypePrevail.BACKPLANE:
                    return wosType.BACKPLANE;
                default:
                    return wosType.unknown;
            }
        }

        /// <summary>
        /// The module's Snmp object (its static me is then this module) and its panel; null for a
        /// module without a panel (power supply, RF amplifier, unknown).
        /// </summary>
        private CompntDevBase slotView(NodeModel node, string descr)
        {
            string index = "." + node.phsicIndex;
            switch (node.wosType1)
            {
                case wosType.EDFA:
                    return new FEDFA(slotSnmp(new EDFASnmp(index, node.slotIndex), descr), logSevr);
                case wosType.OpticalTransmitter:
                    return new FTransmitter(slotSnmp(new TransmitterSnmp(index, node.slotIndex), descr), logSevr);
                case wosType.OpticalReceiver:
                    return new FReceiver(slotSnmp(new ReceiverSnmp(index, node.slotIndex), descr), logSevr);
                case wosType.NormalOpticalReceiver:
                    return new FNormalReceiver(slotSnmp(new NomalReceiverSnmp(index, node.slotIndex), descr), logSevr);
                case wosType.RFS:
                    return new FRFS(slotSnmp(new RFSSnmp(index, node.slotIndex), descr), logSevr);
                case wosType.BACKPLANE:
                    return new FBackPlane(slotSnmp(new BackPlaneSnmp(index, node.slotIndex), descr), logSevr);
                default:
                    return null;
            }
        }

        /// <summary>
        /// A module is reached at the chassis address, with its communities and rights.
        /// </summary>
        private WosBaseSnmp slotSnmp(WosBaseSnmp snmp, string descr)
        {
            snmp.thisDev = basicSnmp.thisDev;
            snmp.sver = basicSnmp.sver;
            snmp.isAdmin = basicSnmp.isAdmin;
            snmp.entPhysicalDescrIndex = descr;
            return snmp;
        }

        private void tabControlSlots_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlSlots.SelectedTab == null)
            {
                childViewParamFilter.clearTarget();
                return;
            }
            CompntDevBase view = (CompntDevBase)tabControlSlots.SelectedTab.Controls[0];
            childViewParamFilter.setTarget(view, view.basicSnmp);
        }

        public void showException(Exception ex)
        {
            labelState.BackColor = Color.Yellow;
            labelState.Text = "设备掉线";
        }
    }
}
