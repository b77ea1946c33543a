/*
 * Shows six SNMP system properties of one device in a two-column list and refreshes them about
 * once a second. Each row's value cell carries a VariableSnmpVar tag, built from the kernel's
 * parameter info, which holds the OID for that row. Assigning DevbaseRef clears the values and
 * starts a background thread for the new device. That thread sends one GET for all rows in row
 * order and writes the answers back on the UI thread. Activating the contact, name or location row
 * opens an input dialog and, if the value changed, sends an asynchronous SET with the device's
 * write community to UDP port 161.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using adventnet.snmp.snmp2;
using VDevs.Model;
using quarania.solviza.common;

namespace FenroLia
{
    class CViewCommPrpty : ListView
    {
        /// <summary>
        /// Only read or written under lock(this), either here in the setter or on the UI thread
        /// during an update, so that a stale poll can be told apart from the current device.
        /// </summary>
        private CDeviceBase _DevbaseRef = null;

        /// <summary>
        /// Needs CAppKernel.AppKernel to exist already, because each row's tag is built from its
        /// tpPrcss. Keep sysUpTime as the last row: the poller formats the last binding as an
        /// uptime.
        /// </summary>
        public CViewCommPrpty(Control container)
        {
            container.Controls.Add(this);

            this.View = View.Details;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.MultiSelect = false;
            this.DoubleBuffered = true;

            ColumnHeader ch = new ColumnHeader();
            ch.Width = 80;
            ch.Text = ClsLanguageExmp.formGet("属性名称");

            ColumnHeader ch2 = new ColumnHeader();
            ch2.Width = 180;
            ch2.Text = ClsLanguageExmp.formGet("属性值");
            this.Columns.AddRange(new ColumnHeader[] { ch, ch2 });

            this.SuspendLayout();

            ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Tag = new VariableSnmpVar(CAppKernel.AppKernel.tpPrcss.GetParamInfo("sysName"));
            this.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("系统名称"))).SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Tag = new VariableSnmpVar(CAppKernel.AppKernel.tpPrcss.GetParamInfo("sysObjectID"));
            this.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("系统OID"))).SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Tag = new VariableSnmpVar(CAppKernel.AppKernel.tpPrcss.GetParamInfo("sysDescr"));
            this.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("系统描述"))).SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Tag = new VariableSnmpVar(CAppKernel.AppKernel.tpPrcss.GetParamInfo("sysContact"));
            this.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("联系信息"))).SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Tag = new VariableSnmpVar(CAppKernel.AppKernel.tpPrcss.GetParamInfo("sysLocation"));
            this.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("系统方位"))).SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Tag = new VariableSnmpVar(CAppKernel.AppKernel.tpPrcss.GetParamInfo("sysUpTime"));
            this.Items.Add(new ListViewItem(ClsLanguageExmp.formGet("上电时间"))).SubItems.Add(lvsi);

            this.ResumeLayout(false);
        }

        protected override void OnItemActivate(EventArgs e)
        {
            CDeviceBase devbase = this.DevbaseRef;
            if (devbase == null) return;
            if (!devbase.IsOnline) return;
            if (this.SelectedItems.Count <= 0) return;
            // SubItems[1] is the value cell; its Tag holds the VariableSnmpVar for the row.
            ListViewItem.ListViewSubItem lvsi = this.SelectedItems[0].SubItems[1];
            VariableSnmpVar snmpVar = (VariableSnmpVar)lvsi.Tag;
            if (snmpVar == null) return;

            CDialogInputString.CInputStringValue inputValue = new CDialogInputString.CInputStringValue(lvsi.Text);
            string dialogTitle;
            // Only these three labels can be edited. Activating the OID, description or uptime row
            // returns without opening a dialog.
            switch (snmpVar.VarInfo.ParamMibLabel)
            {
                case "sysContact":
                    dialogTitle = ClsLanguageExmp.formGet("联系信息");
                    break;
                case "sysName":
                    dialogTitle = ClsLanguageExmp.formGet("系统名称");
                    break;
                case "sysLocation":
                    dialogTitle = ClsLanguageExmp.formGet("系统方位");
                    break;
                default:
                    return;
            }

            using (CDialogInputString dialog = new CDialogInputString(dialogTitle, "", inputValue))
            {
                dialog.ShowDialog(CAppKernel.ViewAppMain);

                // Sends only if the dialog reports valid input and the text differs from what is
                // shown. The cell is not updated here; the new value appears after the next poll
                // reads it back.
                if (inputValue.IsValid && lvsi.Text != inputValue.InputString)
                {
                    try
                    {
                        // Use the udp port and address of the target to send the PDU
                        SnmpPDU pdu = new SnmpPDU();
                        // IPAddress.Parse throws on a malformed address; the catch below shows
                        // that error in a message box.
                        pdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(IPAddress.Parse(devbase.NetAddress), 161);
                        pdu.Command = SnmpAPI.SET_REQ_MSG;
                        pdu.WriteCommunity = devbase.RWCommunity;
                        pdu.AddVariableBinding(new SnmpVarBind(snmpVar.FullSnmpOid, new SnmpString(inputValue.InputString)));
                        CAppKernel.AppKernel.AyncSendSnmpPdu(pdu);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "SNMP conect error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }


        public CDeviceBase DevbaseRef
        {
            get { return _DevbaseRef; }
            set
            {
                // The same lock is taken inside the poller's UI update, so a device switch cannot
                // interleave with writing values for the old device.
                lock (this)
                {
                    _DevbaseRef = value;
                    if (_DevbaseRef == null)
                    {
                        if (this.CommPrptyThreadObj != null)
                        {
                            this.CommPrptyThreadObj.Abort();
                            this.CommPrptyThreadObj = null;
                        }
                        // Blanks the values so nothing from the previous device remains on screen.
                        foreach (ListViewItem lvi in this.Items) lvi.SubItems[1].Text = string.Empty;
                    }
                    else
                    {
                        if (this.CommPrptyThreadObj != null)
                        {
                            this.CommPrptyThreadObj.Abort();
                            this.CommPrptyThreadObj = null;
                        }
                        foreach (ListViewItem lvi in this.Items) lvi.SubItems[1].Text = string.Empty;
                        // The device is passed as the thread argument, so each thread keeps its
                        // own reference and can later compare it with _DevbaseRef to discard late
                        // results.
                        this.CommPrptyThreadObj = new Thread(new ParameterizedThreadStart(CommPrptyThread));
                        // As a background thread, it does not keep the process alive after the
                        // main window exits.
                        this.CommPrptyThreadObj.IsBackground = true;
                        this.CommPrptyThreadObj.Priority = ThreadPriority.Normal;
                        this.CommPrptyThreadObj.Start(_DevbaseRef);
                    }
                }
            }
        }

        private Thread CommPrptyThreadObj = null;

        /// <summary>
        /// Loops forever; it ends only when the DevbaseRef setter stops it or the process exits.
        /// </summary>
        private void CommPrptyThread(Object dev)
        {
            CDeviceBase devbase = dev as CDeviceBase;
            // Devices that do not use SNMP are never polled, so their values stay blank.
            if (devbase.NetType != NetTypes.SNMP)
            {
                lock (this) this.CommPrptyThreadObj = null;
                return;
            }

            // Sleep for 100 milliseconds before querying the device
            System.Threading.Thread.Sleep(100);

            // Create a pdu object
            SnmpPDU pdu = new SnmpPDU();
            // Use the udp port and address of the target to send the PDU
            IPAddress address;
            if (!IPAddress.TryParse(devbase.NetAddress, out address))
            {
                lock (this) this.CommPrptyThreadObj = null;
                return;
            }
            pdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(address, 161);
            pdu.Command = SnmpAPI.GET_REQ_MSG;
            // Adds one null binding per row in row order, so binding i of the response maps to row
            // i.
            for (int i = 0; i < this.Items.Count; i++)
            {
                pdu.AddNull(((VariableSnmpVar)this.Items[i].SubItems[1].Tag).FullSnmpOid);
            }
            for(;;)
            {
                // Set the reqid to zero and set the community string
                SnmpPDU eachPdu = null;
                // Reqid is reset and the read community re-read on every round, so a changed
                // ROCommunity takes effect on the next request.
                pdu.Reqid = 0;
                pdu.Community = devbase.ROCommunity;

                // Send the request and wait for the response
                eachPdu = CAppKernel.AppKernel.SyncSendSnmpPdu(pdu);

                // Works as a one-pass check: a null response, or one whose binding count differs
                // from the request, skips the update for this round.
                while (eachPdu != null)
                {
                    // Retrieve and display the response variable bindings
                    // We assume that response variable bindings are in the same
                    // order that was presented in a request.
                    if (eachPdu.VariableBindings.Count != pdu.VariableBindings.Count) break;
                    try
                    {
                        // Invoke runs the update on the UI thread and blocks this thread until it
                        // finishes.
                        this.Invoke((MethodInvoker)delegate
                        {
                          lock (this)
                          {
                            // Results from a device that is no longer selected are dropped.
                            if (devbase != _DevbaseRef) return;
                            // With six rows, vbilen is 5: rows 0 to 4 show the variable's
                            // ToString, and row 5 (sysUpTime) shows its long value formatted by
                            // DProcess.GetUptimeString.
                            int vbilen = pdu.VariableBindings.Count - 1;
                            for (int i = 0; i < vbilen; i++)
                            {
                                Items[i].SubItems[1].Text = ((SnmpVar)eachPdu.GetVariable(i)).ToString();
                            }
                            Items[vbilen].SubItems[1].Text = DProcess.GetUptimeString((long)eachPdu.GetVariable(vbilen).VarObject);
                          }
                        });
                    }
                    catch (System.Exception err)
                    {
                        // Any failure during the UI update only writes its Source to the console,
                        // and polling continues.
                        Console.Write(err.Source);
                    }
                    break;
                } // end while

                // Together with the 100 ms delay before the first request, this sets the refresh
                // rate to about one round per second, plus the time the synchronous send takes.
                Thread.Sleep(1000);
            }
        }

    }
}
