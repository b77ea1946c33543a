/*
 * Polls one SNMP device from a background loop and shows its values in a two-tab control, and lets
 * the user change some of them with double-click dialogs. The constructor binds every table column
 * and text box to a VariableSnmpVar and builds the GET PDUs once. DeviceViewThread then repeats a
 * cycle while isDeviceViewThreadRun is set: it walks the DC power and port tables with GETNEXT,
 * colours their cells by alarm status, fills the six text boxes, and colours the input power box.
 * Edit handlers write values with the device's RW community. Edits to the trap table,
 * ReflshTraptable and choosing the second tab all set myCmd to refresh. The loop reads that field
 * and reloads the trap table only on a pass where the flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;
using adventnet.snmp.snmp2;

namespace VDevs.Model
{
    public class FRecelytbBB : CViewDevBase
    {
        #region 私有字段
        /// <summary>
        /// Commands the UI side can leave for the polling loop; the shown code assigns only none
        /// and refresh, and the loop acts only on refresh.
        /// </summary>
        internal enum ThreadCmdTypeEm
        {
            none,
            exit,
            search,
            refresh,
            flagInputSignal,
            sendMux,
            sendOption,
            userDgltMethod,
        }


        private System.Windows.Forms.TextBox textBox4;
        private Label label12;
        /// <summary>
        /// The order of these boxes matches the order of varbinds in simpleVarPdu, and
        /// ParseSimpleVars relies on that to put binding i into box i.
        /// </summary>
        private readonly System.Windows.Forms.TextBox[] txtboxs;
        /// <summary>
        /// Boxes whose alarm status is read each cycle; trapVarPdu holds one alarm OID per entry,
        /// in the same order.
        /// </summary>
        private readonly System.Windows.Forms.TextBox[] trapboxs;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// Built once in the constructor with null-valued OIDs and resent every cycle. Only its
        /// address, community and command change between sends.
        /// </summary>
        SnmpPDU simpleVarPdu = new SnmpPDU();
        SnmpPDU simpleVarPdu1 = new SnmpPDU();
        SnmpPDU trapVarPdu = new SnmpPDU();
        /// <summary>
        /// Goes from 0 to 1 after the first pass of DeviceViewThread, so the block it guards runs
        /// once per thread start.
        /// </summary>
        private int ImageSelectFlag = 0;
        private CTableView cTableViewPort;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader9;
        /// <summary>
        /// Written by UI event handlers and read by the polling loop. The loop puts it back to none
        /// only after the trap table has reloaded.
        /// </summary>
        private FRecelytbBB.ThreadCmdTypeEm myCmd;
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
        /// <summary>
        /// Set only through bindAuth; the write handlers check setDeviceAuth instead.
        /// </summary>
        private bool isAdmin;
        
        #endregion 

        #region 构造函数
        public FRecelytbBB()
        {
            // Must run first, because the tables and text boxes configured below do not exist
            // until InitializeComponent creates them.
            this.InitializeComponent();
            myCmd = FRecelytbBB.ThreadCmdTypeEm.none;

            this.textBox1.DoubleClick += new EventHandler(VariableText_DoubleClick);

            this.cTableViewTrapAddrs.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(cTableViewTrapAddrs_GridCellDoubleClick);
            this.cTableViewDCPower.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(cTableViewDCPower_GridCellDoubleClick);

            // Column 0 shows each supply's name as a string. Column 1 shows the voltage through
            // the parameter's enum/format rules.
            VariableSnmpVar varO = cTableViewDCPower.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(tpPrcss.GetParamInfo("dorDCPowerName")));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsString;

            varO = cTableViewDCPower.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(tpPrcss.GetParamInfo("dorDCPowerVoltage")));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsEnumString;

            // The port index definition is looked up by label in paramNamesHash and cast to a
            // parameter row, unlike the other columns that use tpPrcss helpers.
            CDataBasePropery.dranorixParmsTableRow defRow = (CDataBasePropery.dranorixParmsTableRow)trapDataForNORVETOR.paramNamesHash["lytbdorOutputIndex"];
            varO = cTableViewPort.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(defRow));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            
            defRow = tpPrcss.GetlytbParamInfo("dorOutputRFlevelatt");
            // The OID and a coefficient of 1 replace what the parameter table gave for the
            // attenuation column; equalization below gets the same treatment with its own OID.
            defRow.ParamMibOID = ".1.3.6.1.4.1.10871.1.1000.1.1.2";
            defRow.FormatCoff = float.Parse("1");
            varO = cTableViewPort.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(defRow));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsEnumString;

            defRow = tpPrcss.GetlytbParamInfo("dorOutputRFleveleq");
            defRow.ParamMibOID = ".1.3.6.1.4.1.10871.1.1000.2.1.2";
            defRow.FormatCoff = float.Parse("1");
            varO = cTableViewPort.SetColumnHeaderVariableSnmpVar(2, new VariableSnmpVar(defRow));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsEnumString;

            // Output level is shown with a 0.1 coefficient and the standard "F1" format, i.e. one
            // decimal place.
            varO = cTableViewPort.SetColumnHeaderVariableSnmpVar(3, new VariableSnmpVar(tpPrcss.GetlytbParamInfo("dorOutputLevel")));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsEnumString;
            varO.VarInfo.FormatCoff = float.Parse("0.1");
            varO.VarInfo.FormatText = "F1";
            
            this.cTableViewPort.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(cTableViewPort_GridCellDoubleClick);

            varO = cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIndex")));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsString;

            varO = cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIP")));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsString;

            CDataBasePropery.dranorixParmsTableRow defRow1 = (CDataBasePropery.dranorixParmsTableRow)trapDataForNORVETOR.paramNamesHash["commonAgenttrapstatus"];
            varO = cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(2, new VariableSnmpVar(defRow1));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsEnumString;

            // Input power is read at instance suffix ".1" and shown with a "mW" unit.
            varO = new VariableSnmpVar(tpPrcss.GetlytbParamInfo("dorInputPower"));
            varO.ExtraOidString = ".1";
            varO.VarInfo.FormatUnit = "mW";
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsEnumString;
            this.textBox1.Tag = varO;
            
            varO = new VariableSnmpVar(tpPrcss.GetlytbParamInfo("commonInternalTemperature"));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsEnumString;
            varO.VarInfo.FormatCoff = float.Parse("0.1");
            this.textBoxTemp.Tag = varO;

            varO = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNELogicalID"));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            this.textBoxLID.Tag = varO;

            varO = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNEModelNumber"));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            this.textBoxMD.Tag = varO;

            varO = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNESerialNumber"));
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            this.textBoxSN.Tag = varO;

            // The MAC address row gets a replacement OID and the scalar instance suffix ".0", so
            // its full OID ends in ".0".
            CDataBasePropery.dranorixParmsTableRow temp = tpPrcss.GetlytbParamInfo("commonDeviceMACAddress");
            temp.ParamMibOID = ".1.3.6.1.4.1.17409.1.3.2.1.1.1";
            varO = new VariableSnmpVar(temp);
            varO.ExtraOidString = ".0";
            varO.ToValueMode = VariableSnmpVar.ToValueModes.AsString;
            this.textBoxPhyAddr.Tag = varO;

            // This order fixes the varbind order in simpleVarPdu and so the mapping in
            // ParseSimpleVars; reordering here needs no other change, but the two must stay
            // aligned.
            TextBox[] txs = new TextBox[6];
            txs[0] = this.textBox1;
            txs[1] = this.textBoxTemp;
            txs[2] = this.textBoxLID;
            txs[3] = this.textBoxMD;
            txs[4] = this.textBoxSN;
            txs[5] = this.textBoxPhyAddr;
            this.txtboxs = txs;

            // Each box adds one null-valued binding for its full OID, giving six bindings that GET
            // requests together.
            for (int i = 0; i < this.txtboxs.Length; ++i)
            {
                varO = (VariableSnmpVar)txtboxs[i].Tag;
                simpleVarPdu.AddNull((txtboxs[i].Tag as VariableSnmpVar).FullSnmpOid);
            }
            TextBox[] tbTemp = new TextBox[1];
            tbTemp[0] = this.textBox1;
            this.trapboxs = tbTemp;

            // trapboxs has one entry, and txtboxs[0] is also textBox1, so trapVarPdu ends up with
            // the single alarm-status OID of the input power variable.
            for (int i = 0; i < this.trapboxs.Length; ++i)
            {
                varO = (VariableSnmpVar)txtboxs[i].Tag;
                trapVarPdu.AddNull((txtboxs[i].Tag as VariableSnmpVar).AlarmSatOid);
            }
        }
        #endregion 

        #region 公共方法
        public void ReflshTraptable()
        {
            // Only raises the flag. The trap table is reread on the next loop pass where both
            // table reads succeed.
            this.myCmd = ThreadCmdTypeEm.refresh;
        }
        #endregion 公共方法

        #region 保护方法
        /// <summary>
        /// Releases the designer's component container before the base control disposes.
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
        /// Builds the designer layout. The first tab holds input power, the DC power table and the
        /// port table, plus a hidden channel-count box and label. The second tab holds temperature,
        /// identity fields and the trap host table. It also wires the tab change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VDevs.Model.FRecelytbBB));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelExtraInfo = new System.Windows.Forms.Label();
            this.tabControlEdfa = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cTableViewDCPower = new CTableView(this.components);
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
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
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cTableViewPort = new CTableView(this.components);
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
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
            this.tabPage1.Controls.Add(this.cTableViewPort);
            this.tabPage1.Controls.Add(this.textBox4);
            this.tabPage1.Controls.Add(this.label12);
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
            this.label12.Location = new System.Drawing.Point(484, 168);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 15);
            this.label12.TabIndex = 9;
            this.label12.Text = "频道数：";
            this.label12.Visible = false;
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
            this.cTableViewDCPower.Size = new System.Drawing.Size(431, 138);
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
            // cTableViewPort
            // 
            this.cTableViewPort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader9});
            this.cTableViewPort.FullRowSelect = true;
            this.cTableViewPort.GridLines = true;
            this.cTableViewPort.Location = new System.Drawing.Point(21, 298);
            this.cTableViewPort.Name = "cTableViewPort";
            this.cTableViewPort.OwnerDraw = true;
            this.cTableViewPort.Size = new System.Drawing.Size(431, 68);
            this.cTableViewPort.TabIndex = 12;
            this.cTableViewPort.UseCompatibleStateImageBehavior = false;
            this.cTableViewPort.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "输出端口";
            this.columnHeader1.Width = 104;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "衰减值";
            this.columnHeader3.Width = 105;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "均衡值";
            this.columnHeader4.Width = 105;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "输出电平";
            this.columnHeader9.Width = 110;
            // 
            // FRecelytbBB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEdfa);
            this.Controls.Add(this.labelExtraInfo);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FRecelytbBB";
            this.Size = new System.Drawing.Size(719, 636);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControlEdfa.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion 保护方法

        #region 实现模板方法
        /// <summary>
        /// Runs until isDeviceViewThreadRun is cleared. A null or offline device is retried every
        /// 100 ms. A failed table read skips the 3 s pause and retries at once. A full successful
        /// cycle ends with a 3000 ms sleep.
        /// </summary>
        protected override void DeviceViewThread()
        {
            // The device reference is read inside a try so that an exception on the first access
            // is written to the console instead of ending the thread.
            if (ImageSelectFlag == 0)
            {
                try
                {
                    CDeviceBase dB = DeviceBaseRef;
                }
                catch (Exception err)
                {
                    System.Console.Write(err.Source);
                }
                
                ImageSelectFlag = 1;
            }
            
            // pdu1 walks tables with GETNEXT. The other PDUs hold fixed OID lists and use plain
            // GET.
            SnmpPDU pdu1 = new SnmpPDU();
            pdu1.Command = SnmpAPI.GETNEXT_REQ_MSG;
            simpleVarPdu.Command = SnmpAPI.GET_REQ_MSG;
            simpleVarPdu1.Command = SnmpAPI.GET_REQ_MSG;
            trapVarPdu.Command = SnmpAPI.GET_REQ_MSG;

            System.Threading.Thread.Sleep(100);
            while (this.isDeviceViewThreadRun)
            {
                CDeviceBase deviceBase = this.DeviceBaseRef;
                if (deviceBase == null)
                {
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
                // The status label goes yellow while the device is offline and green once it
                // answers as online.
                if (!deviceBase.IsOnline)
                {
                    labelExtraInfo.BackColor = Color.Yellow;
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
                labelExtraInfo.BackColor = Color.Green;
                // The agent address is rebuilt every pass from NetAddress on UDP port 161, so
                // address or community changes take effect on the next cycle.
                pdu1.ProtocolOptions = new UDPProtocolOptions(System.Net.IPAddress.Parse(deviceBase.NetAddress),
                    161);
                pdu1.Community = deviceBase.ROCommunity;

                // Port data and the later steps are read only when the DC power walk succeeds.
                // Alarm colouring, scalars and trap status need both table walks to succeed.
                if (cTableViewDCPower.GetCellValuesFromNet(0, 1, pdu1))
                {
                    if (cTableViewPort.GetCellValuesFromNet(0, 3, pdu1))
                    {
                        // Colours only the value columns: output level (3) in the port table and
                        // voltage (1) in the power table.
                        this.processAlarmTableView(cTableViewPort, 3);
                        this.processAlarmTableView(cTableViewDCPower, 1);

                        simpleVarPdu.ProtocolOptions = pdu1.ProtocolOptions;
                        simpleVarPdu.Community = deviceBase.ROCommunity;
                        // A null reply (no response) leaves the text boxes as they were.
                        SnmpPDU inpdu = pduSever.SyncSendSnmpPdu(simpleVarPdu);
                        if (inpdu != null)
                            this.ParseSimpleVars(inpdu);

                        trapVarPdu.ProtocolOptions = pdu1.ProtocolOptions;
                        trapVarPdu.Community = deviceBase.ROCommunity;
                        SnmpPDU trappdu = pduSever.SyncSendSnmpPdu(trapVarPdu);
                        if (trappdu != null)
                            this.processAlarm(trappdu);

                        // On a failed trap table read, continue skips the sleep and keeps myCmd at
                        // refresh, so the read is tried again on the next pass.
                        if (this.myCmd == ThreadCmdTypeEm.refresh)
                        {
                            if (!cTableViewTrapAddrs.GetCellValuesFromNetForlytbRecv(0, 2, pdu1))
                                continue;
                            else
                                this.myCmd = FRecelytbBB.ThreadCmdTypeEm.none;
                        }
                        System.Threading.Thread.Sleep(3000);
                    }
                }
            }
        }
        /// <summary>
        /// Sends one GET for the alarm status of every row in column col and paints each cell. Row
        /// i is taken to have table index i+1. The full OID of that instance, prefixed by its
        /// length, is appended to the fixed alarm-status base OID.
        /// </summary>
        private void processAlarmTableView(CTableView listivew, int col)
        {
            CDeviceBase db = DeviceBaseRef;
            if (db == null)
            {
                return;
            }
            // With no device or an offline one, the cells keep their previous colours.
            if (!db.IsOnline)
            {
                return;
            }


            SnmpPDU alarmStatusPdu = new SnmpPDU();
            alarmStatusPdu.Command = SnmpAPI.GET_REQ_MSG;
            alarmStatusPdu.ProtocolOptions = new UDPProtocolOptions(System.Net.IPAddress.Parse(db.NetAddress), 161);
            alarmStatusPdu.Community = db.ROCommunity;

            int itemsCount = listivew.Items.Count;
            for (int i = 0; i < itemsCount; i++)
            {
                VariableSnmpVar varO = (VariableSnmpVar)listivew.Columns[col].Tag;
                // Example: if MibDefinedOid were ".1.3.6" and i is 0, the instance OID is
                // ".1.3.6.1". That is four sub-ids, so extOidStr becomes ".4.1.3.6.1".
                SnmpOID oidMibDefined = new SnmpOID(varO.MibDefinedOid + "." + (i + 1).ToString());
                string extOidStr = '.' + oidMibDefined.ToIntArray().Length.ToString() +
                    oidMibDefined.ToString();
                alarmStatusPdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.1.1.1.3" + extOidStr));
            }

            SnmpPDU inpdu = pduSever.SyncSendSnmpPdu(alarmStatusPdu);
            if (inpdu != null)
            {
                // A reply with a different number of bindings, such as a partial answer, is
                // ignored so that values are never matched to the wrong rows.
                if (inpdu.VariableBindings.Count != itemsCount)
                {
                    return;
                }
                for (int i = 0; i < itemsCount; i++)
                {
                    System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = listivew[col, i];
                    int v = (int)inpdu.GetVariable(i).ToValue();
                    // Status 1 paints white, 2 and 5 paint red, and 3 and 4 paint yellow. Any
                    // other value leaves the cell colour unchanged.
                    switch (v)
                    {
                        case 1: lvsi.BackColor = System.Drawing.Color.White; break;
                        case 2:
                        case 5: lvsi.BackColor = System.Drawing.Color.Red; break;
                        case 3:
                        case 4: lvsi.BackColor = System.Drawing.Color.Yellow; break;
                        default: break;
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same status-to-colour mapping as processAlarmTableView to the boxes in
        /// trapboxs, one reply binding per box in order.
        /// </summary>
        private void processAlarm(SnmpPDU inpdu)
        {

            // A count mismatch leaves every box colour unchanged.
            if (inpdu.VariableBindings.Count != this.trapboxs.Length)
            {
                return;
            }
            for (int i = 0; i < this.trapboxs.Length; i++)
            {
                int v = (int)inpdu.GetVariable(i).ToValue();
                switch (v)
                {
                    case 1: this.trapboxs[i].BackColor = System.Drawing.Color.White; break;
                    case 2:
                    case 5: this.trapboxs[i].BackColor = System.Drawing.Color.Red; break;
                    case 3:
                    case 4: this.trapboxs[i].BackColor = System.Drawing.Color.Yellow; break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// from cell to text
        /// </summary>
        /// <param name="inpdu"></param>
        private void ParseSimpleVars(SnmpPDU inpdu)
        {
            // Updates nothing unless the reply has exactly one binding per box (six here).
            if (inpdu.VariableBindings.Count != this.txtboxs.Length)
            {
                return;
            }
            try
            {
                VariableSnmpVar varS;
                for (int i = 0; i < this.txtboxs.Length; ++i)
                {
                    varS = (VariableSnmpVar)txtboxs[i].Tag;
                    // Keeping the received binding in CurrentVarBind matters: the double-click
                    // handlers later read its ObjectID and value to build real-time views and SET
                    // requests.
                    varS.CurrentVarBind = inpdu.GetVariableBinding(i);
                    this.txtboxs[i].Text = varS.ToDispString(varS.CurrentVarBind);
                }
            }
            catch (Exception err)
            {
                // An exception from formatting stops the loop at that box. Boxes already filled
                // keep their new text, and only the exception source reaches the console.
                System.Console.Write(err.Source);
            }
        }
        /// <summary>
        /// Turns the enable column (index 2) of the trap table from numeric codes into labels: 1
        /// becomes the "allow" text and 2 the "deny" text. Other numbers stay as they are. Text
        /// that is not an integer makes int.Parse throw.
        /// </summary>
        private void phraseTrapInTable()
        {
            int i = 2;
            foreach (System.Windows.Forms.ListViewItem lvi in cTableViewTrapAddrs.Items)
            {
                int tempReadInt = int.Parse(lvi.SubItems[i].Text);
                switch (tempReadInt)
                {
                    case 1:lvi.SubItems[i].Text = "允许"; break;
                    case 2:lvi.SubItems[i].Text = "禁止";break;
                }
            }  
        }
        #endregion 实现模板方法

        #region 事件调用函数
        /// <summary>
        /// Column 1 (attenuation) and column 2 (equalization) prompt for an integer and write it to
        /// the cell's current OID. Column 3 (output level) opens the real-time dialog, or the alarm
        /// dialog when that returns false. Column 0 is ignored.
        /// </summary>
        private void cTableViewPort_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (col != 1 && col != 2 && col != 3) return;

            VariableSnmpVar varO = cTableViewPort.GetGridCellTag(col, row);
            if (varO == null) return;

            CDeviceBase dB = DeviceBaseRef;
            if (dB == null) return;
            if (!dB.IsOnline) return;

            switch (col)
            {
                case 1:
                    // A setDeviceAuth of 0 blocks writes. The read-only column 3 has no such
                    // check.
                    if (this.setDeviceAuth == 0) return;
                    // The current value fills the dialog in advance; the cell must have been read
                    // at least once, as it needs CurrentVarBind.
                    int buff = (int)varO.CurrentVarBind.Variable.ToValue();

                    CDialogInputString.CInputStringValue isVeO = new CDialogInputString.CInputStringValue(buff.ToString());
                    using (CDialogInputString cDIS = new CDialogInputString("设置衰减量", "请在下面的框中输入衰减量：", isVeO))
                    {
                        cDIS.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    // A cancelled or rejected dialog sends nothing.
                    if (!isVeO.IsValid)
                        break;

                    SnmpOID oId = null;
                    try
                    {
                        oId = varO.CurrentVarBind.ObjectID;
                        // Non-numeric input makes int.Parse throw, and its message is shown in the
                        // error box.
                        int dataSet = int.Parse(isVeO.InputString);
                        adventnet.snmp.snmp2.SnmpVarBind varBind = new adventnet.snmp.snmp2.SnmpVarBind(oId,
                            new SnmpInt(dataSet));
                        this.SetAgentVariables(new adventnet.snmp.snmp2.SnmpVarBind[] { varBind }, System.Net.IPAddress.Parse(dB.NetAddress), dB.RWCommunity);
                    }
                    catch (Exception err)
                    {
                        System.Windows.Forms.MessageBox.Show(err.Message, "Error",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case 2:
                    if (this.setDeviceAuth == 0) return;
                    int buff2 = (int)varO.CurrentVarBind.Variable.ToValue();

                    CDialogInputString.CInputStringValue isVeO1 = new CDialogInputString.CInputStringValue(buff2.ToString());
                    using (CDialogInputString cDIS1 = new CDialogInputString("设置均衡量", "请在下面的框中输入均衡量：", isVeO1))
                    {
                        cDIS1.ShowDialog(CViewDevBase.amppMAIN);
                    }

                    if (!isVeO1.IsValid)
                        break;

                    SnmpOID oId1 = null;
                    try
                    {
                        oId1 = varO.CurrentVarBind.ObjectID;
                        int dataSet1 = int.Parse(isVeO1.InputString);
                        adventnet.snmp.snmp2.SnmpVarBind varBind1 = new adventnet.snmp.snmp2.SnmpVarBind(oId1,
                            new SnmpInt(dataSet1));
                        this.SetAgentVariables(new adventnet.snmp.snmp2.SnmpVarBind[] { varBind1 }, System.Net.IPAddress.Parse(dB.NetAddress), dB.RWCommunity);
                    }
                    catch (Exception err)
                    {
                        System.Windows.Forms.MessageBox.Show(err.Message, "Error",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case 3:
                    // When the real-time dialog returns true the handler stops. Otherwise the
                    // alarm settings dialog opens for the same variable.
                    if (CDialogRTVars.ShowRTVarsDialog(varO.CurrentVarBind.ObjectID, System.Net.IPAddress.Parse(dB.NetAddress),
                        dB.ROCommunity, varO.VarInfo.FormatCoff))
                    {
                        break;
                    }
                    using (CDialogVarAlarm cDVA = new CDialogVarAlarm(dB, varO, varO.VarInfo.ParamDispText, true))
                    {
                        cDVA.ShowDialog(CViewDevBase.amppMAIN);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Prompts for a new channel count and writes it to the channel-number parameter at
        /// instance ".0". Values outside 0–200 raise an exception, so e.g. 250 is rejected with the
        /// error box and 200 is sent.
        /// </summary>
        private void textBox4_DoubleClick(object sender, EventArgs e)
        {
            CDeviceBase dB = DeviceBaseRef;
            if (dB == null) return;
            if (!dB.IsOnline) return;

            if (this.setDeviceAuth == 0) return;
            CDialogInputString.CInputStringValue isV = new CDialogInputString.CInputStringValue(this.textBox4.Text);
            using (CDialogInputString cDIS = new CDialogInputString("设置频道数", "请在下面的框中输入新的频道数：", isV))
            {
                cDIS.ShowDialog(CViewDevBase.amppMAIN);
            }
            if (isV.IsValid)
            {
                try
                {
                    adventnet.snmp.snmp2.SnmpVarBind varBind;
                    SnmpOID oId = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("gldorChannelNum").ParamMibOID +
                        '.' + "0");
                    int v = int.Parse(isV.InputString);
                    if (v < 0 || v > 200) throw new Exception();
                    varBind = new adventnet.snmp.snmp2.SnmpVarBind(oId, new SnmpInt(v));
                    this.SetAgentVariables(new adventnet.snmp.snmp2.SnmpVarBind[] { varBind }, System.Net.IPAddress.Parse(dB.NetAddress), dB.RWCommunity);
                }
                catch (Exception err)
                {
                    System.Windows.Forms.MessageBox.Show(err.Message, "频道数无效", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Only the voltage column reacts. It shows real-time values first and falls back to the
        /// alarm dialog. Any exception from the alarm dialog is discarded silently.
        /// </summary>
        private void cTableViewDCPower_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem,
            int col, int row)
        {
            if (col != 1) return;

            VariableSnmpVar varO = cTableViewDCPower.GetGridCellTag(col, row);
            if (varO == null) return;
            CDeviceBase dB = DeviceBaseRef;
            if (dB == null) return;
            if (!dB.IsOnline) return;
            if (CDialogRTVars.ShowRTVarsDialog(varO.CurrentVarBind.ObjectID, System.Net.IPAddress.Parse(dB.NetAddress),
                dB.ROCommunity, varO.VarInfo.FormatCoff))
            {
                return;
            }

            try
            {
                using (CDialogVarAlarm cDVA = new CDialogVarAlarm(dB, varO, cTableViewDCPower.Columns[col].Text, true))
                {
                    cDVA.ShowDialog(CViewDevBase.amppMAIN);
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Column 2 switches a trap destination between allow and deny through setONOFFValueTable.
        /// Column 1 edits its IP address. Both then set myCmd to refresh so the loop rereads the
        /// table. Column 0 does nothing.
        /// </summary>
        private void cTableViewTrapAddrs_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem,
            int col, int row)
        {
            VariableSnmpVar varO = cTableViewTrapAddrs.GetGridCellTag(col, row);
            if (varO == null) return;
            CDeviceBase dB = DeviceBaseRef;
            if (dB == null) return;
            if (!dB.IsOnline) return;
            if (this.setDeviceAuth == 0) return;

            if (col == 2)
            {
                 object[] gvta = new object[] { "允许", "禁止" };
                setONOFFValueTable(subitem.Text, varO, gvta, row);
                this.myCmd = FRecelytbBB.ThreadCmdTypeEm.refresh;
            }
            else if(col == 1)
            {
                CDialogInputString.CInputStringValue isV = new CDialogInputString.CInputStringValue(subitem.Text);
                using (CDialogInputString cDIS = new CDialogInputString(ClsLanguageExmp.isEn ? "Trap destination IP" : "Trap目标IP地址", " ",
                    isV))
                {
                    cDIS.ShowDialog(CViewDevBase.amppMAIN);
                }
                if (isV.IsValid)
                {
                    try
                    {
                        // Text that is not an IP address makes IPAddress.Parse throw, and the
                        // error box appears. An IPv4 address gives 4 bytes, which are converted to
                        // signed bytes for SnmpIpAddress.
                        System.Net.IPAddress ipAdd = System.Net.IPAddress.Parse(isV.InputString);
                        adventnet.snmp.snmp2.SnmpVarBind varBind = new adventnet.snmp.snmp2.SnmpVarBind(varO.CurrentVarBind.ObjectID,
                            new adventnet.snmp.snmp2.SnmpIpAddress(AdventNetUtil.ToSByteArray(ipAdd.GetAddressBytes())));
                        this.SetAgentVariables(new adventnet.snmp.snmp2.SnmpVarBind[] { varBind }, System.Net.IPAddress.Parse(dB.NetAddress), dB.RWCommunity);
                        // Set only after SetAgentVariables returns without throwing, so a failed
                        // write does not trigger a reload.
                        this.myCmd = FRecelytbBB.ThreadCmdTypeEm.refresh;
                    }
                    catch (Exception err)
                    {
                        System.Windows.Forms.MessageBox.Show(err.Message, "IP地址解析错误",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
            else
                return;
        }
        /// <summary>
        /// Chooses what to do from the MIB label of the variable in the sender's Tag. Power labels
        /// open the real-time or alarm dialogs. The logical ID label lets an authorised user write
        /// a new string. Any other label returns.
        /// </summary>
        private void VariableText_DoubleClick(object sender, EventArgs e)
        {
            CDeviceBase dB = DeviceBaseRef;
            if (dB == null) return;
            if (!dB.IsOnline) return;

            // Requires the sender's exact type to be TextBox, so subclasses of TextBox are
            // ignored.
            if (sender.GetType() != typeof(TextBox)) return;

            TextBox textbox = sender as TextBox;
            VariableSnmpVar varO = (VariableSnmpVar)textbox.Tag;

            if (varO == null) return;

            switch (varO.VarInfo.ParamMibLabel)
            {
                case "dorInputPower":
                case "dorReverseOptPower":
                case "dorReverseCurrent":

                    if (CDialogRTVars.ShowRTVarsDialog(varO.CurrentVarBind.ObjectID, System.Net.IPAddress.Parse(dB.NetAddress),
                        dB.ROCommunity, varO.VarInfo.FormatCoff))
                    {
                        break;
                    }
                    using (CDialogVarAlarm dig = new CDialogVarAlarm(dB, varO, varO.VarInfo.ParamDispText, true))
                    {
                        dig.ShowDialog(CViewDevBase.amppMAIN);
                    }
                    break;
                case "commonNELogicalID":
                    if (this.setDeviceAuth == 0) return;
                    CDialogInputString.CInputStringValue isv = new CDialogInputString.CInputStringValue(textbox.Text);
                    using (CDialogInputString dig = new CDialogInputString(ClsLanguageExmp.viewGet("逻辑ID"), " ", isv))
                    {
                        dig.ShowDialog(CViewDevBase.amppMAIN);
                        // Sends only when the dialog accepted the input and the text differs from
                        // what is shown, so unchanged input produces no SET.
                        if (isv.IsValid && textbox.Text != isv.InputString)
                        {
                            try
                            {
                                // Uses FullSnmpOid from the constructor's binding rather than the
                                // last received ObjectID.
                                adventnet.snmp.snmp2.SnmpVarBind varBind = new adventnet.snmp.snmp2.SnmpVarBind(varO.FullSnmpOid,
                                    new adventnet.snmp.snmp2.SnmpString(isv.InputString));
                                this.SetAgentVariables(new adventnet.snmp.snmp2.SnmpVarBind[] { varBind }, System.Net.IPAddress.Parse(dB.NetAddress), dB.RWCommunity);
                            }
                            catch (Exception err)
                            {
                                System.Windows.Forms.MessageBox.Show(err.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// Asks for confirmation, then sends the shared agent reset binding with the RW community.
        /// A failure is only written to the console.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            CDeviceBase dB = DeviceBaseRef;
            if (dB == null) return;
            if (!dB.IsOnline) return;

            if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Reset？", ClsLanguageExmp.formGet("操作确认"),
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning))
            {
                try
                {
                    this.SetAgentVariables(new adventnet.snmp.snmp2.SnmpVarBind[] { CViewDevBase.SOLVIZAAgentResetVarBind },
                        System.Net.IPAddress.Parse(dB.NetAddress), dB.RWCommunity);
                }
                catch (Exception err)
                {
                    System.Console.Write(err);
                }
            }
        }
        /// <summary>
        /// 设置权限
        /// </summary>
        /// <param name="isAdmin">当前用户是否是管理员</param>
        private void bindAuth(bool isAdmin)
        {
            // Only stores the flag; nothing in the shown handlers reads isAdmin.
            this.isAdmin = isAdmin;
        }

        #endregion 

        /// <summary>
        /// Choosing the second tab (index 1), where the trap host table lives, asks the polling
        /// loop to reload that table; the first tab needs no extra read.
        /// </summary>
        private void tabControlEdfa_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControlEdfa.SelectedIndex)
            {
                case 0: break;
                case 1:
                    try
                    {
                        myCmd = ThreadCmdTypeEm.refresh;
                    }
                    catch (Exception)
                    {
                    }
                    break;
                default: break;
            }
        }
    }
}
