/*
 * Shows a fixed set of SNMP system values for one device in a two-column list, and lets the user
 * edit a few of them. The constructor builds one row per variable and tags each value cell with
 * its VarSnmpVar. Assigning getCDevNode clears the value column and starts a background thread.
 * That thread sends one GET for all tagged OIDs, writes the reply back on the UI thread, then
 * sleeps a second and repeats. Activating an editable row opens a text dialog and sends an
 * asynchronous SET. The setter and the UI update both lock on the control, so replies for a device
 * that has been replaced are dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using quarania.solviza.trap;
using quarania.solviza.common;
using VDevs.Model;
using DevNode = VDevs.Model.CDeviceBase;
using CDgString = VDevs.Model.CDialogInputString;

namespace FenroLia
{
    internal class UCommPrpty : ListView
    {
        /// <summary>
        /// Device whose values are shown; null means nothing is polled and the value column stays
        /// empty.
        /// </summary>
        private DevNode cDevNode;
        /// <summary>
        /// The single polling thread for the current device; each assignment to getCDevNode aborts
        /// it and replaces it.
        /// </summary>
        private Thread myThread;

        public DevNode getCDevNode
        {
            get
            {
                return this.cDevNode;
            }
            set
            {
                // The same lock guards the device check inside loop's UI delegate, so a swap and a
                // pending update cannot interleave.
                lock (this)
                {
                    this.cDevNode = value;
                    if (this.cDevNode == null)
                    {
                        if (myThread != null)
                        {
                            // Stops polling for the previous device before the value cells are
                            // blanked.
                            myThread.Abort();
                            myThread = null;
                        }
                        foreach (ListViewItem it in base.Items)
                        {
                            it.SubItems[1].Text = string.Empty;
                        }
                        return;
                    }
                    if (myThread != null)
                    {
                        myThread.Abort();
                        myThread = null;
                    }
                    foreach (ListViewItem it in base.Items)
                    {
                        it.SubItems[1].Text = string.Empty;
                    }
                    // The device is passed as the thread argument rather than read from the field,
                    // so each thread keeps the device it was started for and can recognise when it
                    // is no longer current.
                    myThread = new Thread(new ParameterizedThreadStart(this.loop));
                    myThread.IsBackground = true;
                    myThread.Priority = ThreadPriority.Normal;
                    myThread.Start(this.cDevNode);
                }
            }
        }

        /// <summary>
        /// Row order is a contract with loop: the GET is built in row order, replies are written
        /// back by index, and the last row is treated as sysUpTime. With logo_Jph there are four
        /// rows, otherwise six; sysUpTime is last either way.
        /// </summary>
        public UCommPrpty(Control container)
        {
            container.Controls.Add(this);

            base.View = View.Details;
            base.FullRowSelect = true;
            base.GridLines = true;
            base.MultiSelect = false;
            base.DoubleBuffered = true;
            
            
            ColumnHeader ch1 = new ColumnHeader();
            ch1.Width = 80;
            ch1.Text = ClsLanguageExmp.formGet("属性名称");
            
            ColumnHeader ch2 = new ColumnHeader();
            ch2.Width = 180;
            ch2.Text = ClsLanguageExmp.formGet("属性值");
            base.Columns.AddRange(new ColumnHeader[] { ch1, ch2 });
            base.SuspendLayout();
            ListViewItem.ListViewSubItem itemText = new ListViewItem.ListViewSubItem();
            // The value sub-item's Tag carries the variable description; loop and OnItemActivate
            // both read SubItems[1].Tag.
            itemText.Tag = new VarSnmpVar(CAppKernel.getMe.trapDecoder.GetParamInfo("sysName"));
            base.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("系统名称")))
                .SubItems.Add(itemText);
            
            itemText = new ListViewItem.ListViewSubItem();
            itemText.Tag = new VarSnmpVar(CAppKernel.getMe.trapDecoder.GetParamInfo("sysObjectID"));
            base.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("系统OID")))
                .SubItems.Add(itemText);
            
            itemText = new ListViewItem.ListViewSubItem();
            itemText.Tag = new VarSnmpVar(CAppKernel.getMe.trapDecoder.GetParamInfo("sysDescr"));
            base.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("系统描述")))
                .SubItems.Add(itemText);

            if (CommonHardCoding.logoVersion != EnumLogoVersion.logo_Jph)
            {
                itemText = new ListViewItem.ListViewSubItem();
                itemText.Tag = new VarSnmpVar(CAppKernel.getMe.trapDecoder.GetParamInfo("sysContact"));
                base.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("联系信息")))
                    .SubItems.Add(itemText);
                
                itemText = new ListViewItem.ListViewSubItem();
                itemText.Tag = new VarSnmpVar(CAppKernel.getMe.trapDecoder.GetParamInfo("sysLocation"));
                base.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("系统方位")))
                    .SubItems.Add(itemText);
            }
            
            itemText = new ListViewItem.ListViewSubItem();
            itemText.Tag = new VarSnmpVar(CAppKernel.getMe.trapDecoder.GetParamInfo("sysUpTime"));
            base.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("上电时间")))
                .SubItems.Add(itemText);
            
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Editing needs a current, online device and a selected row. Only sysContact, sysName and
        /// sysLocation get a dialog; any other row returns without action.
        /// </summary>
        protected override void OnItemActivate(EventArgs e)
        {
            DevNode dEV = this.getCDevNode;
            if (dEV == null) return;
            if (!dEV.IsOnline) return;
            if (base.SelectedItems.Count <= 0) return;
            ListViewItem.ListViewSubItem lvsi = base.SelectedItems[0].SubItems[1];
            VarSnmpVar Var=(VarSnmpVar)lvsi.Tag;
            if (Var == null) return;
            // The dialog starts from the value currently displayed.
            InpValue iv = new InpValue(lvsi.Text);
            CDgString dg;
            
            switch (Var.VarInfo.ParamMibLabel)
            {
                case "sysContact":
                    dg = new CDgString(ClsLanguageExmp.formGet("联系信息"), "", iv);
                    break;
                case "sysName":
                    dg = new CDgString(ClsLanguageExmp.formGet("系统名称"), "", iv);
                    break;
                case "sysLocation":
                    dg = new CDgString(ClsLanguageExmp.formGet("系统方位"), "", iv);
                    break;
                default:
                    return;
            }
            // Disposes the dialog once it closes.
            using (dg)
            {
                dg.ShowDialog(CAppKernel.getIndexForm);
                if (iv.IsValid)
                {
                    // A SET is sent only when the text was changed and is not empty.
                    if (lvsi.Text != iv.InputString && iv.InputString != string.Empty)
                    {
                        try
                        {
                            adventnet.snmp.snmp2.SnmpPDU pdu = new adventnet.snmp.snmp2.SnmpPDU();
                            // The SET goes to UDP port 161 using the read-write community.
                            // IPAddress.Parse throws on a malformed address, which the catch below
                            // reports in a message box.
                            pdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(
                                System.Net.IPAddress.Parse(dEV.NetAddress), 161);
                            pdu.Command = adventnet.snmp.snmp2.SnmpAPI.SET_REQ_MSG;
                            pdu.WriteCommunity = dEV.RWCommunity;
                            pdu.AddVariableBinding(new adventnet.snmp.snmp2.SnmpVarBind(Var.FullSnmpOid, new adventnet.snmp.snmp2.SnmpString(iv.InputString)));

                            // Sent asynchronously, and the cell is not updated here; the new value
                            // appears once a later poll reads it back.
                            CAppKernel.getMe.AyncSendSnmpPdu(pdu);
                            
                        }
                        catch (Exception E)
                        {
                            MessageBox.Show(E.Message, "SNMP conect error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the background thread until it is aborted.
        /// </summary>
        private void loop(object dev)
        {
            DevNode dEV=dev as DevNode; 
            Thread.Sleep(100);
            
            adventnet.snmp.snmp2.SnmpPDU pdu = new adventnet.snmp.snmp2.SnmpPDU();
            System.Net.IPAddress addr;
            // If the address does not parse, the thread ends at once and the cells stay blank.
            if (!System.Net.IPAddress.TryParse(dEV.NetAddress, out addr)) return;
            pdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(
                addr, 161);
            pdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            for (int i = 0; i < base.Items.Count; i++)
            {
                // One null binding per row, in row order; for example six rows give six bindings
                // at indices 0–5.
                pdu.AddNull(((VarSnmpVar)this.Items[i].SubItems[1].Tag).FullSnmpOid);
            }
            while (true)
            {
                adventnet.snmp.snmp2.SnmpPDU pdu2 = null;
                // The same PDU is reused on every round, with the request id reset first.
                pdu.Reqid = 0;
                // The community is re-read on every round, so a change to ROCommunity takes effect
                // on the next poll.
                pdu.Community = dEV.ROCommunity;
                pdu2 = CAppKernel.getMe.SyncSendSnmpPdu(pdu);
                if (pdu2 != null)
                {
                    // Only a reply with one binding per request is used, because results are
                    // matched to rows by index.
                    if (pdu2.VariableBindings.Count == pdu.VariableBindings.Count)
                    {
                        try
                        {
                            // ListView cells must be changed on the UI thread, so the update is
                            // marshalled with Invoke, which blocks this thread until it finishes.
                            this.Invoke((MethodInvoker)delegate
                            {
                                lock (this)
                                {
                                    // Drops the reply if another device, or null, was assigned
                                    // while the request was in flight.
                                    if (this.cDevNode != dEV) return;
                                    // With six rows, length is 5: rows 0–4 show each value's
                                    // ToString, and row 5 shows the sysUpTime value cast to long
                                    // and formatted by GetUptimeString.
                                    int length = pdu.VariableBindings.Count - 1;
                                    for (int index = 0; index < length; ++index)
                                    {
                                        base.Items[index].SubItems[1].Text = pdu2.GetVariable(index).ToString();
                                    }
                                    base.Items[length].SubItems[1].Text = DProcess.GetUptimeString((long)pdu2.GetVariable(length).VarObject);
                                }
                            });
                        }
                        catch (Exception ex)
                        {
                            // An exception from the update is written to the console, and polling
                            // continues.
                            System.Console.Write(ex.Source);
                        }
                    }
                }
                // Pause between rounds, so each round takes one second plus the time the GET
                // takes.
                System.Threading.Thread.Sleep(1000);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCommPrpty
            // 
            this.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ResumeLayout(false);

        }

        
    }
}
