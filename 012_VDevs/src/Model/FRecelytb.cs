/*
 * A WinForms device view that polls one network device over SNMP and lets the user change some of
 * its settings. The constructor attaches a VariableSnmpVar descriptor to each table column and to
 * each read-only text box's Tag, and builds two reusable GET PDUs from those descriptors.
 * DeviceViewThread then loops while isDeviceViewThreadRun is true. Each pass walks the DC-power
 * and output-port tables, colours their cells by alarm state, fills the text boxes and colours the
 * input-power box. It reads the trap-destination table only when myCmd has been set to refresh by
 * a tab switch, an edit, or ReflshTraptable. Double-click handlers open read-out, alarm or input
 * dialogs and write changes with the device's RW community.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;

namespace VDevs.Model
{
    /// <summary>
    /// RecelyTB 的摘要说明。
    /// </summary>
    public class FRecelytb : CViewDevBase
    {
        private CTableView cTableViewPort;
        private ColumnHeader columnHeader1;
        private TextBox textBox4;
        private Label label12;
        private ColumnHeader columnHeader4;
        /// <summary>
        /// Value boxes in the same order as the null bindings added to simpleVarPdu;
        /// ParseSimpleVars pairs box N with binding N, so this order and the PDU order must change
        /// together.
        /// </summary>
        private TextBox[] txtboxs = null;
        /// <summary>
        /// Boxes whose alarm-state bindings make up trapVarPdu, matched by index in processAlarm.
        /// </summary>
        private TextBox[] trapboxs = null;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// Set to 1 at the start of the first DeviceViewThread run, so the block it guards runs
        /// once per form instance.
        /// </summary>
        private int ImageSelectFlag = 0;


        /// <summary>
        /// Commands passed from UI handlers to the polling thread through myCmd.
        /// </summary>
        enum ThreadCmdTypeEm
        {
            none,
            exit,
            search,
            refresh,
            flagInputSignal,
            sendMux,
            sendOption,
            userDgltMethod
        }

        /// <summary>
        /// Written by UI handlers and read by the polling loop. The loop handles refresh by reading
        /// the trap table, then resets the value to none only if that read succeeded.
        /// </summary>
        ThreadCmdTypeEm myCmd = ThreadCmdTypeEm.none;

        private PictureBox pictureBox1;
        private Label labelExtraInfo;
        private TabControl tabControlEdfa;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label1;
        private TextBox textBox1;
        private CTableView cTableViewDCPower;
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
        private System.ComponentModel.IContainer components;
        private bool isAdmin;


        /// <summary>
        /// The grid and text-box descriptors must be set here, before the polling thread starts.
        /// The thread reads cell tags from them, and the PDUs are filled from them.
        /// </summary>
        public FRecelytb()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Starts with no pending command, so the trap-address table is not read until a
            // refresh is requested.
            myCmd = ThreadCmdTypeEm.none;

            // Only textBox1 gets the double-click handler; the other boxes are display-only here.
            textBox1.DoubleClick += new EventHandler(VariableText_DoubleClick);

            cTableViewTrapAddrs.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(cTableViewTrapAddrs_GridCellDoubleClick);

            cTableViewDCPower.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewDCPower_GridCellDoubleClick);
            // SetColumnHeaderVariableSnmpVar returns the descriptor, which is then adjusted in
            // place; column 0 shows the supply name as text, and column 1 shows the voltage
            // through enum/value formatting.
            VariableSnmpVar var = cTableViewDCPower.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("dorDCPowerName")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsString;

            var = cTableViewDCPower.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("dorDCPowerVoltage")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsEnum;

            // The port index column's descriptor comes from trapDataForNORVETOR.paramNamesHash
            // rather than tpPrcss, cast to a parameter-table row.
            CDataBasePropery.dranorixParmsTableRow iii = (CDataBasePropery.dranorixParmsTableRow)trapDataForNORVETOR.paramNamesHash["lytbdorOutputIndex"];
            var = cTableViewPort.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(iii));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsString;

            // The output-level column is read through GetlytbParamInfo and given a 0.1 coefficient
            // and one-decimal "F1" format.
            var = cTableViewPort.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(CViewDevBase.tpPrcss.GetlytbParamInfo("dorOutputLevel")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsEnum;
            var.VarInfo.FormatCoff = float.Parse("0.1");
            var.VarInfo.FormatText = "F1";
            cTableViewPort.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewPort_GridCellDoubleClick);

            // Trap table columns are 0 index, 1 destination IP, and 2 enable state.
            // cTableViewTrapAddrs_GridCellDoubleClick relies on this column layout.
            var = cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonAgentTrapIndex")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsString;

            var = cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonAgentTrapIP")));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsString;

            // The enable-state column also takes its row from trapDataForNORVETOR.paramNamesHash,
            // unlike columns 0 and 1.
            iii = (CDataBasePropery.dranorixParmsTableRow)trapDataForNORVETOR.paramNamesHash["commonAgenttrapstatus"];
            var = cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(2, new VariableSnmpVar(iii));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsEnum;


            // The input-power descriptor uses ".1" as its extra OID suffix and "mW" as its unit.
            // Its FullSnmpOid goes into simpleVarPdu, and its AlarmSatOid goes into trapVarPdu.
            var = new VariableSnmpVar(CViewDevBase.tpPrcss.GetlytbParamInfo("dorInputPower"));
            var.ExtraOidString = ".1";
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsEnum;
            var.VarInfo.FormatUnit = "mW";
            textBox1.Tag = var;

            // Internal temperature uses a 0.1 coefficient like the output level.
            var = new VariableSnmpVar(CViewDevBase.tpPrcss.GetlytbParamInfo("commonInternalTemperature"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsEnum;
            var.VarInfo.FormatCoff = float.Parse("0.1");
            textBoxTemp.Tag = var;

            // Logical ID, model and serial number are shown as strings; only the logical ID is
            // editable, in VariableText_DoubleClick.
            var = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonNELogicalID"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            textBoxLID.Tag = var;

            var = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonNEModelNumber"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            textBoxMD.Tag = var;

            var = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonNESerialNumber"));
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            textBoxSN.Tag = var;


            // The MAC-address row has its ParamMibOID replaced with a fixed OID before the
            // descriptor is built, and the descriptor adds ".0" as its extra suffix.
            CDataBasePropery.dranorixParmsTableRow namm = CViewDevBase.tpPrcss.GetlytbParamInfo("commonDeviceMACAddress");
            namm.ParamMibOID = ".1.3.6.1.4.1.17409.1.3.2.1.1.1";
            var = new VariableSnmpVar(namm);
            var.ExtraOidString = ".0";
            var.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            textBoxPhyAddr.Tag = var;

            // Six boxes, so simpleVarPdu gets six null bindings and ParseSimpleVars expects
            // exactly six bindings back.
            txtboxs = new TextBox[]{textBox1,textBoxTemp,
            textBoxLID,textBoxMD,textBoxSN,textBoxPhyAddr};
            // simpleVarPdu is a field initializer, so it already exists when this constructor body
            // runs. Each AddNull appends one binding in array order.
            for (int x = 0; x < txtboxs.Length; x++)
           { var = (VariableSnmpVar)txtboxs[x].Tag;
            simpleVarPdu.AddNull(((VariableSnmpVar)txtboxs[x].Tag).FullSnmpOid); }

            // Only the input-power box is alarm-coloured, so trapVarPdu carries one binding.
            trapboxs = new TextBox[]{textBox1};
            // Indexes txtboxs; for index 0 that is textBox1, the same box held in trapboxs[0].
            for (int iit = 0; iit < trapboxs.Length; iit++)
            {
                var = (VariableSnmpVar)txtboxs[iit].Tag;
                trapVarPdu.AddNull(((VariableSnmpVar)txtboxs[iit].Tag).AlarmSatOid);
            }
        }
        /// <summary>
        /// Requests a trap-table read; the polling thread picks it up on its next pass after the
        /// current sleep.
        /// </summary>
        public void ReflshTraptable()
        {
            myCmd = ThreadCmdTypeEm.refresh;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // its own cleanup in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRecelytb));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelExtraInfo = new System.Windows.Forms.Label();
            this.tabControlEdfa = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cTableViewPort = new CTableView(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cTableViewDCPower = new CTableView(this.components);
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxPhyAddr = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxMD = new System.Windows.Forms.TextBox();
            this.textBoxLID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cTableViewTrapAddrs = new CTableView(this.components);
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControlEdfa.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(14, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(185, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelExtraInfo
            // 
            this.labelExtraInfo.AutoEllipsis = true;
            this.labelExtraInfo.BackColor = System.Drawing.Color.Black;
            this.labelExtraInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExtraInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelExtraInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelExtraInfo.ForeColor = System.Drawing.Color.Red;
            this.labelExtraInfo.Location = new System.Drawing.Point(212, 3);
            this.labelExtraInfo.Name = "labelExtraInfo";
            this.labelExtraInfo.Size = new System.Drawing.Size(54, 12);
            this.labelExtraInfo.TabIndex = 1;
            // 
            // tabControlEdfa
            // 
            this.tabControlEdfa.Controls.Add(this.tabPage1);
            this.tabControlEdfa.Controls.Add(this.tabPage2);
            this.tabControlEdfa.Location = new System.Drawing.Point(14, 136);
            this.tabControlEdfa.Name = "tabControlEdfa";
            this.tabControlEdfa.SelectedIndex = 0;
            this.tabControlEdfa.Size = new System.Drawing.Size(657, 484);
            this.tabControlEdfa.TabIndex = 2;
            this.tabControlEdfa.SelectedIndexChanged += new System.EventHandler(this.tabControlEdfa_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBox4);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.cTableViewPort);
            this.tabPage1.Controls.Add(this.cTableViewDCPower);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(649, 455);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "OPTRV设备参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            this.textBox4.Location = new System.Drawing.Point(557, 186);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(91, 25);
            this.textBox4.TabIndex = 11;
            this.textBox4.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(415, 177);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 15);
            this.label12.TabIndex = 9;
            this.label12.Text = "频道数：";
            this.label12.Visible = false;
            // 
            // cTableViewPort
            // 
            this.cTableViewPort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4});
            this.cTableViewPort.FullRowSelect = true;
            this.cTableViewPort.GridLines = true;
            this.cTableViewPort.Location = new System.Drawing.Point(21, 267);
            this.cTableViewPort.Name = "cTableViewPort";
            this.cTableViewPort.OwnerDraw = true;
            this.cTableViewPort.Size = new System.Drawing.Size(388, 170);
            this.cTableViewPort.TabIndex = 8;
            this.cTableViewPort.UseCompatibleStateImageBehavior = false;
            this.cTableViewPort.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "输出端口";
            this.columnHeader1.Width = 104;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "输出电平";
            this.columnHeader4.Width = 110;
            // 
            // cTableViewDCPower
            // 
            this.cTableViewDCPower.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.cTableViewDCPower.FullRowSelect = true;
            this.cTableViewDCPower.GridLines = true;
            this.cTableViewDCPower.Location = new System.Drawing.Point(21, 123);
            this.cTableViewDCPower.Name = "cTableViewDCPower";
            this.cTableViewDCPower.OwnerDraw = true;
            this.cTableViewDCPower.Size = new System.Drawing.Size(388, 138);
            this.cTableViewDCPower.TabIndex = 7;
            this.cTableViewDCPower.UseCompatibleStateImageBehavior = false;
            this.cTableViewDCPower.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "电源名称";
            this.columnHeader5.Width = 176;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "电源电压";
            this.columnHeader6.Width = 120;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(113, 34);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(91, 25);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "输入光功率：";
            // 
            // tabPage2
            // 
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
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(649, 455);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "HFC公共库参数";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(367, 250);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 15);
            this.label10.TabIndex = 18;
            this.label10.Text = "物理地址：";
            // 
            // textBoxPhyAddr
            // 
            this.textBoxPhyAddr.BackColor = System.Drawing.Color.White;
            this.textBoxPhyAddr.Location = new System.Drawing.Point(455, 247);
            this.textBoxPhyAddr.Name = "textBoxPhyAddr";
            this.textBoxPhyAddr.ReadOnly = true;
            this.textBoxPhyAddr.Size = new System.Drawing.Size(152, 25);
            this.textBoxPhyAddr.TabIndex = 17;
            // 
            // textBoxSN
            // 
            this.textBoxSN.BackColor = System.Drawing.Color.White;
            this.textBoxSN.Location = new System.Drawing.Point(455, 209);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(152, 25);
            this.textBoxSN.TabIndex = 16;
            // 
            // textBoxMD
            // 
            this.textBoxMD.BackColor = System.Drawing.Color.White;
            this.textBoxMD.Location = new System.Drawing.Point(455, 171);
            this.textBoxMD.Name = "textBoxMD";
            this.textBoxMD.ReadOnly = true;
            this.textBoxMD.Size = new System.Drawing.Size(152, 25);
            this.textBoxMD.TabIndex = 15;
            // 
            // textBoxLID
            // 
            this.textBoxLID.BackColor = System.Drawing.Color.White;
            this.textBoxLID.Location = new System.Drawing.Point(455, 131);
            this.textBoxLID.Name = "textBoxLID";
            this.textBoxLID.ReadOnly = true;
            this.textBoxLID.Size = new System.Drawing.Size(152, 25);
            this.textBoxLID.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(367, 209);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 13;
            this.label9.Text = "序列号：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(367, 174);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 15);
            this.label8.TabIndex = 12;
            this.label8.Text = "型号：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(367, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 15);
            this.label7.TabIndex = 11;
            this.label7.Text = "逻辑ID：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "Trap目标主机表：";
            // 
            // cTableViewTrapAddrs
            // 
            this.cTableViewTrapAddrs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader2});
            this.cTableViewTrapAddrs.FullRowSelect = true;
            this.cTableViewTrapAddrs.GridLines = true;
            this.cTableViewTrapAddrs.Location = new System.Drawing.Point(32, 74);
            this.cTableViewTrapAddrs.Name = "cTableViewTrapAddrs";
            this.cTableViewTrapAddrs.OwnerDraw = true;
            this.cTableViewTrapAddrs.Size = new System.Drawing.Size(329, 263);
            this.cTableViewTrapAddrs.TabIndex = 8;
            this.cTableViewTrapAddrs.UseCompatibleStateImageBehavior = false;
            this.cTableViewTrapAddrs.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "序号";
            this.columnHeader7.Width = 43;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "目标IP地址";
            this.columnHeader8.Width = 136;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "使能";
            this.columnHeader2.Width = 88;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.BackColor = System.Drawing.Color.White;
            this.textBoxTemp.Location = new System.Drawing.Point(455, 89);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(152, 25);
            this.textBoxTemp.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(367, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "机内温度：";
            // 
            // FRecelytb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEdfa);
            this.Controls.Add(this.labelExtraInfo);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FRecelytb";
            this.Size = new System.Drawing.Size(719, 636);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControlEdfa.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Runs on the base class's view thread. Each pass needs DeviceBaseRef to be non-null and
        /// online; otherwise it waits 100 ms and checks again.
        /// </summary>
        protected override void DeviceViewThread()
        {
            // The try block only reads DeviceBaseRef; any exception's Source is written to the
            // console and the flag is still set.
            if (ImageSelectFlag == 0)
            {
                try
                {
                    CDeviceBase myDeviceBase = DeviceBaseRef;
                }
                catch (Exception ea)
                {
                    System.Console.Write(ea.Source);
                }
                ImageSelectFlag = 1;
            }

            // pduG is a GETNEXT PDU used to walk the two tables and the trap table; its target and
            // community are reset every pass.
            SnmpPDU pduG = new SnmpPDU();
            pduG.Command = SnmpAPI.GETNEXT_REQ_MSG;
            // The GET PDUs keep their bindings from the constructor, so only the command, target
            // and community need to be set before each send.
            simpleVarPdu.Command = SnmpAPI.GET_REQ_MSG;
            simpleVarPdu1.Command = SnmpAPI.GET_REQ_MSG;
            trapVarPdu.Command = SnmpAPI.GET_REQ_MSG;

            Thread.Sleep(100);

            // When the device is offline, the loop turns labelExtraInfo yellow; once it is back
            // online, the loop turns the label green and polls.
            while (isDeviceViewThreadRun)
            {
                CDeviceBase myDeviceBase = DeviceBaseRef;
                if (myDeviceBase == null)
                {
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
                if (myDeviceBase.IsOnline == false)
                {
                    labelExtraInfo.BackColor = Color.Yellow;
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
                labelExtraInfo.BackColor = Color.Green;
                // Targets UDP port 161, the standard SNMP agent port, at the device's current
                // address, so an address change takes effect on the next pass.
                pduG.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(myDeviceBase.NetAddress), 161);
                pduG.Community = myDeviceBase.ROCommunity;
                // A failed table walk restarts the loop at once, skipping the 3000 ms sleep and
                // the remaining reads for this pass.
                if (!cTableViewDCPower.GetCellValuesFromNet(0, 1, pduG)) continue;
                if (!cTableViewPort.GetCellValuesFromNet(0, 1, pduG)) continue;
                // Alarm colouring uses the rows just read, so it must run after the table walks to
                // match the current row count.
                processAlarmTableView(cTableViewPort,1);
                processAlarmTableView(cTableViewDCPower,1);

                // The simple PDU reuses the port-161 target built for pduG; a null reply leaves
                // the boxes with their previous text.
                simpleVarPdu.ProtocolOptions = pduG.ProtocolOptions;
                simpleVarPdu.Community = myDeviceBase.ROCommunity;
                SnmpPDU retPdu = pduSever.SyncSendSnmpPdu(simpleVarPdu);
                if (retPdu != null)
                {
                    ParseSimpleVars(retPdu);
                }

                // The alarm-state reply colours trapboxs through processAlarm.
                trapVarPdu.ProtocolOptions = pduG.ProtocolOptions;
                trapVarPdu.Community = myDeviceBase.ROCommunity;
                retPdu = pduSever.SyncSendSnmpPdu(trapVarPdu);
                if (retPdu != null)
                {
                    processAlarm(retPdu);
                }
                // If the trap-table walk fails, myCmd stays refresh and the walk is retried on the
                // next pass.
                if (myCmd == ThreadCmdTypeEm.refresh)
                {
                    if (!cTableViewTrapAddrs.GetCellValuesFromNetForlytbRecv(0, 2, pduG)) continue;
                    myCmd = ThreadCmdTypeEm.none;
                }

                // A full successful pass polls about every three seconds.
                System.Threading.Thread.Sleep(3000);
            }
        }
        /// <summary>
        /// Colours column col of each row by alarm state using one GET for all rows. Row N
        /// (0-based) uses table index N+1. It returns early when the device is missing or offline.
        /// </summary>
        private void processAlarmTableView(CTableView listivew,int col)
        {
            CDeviceBase myDeviceBase = DeviceBaseRef;
            if (myDeviceBase == null) return;
            if (myDeviceBase.IsOnline == false) return;
            SnmpPDU pduG = new SnmpPDU();
            pduG.Command = SnmpAPI.GET_REQ_MSG;
            pduG.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(myDeviceBase.NetAddress), 161);
            pduG.Community = myDeviceBase.ROCommunity;
            // Row count is taken once; the reply must match it exactly, or no cell is coloured.
            int itemsCount = listivew.Items.Count;
            for (int nCount = 0; nCount < itemsCount; nCount++)
            {
                VariableSnmpVar var = (VariableSnmpVar)listivew.Columns[col].Tag;
                // Builds the cell's OID from the column's MIB OID plus the 1-based row index; for
                // row 0, ".1" is appended.
                SnmpOID ioIDNoPoint = new SnmpOID(var.MibDefinedOid + "." + ((int)(nCount + 1)).ToString());
                // The suffix is a dot, then the number of arcs in that OID, then the OID text. For
                // example, a four-arc column OID plus ".1" has five arcs, so "5" comes first. This
                // whole suffix goes under a fixed alarm-table prefix.
                string append_oidpoint = "." + ioIDNoPoint.ToIntArray().Length.ToString() + (ioIDNoPoint.ToString());
                pduG.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.1.1.1.3" + append_oidpoint));

            }
            // Synchronous send; a null reply leaves all cell colours unchanged.
            SnmpPDU retPdu = pduSever.SyncSendSnmpPdu(pduG);
            if (retPdu != null)
            {
                if (retPdu.VariableBindings.Count != itemsCount) return;
                for (int nCount = 0; nCount < itemsCount; nCount++)
                {
                    ListViewItem.ListViewSubItem itemToEdit = listivew[col, nCount];
                    // Each reply binding is cast to int. The value maps to a colour: 1 white, 2 or
                    // 5 red, 3 or 4 yellow. Any other value keeps the current colour.
                    int value = (int)retPdu.GetVariable(nCount).ToValue();
                    switch (value)
                    {
                        case 1:
                            itemToEdit.BackColor = Color.White;
                            break;
                        case 2:
                        case 5:
                            itemToEdit.BackColor = Color.Red;
                            break;
                        case 3:
                        case 4:
                            itemToEdit.BackColor = Color.Yellow;
                            break;
                        default:
                            break;
                    }

                }
            }
        }
        /// <summary>
        /// Colours each alarm box from the same-indexed binding using the mapping in
        /// processAlarmTableView; the binding count must equal trapboxs.Length.
        /// </summary>
        private void processAlarm(SnmpPDU inpdu)
        {
            if (inpdu.VariableBindings.Count != trapboxs.Length) return;
            for (int nCount = 0; nCount < trapboxs.Length; nCount++)
            {

                int value = (int)inpdu.GetVariable(nCount).ToValue();
                switch (value)
                {
                    case 1:
                        trapboxs[nCount].BackColor = Color.White;
                        break;
                    case 2:
                    case 5:
                        trapboxs[nCount].BackColor = Color.Red;
                        break;
                    case 3:
                    case 4:
                        trapboxs[nCount].BackColor = Color.Yellow;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Reusable PDUs. simpleVarPdu and trapVarPdu are filled once in the constructor and sent
        /// every pass; simpleVarPdu1 only has its command set in DeviceViewThread.
        /// </summary>
        SnmpPDU simpleVarPdu = new SnmpPDU();
        SnmpPDU simpleVarPdu1 = new SnmpPDU();
        SnmpPDU trapVarPdu = new SnmpPDU();

        /// <summary>
        /// Stores each reply binding as its box descriptor's CurrentVarBind, which the double-click
        /// handlers later read for OIDs and values, and shows the formatted text.
        /// </summary>
        private void ParseSimpleVars(SnmpPDU inpdu)
        {
            // A reply with a different binding count, such as one that lost bindings, is ignored
            // entirely.
            if (inpdu.VariableBindings.Count != txtboxs.Length) 
                return;
            try
            {
                for (int nCount = 0; nCount < txtboxs.Length; nCount++)
                {
                    VariableSnmpVar varT = (VariableSnmpVar)txtboxs[nCount].Tag;
                    varT.CurrentVarBind = inpdu.GetVariableBinding(nCount);
                    txtboxs[nCount].Text = varT.ToDispString(varT.CurrentVarBind);
                }
            }
            catch (Exception ea)
            {
                // Exceptions end the loop early; boxes filled before the failure keep their new
                // text, and only the exception Source goes to the console.
                System.Console.Write(ea.Source);
            }
        }



        /// <summary>
        /// Replaces the numeric text in trap-table column 2 with display words for 1 and 2. Other
        /// numbers stay as they are, and text that is not an integer makes Int32.Parse throw.
        /// </summary>
        private void phraseTrapInTable()
        {
            int nsc = 2;
            foreach (ListViewItem item in cTableViewTrapAddrs.Items)
            {
                int state = Int32.Parse(item.SubItems[nsc].Text);
                switch (state)
                {
                    case 1:
                        item.SubItems[nsc].Text = "允许";
                        break;
                    case 2:
                        item.SubItems[nsc].Text = "禁止";
                        break;
                }
            }
        }

        /// <summary>
        /// Handles double-clicks on the output-port table; col and row are the clicked cell's
        /// column and row indices.
        /// </summary>
        private void cTableViewPort_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {

            // Only columns 1 to 3 go further, and a cell without a descriptor is ignored.
            if (col < 1) return;
            if (col >3) return;
            VariableSnmpVar obj = cTableViewPort.GetGridCellTag(col, row);
           
            if (obj == null) return;
            
            CDeviceBase myDeviceBase = DeviceBaseRef;
            if (myDeviceBase == null) return;
            if (myDeviceBase.IsOnline == false) return;
            // This branch and the col == 99 branch both need setDeviceAuth to be non-zero, and
            // they write with the RW community.
            if (col == 98)//10倍数 0～20dB
            {
                if (this.setDeviceAuth == 0) return;
                int x = 0;
                    // The current raw value is divided by 10 with integer division for the dialog,
                    // so a raw 155 is shown as 15.
                    x =(int) obj.CurrentVarBind.Variable.ToValue() / 10;
                CDialogInputString.CInputStringValue workValue = new CDialogInputString.CInputStringValue(x.ToString());
                using (CDialogInputString workString = new CDialogInputString("设置衰减量", "请在下面的框中输入衰减量：", workValue))
                {
                    workString.ShowDialog(CViewDevBase.amppMAIN);
                }
                if (workValue.IsValid)
                {
                    SnmpOID oid = null;
                    try
                    {
                        // Row 0 writes instance ".1" and row 1 writes instance ".2"; any other row
                        // leaves oid null.
                        if (row == 0)
                        {
                            oid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("dorConfigurationOutputRFlevelatt").ParamMibOID + ".1");
                        }
                        else  if (row == 1)
                        {
                            oid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("dorConfigurationOutputRFlevelatt").ParamMibOID + ".2");
                        }
                        
                        // Accepted input is 0 to 20 and is sent as ten times the value, so 15
                        // becomes 150. Out-of-range or non-numeric input raises an exception shown
                        // in the message box.
                        int Tempint = Int32.Parse(workValue.InputString);
                        if (Tempint < 0 || Tempint > 20)
                        {
                            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        SnmpVarBind vbN = new SnmpVarBind(oid, new SnmpInt(Tempint*10));
                        this.SetAgentVariables(new SnmpVarBind[1] { vbN }, System.Net.IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.RWCommunity);
                    }
                    catch (Exception ea)
                    {
                        MessageBox.Show(ea.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            else if (col == 99)//均衡量 10倍数 0～15 db
            {
                if (this.setDeviceAuth == 0) return;
                int x = 0;
                    // Same scaling as the branch above, with an allowed range of 0 to 15.
                    x =(int) obj.CurrentVarBind.Variable.ToValue() / 10;
                CDialogInputString.CInputStringValue workValue = new CDialogInputString.CInputStringValue(x.ToString());
                using (CDialogInputString workString = new CDialogInputString("设置均衡量", "请在下面的框中输入均衡量：", workValue))
                {
                    workString.ShowDialog(CViewDevBase.amppMAIN);
                }
                if (workValue.IsValid)
                {
                    SnmpOID oid = null;
                    try
                    {
                        if (row == 0)
                        {
                            oid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("dorConfigurationOutputRFleveleq").ParamMibOID + ".1");
                        }
                        else if (row == 1)
                        {
                            oid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("dorConfigurationOutputRFleveleq").ParamMibOID + ".2");
                        }

                        int Tempint = Int32.Parse(workValue.InputString);
                        if (Tempint < 0 || Tempint > 15)
                        {
                            throw new Exception("均衡量超出允许范围！");
                        }
                        SnmpVarBind vbN = new SnmpVarBind(oid, new SnmpInt(Tempint * 10));
                        this.SetAgentVariables(new SnmpVarBind[1] { vbN }, System.Net.IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.RWCommunity);
                    }
                    catch (Exception ea)
                    {
                        MessageBox.Show(ea.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // The real-time variables dialog runs first; if it returns true the handler stops,
                // otherwise the alarm dialog opens.
                if (CDialogRTVars.ShowRTVarsDialog(obj.CurrentVarBind.ObjectID, System.Net.IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.ROCommunity, obj.VarInfo.FormatCoff))
                {
                    return;
                }
                // The alarm dialog is disposed in finally, so it is released even if ShowDialog
                // throws.
                CDialogVarAlarm workDialog = new CDialogVarAlarm(myDeviceBase, obj, obj.VarInfo.ParamDispText, true);
                try
                {
                    workDialog.ShowDialog(CViewDevBase.amppMAIN);
                }
                finally
                {
                    if (workDialog != null) ((IDisposable)workDialog).Dispose();
                }
            }
        }

        
        /// <summary>
        /// Sets the channel count with the RW community. Input must parse as 0 to 200 and is sent
        /// unscaled at instance ".0".
        /// </summary>
        private void textBox4_DoubleClick(object sender, EventArgs e)
        {
            
            CDeviceBase myDeviceBase = DeviceBaseRef;
            if (myDeviceBase == null) return;
            if (myDeviceBase.IsOnline == false) return;
            if (this.setDeviceAuth == 0) return;
            CDialogInputString.CInputStringValue workValue = new CDialogInputString.CInputStringValue(textBox4.Text);
            using (CDialogInputString workString = new CDialogInputString("设置频道数", "请在下面的框中输入新的频道数：", workValue))
            {
                workString.ShowDialog(CViewDevBase.amppMAIN);
            }
            if (workValue.IsValid)
            {

                try
                {
                    
                    SnmpOID oid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("gldorChannelNum").ParamMibOID + ".0");
                    int Tempint = Int32.Parse(workValue.InputString);
                    if (Tempint < 0 || Tempint > 200)
                    {
                        // The exception carries only its default message, so the dialog title is
                        // what identifies the problem.
                        throw new Exception();

                    }
                    SnmpVarBind vbN = new SnmpVarBind(oid, new SnmpInt(Tempint));
                    this.SetAgentVariables(new SnmpVarBind[1] { vbN }, System.Net.IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.RWCommunity);
                }
                catch (Exception ea)
                {
                    MessageBox.Show(ea.Message, "频道数无效", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            
        }
        /// <summary>
        /// Only the voltage column (1) responds. It opens the real-time dialog first, then the
        /// alarm dialog titled with the column header text.
        /// </summary>
        private void cTableViewDCPower_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {

            if (col != 1) return;
            VariableSnmpVar obj = cTableViewDCPower.GetGridCellTag(col, row);
            if (obj == null) return;
            CDeviceBase myDeviceBase = DeviceBaseRef;
            if (myDeviceBase == null) return;
            if (myDeviceBase.IsOnline == false) return;

            if (CDialogRTVars.ShowRTVarsDialog(obj.CurrentVarBind.ObjectID, System.Net.IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.ROCommunity, obj.VarInfo.FormatCoff))
                {
                    return;
                }
                using (CDialogVarAlarm workDialog = new CDialogVarAlarm(myDeviceBase, obj, cTableViewDCPower.Columns[col].Text, true))
                {
                    workDialog.ShowDialog(CViewDevBase.amppMAIN);
                }
        }

        /// <summary>
        /// Edits a trap destination. Column 2 toggles enable and column 1 sets the IP address. Both
        /// need a cell descriptor, an online device and a non-zero setDeviceAuth.
        /// </summary>
        private void cTableViewTrapAddrs_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar obj = cTableViewTrapAddrs.GetGridCellTag(col, row);
            if (obj == null) return;
            CDeviceBase myDeviceBase = DeviceBaseRef;
            if (myDeviceBase == null) return;
            if (myDeviceBase.IsOnline == false) return;
            if (this.setDeviceAuth == 0) return;
            if (col == 2)//使能禁止
            {
                // These two choices are passed to setONOFFValueTable with the cell text and row;
                // the refresh request makes the next pass re-read the table.
                object[] objsN = new object[2] { "允许", "禁止" };
                this.setONOFFValueTable(subitem.Text, obj, objsN, row);
                myCmd = ThreadCmdTypeEm.refresh;
                return;
            }
            if (col == 1)//IP地址
            {
                CDialogInputString.CInputStringValue workValue = new CDialogInputString.CInputStringValue(subitem.Text);
                using (CDialogInputString workString = new CDialogInputString(ClsLanguageExmp.isEn ?"Trap destination IP":"Trap目标IP地址", " ", workValue))
                {
                    workString.ShowDialog(CViewDevBase.amppMAIN);
                }
                if (workValue.IsValid)
                {
                    try
                    {
                        // IPAddress.Parse throws FormatException on bad input, and the message box
                        // shows that error.
                        IPAddress s1 = IPAddress.Parse(workValue.InputString);
                        // The SET targets the cell's last-read ObjectID, with the address bytes
                        // converted to the signed byte array that SnmpIpAddress takes.
                        SnmpVarBind vbN = new SnmpVarBind(obj.CurrentVarBind.ObjectID, new SnmpIpAddress(AdventNetUtil.ToSByteArray(s1.GetAddressBytes())));
                        this.SetAgentVariables(new SnmpVarBind[1] { vbN }, IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.RWCommunity);
                        // Set only after SetAgentVariables returns without throwing, so a failed
                        // write does not trigger a re-read.
                        myCmd = ThreadCmdTypeEm.refresh;
                    }
                    catch (Exception ea)
                    {
                        MessageBox.Show(ea.Message, "IP地址解析错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Shared double-click handler for value boxes; it acts according to the descriptor's MIB
        /// label in the box's Tag.
        /// </summary>
        private void VariableText_DoubleClick(object sender, EventArgs e)
        {
            CDeviceBase myDeviceBase = DeviceBaseRef;
            if (myDeviceBase == null) return;
            if (myDeviceBase.IsOnline == false) return;
            // Only an exact TextBox is handled; subclasses and other senders are ignored.
            if (sender.GetType() != typeof(TextBox)) return;
            TextBox label = sender as TextBox;
            VariableSnmpVar obj = (VariableSnmpVar)label.Tag;
            if (obj == null) return;
            // The three power labels open the real-time dialog and then the alarm dialog; labels
            // not listed do nothing.
            switch (obj.VarInfo.ParamMibLabel)
            {
                case "dorInputPower":
                case "dorReverseOptPower":
                case "dorReverseCurrent":
                    if (CDialogRTVars.ShowRTVarsDialog(obj.CurrentVarBind.ObjectID, System.Net.IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.ROCommunity, obj.VarInfo.FormatCoff))
                    {
                        return;
                    }
                    using (CDialogVarAlarm workDialog = new CDialogVarAlarm(myDeviceBase, obj, obj.VarInfo.ParamDispText, true))
                    {
                        workDialog.ShowDialog(CViewDevBase.amppMAIN);
                    }
                    break;


                // The logical ID is written as a string to the descriptor's full OID with the RW
                // community.
                case "commonNELogicalID":
                    if (this.setDeviceAuth == 0) return;
                    CDialogInputString.CInputStringValue workValue = new CDialogInputString.CInputStringValue(label.Text);
                    using (CDialogInputString workString = new CDialogInputString(ClsLanguageExmp.viewGet("逻辑ID"), " ", workValue))
                    {
                        workString.ShowDialog(CViewDevBase.amppMAIN);
                        // An unchanged value sends nothing, which avoids a redundant SET.
                        if (workValue.IsValid && label.Text != workValue.InputString)
                        {
                            try
                            {
                                SnmpVarBind vbN = new SnmpVarBind(obj.FullSnmpOid, new SnmpString(workValue.InputString));
                                this.SetAgentVariables(new SnmpVarBind[1] { vbN }, System.Net.IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.RWCommunity);
                            }
                            catch (Exception ea)
                            {
                                MessageBox.Show(ea.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Sends the agent reset binding after a Yes/No confirmation; any failure is only written
        /// to the console.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            CDeviceBase myDeviceBase = DeviceBaseRef;
            if (myDeviceBase == null) return;
            if (myDeviceBase.IsOnline == false) return;
            if (DialogResult.Yes == MessageBox.Show("Reset？", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                try
                {
                    SnmpVarBind vbN = SOLVIZAAgentResetVarBind;
                    this.SetAgentVariables(new SnmpVarBind[1] { vbN }, System.Net.IPAddress.Parse(myDeviceBase.NetAddress), myDeviceBase.RWCommunity);
                }
                catch (Exception ea)
                {
                    Console.Write(ea);
                }
            }
        }
        /// <summary>
        /// Stores the admin flag passed in; the permission checks in this view read setDeviceAuth
        /// instead.
        /// </summary>
        private void bindAuth(bool isAdmin)
        {
            this.isAdmin = isAdmin;
        }

        /// <summary>
        /// Selecting tab 1, which holds the trap table and common parameters, asks the polling
        /// thread to read the trap table on its next pass.
        /// </summary>
        private void tabControlEdfa_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControlEdfa.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    try
                    {
                        myCmd = ThreadCmdTypeEm.refresh;
                    }
                    catch (System.Exception)
                    {
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
