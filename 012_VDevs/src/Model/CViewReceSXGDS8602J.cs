/*
 * Shows a live status page for one SNMP-managed optical receiver and lets users change some of its
 * settings when setDeviceAuth is nonzero. The constructor ties each table column and text box to a
 * VariableSnmpVar through its Tag. It also prebuilds GET requests whose variable order matches the
 * txtboxs and trapboxs arrays. DeviceViewThread then loops while isDeviceViewThreadRun is set: it
 * reads the three tables, colours cells and text boxes from alarm-state values, and fills the text
 * boxes from one batched GET. Double-click handlers either show a variable's live value and alarm
 * settings, or write a new value with the device's RW community through SetAgentVariables.
 */
namespace VDevs.Model
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using adventnet.snmp.snmp2;
	using System.Net;
	using quarania.solviza.common;
    using System.Threading;
	
	/// <summary>
	/// Device view built on CViewDevBase, which supplies DeviceBaseRef, the polling flag, the
	/// shared PDU sender, setDeviceAuth and SetAgentVariables used throughout.
	/// </summary>
	public class CViewReceSXGDS8602J : CViewDevBase 
	{
		private CTableView cTableViewPort;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private TextBox textBox4;
		private Label label12;
		private ColumnHeader columnHeader3;
		/// <summary>
		/// Text boxes filled from the batched GET in simpleVarPdu; ParseSimpleVars pairs reply
		/// binding i with box i, so this order must match the order the constructor added the null
		/// bindings.
		/// </summary>
		private readonly TextBox[] txtboxs;
		/// <summary>
		/// Text boxes coloured by alarm state; binding i of the trapVarPdu reply sets the back
		/// colour of box i.
		/// </summary>
		private readonly TextBox[] trapboxs;
		private ColumnHeader columnHeader4;
		private Label label14;
        /// <summary>
        /// 0 until the polling thread has chosen the model picture, then 1, so the choice is made
        /// once per view.
        /// </summary>
        private int ImageSelectFlag=0;
		private PictureBox pictureBox1;
		private Label labelExtraInfo;
		private TabControl tabControlEdfa;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Label label1;
		private TextBox textBox1;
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
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Reused GET request holding one null binding per entry of txtboxs; only its command,
		/// target and community are set on each poll.
		/// </summary>
		private SnmpPDU simpleVarPdu = new SnmpPDU();
		private SnmpPDU simpleVarPdu1 = new SnmpPDU();
		/// <summary>
		/// Reused GET request holding the alarm-state OIDs of the trapboxs entries.
		/// </summary>
		private SnmpPDU trapVarPdu = new SnmpPDU();

        /// <summary>
        /// Disposes the designer container, which owns the three CTableView instances created with
        /// it, before the base cleanup runs.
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

		/// <summary>
		/// InitializeComponent must run first so the controls exist before tags, handlers and PDU
		/// bindings are attached to them.
		/// </summary>
		public CViewReceSXGDS8602J(EnumLogoVersion logoVersion)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Logo图片处理
            try
            {
                // Only the OEM case replaces the designer picture; a failure to load that file is
                // swallowed and the designer picture stays.
                switch (logoVersion)
                {
                    case EnumLogoVersion.OEM:
                        this.pictureBox1.Image = Image.FromFile(Application.StartupPath + "\\devpics\\OPTRVNeutral.jpg");
                        break;
                    case EnumLogoVersion.WL:
                        break;
                    case EnumLogoVersion.TF:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }

			// textBox1 is the only text box routed to VariableText_DoubleClick; the channel-count
			// box gets its own handler below.
			textBox1.DoubleClick += new EventHandler(this.VariableText_DoubleClick);
			this.cTableViewTrapAddrs.GridCellDoubleClick +=new CTableView.GridCellDoubleClickHandler(cTableViewTrapAddrs_GridCellDoubleClick);
			this.cTableViewDCPower.GridCellDoubleClick+=new CTableView.GridCellDoubleClickHandler(cTableViewDCPower_GridCellDoubleClick);
			VariableSnmpVar vs;
            ///////////////////// 直流电源 /////////////////////////////////////////////////////////
            vs = this.cTableViewDCPower.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(tpPrcss.GetParamInfo("dorDCPowerName")));
            vs.ToValueMode = VariableSnmpVar.ToValueModes.ToDispString;
            vs = this.cTableViewDCPower.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(tpPrcss.GetParamInfo("dorDCPowerVoltage")));
            vs.ToValueMode = VariableSnmpVar.ToValueModes.ToValue2;
			///////////////////// 端口 /////////////////////////////////////////////////////////
			vs = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(tpPrcss.GetParamInfo("dorOutputRFName")));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToDispString;
			vs = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(tpPrcss.GetParamInfo("dorOutputRFlevelatt")));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToValue2;
			vs = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(2, new VariableSnmpVar(tpPrcss.GetParamInfo("dorOutputRFleveleq")));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToValue2;
			vs = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(3, new VariableSnmpVar(tpPrcss.GetParamInfo("dorOutputLevel")));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToValue2;
			this.cTableViewPort.GridCellDoubleClick+=new CTableView.GridCellDoubleClickHandler(cTableViewPort_GridCellDoubleClick);
			///////////////////////////////////////////////////////////////
			vs = this.cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIndex")));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToDispString;
			vs = this.cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIP")));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToDispString;
			///////////////////////////////////////////////////////////////
			vs = new VariableSnmpVar(tpPrcss.GetParamInfo("dorInputPower"));
			// Suffix appended to the parameter's OID to address a single instance, here .1; the
			// channel count and MAC address below use .0 and .1 the same way.
			vs.ExtraOidString = ".1"; 
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToValue2;
			this.textBox1.Tag = vs;

		
			vs = new VariableSnmpVar(tpPrcss.GetParamInfo("gldorChannelNum"));				//频道数
			vs.ExtraOidString = ".0";
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToDispString;
			this.textBox4.Tag = vs;
		
			this.textBox4.DoubleClick += new EventHandler(this.textBox4_DoubleClick);
				
			vs = new VariableSnmpVar(tpPrcss.GetParamInfo("commonInternalTemperature"));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToValue2;
			this.textBoxTemp.Tag = vs;
			vs = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNELogicalID"));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToDispString;
			this.textBoxLID.Tag = vs;
			
			vs = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNEModelNumber"));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToDispString;
			this.textBoxMD.Tag = vs;
			vs = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNESerialNumber"));
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToDispString;
			this.textBoxSN.Tag = vs;
			vs = new VariableSnmpVar(tpPrcss.GetParamInfo("commonDeviceMACAddress"));
			vs.ExtraOidString = ".1";
			vs.ToValueMode = VariableSnmpVar.ToValueModes.ToMACAddressHexString;
			this.textBoxPhyAddr.Tag = vs;
			this.txtboxs= new TextBox[]
								 {
									 this.textBox1,
									 this.textBox4,
									 this.textBoxTemp,
									 this.textBoxLID,
									 this.textBoxMD,
									 this.textBoxSN,
									 this.textBoxPhyAddr
								 };
			// Adds one null binding per box, in array order; ParseSimpleVars drops any reply whose
			// binding count differs from txtboxs.Length.
			foreach(TextBox tb in this.txtboxs)
			{
				vs = (VariableSnmpVar)tb.Tag;
				simpleVarPdu.AddNull(((VariableSnmpVar)tb.Tag).FullSnmpOid);
			}
            
			this.trapboxs = new TextBox[]
								{
									this.textBox1,
								};
			// Uses AlarmSatOid rather than the value OID, so the reply carries alarm flags that
			// processAlarm turns into colours.
			foreach(TextBox tb in this.trapboxs)
			{
				vs = (VariableSnmpVar)tb.Tag;			
				this.trapVarPdu.AddNull(((VariableSnmpVar)tb.Tag).AlarmSatOid);
			}
		}
        

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CViewReceSXGDS8602J));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelExtraInfo = new System.Windows.Forms.Label();
			this.tabControlEdfa = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cTableViewPort = new CTableView(this.components);
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.cTableViewDCPower = new CTableView(this.components);
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.label4 = new System.Windows.Forms.Label();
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
			this.textBoxTemp = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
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
			this.pictureBox1.Location = new System.Drawing.Point(14, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(463, 128);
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
			this.labelExtraInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labelExtraInfo.ForeColor = System.Drawing.Color.Red;
			this.labelExtraInfo.Location = new System.Drawing.Point(483, 47);
			this.labelExtraInfo.Name = "labelExtraInfo";
			this.labelExtraInfo.Size = new System.Drawing.Size(165, 45);
			this.labelExtraInfo.TabIndex = 1;
			// 
			// tabControlEdfa
			// 
			this.tabControlEdfa.Controls.Add(this.tabPage1);
			this.tabControlEdfa.Controls.Add(this.tabPage2);
			this.tabControlEdfa.Location = new System.Drawing.Point(14, 136);
			this.tabControlEdfa.Name = "tabControlEdfa";
			this.tabControlEdfa.SelectedIndex = 0;
			this.tabControlEdfa.Size = new System.Drawing.Size(638, 406);
			this.tabControlEdfa.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.textBox4);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.cTableViewPort);
			this.tabPage1.Controls.Add(this.cTableViewDCPower);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.textBox1);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(630, 377);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "OPTRV设备参数";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// textBox4
			// 
			this.textBox4.BackColor = System.Drawing.Color.White;
			this.textBox4.Location = new System.Drawing.Point(160, 212);
			this.textBox4.Name = "textBox4";
			this.textBox4.ReadOnly = true;
			this.textBox4.Size = new System.Drawing.Size(91, 25);
			this.textBox4.TabIndex = 11;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(99, 215);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(67, 15);
			this.label12.TabIndex = 9;
			this.label12.Text = "频道数：";
			// 
			// cTableViewPort
			// 
			this.cTableViewPort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.cTableViewPort.FullRowSelect = true;
			this.cTableViewPort.GridLines = true;
			this.cTableViewPort.Location = new System.Drawing.Point(102, 251);
			this.cTableViewPort.Name = "cTableViewPort";
			this.cTableViewPort.OwnerDraw = true;
			this.cTableViewPort.Size = new System.Drawing.Size(431, 68);
			this.cTableViewPort.TabIndex = 8;
			this.cTableViewPort.UseCompatibleStateImageBehavior = false;
			this.cTableViewPort.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "输出端口";
			this.columnHeader1.Width = 104;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "衰减值";
			this.columnHeader2.Width = 105;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "均衡值";
			this.columnHeader3.Width = 105;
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
			this.cTableViewDCPower.Location = new System.Drawing.Point(102, 114);
			this.cTableViewDCPower.Name = "cTableViewDCPower";
			this.cTableViewDCPower.OwnerDraw = true;
			this.cTableViewDCPower.Size = new System.Drawing.Size(306, 81);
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
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(99, 98);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(82, 15);
			this.label4.TabIndex = 6;
			this.label4.Text = "直流电源：";
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.White;
			this.textBox1.Location = new System.Drawing.Point(194, 46);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(91, 25);
			this.textBox1.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(99, 49);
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
			this.tabPage2.Size = new System.Drawing.Size(630, 377);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "HFC公共库参数";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(316, 249);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(82, 15);
			this.label10.TabIndex = 18;
			this.label10.Text = "物理地址：";
			// 
			// textBoxPhyAddr
			// 
			this.textBoxPhyAddr.BackColor = System.Drawing.Color.White;
			this.textBoxPhyAddr.Location = new System.Drawing.Point(387, 246);
			this.textBoxPhyAddr.Name = "textBoxPhyAddr";
			this.textBoxPhyAddr.ReadOnly = true;
			this.textBoxPhyAddr.Size = new System.Drawing.Size(152, 25);
			this.textBoxPhyAddr.TabIndex = 17;
			// 
			// textBoxSN
			// 
			this.textBoxSN.BackColor = System.Drawing.Color.White;
			this.textBoxSN.Location = new System.Drawing.Point(387, 208);
			this.textBoxSN.Name = "textBoxSN";
			this.textBoxSN.ReadOnly = true;
			this.textBoxSN.Size = new System.Drawing.Size(152, 25);
			this.textBoxSN.TabIndex = 16;
			// 
			// textBoxMD
			// 
			this.textBoxMD.BackColor = System.Drawing.Color.White;
			this.textBoxMD.Location = new System.Drawing.Point(387, 170);
			this.textBoxMD.Name = "textBoxMD";
			this.textBoxMD.ReadOnly = true;
			this.textBoxMD.Size = new System.Drawing.Size(152, 25);
			this.textBoxMD.TabIndex = 15;
			// 
			// textBoxLID
			// 
			this.textBoxLID.BackColor = System.Drawing.Color.White;
			this.textBoxLID.Location = new System.Drawing.Point(387, 130);
			this.textBoxLID.Name = "textBoxLID";
			this.textBoxLID.ReadOnly = true;
			this.textBoxLID.Size = new System.Drawing.Size(152, 25);
			this.textBoxLID.TabIndex = 14;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(316, 208);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(67, 15);
			this.label9.TabIndex = 13;
			this.label9.Text = "序列号：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(316, 173);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(52, 15);
			this.label8.TabIndex = 12;
			this.label8.Text = "型号：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(316, 133);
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
            this.columnHeader8});
			this.cTableViewTrapAddrs.FullRowSelect = true;
			this.cTableViewTrapAddrs.GridLines = true;
			this.cTableViewTrapAddrs.Location = new System.Drawing.Point(31, 47);
			this.cTableViewTrapAddrs.Name = "cTableViewTrapAddrs";
			this.cTableViewTrapAddrs.OwnerDraw = true;
			this.cTableViewTrapAddrs.Size = new System.Drawing.Size(221, 263);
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
			this.columnHeader8.Width = 160;
			// 
			// textBoxTemp
			// 
			this.textBoxTemp.BackColor = System.Drawing.Color.White;
			this.textBoxTemp.Location = new System.Drawing.Point(387, 88);
			this.textBoxTemp.Name = "textBoxTemp";
			this.textBoxTemp.ReadOnly = true;
			this.textBoxTemp.Size = new System.Drawing.Size(152, 25);
			this.textBoxTemp.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(316, 91);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 15);
			this.label5.TabIndex = 1;
			this.label5.Text = "机内温度：";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(580, 21);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(47, 15);
			this.label14.TabIndex = 8;
			this.label14.Text = "Re.10";
			// 
			// CViewReceSXGDS8602J
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label14);
			this.Controls.Add(this.tabControlEdfa);
			this.Controls.Add(this.labelExtraInfo);
			this.Controls.Add(this.pictureBox1);
			this.Name = "CViewReceSXGDS8602J";
			this.Size = new System.Drawing.Size(704, 562);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabControlEdfa.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Runs on the view's polling thread until isDeviceViewThreadRun is cleared; each pass
		/// handles one snapshot of the device.
		/// </summary>
		protected override void DeviceViewThread()
        {
            #region 更换不同型号的设备图片
            // The picture is chosen by comparing the device's MD string with several model names.
            // A failed load is written to the console, and the flag is still set, so the load is
            // not retried.
            if (ImageSelectFlag == 0)
            {
                try
                {
                    CDeviceBase deviceBase = this.DeviceBaseRef;
                    if (deviceBase.MD == "WR8600")
                    {
                        this.pictureBox1.Image = Image.FromFile(Application.StartupPath + "\\devpics\\oprv8601.jpg");
                    }
                    if (deviceBase.MD == "WR8602JL")
                    {
                        this.pictureBox1.Image = Image.FromFile(Application.StartupPath + "\\devpics\\oprv8602jl.jpg");
                    }
                    if (deviceBase.MD == "WR8604DJ")
                    {
                        this.pictureBox1.Image = ResourceProdt.oprv8604dj;
                    }
                    if (deviceBase.MD == "WR8604JL")
                    {
                        this.pictureBox1.Image = Image.FromFile(Application.StartupPath + "\\devpics\\oprv8604jl.jpg");
                    }
                    if (deviceBase.MD == "WR8604RJL")
                    {
                        this.pictureBox1.Image = Image.FromFile(Application.StartupPath + "\\devpics\\wr8604rjl.gif");
                    }
                    if (deviceBase.MD == "WR8602RJL")
                    {
                        this.pictureBox1.Image = Image.FromFile(Application.StartupPath + "\\devpics\\wr8602rjl.gif");
                    }
                    if (deviceBase.MD == "WR8602RJ")
                    {
                        this.pictureBox1.Image = ResourceProdt.wr8602rj;
                    }
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Source);
                }
                ImageSelectFlag = 1;
            }
            #endregion
			// targetPDU drives the table walks with GETNEXT; the other PDUs keep their prebuilt
			// bindings and only get the GET command here.
			SnmpPDU targetPDU = new SnmpPDU();
			targetPDU.Command = SnmpAPI.GETNEXT_REQ_MSG;
			this.simpleVarPdu.Command = SnmpAPI.GET_REQ_MSG;
			this.simpleVarPdu1.Command = SnmpAPI.GET_REQ_MSG;
			this.trapVarPdu.Command = SnmpAPI.GET_REQ_MSG;
			Thread.Sleep(100);
			while (this.isDeviceViewThreadRun)
			{
				CDeviceBase deviceBase = this.DeviceBaseRef;
				// While no device is attached or it is offline, the loop waits 100 ms per pass and
				// sends no SNMP traffic.
				if (deviceBase == null)
				{
					Thread.Sleep(100);
					continue;
				}
				if (!deviceBase.IsOnline)
				{
					this.labelExtraInfo.ForeColor = Color.Red;
					this.labelExtraInfo.Text = ClsLanguageExmp.isEn?"Offline":"设备下线";
					Thread.Sleep(100);
					continue;
				}
				this.labelExtraInfo.ForeColor = Color.LightGreen;
				this.labelExtraInfo.Text = ClsLanguageExmp.isEn?"Online":"设备在线";
				// Reads go to UDP port 161 with the read-only community; the same options object
				// is then shared with simpleVarPdu and trapVarPdu.
				targetPDU.ProtocolOptions = new UDPProtocolOptions((IPAddress.Parse(deviceBase.NetAddress)), 161);
				targetPDU.Community = deviceBase.ROCommunity;
				// The three table reads run in this order and stop at the first that returns
				// false; alarm colouring and text-box reads happen only after all three succeed.
				// The two numbers are the first and last column read; for example, 0 to 3 covers
				// all four port columns.
				if (   this.cTableViewDCPower.GetCellValuesFromNet(0, 1, targetPDU)
					&& this.cTableViewTrapAddrs.GetCellValuesFromNet(0, 1, targetPDU)
					&& this.cTableViewPort.GetCellValuesFromNet(0, 3, targetPDU)
					)
				{
					// Column 3 of the port table and column 1 of the power table are the columns
					// whose cells get alarm colours.
					processAlarmTableView(cTableViewPort, 3);
					processAlarmTableView(cTableViewDCPower, 1);
					this.simpleVarPdu.ProtocolOptions = targetPDU.ProtocolOptions;
					this.simpleVarPdu.Community = deviceBase.ROCommunity;
					// A null reply leaves the text boxes showing their previous values.
					SnmpPDU simpleResPdu = CViewDevBase.pduSever.SyncSendSnmpPdu(this.simpleVarPdu);
					if (simpleResPdu != null)
					{
						this.ParseSimpleVars(simpleResPdu);
					}
					this.trapVarPdu.ProtocolOptions = targetPDU.ProtocolOptions;
					this.trapVarPdu.Community = deviceBase.ROCommunity;
					simpleResPdu = CViewDevBase.pduSever.SyncSendSnmpPdu(this.trapVarPdu);
					if (simpleResPdu != null)
					{
						this.processAlarm(simpleResPdu);
					}
					// After a fully successful pass the thread waits 500 ms before polling again.
					Thread.Sleep(500);				
				}
			}
		}

		/// <summary>
		/// Sends one GET holding an alarm-state OID for every row of the given column, then
		/// recolours that column's cells. It rechecks the device first because it builds its own
		/// request rather than reusing targetPDU.
		/// </summary>
		private void processAlarmTableView(CTableView listivew, int col)
		{
			CDeviceBase deviceBase = this.DeviceBaseRef;
			if (deviceBase == null)
			{
				return;
			}	
			if (!deviceBase.IsOnline)
			{
				return;
			}
			SnmpPDU pdu = new SnmpPDU();			
			pdu.Command = SnmpAPI.GET_REQ_MSG;
			pdu.ProtocolOptions = new UDPProtocolOptions((IPAddress.Parse(deviceBase.NetAddress)), 161);
			pdu.Community = deviceBase.ROCommunity;
			// n comes from the rows the table read filled in, so the request carries one binding
			// per displayed row.
			int n = listivew.Items.Count;
			for(int i=0; i<n; i++)
			{
				VariableSnmpVar vps =(VariableSnmpVar) listivew.Columns[col].Tag;
				// Row i maps to instance i+1 of the column's MIB OID, so row 0 reads instance .1.
				SnmpOID var_oid =new SnmpOID(vps.MibDefinedOid + "." + (i+1).ToString());
				// The suffix is a dot, then the count of sub-identifiers in the row OID, then the
				// row OID's text. For example, a row OID with 12 sub-identifiers yields .12
				// followed by that OID, which is appended to the fixed alarm-table prefix.
				string sufix_oid = @"." + var_oid.ToIntArray().Length.ToString() + var_oid.ToString();
				pdu.AddNull(new SnmpOID(@".1.3.6.1.4.1.17409.1.1.1.1.3" + sufix_oid));
			}
			SnmpPDU rpdu = CViewDevBase.pduSever.SyncSendSnmpPdu(pdu);
			if (rpdu != null)
			{
				// A reply with a different binding count is dropped whole, and every cell keeps
				// its colour.
				if (rpdu.VariableBindings.Count != n)
					return;
				for (int i=0; i<n; i++)
				{				
					ListViewItem.ListViewSubItem ls = listivew[col, i];
					// OK paints the cell white, HL or P1 red, and LL or P2 yellow; any other flag
					// leaves the cell's colour unchanged.
					int alarmflag =(int)rpdu.GetVariable(i).ToValue();
					switch(alarmflag)
					{
						case((int)VariableSnmpVar.AlarmFlag.ALARM_OK):
							ls.BackColor = Color.White;
							break;
						case((int)VariableSnmpVar.AlarmFlag.ALARM_HL):
						case((int)VariableSnmpVar.AlarmFlag.ALARM_P1):
							ls.BackColor = Color.Red;
							break;
						case((int)VariableSnmpVar.AlarmFlag.ALARM_LL):
						case((int)VariableSnmpVar.AlarmFlag.ALARM_P2):
							ls.BackColor = Color.Yellow;
							break;
						default:
							break;
					}
				}
			}
		}
		/// <summary>
		/// Applies the same flag-to-colour mapping as processAlarmTableView to the trapboxs text
		/// boxes. Reply binding i goes to box i, and replies of the wrong length are ignored.
		/// </summary>
		private void processAlarm(SnmpPDU inpdu)
		{
			if (inpdu.VariableBindings.Count != this.trapboxs.Length)
				return;
			for (int i=0; i<trapboxs.Length; i++)
			{				
				int alarmflag=(int)inpdu.GetVariable(i).ToValue();
				switch(alarmflag)
				{
					case((int)VariableSnmpVar.AlarmFlag.ALARM_OK):
						trapboxs[i].BackColor = Color.White;
						break;
					case((int)VariableSnmpVar.AlarmFlag.ALARM_HL):
					case((int)VariableSnmpVar.AlarmFlag.ALARM_P1):
						trapboxs[i].BackColor = Color.Red;
						break;
					case((int)VariableSnmpVar.AlarmFlag.ALARM_LL):
					case((int)VariableSnmpVar.AlarmFlag.ALARM_P2):
						trapboxs[i].BackColor = Color.Yellow;
						break;
					default:
						break;
				}
			}

		}
		/// <summary>
		/// Stores each reply binding on the box's VariableSnmpVar as CurrentVarBind and shows its
		/// display string; the double-click handlers later read that stored binding. An exception
		/// stops the loop, leaves later boxes unchanged, and is written to the console.
		/// </summary>
		private void ParseSimpleVars(SnmpPDU inpdu)
		{
			if (inpdu.VariableBindings.Count != this.txtboxs.Length)
				return;
			try
			{
				{
					VariableSnmpVar vs;
					for (int i=0; i<txtboxs.Length; i++)
					{				
						vs=(VariableSnmpVar)txtboxs[i].Tag;
						vs.CurrentVarBind = inpdu.GetVariableBinding(i);
						this.txtboxs[i].Text = vs.ToDispString(vs.CurrentVarBind);
					}			
				}
			}
			catch (Exception ex)
			{
				Console.Write(ex.Source);
			}
		}
		/// <summary>
		/// Columns 1 and 2 write attenuation and equalisation for rows 0 and 1, column 3 opens the
		/// live-value and alarm dialogs, and column 0 does nothing.
		/// </summary>
		private void cTableViewPort_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
		{
			if ((col != 1)&&(col != 2)&&(col != 3))
				return;
			VariableSnmpVar vs = cTableViewPort.GetGridCellTag(col, row);
			if (vs == null)
				return;
			CDeviceBase deviceBase = this.DeviceBaseRef;
			if (deviceBase == null)
			{
				return;
			}	
			if (!deviceBase.IsOnline)
			{
				return;
			}
			if (col == 1)
			{
				// With setDeviceAuth at 0 the click is ignored and no dialog appears.
				if (this.setDeviceAuth == 0)
					return;
				// The device value is in tenths: a reading of 150 shows 15 in the dialog, and
				// integer division drops the remainder, so 155 also shows 15.
				int minatt= (int)(vs.CurrentVarBind.Variable.ToValue())/10;
				CDialogInputString.CInputStringValue objval= new CDialogInputString.CInputStringValue(minatt.ToString());
				using (CDialogInputString cs = new CDialogInputString("设置衰减量", "请在下面的框中输入衰减量：", objval))
				{
					cs.ShowDialog(CViewDevBase.amppMAIN );
				}
				if (objval.IsValid)
				{
					SnmpOID attoid = null;
					try
					{
						if (row == 0)
						{
							// Row 0 writes instance .1 and row 1 writes instance .2 of the
							// configuration OID.
							attoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("dorConfigurationOutputRFlevelatt").ParamMibOID + ".1");
						}
						else if (row == 1)
						{
							attoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("dorConfigurationOutputRFlevelatt").ParamMibOID + ".2");
						}
						int tmpv=int.Parse(objval.InputString);
						// Input must be 0 to 20; out-of-range or non-numeric text raises an
						// exception that the message box shows, and nothing is written. An input
						// of 12 is sent as SnmpInt 120.
						if ((tmpv>20)||(tmpv<0))
							throw (new Exception(ClsLanguageExmp.formGet("参数超出允许范围")));
						SnmpVarBind mvb = new SnmpVarBind(attoid,new SnmpInt(tmpv*10));
						// Writes use the read-write community, while every read in this view uses
						// the read-only one.
						this.SetAgentVariables(new SnmpVarBind[]{mvb},IPAddress.Parse(deviceBase.NetAddress), deviceBase.RWCommunity);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			else if (col == 2)
			{
				if (this.setDeviceAuth == 0)
					return;
				int minatt= (int)(vs.CurrentVarBind.Variable.ToValue())/10;
				CDialogInputString.CInputStringValue objval= new CDialogInputString.CInputStringValue(minatt.ToString());
				using (CDialogInputString cs = new CDialogInputString("设置均衡量", "请在下面的框中输入均衡量：", objval))
				{
					cs.ShowDialog(CViewDevBase.amppMAIN );
				}
				if (objval.IsValid)
				{
					SnmpOID attoid =null;
					try
					{
						if (row == 0)
						{
							attoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("dorConfigurationOutputRFleveleq").ParamMibOID + ".1");
						}
						else if (row == 1)
						{
							attoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("dorConfigurationOutputRFleveleq").ParamMibOID + ".2");
						}
						int tmpv=int.Parse(objval.InputString);
						// Equalisation accepts 0 to 15 and is scaled by 10 the same way, so 8 is
						// sent as 80.
						if ((tmpv>15)||(tmpv<0))
							throw (new Exception("均衡量超出允许范围！"));
						SnmpVarBind mvb = new SnmpVarBind(attoid,new SnmpInt(tmpv*10));
						this.SetAgentVariables(new SnmpVarBind[]{mvb},IPAddress.Parse(deviceBase.NetAddress), deviceBase.RWCommunity);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				// When ShowRTVarsDialog returns true the alarm dialog is not opened.
				if (CDialogRTVars.ShowRTVarsDialog(vs.CurrentVarBind.ObjectID, IPAddress.Parse(deviceBase.NetAddress), deviceBase.ROCommunity, vs.VarInfo.FormatCoff))
                    return;
                using (CDialogVarAlarm ContextDialog = new CDialogVarAlarm(deviceBase, vs, vs.VarInfo.ParamDispText, true))
                {
                    ContextDialog.ShowDialog(CViewDevBase.amppMAIN);
                }
			}
		}
		/// <summary>
		/// Writes a new channel count to instance .0 of its OID. The dialog starts from the box's
		/// current text, and the checks for an attached, online device and setDeviceAuth must pass
		/// first.
		/// </summary>
		private void textBox4_DoubleClick(object sender, EventArgs e)
		{
			CDeviceBase deviceBase = this.DeviceBaseRef;
			if (deviceBase == null)
			{
				return;
			}	
			if (!deviceBase.IsOnline)
			{
				return;
			}
			if (this.setDeviceAuth == 0)
				return;
			CDialogInputString.CInputStringValue objval= new CDialogInputString.CInputStringValue(this.textBox4.Text);
			using (CDialogInputString cs = new CDialogInputString("设置频道数", "请在下面的框中输入新的频道数：", objval))
			{
				cs.ShowDialog(CViewDevBase.amppMAIN );
			}
            if (objval.IsValid)
            {
                try
                {
					SnmpOID objoid =new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("gldorChannelNum").ParamMibOID + ".0");
					int tobjval = int.Parse(objval.InputString);

					// Counts outside 0 to 200 raise an exception caught below, and nothing is
					// sent; unlike attenuation, the value is sent unscaled, so 64 goes out as 64.
					if ((tobjval <0)||(tobjval >200))
						throw (new Exception());
                    SnmpVarBind mvb = new SnmpVarBind(objoid, new SnmpInt(tobjval));
                    this.SetAgentVariables(new SnmpVarBind[] { mvb }, IPAddress.Parse(deviceBase.NetAddress), deviceBase.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "频道数无效", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
		}

        /// <summary>
        /// Only the voltage column reacts, and it never writes. It opens the live-value dialog,
        /// then, unless that returns true, the alarm dialog titled with the column header text.
        /// </summary>
        private void cTableViewDCPower_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (col != 1)
                return;
           
            VariableSnmpVar vs = cTableViewDCPower.GetGridCellTag(col, row);
            if (vs == null)
                return;
            CDeviceBase deviceBase = this.DeviceBaseRef;
            if (deviceBase == null)
            {
                return;
            }
            if (!deviceBase.IsOnline)
            {
                return;
            }

            if (CDialogRTVars.ShowRTVarsDialog(vs.CurrentVarBind.ObjectID, IPAddress.Parse(deviceBase.NetAddress), deviceBase.ROCommunity, vs.VarInfo.FormatCoff))
                return;
            using (CDialogVarAlarm ContextDialog = new CDialogVarAlarm(deviceBase, vs, this.cTableViewDCPower.Columns[col].Text, true))
            {
                ContextDialog.ShowDialog(CViewDevBase.amppMAIN);
            }
        }

		/// <summary>
		/// Lets a user with nonzero setDeviceAuth replace a trap destination; the new address is
		/// written to the same OID the cell was read from.
		/// </summary>
		private void cTableViewTrapAddrs_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
		{
			if (col != 1)
				return;
			VariableSnmpVar vs = cTableViewTrapAddrs.GetGridCellTag(col, row);
			if (vs == null)
				return;
			CDeviceBase deviceBase = this.DeviceBaseRef;
			if (deviceBase == null)
			{
				return;
			}	
			if (!deviceBase.IsOnline)
			{
				return;
			}
			if (this.setDeviceAuth == 0)
				return;
			CDialogInputString.CInputStringValue objval= new CDialogInputString.CInputStringValue(subitem.Text);
			using (CDialogInputString cs = new CDialogInputString(ClsLanguageExmp.isEn?"Trap destination IP":"Trap目标IP地址", " ", objval))
			{
				cs.ShowDialog(CViewDevBase.amppMAIN);
			}
            if (objval.IsValid)
            {
                try
                {
					// Text that IPAddress.Parse rejects raises an exception shown in the error
					// box, and no write happens.
					IPAddress ip = IPAddress.Parse(objval.InputString.ToString());
                    // The address bytes are converted to the signed byte array that the SNMP
                    // library's SnmpIpAddress constructor takes.
                    SnmpVarBind mvb = new SnmpVarBind(vs.CurrentVarBind.ObjectID, new SnmpIpAddress(AdventNetUtil.ToSByteArray(ip.GetAddressBytes())));
                    this.SetAgentVariables(new SnmpVarBind[] { mvb }, IPAddress.Parse(deviceBase.NetAddress), deviceBase.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "IP地址解析错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
		}
		#region 双击挂载控件的处理
		/// <summary>
		/// Dispatches on the bound parameter's MIB label. Measured values open the live-value
		/// dialog and then the alarm dialog, the logical ID opens an edit dialog, and any other
		/// label does nothing.
		/// </summary>
		private void VariableText_DoubleClick(object sender, EventArgs e)
		{
			CDeviceBase deviceBase = this.DeviceBaseRef;
			if (deviceBase == null)
			{
				return;
			}	
			if (!deviceBase.IsOnline)
			{
				return;
			}
			// The check is for the exact type, so a TextBox subclass is also ignored.
			if (sender.GetType() != typeof(TextBox))
				return;
			TextBox tb= sender as TextBox;
			VariableSnmpVar vs =(VariableSnmpVar)tb.Tag;
			if (vs == null)
				return;
			switch(vs.VarInfo.ParamMibLabel)
			{
				case("dorInputPower"):
				case("dorReverseOptPower"):
				case("dorReverseCurrent"):
					if (CDialogRTVars.ShowRTVarsDialog(vs.CurrentVarBind.ObjectID, IPAddress.Parse(deviceBase.NetAddress), deviceBase.ROCommunity, vs.VarInfo.FormatCoff))
						return;
                    using (CDialogVarAlarm ContextDialog = new CDialogVarAlarm(deviceBase, vs, vs.VarInfo.ParamDispText, true))
                    {
                        ContextDialog.ShowDialog(CViewDevBase.amppMAIN);
                    }
                    break;
				case("commonNELogicalID"):
					if (this.setDeviceAuth == 0)
						return;
					CDialogInputString.CInputStringValue objval= new CDialogInputString.CInputStringValue(tb.Text);
					using (CDialogInputString cs = new CDialogInputString(ClsLanguageExmp.viewGet("逻辑ID"), " ", objval))
					{
						cs.ShowDialog(CViewDevBase.amppMAIN);
                        // The write happens only when the dialog returns a valid value that
                        // differs from the current text; the value is sent as an SNMP string to
                        // the full OID.
                        if (objval.IsValid && tb.Text != objval.InputString)
                        {
                            try
                            {
                                SnmpVarBind mvb = new SnmpVarBind(vs.FullSnmpOid, new SnmpString(objval.InputString));
                                this.SetAgentVariables(new SnmpVarBind[] { mvb }, IPAddress.Parse(deviceBase.NetAddress), deviceBase.RWCommunity);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
					}
					break;
			}
		}
        #endregion

		/// <summary>
		/// After a Yes confirmation, writes the base class's shared reset binding with the RW
		/// community; errors are written only to the console.
		/// </summary>
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			CDeviceBase deviceBase = this.DeviceBaseRef;
			if (deviceBase == null)
			{
				return;
			}	
			if (!deviceBase.IsOnline)
			{
				return;
			}
			if (DialogResult.Yes == 
				MessageBox.Show(
				"Reset？",ClsLanguageExmp.formGet("操作确认"),MessageBoxButtons.YesNo,MessageBoxIcon.Warning))
			{
				
				try
				{
					
					this.SetAgentVariables(new SnmpVarBind[]{CViewDevBase.SOLVIZAAgentResetVarBind}, IPAddress.Parse(deviceBase.NetAddress), deviceBase.RWCommunity);
				}
				catch (Exception ex)
				{
					Console.Write(ex);
				}
			}
		}
		private bool isAdmin=false;
		private void bindAuth(bool isAdmin)
		{
            this.isAdmin = isAdmin;
		}
	}
}
