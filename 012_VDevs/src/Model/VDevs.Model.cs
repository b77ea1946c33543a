/*
 * A Windows Forms device view shows an optical receiver's parameters, read over SNMP, and lets an
 * authorised user change a few of them. The constructor binds each text box and table column to a
 * VariableSnmpVar, which carries the parameter's metadata and display conversion. It also builds
 * two reusable GET PDUs: simpleVarPdu covers all six polled text boxes, and trapVarPdu covers the
 * alarm-state OIDs of the first two. DeviceViewThread loops while isDeviceViewThreadRun is set and
 * the device is online: it refreshes the three tables, colours their alarm cells, fills the text
 * boxes and colours the alarm boxes, then waits about three seconds. Double-click handlers open
 * input dialogs or real-time/alarm dialogs and write changes with SetAgentVariables using the
 * read-write community, and values shown in Mul01 mode are written back multiplied by 10.
 */
using System;
using System.Net;

using adventnet.snmp.snmp2;

using System.Windows.Forms;
using System.Drawing;

using quarania.solviza.devBase;
using quarania.solviza.common;
using pduItfc;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace VDevs.Model
{
	/// <summary>
	/// Trm4201 的界面实现。
	/// </summary>
	public class COtecRece : CViewDevBase
	{
		/// <summary>
		/// Fixed OID for the equalisation column (column 2 of the port table). The constructor
		/// turns it into a parameter row by hand instead of looking it up by label through tpPrcss.
		/// </summary>
		private static string EQOid=".1.3.6.1.4.1.17409.1.1001.9.1.1.2";

		private CTableView cTableViewPort;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		/// <summary>
		/// The order of this array fixes the varbind order of simpleVarPdu, and ParseSimpleVars
		/// maps response binding i back to txtboxs[i]; the two must stay in step.
		/// </summary>
		private readonly TextBox[] txtboxs;
        /// <summary>
        /// 只有trap 变量
        /// </summary>
		private readonly TextBox[] trapboxs;
		/// <summary>
		/// Inclusive range for the equalisation value a user may type in the column 2 handler, in
		/// display units (the constructor sets 0 to 15); the handler writes the value times 10.
		/// </summary>
		public int EQMax{get;set;}
		public int EQMin {get;set;}
		/// <summary>
		/// Inclusive range for the attenuation value typed in the column 1 handler, in display
		/// units (the constructor sets 0 to 20, so the largest raw value sent is 200).
		/// </summary>
		public int attMax{get;set;}
		public int attMin{get;set;}

		private ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox5;

		/// <summary>
		/// Starts at 0 and is set to 1 after the first pass of DeviceViewThread, so the block it
		/// guards runs once per thread start.
		/// </summary>
		private int ImageSelectFlag;
		/// <summary>
		/// Gates the extra GET that DeviceViewThread sends with simpleVarPdu1 and shows in
		/// textBox5; it is false unless something else sets it.
		/// </summary>
		private bool ReverseAttFlag=false;
		private PictureBox pictureBox1;
		private Label labelExtraInfo;
		private TabControl tabControlEdfa;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Label label2;
		private Label label1;
		private TextBox textBox2;
		private TextBox textBoxInputpower;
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
        //可以查询的变量
		SnmpPDU simpleVarPdu = new SnmpPDU();
        /// <summary>
        /// Read only when ReverseAttFlag is set; its first response binding is converted through
        /// textBox5's Tag.
        /// </summary>
        SnmpPDU simpleVarPdu1 = new SnmpPDU();
        //主动上传的变量
        SnmpPDU trapVarPdu = new SnmpPDU();
        
        /// <summary>
        /// 主构造
        /// </summary>
        public COtecRece()
        {
            // 此调用是 Windows 窗体设计器所必需的。
            //
            InitializeComponent();
            // These limits are in the units the user sees; the write handlers multiply by 10
            // before sending, so the device receives raw values from 0 to 150 and 0 to 200.
            EQMax = 15;
            EQMin = 0;
            attMax = 20;
            attMin = 0;
            // 以下初始化控件
            textBoxInputpower.DoubleClick += new EventHandler(VariableText_DoubleClick);
            textBox2.DoubleClick  += new EventHandler(VariableText_DoubleClick);
            textBox3.DoubleClick  += new EventHandler(VariableText_DoubleClick);
            cTableViewTrapAddrs.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(cTableViewTrapAddrs_GridCellDoubleClick);
            cTableViewDCPower.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(cTableViewDCPower_GridCellDoubleClick);
            cTableViewPort.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(cTableViewPort_GridCellDoubleClick);

            // SetColumnHeaderVariableSnmpVar attaches a variable to a column and returns a
            // VariableSnmpVar whose ToValueMode is set next. processAlarmTableView later reads
            // this per-column metadata back through Columns[col].Tag.
            VariableSnmpVar tmpv = cTableViewDCPower.SetColumnHeaderVariableSnmpVar(0,
            new VariableSnmpVar(tpPrcss.GetParamInfo("dorDCPowerName")));
            tmpv.ToValueMode = VariableSnmpVar.ToValueModes.AsIs;
            tmpv = cTableViewDCPower.SetColumnHeaderVariableSnmpVar(1,
                new VariableSnmpVar(tpPrcss.GetParamInfo("dorDCPowerVoltage")));
            // The voltage column is converted with Mul01, while the power name column is shown as
            // is.
            tmpv.ToValueMode = VariableSnmpVar.ToValueModes.Mul01;

            tmpv = cTableViewPort.SetColumnHeaderVariableSnmpVar(0,
                new VariableSnmpVar(tpPrcss.GetParamInfo("dorOutputRFName")));
            tmpv.ToValueMode = VariableSnmpVar.ToValueModes.AsIs;

            tmpv = cTableViewPort.SetColumnHeaderVariableSnmpVar(1,
                new VariableSnmpVar(tpPrcss.GetParamInfo("dorOutputRFlevelatt")));
            tmpv.ToValueMode = VariableSnmpVar.ToValueModes.Mul01;

            // The equalisation column gets a hand-built row: label "EQOid", OID EQOid, coefficient
            // 0.1, format "F0" and unit dB. The column 2 double-click handler later takes its
            // write OID from this row's ParamMibOID.
            tmpv = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("EQOid",
                        EQOid , true,
                        (float)0.1, "F0", "dB"), "", VariableSnmpVar.ToValueModes.Mul01, false);
            tmpv = cTableViewPort.SetColumnHeaderVariableSnmpVar(2, tmpv);
            tmpv.ToValueMode = VariableSnmpVar.ToValueModes.Mul01;

            // The output level row is deep-copied before its coefficient and format are changed,
            // so the 0.1/"F1" settings stay on the copy used by column 3 and the row returned by
            // GetParamInfo keeps its own format.
            CDataBasePropery.dranorixParmsTableRow vp = tpPrcss.GetParamInfo("dorOutputLevel");

            //做深拷贝
            BinaryFormatter fmt = new BinaryFormatter();
            // A serialize/deserialize round trip through memory makes the copy; BinaryFormatter
            // throws if the row type is not serializable, and nothing here catches it.
            MemoryStream ms = new MemoryStream();
            fmt.Serialize(ms, vp);
            ms.Seek(0, SeekOrigin.Begin);
            CDataBasePropery.dranorixParmsTableRow newvp = (CDataBasePropery.dranorixParmsTableRow)(fmt.Deserialize(ms));
            newvp.FormatCoff = float.Parse("0.1");
            newvp.FormatText = "F1";

            tmpv = cTableViewPort.SetColumnHeaderVariableSnmpVar(3,
                new VariableSnmpVar(newvp));
            tmpv.ToValueMode = VariableSnmpVar.ToValueModes.Mul01;

            tmpv = cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(0, 
                new VariableSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIndex")));
            tmpv.ToValueMode = VariableSnmpVar.ToValueModes.AsIs;

            tmpv = cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(1, 
                new VariableSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIP")));
            tmpv.ToValueMode = VariableSnmpVar.ToValueModes.AsIs;

            // Only the input power variable gets an extra ".1" OID suffix; the other text box
            // variables below take none.
            VariableSnmpVar tmpvv = new VariableSnmpVar(tpPrcss.GetParamInfo("dorInputPower"));
            tmpvv.ExtraOidString = ".1";
            tmpvv.ToValueMode =  VariableSnmpVar.ToValueModes.Mul01;
            textBoxInputpower.Tag = tmpvv;

            tmpvv = new VariableSnmpVar(tpPrcss.GetParamInfo("commonInternalTemperature"));
            tmpvv.ToValueMode = VariableSnmpVar.ToValueModes.Mul01;
            textBoxTemp.Tag = tmpvv;

            tmpvv = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNELogicalID"));
            tmpvv.ToValueMode = VariableSnmpVar.ToValueModes.AsIs;
            textBoxLID.Tag = tmpvv;

            tmpvv = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNEModelNumber"));
            tmpvv.ToValueMode = VariableSnmpVar.ToValueModes.AsIs;
            textBoxMD.Tag = tmpvv;

            tmpvv = new VariableSnmpVar(tpPrcss.GetParamInfo("commonNESerialNumber"));
            tmpvv.ToValueMode = VariableSnmpVar.ToValueModes.AsIs;
            textBoxSN.Tag = tmpvv;

            tmpvv = new VariableSnmpVar(tpPrcss.GetParamInfo("commonPhysAddress"));
            // The physical address is displayed in HexString mode, not as a number or plain
            // string.
            tmpvv.ToValueMode = VariableSnmpVar.ToValueModes.HexString;
            textBoxPhyAddr.Tag = tmpvv;
            txtboxs = new TextBox[] 
            {
                textBoxInputpower,
                textBoxTemp,textBoxLID,textBoxMD,textBoxSN,textBoxPhyAddr
            };
            // Each text box's FullSnmpOid is added as a null-valued varbind, the usual form of a
            // GET request. The PDU is built once here and reused on every poll.
            for (int i = 0;i<txtboxs.Length ;i++)
            {
                tmpv = (VariableSnmpVar)(txtboxs[i].Tag);
                simpleVarPdu.AddNull(((VariableSnmpVar)(txtboxs[i].Tag)).FullSnmpOid);
            }
            trapboxs = new TextBox[] 
            {
                textBoxInputpower,
                textBoxTemp
            };
            // trapVarPdu asks for the AlarmSatOid of each entry. The first two txtboxs entries are
            // the same controls as trapboxs, so binding i of its response belongs to trapboxs[i],
            // which processAlarm relies on.
            for (int i = 0; i < trapboxs.Length; i++)
            {
                tmpv = (VariableSnmpVar)(txtboxs[i].Tag);
                trapVarPdu.AddNull(((VariableSnmpVar)(txtboxs[i].Tag)).AlarmSatOid);
            }
        }

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The designer container is released only on explicit disposal; on the finaliser path,
            // managed objects are left alone and only the base class runs.
            if (disposing)
            { 
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COtecRece));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelExtraInfo = new System.Windows.Forms.Label();
            this.tabControlEdfa = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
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
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBoxInputpower = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.pictureBox1.Location = new System.Drawing.Point(14, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 128);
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
            this.labelExtraInfo.Location = new System.Drawing.Point(175, 2);
            this.labelExtraInfo.Name = "labelExtraInfo";
            this.labelExtraInfo.Size = new System.Drawing.Size(66, 11);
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
            this.tabPage1.Controls.Add(this.textBox5);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBox3);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.textBox4);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.cTableViewPort);
            this.tabPage1.Controls.Add(this.cTableViewDCPower);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.textBoxInputpower);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(630, 377);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "OPTRV设备参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.White;
            this.textBox5.Location = new System.Drawing.Point(349, 59);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(91, 25);
            this.textBox5.TabIndex = 16;
            this.textBox5.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(266, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 15;
            this.label3.Text = "反向衰减值：";
            this.label3.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.White;
            this.textBox3.Location = new System.Drawing.Point(132, 59);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(91, 25);
            this.textBox3.TabIndex = 14;
            this.textBox3.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 15);
            this.label13.TabIndex = 13;
            this.label13.Text = "反向偏置电流：";
            this.label13.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            this.textBox4.Location = new System.Drawing.Point(97, 210);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(91, 25);
            this.textBox4.TabIndex = 11;
            this.textBox4.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(36, 213);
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
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.cTableViewPort.FullRowSelect = true;
            this.cTableViewPort.GridLines = true;
            this.cTableViewPort.Location = new System.Drawing.Point(39, 249);
            this.cTableViewPort.Name = "cTableViewPort";
            this.cTableViewPort.OwnerDraw = true;
            this.cTableViewPort.Size = new System.Drawing.Size(541, 68);
            this.cTableViewPort.TabIndex = 8;
            this.cTableViewPort.UseCompatibleStateImageBehavior = false;
            this.cTableViewPort.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "输出端口";
            this.columnHeader1.Width = 144;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "衰减值";
            this.columnHeader2.Width = 127;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "均衡值";
            this.columnHeader3.Width = 137;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "输出电平";
            this.columnHeader4.Width = 126;
            // 
            // cTableViewDCPower
            // 
            this.cTableViewDCPower.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.cTableViewDCPower.FullRowSelect = true;
            this.cTableViewDCPower.GridLines = true;
            this.cTableViewDCPower.Location = new System.Drawing.Point(39, 112);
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
            this.columnHeader5.Width = 158;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "电源电压";
            this.columnHeader6.Width = 120;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "直流电源：";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.Location = new System.Drawing.Point(349, 22);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(91, 25);
            this.textBox2.TabIndex = 3;
            this.textBox2.Visible = false;
            // 
            // textBoxInputpower
            // 
            this.textBoxInputpower.BackColor = System.Drawing.Color.White;
            this.textBoxInputpower.Location = new System.Drawing.Point(132, 22);
            this.textBoxInputpower.Name = "textBoxInputpower";
            this.textBoxInputpower.ReadOnly = true;
            this.textBoxInputpower.Size = new System.Drawing.Size(91, 25);
            this.textBoxInputpower.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(242, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "反向发射光功率：";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 25);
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
            this.label10.Location = new System.Drawing.Point(318, 252);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 15);
            this.label10.TabIndex = 18;
            this.label10.Text = "物理地址：";
            // 
            // textBoxPhyAddr
            // 
            this.textBoxPhyAddr.BackColor = System.Drawing.Color.White;
            this.textBoxPhyAddr.Location = new System.Drawing.Point(406, 249);
            this.textBoxPhyAddr.Name = "textBoxPhyAddr";
            this.textBoxPhyAddr.ReadOnly = true;
            this.textBoxPhyAddr.Size = new System.Drawing.Size(152, 25);
            this.textBoxPhyAddr.TabIndex = 17;
            // 
            // textBoxSN
            // 
            this.textBoxSN.BackColor = System.Drawing.Color.White;
            this.textBoxSN.Location = new System.Drawing.Point(406, 211);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(152, 25);
            this.textBoxSN.TabIndex = 16;
            // 
            // textBoxMD
            // 
            this.textBoxMD.BackColor = System.Drawing.Color.White;
            this.textBoxMD.Location = new System.Drawing.Point(406, 173);
            this.textBoxMD.Name = "textBoxMD";
            this.textBoxMD.ReadOnly = true;
            this.textBoxMD.Size = new System.Drawing.Size(152, 25);
            this.textBoxMD.TabIndex = 15;
            // 
            // textBoxLID
            // 
            this.textBoxLID.BackColor = System.Drawing.Color.White;
            this.textBoxLID.Location = new System.Drawing.Point(406, 133);
            this.textBoxLID.Name = "textBoxLID";
            this.textBoxLID.ReadOnly = true;
            this.textBoxLID.Size = new System.Drawing.Size(152, 25);
            this.textBoxLID.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(318, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 13;
            this.label9.Text = "序列号：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(318, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 15);
            this.label8.TabIndex = 12;
            this.label8.Text = "型号：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(318, 133);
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
            this.cTableViewTrapAddrs.Location = new System.Drawing.Point(32, 69);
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
            this.textBoxTemp.Location = new System.Drawing.Point(406, 91);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(152, 25);
            this.textBoxTemp.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(318, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "机内温度：";
            // 
            // COtecRece
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEdfa);
            this.Controls.Add(this.labelExtraInfo);
            this.Controls.Add(this.pictureBox1);
            this.Name = "COtecRece";
            this.Size = new System.Drawing.Size(704, 562);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControlEdfa.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region 实现本设备界面にて必要なメソッド
        /// <summary>
        /// Polling loop: it keeps running while isDeviceViewThreadRun is true and re-reads
        /// DeviceBaseRef on each pass, so a device that is swapped or goes offline is noticed
        /// within one cycle.
        /// </summary>
        protected override void DeviceViewThread()
        {
            CDeviceBase devref;
            
            // This block runs only on the first pass after a thread start; any exception from
            // reading DeviceBaseRef is written to the console as its Source only.
            if (ImageSelectFlag == 0)
            {
                try
                {
                    devref = DeviceBaseRef;
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Source);
                }
                ImageSelectFlag = 1;
            }
            // pdu is a GETNEXT template that GetCellValuesFromNet uses to walk tables. The three
            // prebuilt PDUs are set to GET here once, so inside the loop only their destination
            // and community change.
            SnmpPDU pdu = new SnmpPDU();
            pdu.Command = SnmpAPI.GETNEXT_REQ_MSG;
            simpleVarPdu.Command = SnmpAPI.GET_REQ_MSG;
            simpleVarPdu1.Command = SnmpAPI.GET_REQ_MSG;
            trapVarPdu.Command = SnmpAPI.GET_REQ_MSG;
            System.Threading.Thread.Sleep(100);
            while (isDeviceViewThreadRun)
            {
                devref = DeviceBaseRef;
                // With no device attached, the loop waits 100 ms and checks again.
                if (devref == null)
                {
                    System.Threading.Thread.Sleep(100);
                }
                else
                {
                    // Offline devices turn the indicator label yellow and are rechecked every
                    // second. BeginInvoke posts the colour change to the label's UI thread instead
                    // of setting it from this loop.
                    if (!devref.IsOnline)
                    {
                        labelExtraInfo.BeginInvoke((MethodInvoker)delegate { labelExtraInfo.BackColor = System.Drawing.Color.Yellow; });
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        labelExtraInfo.BeginInvoke((MethodInvoker)delegate { labelExtraInfo.BackColor = System.Drawing.Color.Green; });
                        // The agent address is parsed again on every online pass and aimed at UDP
                        // port 161, the standard SNMP agent port. A malformed NetAddress makes
                        // IPAddress.Parse throw here, outside any try block.
                        pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(devref.NetAddress), 161);
                        pdu.Community = devref.ROCommunity;
                        //检测数据条目，当数据条目序列不匹配时候禁止本次主动更新
                        if ((!cTableViewDCPower.GetCellValuesFromNet(0, 1, pdu))
                            || (!cTableViewTrapAddrs.GetCellValuesFromNet(0, 1, pdu))
                            || (!cTableViewPort.GetCellValuesFromNet(0, 3, pdu))
                            )
                        {
                            //echo nothing.

                        }
                        else
                        {
                            //主动更新光电告警状态表，仅用于光电，不采用普通告警机制的设备
                            processAlarmTableView(cTableViewPort, 3);
                            // Cell colours come from the alarm state of column 3 (output level) in
                            // the port table and column 1 (voltage) in the DC power table.
                            processAlarmTableView(cTableViewDCPower, 1);
                            //处理变量表格，对于trap发送，此段应该取消，轮询式处理相关变量
                            simpleVarPdu.ProtocolOptions = pdu.ProtocolOptions;
                            simpleVarPdu.Community = devref.ROCommunity;
                            // A null reply counts as no response, and the text boxes keep their
                            // previous values.
                            SnmpPDU inpdu = pduSever.SyncSendSnmpPdu(simpleVarPdu);
                            if (inpdu != null)
                            {//此后可以安全更新
                                ParseSimpleVars(inpdu);
                            }

                            // The optional reverse attenuation read writes textBox5 directly from
                            // this loop.
                            if (ReverseAttFlag)
                            {
                                simpleVarPdu1.ProtocolOptions = pdu.ProtocolOptions;
                                simpleVarPdu1.Community = devref.ROCommunity;
                                inpdu = pduSever.SyncSendSnmpPdu(simpleVarPdu1);
                                if (inpdu != null)
                                {
                                    VariableSnmpVar v = (VariableSnmpVar)(textBox5.Tag);
                                    v.CurrentVarBind = inpdu.GetVariableBinding(0);
                                    textBox5.Text = v.ToDispString(v.CurrentVarBind);
                                }
                            }
                            //处理告警指示灯
                            trapVarPdu.ProtocolOptions = pdu.ProtocolOptions;
                            trapVarPdu.Community = devref.ROCommunity;
                            inpdu = pduSever.SyncSendSnmpPdu(trapVarPdu);
                            if (inpdu != null)
                            {
                                processAlarm(inpdu);
                            }
                            // The three-second pause happens only after a pass in which all three
                            // tables refreshed.
                            System.Threading.Thread.Sleep(3000);
                        }
                    }
                }
            }            
        }
        /// <summary>
        /// 轮询告警表格
        /// </summary>
        /// <param name="listivew">要处理的视图元素指针</param>
        /// <param name="col">列号（从0开始）</param>
        private void processAlarmTableView(CTableView listivew,int col)
        {
            // The method repeats the null and online checks because the device can change between
            // the caller's check and this call.
            CDeviceBase devref = DeviceBaseRef;
            if (devref == null) 
            {
                return;
            }
            if (!devref.IsOnline)
            {
                return;
            }

            SnmpPDU pdu = new SnmpPDU();
            
            pdu.Command = SnmpAPI.GET_REQ_MSG;
            pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(devref.NetAddress), 161);
            pdu.Community = devref.ROCommunity;
            // All rows go into one GET: row i (0-based) uses the column's MibDefinedOid plus "."
            // and i+1. That OID is encoded as an index by prefixing its component count, then
            // appended to a fixed alarm-table OID. For example, a four-component OID gives "." +
            // "4" followed by the OID's string form.
            int ListItemCount = listivew.Items.Count;
            for (int i = 0; i < ListItemCount; i++)
            {
                //取得EqIndex
                VariableSnmpVar vv = (VariableSnmpVar)listivew.Columns[col].Tag;
                SnmpOID oid = new SnmpOID(vv.MibDefinedOid+"."+(i+1).ToString());
                String indexstr = "." + oid.ToIntArray().Length.ToString() + oid.ToString();
                pdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.1.1.1.3" + indexstr));
            }
            SnmpPDU respdu = pduSever.SyncSendSnmpPdu(pdu);
            if (respdu != null)
            {
                // If the reply does not have exactly one binding per row, the whole update is
                // dropped, so a colour never lands on the wrong row.
                if (respdu.VariableBindings.Count != ListItemCount)
                {
                    return;
                }
                //如果接收到的数据封装到界面上处理
                for (int i = 0; i < ListItemCount; i++)
                {
                    // The CTableView indexer takes (column, row) and returns the sub-item whose
                    // background shows the alarm.
                    ListViewItem.ListViewSubItem subitem = listivew[col, i];
                    int t = (int)(respdu.GetVariable(i).ToValue());
                    // State mapping: 1 gives white, 2 and 5 give red, 3 and 4 give yellow. Any
                    // other value leaves the previous colour in place.
                    switch (t)
                    {
                        case 1:
                            subitem.BackColor = System.Drawing.Color.White;
                            break;
                        case 2:
                            subitem.BackColor = System.Drawing.Color.Red;
                            break;
                        case 3:
                            subitem.BackColor = System.Drawing.Color.Yellow;
                            break;
                        case 4:
                            subitem.BackColor = System.Drawing.Color.Yellow;
                            break;
                        case 5:
                            subitem.BackColor = System.Drawing.Color.Red;
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 仅用于轮询trap变量
        /// </summary>
        /// <param name="inpdu"></param>
        private void processAlarm(SnmpPDU inpdu)
        {
            // The reply must hold exactly one binding per alarm box, otherwise nothing is
            // recoloured. The colour mapping is the same as in processAlarmTableView.
            if (inpdu.VariableBindings.Count != trapboxs.Length)
            {
                return;
            }
            //如果接收到的数据封装到界面上处理
            for (int i = 0; i < trapboxs.Length; i++)
            {
                int t = (int)(inpdu.GetVariable(i).ToValue());
                switch (t)
                {
                    case 1:
                        trapboxs[i].BackColor = System.Drawing.Color.White;
                        break;
                    case 2:
                        trapboxs[i].BackColor = System.Drawing.Color.Red;
                        break;
                    case 3:
                        trapboxs[i].BackColor = System.Drawing.Color.Yellow;
                        break;
                    case 4:
                        trapboxs[i].BackColor = System.Drawing.Color.Yellow;
                        break;
                    case 5:
                        trapboxs[i].BackColor = System.Drawing.Color.Red;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 解析一般的可以SnmpPDU获取的变量
        /// </summary>
        /// <param name="inpdu"></param>
        private void ParseSimpleVars(SnmpPDU inpdu)
        {
            // The reply must hold exactly six bindings in txtboxs order, otherwise the boxes keep
            // their old text.
            if (inpdu.VariableBindings.Count != txtboxs.Length)
            {
                return;
            }

            try
            {
                {
                    VariableSnmpVar vv;
                    //如果接收到的数据封装到界面上处理
                    for (int i = 0; i < txtboxs.Length; i++)
                    {
                        vv = (VariableSnmpVar)(txtboxs[i].Tag);
                        // Storing the binding in the tag's CurrentVarBind is what later
                        // double-click handlers read to get the current value and its ObjectID.
                        vv.CurrentVarBind = inpdu.GetVariableBinding(i);
                        txtboxs[i].Text = vv.ToDispString(vv.CurrentVarBind);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception's Source is logged, and boxes updated before the failing
                // index keep their new text.
                Console.Write(ex.Source);
            }
        }

        #endregion
        #region 所有控件的触发事件

        /// <summary>
        /// Port table editing: column 1 is attenuation, column 2 equalisation, and column 3 output
        /// level, which is view only; column 0 is ignored.
        /// </summary>
        private void cTableViewPort_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if ((col != 1) && (col != 2) && (col != 3))
            {
                return;
            }
            VariableSnmpVar vv = cTableViewPort.GetGridCellTag(col, row);
            if (vv == null) { return; }
            CDeviceBase devref = DeviceBaseRef;
            if (devref == null) { return; }
            if (!devref.IsOnline) { return; }
            if(col == 1)
            {
                // A setDeviceAuth of 0 blocks the write. The dialog is seeded with the raw value
                // divided by 10 using integer division, so a raw 125 is shown as 12.
                if (setDeviceAuth == 0) { return; }
                int newcodenum = ((int)(vv.CurrentVarBind.Variable.ToValue())) / 10;
                CDialogInputString.CInputStringValue nv = new CDialogInputString.CInputStringValue(newcodenum.ToString());

                using (CDialogInputString dl = new CDialogInputString(
                       "设置衰减量", "请在下面的框中输入衰减量：", nv))
                {
                    dl.ShowDialog(amppMAIN);
                }
                if (nv.IsValid)
                {
                    
                    SnmpOID mo = null;
                    
                    try
                    {
                        // Row 0 writes instance .1 and row 1 writes instance .2 of the attenuation
                        // OID.
                        if (row == 0)
                        {
                            mo = new SnmpOID(tpPrcss.GetParamInfo("dorOutputRFlevelatt").ParamMibOID + ".1");

                        }
                        else if (row == 1)
                        {
                            mo = new SnmpOID(tpPrcss.GetParamInfo("dorOutputRFlevelatt").ParamMibOID + ".2");
                        }
                        
                        // Non-numeric input makes int.Parse throw, and the message box below shows
                        // it. Accepted values are scaled back, so typing 7 sends SnmpInt 70.
                        int newcode = int.Parse(nv.InputString);
                        if (newcode < attMin || newcode > attMax)
                        {
                            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        SnmpVarBind vb = new SnmpVarBind(mo, new SnmpInt((newcode) * 10));
                        SnmpVarBind[] vbs = new SnmpVarBind[]{vb};
                        // Writes go through SetAgentVariables with the read-write community,
                        // whereas all polling uses the read community.
                        SetAgentVariables(vbs,
                               IPAddress.Parse(devref.NetAddress), devref.RWCommunity);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if(col == 2)
            {
                // This branch matches column 1 except that the OID comes from the cell's own
                // VarInfo (the hand-built EQOid row) and the range is EQMin to EQMax.
                if (setDeviceAuth == 0) { return; }
                int newcodenum = ((int)(vv.CurrentVarBind.Variable.ToValue())) / 10;
                CDialogInputString.CInputStringValue nv = new CDialogInputString.CInputStringValue(newcodenum.ToString());

                using (CDialogInputString dl = new CDialogInputString(
                       "设置均衡量", "请在下面的框中输入均衡量：", nv))
                {
                    dl.ShowDialog(amppMAIN);
                }
                if (nv.IsValid)
                {
                    
                    SnmpOID mo = null;
                    
                    try
                    {
                        if (row == 0)
                        {
                            mo = new SnmpOID(vv.VarInfo.ParamMibOID + ".1");

                        }
                        else if (row == 1)
                        {
                            mo = new SnmpOID(vv.VarInfo.ParamMibOID + ".2");
                        }
                        
                        int newcode = int.Parse(nv.InputString);
                        if (newcode < EQMin || newcode > EQMax)
                        {
                            throw new Exception("均衡量超出允许范围！");
                        }
                        SnmpVarBind vb = new SnmpVarBind(mo, new SnmpInt((newcode) * 10));
                        SnmpVarBind[] vbs = new SnmpVarBind[]{vb};
                        SetAgentVariables(vbs,
                               IPAddress.Parse(devref.NetAddress), devref.RWCommunity);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }            
            else if(col == 3)
            {
                // If ShowRTVarsDialog returns true, nothing more happens; otherwise the alarm
                // dialog for this output level opens, captioned with the parameter's display text.
                if (CDialogRTVars.ShowRTVarsDialog(vv.CurrentVarBind.ObjectID,
                    IPAddress.Parse(devref.NetAddress), devref.ROCommunity, 
                    vv.VarInfo.FormatCoff)) { return;}
                using (CDialogVarAlarm dl = new CDialogVarAlarm(devref, vv, vv.VarInfo.ParamDispText, true))
                {
                    dl.ShowDialog(amppMAIN);
                }
            }
        }
        /// <summary>
        /// 设置频道数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox4_DoubleClick(object sender, EventArgs e)
        {
            // The channel count is written unscaled to scalar instance .0, and only values from 0
            // to 200 are accepted; out-of-range input throws an exception with an empty message,
            // which appears in the error box.
            CDeviceBase devref = DeviceBaseRef;
            if (devref == null) { return; }
            if (!devref.IsOnline) { return; }
            if (setDeviceAuth == 0) { return; }
            CDialogInputString.CInputStringValue nv = new CDialogInputString.CInputStringValue(textBox4.Text);

            using (CDialogInputString dl = new CDialogInputString(
                   "设置频道数", "请在下面的框中输入新的频道数：", nv))
            {
                dl.ShowDialog(amppMAIN);
            }
            if (nv.IsValid)
            {
                try
                {
                    SnmpOID mo = new SnmpOID(tpPrcss.GetParamInfo("dorChannelNum").ParamMibOID + ".0");
                    int newcode = int.Parse(nv.InputString);
                    if (newcode < 0 || newcode > 200) { throw new Exception(); }
                    
                    SnmpVarBind vb = new SnmpVarBind(mo, new SnmpInt((newcode)));
                    SnmpVarBind[] vbs = new SnmpVarBind[] { vb };
                    SetAgentVariables(vbs,
                           IPAddress.Parse(devref.NetAddress), devref.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "频道数无效", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The reverse attenuation is shown as raw divided by 10, accepted from 0 to 30 and written
        /// times 10 to scalar instance .0; it relies on textBox5.Tag holding a VariableSnmpVar.
        /// </summary>
        private void textBox5_DoubleClick(object sender, EventArgs e)
        {
            CDeviceBase devref = DeviceBaseRef;
            if (devref == null) { return; }
            if (!devref.IsOnline) { return; }
            if (setDeviceAuth == 0) { return; }
            VariableSnmpVar vv = (VariableSnmpVar)(textBox5.Tag);
            int newcodenum = ((int)(vv.CurrentVarBind.Variable.ToValue())) / 10;
            CDialogInputString.CInputStringValue nv = new CDialogInputString.CInputStringValue(newcodenum.ToString());

            using (CDialogInputString dl = new CDialogInputString(
                   "设置反向衰减", " ", nv))
            {
                dl.ShowDialog(amppMAIN);
            }
            if (nv.IsValid)
            {
                try
                {
                    SnmpOID mo = new SnmpOID(tpPrcss.GetParamInfo("dorReverseAtt").ParamMibOID + ".0");
                    int newcode = int.Parse(nv.InputString);
                    if (newcode < 0 || newcode > 30) { throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围")); }
                    SnmpVarBind vb = new SnmpVarBind(mo, new SnmpInt((newcode) * 10));
                    SnmpVarBind[] vbs = new SnmpVarBind[] { vb };
                    SetAgentVariables(vbs,
                           IPAddress.Parse(devref.NetAddress), devref.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ClsLanguageExmp.commonGet("请输入有效的参数值"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cTableViewDCPower_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            // Only the voltage column reacts. It opens view or alarm dialogs and writes nothing,
            // so it has no setDeviceAuth check.
            if (col != 1) { return; }
            VariableSnmpVar vv = cTableViewDCPower.GetGridCellTag(col, row);
            if (vv == null) { return; }
            CDeviceBase devref = DeviceBaseRef;
            if (devref == null) { return; }
            if (!devref.IsOnline) { return; }
            if (CDialogRTVars.ShowRTVarsDialog(vv.CurrentVarBind.ObjectID,
                IPAddress.Parse(devref.NetAddress), devref.ROCommunity,
                vv.VarInfo.FormatCoff)) { return; }
            using (CDialogVarAlarm dl = new CDialogVarAlarm(devref, vv,
                cTableViewDCPower.Columns[col].Text, true))
            {
                dl.ShowDialog(amppMAIN);
            }
        }
        /// <summary>
        /// Only the IP column is editable. The new address is written to the cell's own OID, taken
        /// from its last polled binding.
        /// </summary>
        private void cTableViewTrapAddrs_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (col != 1) { return; }
            VariableSnmpVar vv = cTableViewTrapAddrs.GetGridCellTag(col, row);
            if (vv == null) { return; }
            CDeviceBase devref = DeviceBaseRef;
            if (devref == null) { return; }
            if (!devref.IsOnline) { return; }
            if (setDeviceAuth == 0) { return; }
            CDialogInputString.CInputStringValue nv = new CDialogInputString.CInputStringValue(subitem.Text);

            using (CDialogInputString dl = new CDialogInputString(
                    ClsLanguageExmp.isEn? "Trap destination IP" : "Trap目标IP地址", " ", nv))
            {
                dl.ShowDialog(amppMAIN);
            }
            if (nv.IsValid)
            {
                try
                {
                    IPAddress newip = IPAddress.Parse(nv.InputString);
                    // The parsed address bytes are converted to a signed byte array for the SNMP
                    // IpAddress value; a text that is not an IP address throws and is reported in
                    // the error box.
                    SnmpVarBind vb = new SnmpVarBind(vv.CurrentVarBind.ObjectID, new SnmpIpAddress(AdventNetUtil.ToSByteArray(newip.GetAddressBytes())));
                    SnmpVarBind[] vbs = new SnmpVarBind[] { vb };
                    SetAgentVariables(vbs,
                           IPAddress.Parse(devref.NetAddress), devref.RWCommunity);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "IP地址解析错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// 主要实现双击弹出【TextBox】的功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VariableText_DoubleClick(object sender, EventArgs e)
        {
            CDeviceBase devref = DeviceBaseRef;
            if (devref == null) { return; }
            if (!devref.IsOnline) { return; }
            // An exact type comparison is used, so a control derived from TextBox is ignored here.
            if (sender.GetType() != typeof(TextBox)) { return; }
            TextBox tb = sender as TextBox;
            VariableSnmpVar vv = (VariableSnmpVar)(tb.Tag);
            if (vv == null) { return; }
            switch (vv.VarInfo.ParamMibLabel)
            {
                // Measured values are view only and open the real-time dialog, then the alarm
                // dialog unless the first one returns true.
                case "dorInputPower":
                case "dorReverseOptPower":
                case "dorReverseCurrent":
                    {

                        if (CDialogRTVars.ShowRTVarsDialog(vv.CurrentVarBind.ObjectID,
                            IPAddress.Parse(devref.NetAddress), devref.ROCommunity,
                            vv.VarInfo.FormatCoff)) { return; }
                        using (CDialogVarAlarm dl = new CDialogVarAlarm(devref, vv, vv.VarInfo.ParamDispText, true))
                        {
                            dl.ShowDialog(amppMAIN);
                        }
                        break;
                    }
                // The logical ID is written as an SNMP string to the tag's full OID, and only when
                // setDeviceAuth is not 0.
                case "commonNELogicalID":
                    {
                        if (setDeviceAuth == 0) { return; }
                        CDialogInputString.CInputStringValue nv = new CDialogInputString.CInputStringValue(tb.Text);

                        using (CDialogInputString dl = new CDialogInputString(
                               ClsLanguageExmp.viewGet("逻辑ID") , " ", nv))
                        {
                            dl.ShowDialog(amppMAIN);
                            // The write is sent only when the dialog was confirmed and the text
                            // actually changed.
                            if (nv.IsValid && tb.Text != nv.InputString)
                            {
                                try
                                {
                                    SnmpVarBind vb = new SnmpVarBind(vv.FullSnmpOid,
                                        new SnmpString(nv.InputString));
                                    SnmpVarBind[] vbs = new SnmpVarBind[] { vb };
                                    SetAgentVariables(vbs,
                                           IPAddress.Parse(devref.NetAddress),
                                           devref.RWCommunity);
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
                // Every other label, such as temperature or serial number, does nothing on
                // double-click.
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// 按键复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            CDeviceBase devref = DeviceBaseRef;
            if (devref == null) { return; }
            if (!devref.IsOnline) { return; }
            // The reset is sent only after the user answers Yes; failures are written to the
            // console and not shown to the user.
            if (System.Windows.Forms.DialogResult.Yes ==
                MessageBox.Show("Reset？", ClsLanguageExmp.formGet("操作确认"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                try
                {
                    //下面就可以了，MIB变量走TRAP过来
                    SnmpVarBind[] vbs = new SnmpVarBind[]{SOLVIZAAgentResetVarBind};
                    SetAgentVariables(vbs,
                           IPAddress.Parse(devref.NetAddress), devref.RWCommunity);
                }
                catch (Exception ex)
                {
                    Console.Write(ex);
                }
            }
        }

        #endregion
        /// <summary>
        /// Empty handler subscribed in InitializeComponent; removing it also means removing that
        /// subscription.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {

        }
    }
}
