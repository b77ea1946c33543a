/*
 * Shows one row of alarm settings for a single SNMP variable: a deadband, four thresholds and an
 * enable flag. It reads them from a device and writes edited values back. reflash builds seven
 * OIDs by adding an index suffix from objectID to fixed base OIDs, sends one GET, fills the boxes
 * and check box, and caches the raw values in dialoginfo. buttonOK_Click parses the boxes,
 * compares them with the cache and queues a SET holding the changed bindings. ThreadPoolSetValue
 * sends that SET on a worker thread, waits, then re-reads on the UI thread, so a successful
 * reflash must come before any save.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using quarania.solviza.common;
using adventnet.snmp.snmp2;
using System.Net;

namespace VDevs.Model
{
    /// <summary>
    /// UserControl laid out as one horizontal row (703 by 40 in the designer code); an instance
    /// built by the bool constructor serves as a caption row instead.
    /// </summary>
    public class CVarAlarmCollection : UserControl
    {
        #region Localized Variables

        #region Variables NOT to be repaired

        /// <summary>
        /// Device and variable are passed to the CnmsVarAlarmInfo constructor on every reflash;
        /// nothing else here reads them.
        /// </summary>
        public CDeviceBase cDeviceBase;
        public VariableSnmpVar variableSnmpVar;
        
        #endregion

       

        /// <summary>
        /// 用于读AlarmStatust PDU称为dialoginfo
        /// </summary>
        CDialogVarAlarm.CnmsVarAlarmInfo dialoginfo;
        /// <summary>
        /// Index source for all seven alarm OIDs: its component count and its text are appended to
        /// each base OID in reflash.
        /// </summary>
        SnmpOID objectID; //当前建议使用的oid，而非以前的CurrentObjectID
        
        /// <summary>
        /// Base column OIDs; each full per-variable OID is a base plus the index suffix built in
        /// reflash.
        /// </summary>
        private static string AlarmSatOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.3";
        private static string AlarmEnOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.2";
        private static string DeadBOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.8";
        private static string HIHIOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.4";
        private static string HIOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.5";
        private static string LOOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.6";
        private static string LOLOOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.7";
        /// <summary>
        /// Per-instance OIDs, null until reflash runs; buttonOK_Click builds the SET from them, so
        /// it relies on an earlier read.
        /// </summary>
        SnmpOID AlarmSatOid;
        SnmpOID AlarmEnOid;
        SnmpOID DeadBOid;
        SnmpOID HIHIOid;
        SnmpOID HIOid;
        SnmpOID LOOid;

        private Label labelName;//显示采集名
        SnmpOID LOLOOid ;
        private CheckBox checkBoxHIHI;
        private TextBox textBoxDeadB;
        private TextBox textBoxLOLO;
        private TextBox textBoxLO;
        private TextBox textBoxHI;
        private TextBox textBoxHIHI;
        private Button buttonOK;


        private System.ComponentModel.IContainer components;//必要
        #endregion
        /// <summary>
        /// Static, so one value gates saving for every instance; 0 makes buttonOK_Click show the
        /// authNotify message and return before anything is sent.
        /// </summary>
        public static int setDeviceAuth = 1;
        #region Visual Controls Programming
        public void setLabel1Text(string lablestring)
        {

        }
        
        /// <summary>
        /// Message texts keyed by short ids, filled in Chinese by initLanHash and replaced with
        /// English by enalbeEN; instances from the bool constructor leave it empty.
        /// </summary>
        Hashtable languageHash = new Hashtable();
        //构造子
        public CVarAlarmCollection(string pName, 
            CDeviceBase dev, 
            VariableSnmpVar varinfo, 
            SnmpOID pObjectID,
            string title, bool isVarRO)
        {
            InitializeComponent();
            initLanHash();
            cDeviceBase = dev;
            variableSnmpVar = varinfo;
            objectID = pObjectID;
            this.Text += title;
            // The button stays disabled until reflash completes a full read, so a save can't start
            // before dialoginfo and the OIDs exist.
            this.buttonOK.Enabled = false;
            labelName.Text = pName;
            if (ClsLanguageExmp.isEn)
            {
                enalbeEN();
            }

        }
        /// <summary>
        /// The argument is not read; this constructor only builds a caption row through isHeader.
        /// </summary>
        public CVarAlarmCollection(bool istrue)
        {
            InitializeComponent();
            isHeader();
        }
        /// <summary>
        /// 用于再次读AlarmStatust PDU称为dialoginfo
        /// </summary>
        public void reflash()
        {
            // A new info object on each call, so values cached by an earlier read are replaced.
            dialoginfo = new CDialogVarAlarm.CnmsVarAlarmInfo(cDeviceBase, variableSnmpVar);
            if (dialoginfo != null)
            {
                #region Initialization and Execution
                // Suffix is a dot, the number of components in objectID, then objectID's text; if
                // objectID has three components and prints as ".5.6.7", the suffix is ".3.5.6.7"
                // and HIHI becomes ".1.3.6.1.4.1.17409.1.1.1.1.4.3.5.6.7".
                string strtemp = '.' + objectID.ToIntArray().Length.ToString() + objectID.ToString();
                AlarmSatOid = new SnmpOID(AlarmSatOidStr + strtemp);
                AlarmEnOid = new SnmpOID(AlarmEnOidStr + strtemp);
                DeadBOid = new SnmpOID(DeadBOidStr + strtemp);
                HIHIOid = new SnmpOID(HIHIOidStr + strtemp);
                HIOid = new SnmpOID(HIOidStr + strtemp);
                LOOid = new SnmpOID(LOOidStr + strtemp);
                LOLOOid = new SnmpOID(LOLOOidStr + strtemp);

                CDialogVarAlarm.CnmsVarAlarmInfo _dialoginfo = dialoginfo;

                // Pauses the calling thread for 100 ms before the GET; called from the UI thread,
                // the control is unresponsive for that time.
                System.Threading.Thread.Sleep(100);
                try
                {
                    SnmpPDU sendPDU;
                    sendPDU = new SnmpPDU();
                    sendPDU.ProtocolOptions = new UDPProtocolOptions(
                        IPAddress.Parse(_dialoginfo.NetAddress), 161);
                    // One GET with the read-only community; the order of the AddNull calls fixes
                    // the response indexes 0 to 6 read below.
                    sendPDU.Command = SnmpAPI.GET_REQ_MSG;
                    sendPDU.Community = _dialoginfo.ROCommunity;
                    sendPDU.AddNull(AlarmEnOid);
                    sendPDU.AddNull(DeadBOid);
                    sendPDU.AddNull(HIHIOid);
                    sendPDU.AddNull(HIOid);
                    sendPDU.AddNull(LOOid);
                    sendPDU.AddNull(LOLOOid);
                    sendPDU.AddNull(AlarmSatOid);



                    SnmpPDU respPDU = CViewDevBase.pduSever.SyncSendSnmpPdu(sendPDU);
                    // A missing, error-flagged or short response returns without touching the
                    // boxes or enabling the button.
                    if (respPDU == null) { return; }
                    if (respPDU.Errstat != 0)
                    {
                        return;
                    }

                    if (respPDU.VariableBindings.Count != sendPDU.VariableBindings.Count)
                    {
                        return;
                    }
                    this.SuspendLayout();
                    // Enable is the first byte of the returned octet string; the check box
                    // reflects only bit 8, so a value of 0x0B shows checked.
                    _dialoginfo.AlarmEn = respPDU.GetVariable(0).ToBytes()[0];
                    checkBoxHIHI.Checked = (_dialoginfo.AlarmEn & 8) != 0;

                    // The raw integer is cached for change detection in buttonOK_Click, while the
                    // box shows the text formatted by VarTagInfo.
                    _dialoginfo.DeadB = (int)respPDU.GetVariable(1).ToValue();
                    textBoxDeadB.Text = _dialoginfo.VarTagInfo.ToFmtdIntWithoutUnit(respPDU.GetVariableBinding(1));

                    _dialoginfo.HIHI = (int)respPDU.GetVariable(2).ToValue();
                    textBoxHIHI.Text = _dialoginfo.VarTagInfo.ToFmtdIntWithoutUnit(respPDU.GetVariableBinding(2));

                    _dialoginfo.HI = (int)respPDU.GetVariable(3).ToValue();
                    textBoxHI.Text = _dialoginfo.VarTagInfo.ToFmtdIntWithoutUnit(respPDU.GetVariableBinding(3));

                    _dialoginfo.LO = (int)respPDU.GetVariable(4).ToValue();
                    textBoxLO.Text = _dialoginfo.VarTagInfo.ToFmtdIntWithoutUnit(respPDU.GetVariableBinding(4));

                    _dialoginfo.LOLO = (int)respPDU.GetVariable(5).ToValue();
                    textBoxLOLO.Text = _dialoginfo.VarTagInfo.ToFmtdIntWithoutUnit(respPDU.GetVariableBinding(5));

                    int alarmStatus = (int)respPDU.GetVariable(6).ToValue();

                    this.ResumeLayout();
                }
                catch (Exception)
                {
                    // Any exception from the request or the parsing leaves the button disabled.
                    return;
                }
                #endregion
                // Reached only after every value was read and shown.
                buttonOK.Enabled = true;
            }
        }

#endregion

        #region Dispose
        /// <summary>
        /// Releases the designer components when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxHIHI = new System.Windows.Forms.CheckBox();
            this.textBoxDeadB = new System.Windows.Forms.TextBox();
            this.textBoxLOLO = new System.Windows.Forms.TextBox();
            this.textBoxLO = new System.Windows.Forms.TextBox();
            this.textBoxHI = new System.Windows.Forms.TextBox();
            this.textBoxHIHI = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBoxHIHI
            // 
            this.checkBoxHIHI.AutoSize = true;
            this.checkBoxHIHI.Location = new System.Drawing.Point(519, 12);
            this.checkBoxHIHI.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxHIHI.Name = "checkBoxHIHI";
            this.checkBoxHIHI.Size = new System.Drawing.Size(59, 19);
            this.checkBoxHIHI.TabIndex = 11;
            this.checkBoxHIHI.Text = "使能";
            this.checkBoxHIHI.UseVisualStyleBackColor = true;
            // 
            // textBoxDeadB
            // 
            this.textBoxDeadB.Location = new System.Drawing.Point(451, 7);
            this.textBoxDeadB.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDeadB.MaxLength = 8;
            this.textBoxDeadB.Name = "textBoxDeadB";
            this.textBoxDeadB.Size = new System.Drawing.Size(60, 25);
            this.textBoxDeadB.TabIndex = 10;
            // 
            // textBoxLOLO
            // 
            this.textBoxLOLO.Location = new System.Drawing.Point(375, 7);
            this.textBoxLOLO.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxLOLO.MaxLength = 8;
            this.textBoxLOLO.Name = "textBoxLOLO";
            this.textBoxLOLO.Size = new System.Drawing.Size(60, 25);
            this.textBoxLOLO.TabIndex = 9;
            // 
            // textBoxLO
            // 
            this.textBoxLO.Location = new System.Drawing.Point(299, 7);
            this.textBoxLO.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxLO.MaxLength = 8;
            this.textBoxLO.Name = "textBoxLO";
            this.textBoxLO.Size = new System.Drawing.Size(60, 25);
            this.textBoxLO.TabIndex = 8;
            // 
            // textBoxHI
            // 
            this.textBoxHI.Location = new System.Drawing.Point(223, 7);
            this.textBoxHI.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHI.MaxLength = 8;
            this.textBoxHI.Name = "textBoxHI";
            this.textBoxHI.Size = new System.Drawing.Size(60, 25);
            this.textBoxHI.TabIndex = 7;
            // 
            // textBoxHIHI
            // 
            this.textBoxHIHI.Location = new System.Drawing.Point(147, 7);
            this.textBoxHIHI.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHIHI.MaxLength = 8;
            this.textBoxHIHI.Name = "textBoxHIHI";
            this.textBoxHIHI.Size = new System.Drawing.Size(60, 25);
            this.textBoxHIHI.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(632, 8);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(67, 25);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(3, 10);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(63, 15);
            this.labelName.TabIndex = 13;
            this.labelName.Text = "unknown";
            // 
            // CVarAlarmCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxHIHI);
            this.Controls.Add(this.textBoxDeadB);
            this.Controls.Add(this.textBoxLOLO);
            this.Controls.Add(this.textBoxHIHI);
            this.Controls.Add(this.textBoxLO);
            this.Controls.Add(this.textBoxHI);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CVarAlarmCollection";
            this.Size = new System.Drawing.Size(703, 40);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Default Chinese message table, filled by the main constructor before enalbeEN may
        /// replace it.
        /// </summary>
        private void initLanHash()
        {
            languageHash.Add("lengthWrong", "变量绑定列表长度错误！");
            languageHash.Add("authNotify", "您所在用户组无权修改参数！");
            languageHash.Add("Invalid value", "无效参数值！");
        }
        private void iniEnglishtLanHash()
        {
            // Cleared first because Hashtable.Add throws on a key that already exists.
            languageHash.Clear();
            languageHash.Add("lengthWrong", "Variables length wrong！");
            languageHash.Add("authNotify", "Your user group has no right to modify the parameters！");
            languageHash.Add("Invalid value", "Invalid value");
        }

        /// <summary>
        /// Runs on a thread-pool thread, so UI changes go through Invoke to run on the control's
        /// thread; a state that isn't an SnmpPDU only re-enables the button.
        /// </summary>
        private void ThreadPoolSetValue(object state)
        {
            if (state == null)
            {
                this.Invoke(new MethodInvoker(delegate { buttonOK.Enabled = true; }));
                return;
            }
            if (state.GetType() != typeof(SnmpPDU))
            {
                this.Invoke(new MethodInvoker(delegate { buttonOK.Enabled = true; }));
                return;
            }
            SnmpPDU toSend = (SnmpPDU)state;
            // Blocks this worker until the SET returns; the response is not inspected.
            CViewDevBase.pduSever.SyncSendSnmpPdu(toSend);
            // Fixed 8-second wait before the re-read, so the button stays disabled for at least
            // that long after a save.
            System.Threading.Thread.Sleep(8000);
            // Re-reads the device so the boxes show what it now holds, then allows another save.
            this.Invoke(new MethodInvoker(delegate { reflash(); buttonOK.Enabled = true; }));
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (setDeviceAuth == 0)
            {
                MessageBox.Show((string)languageHash["authNotify"], "Warn", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Stays disabled for the whole save; ThreadPoolSetValue or the catch below re-enables
            // it.
            buttonOK.Enabled = false;

            sbyte AlarmEn = 0;
            int curval = 0;
            int deadB = 0;
            int hihi = 0;
            int hi = 0;
            int lo = 0;
            int lolo = 0;


            try
            {
                // Checked writes 15 (bits 1, 2, 4 and 8 set), unchecked writes 0.
                if (checkBoxHIHI.Checked)
                {
                    AlarmEn = 15;
                }
                // With formatting on, each box holds a scaled decimal that is converted back to
                // the device integer with FormatCoff; otherwise the text must already be an
                // integer. A parse failure in any box jumps to the catch, and nothing is sent.
                if (dialoginfo.VarTagInfo.VarInfo.IsFormatEnable)
                {
                    deadB = ConvertDoubleToInteger(textBoxDeadB.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                    hihi = ConvertDoubleToInteger(textBoxHIHI.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                    hi = ConvertDoubleToInteger(textBoxHI.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                    lo = ConvertDoubleToInteger(textBoxLO.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                    lolo = ConvertDoubleToInteger(textBoxLOLO.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                }
                else
                {
                    deadB = Convert.ToInt32(textBoxDeadB.Text);
                    hihi = Convert.ToInt32(textBoxHIHI.Text);
                    hi = Convert.ToInt32(textBoxHI.Text);
                    lo = Convert.ToInt32(textBoxLO.Text);
                    lolo = Convert.ToInt32(textBoxLOLO.Text);
                }

                SnmpPDU sendPDU = new SnmpPDU();
                sendPDU.ProtocolOptions = new UDPProtocolOptions(
                    IPAddress.Parse(dialoginfo.NetAddress), 161);
                // The SET uses the read-write community, unlike the GET in reflash.
                sendPDU.Command = SnmpAPI.SET_REQ_MSG;
                sendPDU.WriteCommunity = dialoginfo.RWCommunity;

                // A binding is added only where the parsed value differs from the one cached by
                // the last read.
                if (AlarmEn != dialoginfo.AlarmEn)
                {
                    sendPDU.AddVariableBinding(new SnmpVarBind(AlarmEnOid, new SnmpString(new sbyte[1] { AlarmEn })));
                }
                if (deadB != dialoginfo.DeadB)
                {
                    sendPDU.AddVariableBinding(new SnmpVarBind(DeadBOid, new SnmpInt(deadB)));
                }
                if (hihi != dialoginfo.HIHI)
                {
                    sendPDU.AddVariableBinding(new SnmpVarBind(HIHIOid, new SnmpInt(hihi)));
                }
                if (hi != dialoginfo.HI)
                {
                    sendPDU.AddVariableBinding(new SnmpVarBind(HIOid, new SnmpInt(hi)));
                }
                if (lo != dialoginfo.LO)
                {
                    sendPDU.AddVariableBinding(new SnmpVarBind(LOOid, new SnmpInt(lo)));
                }
                if (lolo != dialoginfo.LOLO)
                {
                    sendPDU.AddVariableBinding(new SnmpVarBind(LOLOOid, new SnmpInt(lolo)));
                }
                if (curval != dialoginfo.CurrVal)
                {
                    sendPDU.AddVariableBinding(new SnmpVarBind(dialoginfo.VarTagInfo.CurrentVarBind.ObjectID, new SnmpInt(curval)));
                }



                // The PDU goes to a worker thread so the UI thread doesn't block on the send or on
                // the 8-second wait.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ThreadPoolSetValue), sendPDU);
            }
            catch (Exception)
            {
                // Shows literal text rather than the table entry, then re-reads to restore the
                // device values in the boxes.
                MessageBox.Show("Invalid value");
                reflash();
                buttonOK.Enabled = true;

            }

        }

        /// <summary>
        /// Scales a typed decimal to the device integer by dividing by coff, after moving it a
        /// tenth of coff away from zero because the cast truncates toward zero. With coff 0.1,
        /// "2.5" gives (2.5+0.01)/0.1 = 25.1, so 25, and "-2.5" gives -25. Without that shift, a
        /// quotient such as 24.9999 would truncate to 24.
        /// </summary>
        private int ConvertDoubleToInteger(string str, float coff)
        {
            try
            {
                double d = Convert.ToDouble(str);
                int i;
                // Zero takes the else branch: (0 - coff/10)/coff is -0.1, which truncates to 0.
                if (d > 0)
                {
                    i = (int)((d + (double)coff / 10.0) / coff);
                }
                else
                {
                    i = (int)((d - (double)coff / 10.0) / coff);
                }
                return i;
            }
            catch (System.Exception ex)
            {
                throw (new Exception((string)languageHash["Invalid value"], ex));
            }
        }

        /// <summary>
        /// Turns the row into column captions: hides the name, check box and button, and puts fixed
        /// captions into disabled boxes.
        /// </summary>
        public void isHeader()
        {
            labelName.Visible = false;
            this.buttonOK.Visible = false;
            this.checkBoxHIHI.Visible = false;
            this.textBoxHIHI.Text = "HIHI";
            this.textBoxHI.Text = "HI";
            this.textBoxLO.Text = "LO";
            this.textBoxLOLO.Text = "LOLO";
            this.textBoxDeadB.Text = "Buffer";
            this.textBoxHIHI.Enabled = false;
            this.textBoxHI.Enabled = false;
            this.textBoxLO.Enabled = false;
            this.textBoxLOLO.Enabled = false;
            this.textBoxDeadB.Enabled = false;
        }
        /// <summary>
        /// Switches the messages and the check box and button labels to English; the main
        /// constructor calls it when ClsLanguageExmp.isEn is set.
        /// </summary>
        public void enalbeEN()
        {
            iniEnglishtLanHash();
            checkBoxHIHI.Text = "Enable";
            buttonOK.Text = "Save";
        }
    }
}
