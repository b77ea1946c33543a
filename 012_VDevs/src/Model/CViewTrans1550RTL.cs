using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using System.Threading;
using System.Net;
using quarania.solviza.devBase;
using quarania.solviza.BaseLog;
namespace VDevs.Model
{
    /// <summary>
    /// 光发射机的图形设备类
    /// </summary>
    public class CViewTrans1550RTL : CViewDevBase
    {

        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textLaserCtrMode;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Eleven boxes filled by ParseSimpleVars2 from the simpleVarPdu2 reply; index i must be
        /// the box whose Tag holds the descriptor for binding i, because the parser pairs them by
        /// position only.
        /// </summary>
        private readonly TextBox[] txtboxs;
        /// <summary>
        /// Nine boxes filled by ParseSimpleVars3, paired by position with the bindings of
        /// simpleVarPdu3 in the same way as txtboxs.
        /// </summary>
        private readonly TextBox[] txtboxs1;
        /// <summary>
        /// Six boxes whose background shows alarm status codes; the constructor builds trapVarPdu
        /// in this order and processAlarm colours box i from binding i.
        /// </summary>
        private readonly TextBox[] trapboxs;

        private TextBox textBoxAGCMode;
        private Button button2;
        private Label label21;
        private TextBox textBoxDispPhase;
        private TextBox textBoxDispGain;
        private Label label18;
        private TextBox textBoxOMI;
        private Label label7;
        private Label label6;
        /// <summary>
        /// Table of DC supplies: column 0 holds the supply names rewritten on each online poll,
        /// column 1 the voltages, and each column-1 cell's tag holds that supply's descriptor.
        /// </summary>
        private CTableView cTableViewDCPower;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private TabControl tabControlTrans;
        private TabPage tabPage1;
        private Label label4;
        private TabPage tabPage2;
        private TextBox textBoxMgtdate;
        private TextBox textBoxSN;
        private TextBox textBoxMD;
        private Label label9;
        private Label label8;
        private Button buttonReset;
        private TextBox textBoxSysTemp;
        private Label label5;
        /// <summary>
        /// Status banner that the polling loop sets to the online text in light green or the
        /// offline text in red.
        /// </summary>
        private Label labelExtraInfo;
        private PictureBox pictureBox1;
        private TextBox textBoxLaserTemp;
        private Label label1;
        private TextBox textBoxLaserBias;
        private Label label2;
        private TextBox textBoxOutput2;
        private Label label14;
        private TextBox textBoxLaserTec;
        private Label label13;
        private TextBox textBoxDispSlope;
        private Label label12;
        private TextBox textBoxRFAtt;
        private Label label11;
        private TextBox textBoxCopRFlevel;
        private Label label3;
        private TextBox textBoxInputRFlevel;
        private Label labelinputlevel;
        private Label label17;
        private TextBox textBoxSBS;
        private Label label16;
        private TextBox textBoxOutput1;
        private Label label15;
        private TextBox textBoxDispCtr;
        private Label label19;

        /// <summary>
        /// Container for designer components, created in InitializeComponent and released by
        /// Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Constructor
        /// </summary>
        public CViewTrans1550RTL()
        {
            // Must run first: every control referenced below, including the table and the text
            // boxes whose Tag is set, is created here.
            InitializeComponent();
            // Thirteen boxes share one handler, which picks its action from the parameter label in
            // the box's descriptor; boxes not wired here, such as the composite RF level and the
            // second optical output, do nothing on double-click.
            this.textBoxInputRFlevel.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxLaserTec.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxSysTemp.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxOutput1.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxLaserTemp.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxLaserBias.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxRFAtt.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxOMI.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxSBS.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxAGCMode.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxDispGain.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxDispPhase.DoubleClick += this.VariableText_DoubleClick;
            this.textBoxDispSlope.DoubleClick += this.VariableText_DoubleClick;

            // Double-clicks in the DC supply table open the live-value or alarm dialog for a
            // voltage cell.
            this.cTableViewDCPower.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewDCPower_GridCellDoubleClick);


            // Reused for each parameter; each descriptor built below is kept through the control
            // Tag or the table cell tag it is stored in.
            VariableSnmpVar varVar;

            // For each DC supply, a descriptor comes from the parameter table, a binding for its
            // OID is appended to simpleVarPdu1, and the descriptor is stored at column 1 of the
            // matching row, so binding i and row i refer to the same supply.
            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransMonitor5v"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            
            // AddNull adds a binding with no value, which is what a GET request carries; the reply
            // supplies the value in the same position.
            this.simpleVarPdu1.AddNull(varVar.FullSnmpOid);
            this.cTableViewDCPower.SetTableCellTag(1, 0, varVar);

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransMonitor12v"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            
            this.simpleVarPdu1.AddNull(varVar.FullSnmpOid);
            this.cTableViewDCPower.SetTableCellTag(1, 1, varVar);

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransMonitor24v"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            
            this.simpleVarPdu1.AddNull(varVar.FullSnmpOid);
            this.cTableViewDCPower.SetTableCellTag(1, 2, varVar);
            
            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransMonitorM5v"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            

            this.simpleVarPdu1.AddNull(varVar.FullSnmpOid);
            this.cTableViewDCPower.SetTableCellTag(1, 3, varVar);

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransMonitorM12v"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            

            this.simpleVarPdu1.AddNull(varVar.FullSnmpOid);
            this.cTableViewDCPower.SetTableCellTag(1, 4, varVar);

            // Group two: eleven values polled with simpleVarPdu2; the order of these AddNull calls
            // must equal the order of txtboxs.
            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransInputRFLevel"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxInputRFlevel.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransCompositeRFLevel"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxCopRFlevel.Tag = varVar;


            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransLaserTemperature"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxLaserTemp.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransAttenuationSet"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxRFAtt.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransLaserCurrent"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxLaserBias.Tag = varVar;


            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransAgcMode"));
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            // Displayed as text: the formatter maps the raw integer to a mode name, e.g. 2 becomes
            // cw.
            varVar.StringFormatter = new Formatter(AgcMode);
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToString;
            this.textBoxAGCMode.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransOpticalPowerOut1"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxOutput1.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransOpticalPowerOut2"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxOutput2.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransOmiSetpoint"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxOMI.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransTecCurrent"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxLaserTec.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransSBSsuppression"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu2.AddNull(varVar.FullSnmpOid);
            this.textBoxSBS.Tag = varVar;

            // Group three: nine values polled with simpleVarPdu3, in the order of txtboxs1.
            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransFiberDispersionGain"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textBoxDispGain.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransFiberDispersionPhase"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textBoxDispPhase.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransFiberDispersionSlope"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textBoxDispSlope.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransLaserOnOff"));
            // Raw 1 displays as off and 2 as on; button1_Click reads the same raw value to choose
            // what to write.
            varVar.StringFormatter = new Formatter(switchstatus);
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToString;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textLaserCtrMode.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransFiberDispersionCntl"));
            varVar.StringFormatter = new Formatter(switchstatus);
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToString;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textBoxDispCtr.Tag = varVar;


            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransSystemTemp"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToInt;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textBoxSysTemp.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransModelNumber"));
            // Model, serial number and manufacture date are displayed in hex-string form.
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToHexStr;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textBoxMD.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransSerialNum"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToHexStr;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textBoxSN.Tag = varVar;

            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransMfgDate"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToHexStr;
            this.simpleVarPdu3.AddNull(varVar.FullSnmpOid);
            this.textBoxMgtdate.Tag = varVar;

            // The reset descriptor is added to no request, so it is never polled;
            // buttonReset_Click takes only its full OID to write to.
            varVar = new VariableSnmpVar(tpPrcss.GetParamInfo("RTL1550TransResetControl"));
            varVar.ToValueMode = VariableSnmpVar.ToValueModes.ToHexStr;
            this.buttonReset.Tag = varVar;

            // These arrays must be built after the Tag assignments above, because the trap loop
            // below reads the tags through trapboxs.
            this.txtboxs1 = new TextBox[] {
                this.textBoxDispGain, this.textBoxDispPhase, this.textBoxDispSlope, this.textLaserCtrMode, this.textBoxDispCtr,
                this.textBoxSysTemp, this.textBoxMD, this.textBoxSN, this.textBoxMgtdate };

            this.txtboxs = new TextBox[] {
                this.textBoxInputRFlevel, this.textBoxCopRFlevel, this.textBoxLaserTemp, this.textBoxRFAtt, this.textBoxLaserBias,
                this.textBoxAGCMode, this.textBoxOutput1, this.textBoxOutput2, this.textBoxOMI, this.textBoxLaserTec, this.textBoxSBS };

            // The same six parameters that VariableText_DoubleClick treats as monitor-only and
            // opens the alarm dialog for.
            this.trapboxs = new TextBox[] {
                this.textBoxSysTemp, this.textBoxLaserBias, this.textBoxLaserTemp, this.textBoxInputRFlevel, this.textBoxOutput1, this.textBoxLaserTec };


            // Builds the five DC supply status requests for simpleVarPdu4 by appending .30 through
            // .34 to a fixed prefix; request i colours table row i in the polling loop, e.g. i = 2
            // gives suffix .32 for the +24V row.
            for (int i = 0; i < 5; i++)
            {
                string rowmib = "." + (i + 30).ToString();
                this.simpleVarPdu4.AddNull(new SnmpOID(".1.3.6.1.4.1.5591.1.1.1.1.3.10.1.3.6.1.4.1.23541.1.3" + rowmib));
            }


            // Builds trapVarPdu with one status OID per trapboxs entry by appending the text of
            // that box's MIB-defined OID to a fixed prefix; the cast relies on each trapboxs Tag
            // having been set to a VariableSnmpVar above.
            for (int i = 0; i < this.trapboxs.Length; i++)
            {
                varVar = (VariableSnmpVar)this.trapboxs[i].Tag;
                string str = varVar.MibDefinedOid.ToString();
                this.trapVarPdu.AddNull(new SnmpOID(".1.3.6.1.4.1.5591.1.1.1.1.3.10" + str));
            }


        }



        /// <summary>
        /// Field initializers run before the constructor body, so these request objects already
        /// exist when the constructor adds bindings to them, even though they are declared below
        /// it; each is reused on every poll, and DeviceViewThread sets only its command, address
        /// and community.
        /// </summary>
        SnmpPDU simpleVarPdu1 = new SnmpPDU();
        SnmpPDU simpleVarPdu2 = new SnmpPDU();
        SnmpPDU simpleVarPdu3 = new SnmpPDU();
        SnmpPDU simpleVarPdu4 = new SnmpPDU();

        /// <summary>
        /// Requested with GET like the others; its reply carries status codes for the six trapboxs
        /// parameters.
        /// </summary>
        SnmpPDU trapVarPdu = new SnmpPDU();
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, that is, from Dispose
            // rather than from a finalizer; the base class then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CViewTrans1550RTL));
            this.tabControlTrans = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBoxOMI = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxDispPhase = new System.Windows.Forms.TextBox();
            this.textBoxDispGain = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.textBoxAGCMode = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.textLaserCtrMode = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxDispCtr = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxInputRFlevel = new System.Windows.Forms.TextBox();
            this.labelinputlevel = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxSBS = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxOutput1 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxOutput2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxLaserTec = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxDispSlope = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxRFAtt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxCopRFlevel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLaserBias = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLaserTemp = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cTableViewDCPower = new VDevs.Model.CTableView(this.components);
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMgtdate = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxMD = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.textBoxSysTemp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelExtraInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControlTrans.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlTrans
            // 
            this.tabControlTrans.Controls.Add(this.tabPage1);
            this.tabControlTrans.Controls.Add(this.tabPage2);
            this.tabControlTrans.Location = new System.Drawing.Point(12, 129);
            this.tabControlTrans.Name = "tabControlTrans";
            this.tabControlTrans.SelectedIndex = 0;
            this.tabControlTrans.Size = new System.Drawing.Size(631, 409);
            this.tabControlTrans.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBoxOMI);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.textBoxDispPhase);
            this.tabPage1.Controls.Add(this.textBoxDispGain);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.textBoxAGCMode);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.textLaserCtrMode);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.textBoxDispCtr);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.textBoxInputRFlevel);
            this.tabPage1.Controls.Add(this.labelinputlevel);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.textBoxSBS);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.textBoxOutput1);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.textBoxOutput2);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.textBoxLaserTec);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.textBoxDispSlope);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.textBoxRFAtt);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.textBoxCopRFlevel);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBoxLaserBias);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.textBoxLaserTemp);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cTableViewDCPower);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(623, 383);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "光发射机参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBoxOMI
            // 
            this.textBoxOMI.BackColor = System.Drawing.Color.White;
            this.textBoxOMI.Location = new System.Drawing.Point(463, 216);
            this.textBoxOMI.Name = "textBoxOMI";
            this.textBoxOMI.ReadOnly = true;
            this.textBoxOMI.Size = new System.Drawing.Size(100, 21);
            this.textBoxOMI.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(356, 222);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 41;
            this.label7.Text = "OMI设置：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(356, 303);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 40;
            this.label21.Text = "色散斜率补偿：";
            // 
            // textBoxDispPhase
            // 
            this.textBoxDispPhase.BackColor = System.Drawing.Color.White;
            this.textBoxDispPhase.Location = new System.Drawing.Point(463, 270);
            this.textBoxDispPhase.Name = "textBoxDispPhase";
            this.textBoxDispPhase.ReadOnly = true;
            this.textBoxDispPhase.Size = new System.Drawing.Size(100, 21);
            this.textBoxDispPhase.TabIndex = 39;
            // 
            // textBoxDispGain
            // 
            this.textBoxDispGain.BackColor = System.Drawing.Color.White;
            this.textBoxDispGain.Location = new System.Drawing.Point(463, 243);
            this.textBoxDispGain.Name = "textBoxDispGain";
            this.textBoxDispGain.ReadOnly = true;
            this.textBoxDispGain.Size = new System.Drawing.Size(100, 21);
            this.textBoxDispGain.TabIndex = 38;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(356, 249);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(89, 12);
            this.label18.TabIndex = 37;
            this.label18.Text = "色散增益补偿：";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(532, 330);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(73, 24);
            this.button2.TabIndex = 36;
            this.button2.Text = "色散开关";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBoxAGCMode
            // 
            this.textBoxAGCMode.BackColor = System.Drawing.Color.White;
            this.textBoxAGCMode.Location = new System.Drawing.Point(463, 189);
            this.textBoxAGCMode.Name = "textBoxAGCMode";
            this.textBoxAGCMode.ReadOnly = true;
            this.textBoxAGCMode.Size = new System.Drawing.Size(100, 21);
            this.textBoxAGCMode.TabIndex = 35;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(221, 330);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(73, 24);
            this.button1.TabIndex = 34;
            this.button1.Text = "激光器开关";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textLaserCtrMode
            // 
            this.textLaserCtrMode.BackColor = System.Drawing.Color.White;
            this.textLaserCtrMode.Location = new System.Drawing.Point(153, 330);
            this.textLaserCtrMode.Name = "textLaserCtrMode";
            this.textLaserCtrMode.ReadOnly = true;
            this.textLaserCtrMode.Size = new System.Drawing.Size(51, 21);
            this.textLaserCtrMode.TabIndex = 33;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(34, 333);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(101, 12);
            this.label20.TabIndex = 32;
            this.label20.Text = "激光器开启状态：";
            // 
            // textBoxDispCtr
            // 
            this.textBoxDispCtr.BackColor = System.Drawing.Color.White;
            this.textBoxDispCtr.Location = new System.Drawing.Point(463, 330);
            this.textBoxDispCtr.Name = "textBoxDispCtr";
            this.textBoxDispCtr.ReadOnly = true;
            this.textBoxDispCtr.Size = new System.Drawing.Size(51, 21);
            this.textBoxDispCtr.TabIndex = 31;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(356, 276);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(89, 12);
            this.label19.TabIndex = 30;
            this.label19.Text = "色散相位补偿：";
            // 
            // textBoxInputRFlevel
            // 
            this.textBoxInputRFlevel.BackColor = System.Drawing.Color.White;
            this.textBoxInputRFlevel.Location = new System.Drawing.Point(153, 138);
            this.textBoxInputRFlevel.Name = "textBoxInputRFlevel";
            this.textBoxInputRFlevel.ReadOnly = true;
            this.textBoxInputRFlevel.Size = new System.Drawing.Size(100, 21);
            this.textBoxInputRFlevel.TabIndex = 29;
            // 
            // labelinputlevel
            // 
            this.labelinputlevel.AutoSize = true;
            this.labelinputlevel.Location = new System.Drawing.Point(34, 141);
            this.labelinputlevel.Name = "labelinputlevel";
            this.labelinputlevel.Size = new System.Drawing.Size(89, 12);
            this.labelinputlevel.TabIndex = 28;
            this.labelinputlevel.Text = "输入射频电平：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(356, 195);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 26;
            this.label17.Text = "AGC模式：";
            // 
            // textBoxSBS
            // 
            this.textBoxSBS.BackColor = System.Drawing.Color.White;
            this.textBoxSBS.Location = new System.Drawing.Point(153, 300);
            this.textBoxSBS.Name = "textBoxSBS";
            this.textBoxSBS.ReadOnly = true;
            this.textBoxSBS.Size = new System.Drawing.Size(100, 21);
            this.textBoxSBS.TabIndex = 25;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(34, 276);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 12);
            this.label16.TabIndex = 24;
            this.label16.Text = "激光器制冷电流：";
            // 
            // textBoxOutput1
            // 
            this.textBoxOutput1.BackColor = System.Drawing.Color.White;
            this.textBoxOutput1.Location = new System.Drawing.Point(153, 219);
            this.textBoxOutput1.Name = "textBoxOutput1";
            this.textBoxOutput1.ReadOnly = true;
            this.textBoxOutput1.Size = new System.Drawing.Size(100, 21);
            this.textBoxOutput1.TabIndex = 23;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(34, 222);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 12);
            this.label15.TabIndex = 22;
            this.label15.Text = "输出光功率1：";
            // 
            // textBoxOutput2
            // 
            this.textBoxOutput2.BackColor = System.Drawing.Color.White;
            this.textBoxOutput2.Location = new System.Drawing.Point(153, 246);
            this.textBoxOutput2.Name = "textBoxOutput2";
            this.textBoxOutput2.ReadOnly = true;
            this.textBoxOutput2.Size = new System.Drawing.Size(100, 21);
            this.textBoxOutput2.TabIndex = 21;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(34, 249);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 12);
            this.label14.TabIndex = 20;
            this.label14.Text = "输出光功率2：";
            // 
            // textBoxLaserTec
            // 
            this.textBoxLaserTec.BackColor = System.Drawing.Color.White;
            this.textBoxLaserTec.Location = new System.Drawing.Point(153, 273);
            this.textBoxLaserTec.Name = "textBoxLaserTec";
            this.textBoxLaserTec.ReadOnly = true;
            this.textBoxLaserTec.Size = new System.Drawing.Size(100, 21);
            this.textBoxLaserTec.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(34, 303);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 18;
            this.label13.Text = "SBS值：";
            // 
            // textBoxDispSlope
            // 
            this.textBoxDispSlope.BackColor = System.Drawing.Color.White;
            this.textBoxDispSlope.Location = new System.Drawing.Point(463, 297);
            this.textBoxDispSlope.Name = "textBoxDispSlope";
            this.textBoxDispSlope.ReadOnly = true;
            this.textBoxDispSlope.Size = new System.Drawing.Size(100, 21);
            this.textBoxDispSlope.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(356, 333);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 12);
            this.label12.TabIndex = 16;
            this.label12.Text = "光色散控制状态：";
            // 
            // textBoxRFAtt
            // 
            this.textBoxRFAtt.BackColor = System.Drawing.Color.White;
            this.textBoxRFAtt.Location = new System.Drawing.Point(463, 162);
            this.textBoxRFAtt.Name = "textBoxRFAtt";
            this.textBoxRFAtt.ReadOnly = true;
            this.textBoxRFAtt.Size = new System.Drawing.Size(100, 21);
            this.textBoxRFAtt.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(356, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 12);
            this.label11.TabIndex = 14;
            this.label11.Text = "射频信号衰减：";
            // 
            // textBoxCopRFlevel
            // 
            this.textBoxCopRFlevel.BackColor = System.Drawing.Color.White;
            this.textBoxCopRFlevel.Location = new System.Drawing.Point(463, 135);
            this.textBoxCopRFlevel.Name = "textBoxCopRFlevel";
            this.textBoxCopRFlevel.ReadOnly = true;
            this.textBoxCopRFlevel.Size = new System.Drawing.Size(100, 21);
            this.textBoxCopRFlevel.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(356, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "组合射频电平：";
            // 
            // textBoxLaserBias
            // 
            this.textBoxLaserBias.BackColor = System.Drawing.Color.White;
            this.textBoxLaserBias.Location = new System.Drawing.Point(153, 192);
            this.textBoxLaserBias.Name = "textBoxLaserBias";
            this.textBoxLaserBias.ReadOnly = true;
            this.textBoxLaserBias.Size = new System.Drawing.Size(100, 21);
            this.textBoxLaserBias.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 195);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "激光器偏置电流：";
            // 
            // textBoxLaserTemp
            // 
            this.textBoxLaserTemp.BackColor = System.Drawing.Color.White;
            this.textBoxLaserTemp.Location = new System.Drawing.Point(153, 165);
            this.textBoxLaserTemp.Name = "textBoxLaserTemp";
            this.textBoxLaserTemp.ReadOnly = true;
            this.textBoxLaserTemp.Size = new System.Drawing.Size(100, 21);
            this.textBoxLaserTemp.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "激光器温度：";
            // 
            // cTableViewDCPower
            // 
            this.cTableViewDCPower.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.cTableViewDCPower.FullRowSelect = true;
            this.cTableViewDCPower.GridLines = true;
            this.cTableViewDCPower.Location = new System.Drawing.Point(146, 19);
            this.cTableViewDCPower.Name = "cTableViewDCPower";
            this.cTableViewDCPower.OwnerDraw = true;
            this.cTableViewDCPower.Size = new System.Drawing.Size(278, 104);
            this.cTableViewDCPower.TabIndex = 7;
            this.cTableViewDCPower.UseCompatibleStateImageBehavior = false;
            this.cTableViewDCPower.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "电源名称";
            this.columnHeader5.Width = 141;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "电源电压";
            this.columnHeader6.Width = 125;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "直流电源：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.textBoxMgtdate);
            this.tabPage2.Controls.Add(this.textBoxSN);
            this.tabPage2.Controls.Add(this.textBoxMD);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.buttonReset);
            this.tabPage2.Controls.Add(this.textBoxSysTemp);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(623, 383);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "HFC公共库参数";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(142, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "生产日期：";
            // 
            // textBoxMgtdate
            // 
            this.textBoxMgtdate.BackColor = System.Drawing.Color.White;
            this.textBoxMgtdate.Location = new System.Drawing.Point(232, 172);
            this.textBoxMgtdate.Name = "textBoxMgtdate";
            this.textBoxMgtdate.ReadOnly = true;
            this.textBoxMgtdate.Size = new System.Drawing.Size(152, 21);
            this.textBoxMgtdate.TabIndex = 17;
            // 
            // textBoxSN
            // 
            this.textBoxSN.BackColor = System.Drawing.Color.White;
            this.textBoxSN.Location = new System.Drawing.Point(232, 135);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(152, 21);
            this.textBoxSN.TabIndex = 16;
            // 
            // textBoxMD
            // 
            this.textBoxMD.BackColor = System.Drawing.Color.White;
            this.textBoxMD.Location = new System.Drawing.Point(232, 102);
            this.textBoxMD.Name = "textBoxMD";
            this.textBoxMD.ReadOnly = true;
            this.textBoxMD.Size = new System.Drawing.Size(152, 21);
            this.textBoxMD.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(142, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "序列号：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(142, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "型号：";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(232, 239);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(104, 28);
            this.buttonReset.TabIndex = 10;
            this.buttonReset.Text = "重新启动光发机";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // textBoxSysTemp
            // 
            this.textBoxSysTemp.BackColor = System.Drawing.Color.White;
            this.textBoxSysTemp.Location = new System.Drawing.Point(232, 69);
            this.textBoxSysTemp.Name = "textBoxSysTemp";
            this.textBoxSysTemp.ReadOnly = true;
            this.textBoxSysTemp.Size = new System.Drawing.Size(152, 21);
            this.textBoxSysTemp.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(142, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "机内温度：";
            // 
            // labelExtraInfo
            // 
            this.labelExtraInfo.AutoEllipsis = true;
            this.labelExtraInfo.BackColor = System.Drawing.Color.Black;
            this.labelExtraInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExtraInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelExtraInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelExtraInfo.ForeColor = System.Drawing.Color.Red;
            this.labelExtraInfo.Location = new System.Drawing.Point(467, 40);
            this.labelExtraInfo.Name = "labelExtraInfo";
            this.labelExtraInfo.Size = new System.Drawing.Size(164, 62);
            this.labelExtraInfo.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(449, 104);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // CViewTrans1550RTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelExtraInfo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabControlTrans);
            this.Name = "RTL1550Transmitter";
            this.Size = new System.Drawing.Size(659, 549);
            this.tabControlTrans.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// 此视图对应的监视线程
        /// </summary>
        protected override void DeviceViewThread()
        {
            // All five requests are reads; the command is set once before the loop because nothing
            // else in this class changes it.
            this.simpleVarPdu1.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            this.simpleVarPdu2.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            this.simpleVarPdu3.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            this.simpleVarPdu4.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            this.trapVarPdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;

            // Waits 100 ms before the first poll.
            Thread.Sleep(100);        
            // Runs until the base view clears isDeviceViewThreadRun; each pass either waits one
            // second when there is no device or the device is offline, or attempts the request
            // chain.
            while (this.isDeviceViewThreadRun)
            {
                // The device reference is read once, so the checks and the address used in this
                // pass come from the same object even if the property changes meanwhile.
                CDeviceBase tmpref = this.DeviceBaseRef;
                if (tmpref == null)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                else if (!(tmpref.IsOnline))
                {
                    this.labelExtraInfo.ForeColor = Color.Red;
                    this.labelExtraInfo.Text = (ClsLanguageExmp.isEn==true)?"Offline":"设备下线";
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    this.labelExtraInfo.ForeColor = Color.LightGreen;
                    this.labelExtraInfo.Text = (ClsLanguageExmp.isEn == true) ? "Online" : "设备在线";

                    // Row names are rewritten on every online pass; rows 0 to 4 match the bindings
                    // of simpleVarPdu1 and the status suffixes .30 to .34.
                    this.cTableViewDCPower.SetGridCellText(0, 0, "+5V");
                    this.cTableViewDCPower.SetGridCellText(0, 1, "+12V");
                    this.cTableViewDCPower.SetGridCellText(0, 2, "+24V");
                    this.cTableViewDCPower.SetGridCellText(0, 3, "-5V");
                    this.cTableViewDCPower.SetGridCellText(0, 4, "-12V");

                    // Port 161 is the standard SNMP agent port; the other four requests reuse this
                    // options object, so the device address is set in one place per pass.
                    this.simpleVarPdu1.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(tmpref.NetAddress), 161);
                    this.simpleVarPdu1.Community = tmpref.ROCommunity;
                    //使用CViewDevBase里的SyncSending线程。

                    SnmpPDU solviza_pdu1 = CViewDevBase.pduSever.SyncSendSnmpPdu(this.simpleVarPdu1);

                    // Each later request is sent only if the previous reply was not null, so a
                    // failed step skips the rest of the chain and the loop starts again with
                    // simpleVarPdu1. A null reply here leads straight to the next pass with no
                    // pause, while a pass that gets every reply sleeps 8 seconds in total across
                    // its steps.
                    if (solviza_pdu1 != null)
                    {
                        ParseSimpleVars1(solviza_pdu1);
                        System.Threading.Thread.Sleep(1500);

                        this.simpleVarPdu2.ProtocolOptions = this.simpleVarPdu1.ProtocolOptions;
                        this.simpleVarPdu2.Community = tmpref.ROCommunity;

                        SnmpPDU solviza_pdu2 = CViewDevBase.pduSever.SyncSendSnmpPdu(this.simpleVarPdu2);

                        if (solviza_pdu2 != null)
                        {
                            ParseSimpleVars2(solviza_pdu2);
                            System.Threading.Thread.Sleep(1500);




                            this.simpleVarPdu3.ProtocolOptions = this.simpleVarPdu1.ProtocolOptions;
                            this.simpleVarPdu3.Community = tmpref.ROCommunity;
                            SnmpPDU solviza_pdu3 = CViewDevBase.pduSever.SyncSendSnmpPdu(this.simpleVarPdu3);

                            if (solviza_pdu3 != null)
                            {
                                ParseSimpleVars3(solviza_pdu3);
                                System.Threading.Thread.Sleep(2000);



                                this.simpleVarPdu4.ProtocolOptions = this.simpleVarPdu1.ProtocolOptions;
                                this.simpleVarPdu4.Community = tmpref.ROCommunity;
                                SnmpPDU solviza_pdu4 = CViewDevBase.pduSever.SyncSendSnmpPdu(this.simpleVarPdu4);

                                if (solviza_pdu4 != null)
                                {
                                    // Colour rule shared with processAlarm: 1 gives white, 2 and 5
                                    // give red, 3 and 4 give yellow; any other code leaves the
                                    // cell colour as it was after the last pass.
                                    for (int ivar = 0; ivar < 5; ivar++)
                                    {
                                        ListViewItem.ListViewSubItem ref_sub = this.cTableViewDCPower[1, ivar];
                                        int tmpint = (int)solviza_pdu4.GetVariable(ivar).ToValue();
                                        switch (tmpint)
                                        {
                                            case 1:
                                                ref_sub.BackColor = Color.White;
                                                break;
                                            case 2:
                                                ref_sub.BackColor = Color.Red;
                                                break;
                                            case 3:
                                                ref_sub.BackColor = Color.Yellow;
                                                break;
                                            case 4:
                                                ref_sub.BackColor = Color.Yellow;
                                                break;
                                            case 5:
                                                ref_sub.BackColor = Color.Red;
                                                break;
                                            default:
                                                break;
                                        }
                                    }


                                    // The six alarm statuses are fetched last, after a further 2
                                    // s, and processAlarm applies them to the text boxes.
                                    Thread.Sleep(2000);
                                    this.trapVarPdu.ProtocolOptions = this.simpleVarPdu1.ProtocolOptions;
                                    this.trapVarPdu.Community = tmpref.ROCommunity;
                                    SnmpPDU solviza_trappdu = CViewDevBase.pduSever.SyncSendSnmpPdu(this.trapVarPdu);

                                    if (solviza_trappdu != null)
                                    {
                                        this.processAlarm(solviza_trappdu);
                                        Thread.Sleep(1000);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Formatter for the AGC mode: 0 is undefined, 1 manual, 2 cw, 3 video, and any other
        /// integer InvalidMode; the set dialog accepts only 1 to 3.
        /// </summary>
        private static String AgcMode(Int32 value)
        {
            switch (value)
            {
                case 0:
                    return "undefined";
                case 1:
                    return "manual";
                case 2:
                    return "cw";
                case 3:
                    return "video";
                default:
                    return "InvalidMode";
            }
        }



        /// <summary>
        /// Formatter for the laser and dispersion switch states: 1 is off, 2 is on, and anything
        /// else undefined; the toggle buttons flip between the same two codes.
        /// </summary>
        private static String switchstatus(Int32 value)
        {
            switch (value)
            {

                case 1:
                    return "off";
                case 2:
                    return "on";
                default:
                    return "undefined";

            }
        }

        /// <summary>
        /// Colours each trapboxs entry from the status code at the same position in the reply; a
        /// reply whose binding count is not six is ignored, so no box changes colour.
        /// </summary>
        private void processAlarm(SnmpPDU inpdu)
        {
            if (inpdu.VariableBindings.Count != this.trapboxs.Length)
                return;

            for (Int32 i = 0; i < this.trapboxs.Length; i++)
            {
                int tmpint = (int)inpdu.GetVariable(i).ToValue();
                switch (tmpint)
                {
                    case 1:
                        this.trapboxs[i].BackColor = Color.White;
                        break;
                    case 2:
                        this.trapboxs[i].BackColor = Color.Red;
                        break;
                    case 3:
                        this.trapboxs[i].BackColor = Color.Yellow;
                        break;
                    case 4:
                        this.trapboxs[i].BackColor = Color.Yellow;
                        break;
                    case 5:
                        this.trapboxs[i].BackColor = Color.Red;
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Fills the voltage column from the simpleVarPdu1 reply, provided the reply has as many
        /// bindings as the request; otherwise nothing is updated. Each raw integer is in tenths of
        /// a volt, so 52 is displayed as 5.2V and -120 as -12.0V.
        /// </summary>
        private void ParseSimpleVars1(SnmpPDU inpdu)
        {
            if (inpdu.VariableBindings.Count != this.simpleVarPdu1.VariableBindings.Count)
                return;

            try
            {
                float tmpfloat;
                Int32 tmpint;
                VariableSnmpVar ref_parser;
                Int32 loopcount = inpdu.VariableBindings.Count;
                for (Int32 i = 0; i < loopcount; i++)
                {
                    // The reply binding is stored in the row's descriptor, so the double-click
                    // dialogs use the OID from the last poll.
                    ref_parser = this.cTableViewDCPower.GetTableCellTag(1, i);

                    ref_parser.CurrentVarBind = inpdu.GetVariableBinding(i);
                    tmpint = (int)inpdu.GetVariable(i).ToValue();
                    tmpfloat = (float)(0.1 * tmpint);
                    this.cTableViewDCPower.SetGridCellText(1, i, tmpfloat.ToString("F1") + "V");
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining rows for this pass, and only the exception
                // source is written to the console.
                System.Console.Write(ex.Source);
            }
        }
        /// <summary>
        /// Fills txtboxs by position from the simpleVarPdu2 reply, after the same count check as
        /// ParseSimpleVars1. Each descriptor keeps the received binding and formats it through its
        /// own value mode, so the AGC box shows a mode name while the others show formatted
        /// numbers.
        /// </summary>
        private void ParseSimpleVars2(SnmpPDU inpdu)
        {
            if (inpdu.VariableBindings.Count != this.simpleVarPdu2.VariableBindings.Count)
                return;

            VariableSnmpVar ref_parser;

            try
            {
                Int32 loopcount = inpdu.VariableBindings.Count;

                for (Int32 i = 0; i < loopcount; i++)
                {
                    ref_parser = (VariableSnmpVar)this.txtboxs[i].Tag;
                    // Storing the binding here gives the set handlers the OID and the current
                    // value that prefills their input dialogs.
                    ref_parser.CurrentVarBind = inpdu.GetVariableBinding(i);

                    this.txtboxs[i].Text = ref_parser.ToDispString(ref_parser.CurrentVarBind);
                }

            }
            catch (Exception ex)
            {
                System.Console.Write(ex.Source);
            }
        }

        /// <summary>
        /// Works like ParseSimpleVars2 for txtboxs1 and simpleVarPdu3; the laser and dispersion
        /// switch bindings stored here are what button1_Click and button2_Click read to decide
        /// which code to write.
        /// </summary>
        private void ParseSimpleVars3(SnmpPDU inpdu)
        {
            if (inpdu.VariableBindings.Count != this.simpleVarPdu3.VariableBindings.Count)
                return;

            VariableSnmpVar ref_parser;

            try
            {
                Int32 loopcount = inpdu.VariableBindings.Count;

                for (Int32 i = 0; i < loopcount; i++)
                {
                    ref_parser = (VariableSnmpVar)this.txtboxs1[i].Tag;
                    ref_parser.CurrentVarBind = inpdu.GetVariableBinding(i);
                    this.txtboxs1[i].Text = ref_parser.ToDispString(ref_parser.CurrentVarBind);
                }

            }
            catch (Exception ex)
            {
                System.Console.Write(ex.Source);
            }
        }
        /// <summary>
        /// Acts only on the voltage column, and only when a descriptor and a device exist and the
        /// device is online. The live-value dialog is tried first; if it returns true nothing more
        /// happens, otherwise the alarm dialog opens with the column header as its caption.
        /// </summary>
        private void cTableViewDCPower_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, Int32 col, Int32 row)
        {

            VariableSnmpVar varref;

            if (col != 1)
                return;
            varref = this.cTableViewDCPower.GetTableCellTag(col, row);
            if (varref == null)
                return;

            CDeviceBase mydev = this.DeviceBaseRef;
            if (mydev == null)
                return;

            if (!mydev.IsOnline)
                return;
            if ( CDialogRTVars.ShowRTVarsDialog(varref.CurrentVarBind.ObjectID, IPAddress.Parse(mydev.NetAddress), mydev.ROCommunity, varref.VarInfo.FormatCoff))
                return;

            // The using block disposes the dialog after ShowDialog returns; amppMAIN is passed as
            // its owner window.
            using (CDialogVarAlarmForRTL aboutBox = new CDialogVarAlarmForRTL(mydev, varref, this.cTableViewDCPower.Columns[col].Text, true))
            {
                aboutBox.ShowDialog(CViewDevBase.amppMAIN);
            }
        }

        //发送控制命令
        private void VariableText_DoubleClick(object sender, EventArgs e)
        {
            // Dispatches on the parameter label in the clicked box's descriptor; nothing happens
            // when there is no device or the device is offline.
            CDeviceBase mydev = this.DeviceBaseRef;
            if (mydev == null)
                return;

            if (!mydev.IsOnline)
                return;

            // GetType compares exact types, so a TextBox subclass is rejected as well as any other
            // control.
            if (sender.GetType() != typeof(TextBox))
                return;

            TextBox textbox = sender as TextBox;
            VariableSnmpVar varref = (VariableSnmpVar)textbox.Tag;
            if (varref == null)
                return;

            // Six monitored values open the live-value or alarm dialog with no set-rights check.
            // Each settable value requires setDeviceAuth to be non-zero, prompts with the current
            // value, checks the range and writes one binding with the read-write community.
            switch (varref.VarInfo.ParamMibLabel)
            {
                case "RTL1550TransInputRFLevel":
                case "RTL1550TransLaserTemperature":
                case "RTL1550TransLaserCurrent":
                case "RTL1550TransOpticalPowerOut1":
                case "RTL1550TransTecCurrent":
                case "RTL1550TransSystemTemp":

                    if (CDialogRTVars.ShowRTVarsDialog(varref.CurrentVarBind.ObjectID, IPAddress.Parse(mydev.NetAddress), mydev.ROCommunity, varref.VarInfo.FormatCoff))
                        return;

                    using (CDialogVarAlarmForRTL aboutBox = new CDialogVarAlarmForRTL(mydev, varref, varref.VarInfo.ParamDispText, true))
                    {
                        aboutBox.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    return;

                case "RTL1550TransAttenuationSet":
                    if (this.setDeviceAuth == 0)
                        return;

                    // The prompt is prefilled with the current value, formatted without its unit
                    // and taken from the last poll.
                    CDialogInputString.CInputStringValue value1 = new CDialogInputString.CInputStringValue(varref.ToFmtdIntWithoutUnit(varref.CurrentVarBind));

                    using (CDialogInputString inputDlg = new CDialogInputString("设置射频信号衰减(单位：dB)", 
                        "请在下面的框中输入射频衰减量( 取值范围[-4,2],0.1dB步进 )", value1))
                    {
                        inputDlg.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    // If the dialog was not confirmed with valid input, nothing is sent.
                    if (!value1.IsValid)
                        break;

                    //根据方式对value信息的合法性进行验证
                    try
                    {

                        // Input is parsed in the current culture and sent in tenths of a dB, and
                        // the cast truncates toward zero: -3.57 becomes -35.7 and then -35, and
                        // 2.05 becomes 20. The accepted range is -40 to 20, that is -4.0 to 2.0
                        // dB; text that is not a number throws here and ends in the same error
                        // box.
                        double tmpValue = System.Convert.ToDouble(value1.InputString);
                        int amount1 = (Int32)(tmpValue * 10);

                        if (amount1 < (-40) || amount1 > 20)
                            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));

                        // Writes to the OID of the last polled binding rather than to a fixed OID.
                        SnmpVarBind bind1 = new SnmpVarBind(varref.CurrentVarBind.ObjectID, new SnmpInt(amount1));

                        // SetAgentVariables belongs to the base view; any exception it throws is
                        // shown in the error box below.
                        base.SetAgentVariables(new SnmpVarBind[] { bind1 }, IPAddress.Parse(mydev.NetAddress), mydev.RWCommunity);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                // Uses the same steps and the same -40 to 20 tenths range as the attenuation; for
                // example, input 1.5 sends 15.
                case "RTL1550TransOmiSetpoint":
                    if (this.setDeviceAuth == 0)
                        return;

                    value1 = new CDialogInputString.CInputStringValue(varref.ToFmtdIntWithoutUnit(varref.CurrentVarBind));

                    using (CDialogInputString inputDlg = new CDialogInputString("设置OMI值(单位：dB)",
                        "请在下面的框中输入OMI值( 取值范围[-4,2],0.1dB步进 )", value1))
                    {
                        inputDlg.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    if (!value1.IsValid)
                        break;

                    //根据方式对value信息的合法性进行验证
                    try
                    {
              
                        double tmpValue = System.Convert.ToDouble(value1.InputString);
                        int amount1 = (Int32)(tmpValue * 10);
                        if (amount1 < (-40) || amount1 > 20)
                              throw new Exception("OMI值超出允许范围！");

                        SnmpVarBind bind1 = new SnmpVarBind(varref.CurrentVarBind.ObjectID, new SnmpInt(amount1));

                        base.SetAgentVariables(new SnmpVarBind[] { bind1 }, IPAddress.Parse(mydev.NetAddress), mydev.RWCommunity);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                // Sent in tenths of a dBm, so 15.5 becomes 155. Only the range 140 to 180 (14.0 to
                // 18.0) is checked, so an input such as 15.3 is sent as 153.
                case "RTL1550TransSBSsuppression":
                    if (this.setDeviceAuth == 0)
                        return;

                    value1 = new CDialogInputString.CInputStringValue(varref.ToFmtdIntWithoutUnit(varref.CurrentVarBind));

                    using (CDialogInputString inputDlg = new CDialogInputString("设置SBS值(单位：dBm)",
                        "请在下面的框中输入新的SBS值( 取值范围[14,18],0.5dBm步进 )", value1))
                    {
                        inputDlg.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    if (!value1.IsValid)
                        break;

                    //根据方式对value信息的合法性进行验证
                    try
                    {
                        double tmpValue = System.Convert.ToDouble(value1.InputString);
                        int amount1 = (Int32)(tmpValue * 10);
                        if (amount1 < 140 || amount1 > 180)
                           throw new Exception("SBS值超出允许范围！");

                        SnmpVarBind bind1 = new SnmpVarBind(varref.CurrentVarBind.ObjectID, new SnmpInt(amount1));

                        base.SetAgentVariables(new SnmpVarBind[] { bind1 }, IPAddress.Parse(mydev.NetAddress), mydev.RWCommunity);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                    

                    
                // The value is sent as a whole mode code, and the cast truncates, so 2.9 sends 2
                // (cw). Only 1 to 3 is accepted, so 0, displayed as undefined, cannot be set.
                case "RTL1550TransAgcMode":
                    if (this.setDeviceAuth == 0)
                        return;


                    value1 = new CDialogInputString.CInputStringValue(varref.ToFmtdIntWithoutUnit(varref.CurrentVarBind));

                    using (CDialogInputString inputDlg = new CDialogInputString("设置AGC模式)", "输入1代表manual模式，2代表cw模式，3代表video模式", value1))
                    {
                        inputDlg.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    if (!value1.IsValid)
                        break;

                    //根据方式对value信息的合法性进行验证
                    try
                    {
                        double tmpValue = System.Convert.ToDouble(value1.InputString);
                        int amount1 = (Int32)(tmpValue);
                        if (amount1 < 1 || amount1 > 3)
                            throw new Exception("不支持该模式");

                        SnmpVarBind bind1 = new SnmpVarBind(varref.CurrentVarBind.ObjectID, new SnmpInt(amount1));

                        base.SetAgentVariables(new SnmpVarBind[] { bind1 }, IPAddress.Parse(mydev.NetAddress), mydev.RWCommunity);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;


                // The range is -40 to 40 tenths, that is -4.0 to 4.0 V; for example, -0.8 sends
                // -8.
                case "RTL1550TransFiberDispersionGain":
                    if (this.setDeviceAuth == 0)
                        return;

                    value1 = new CDialogInputString.CInputStringValue(varref.ToFmtdIntWithoutUnit(varref.CurrentVarBind));

                    using (CDialogInputString inputDlg = new CDialogInputString("设置光色散增益补偿值(单位：V)", 
                        "请在下面的框中输入光色散增益补偿值( 取值范围[-4,4],0.1V步进 )", value1))
                    {
                        inputDlg.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    if (!value1.IsValid)
                        break;

                    //根据方式对value信息的合法性进行验证
                    try
                    {

                        double tmpValue = System.Convert.ToDouble(value1.InputString);
                        int amount1 = (Int32)(tmpValue * 10);
                        if (amount1 < -40 || amount1 > 40)
                            throw new Exception("设置值超出允许范围！");

                        SnmpVarBind bind1 = new SnmpVarBind(varref.CurrentVarBind.ObjectID, new SnmpInt(amount1));

                        base.SetAgentVariables(new SnmpVarBind[] { bind1 }, IPAddress.Parse(mydev.NetAddress), mydev.RWCommunity);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;


                // Phase uses the same tenths encoding and range as the gain.
                case "RTL1550TransFiberDispersionPhase":
                    if (this.setDeviceAuth == 0)
                        return;

                    value1 = new CDialogInputString.CInputStringValue(varref.ToFmtdIntWithoutUnit(varref.CurrentVarBind));

                    using (CDialogInputString inputDlg = new CDialogInputString("设置光色散相位补偿值(单位：V)",
                        "请在下面的框中输入光色散相位补偿值( 取值范围[-4,4],0.1V步进 )", value1))
                    {
                        inputDlg.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    if (!value1.IsValid)
                        break;

                    //根据方式对value信息的合法性进行验证
                    try
                    {

                        double tmpValue = System.Convert.ToDouble(value1.InputString);
                        int amount1 = (Int32)(tmpValue * 10);
                        if (amount1 < -40 || amount1 > 40)
                            throw new Exception("设置值超出允许范围！");

                        SnmpVarBind bind1 = new SnmpVarBind(varref.CurrentVarBind.ObjectID, new SnmpInt(amount1));

                        base.SetAgentVariables(new SnmpVarBind[] { bind1 }, IPAddress.Parse(mydev.NetAddress), mydev.RWCommunity);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    break;

                // Slope uses the same encoding and range as the gain and phase.
                case "RTL1550TransFiberDispersionSlope":
                    if (this.setDeviceAuth == 0)
                        return;

                    value1 = new CDialogInputString.CInputStringValue(varref.ToFmtdIntWithoutUnit(varref.CurrentVarBind));

                    using (CDialogInputString inputDlg = new CDialogInputString("设置光色散斜率补偿值(单位：V)",
                        "请在下面的框中输入光色散斜率补偿值( 取值范围[-4,4],0.1V步进 )", value1))
                    {
                        inputDlg.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    if (!value1.IsValid)
                        break;

                    //根据方式对value信息的合法性进行验证
                    try
                    {

                        double tmpValue = System.Convert.ToDouble(value1.InputString);
                        int amount1 = (Int32)(tmpValue * 10);
                        if (amount1 < -40 || amount1 > 40)
                            throw new Exception("设置值超出允许范围！");

                        SnmpVarBind bind1 = new SnmpVarBind(varref.CurrentVarBind.ObjectID, new SnmpInt(amount1));

                        base.SetAgentVariables(new SnmpVarBind[] { bind1 }, IPAddress.Parse(mydev.NetAddress), mydev.RWCommunity);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                // Reached only when a box's descriptor carries a label not listed above; nothing
                // is sent.
                default:
                    break;
            }
        }

        //光发射机的REST菜单操作按钮
        private void buttonReset_Click(object sender, EventArgs e)
        {

            // Requires set rights, a device and an online state, then asks for confirmation; only
            // Yes sends the write.
            if (this.setDeviceAuth == 0)
                return;

            CDeviceBase mydev = this.DeviceBaseRef;
            if (mydev == null)
                return;

            if (!mydev.IsOnline)
                return;


            VariableSnmpVar varref = (VariableSnmpVar)this.buttonReset.Tag;
            if (varref == null)
                return;

            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Reset？", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                try
                {
                    // Writes integer 1 to the reset parameter's full OID with the read-write
                    // community; failures go only to the console, so the user sees no error.
                    SnmpVarBind retbind = new SnmpVarBind(varref.FullSnmpOid, new SnmpInt(1));
                    base.SetAgentVariables(new SnmpVarBind[] { retbind }, IPAddress.Parse(mydev.NetAddress), mydev.RWCommunity);
                }
                catch (Exception ex)
                {
                    System.Console.Write(ex);
                }
            }
        }

        /// <summary>
        /// Toggles the laser: reads the last polled raw state from the laser box's descriptor and
        /// writes 2 if it was 1 (off), otherwise 1. The write goes to a fixed OID written out here
        /// rather than one taken from the descriptor.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.setDeviceAuth == 0)
                return;

            CDeviceBase devref = this.DeviceBaseRef;
            if (devref == null)
                return;

            if (!devref.IsOnline)
                return;


            VariableSnmpVar varref = (VariableSnmpVar)this.textLaserCtrMode.Tag;
            if (varref == null)
                return;

            try
            {
                // A state other than 1, including one displayed as undefined, leads to writing 1.
                int ivalue = (int)varref.CurrentVarBind.Variable.ToValue();
                SnmpVarBind retbind;
                if (ivalue == 1)
                {
                    retbind = new SnmpVarBind(new SnmpOID(".1.3.6.1.4.1.23541.1.3.25.0"), new SnmpInt(2));
                }
                else
                {
                    retbind = new SnmpVarBind(new SnmpOID(".1.3.6.1.4.1.23541.1.3.25.0"), new SnmpInt(1));
                }

                base.SetAgentVariables(new SnmpVarBind[] { retbind }, IPAddress.Parse(devref.NetAddress), devref.RWCommunity);
            }
            catch (Exception smppex)
            {
                // Errors from reading the state or from the write are shown in a message box.
                MessageBox.Show(smppex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Applies the same toggle to the dispersion control, using the state held by
        /// textBoxDispCtr's descriptor and its own fixed OID.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.setDeviceAuth == 0)
                return;

            CDeviceBase devref = this.DeviceBaseRef;
            if (devref == null)
                return;

            if (!devref.IsOnline)
                return;


            VariableSnmpVar varref = (VariableSnmpVar)this.textBoxDispCtr.Tag;
            if (varref == null)
                return;

            try
            {
                int ivalue = (int)varref.CurrentVarBind.Variable.ToValue();
                SnmpVarBind retbind;
                if (ivalue == 1)
                {
                    retbind = new SnmpVarBind(new SnmpOID(".1.3.6.1.4.1.23541.1.3.19.0"), new SnmpInt(2));
                }
                else
                {
                    retbind = new SnmpVarBind(new SnmpOID(".1.3.6.1.4.1.23541.1.3.19.0"), new SnmpInt(1));
                }

                base.SetAgentVariables(new SnmpVarBind[] { retbind }, IPAddress.Parse(devref.NetAddress), devref.RWCommunity);
            }
            catch (Exception smppex)
            {
                MessageBox.Show(smppex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
