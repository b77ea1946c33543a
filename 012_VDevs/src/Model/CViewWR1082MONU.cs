/*
 * Shows one device's live status as a WinForms panel and lets the user write a few of its settings
 * over SNMP. DeviceViewThread is a loop that never ends. On each pass it refreshes the trap-target
 * and RF-port tables with GETNEXT walks, colours the port levels by their alarm state, and reads
 * the scalar text boxes with one prepared GET PDU. It then reads the alarm state for the optical
 * input box with a second GET PDU. The double-click and button handlers read DeviceBaseRef and
 * setDeviceAuth, ask for a value in a dialog, check its range and call SetAgentVariables with the
 * read-write community.
 */
#region using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Net;

using adventnet.snmp.snmp2;
using quarania.solviza.common;
#endregion 

namespace VDevs.Model
{
	/// <summary>
	/// Summary description for CViewWR1082MONU.
	/// </summary>
	public class CViewWR1082MONU : CViewDevBase
	{
		#region 组件变量
        /// <summary>
        /// Holds one null binding per entry of txtboxs, added in the constructor in the same order.
        /// ParseSimpleVars maps response binding i back to txtboxs[i], so the two orders must stay
        /// aligned.
        /// </summary>
        adventnet.snmp.snmp2.SnmpPDU simpleVarPdu = new adventnet.snmp.snmp2.SnmpPDU();
        adventnet.snmp.snmp2.SnmpPDU simpleVarPdu1 = new adventnet.snmp.snmp2.SnmpPDU();
        adventnet.snmp.snmp2.SnmpPDU simpleVarPdu2 = new adventnet.snmp.snmp2.SnmpPDU();
        /// <summary>
        /// Alarm-state GET request built in the constructor from the AlarmSatOid of each box in
        /// trapboxs, one binding per box.
        /// </summary>
        adventnet.snmp.snmp2.SnmpPDU trapVarPdu=new SnmpPDU();
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label6;
		private CTableView cTableViewTrapAddrs;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.TextBox textBoxPhyAddr;
		private System.Windows.Forms.TextBox textBoxSN;
		private System.Windows.Forms.TextBox textBoxMD;
		private System.Windows.Forms.TextBox textBoxLID;
		private System.Windows.Forms.TextBox textBoxTemp;
		private System.Windows.Forms.TextBox textBoxAGCGO;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label labelAGCGO;
		private System.Windows.Forms.Label label12;
		private CTableView cTableViewPort;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private TabPage tabPage1;
		private TabControl tabControlEdfa;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Scalar boxes refreshed on every poll; each Tag is a VariableSnmpVar whose FullSnmpOid is
        /// the requested OID and whose CurrentVarBind receives the last response.
        /// </summary>
        private readonly TextBox[] txtboxs;
        /// <summary>
        /// Boxes whose background colour follows the alarm level read through trapVarPdu;
        /// processAlarm indexes it in parallel with that PDU's bindings.
        /// </summary>
        private readonly TextBox[] trapboxs;

        /// <summary>
        /// Zero until the first run of DeviceViewThread passes its startup block, then stays 1, so
        /// that block runs once.
        /// </summary>
        private int ImageSelectFlag;
        private int FanFlag;
        private PictureBox pictureBox1;
        /// <summary>
        /// Set by the polling loop to green online text or red offline text, in English or Chinese
        /// depending on ClsLanguageExmp.isEn.
        /// </summary>
        private Label labelExtraInfo;

		#endregion

		/// <summary>
		/// Wires the handlers, attaches a VariableSnmpVar to every table column and text box, and
		/// then builds both GET PDUs from those tags. The tags must be set before the PDUs are
		/// built, because the loops read them.
		/// </summary>
		public CViewWR1082MONU():base()
		{
			//对项目中可视组件初始化
			InitializeComponent();
            // These three boxes share VariableText_DoubleClick, which dispatches on the tag's MIB
            // label. Only the labels listed in its switch trigger any action.
            textBox1.DoubleClick+=new EventHandler(VariableText_DoubleClick);
            textBoxPhyAddr.DoubleClick += new EventHandler(VariableText_DoubleClick);
            textBoxSN.DoubleClick += new EventHandler(VariableText_DoubleClick);
             
            // Column 0 holds the trap table index and column 1 the trap IP. Only a column-1
            // double-click edits, in cTableViewTrapAddrs_GridCellDoubleClick.
            cTableViewTrapAddrs.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(cTableViewTrapAddrs_GridCellDoubleClick);
            cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonAgentTrapIndex")))
                .ToValueMode = VariableSnmpVar.ToValueModes.Normal;
            cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonAgentTrapIP")))
                .ToValueMode = VariableSnmpVar.ToValueModes.Normal;

            // Column 1 uses NumberOver10 and is also the column that processAlarmTableView colours
            // by alarm level.
            cTableViewPort.SetColumnHeaderVariableSnmpVar(0, new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("fnRFPortName")))
                .ToValueMode = VariableSnmpVar.ToValueModes.Normal;
            cTableViewPort.SetColumnHeaderVariableSnmpVar(1, new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("fnRFPortOutputRFLevel")))
                .ToValueMode = VariableSnmpVar.ToValueModes.NumberOver10;
            cTableViewPort.GridCellDoubleClick+=new CTableView.GridCellDoubleClickHandler(cTableViewPort_GridCellDoubleClick);

            // Instance suffix ".1" and NumberOver10 display; this box is also the only member of
            // trapboxs.
            textBox1.Tag = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("fnOpticalReceiverPower")){ ExtraOidString = ".1",ToValueMode=VariableSnmpVar.ToValueModes.NumberOver10};
		     textBox4.Tag = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("fnRFChannelNum")) {ExtraOidString = ".0", ToValueMode=VariableSnmpVar.ToValueModes.Normal};
            textBox4.DoubleClick += new EventHandler(textBox4_DoubleClick);
            textBoxTemp.Tag = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonInternalTemperature")) {ToValueMode=VariableSnmpVar.ToValueModes.NumberOver10};
            textBoxLID.Tag = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonNELogicalID")) { ToValueMode = VariableSnmpVar.ToValueModes.Normal };
            textBoxMD.Tag = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonNEModelNumber")) { ToValueMode = VariableSnmpVar.ToValueModes.Normal };
            textBoxSN.Tag = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonNESerialNumber")) { ToValueMode = VariableSnmpVar.ToValueModes.Normal };
            // The MAC address is shown with HexString mode and the ".1" suffix.
            textBoxPhyAddr.Tag = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("commonDeviceMACAddress")){ExtraOidString=".1",ToValueMode = VariableSnmpVar.ToValueModes.HexString};
         
            // The raw value of this parameter is the setting times ten; textBoxAGCGO_DoubleClick
            // divides it by ten for the dialog and multiplies it back when writing.
            textBoxAGCGO.Tag = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("fnAGCGOvalue")) { ExtraOidString = ".0", ToValueMode = VariableSnmpVar.ToValueModes.NumberOver10 };
             textBoxAGCGO.DoubleClick+=new EventHandler(textBoxAGCGO_DoubleClick);

			// The position in this array fixes the binding index used by ParseSimpleVars, so add
			// new boxes here and nowhere else.
			txtboxs = new TextBox[] {textBox1, textBox4, textBoxLID, textBoxMD, textBoxSN, textBoxTemp,textBoxPhyAddr,textBoxAGCGO, };
			for (int i = 0; i < txtboxs.Length; i++)
			{
                // A null value marks a GET slot; the agent fills it in the response.
                simpleVarPdu.AddNull(((VariableSnmpVar)txtboxs[i].Tag).FullSnmpOid);
			}

            // A single element, so processAlarm expects exactly one binding back.
            trapboxs = new TextBox[] { textBox1 };
            for (int i = 0; i < trapboxs.Length; i++)
            {
                // The loop runs over the length of trapboxs, and its single index 0 refers to
                // textBox1 in both arrays.
                trapVarPdu.AddNull(((VariableSnmpVar)(txtboxs[i].Tag)).AlarmSatOid);
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer-created components only on an explicit dispose, then lets the base
			// class clean up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CViewWR1082MONU));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelExtraInfo = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonReset = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cTableViewTrapAddrs = new CTableView(this.components);
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.textBoxPhyAddr = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxMD = new System.Windows.Forms.TextBox();
            this.textBoxLID = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.textBoxAGCGO = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelAGCGO = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cTableViewPort = new CTableView(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlEdfa = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControlEdfa.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(14, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(202, 128);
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
            this.labelExtraInfo.Location = new System.Drawing.Point(483, 47);
            this.labelExtraInfo.Name = "labelExtraInfo";
            this.labelExtraInfo.Size = new System.Drawing.Size(165, 45);
            this.labelExtraInfo.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.buttonReset);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cTableViewTrapAddrs);
            this.tabPage1.Controls.Add(this.textBoxPhyAddr);
            this.tabPage1.Controls.Add(this.textBoxSN);
            this.tabPage1.Controls.Add(this.textBoxMD);
            this.tabPage1.Controls.Add(this.textBoxLID);
            this.tabPage1.Controls.Add(this.textBoxTemp);
            this.tabPage1.Controls.Add(this.textBoxAGCGO);
            this.tabPage1.Controls.Add(this.textBox4);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.labelAGCGO);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.cTableViewPort);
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
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(441, 284);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(104, 28);
            this.buttonReset.TabIndex = 34;
            this.buttonReset.Text = "重启应答器";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click_1);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 145);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 15);
            this.label14.TabIndex = 33;
            this.label14.Text = "RF端口：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 233);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 15);
            this.label6.TabIndex = 32;
            this.label6.Text = "Trap目标主机表：";
            // 
            // cTableViewTrapAddrs
            // 
            this.cTableViewTrapAddrs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8});
            this.cTableViewTrapAddrs.FullRowSelect = true;
            this.cTableViewTrapAddrs.GridLines = true;
            this.cTableViewTrapAddrs.Location = new System.Drawing.Point(102, 248);
            this.cTableViewTrapAddrs.Name = "cTableViewTrapAddrs";
            this.cTableViewTrapAddrs.OwnerDraw = true;
            this.cTableViewTrapAddrs.Size = new System.Drawing.Size(309, 109);
            this.cTableViewTrapAddrs.TabIndex = 31;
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
            // textBoxPhyAddr
            // 
            this.textBoxPhyAddr.BackColor = System.Drawing.Color.White;
            this.textBoxPhyAddr.Location = new System.Drawing.Point(441, 112);
            this.textBoxPhyAddr.Name = "textBoxPhyAddr";
            this.textBoxPhyAddr.ReadOnly = true;
            this.textBoxPhyAddr.Size = new System.Drawing.Size(124, 25);
            this.textBoxPhyAddr.TabIndex = 29;
            // 
            // textBoxSN
            // 
            this.textBoxSN.BackColor = System.Drawing.Color.White;
            this.textBoxSN.Location = new System.Drawing.Point(194, 118);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(129, 25);
            this.textBoxSN.TabIndex = 28;
            // 
            // textBoxMD
            // 
            this.textBoxMD.BackColor = System.Drawing.Color.White;
            this.textBoxMD.Location = new System.Drawing.Point(441, 85);
            this.textBoxMD.Name = "textBoxMD";
            this.textBoxMD.ReadOnly = true;
            this.textBoxMD.Size = new System.Drawing.Size(124, 25);
            this.textBoxMD.TabIndex = 27;
            // 
            // textBoxLID
            // 
            this.textBoxLID.BackColor = System.Drawing.Color.White;
            this.textBoxLID.Location = new System.Drawing.Point(194, 85);
            this.textBoxLID.Name = "textBoxLID";
            this.textBoxLID.ReadOnly = true;
            this.textBoxLID.Size = new System.Drawing.Size(129, 25);
            this.textBoxLID.TabIndex = 26;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.BackColor = System.Drawing.Color.White;
            this.textBoxTemp.Location = new System.Drawing.Point(441, 58);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(124, 25);
            this.textBoxTemp.TabIndex = 22;
            // 
            // textBoxAGCGO
            // 
            this.textBoxAGCGO.BackColor = System.Drawing.Color.White;
            this.textBoxAGCGO.Location = new System.Drawing.Point(441, 31);
            this.textBoxAGCGO.Name = "textBoxAGCGO";
            this.textBoxAGCGO.ReadOnly = true;
            this.textBoxAGCGO.Size = new System.Drawing.Size(124, 25);
            this.textBoxAGCGO.TabIndex = 20;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            this.textBox4.Location = new System.Drawing.Point(194, 58);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(129, 25);
            this.textBox4.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(329, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 30;
            this.label2.Text = "物理地址：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(101, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 25;
            this.label3.Text = "序列号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(329, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 15);
            this.label4.TabIndex = 24;
            this.label4.Text = "型号：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(101, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 15);
            this.label11.TabIndex = 23;
            this.label11.Text = "逻辑ID：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(329, 61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 15);
            this.label13.TabIndex = 21;
            this.label13.Text = "机内温度：";
            // 
            // labelAGCGO
            // 
            this.labelAGCGO.AutoSize = true;
            this.labelAGCGO.Location = new System.Drawing.Point(329, 34);
            this.labelAGCGO.Name = "labelAGCGO";
            this.labelAGCGO.Size = new System.Drawing.Size(121, 15);
            this.labelAGCGO.TabIndex = 19;
            this.labelAGCGO.Text = "AGC启控光功率：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(101, 61);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 15);
            this.label12.TabIndex = 9;
            this.label12.Text = "频道数：";
            // 
            // cTableViewPort
            // 
            this.cTableViewPort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4});
            this.cTableViewPort.FullRowSelect = true;
            this.cTableViewPort.GridLines = true;
            this.cTableViewPort.Location = new System.Drawing.Point(103, 145);
            this.cTableViewPort.Name = "cTableViewPort";
            this.cTableViewPort.OwnerDraw = true;
            this.cTableViewPort.Size = new System.Drawing.Size(220, 85);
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
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(195, 31);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(128, 25);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "输入光功率：";
            // 
            // tabControlEdfa
            // 
            this.tabControlEdfa.Controls.Add(this.tabPage1);
            this.tabControlEdfa.Location = new System.Drawing.Point(14, 136);
            this.tabControlEdfa.Name = "tabControlEdfa";
            this.tabControlEdfa.SelectedIndex = 0;
            this.tabControlEdfa.Size = new System.Drawing.Size(638, 406);
            this.tabControlEdfa.TabIndex = 2;
            // 
            // CViewWR1082MONU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEdfa);
            this.Controls.Add(this.labelExtraInfo);
            this.Controls.Add(this.pictureBox1);
            this.Name = "CViewWR1082MONU";
            this.Size = new System.Drawing.Size(704, 562);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControlEdfa.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region 工作线程过程

        /// <summary>
        /// Polling loop run by the base class on a worker thread. It waits while there is no device
        /// and shows the offline state while the device is offline. Otherwise it queries the device
        /// about every 500 ms, restarting a pass at once when a table read fails.
        /// </summary>
        protected override void DeviceViewThread()
        {
            //初始化----------------------------------------
            CDeviceBase devRef;

            // Runs only on the first entry; exceptions from reading DeviceBaseRef here go to the
            // console and do not stop the loop from starting.
            if (ImageSelectFlag == 0)
            {
                try
                {
                    devRef = DeviceBaseRef;
                }
                catch (Exception e)
                {
                    Console.Write(e.Source);
                }
                ImageSelectFlag = 1;
            }
            SnmpPDU snmpPDU = new SnmpPDU();
            // The table walks use GETNEXT, so one PDU object serves both tables and only its
            // target and community change per pass.
            snmpPDU.Command = adventnet.snmp.snmp2.SnmpAPI.GETNEXT_REQ_MSG;
            // Scalar and alarm reads use plain GET against the OIDs listed in the prepared PDUs.
            this.simpleVarPdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;

            trapVarPdu.Command = SnmpAPI.GET_REQ_MSG;

            //起始化---------------------------------------------
            Thread.Sleep(100);
            // Never exits on its own; each branch either sleeps or sends requests, so there is no
            // tight spin unless a table read keeps failing.
            while (true)
            {
                ////设备引用有效判定--------------------------
                devRef = DeviceBaseRef;
                // No device attached yet: poll again after 100 ms.
                if (devRef == null)
                { Thread.Sleep(100); continue; }
                else if (!devRef.IsOnline)
                {
                    // Offline devices are not queried; only the status label changes, then the
                    // loop retries after 100 ms.
                    labelExtraInfo.ForeColor = Color.Red;
                    labelExtraInfo.Text = ClsLanguageExmp.isEn ? "Offline" : "设备下线";
                    Thread.Sleep(100); continue;
                }

                labelExtraInfo.ForeColor = Color.LightGreen;
                labelExtraInfo.Text = ClsLanguageExmp.isEn ? "Online" : "设备在线";

                // The target is rebuilt every pass from NetAddress on UDP port 161, so address
                // changes on the device object take effect at the next pass. A NetAddress that
                // IPAddress.Parse rejects throws out of the loop.
                snmpPDU.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(devRef.NetAddress), 161);
                snmpPDU.Community = devRef.ROCommunity;
                //进入循环执行

                if (!cTableViewTrapAddrs.GetCellValuesFromNet(0, 1, snmpPDU))
                {
                    // A failed trap-table read skips the port table, the scalars and the 500 ms
                    // sleep, and retries immediately.
                    continue;
                }
                if (!cTableViewPort.GetCellValuesFromNet(0, 1, snmpPDU))
                {
                    continue;
                }
                // Runs after the port table is refilled, so the row count used for the alarm OIDs
                // matches the rows just read.
                processAlarmTableView(this.cTableViewPort, 1);
                // The scalar PDU reuses the same target as the table walk and the read-only
                // community.
                this.simpleVarPdu.ProtocolOptions = snmpPDU.ProtocolOptions;
                this.simpleVarPdu.Community = devRef.ROCommunity;
                // A null response leaves the boxes showing their previous values.
                SnmpPDU snmpPDU6 = pduSever.SyncSendSnmpPdu(this.simpleVarPdu);
                if (snmpPDU6 != null)
                {
                    this.ParseSimpleVars(snmpPDU6);
                }
                // Alarm colours for trapboxs come from a separate GET, sent after the values are
                // parsed.
                trapVarPdu.ProtocolOptions = snmpPDU.ProtocolOptions;
                trapVarPdu.Community = devRef.ROCommunity;
                snmpPDU6 = pduSever.SyncSendSnmpPdu(trapVarPdu);
                if (snmpPDU6 != null)
                {
                    this.processAlarm(snmpPDU6);
                }
                // About two passes per second while the device answers.
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Colours column col of every row by the alarm state the device reports for that cell's
        /// OID, with one GET for all rows. It does nothing when there is no device or it is
        /// offline, and it swallows all errors.
        /// </summary>
        private void processAlarmTableView(CTableView listivew, int col)
        {
            CDeviceBase devRef = DeviceBaseRef;
            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;

            // Any exception, from a missing column tag to a failed cast or send, abandons the
            // colouring for this pass.
            try
            {
                adventnet.snmp.snmp2.SnmpPDU snmpPDU6 = new adventnet.snmp.snmp2.SnmpPDU();
                snmpPDU6.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
                snmpPDU6.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(devRef.NetAddress), 161);
                snmpPDU6.Community = devRef.ROCommunity;
                // With zero rows the request carries no bindings, and the loops below do nothing.
                int num3 = listivew.Items.Count;
                VariableSnmpVar tag;
                SnmpOID snmpOid;
                string oid;
                for (int i = 0; i < num3; i++)
                {
                    tag = (VariableSnmpVar)listivew.Columns[col].Tag;
                    // Rows are assumed to have table indexes 1..n in display order, so row i maps
                    // to index i+1.
                    snmpOid = new SnmpOID(tag.MibDefinedOid + "." + (i + 1).ToString());
                    // Prefixes the OID with its own component count, so an OID with 12 components
                    // becomes "." followed by 12 and then the OID text.
                    oid = '.' + snmpOid.ToIntArray().Length.ToString() + snmpOid;
                    // The fixed prefix plus the length-encoded cell OID forms one alarm-state OID
                    // per row.
                    snmpPDU6.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.1.1.1.3" + oid));
                }
                SnmpPDU snmpPDU7 = pduSever.SyncSendSnmpPdu(snmpPDU6);
                if (snmpPDU7 != null)
                {
                    // The response must have exactly one binding per row; any other count leaves
                    // all colours unchanged.
                    if (snmpPDU7.VariableBindings.Count != num3) return;

                    ListViewItem.ListViewSubItem lsvSubItem;
                    int alarmLevel;
                    for (int i = 0; i < num3; i++)
                    {
                        lsvSubItem = listivew[col, i];
                        // Each binding value is cast to int; a non-integer value throws, and the
                        // catch block ends the colouring for the remaining rows.
                        alarmLevel = (int)snmpPDU7.GetVariable(i).ToValue();
                        // 1 resets the cell to white, 2 and 5 paint it red, and 3 and 4 paint it
                        // yellow.
                        switch (alarmLevel)
                        {
                            case 1:
                                lsvSubItem.BackColor = Color.White;
                                break;
                            case 2:
                            case 5:
                                lsvSubItem.BackColor = Color.Red;
                                break;
                            case 3:
                            case 4:
                                lsvSubItem.BackColor = Color.Yellow;
                                break;
                            // Any other level keeps the colour the cell already had.
                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the same level-to-colour mapping as processAlarmTableView, binding i to
        /// trapboxs[i]. It gives up when the response size does not match.
        /// </summary>
        private void processAlarm(SnmpPDU inpdu)
        {
            // A partial or padded response is ignored as a whole rather than applied out of
            // alignment.
            if (inpdu.VariableBindings.Count != trapboxs.Length) return;
            try
            {
                // i goes through the variable_bindings
                for (int i = 0; i < trapboxs.Length; i++)
                {
                    // The cast fails for non-integer values, and the catch block then leaves the
                    // remaining boxes unchanged.
                    int alarmLevel = (int)inpdu.GetVariable(i).ToValue();
                    switch (alarmLevel)
                    {
                        case 1:
                            trapboxs[i].BackColor = Color.White;
                            break;
                        case 2:
                        case 5:
                             trapboxs[i].BackColor = Color.Red;
                            break;
                        case 3:
                        case 4:
                             trapboxs[i].BackColor = Color.Yellow;
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parse responsed simple variables
        /// </summary>
        /// <param name="inpdu">The responsed snmp-pdu</param>
        private void ParseSimpleVars(SnmpPDU inpdu)
        {
            // Copies each response binding into the matching box's tag and text. Bindings are
            // matched by position, not by OID, so the response must keep request order.
            CDeviceBase devRef = DeviceBaseRef;
            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;
            // An exception at index i leaves the boxes from i onward unchanged for this pass.
            try
            {
                VariableSnmpVar trtag;
                for (int i = 0; i < txtboxs.Length; i++)
                {
                    trtag = (VariableSnmpVar)txtboxs[i].Tag;
                    // CurrentVarBind is what the edit dialogs later divide by ten to prefill their
                    // input, so it must be set before those handlers run.
                    trtag.CurrentVarBind = inpdu.GetVariableBinding(i);

                    txtboxs[i].Text = trtag.ToDispString(trtag.CurrentVarBind);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 可视组件事件处理
        /// <summary>
        /// Edits a port-table cell. Column 1 sets attenuation and column 2 sets equalisation, each
        /// limited to a range and sent as the value times ten. Column 3 opens the real-time or
        /// alarm dialog for the cell. Any other column is ignored.
        /// </summary>
        private void cTableViewPort_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            // Only columns 1 to 3 react; the index column 0 is ignored.
            if (col != 1 && col != 2 && col != 3) return;
            // A cell without a VariableSnmpVar tag cannot be addressed, so nothing happens.
            VariableSnmpVar trvartag = cTableViewPort.GetGridCellTag(col, row);
            if (trvartag == null) return;

            CDeviceBase devRef = DeviceBaseRef;

            if (devRef != null && (col == 1 || col == 2))
            {
                // For these model numbers or device IDs, editing columns 1 and 2 is refused with a
                // message before any online or permission check.
                if (devRef.MD == "WR8602ML" || devRef.MD == "WR8602ME" || devRef.MD == "WR8602MF-B" || devRef.MD == "WR8602M-B" || devRef.MD == "WR8602MFH-B" || devRef.DEVICEID == "ML-86-2" || devRef.DEVICEID == "ME-86-2" || devRef.DEVICEID == "M-B-86-2" || devRef.DEVICEID == "M-1G-2")
                {
                    MessageBox.Show("此型号设备无法修改该参数", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }


            // Without a device or while it is offline, nothing is written or opened.
            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;

            // Attenuation edit; the dialog starts from the current raw value divided by ten.
            if (col == 1)
            {
                // A zero setDeviceAuth blocks writes silently.
                if (setDeviceAuth == 0) return;
                // Integer division truncates, so a raw 155 prefills 15.
                int tempNum = (int)(trvartag.CurrentVarBind.Variable.ToValue()) / 10;
                CDialogInputString.CInputStringValue value = new CDialogInputString.CInputStringValue(tempNum.ToString());
                using (CDialogInputString myDlg = new CDialogInputString("设置衰减量", "请在下面的框中输入衰减量：", value))
                {
                    myDlg.ShowDialog(amppMAIN);
                }
                // Cancel or invalid input aborts without sending anything.
                if (!value.IsValid) return;
                SnmpOID snmpoid = null;
                try
                {
                    // Row 0 writes to instance .1 and row 1 to instance .2 of the attenuation
                    // parameter.
                    if (row == 0) snmpoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("fnOutputRFlevelatt").ParamMibOID + ".1");
                    else if (row == 1) snmpoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("fnOutputRFlevelatt").ParamMibOID + ".2");
                    int error = Int32.Parse(value.InputString);
                    // Accepts 0 to 20 inclusive; Int32.Parse errors and range errors both end in
                    // the message box below.
                    if ((error < 0) || (error > 20))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));

                    // The device takes tenths, so an input of 8 is sent as SnmpInt 80.
                    SnmpVarBind sneVB = new SnmpVarBind(snmpoid, new SnmpInt(error * 10));
                    SetAgentVariables(new SnmpVarBind[] { sneVB },
                        System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                return;
            }
            // Equalisation edit, with the same prefill, row mapping and ×10 scaling as
            // attenuation.
            if (col == 2)
            {
                if (setDeviceAuth == 0) return;
                int tempNum1 = (int)(trvartag.CurrentVarBind.Variable.ToValue()) / 10;
                CDialogInputString.CInputStringValue value1 = new CDialogInputString.CInputStringValue(tempNum1.ToString());
                using (CDialogInputString myDlg = new CDialogInputString("设置均衡量", "请在下面的框中输入均衡量：", value1))
                {
                    myDlg.ShowDialog(amppMAIN);
                }

                if (!value1.IsValid) return;
                SnmpOID snmpoid = null;
                try
                {
                    if (row == 0) snmpoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("fnOutputRFleveleq").ParamMibOID + ".1");
                    else if (row == 1) snmpoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("fnOutputRFleveleq").ParamMibOID + ".2");
                    int error = Int32.Parse(value1.InputString);
                    // The listed models allow only 0 to 10. For them an input of 12 throws here,
                    // while other models accept it below and send 120.
                    if ((error < 0) || (error > 10))
                    {
                        if (devRef.MD == "WR8602JL" || devRef.MD == "WR8604JL" || devRef.MD == "WR8604DJ" || devRef.MD == "WR8602RJ" || devRef.MD == "WR8604RJL" || devRef.MD == "WR8602RJL" || devRef.MD == "WR8602JL-CM"
                            || devRef.DEVICEID == "JL-86-2" || devRef.DEVICEID == "JL-86-4" || devRef.DEVICEID == "DJ-86-4" || devRef.DEVICEID == "RJL-86-2" || devRef.DEVICEID == "RJL-86-4" || devRef.DEVICEID == "RJ-86-2")
                        {
                            throw new Exception("均衡量超出允许范围！");
                        }
                    }
                    // General limit for all models: 0 to 15 inclusive.
                    if ((error < 0) || (error > 15))
                        throw new Exception("均衡量超出允许范围！");

                    SnmpVarBind sneVB = new SnmpVarBind(snmpoid, new SnmpInt(error * 10));
                    SetAgentVariables(new SnmpVarBind[] { sneVB },
                        System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                return;
            }

            // Reached only for column 3. When ShowRTVarsDialog returns true, nothing more is
            // shown; otherwise the alarm-settings dialog for the same variable opens.
            if (CDialogRTVars.ShowRTVarsDialog(trvartag.CurrentVarBind.ObjectID, IPAddress.Parse(devRef.NetAddress), devRef.ROCommunity, trvartag.VarInfo.FormatCoff))
                return;
            using (CDialogVarAlarm myDlg = new CDialogVarAlarm(devRef, trvartag, trvartag.VarInfo.ParamDispText, true))
            {
                myDlg.ShowDialog(amppMAIN);
            }
        }

        /// <summary>
        /// Sets the channel count. The prefill is the box text as shown, and the input is written
        /// unscaled to instance .0 after a 0 to 200 range check.
        /// </summary>
        private void textBox4_DoubleClick(object sender, System.EventArgs e)
        {
            CDeviceBase devRef = DeviceBaseRef;

            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;

            if (setDeviceAuth == 0) return;
            // The dialog starts from the displayed text, not from CurrentVarBind.
            CDialogInputString.CInputStringValue value = new CDialogInputString.CInputStringValue(textBox4.Text);
            using (CDialogInputString myDlg = new CDialogInputString("设置频道数", "请在下面的框中输入新的频道数：", value))
            {
                myDlg.ShowDialog(amppMAIN);
            }
            if (value.IsValid)
            {
                try
                {
                    SnmpOID snmpoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("fnRFChannelNum").ParamMibOID + ".0");
                    int error = Int32.Parse(value.InputString);
                    // 0 and 200 are both accepted; parse and range failures show the "invalid
                    // channel count" message.
                    if ((error < 0) || (error > 200))
                        throw new Exception("频道数超出允许范围！");
                    // Unlike the other setters, the value is not multiplied by ten.
                    SnmpVarBind sneVB = new SnmpVarBind(snmpoid, new SnmpInt(error));
                    SetAgentVariables(new SnmpVarBind[] { sneVB },
                         System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "频道数无效", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        private void textBox5_DoubleClick(object sender, System.EventArgs e)
        {
            CDeviceBase devRef = DeviceBaseRef;

            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;
            if (setDeviceAuth == 0) return;


            VariableSnmpVar trtag2;
            trtag2 = (VariableSnmpVar)textBoxMD.Tag;
            int tempNum = (int)(trtag2.CurrentVarBind.Variable.ToValue()) / 10;
            CDialogInputString.CInputStringValue value = new CDialogInputString.CInputStringValue(tempNum.ToString());
            using (CDialogInputString myDlg = new CDialogInputString("设置反向衰减1", " ", value))
            {
                myDlg.ShowDialog(amppMAIN);
            }
            if (value.IsValid)
            {
                try
                {
                    SnmpOID snmpoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("fnRFPortReturnatt").ParamMibOID + ".1");
                    int error = Int32.Parse(value.InputString);
                    if ((error < 0) || (error > 30))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    SnmpVarBind sneVB = new SnmpVarBind(snmpoid, new SnmpInt(error * 10));
                    SetAgentVariables(new SnmpVarBind[] { sneVB }, System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ClsLanguageExmp.commonGet("请输入有效的参数值"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void textBox7_DoubleClick(object sender, System.EventArgs e)
        {
            CDeviceBase devRef = DeviceBaseRef;

            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;
            if (setDeviceAuth == 0) return;

            VariableSnmpVar value;
            value = (VariableSnmpVar)textBoxTemp.Tag;
            int tempNum = (int)(value.CurrentVarBind.Variable.ToValue()) / 10;
            CDialogInputString.CInputStringValue value1 = new CDialogInputString.CInputStringValue(tempNum.ToString());
            using (CDialogInputString myDlg = new CDialogInputString("设置反向均衡", "请在下面的框中输入新的均衡值：", value1))
            {
                myDlg.ShowDialog(amppMAIN);
            }
            if (value1.IsValid)
            {
                try
                {
                    SnmpOID snmpoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("fnRFPortReturneq").ParamMibOID + ".1");
                    int value2 = Int32.Parse(value1.InputString);
                    if ((value2 < 0) || (value2 > 15))
                        throw new Exception("均衡量超出允许范围！");
                    SnmpVarBind sneVB = new SnmpVarBind(snmpoid, new SnmpInt(value2 * 10));
                    SetAgentVariables(new SnmpVarBind[] { sneVB },
                        System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "均衡值无效", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

        }

        /// <summary>
        /// Edits one trap destination address by writing a new IPv4 or IPv6 value to the OID of the
        /// clicked cell.
        /// </summary>
        private void cTableViewTrapAddrs_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            // Only the IP column edits; the index column is read-only.
            if (col != 1) return;
            VariableSnmpVar trvartag = cTableViewTrapAddrs.GetGridCellTag(col, row);
            if (trvartag == null) return;

            CDeviceBase devRef = DeviceBaseRef;

            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;
            if (setDeviceAuth == 0) return;
            // The prefill is the cell's current display text.
            CDialogInputString.CInputStringValue value = new CDialogInputString.CInputStringValue(subitem.Text);
            using (CDialogInputString myDlg = new CDialogInputString(ClsLanguageExmp.isEn ? "Trap destination IP" : "Trap目标IP地址", " ", value))
            {
                myDlg.ShowDialog(amppMAIN);
            }
            if (value.IsValid)
            {
                SnmpVarBind IpVB;
                try
                {
                    // IPAddress.Parse rejects malformed text, and that error is shown as an IP
                    // parse error without sending anything.
                    IPAddress IP = IPAddress.Parse(value.InputString);
                    // The address bytes are converted to signed bytes for SnmpIpAddress and
                    // written to the OID that filled this cell on the last poll.
                    IpVB = new SnmpVarBind(trvartag.CurrentVarBind.ObjectID, new SnmpIpAddress(
                        AdventNetUtil.ToSByteArray(IP.GetAddressBytes())));
                    SetAgentVariables(new SnmpVarBind[] { IpVB }, System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "IP地址解析错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion
        #region 其它
        /// <summary>
        /// Shared double-click handler for text boxes, dispatching on the MIB label of the box's
        /// tag. Power readings open the real-time or alarm dialog, and the logical ID becomes
        /// editable. Other labels, including serial number and MAC address, do nothing.
        /// </summary>
        private void VariableText_DoubleClick(object sender, System.EventArgs e)
        {
            CDeviceBase devRef = DeviceBaseRef;
            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;

            // The exact-type test rejects subclasses of TextBox as well as other senders.
            if (sender.GetType() != typeof(TextBox)) return;
            TextBox tempbox = sender as TextBox;
            VariableSnmpVar trtag = (VariableSnmpVar)tempbox.Tag;
            if (trtag == null) return;
            // Labels not listed here fall to the default case and do nothing.
            switch (trtag.VarInfo.ParamMibLabel)
            {
                case "fnOpticalReceiverPower":
                case "fnReverseOpticalPower":
                case "fnReturnLaserCurrent":
                    {
                        // When the real-time dialog reports it handled the click, the alarm dialog
                        // is skipped.
                        if (CDialogRTVars.ShowRTVarsDialog(trtag.CurrentVarBind.ObjectID, IPAddress.Parse(devRef.NetAddress), devRef.ROCommunity, trtag.VarInfo.FormatCoff))
                            break;
                        using (CDialogVarAlarm myDlg = new CDialogVarAlarm(devRef, trtag, trtag.VarInfo.ParamDispText, true))
                        {
                            myDlg.ShowDialog(amppMAIN);
                        }
                    }
                    break;
                // Logical ID edit, written as an SNMP string to the tag's full OID.
                case "commonNELogicalID":
                    {
                        if (setDeviceAuth == 0) return;
                        CDialogInputString.CInputStringValue value = new CDialogInputString.CInputStringValue(tempbox.Text);
                        using (CDialogInputString myDlg = new CDialogInputString(ClsLanguageExmp.viewGet("逻辑ID"), " ", value))
                        {
                            myDlg.ShowDialog(amppMAIN);
                            // Nothing is sent when the dialog is cancelled or the text is
                            // unchanged.
                            if (value.IsValid)
                                if (tempbox.Text != value.InputString)
                                {
                                    try
                                    {
                                        SnmpVarBind snVB = new SnmpVarBind(trtag.FullSnmpOid, new SnmpString(value.InputString));
                                        SetAgentVariables(new SnmpVarBind[] { snVB },
                                                System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        break;
                                    }
                                }

                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void buttonReset_Click(object sender, EventArgs e)
        {
            CDeviceBase devRef = DeviceBaseRef;
            if (devRef == null)
                return;
            if (!devRef.IsOnline)
                return;
            if (setDeviceAuth == 0) return;
            if (DialogResult.Yes == MessageBox.Show("Reset？", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))//检查是否设定..
            {
                try
                {
                    SetAgentVariables(new SnmpVarBind[] { CViewDevBase.SOLVIZAAgentResetVarBind }, System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception ex)
                {
                    Console.Write(ex);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devRef = DeviceBaseRef;

            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;



            VariableSnmpVar trtag;
            trtag = (VariableSnmpVar)textBoxLID.Tag;
            if (trtag == null) return;
            try
            {
                if (FanFlag == 0) FanFlag = 1;
                else FanFlag = 0;

                SnmpVarBind snVB = new SnmpVarBind(trtag.FullSnmpOid, new SnmpInt(FanFlag));
                SetAgentVariables(new SnmpVarBind[] { snVB },
                         System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void textBoxMD_DoubleClick(object sender, EventArgs e)
        {
            CDeviceBase devRef = DeviceBaseRef;

            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;
            if (setDeviceAuth == 0) return;

            TextBox tempbox = sender as TextBox;

            VariableSnmpVar trtag = (VariableSnmpVar)tempbox.Tag;
            if (trtag == null) return;
            CDialogInputString.CInputStringValue value = new CDialogInputString.CInputStringValue(tempbox.Text);
            using (CDialogInputString myDlg = new CDialogInputString("修改设备型号", "请在下面的框中输入新型号：", value))
            {
                myDlg.ShowDialog(amppMAIN);
                if (value.IsValid)
                    if (tempbox.Text != value.InputString)
                    {
                        try
                        {
                            SnmpVarBind snVB = new SnmpVarBind(trtag.FullSnmpOid, new SnmpString(value.InputString));
                            SetAgentVariables(new SnmpVarBind[] { snVB },
                                    System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }

            }
        }

        /// <summary>
        /// Reset button handler that sends the shared agent-reset binding after a Yes/No
        /// confirmation.
        /// </summary>
        private void buttonReset_Click_1(object sender, EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devRef = DeviceBaseRef;
            if (devRef == null)
                return;

            if (!devRef.IsOnline)
                return;
            
            // Only a Yes answer sends the reset; the prompt text comes from the language tables.
            if (DialogResult.Yes == MessageBox.Show(ClsLanguageExmp.commonGet("重启") + "?", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))//检查是否设定..
            {
                try
                {
                    // Send failures go to the console only; the user sees no message.
                    SetAgentVariables(new SnmpVarBind[] {CViewDevBase.SOLVIZAAgentResetVarBind },
                        System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception ex)
                {
                    Console.Write(ex);
                }
            }
        }

        /// <summary>
        /// Sets the AGC start optical power. The allowed range depends on the device ID, and the
        /// value is sent ×10 to instance .0.
        /// </summary>
        private void textBoxAGCGO_DoubleClick(object sender, EventArgs e)
        {
            CDeviceBase devRef = DeviceBaseRef;

            if (devRef == null)
                return;

            // make sure the device is online
            if (!devRef.IsOnline)
                return;

            if (setDeviceAuth == 0) return;
            VariableSnmpVar trtag2;
            trtag2 = (VariableSnmpVar)textBoxAGCGO.Tag;
            // Integer division truncates toward zero, so a raw -95 prefills -9.
            int tempNum = (int)(trtag2.CurrentVarBind.Variable.ToValue()) / 10;
            CDialogInputString.CInputStringValue value = new CDialogInputString.CInputStringValue(tempNum.ToString());
            using (CDialogInputString myDlg = new CDialogInputString("设置AGC启控光功率", "请在下面的框中输入新值：", value))
            {
                myDlg.ShowDialog(amppMAIN);
            }
            if (value.IsValid)
            {
                try
                {
                    SnmpOID snmpoid = new SnmpOID(CViewDevBase.tpPrcss.GetParamInfo("fnAGCGOvalue").ParamMibOID + ".0");
                    int error = Int32.Parse(value.InputString);
                    // J-1G-2 and JL-1G-2 accept -9 to -4, while every other device accepts -11 to
                    // -8. So -10 is rejected for the first group but accepted otherwise.
                    if (devRef.DEVICEID == "J-1G-2" || devRef.DEVICEID == "JL-1G-2")
                    {
                        if ((error < -9) || (error > -4))
                            throw new Exception("启控值超出允许范围！");
                    }
                    else{
                        if ((error < -11) || (error > -8))
                            throw new Exception("启控值超出允许范围！");
                    }
                   
                    // An input of -10 is sent as SnmpInt -100.
                    SnmpVarBind sneVB = new SnmpVarBind(snmpoid, new SnmpInt(error * 10));
                    SetAgentVariables(new SnmpVarBind[] { sneVB },
                         System.Net.IPAddress.Parse(devRef.NetAddress), devRef.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "所设值无效", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private static string ReturnOPBias(int value)
        {
            if ((value > 135) && (value < 200))
            {
                return "RFOG模块";
            }
            else
            {
                return value.ToString("F0") + "mA";
            }
        }
	}
}
