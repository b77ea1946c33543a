/*
 * Shows the live state of one networked device over SNMP in a Windows Forms user control, and lets
 * an authorized user change a few of its settings. The constructor tags each value text box with a
 * VariableSnmpVar and fills two reusable GET PDUs from those tags: one for values and one for
 * alarm states. While the base class keeps isDeviceViewThreadRun set, DeviceViewThread fills both
 * tables and colors the DC power cells by alarm state. It then loads the value PDU into the text
 * boxes through ParseSimpleVars and colors the alarm-tracked boxes through processAlarm.
 * Double-click handlers open read-out or input dialogs and write changes with SetAgentVariables,
 * using the device's RWCommunity.
 */
namespace VDevs.Model
{
    using adventnet.snmp.snmp2;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using quarania.solviza.common;
    using quarania.solviza.devBase;
    using pduItfc;

    public class CViewWR2G600R : CViewDevBase
    {
        /// <summary>
        /// Built once in the constructor with one null binding per txtboxs entry, in the same
        /// order. ParseSimpleVars relies on the reply keeping that order.
        /// </summary>
        private readonly SnmpPDU simpleVarPdu = new SnmpPDU();
        private readonly SnmpPDU simpleVarPdu1 = new SnmpPDU();
        /// <summary>
        /// The order fixes each box's binding index. Position 2 is textBoxAGCEnable, which
        /// ParseSimpleVars shows as AGC or MGC instead of the raw value.
        /// </summary>
        private readonly TextBox[] txtboxs;
        /// <summary>
        /// Boxes whose background shows alarm state. Their order must match the bindings of
        /// trapVarPdu, because processAlarm pairs them by index.
        /// </summary>
        private readonly TextBox[] trapboxs;
        /// <summary>
        /// Holds the AlarmSatOid of each trapboxs entry rather than its value OID, so its reply
        /// carries alarm states.
        /// </summary>
        private readonly SnmpPDU trapVarPdu = new SnmpPDU();
        private IContainer components;
        private int ImageSelectFlag;
        private TextBox textBoxLevel;
        private Label label14;
        private TextBox textBoxAGCEnable;
        private Label label12;
        private TextBox textBoxMGC;
        private Label label11;
        private TextBox textBoxAGCGO;
        private Label labelAGCGO;
        private Label label2;
        private bool ReverseAttFlag;
        private PictureBox pictureBox1;
        private Label labelExtraInfo;
        private TabControl tabControlEdfa;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label1;
        private TextBox textBoxinputPower;
        private CTableView cTableViewDCPower;
        private Label label4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Label label6;
        private CTableView cTableViewTrapAddrs;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private TextBox textBoxTemp;
        private Label label5;
        private Label label7;
        private Label label10;
        private TextBox textBoxPhyAddr;
        private TextBox textBoxSN;
        private TextBox textBoxMD;
        private TextBox textBoxLID;
        private Label label9;
        private Label label8;

        public CViewWR2G600R()
        {
            this.InitializeComponent();
            // Only textBoxLID, textBoxinputPower and textBoxLevel use VariableText_DoubleClick.
            // The MGC, AGC start and AGC enable boxes get MouseDoubleClick handlers in
            // InitializeComponent instead.
            this.textBoxLID.DoubleClick += new EventHandler(this.VariableText_DoubleClick);
            this.textBoxinputPower.DoubleClick += new EventHandler(this.VariableText_DoubleClick);
            this.textBoxLevel.DoubleClick += new EventHandler(this.VariableText_DoubleClick);
            this.cTableViewTrapAddrs.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewTrapAddrs_GridCellDoubleClick);
            this.cTableViewDCPower.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewDCPower_GridCellDoubleClick);
            // Column 0 holds names and column 1 holds voltages. processAlarmTableView later reads
            // column 1's tag to build a per-row alarm OID.
            VariableSnmpVar var = this.cTableViewDCPower.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(tpPrcss.GetParamInfo("dorDCPowerName")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.DispDefLable;
            var = this.cTableViewDCPower.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(tpPrcss.GetParamInfo("dorDCPowerVoltage")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.FormatInt;
            var = this.cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIndex")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.DispDefLable;
            var = this.cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIP")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.DispDefLable;
            var = new VariableSnmpVar(tpPrcss.GetParamInfo("dorInputPower"));
            var.ExtraOidString = ".1";
            var.ToValueMode = VariableSnmpVar.ToValueModes.FormatInt;
            this.textBoxinputPower.Tag = var;
            // The keys read here must already be in trapDataForNORVETOR.paramNamesHash. A missing key
            // gives null and the constructor throws on the next line.
            CDataBasePropery.dranorixParmsTableRow row = (CDataBasePropery.dranorixParmsTableRow) trapDataForNORVETOR.paramNamesHash["AGCGoOid"];
            // This overwrites ParamMibOID on the row object held in trapDataForNORVETOR.paramNamesHash,
            // so every other user of that shared entry sees the changed OID.
            row.ParamMibOID = row.ParamOrignalOID;
            var = new VariableSnmpVar(row);
            var.ExtraOidString = ".1";
            var.ToValueMode = VariableSnmpVar.ToValueModes.FormatInt;
            this.textBoxAGCGO.Tag = var;
            // Unlike the AGC start, MGC and level rows, this row's ParamMibOID is not reset to
            // ParamOrignalOID, so it keeps whatever value the shared entry already holds.
            row = (CDataBasePropery.dranorixParmsTableRow) trapDataForNORVETOR.paramNamesHash["AGCEnalbeOid"];
            var = new VariableSnmpVar(row);
            var.ExtraOidString = ".1";
            var.ToValueMode = VariableSnmpVar.ToValueModes.FormatInt;
            this.textBoxAGCEnable.Tag = var;
            row = (CDataBasePropery.dranorixParmsTableRow) trapDataForNORVETOR.paramNamesHash["MGCOid"];
            row.ParamMibOID = row.ParamOrignalOID;
            var = new VariableSnmpVar(row);
            var.ExtraOidString = ".1";
            var.ToValueMode = VariableSnmpVar.ToValueModes.FormatInt;
            this.textBoxMGC.Tag = var;
            row = (CDataBasePropery.dranorixParmsTableRow) trapDataForNORVETOR.paramNamesHash["LevelOid"];
            row.ParamMibOID = row.ParamOrignalOID;
            var = new VariableSnmpVar(row);
            var.ExtraOidString = ".1";
            var.ToValueMode = VariableSnmpVar.ToValueModes.FormatInt;
            this.textBoxLevel.Tag = var;
            var = new VariableSnmpVar(tpPrcss.GetParamInfo("commonInternalTemperature"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.FormatInt;
            this.textBoxTemp.Tag = var;
            var = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNELogicalID"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.DispDefLable;
            this.textBoxLID.Tag = var;
            var = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNEModelNumber"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.DispDefLable;
            this.textBoxMD.Tag = var;
            var = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNESerialNumber"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.DispDefLable;
            this.textBoxSN.Tag = var;
            var = new VariableSnmpVar(tpPrcss.GetParamInfo("commonPhysAddress"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.PhysAddress;
            this.textBoxPhyAddr.Tag = var;
            // Every box listed here must already carry its Tag. Both loops below cast each Tag to
            // VariableSnmpVar and add its OID to a PDU, so a box without a tag would throw here.
            TextBox[] textBoxArray1 = new TextBox[] { this.textBoxinputPower, this.textBoxAGCGO, this.textBoxAGCEnable, this.textBoxMGC, this.textBoxTemp, this.textBoxLevel, this.textBoxLID, this.textBoxMD, this.textBoxSN, this.textBoxPhyAddr };
            this.txtboxs = textBoxArray1;
            for (int i = 0; i < this.txtboxs.Length; i++)
            {
                var = (VariableSnmpVar) this.txtboxs[i].Tag;
                this.simpleVarPdu.AddNull(((VariableSnmpVar) this.txtboxs[i].Tag).FullSnmpOid);
            }
            // Only the input power and level boxes are alarm-colored. Their AlarmSatOid values go
            // into trapVarPdu in this order.
            TextBox[] textBoxArray2 = new TextBox[] { this.textBoxinputPower, this.textBoxLevel };
            this.trapboxs = textBoxArray2;
            for (int j = 0; j < this.trapboxs.Length; j++)
            {
                var = (VariableSnmpVar) this.trapboxs[j].Tag;
                this.trapVarPdu.AddNull(((VariableSnmpVar) this.trapboxs[j].Tag).AlarmSatOid);
            }
        }

        /// <summary>
        /// Releases components, the container passed to both CTableView constructors, before the
        /// base class disposes the rest of the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loops until base.isDeviceViewThreadRun turns false. With a null device reference or an
        /// offline device, each pass only updates the status label and waits 100 ms. With an online
        /// device, each pass reads both tables, then the value PDU, then the alarm PDU, then waits
        /// 500 ms.
        /// </summary>
        protected override void DeviceViewThread()
        {
            if (this.ImageSelectFlag == 0)
            {
                CDeviceBase deviceBaseRef;
                try
                {
                    deviceBaseRef = base.DeviceBaseRef;
                }
                catch (Exception exception)
                {
                    Console.Write(exception.Source);
                }
                this.ImageSelectFlag = 1;
            }
            // One GETNEXT PDU serves both table reads. It gets the device address and read
            // community again on every pass, so a changed address is picked up on the next pass.
            SnmpPDU pdu = new SnmpPDU();
            pdu.Command = SnmpAPI.GETNEXT_REQ_MSG;
            // The prebuilt PDUs are reused on every pass, so only their command, target and
            // community are set here. Their bindings stay as the constructor added them.
            this.simpleVarPdu.Command = SnmpAPI.GET_REQ_MSG;
            this.simpleVarPdu1.Command = SnmpAPI.GET_REQ_MSG;
            this.trapVarPdu.Command = SnmpAPI.GET_REQ_MSG;
            Thread.Sleep(100);
            while (base.isDeviceViewThreadRun)
            {
                CDeviceBase deviceBaseRef = base.DeviceBaseRef;
                if (deviceBaseRef == null)
                {
                    Thread.Sleep(100);
                }
                else if (!deviceBaseRef.IsOnline)
                {
                    this.labelExtraInfo.ForeColor = Color.Red;
                    this.labelExtraInfo.Text = ClsLanguageExmp.isEn ? "Offline" : "设备下线";
                    Thread.Sleep(100);
                }
                else
                {
                    SnmpPDU pdu2;
                    this.labelExtraInfo.ForeColor = Color.LightGreen;
                    this.labelExtraInfo.Text = ClsLanguageExmp.isEn ? "Online" : "设备在线";
                    // IPAddress.Parse throws FormatException for an unparsable NetAddress, and
                    // nothing in this loop catches it.
                    pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(deviceBaseRef.NetAddress), 0xa1);
                    pdu.Community = deviceBaseRef.ROCommunity;
                    // The && short-circuits. The trap address table is read only if the DC power
                    // table read succeeded, and the value and alarm reads run only if both
                    // succeeded. When either read fails, the pass ends without the 500 ms wait.
                    if (this.cTableViewDCPower.GetCellValuesFromNet(0, 1, pdu) && this.cTableViewTrapAddrs.GetCellValuesFromNet(0, 1, pdu))
                    {
                        this.processAlarmTableView(this.cTableViewDCPower, 1);
                        // simpleVarPdu and trapVarPdu take the same ProtocolOptions object as the
                        // table PDU, so every read in a pass goes to one address.
                        this.simpleVarPdu.ProtocolOptions = pdu.ProtocolOptions;
                        this.simpleVarPdu.Community = deviceBaseRef.ROCommunity;
                        pdu2 = pduSever.SyncSendSnmpPdu(this.simpleVarPdu);
                        // A null reply leaves the text boxes showing the values from the last
                        // successful read.
                        if (pdu2 != null)
                        {
                            this.ParseSimpleVars(pdu2);
                        }
                        this.trapVarPdu.ProtocolOptions = pdu.ProtocolOptions;
                        this.trapVarPdu.Community = deviceBaseRef.ROCommunity;
                        pdu2 = pduSever.SyncSendSnmpPdu(this.trapVarPdu);
                        if (pdu2 != null)
                        {
                            this.processAlarm(pdu2);
                        }
                        Thread.Sleep(500);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one GET with one binding per row of listivew, then colors each cell in column col
        /// by the integer returned for that row. Each OID is the fixed prefix, then a dot and the
        /// component count of the row's OID, then that OID's text. For example, a three-component
        /// column OID gives row 0 a four-component OID, so its suffix starts with .4.
        /// </summary>
        private void processAlarmTableView(CTableView listivew, int col)
        {
            CDeviceBase deviceBaseRef = base.DeviceBaseRef;
            if ((deviceBaseRef != null) && deviceBaseRef.IsOnline)
            {
                int num4;
                SnmpPDU pdu = new SnmpPDU();
                pdu.Command = SnmpAPI.GET_REQ_MSG;
                UDPProtocolOptions options = new UDPProtocolOptions(IPAddress.Parse(deviceBaseRef.NetAddress), 0xa1);
                pdu.ProtocolOptions = options;
                pdu.Community = deviceBaseRef.ROCommunity;
                int count = listivew.Items.Count;
                int index = 0;
                while (index < count)
                {
                    SnmpOID oid;
                    string objectString;
                    VariableSnmpVar tag = (VariableSnmpVar) listivew.Columns[col].Tag;
                    oid = new SnmpOID(tag.MibDefinedOid + "." + (index + 1).ToString());
                    objectString = '.' + oid.ToIntArray().Length.ToString() + oid.ToString();
                    pdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.1.1.1.3" + objectString));
                    index++;
                }
                SnmpPDU pdu2 = pduSever.SyncSendSnmpPdu(pdu);
                if (pdu2 == null)
                {
                    return;
                }
                // A reply with a different binding count is dropped, so no cell changes color.
                // Otherwise binding i colors row i.
                if (pdu2.VariableBindings.Count == count)
                {
                    for (index = 0; index < count; index++)
                    {
                        ListViewItem.ListViewSubItem item = listivew[col, index];
                        num4 = (int) pdu2.GetVariable(index).ToValue();
                        // 1 gives white, 2 or 5 gives red, and 3 or 4 gives yellow. Any other
                        // value keeps the cell's current color.
                        switch (num4)
                        {
                            case 1:
                                item.BackColor = Color.White;
                                break;

                            case 2:
                            case 5:
                                item.BackColor = Color.Red;
                                break;

                            case 3:
                            case 4:
                                item.BackColor = Color.Yellow;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colors each trapboxs entry from binding i of the trapVarPdu reply, with the same
        /// value-to-color mapping as processAlarmTableView. A reply whose binding count differs
        /// from trapboxs.Length changes nothing.
        /// </summary>
        private void processAlarm(SnmpPDU inpdu)
        {
            int num3;
            if (inpdu.VariableBindings.Count == this.trapboxs.Length)
            {
                for (int i = 0; i < this.trapboxs.Length; i++)
                {
                    num3 = (int) inpdu.GetVariable(i).ToValue();
                    switch (num3)
                    {
                        case 1:
                            this.trapboxs[i].BackColor = Color.White;
                            break;

                        case 2:
                        case 5:
                            this.trapboxs[i].BackColor = Color.Red;
                            break;

                        case 3:
                        case 4:
                            this.trapboxs[i].BackColor = Color.Yellow;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Stores each reply binding as CurrentVarBind on the matching box's tag and shows its
        /// display string. The double-click handlers read CurrentVarBind later, so they act on the
        /// last successful read. A reply whose count differs from txtboxs.Length is ignored. An
        /// exception stops the loop, so the boxes after the failing one keep their old text.
        /// </summary>
        private void ParseSimpleVars(SnmpPDU inpdu)
        {
            if (inpdu.VariableBindings.Count == this.txtboxs.Length)
            {
                try
                {
                    VariableSnmpVar tag;
                    for (int i = 0; i < this.txtboxs.Length; i++)
                    {
                        tag = (VariableSnmpVar) this.txtboxs[i].Tag;
                        tag.CurrentVarBind = inpdu.GetVariableBinding(i);
                        // Index 2 is textBoxAGCEnable. A display string of exactly 0 shows MGC and
                        // anything else shows AGC. textBoxAGCEnable_MouseDoubleClick reads this
                        // text back to pick its dialog preset.
                        if (i == 2)
                        {
                            if (!tag.ToDispString(tag.CurrentVarBind).Equals("0"))
                            {
                                this.txtboxs[i].Text = "AGC";
                            }
                            else
                            {
                                this.txtboxs[i].Text = "MGC";
                            }
                        }
                        else
                        {
                            this.txtboxs[i].Text = tag.ToDispString(tag.CurrentVarBind);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Console.Write(exception.Source);
                }
            }
        }

        /// <summary>
        /// Only column 1 reacts. The cell's OID and the read community go to ShowRTVarsDialog. If
        /// that returns false, an alarm dialog opens for the cell's tag, titled with the column
        /// header text.
        /// </summary>
        private void cTableViewDCPower_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (col == 1)
            {
                VariableSnmpVar gridCellTag = this.cTableViewDCPower.GetGridCellTag(col, row);
                if (!(gridCellTag == null))
                {
                    CDeviceBase deviceBaseRef = base.DeviceBaseRef;
                    if ((deviceBaseRef != null) && deviceBaseRef.IsOnline)
                    {
                        if (!CDialogRTVars.ShowRTVarsDialog(gridCellTag.CurrentVarBind.ObjectID, IPAddress.Parse(deviceBaseRef.NetAddress), deviceBaseRef.ROCommunity, gridCellTag.VarInfo.FormatCoff))
                        {
                            using (CDialogVarAlarm alarm = new CDialogVarAlarm(deviceBaseRef, gridCellTag, this.cTableViewDCPower.Columns[col].Text, true))
                            {
                                alarm.ShowDialog(amppMAIN);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits a trap destination address in column 1, and does nothing while setDeviceAuth is 0.
        /// The input dialog starts with the cell text. A valid result is parsed as an IP address
        /// and written to the cell's current OID with the write community. An exception from
        /// parsing or from the write is shown in a message box.
        /// </summary>
        private void cTableViewTrapAddrs_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (col == 1)
            {
                VariableSnmpVar gridCellTag = this.cTableViewTrapAddrs.GetGridCellTag(col, row);
                if (!(gridCellTag == null))
                {
                    CDeviceBase deviceBaseRef = base.DeviceBaseRef;
                    if ((deviceBaseRef != null) && deviceBaseRef.IsOnline)
                    {
                        if (setDeviceAuth == 0)
                        {
                            return;
                        }
                        CDialogInputString.CInputStringValue value1 = new CDialogInputString.CInputStringValue(subitem.Text);
                        using (CDialogInputString string2 = new CDialogInputString(ClsLanguageExmp.isEn ? "Trap destination IP" : "Trap目标IP地址", " ", value1))
                        {
                            string2.ShowDialog(amppMAIN);
                        }
                        if (value1.IsValid)
                        {
                            try
                            {
                                IPAddress address = IPAddress.Parse(value1.InputString);
                                // The address bytes are converted to a signed byte array before
                                // they are wrapped in an SnmpIpAddress.
                                SnmpVarBind[] vbl = new SnmpVarBind[] { new SnmpVarBind(gridCellTag.CurrentVarBind.ObjectID, new SnmpIpAddress(AdventNetUtil.ToSByteArray(address.GetAddressBytes()))) };
                                this.SetAgentVariables(vbl, IPAddress.Parse(deviceBaseRef.NetAddress), deviceBaseRef.RWCommunity);
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, "IP地址解析错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the tag's ParamMibLabel. dorInputPower, or the other label listed, opens
        /// the realtime dialog and falls back to the alarm dialog when ShowRTVarsDialog returns
        /// false. commonNELogicalID opens a text editor and writes the new string. Any other label,
        /// or a null one, does nothing.
        /// </summary>
        private void VariableText_DoubleClick(object sender, EventArgs e)
        {
            // This is an exact type match, so a subclass of TextBox is ignored.
            if (sender.GetType() == typeof(TextBox))
            {
                TextBox box = sender as TextBox;
                VariableSnmpVar tag = (VariableSnmpVar) box.Tag;
                if (tag != null)
                {
                    CDeviceBase deviceBaseRef = base.DeviceBaseRef;
                    if ((deviceBaseRef != null) && deviceBaseRef.IsOnline)
                    {
                        string paramMibLabel = tag.VarInfo.ParamMibLabel;
                        if (paramMibLabel == null)
                        {
                            return;
                        }
                        if (!(paramMibLabel == "dorInputPower") && !(paramMibLabel == "输出电平"))
                        {
                            if (paramMibLabel != "commonNELogicalID")
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (!CDialogRTVars.ShowRTVarsDialog(tag.CurrentVarBind.ObjectID, IPAddress.Parse(deviceBaseRef.NetAddress), deviceBaseRef.ROCommunity, tag.VarInfo.FormatCoff))
                            {
                                using (CDialogVarAlarm alarm = new CDialogVarAlarm(deviceBaseRef, tag, tag.VarInfo.ParamDispText, true))
                                {
                                    alarm.ShowDialog(amppMAIN);
                                    return;
                                }
                            }
                            return;
                        }
                        // Writing the logical ID needs setDeviceAuth to be nonzero. The read-only
                        // dialogs above do not check it.
                        if (setDeviceAuth == 0)
                        {
                            return;
                        }
                        CDialogInputString.CInputStringValue fundValue = new CDialogInputString.CInputStringValue(box.Text);
                        using (CDialogInputString string2 = new CDialogInputString(ClsLanguageExmp.viewGet("逻辑ID"), " ", fundValue))
                        {
                            string2.ShowDialog(amppMAIN);
                            // The SET is skipped when the dialog result is invalid or the text is
                            // unchanged. It writes to the tag's FullSnmpOid, so unlike the other
                            // editors it does not depend on CurrentVarBind.
                            if (fundValue.IsValid && (box.Text != fundValue.InputString))
                            {
                                try
                                {
                                    SnmpVarBind bind = new SnmpVarBind(tag.FullSnmpOid, new SnmpString(fundValue.InputString));
                                    this.SetAgentVariables(new SnmpVarBind[] { bind }, IPAddress.Parse(deviceBaseRef.NetAddress), deviceBaseRef.RWCommunity);
                                    return;
                                }
                                catch (Exception exception)
                                {
                                    MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prompts for a whole number, then sends ten times that value as an SnmpInt to the OID of
        /// the last polled binding. For example, 12 becomes 120 and is sent, while 16 becomes 160,
        /// exceeds 150 and is rejected. Text that Convert.ToInt32 cannot parse, such as 1.5, also
        /// ends in the error message box.
        /// </summary>
        private void textBoxMGC_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBox box = sender as TextBox;
            VariableSnmpVar tag = (VariableSnmpVar) box.Tag;
            if (tag != null)
            {
                if (setDeviceAuth == 0)
                {
                    return;
                }
                CDialogInputString.CInputStringValue fundValue = new CDialogInputString.CInputStringValue(tag.ToFmtdIntWithoutUnit(tag.CurrentVarBind));
                using (CDialogInputString string2 = new CDialogInputString("设置MGC衰减量(单位：dB)", "请在下面的框中输入MGC衰减量( 取值范围[0,15]：", fundValue))
                {
                    string2.ShowDialog(amppMAIN);
                }
                if (fundValue.IsValid)
                {
                    try
                    {
                        int num = Convert.ToInt32(fundValue.InputString);
                        int num2 = (int) (num * 10d);
                        // The limit check applies to the scaled value, so a range of 0 to 150
                        // accepts entries from 0 through 15.
                        if ((num2 < 0) || (num2 > 150))
                        {
                            throw new Exception("MGC衰减量超出允许范围！");
                        }
                        SnmpVarBind bind = new SnmpVarBind(tag.CurrentVarBind.ObjectID, new SnmpInt(num2));
                        this.SetAgentVariables(new SnmpVarBind[] { bind }, IPAddress.Parse(base.DeviceBaseRef.NetAddress), base.DeviceBaseRef.RWCommunity);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as textBoxMGC_MouseDoubleClick, but the scaled value must fall within -100 to
        /// 0, so entries from -10 through 0 pass. For example, -3 is sent as -30, while 1 or -11 is
        /// rejected.
        /// </summary>
        private void textBoxAGCGO_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBox box = sender as TextBox;
            VariableSnmpVar tag = (VariableSnmpVar) box.Tag;
            if (tag != null)
            {
                if (setDeviceAuth == 0)
                {
                    return;
                }
                CDialogInputString.CInputStringValue fundValue = new CDialogInputString.CInputStringValue(tag.ToFmtdIntWithoutUnit(tag.CurrentVarBind));
                using (CDialogInputString string2 = new CDialogInputString("设置AGC起控值(单位：dB)", "请在下面的框中输入AGC起控值( 取值范围[-10,0]：", fundValue))
                {
                    string2.ShowDialog(amppMAIN);
                }
                if (fundValue.IsValid)
                {
                    try
                    {
                        int num = Convert.ToInt32(fundValue.InputString);
                        int num2 = (int) (num * 10d);
                        if ((num2 < -100) || (num2 > 0))
                        {
                            throw new Exception("AGC起控值超出允许范围！");
                        }
                        SnmpVarBind bind = new SnmpVarBind(tag.CurrentVarBind.ObjectID, new SnmpInt(num2));
                        this.SetAgentVariables(new SnmpVarBind[] { bind }, IPAddress.Parse(base.DeviceBaseRef.NetAddress), base.DeviceBaseRef.RWCommunity);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// The box's current text picks the preset: MGC passes 1 and AGC passes 2 to
        /// FVarValueOnOff. Any other text, including the empty text before the first read, returns
        /// without a dialog. The static FVarValueOnOff.isOked must then be 1, and the integer left
        /// in info.ch1 is written to the last polled OID.
        /// </summary>
        private void textBoxAGCEnable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBox box = sender as TextBox;
            VariableSnmpVar tag = (VariableSnmpVar) box.Tag;
            if (tag != null)
            {
                if (setDeviceAuth == 0)
                {
                    return;
                }
                intBackInfo info = new intBackInfo();
                int num = 1;
                if (!box.Text.Equals("MGC"))
                {
                    if (!box.Text.Equals("AGC"))
                    {
                        return;
                    }
                    num = 2;
                }
                using (FVarValueOnOff off = new FVarValueOnOff(info, num, true, "MGC", "AGC"))
                {
                    off.ShowDialog(this);
                }
                if (FVarValueOnOff.isOked == 1)
                {
                    int[] numArray = new int[] { 0 };
                    try
                    {
                        numArray[0] = info.ch1;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                        return;
                    }
                    // An exception from the write is swallowed here, so the user sees no message.
                    try
                    {
                        SnmpVarBind bind = new SnmpVarBind(tag.CurrentVarBind.ObjectID, new SnmpInt(numArray[0]));
                        this.SetAgentVariables(new SnmpVarBind[] { bind }, IPAddress.Parse(base.DeviceBaseRef.NetAddress), base.DeviceBaseRef.RWCommunity);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Lays out a picture, the online/offline label and a tab control with two pages. The first
        /// page holds the device values and the DC power table, and the second holds the common
        /// values and the trap address table. It also wires MouseDoubleClick for the AGC enable,
        /// MGC and AGC start boxes. Every value box is read-only, so changes go only through the
        /// double-click dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CViewWR2G600R));
            this.pictureBox1 = new PictureBox();
            this.labelExtraInfo = new Label();
            this.tabControlEdfa = new TabControl();
            this.tabPage1 = new TabPage();
            this.textBoxLevel = new TextBox();
            this.label14 = new Label();
            this.textBoxAGCEnable = new TextBox();
            this.label12 = new Label();
            this.textBoxMGC = new TextBox();
            this.label11 = new Label();
            this.textBoxAGCGO = new TextBox();
            this.labelAGCGO = new Label();
            this.cTableViewDCPower = new CTableView(this.components);
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.label4 = new Label();
            this.textBoxinputPower = new TextBox();
            this.label1 = new Label();
            this.tabPage2 = new TabPage();
            this.label10 = new Label();
            this.textBoxPhyAddr = new TextBox();
            this.textBoxSN = new TextBox();
            this.textBoxMD = new TextBox();
            this.textBoxLID = new TextBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.cTableViewTrapAddrs = new CTableView(this.components);
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.textBoxTemp = new TextBox();
            this.label5 = new Label();
            this.label2 = new Label();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.tabControlEdfa.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            base.SuspendLayout();
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Image = (Image) manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(14, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x1cf, 0x80);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.labelExtraInfo.AutoEllipsis = true;
            this.labelExtraInfo.BackColor = Color.Black;
            this.labelExtraInfo.BorderStyle = BorderStyle.FixedSingle;
            this.labelExtraInfo.FlatStyle = FlatStyle.Flat;
            this.labelExtraInfo.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labelExtraInfo.ForeColor = Color.Red;
            this.labelExtraInfo.Location = new Point(0x1e3, 0x2f);
            this.labelExtraInfo.Name = "labelExtraInfo";
            this.labelExtraInfo.Size = new Size(0xa5, 0x2d);
            this.labelExtraInfo.TabIndex = 1;
            this.tabControlEdfa.Controls.Add(this.tabPage1);
            this.tabControlEdfa.Controls.Add(this.tabPage2);
            this.tabControlEdfa.Location = new Point(14, 0x88);
            this.tabControlEdfa.Name = "tabControlEdfa";
            this.tabControlEdfa.SelectedIndex = 0;
            this.tabControlEdfa.Size = new Size(0x27e, 0x196);
            this.tabControlEdfa.TabIndex = 2;
            this.tabPage1.Controls.Add(this.textBoxLevel);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.textBoxAGCEnable);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.textBoxMGC);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.textBoxAGCGO);
            this.tabPage1.Controls.Add(this.labelAGCGO);
            this.tabPage1.Controls.Add(this.cTableViewDCPower);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.textBoxinputPower);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new Point(4, 0x19);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x276, 0x179);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "OPTRV设备参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.textBoxLevel.BackColor = Color.White;
            this.textBoxLevel.Location = new Point(0xc1, 0xa9);
            this.textBoxLevel.Name = "textBoxLevel";
            this.textBoxLevel.ReadOnly = true;
            this.textBoxLevel.Size = new Size(0x5b, 0x19);
            this.textBoxLevel.TabIndex = 0x1c;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(100, 0xac);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x52, 15);
            this.label14.TabIndex = 0x1b;
            this.label14.Text = "输出电平：";
            this.textBoxAGCEnable.BackColor = Color.White;
            this.textBoxAGCEnable.Location = new Point(0xc1, 0x61);
            this.textBoxAGCEnable.Name = "textBoxAGCEnable";
            this.textBoxAGCEnable.ReadOnly = true;
            this.textBoxAGCEnable.Size = new Size(0x5b, 0x19);
            this.textBoxAGCEnable.TabIndex = 0x1a;
            this.textBoxAGCEnable.MouseDoubleClick += new MouseEventHandler(this.textBoxAGCEnable_MouseDoubleClick);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x52, 100);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x6a, 15);
            this.label12.TabIndex = 0x19;
            this.label12.Text = "AGC控制使能：";
            this.textBoxMGC.BackColor = Color.White;
            this.textBoxMGC.Location = new Point(0xc1, 0x85);
            this.textBoxMGC.Name = "textBoxMGC";
            this.textBoxMGC.ReadOnly = true;
            this.textBoxMGC.Size = new Size(0x5b, 0x19);
            this.textBoxMGC.TabIndex = 0x18;
            this.textBoxMGC.MouseDoubleClick += new MouseEventHandler(this.textBoxMGC_MouseDoubleClick);
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x5e, 0x88);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x5b, 15);
            this.label11.TabIndex = 0x17;
            this.label11.Text = "MGC衰减量：";
            this.textBoxAGCGO.BackColor = Color.White;
            this.textBoxAGCGO.Location = new Point(0xc1, 0x3d);
            this.textBoxAGCGO.Name = "textBoxAGCGO";
            this.textBoxAGCGO.ReadOnly = true;
            this.textBoxAGCGO.Size = new Size(0x5b, 0x19);
            this.textBoxAGCGO.TabIndex = 0x16;
            this.textBoxAGCGO.MouseDoubleClick += new MouseEventHandler(this.textBoxAGCGO_MouseDoubleClick);
            this.labelAGCGO.AutoSize = true;
            this.labelAGCGO.Location = new Point(0x5e, 0x40);
            this.labelAGCGO.Name = "labelAGCGO";
            this.labelAGCGO.Size = new Size(0x5b, 15);
            this.labelAGCGO.TabIndex = 0x15;
            this.labelAGCGO.Text = "AGC启控值：";
            ListView.ColumnHeaderCollection columns = this.cTableViewDCPower.Columns;
            ColumnHeader[] values = new ColumnHeader[] { this.columnHeader5, this.columnHeader6 };
            columns.AddRange(values);
            this.cTableViewDCPower.FullRowSelect = true;
            this.cTableViewDCPower.GridLines = true;
            this.cTableViewDCPower.Location = new Point(90, 0xe3);
            this.cTableViewDCPower.Name = "cTableViewDCPower";
            this.cTableViewDCPower.OwnerDraw = true;
            this.cTableViewDCPower.Size = new Size(0x132, 0x51);
            this.cTableViewDCPower.TabIndex = 7;
            this.cTableViewDCPower.UseCompatibleStateImageBehavior = false;
            this.cTableViewDCPower.View = View.Details;
            this.columnHeader5.Text = "电源名称";
            this.columnHeader5.Width = 0xb0;
            this.columnHeader6.Text = "电源电压";
            this.columnHeader6.Width = 120;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x58, 0xd4);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x52, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "直流电源：";
            this.textBoxinputPower.BackColor = Color.White;
            this.textBoxinputPower.Location = new Point(0xc1, 0x19);
            this.textBoxinputPower.Name = "textBoxinputPower";
            this.textBoxinputPower.ReadOnly = true;
            this.textBoxinputPower.Size = new Size(0x5b, 0x19);
            this.textBoxinputPower.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x58, 0x1c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x61, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "输入光功率：";
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.textBoxPhyAddr);
            this.tabPage2.Controls.Add(this.textBoxSN);
            this.tabPage2.Controls.Add(this.textBoxMD);
            this.tabPage2.Controls.Add(this.textBoxLID);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cTableViewTrapAddrs);
            this.tabPage2.Controls.Add(this.textBoxTemp);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Location = new Point(4, 0x19);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x276, 0x179);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "HFC公共库参数";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x13c, 0xf9);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x52, 15);
            this.label10.TabIndex = 0x12;
            this.label10.Text = "物理地址：";
            this.textBoxPhyAddr.BackColor = Color.White;
            this.textBoxPhyAddr.Location = new Point(0x183, 0xf6);
            this.textBoxPhyAddr.Name = "textBoxPhyAddr";
            this.textBoxPhyAddr.ReadOnly = true;
            this.textBoxPhyAddr.Size = new Size(0x98, 0x19);
            this.textBoxPhyAddr.TabIndex = 0x11;
            this.textBoxSN.BackColor = Color.White;
            this.textBoxSN.Location = new Point(0x183, 0xd0);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new Size(0x98, 0x19);
            this.textBoxSN.TabIndex = 0x10;
            this.textBoxMD.BackColor = Color.White;
            this.textBoxMD.Location = new Point(0x183, 170);
            this.textBoxMD.Name = "textBoxMD";
            this.textBoxMD.ReadOnly = true;
            this.textBoxMD.Size = new Size(0x98, 0x19);
            this.textBoxMD.TabIndex = 15;
            this.textBoxLID.BackColor = Color.White;
            this.textBoxLID.Location = new Point(0x183, 130);
            this.textBoxLID.Name = "textBoxLID";
            this.textBoxLID.ReadOnly = true;
            this.textBoxLID.Size = new Size(0x98, 0x19);
            this.textBoxLID.TabIndex = 14;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x13c, 0xd0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x43, 15);
            this.label9.TabIndex = 13;
            this.label9.Text = "序列号：";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x13c, 0xad);
            this.label8.Name = "label8";
            this.label8.Size = new Size(52, 15);
            this.label8.TabIndex = 12;
            this.label8.Text = "型号：";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x13c, 0x85);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x44, 15);
            this.label7.TabIndex = 11;
            this.label7.Text = "逻辑ID：";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x1d, 0x20);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x81, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "Trap目标主机表：";
            ListView.ColumnHeaderCollection columns2 = this.cTableViewTrapAddrs.Columns;
            ColumnHeader[] values2 = new ColumnHeader[] { this.columnHeader7, this.columnHeader8 };
            columns2.AddRange(values2);
            this.cTableViewTrapAddrs.FullRowSelect = true;
            this.cTableViewTrapAddrs.GridLines = true;
            this.cTableViewTrapAddrs.Location = new Point(0x1f, 0x2f);
            this.cTableViewTrapAddrs.Name = "cTableViewTrapAddrs";
            this.cTableViewTrapAddrs.OwnerDraw = true;
            this.cTableViewTrapAddrs.Size = new Size(0xdd, 0x107);
            this.cTableViewTrapAddrs.TabIndex = 8;
            this.cTableViewTrapAddrs.UseCompatibleStateImageBehavior = false;
            this.cTableViewTrapAddrs.View = View.Details;
            this.columnHeader7.Text = "序号";
            this.columnHeader7.Width = 0x2b;
            this.columnHeader8.Text = "目标IP地址";
            this.columnHeader8.Width = 160;
            this.textBoxTemp.BackColor = Color.White;
            this.textBoxTemp.Location = new Point(0x183, 0x58);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new Size(0x98, 0x19);
            this.textBoxTemp.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x13c, 0x5b);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x52, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "机内温度：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x261, 0x13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x2f, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "Re.12";
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label2);
            base.Controls.Add(this.tabControlEdfa);
            base.Controls.Add(this.labelExtraInfo);
            base.Controls.Add(this.pictureBox1);
            base.Name = "CViewWR2G600R";
            base.Size = new Size(0x2c0, 0x232);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.tabControlEdfa.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
