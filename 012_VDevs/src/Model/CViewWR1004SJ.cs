/*
 * Shows one optical receiver unit in a WinForms device view, polls it over SNMP and lets the
 * operator change its settings. The constructor ties each table column and each read-only text box
 * to a VarSnmpVar that names a MIB parameter and how to turn its raw value into display text. It
 * then picks one of three port-table layouts from the wr1004Type argument and prebuilds the GET
 * request for the text boxes and their alarm states. The overridden DeviceViewThread loop walks
 * the tables with GETNEXT, colors alarmed cells, then fills the boxes from one GET reply whose
 * bindings line up with txtboxs by position. Double-click handlers open trend or alarm dialogs,
 * or, when setDeviceAuth is nonzero, ask for a value, check its range and send an SNMP SET with
 * the node's read-write community.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Threading;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using System.Collections.Generic;

namespace VDevs.Model
{
	/// <summary>
	/// CViewWR1004SJ 的摘要说明。
	/// </summary>
	public class CViewWR1004SJ : CViewDevBase
	{
        /// <summary>
        /// Selects the port-table layout. The constructor replaces this default with its argument,
        /// and the value then decides which table is shown and bound, which table the loop reads
        /// and colors, and how cTableViewPort_four_ways_GridCellDoubleClick maps columns to roles.
        /// </summary>
        wr1004Type tpyeNow=new wr1004Type();             

        /// <summary>
        /// Gets one null binding per entry of txtboxs, in the same order, in the constructor.
        /// ParseSimpleVars reads reply binding i into txtboxs[i], so the two must stay in step.
        /// </summary>
        private SnmpPDU simpleVarPdu = new SnmpPDU();
        private SnmpPDU simpleVarPdu1 = new SnmpPDU();
        private SnmpPDU simpleVarPdu2 = new SnmpPDU();
        /// <summary>
        /// Holds one binding per entry of trapboxs: that box's alarm-state OID. processAlarm relies
        /// on the reply having exactly that many bindings, in the same order.
        /// </summary>
        private SnmpPDU trapVarPdu = new SnmpPDU();

        private CTableView cTableViewPort_four_ways_gd;
        private ColumnHeader columnHeader1;
        private TextBox textBox4;
        private Label labelCHnanel;
        /// <summary>
        /// Fixes the order of the simple GET: index i here is binding i in simpleVarPdu and in its
        /// reply.
        /// </summary>
        private readonly TextBox[] txtboxs;
        /// <summary>
        /// Boxes whose background shows an alarm state. Each index pairs with a binding in
        /// trapVarPdu.
        /// </summary>
        private readonly TextBox[] trapboxs; 
        /// <summary>
        /// Starts at 0 and is set to 1 on the first run of DeviceViewThread, so the one-time block
        /// at the top of that method runs once per view instance.
        /// </summary>
        private int ImageSelectFlag = 0;//判断是哪款前仪的图片
        private Button buttonReset;
        private TextBox textBoxAGCGO;
        private Label labelAGCGO;
        private ComboBox comboBoxChanelModel;
        private Label label6;
        private TextBox textBoxCurPath;
        private Label label5;
        private TextBox textBoxCtrMode;
        private Label label2;
        private TextBox textBox2;
        private TextBox textBox3;
        private Label label4;
        private Label label66;
        private TextBox textBox5;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader23;
        private CTableView cTableViewRtnMdl;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private PictureBox pictureBox2;
        private Label label14;
        private CTableView cTableViewPort_four_ways;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private CTableView cTableViewPort;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader27;
        private Panel panel1;
        private Label labelDID;
        private Label label3;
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
        private Label labelll;
        private CTableView cTableViewTrapAddrs;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private TextBox textBoxTemp;
        private Label label11;
        private Label label22;
        private Label label55;
        private TextBox textBoxPhyAddr;
        private TextBox textBoxSN;
        private TextBox textBoxMD;
        private TextBox textBoxLID;
        private Label label44;
        private Label label33;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Builds the view for one unit. pwr1004Type picks the port-table layout, and devicID is
		/// shown as-is in labelDID.
		/// </summary>
		public CViewWR1004SJ(wr1004Type pwr1004Type ,string devicID)
		{
			// Must come first: every control touched below, and every control in txtboxs and
			// trapboxs, is created here.
			InitializeComponent();            
            this.tpyeNow = pwr1004Type;
            labelDID.Text = devicID;

            #region 初始化本界面数据

            // 根据版本切换图片
            if (CommonHardCoding.logoVersion == EnumLogoVersion.TalraDor)
            {
                // Swaps in a different product picture only when the global logo-version setting
                // equals the one enum value tested here. Otherwise the picture box keeps whatever
                // the designer gave it.
                this.pictureBox1.Image = ResourceProdt.WR1004HJS_TalraDor;
            }
         
            // All three port tables are hidden by the designer. Only the one for this layout is
            // made visible and docked to fill panel1, so the other two never show.
            switch (tpyeNow)
            {
                case wr1004Type.nomal://普通的设备界面的操作
                    this.cTableViewPort.Visible = true;
                    this.cTableViewPort.Dock = DockStyle.Fill;
                    break;
                case wr1004Type.four_ways://老协议一只光端机四路光模块的情况
                    this.cTableViewPort_four_ways.Visible = true;
                    this.cTableViewPort_four_ways.Dock = DockStyle.Fill;
                    break;
                case wr1004Type.four_ways_gd://新协议一只光端机四路光模块
                    this.cTableViewPort_four_ways_gd.Visible = true;
                    this.cTableViewPort_four_ways_gd.Dock = DockStyle.Fill;
                    break;
                default:
                    break;
            }

            // textBoxMD has its own handler. textBox1, textBox2 and textBox3 share
            // VariableText_DoubleClick, which branches on the MIB label stored in the box's Tag.
            this.textBoxMD.DoubleClick += new EventHandler(this.textBoxMD_DoubleClick);
            this.textBox1.DoubleClick += new EventHandler(this.VariableText_DoubleClick);
            this.textBox2.DoubleClick += new EventHandler(this.VariableText_DoubleClick);
            this.textBox3.DoubleClick += new EventHandler(this.VariableText_DoubleClick);
            this.cTableViewTrapAddrs.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewTrapAddrs_GridCellDoubleClick);
            this.cTableViewDCPower.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewDCPower_GridCellDoubleClick);

            // Each SetColumnHeaderVariableSnmpVar call returns the binding it stored for that
            // column. The returned object is reused to set how its raw values are turned into
            // text.
            VariableSnmpVar vsvar;

            // Power table: column 0 holds the supply name as text, and column 1 the voltage in
            // Divide10 mode. The loop later reads columns 0 to 1 of this table.
            vsvar = this.cTableViewDCPower.SetColumnHeaderVariableSnmpVar(0, new VarSnmpVar(tpPrcss.GetParamInfo("fnDCPowerName")));
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;
            vsvar = this.cTableViewDCPower.SetColumnHeaderVariableSnmpVar(1, new VarSnmpVar(tpPrcss.GetParamInfo("fnDCPowerVoltage")));
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;

            // Column indexes must match the designer's column order for each table. The normal
            // layout has a reverse-EQ column at index 3 that four_ways lacks, so the later columns
            // shift by one, e.g. output level is 6 in one and 5 in the other. The loop's read
            // ranges and alarm column use these same indexes.
            switch (tpyeNow)
            {
                case wr1004Type.nomal://普通的设备界面的操作
                    vsvar = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(0, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortName")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;
                    vsvar = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(1, new VarSnmpVar(tpPrcss.GetParamInfo("fnOutputRFlevelatt")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                   
                    vsvar = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(2, new VarSnmpVar(tpPrcss.GetParamInfo("fnOutputRFleveleq")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                   
                    vsvar = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(3, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortReturneq")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                   
                    vsvar = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(4, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortReturnatt")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                   
                    vsvar = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(5, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.MapIntToInt;                   
                    vsvar = this.cTableViewPort.SetColumnHeaderVariableSnmpVar(6, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortOutputRFLevel")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                   
                    // The normal layout reuses the four_ways cell handler. That handler picks its
                    // column-role list and source table from tpyeNow, so both layouts are served
                    // by one method.
                    this.cTableViewPort.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewPort_four_ways_GridCellDoubleClick);
                    break;
                case wr1004Type.four_ways://老协议一只光端机四路光模块的情况
                    vsvar = this.cTableViewPort_four_ways.SetColumnHeaderVariableSnmpVar(0, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortName")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;
                    vsvar = this.cTableViewPort_four_ways.SetColumnHeaderVariableSnmpVar(1, new VarSnmpVar(tpPrcss.GetParamInfo("fnOutputRFlevelatt")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                    
                    vsvar = this.cTableViewPort_four_ways.SetColumnHeaderVariableSnmpVar(2, new VarSnmpVar(tpPrcss.GetParamInfo("fnOutputRFleveleq")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                    
                    vsvar = this.cTableViewPort_four_ways.SetColumnHeaderVariableSnmpVar(3, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortReturnatt")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                    
                    vsvar = this.cTableViewPort_four_ways.SetColumnHeaderVariableSnmpVar(4, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.MapIntToInt;                    
                    vsvar = this.cTableViewPort_four_ways.SetColumnHeaderVariableSnmpVar(5, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortOutputRFLevel")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                   
                    this.cTableViewPort_four_ways.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewPort_four_ways_GridCellDoubleClick);
                    break;
                case wr1004Type.four_ways_gd://新协议一只光端机四路光模块
                    // The new-protocol layout binds only name, reverse three-state switch and
                    // output level. It has its own handler because column 1 here is the switch,
                    // not ATT.
                    vsvar = this.cTableViewPort_four_ways_gd.SetColumnHeaderVariableSnmpVar(0, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortName")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;                   
                    vsvar = this.cTableViewPort_four_ways_gd.SetColumnHeaderVariableSnmpVar(1, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.MapIntToInt;                   
                    vsvar = this.cTableViewPort_four_ways_gd.SetColumnHeaderVariableSnmpVar(2, new VarSnmpVar(tpPrcss.GetParamInfo("fnRFPortOutputRFLevel")));
                    vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;                    
                    this.cTableViewPort_four_ways_gd.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewPort_fourways_gd_GridCellDoubleClick);
                    break;
                default:
                    break;
            }                     

            // Return-module table: column 0 is left unbound because the loop writes the fixed
            // TX1/TX2 labels into it. Columns 1 to 6 use formatter delegates defined at the bottom
            // of this class to turn raw integers into text.
            vsvar = this.cTableViewRtnMdl.SetColumnHeaderVariableSnmpVar(1, new VarSnmpVar(tpPrcss.GetParamInfo("fnReturnLaserOnLineState")));
            vsvar.StringFormatter = OnlineState;
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.UseStringFormatterDelegate;

            vsvar = this.cTableViewRtnMdl.SetColumnHeaderVariableSnmpVar(2, new VarSnmpVar(tpPrcss.GetParamInfo("fnReturnLaserMdlType")));
            vsvar.StringFormatter = MdlType;
            vsvar.ToValueMode = (VarSnmpVar.ToValueModes.UseStringFormatterDelegate);

            vsvar = this.cTableViewRtnMdl.SetColumnHeaderVariableSnmpVar(3, new VarSnmpVar(tpPrcss.GetParamInfo("fnReturnOpticalPower")));
            vsvar.StringFormatter = LaserPower;
            vsvar.ToValueMode = (VarSnmpVar.ToValueModes.UseStringFormatterDelegate);

            vsvar = this.cTableViewRtnMdl.SetColumnHeaderVariableSnmpVar(4, new VarSnmpVar(tpPrcss.GetParamInfo("fnReturnLaserCurrent")));
            vsvar.StringFormatter = LaserCurrent;
            vsvar.ToValueMode = (VarSnmpVar.ToValueModes.UseStringFormatterDelegate);

            vsvar = this.cTableViewRtnMdl.SetColumnHeaderVariableSnmpVar(5, new VarSnmpVar(tpPrcss.GetParamInfo("fnReturnLaserModeSel")));
            vsvar.StringFormatter = ModeSel;
            vsvar.ToValueMode = (VarSnmpVar.ToValueModes.UseStringFormatterDelegate);

            vsvar = this.cTableViewRtnMdl.SetColumnHeaderVariableSnmpVar(6, new VarSnmpVar(tpPrcss.GetParamInfo("fnReturnLaserControl")));
            vsvar.StringFormatter = LaserState;
            vsvar.ToValueMode = (VarSnmpVar.ToValueModes.UseStringFormatterDelegate);

            this.cTableViewRtnMdl.GridCellDoubleClick += new CTableView.GridCellDoubleClickHandler(this.cTableViewRtnMdl_GridCellDoubleClick);

            // Trap-destination table: column 0 holds the index and column 1 the IP. Only column 1
            // is editable, through cTableViewTrapAddrs_GridCellDoubleClick.
            vsvar = this.cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(0, new VarSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIndex")));
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;

            vsvar = this.cTableViewTrapAddrs.SetColumnHeaderVariableSnmpVar(1, new VarSnmpVar(tpPrcss.GetParamInfo("commonAgentTrapIP")));
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;

            // ExtraOidString adds the instance suffix to the parameter's OID. textBox1 and
            // textBox3 read the same received-power parameter at instances .1 and .2, matching the
            // A and B channel labels beside them.
            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("fnOpticalReceiverPower"));
            vsvar.ExtraOidString = ".1";
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;
            this.textBox1.Tag = vsvar;

            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("fnOpticalReceiverPower"));
            vsvar.ExtraOidString = ".2";
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;
            this.textBox3.Tag = vsvar;

            // The channel count is read at instance .0 and shown unscaled. textBox4 gets its own
            // handler, which writes back the same instance.
            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("fnRFChannelNum"));            
            vsvar.ExtraOidString = ".0";
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;
            textBox4.Tag = vsvar;
            textBox4.DoubleClick += new EventHandler(textBox4_DoubleClick);


            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("commonInternalTemperature"));
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;
            this.textBoxTemp.Tag = vsvar;

            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("commonNELogicalID"));
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;
            this.textBoxLID.Tag = vsvar;

            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("commonNEModelNumber"));
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;
            this.textBoxMD.Tag = vsvar;

            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("commonNESerialNumber"));
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.OriginalString;
            this.textBoxSN.Tag = vsvar;

            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("commonDeviceMACAddress"));
            vsvar.ExtraOidString = ".1";
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.ExpressPhysicalAddress;
            this.textBoxPhyAddr.Tag = vsvar;

            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("fnAGCGOvalue"));
            vsvar.ExtraOidString = ".0";
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;
            textBoxAGCGO.Tag = vsvar;
            textBoxAGCGO.DoubleClick += new EventHandler(textBoxAGCGO_DoubleClick);

            // textBoxCurPath and textBoxCtrMode read the A/B switch state and control values.
            // ABStr and ABStrCtrMode turn them into text, and unknown codes become an empty
            // string.
            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("fnOpticalReceiverABSwitchState"));
            vsvar.ExtraOidString = ".1";
            vsvar.StringFormatter = ABStr;
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.UseStringFormatterDelegate;
            this.textBoxCurPath.Tag = vsvar;

            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("fnOpticalReceiverABSwitchControl"));
            vsvar.ExtraOidString = ".1";
            vsvar.StringFormatter = ABStrCtrMode;
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.UseStringFormatterDelegate;
            this.textBoxCtrMode.Tag = vsvar;


            // The combo box gets a binding to the same control parameter, but it is not added to
            // txtboxs, so the loop never reads into it. It only sends values, in
            // comboBox1_SelectedIndexChanged.
            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("fnOpticalReceiverABSwitchControl"));
            vsvar.ExtraOidString = ".1";
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;
            comboBoxChanelModel.Tag = vsvar;

            // Switch threshold at instance .1. Its MIB label, fnMinSwitchPower, is what
            // VariableText_DoubleClick switches on to allow editing it.
            vsvar = new VarSnmpVar(tpPrcss.GetParamInfo("fnMinSwitchPower"));
            vsvar.ExtraOidString = ".1";
            vsvar.ToValueMode = VarSnmpVar.ToValueModes.Divide10;
            this.textBox2.Tag = vsvar;

            // Twelve boxes. Their order here becomes the order of OIDs in simpleVarPdu and of
            // bindings read back in ParseSimpleVars, so a new box must be added here with its Tag
            // set before this line.
            this.txtboxs = new TextBox[] 
            {
                this.textBox1,
                this.textBox2,
                this.textBox3,
                this.textBox4,
                this.textBoxLID,
                this.textBoxMD,
                this.textBoxSN,
                this.textBoxTemp,
                this.textBoxPhyAddr,
                this.textBoxAGCGO,
                this.textBoxCurPath,
                this.textBoxCtrMode
            };

            // Adds one null-valued binding per box at the box's full OID, instance suffix
            // included, which makes simpleVarPdu a fixed GET request reused on every poll.
            for (int i = 0; i < this.txtboxs.Length; i++)
            {
                vsvar = (VarSnmpVar)this.txtboxs[i].Tag;
                this.simpleVarPdu.AddNull(((VarSnmpVar)this.txtboxs[i].Tag).FullSnmpOid);
            }

            // Only the two received-power boxes take alarm coloring.
            this.trapboxs = new TextBox[]
            {
                this.textBox1,
                this.textBox3
            };

            for (int i = 0; i < this.trapboxs.Length; i++)
            {
                vsvar = (VarSnmpVar)this.trapboxs[i].Tag;
                // AlarmSatOid is the alarm-state OID for the bound parameter. Its reply value is
                // mapped to a background color in processAlarm.
                this.trapVarPdu.AddNull(((VarSnmpVar)this.trapboxs[i].Tag).AlarmSatOid);
            }

            #endregion
            // English relabelling runs after all bindings are set and only changes visible text.
            // The combo box keeps its item order, which comboBox1_SelectedIndexChanged depends on.
            if (ClsLanguageExmp.isEn)
            {
                this.appendEn();
            }
		}       
              		
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: the components container owns the CTableView instances
			// created with it, so disposing it releases them before the base class cleans up.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CViewWR1004SJ));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabControlEdfa = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cTableViewPort_four_ways_gd = new VDevs.Model.CTableView(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.cTableViewPort_four_ways = new VDevs.Model.CTableView(this.components);
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.cTableViewPort = new VDevs.Model.CTableView(this.components);
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.cTableViewRtnMdl = new VDevs.Model.CTableView(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cTableViewDCPower = new VDevs.Model.CTableView(this.components);
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxCtrMode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxChanelModel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxCurPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxAGCGO = new System.Windows.Forms.TextBox();
            this.labelAGCGO = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.labelCHnanel = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.textBoxPhyAddr = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxMD = new System.Windows.Forms.TextBox();
            this.textBoxLID = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelll = new System.Windows.Forms.Label();
            this.cTableViewTrapAddrs = new VDevs.Model.CTableView(this.components);
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.labelExtraInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.labelDID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabControlEdfa.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(23, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(424, 122);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // tabControlEdfa
            // 
            this.tabControlEdfa.Controls.Add(this.tabPage1);
            this.tabControlEdfa.Controls.Add(this.tabPage2);
            this.tabControlEdfa.Location = new System.Drawing.Point(14, 131);
            this.tabControlEdfa.Name = "tabControlEdfa";
            this.tabControlEdfa.SelectedIndex = 0;
            this.tabControlEdfa.Size = new System.Drawing.Size(939, 538);
            this.tabControlEdfa.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.cTableViewRtnMdl);
            this.tabPage1.Controls.Add(this.textBox3);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cTableViewDCPower);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBoxCtrMode);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.comboBoxChanelModel);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.textBoxCurPath);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.textBoxAGCGO);
            this.tabPage1.Controls.Add(this.labelAGCGO);
            this.tabPage1.Controls.Add(this.textBox4);
            this.tabPage1.Controls.Add(this.labelCHnanel);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(931, 509);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "OPTRV设备参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cTableViewPort_four_ways_gd);
            this.panel1.Controls.Add(this.cTableViewPort_four_ways);
            this.panel1.Controls.Add(this.cTableViewPort);
            this.panel1.Location = new System.Drawing.Point(13, 277);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(898, 191);
            this.panel1.TabIndex = 45;
            // 
            // cTableViewPort_four_ways_gd
            // 
            this.cTableViewPort_four_ways_gd.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader22,
            this.columnHeader23});
            this.cTableViewPort_four_ways_gd.FullRowSelect = true;
            this.cTableViewPort_four_ways_gd.GridLines = true;
            this.cTableViewPort_four_ways_gd.Location = new System.Drawing.Point(518, 3);
            this.cTableViewPort_four_ways_gd.Name = "cTableViewPort_four_ways_gd";
            this.cTableViewPort_four_ways_gd.OwnerDraw = true;
            this.cTableViewPort_four_ways_gd.Size = new System.Drawing.Size(331, 57);
            this.cTableViewPort_four_ways_gd.TabIndex = 8;
            this.cTableViewPort_four_ways_gd.UseCompatibleStateImageBehavior = false;
            this.cTableViewPort_four_ways_gd.View = System.Windows.Forms.View.Details;
            this.cTableViewPort_four_ways_gd.Visible = false;
            this.cTableViewPort_four_ways_gd.SelectedIndexChanged += new System.EventHandler(this.cTableViewPort_four_ways_gd_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "RF输出表";
            this.columnHeader1.Width = 97;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "反向三态开关";
            this.columnHeader22.Width = 91;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "正向输出电平";
            this.columnHeader23.Width = 218;
            // 
            // cTableViewPort_four_ways
            // 
            this.cTableViewPort_four_ways.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader21,
            this.columnHeader9,
            this.columnHeader10});
            this.cTableViewPort_four_ways.FullRowSelect = true;
            this.cTableViewPort_four_ways.GridLines = true;
            this.cTableViewPort_four_ways.Location = new System.Drawing.Point(15, 3);
            this.cTableViewPort_four_ways.Name = "cTableViewPort_four_ways";
            this.cTableViewPort_four_ways.OwnerDraw = true;
            this.cTableViewPort_four_ways.Size = new System.Drawing.Size(465, 90);
            this.cTableViewPort_four_ways.TabIndex = 43;
            this.cTableViewPort_four_ways.UseCompatibleStateImageBehavior = false;
            this.cTableViewPort_four_ways.View = System.Windows.Forms.View.Details;
            this.cTableViewPort_four_ways.Visible = false;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "输出端口";
            this.columnHeader2.Width = 99;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "正向ATT";
            this.columnHeader3.Width = 135;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "正向EQ";
            this.columnHeader4.Width = 59;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "反向ATT";
            this.columnHeader21.Width = 106;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "反向三态开关";
            this.columnHeader9.Width = 120;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "正向输出电平";
            this.columnHeader10.Width = 133;
            // 
            // cTableViewPort
            // 
            this.cTableViewPort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader27});
            this.cTableViewPort.FullRowSelect = true;
            this.cTableViewPort.GridLines = true;
            this.cTableViewPort.Location = new System.Drawing.Point(15, 117);
            this.cTableViewPort.Name = "cTableViewPort";
            this.cTableViewPort.OwnerDraw = true;
            this.cTableViewPort.Size = new System.Drawing.Size(572, 61);
            this.cTableViewPort.TabIndex = 44;
            this.cTableViewPort.UseCompatibleStateImageBehavior = false;
            this.cTableViewPort.View = System.Windows.Forms.View.Details;
            this.cTableViewPort.Visible = false;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "输出端口";
            this.columnHeader18.Width = 92;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "正向ATT";
            this.columnHeader19.Width = 61;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "正向EQ";
            this.columnHeader20.Width = 59;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "反向EQ";
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "反向ATT";
            this.columnHeader25.Width = 106;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "反向三态开关";
            this.columnHeader26.Width = 99;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "正向输出电平";
            this.columnHeader27.Width = 92;
            // 
            // cTableViewRtnMdl
            // 
            this.cTableViewRtnMdl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.cTableViewRtnMdl.FullRowSelect = true;
            this.cTableViewRtnMdl.GridLines = true;
            this.cTableViewRtnMdl.Location = new System.Drawing.Point(13, 83);
            this.cTableViewRtnMdl.Name = "cTableViewRtnMdl";
            this.cTableViewRtnMdl.OwnerDraw = true;
            this.cTableViewRtnMdl.Size = new System.Drawing.Size(806, 79);
            this.cTableViewRtnMdl.TabIndex = 8;
            this.cTableViewRtnMdl.UseCompatibleStateImageBehavior = false;
            this.cTableViewRtnMdl.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "发射模块表";
            this.columnHeader11.Width = 119;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "在线状态";
            this.columnHeader12.Width = 89;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "模块类型";
            this.columnHeader13.Width = 111;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "发射功率";
            this.columnHeader14.Width = 102;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "偏置电流";
            this.columnHeader15.Width = 125;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "模式选择";
            this.columnHeader16.Width = 121;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "激光器开关";
            this.columnHeader17.Width = 116;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.White;
            this.textBox3.Location = new System.Drawing.Point(362, 8);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(91, 25);
            this.textBox3.TabIndex = 42;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(236, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 15);
            this.label4.TabIndex = 41;
            this.label4.Text = "B通道输入光功率";
            // 
            // cTableViewDCPower
            // 
            this.cTableViewDCPower.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.cTableViewDCPower.FullRowSelect = true;
            this.cTableViewDCPower.GridLines = true;
            this.cTableViewDCPower.Location = new System.Drawing.Point(13, 173);
            this.cTableViewDCPower.Name = "cTableViewDCPower";
            this.cTableViewDCPower.OwnerDraw = true;
            this.cTableViewDCPower.Size = new System.Drawing.Size(416, 81);
            this.cTableViewDCPower.TabIndex = 7;
            this.cTableViewDCPower.UseCompatibleStateImageBehavior = false;
            this.cTableViewDCPower.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "电源输出表";
            this.columnHeader5.Width = 194;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "输出电压";
            this.columnHeader6.Width = 159;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.Location = new System.Drawing.Point(139, 35);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(91, 25);
            this.textBox2.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 39;
            this.label3.Text = "切换阀值";
            // 
            // textBoxCtrMode
            // 
            this.textBoxCtrMode.BackColor = System.Drawing.Color.White;
            this.textBoxCtrMode.Location = new System.Drawing.Point(139, 57);
            this.textBoxCtrMode.Name = "textBoxCtrMode";
            this.textBoxCtrMode.ReadOnly = true;
            this.textBoxCtrMode.Size = new System.Drawing.Size(91, 25);
            this.textBoxCtrMode.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 15);
            this.label2.TabIndex = 37;
            this.label2.Text = "通道切换模式";
            // 
            // comboBoxChanelModel
            // 
            this.comboBoxChanelModel.FormattingEnabled = true;
            this.comboBoxChanelModel.Items.AddRange(new object[] {
            "强制切到A通道",
            "强制切到B通道",
            "A通道优先",
            "B通道优先"});
            this.comboBoxChanelModel.Location = new System.Drawing.Point(362, 52);
            this.comboBoxChanelModel.Name = "comboBoxChanelModel";
            this.comboBoxChanelModel.Size = new System.Drawing.Size(102, 23);
            this.comboBoxChanelModel.TabIndex = 36;
            this.comboBoxChanelModel.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(236, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 15);
            this.label6.TabIndex = 35;
            this.label6.Text = "通道切换模式";
            // 
            // textBoxCurPath
            // 
            this.textBoxCurPath.BackColor = System.Drawing.Color.White;
            this.textBoxCurPath.Location = new System.Drawing.Point(362, 30);
            this.textBoxCurPath.Name = "textBoxCurPath";
            this.textBoxCurPath.ReadOnly = true;
            this.textBoxCurPath.Size = new System.Drawing.Size(91, 25);
            this.textBoxCurPath.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(236, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 15);
            this.label5.TabIndex = 33;
            this.label5.Text = "当前工作通道";
            // 
            // textBoxAGCGO
            // 
            this.textBoxAGCGO.BackColor = System.Drawing.Color.White;
            this.textBoxAGCGO.Location = new System.Drawing.Point(610, 50);
            this.textBoxAGCGO.Name = "textBoxAGCGO";
            this.textBoxAGCGO.ReadOnly = true;
            this.textBoxAGCGO.Size = new System.Drawing.Size(91, 25);
            this.textBoxAGCGO.TabIndex = 20;
            // 
            // labelAGCGO
            // 
            this.labelAGCGO.AutoSize = true;
            this.labelAGCGO.Location = new System.Drawing.Point(494, 55);
            this.labelAGCGO.Name = "labelAGCGO";
            this.labelAGCGO.Size = new System.Drawing.Size(106, 15);
            this.labelAGCGO.TabIndex = 19;
            this.labelAGCGO.Text = "AGC起控光功率";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            this.textBox4.Location = new System.Drawing.Point(610, 13);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(91, 25);
            this.textBox4.TabIndex = 11;
            // 
            // labelCHnanel
            // 
            this.labelCHnanel.AutoSize = true;
            this.labelCHnanel.Location = new System.Drawing.Point(505, 13);
            this.labelCHnanel.Name = "labelCHnanel";
            this.labelCHnanel.Size = new System.Drawing.Size(52, 15);
            this.labelCHnanel.TabIndex = 9;
            this.labelCHnanel.Text = "频道数";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(139, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(91, 25);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "A通道输入光功率";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label66);
            this.tabPage2.Controls.Add(this.textBox5);
            this.tabPage2.Controls.Add(this.buttonReset);
            this.tabPage2.Controls.Add(this.label55);
            this.tabPage2.Controls.Add(this.textBoxPhyAddr);
            this.tabPage2.Controls.Add(this.textBoxSN);
            this.tabPage2.Controls.Add(this.textBoxMD);
            this.tabPage2.Controls.Add(this.textBoxLID);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.labelll);
            this.tabPage2.Controls.Add(this.cTableViewTrapAddrs);
            this.tabPage2.Controls.Add(this.textBoxTemp);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(931, 509);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "HFC公共库参数";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(323, 260);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(53, 15);
            this.label66.TabIndex = 26;
            this.label66.Text = "设备ID";
            this.label66.Visible = false;
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.White;
            this.textBox5.Location = new System.Drawing.Point(418, 257);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(152, 25);
            this.textBox5.TabIndex = 25;
            this.textBox5.Visible = false;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(326, 310);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(211, 28);
            this.buttonReset.TabIndex = 24;
            this.buttonReset.Text = "重启应答器";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click_1);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(323, 219);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(31, 15);
            this.label55.TabIndex = 18;
            this.label55.Text = "MAC";
            // 
            // textBoxPhyAddr
            // 
            this.textBoxPhyAddr.BackColor = System.Drawing.Color.White;
            this.textBoxPhyAddr.Location = new System.Drawing.Point(418, 216);
            this.textBoxPhyAddr.Name = "textBoxPhyAddr";
            this.textBoxPhyAddr.ReadOnly = true;
            this.textBoxPhyAddr.Size = new System.Drawing.Size(152, 25);
            this.textBoxPhyAddr.TabIndex = 17;
            // 
            // textBoxSN
            // 
            this.textBoxSN.BackColor = System.Drawing.Color.White;
            this.textBoxSN.Location = new System.Drawing.Point(418, 175);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(152, 25);
            this.textBoxSN.TabIndex = 16;
            // 
            // textBoxMD
            // 
            this.textBoxMD.BackColor = System.Drawing.Color.White;
            this.textBoxMD.Location = new System.Drawing.Point(418, 134);
            this.textBoxMD.Name = "textBoxMD";
            this.textBoxMD.ReadOnly = true;
            this.textBoxMD.Size = new System.Drawing.Size(152, 25);
            this.textBoxMD.TabIndex = 15;
            // 
            // textBoxLID
            // 
            this.textBoxLID.BackColor = System.Drawing.Color.White;
            this.textBoxLID.Location = new System.Drawing.Point(418, 93);
            this.textBoxLID.Name = "textBoxLID";
            this.textBoxLID.ReadOnly = true;
            this.textBoxLID.Size = new System.Drawing.Size(152, 25);
            this.textBoxLID.TabIndex = 14;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(323, 178);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(52, 15);
            this.label44.TabIndex = 13;
            this.label44.Text = "序列号";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(323, 137);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(37, 15);
            this.label33.TabIndex = 12;
            this.label33.Text = "型号";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(323, 96);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 15);
            this.label22.TabIndex = 11;
            this.label22.Text = "逻辑ID";
            // 
            // labelll
            // 
            this.labelll.AutoSize = true;
            this.labelll.Location = new System.Drawing.Point(29, 32);
            this.labelll.Name = "labelll";
            this.labelll.Size = new System.Drawing.Size(129, 15);
            this.labelll.TabIndex = 9;
            this.labelll.Text = "Trap目标主机表：";
            // 
            // cTableViewTrapAddrs
            // 
            this.cTableViewTrapAddrs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8});
            this.cTableViewTrapAddrs.FullRowSelect = true;
            this.cTableViewTrapAddrs.GridLines = true;
            this.cTableViewTrapAddrs.Location = new System.Drawing.Point(31, 52);
            this.cTableViewTrapAddrs.Name = "cTableViewTrapAddrs";
            this.cTableViewTrapAddrs.OwnerDraw = true;
            this.cTableViewTrapAddrs.Size = new System.Drawing.Size(221, 187);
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
            this.textBoxTemp.Location = new System.Drawing.Point(418, 52);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(152, 25);
            this.textBoxTemp.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(323, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 15);
            this.label11.TabIndex = 1;
            this.label11.Text = "温度";
            // 
            // labelExtraInfo
            // 
            this.labelExtraInfo.AutoEllipsis = true;
            this.labelExtraInfo.BackColor = System.Drawing.Color.Black;
            this.labelExtraInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExtraInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelExtraInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelExtraInfo.ForeColor = System.Drawing.Color.Red;
            this.labelExtraInfo.Location = new System.Drawing.Point(453, 2);
            this.labelExtraInfo.Name = "labelExtraInfo";
            this.labelExtraInfo.Size = new System.Drawing.Size(165, 45);
            this.labelExtraInfo.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(14, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(433, 123);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(579, 64);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 15);
            this.label14.TabIndex = 8;
            this.label14.Text = "Re.14";
            // 
            // labelDID
            // 
            this.labelDID.AutoSize = true;
            this.labelDID.Location = new System.Drawing.Point(579, 94);
            this.labelDID.Name = "labelDID";
            this.labelDID.Size = new System.Drawing.Size(31, 15);
            this.labelDID.TabIndex = 9;
            this.labelDID.Text = "***";
            // 
            // CViewWR1004SJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDID);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.tabControlEdfa);
            this.Controls.Add(this.labelExtraInfo);
            this.Controls.Add(this.pictureBox1);
            this.Name = "CViewWR1004SJ";
            this.Size = new System.Drawing.Size(1016, 710);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabControlEdfa.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #region        
        /// <summary>
        /// Polling loop for this view. It runs until isDeviceViewThreadRun turns false, and each
        /// pass reads all tables and values of one device, then pauses about half a second.
        /// </summary>
        protected override void DeviceViewThread()
        {
            #region 初始化本线程数据
            // ************************************************************************
            // Add any initialization after the InitializeComponent() call
            // ************************************************************************   
            if (ImageSelectFlag == 0)
            {
                // First-run block: it only reads DeviceBaseRef and writes any exception's source
                // to the console, so a failure here does not stop the loop from starting.
                try
                {
                    CDevNode dbRef = this.DeviceBaseRef;
                }
                catch (Exception are) { System.Console.Write(are.Source); }                
                ImageSelectFlag = 1;
            }            
            // GETNEXT request shared by all table walks. Its address and community are set again
            // on each pass from the device node.
            SnmpPDU VbPdus = new SnmpPDU();
            VbPdus.Command = SnmpAPI.GETNEXT_REQ_MSG;
            //最好只设置单独的pdu发送
            this.simpleVarPdu.Command =SnmpAPI.GET_REQ_MSG;
            // The command is set once here instead of on each pass, so the loop only refreshes
            // address and community.
            this.simpleVarPdu1.Command = SnmpAPI.GET_REQ_MSG;
            this.simpleVarPdu2.Command = SnmpAPI.GET_REQ_MSG;
            this.trapVarPdu.Command = SnmpAPI.GET_REQ_MSG;
            
            //以上两句最好是在本周期的一开始就做好,以加快单线程循环的执行速度
            Thread.Sleep(100);
            #endregion

            // Order of a pass: check node, show online state, walk the return-module, power, port
            // and trap tables, color alarmed cells, GET the text-box values, GET the two alarm
            // states, update the device-ID box, then sleep 500 ms.
            while (this.isDeviceViewThreadRun)
            {
                #region 所有的初始化检查
                // ************************************************************************
                // Check if Dispose(), Close() or some other things has been called
                // somewhere else, and return in such case.
                // ************************************************************************
                
                CDevNode dbRef = this.DeviceBaseRef;
                // No device node yet, e.g. while the view is being attached: wait 100 ms and try
                // again instead of ending the thread.
                if (dbRef == null)
                {
                    Thread.Sleep(100);
                    continue;					
                }
                
                // Offline: show the red offline text and skip all SNMP traffic. Values and colors
                // from the last successful pass stay on screen.
                if (!dbRef.IsOnline)
                {
                    this.labelExtraInfo.ForeColor=Color.Red;
                    this.labelExtraInfo.Text= ClsLanguageExmp.isEn==true?"Offline":"设备掉线";
                    Thread.Sleep(100);
                    continue;                    
                }

                // Reached only when the node is online, so the label flips back to green text as
                // soon as the device returns.
                this.labelExtraInfo.ForeColor = Color.LightGreen;
                this.labelExtraInfo.Text = ClsLanguageExmp.isEn == true ? "Online" : "设备在线";
                // ************************************************************************
                // Set snmp pdu options
                // ************************************************************************
                VbPdus.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(dbRef.NetAddress),161);
                VbPdus.Community = dbRef.ROCommunity;

                // 扫描数据
                this.cTableViewRtnMdl.SetGridCellText(0, 0, "TX1");
                this.cTableViewRtnMdl.SetGridCellText(0, 1, "TX2");              
           
                // Each later stage runs only if the table before it was read successfully. The
                // column arguments match each table's bound range, e.g. 1 to 6 here because column
                // 0 holds the TX labels. If this first read fails, the pass ends at once and the
                // loop starts again without the 500 ms pause.
                if (this.cTableViewRtnMdl.GetCellValuesFromNet(1, 6, VbPdus))
                {
                    Thread.Sleep(40);
                    if (this.cTableViewDCPower.GetCellValuesFromNet(0, 1, VbPdus))
                    {
                        Thread.Sleep(40);
                        // A failed port-table read uses continue, which inside this switch jumps
                        // to the next pass of the while loop. That skips alarm coloring, the
                        // text-box GET and the final pause.
                        switch (tpyeNow)
                        {
                            case wr1004Type.nomal:
                                if (!this.cTableViewPort.GetCellValuesFromNet(0, 6, VbPdus))
                                {
                                    continue;
                                }
                                break;
                            case wr1004Type.four_ways:
                                if (!this.cTableViewPort_four_ways.GetCellValuesFromNet(0, 5, VbPdus))
                                {
                                    continue;
                                }
                                break;
                            case wr1004Type.four_ways_gd:
                                if (!this.cTableViewPort_four_ways_gd.GetCellValuesFromNet(0, 2, VbPdus))
                                {
                                    continue;
                                }
                                break;
                            default:
                                break;
                        }            
                        Thread.Sleep(40);
                        // If the trap table fails, everything after it is skipped for this pass,
                        // including the text-box values.
                        if (this.cTableViewTrapAddrs.GetCellValuesFromNet(0, 1, VbPdus))
                        {
                            Thread.Sleep(40);
                            //处理表格可能存在的失联告警
                            this.processAlarmTableView(this.cTableViewRtnMdl, 3);
                            Thread.Sleep(40);
                            this.processAlarmTableView(this.cTableViewRtnMdl, 4);
                            Thread.Sleep(40);
                            this.processAlarmTableView(this.cTableViewDCPower, 1);
                            Thread.Sleep(40);
                            switch (tpyeNow)
                            {
                                case wr1004Type.nomal:
                                    this.processAlarmTableView(this.cTableViewPort, 6);
                                    break;
                                case wr1004Type.four_ways:
                                    this.processAlarmTableView(this.cTableViewPort_four_ways, 5);
                                    break;
                                case wr1004Type.four_ways_gd:
                                    this.processAlarmTableView(this.cTableViewPort_four_ways_gd, 2);
                                    break;
                                default:
                                    break;
                            }
                                                       
                            Thread.Sleep(40);
                            // 扫描变量
                            this.simpleVarPdu.ProtocolOptions =VbPdus.ProtocolOptions  ;
                            this.simpleVarPdu.Community = dbRef.ROCommunity;

                            // A null reply leaves every text box as it was. There is no retry
                            // until the next pass.
                            SnmpPDU retPdu = pduSever.SyncSendSnmpPdu(this.simpleVarPdu);
                            if (retPdu != null)
                            {
                                this.ParseSimpleVars(retPdu);
                            }
                          
                            // 扫描TRAP
                            this.trapVarPdu.ProtocolOptions = VbPdus.ProtocolOptions;
                            this.trapVarPdu.Community = dbRef.ROCommunity;

                            // Asks for the two alarm states. processAlarm ignores a reply whose
                            // binding count is not two.
                            retPdu = pduSever.SyncSendSnmpPdu(this.trapVarPdu);
                            if (retPdu != null)
                            {
                                this.processAlarm(retPdu);
                            }

                            // For the normal and new-protocol layouts only, textBox5 shows the
                            // node's DEVICEID when it equals the single accepted string, and a
                            // prompt text otherwise. The designer hides textBox5 and label66.
                            switch (tpyeNow)
                            {
                                case wr1004Type.nomal:
                                case wr1004Type.four_ways_gd:
                                    if (dbRef.DEVICEID!="SJL-1G-4")
                                    {
                                        this.textBox5.Text = "请重新设置设备ID"; 
                                    }
                                    else
                                    {
                                        this.textBox5.Text = dbRef.DEVICEID; 
                                    }
                                    break;                                                         
                                default:
                                    break;
                            }
                      
                            // Only a fully completed pass pauses 500 ms. Early exits above restart
                            // with at most the 40 ms gaps.
                            Thread.Sleep(500);
                        }
                    }
                }
                                                               
                #endregion

            }
        }
        #endregion

        #region 自定义函数

       

      
        /// <summary>
        /// 处理表格可能存在的失联状态告警,目前表格颜色只针对个数可变的表格进行控制，普通的放置了对应的处理函数中了
        /// </summary>
    private void processAlarmTableView(CTableView listivew, int col)
    {
        // Colors one column of a table by alarm state, with one GET carrying one binding per row.
        // It returns quietly if the node is missing or offline, and any exception is swallowed.
        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }
        if (!dbRef.IsOnline)
        {
            return;
        }

        // Each row's OID is the column's MIB OID plus instance j+1. Its arc count followed by its
        // arcs is then appended to a fixed OID prefix, so for row 0 of a 12-arc column OID the
        // suffix starts with .13.
        try
        {
            SnmpPDU getPdu = new SnmpPDU();
            getPdu.Command=SnmpAPI.GET_REQ_MSG;

            // Set snmp pdu options
            getPdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(dbRef.NetAddress),161);
            getPdu.Community = dbRef.ROCommunity;

            // The row count is read once. Rows added while the request is in flight are not
            // colored this pass.
            int items = listivew.Items.Count;
            for (int j = 0; j < items; j++)
            {
                // Uses the binding stored on the column header by SetColumnHeaderVariableSnmpVar
                // in the constructor. Only bound columns can be passed as col.
                VarSnmpVar varref = (VarSnmpVar)listivew.Columns[col].Tag;
                SnmpOID oid1 = new SnmpOID(varref.MibDefinedOid+"."+ (j + 1).ToString());
                string sufixOid1 = "." + oid1.ToIntArray().Length.ToString() + oid1.ToString();    
                getPdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.1.1.1.3" + sufixOid1));
            }

            SnmpPDU retPdu = CViewDevBase.pduSever.SyncSendSnmpPdu(getPdu);

            if (retPdu != null)
            {
                // Colors are applied only when the reply has one binding per row. Any other count
                // leaves every cell as it was.
                if (retPdu.VariableBindings.Count != items)
                {
                    return;
                }

                //对表格画底色
                for (int i = 0; i < items; i++)
                {
                    ListViewItem.ListViewSubItem listviewsubitem = listivew[col, i];
                    // Binding i belongs to row i. Value 1 paints white, 2 or 5 red, 3 or 4 yellow,
                    // and any other value leaves the cell's color unchanged.
                    Int32 flag = (Int32)retPdu.GetVariable(i).ToValue();
                    switch ((int)flag)
                    {
                        case 1:
                            listviewsubitem.BackColor = Color.White;
                            break;
                        case 2:
                        case 5:
                            listviewsubitem.BackColor=Color.Red;
                            break;
                        case 3:
                        case 4:
                            listviewsubitem.BackColor = Color.Yellow;
                            break;
                        default:
                            break;
                    }
                }

            }
        }
        catch
        { }
    }

    /// <summary>
    /// 告警方法,完成对告警量的颜色显示
    /// </summary>
    /// <param name="inpdu"></param>
    private void processAlarm(SnmpPDU inpdu)
    {
        // trapboxs has two entries, so a reply with any other binding count is ignored.
        if (inpdu.VariableBindings.Count != trapboxs.Length)
        {
            return;
        }
        try
        {
            for (int i = 0; i < trapboxs.Length; i++)
            {
                // Same color mapping as processAlarmTableView: 1 white, 2 and 5 red, 3 and 4
                // yellow, others left as they are.
                Int32 flag = (Int32)inpdu.GetVariable(i).ToValue();
                switch ((int)flag)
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
                    default:
                        break;
                }
            }
        }
        catch
        { }
    }

    

    /// <summary>
    /// 一般参数的放置
    /// </summary>
    /// <param name="inpdu"></param>
    private void ParseSimpleVars(SnmpPDU inpdu)
    {
        // Copies the simple GET reply into the text boxes. Nothing is done if the node is missing
        // or offline, since the view may have changed state while the request ran.
        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }
        if (!dbRef.IsOnline)
        {
            return;
        }

        try
        {
            VariableSnmpVar varref;

           
            // Binding i goes to txtboxs[i], in the order built in the constructor. An exception
            // stops the loop silently, so boxes after a bad binding keep their old text.
            for (int i = 0; i < this.txtboxs.Length; i++)
            {
                varref = (VarSnmpVar)this.txtboxs[i].Tag;
                // The binding is kept on the VarSnmpVar. The double-click handlers later read
                // CurrentVarBind for the current value and OID when opening dialogs or prefilling
                // inputs.
                varref.CurrentVarBind = inpdu.GetVariableBinding(i);
                this.txtboxs[i].Text = varref.ToDispString(varref.CurrentVarBind);
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Cell handler for the new-protocol port table. Column 0 (name) is ignored, column 2 opens the
    /// trend or alarm dialog, and column 1 sets the reverse three-state switch.
    /// </summary>
    private void cTableViewPort_fourways_gd_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
    {
        if (col == 0)
        {
            return;
        }

        // The cell's binding comes from the table. A null tag means the cell was never filled by a
        // poll, so nothing opens.
        VariableSnmpVar varref = this.cTableViewPort_four_ways_gd.GetGridCellTag(col, row);
        if (varref == null)
        {
            return;
        }

        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }

        if (!dbRef.IsOnline)
        { return; }

        // If ShowRTVarsDialog returns true the handler stops there. Otherwise the alarm-settings
        // dialog opens for the same binding.
        if (col == 2)
        {
            // ************************************************************************
            // 打开趋势图
            // ************************************************************************
            if (CDialogRTVars.ShowRTVarsDialog(varref.CurrentVarBind.ObjectID, IPAddress.Parse(dbRef.NetAddress), dbRef.ROCommunity, varref.VarInfo.FormatCoff))
            {
                return;
            }
            using (CDialogVarAlarm dva = new CDialogVarAlarm((CDeviceBase)dbRef, varref, varref.VarInfo.ParamDispText, true))
            {
                dva.ShowDialog(CViewDevBase.amppMAIN);
            }
        }
        else if (col==1)
        {
            // ************************************************************************
            // 设置变量
            // ************************************************************************
            if (setDeviceAuth == 0)
            {
                return;
            }

            // Preselects the dialog from the cell text: on gives 1, off gives 3, anything else
            // gives 2. These codes match the dialog's option order on, -6dB, off.
            int inValue;
            if (subitem.Text.Equals(ClsLanguageExmp.commonGet("开")))
            {
                inValue = 1;
            }
            else if (subitem.Text.Equals(ClsLanguageExmp.commonGet("关")))
            {
                inValue = 3;
            }
            else
            {
                inValue = 2;
            }
            
            IntBackInfo onoffTag = new IntBackInfo();
           
            using (FVarValueOnOff fvn = new FVarValueOnOff(onoffTag, inValue, true, new string[] { ClsLanguageExmp.commonGet("开"), "-6dB", ClsLanguageExmp.commonGet("关") }))
            {
                fvn.ShowDialog(this);
            }
            // isOked is a static flag on the dialog class, read right after the modal dialog
            // closes to learn whether the user confirmed.
            if (FVarValueOnOff.isOked == 1)
            {
                int valueIndex = 0;
                int[] values = new int[1];

                #region if
                try
                {
                    // The chosen option index plus one is written, so index 0 sends 1, index 1
                    // (-6dB) sends 2 and index 2 sends 3.
                    values[valueIndex++] = onoffTag.ch1+1;
                }
                catch (Exception eee)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }
                #endregion                    
                SnmpOID tagOid = null;
                try
                {
                   
                    // Rows 0 to 3 map to instances .1 to .4 of the switch parameter. Any SET
                    // failure makes the handler return without a message.
                    if (row == 0)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl").ParamMibOID + ".1");
                    }
                    else if (row == 1)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl").ParamMibOID + ".2");
                    }
                    else if (row == 2)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl").ParamMibOID + ".3");
                    }
                    else if (row == 3)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl").ParamMibOID + ".4");
                    }                   

                    SnmpVarBind svb = new SnmpVarBind(tagOid, new SnmpInt(values[0]));

                    SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                   
                }
                catch 
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Cell handler shared by the normal and four_ways layouts. It maps the column index to a role
    /// name through a list matching each layout's constructor bindings, e.g. column 3 is RTNATT in
    /// four_ways and RTNEQ in normal.
    /// </summary>
    private void cTableViewPort_four_ways_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
    {
        if (col == 0)
        {
            return;
        }
        List<string> colString;
        if (this.tpyeNow == wr1004Type.four_ways)
        {
            colString = new List<string>() 
            {
				"DEFAULT",
				"ATT",
				"EQ",
				"RTNATT",
				"THREECONTRAOL",
				"LEVEL"
            };
        }
        else
        {
            colString = new List<string>() 
            {
				"DEFAULT",
				"ATT",
				"EQ",
				"RTNEQ",
				"RTNATT",
				"THREECONTRAOL",
				"LEVEL"
            };
        }
  

        VariableSnmpVar varref;
        // Reads the cell's binding from whichever of the two tables this layout uses.
        if (this.tpyeNow == wr1004Type.four_ways)
        {
            varref = this.cTableViewPort_four_ways.GetGridCellTag(col, row);
        }
        else
        {
            varref = this.cTableViewPort.GetGridCellTag(col, row);
        }
      
        string columnString = colString[col];
        if (varref == null)
        {
            return;
        }

        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }

        if (!dbRef.IsOnline)
        { return; }

        // LEVEL only views: trend dialog, then alarm dialog if the trend dialog returns false.
        if (columnString.Equals("LEVEL"))
        {
            #region 显示告警设置界面
            if (CDialogRTVars.ShowRTVarsDialog(varref.CurrentVarBind.ObjectID, IPAddress.Parse(dbRef.NetAddress), dbRef.ROCommunity, varref.VarInfo.FormatCoff))
            {
                return;
            }
            using (CDialogVarAlarm dva = new CDialogVarAlarm((CDeviceBase)dbRef, varref, varref.VarInfo.ParamDispText, true))
            {
                dva.ShowDialog(CViewDevBase.amppMAIN);
            }
            #endregion
        }
        else if (columnString.Equals("THREECONTRAOL"))
        {
            #region 显示反向衰减开关
            if (setDeviceAuth == 0)
            {
                return;
            }

            // Same three-state flow as the new-protocol handler: text preselects 1, 2 or 3, the
            // chosen index plus one is written, and rows 0 to 3 go to instances .1 to .4.
            IntBackInfo onoffTag = new IntBackInfo();
            int inValue;
            if (subitem.Text.Equals(ClsLanguageExmp.commonGet("开")))
            {
                inValue = 1;
            }
            else if (subitem.Text.Equals(ClsLanguageExmp.commonGet("关")))
            {
                inValue = 3;
            }
            else
            {
                inValue = 2;
            }

            using (FVarValueOnOff fvn = new FVarValueOnOff(onoffTag, inValue, true, new string[] { ClsLanguageExmp.commonGet("开"), "-6dB", ClsLanguageExmp.commonGet("关") }))
            {
                fvn.ShowDialog(this);
            }
           
            if (FVarValueOnOff.isOked == 1)
            {
                int valueIndex = 0;
                int[] values = new int[1];

                #region if
                try
                {
                    values[valueIndex++] = onoffTag.ch1+1;
                }
                catch (Exception eee)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }
                #endregion                   
                SnmpOID tagOid = null;
                try
                {             
                    if (row == 0)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl").ParamMibOID + ".1");
                    }
                    else if (row == 1)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl").ParamMibOID + ".2");
                    }
                    else if (row == 2)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl").ParamMibOID + ".3");
                    }
                    else if (row == 3)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReverseAttenuationControl").ParamMibOID + ".4");
                    }                  

                    SnmpVarBind svb = new SnmpVarBind(tagOid, new SnmpInt(values[0]));

                    SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                    
                }
                catch 
                {
                    return;
                }
            }
            #endregion
        }
        else if (columnString.Equals("ATT"))
        {
            #region 显示衰减量
            if (setDeviceAuth == 0)
            {
                return;
            }
            // In four_ways every port has its own ATT. In the normal layout ports 1–2 and 3–4
            // share one value each, and the dialog prefix says so.
            string groupString;
            if (this.tpyeNow == wr1004Type.four_ways)
            {
                groupString = string.Empty;
            }
            else if (row <= 1)
            {
                groupString = ClsLanguageExmp.isEn == true ? "Chanel 1,2 with the same ATT " : "1,2路共享一个正向ATT  ";
            }
            else
            {
                groupString = ClsLanguageExmp.isEn == true ? "Chanel 3,4 with the same ATT " : "3,4路共享一个正向ATT  ";
            }
            // The current raw value is shown in whole units by integer division by 10, e.g. 125
            // shows as 12.
            int intValue = (Int32)varref.CurrentVarBind.Variable.ToValue() / 10;
            CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue(intValue.ToString());

            using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.isEn == true ? "ATT" : "衰减量", groupString + " ", txtTag0))
            {
                dis.ShowDialog(CViewDevBase.amppMAIN);
            }

            if (txtTag0.IsValid)
            {
                SnmpOID tagOid = null;
                try
                {
                   
                    // four_ways writes instance row+1. The normal layout writes .1 for rows 0–1
                    // and .3 for rows 2–3, so editing row 1 changes the shared value at .1.
                    if (this.tpyeNow == wr1004Type.four_ways)
                    {
                        Int32 rowflag = row + 1;
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnOutputRFlevelatt").ParamMibOID + "." + rowflag.ToString());
                    }
                    else if (row <= 1)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnOutputRFlevelatt").ParamMibOID + ".1");
                    }
                    else
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnOutputRFlevelatt").ParamMibOID + ".3");
                    }

                    // Accepted input is 0 to 20 and is sent times 10, e.g. 12 goes out as 120. A
                    // non-number or out-of-range value ends in the message box below.
                    int value = int.Parse(txtTag0.InputString);

                    if (value < 0 || value > 20)
                    {
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    }

                    SnmpVarBind svb = new SnmpVarBind(tagOid, new SnmpInt(value*10));

                    SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                   
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion
        }
        else if (columnString.Equals("EQ"))
        {
            #region 显示均衡量
            if (setDeviceAuth == 0)
            {
                return;
            }
            // EQ follows the same per-port or per-pair rule as ATT.
            string groupString;
            if (this.tpyeNow == wr1004Type.four_ways)
            {
                groupString = string.Empty;
            }
            else if (row <= 1)
            {
                groupString = ClsLanguageExmp.isEn == true ? "Chanel 1,2 with the same EQ " : "1,2路共享一个正向均衡量，";
            }
            else
            {
                groupString = ClsLanguageExmp.isEn == true ? "Chanel 3,4 with the same EQ " : "3,4路共享一个正向均衡量，";
            }
            int intValue = (Int32)varref.CurrentVarBind.Variable.ToValue() / 10;
            CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue(intValue.ToString());
            using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.isEn == true ? "EQ" : "均衡量", groupString + "  ", txtTag0))
            {
                dis.ShowDialog(CViewDevBase.amppMAIN);
            }
            if (txtTag0.IsValid)
            {
                SnmpOID tagOid = null;
                try
                {
                   
                    if (this.tpyeNow == wr1004Type.four_ways)
                    {
                        Int32 rowflag = row + 1;
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnOutputRFleveleq").ParamMibOID + "." + rowflag.ToString());
                    }
                    else if (row <= 1)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnOutputRFleveleq").ParamMibOID + ".1");
                    }
                    else
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnOutputRFleveleq").ParamMibOID + ".3");
                    }

                    int value = int.Parse(txtTag0.InputString);

                    // EQ accepts 0 to 15 and is sent times 10, e.g. 8 goes out as 80.
                    if (value < 0 || value > 15)
                    {
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    }

                    SnmpVarBind svb = new SnmpVarBind(tagOid, new SnmpInt(value*10));

                    SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion
        }
        else if (columnString.Equals("RTNATT"))
        {
            #region 显示反向衰减量
            if (setDeviceAuth == 0)
            {
                return;
            }
            // Reverse ATT is set per port in both layouts: rows 0 to 3 go to instances .1 to .4,
            // input 0 to 20, sent times 10.
            int intValue = (Int32)varref.CurrentVarBind.Variable.ToValue() / 10;
            CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue(intValue.ToString());
            using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.isEn == true ? "RS-ATT" : "反向衰减量", "  ", txtTag0))
            {
                dis.ShowDialog(CViewDevBase.amppMAIN);
            }

            if (txtTag0.IsValid)
            {
                SnmpOID tagOid = null;
                try
                {

                    if (row == 0)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReturnatt").ParamMibOID + ".1");
                    }
                    else if (row == 1)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReturnatt").ParamMibOID + ".2");
                    }
                    else if (row == 2)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReturnatt").ParamMibOID + ".3");
                    }
                    else if (row == 3)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReturnatt").ParamMibOID + ".4");
                    }                 

                    int value = int.Parse(txtTag0.InputString);

                    if (value < 0 || value > 20)
                    {
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    }

                    SnmpVarBind svb = new SnmpVarBind(tagOid, new SnmpInt(value*10));

                    SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion
        }
        else if (columnString.Equals("RTNEQ"))
        {
            #region 显示反向均衡量
            // Reverse EQ appears only in the normal layout. Ports share it in pairs, written at .1
            // for rows 0–1 and .3 for rows 2–3.
            string groupString;

            if (row <= 1)
            {
                groupString = ClsLanguageExmp.isEn == true ? "Chanel 1,2 with the same RS-EQ " : "1,2路共享一个反向均衡量，";
            }
            else
            {
                groupString = ClsLanguageExmp.isEn == true ? "Chanel 3,4 with the same RS-EQ " : "3,4路共享一个反向均衡量，";
            }

            if (setDeviceAuth == 0)
            {
                return;
            }

            int intValue = (Int32)varref.CurrentVarBind.Variable.ToValue() / 10;
            CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue(intValue.ToString());
            using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.isEn == true ? "RS-EQ" : "反向均衡量", groupString + "  ", txtTag0))
            {
                dis.ShowDialog(CViewDevBase.amppMAIN);
            }
            if (txtTag0.IsValid)
            {
                SnmpOID tagOid = null;
                try
                {
                   
                    if (row <= 1)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReturneq").ParamMibOID + ".1");
                    }
                    else
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFPortReturneq").ParamMibOID + ".3");
                    }

                    int value = int.Parse(txtTag0.InputString);

                    // Reverse EQ accepts 0 to 10 and is sent times 10, e.g. 4 goes out as 40.
                    if (value < 0 || value > 10)
                    {
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    }

                    SnmpVarBind svb = new SnmpVarBind(tagOid, new SnmpInt(value*10));

                    SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            #endregion
        }

    }

    /// <summary>
    /// Sets the channel count at instance .0. The dialog is prefilled with the box's current text.
    /// </summary>
    private void textBox4_DoubleClick(object sender, EventArgs e)
    {
        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }

        if (!dbRef.IsOnline)
        { return; }

        // ************************************************************************
        // 设置 频道数
        // ************************************************************************
        if (setDeviceAuth == 0)
        {
            return;
        }
        CDialogInputString.CInputStringValue inputStingValue = new CDialogInputString.CInputStringValue(textBox4.Text);
        using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.viewGet("频道数"), "  ", inputStingValue))
        {
            dis.ShowDialog(CViewDevBase.amppMAIN);
        }

        if (inputStingValue.IsValid)
        {
            try
            {
                SnmpVarBind svb;
                
                SnmpOID tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnRFChannelNum").ParamMibOID + ".0");

                // Accepted range is 0 to 200, sent unscaled. Parse or range errors are shown in a
                // message box.
                int value = int.Parse(inputStingValue.InputString);

                if (value < 0 || value > 200)
                {
                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                }

                svb = new SnmpVarBind(tagOid, new SnmpInt(value));

                SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
            }
            catch (Exception eee)
            {
                MessageBox.Show(eee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Return-module cell handler. Columns 3 and 4 open trend or alarm dialogs, column 5 sets the
    /// mode and column 6 switches the laser. Columns 0 to 2 do nothing.
    /// </summary>
    private void cTableViewRtnMdl_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
    {

        if (col != 3 && col != 4 && col != 5 && col != 6)
        {
            return;
        }

        VariableSnmpVar varref = this.cTableViewRtnMdl.GetGridCellTag(col, row);
        if (varref == null)
        {
            return;
        }

        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }

        if (!dbRef.IsOnline)
        { return; }

        if (col == 5)
        {
            if (setDeviceAuth == 0)
            {
                return;
            }

            // Mode can be set only when the type cell reads RFOG. MdlType returns that same text
            // in both languages, so the test works in English and Chinese.
            if (cTableViewRtnMdl.GetGridCellText(2, row) != "RFOG")
            {
                MessageBox.Show(ClsLanguageExmp.isEn == true ? "not RFOG mode" : "非RFOG模块，无法设置模式", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ************************************************************************
            // 设置阀值
            // ************************************************************************
            try
            {
                // The device's codes 1 and 2 are shown to the user as 0 and 1 by subtracting one,
                // e.g. raw 2 (continuous) prefills 1.
                int value = (Int32)varref.CurrentVarBind.Variable.ToValue() - 1;

                CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue((value).ToString());
                using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.isEn == true ? "Mode" : "设置模式", ClsLanguageExmp.isEn == true ? "0:Burst mode;1:Continuity mode" : "输入0设成突发模式，输入1设成连续模式", txtTag0))
                {
                    dis.ShowDialog(CViewDevBase.amppMAIN);
                }
                if (txtTag0.IsValid)
                {
                    SnmpOID tagOid = null;
                  

                    // Rows 0 and 1 are the two transmitters, written at instances .1 and .2.
                    if (row == 0)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnReturnLaserModeSel").ParamMibOID + ".1");
                    }
                    else if (row == 1)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnReturnLaserModeSel").ParamMibOID + ".2");
                    }

                    // Only 0 or 1 is accepted, and it is sent plus one to get back to the device's
                    // 1/2 codes. A non-numeric entry raises the FormatException handled below.
                    int temper = System.Convert.ToInt32(txtTag0.InputString);

                    if (temper != 0 && temper != 1)
                    {
                        throw new Exception("0 , 1！");
                    }

                    SnmpVarBind[] vbs = new SnmpVarBind[1];
                    vbs[0] = new SnmpVarBind(tagOid, new SnmpInt(temper+1));

                    SetAgentVariables(vbs, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
            }
            catch (FormatException fee)
            {
                MessageBox.Show(fee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch(Exception ee)
            {
                MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        else if (col == 6)
        {
            if (setDeviceAuth == 0)
            {
                return;
            }


            // Opposite test to the mode column: manual laser switching is refused when the type
            // cell reads RFOG.
            if (cTableViewRtnMdl.GetGridCellText(2, row) == "RFOG")
            {
                MessageBox.Show(ClsLanguageExmp.isEn == true ? "Laser control is not valid under RFOG mode" : "RFOG模块，无法手动开关激光器", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ************************************************************************
            // 设置激光器的开关
            // ************************************************************************
            try
            {
                // As with mode, raw 1 (off) and 2 (on) are shown as 0 and 1, and the entry plus
                // one is written back.
                int value = (Int32)varref.CurrentVarBind.Variable.ToValue() - 1;

                CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue((value).ToString());
                using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.isEn == true ? "Laser control" : "开关激光器", ClsLanguageExmp.isEn == true ? "0:Off;1:On" : "输入0关闭激光器，输入1打开激光器", txtTag0))
                {
                    dis.ShowDialog(CViewDevBase.amppMAIN);
                }
                if (txtTag0.IsValid)
                {
                    SnmpOID tagOid = null;


                    if (row == 0)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnReturnLaserControl").ParamMibOID + ".1");
                    }
                    else if (row == 1)
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnReturnLaserControl").ParamMibOID + ".2");
                    }

                    int temper = System.Convert.ToInt32(txtTag0.InputString);

                    if (temper != 0 && temper != 1)
                    {
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    }

                    SnmpVarBind[] vbs = new SnmpVarBind[1];
                    vbs[0] = new SnmpVarBind(tagOid, new SnmpInt(temper + 1));

                    SetAgentVariables(vbs, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
            }
            catch (FormatException fee)
            {
                MessageBox.Show(fee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        else
        {
            // ************************************************************************
            // 显示告警设置界面
            // ************************************************************************
            if (CDialogRTVars.ShowRTVarsDialog(varref.CurrentVarBind.ObjectID, IPAddress.Parse(dbRef.NetAddress), dbRef.ROCommunity, varref.VarInfo.FormatCoff))
            {
                return;
            }
            // Columns 3 and 4 use the column header text as the alarm dialog title, so after
            // appendEn it shows the English header.
            using (CDialogVarAlarm dva = new CDialogVarAlarm((CDeviceBase)dbRef, varref, this.cTableViewRtnMdl.Columns[col].Text, true))
            {
                dva.ShowDialog(CViewDevBase.amppMAIN);
            }
        }
    }

    /// <summary>
    /// Power table: only the voltage column responds, and it only opens trend or alarm dialogs.
    /// There is no SET here.
    /// </summary>
    private void cTableViewDCPower_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
    {
        if (col != 1)
        {
            return;
        }

        VariableSnmpVar varref = this.cTableViewDCPower.GetGridCellTag(col, row);
        if (varref == null)
        {
            return;
        }

        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }

        if (!dbRef.IsOnline)
        { return; }

        if (CDialogRTVars.ShowRTVarsDialog(varref.CurrentVarBind.ObjectID, IPAddress.Parse(dbRef.NetAddress), dbRef.ROCommunity, varref.VarInfo.FormatCoff))
        {
            return;
        }
        using (CDialogVarAlarm dva = new CDialogVarAlarm((CDeviceBase)dbRef, varref, this.cTableViewDCPower.Columns[col].Text, true))
        {
            dva.ShowDialog(CViewDevBase.amppMAIN);
        }
    }

    /// <summary>
    /// Trap table: column 1 sets a trap destination IP. It writes to the cell's own OID taken from
    /// its last polled binding, so the row's instance comes from the device.
    /// </summary>
    private void cTableViewTrapAddrs_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
    {
        if (col != 1)
        {
            return;
        }

        VariableSnmpVar varref = this.cTableViewTrapAddrs.GetGridCellTag(col, row);
        if (varref == null)
        {
            return;
        }

        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }

        if (!dbRef.IsOnline)
        { return; }

        // ************************************************************************
        // 设置变量
        // ************************************************************************
        if (setDeviceAuth == 0)
        {
            return;
        }

        CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue(subitem.Text);
        using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.isEn == true ? "Trap destination IP" : "Trap目标IP地址", " ", txtTag0))
        {
            dis.ShowDialog(CViewDevBase.amppMAIN);
        }


        if (!txtTag0.IsValid)
        {
            return;
        }
        try
        {
            // The text must parse as an IP address. Its bytes are sent as an SNMP IpAddress value,
            // and a parse or send error shows the IP Error box.
            IPAddress ip = IPAddress.Parse(txtTag0.InputString);         

            SnmpVarBind svb;

            svb = new SnmpVarBind(varref.CurrentVarBind.ObjectID,
                     new SnmpIpAddress(AdventNetUtil.ToSByteArray(ip.GetAddressBytes()))
                     );

            SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
          
        }
        catch (Exception eee)
        {
            MessageBox.Show(eee.Message, "IP Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Shared handler for the text boxes wired to it. It branches on the MIB label in the box's
    /// Tag, so the same handler can view or edit depending on which parameter the box holds.
    /// </summary>
    private void VariableText_DoubleClick(object sender, EventArgs e)
    {
        CDevNode dbRef = this.DeviceBaseRef;
        if (dbRef == null)
        {
            return;
        }

        if (!dbRef.IsOnline)
        { return; }

        // Exact type check: only a plain TextBox sender continues.
        if (sender.GetType() != typeof(System.Windows.Forms.TextBox))
        {
            return;
        }

        TextBox tempText = sender as TextBox;

        VariableSnmpVar varref;
        varref = (VarSnmpVar)tempText.Tag;
        if (varref == null)
        {
            return;
        }

        switch (varref.VarInfo.ParamMibLabel)
        {
            // Received power only views: trend dialog, then alarm dialog if the trend dialog
            // returns false.
            case "fnOpticalReceiverPower":
                // ************************************************************************
                // 打开趋势图
                // ************************************************************************
                if (CDialogRTVars.ShowRTVarsDialog(varref.CurrentVarBind.ObjectID, IPAddress.Parse(dbRef.NetAddress), dbRef.ROCommunity, varref.VarInfo.FormatCoff))
                {
                    return;
                }
                using (CDialogVarAlarm dva = new CDialogVarAlarm((CDeviceBase)dbRef, varref, varref.VarInfo.ParamDispText, true))
                {
                    dva.ShowDialog(CViewDevBase.amppMAIN);
                }
                break;
            case "fnMinSwitchPower":
                // ************************************************************************
                // 切换阈值
                // ************************************************************************
                if (setDeviceAuth == 0)
                {
                    return;
                }
                int intValue;
                try
                {
                    // Prefills with the raw value divided by 10. If there is no value yet, the
                    // exception is shown and nothing opens.
                    intValue = (Int32)varref.CurrentVarBind.Variable.ToValue() / 10;
                    
                }
                catch (Exception ae)
                {
                    
                    MessageBox.Show(ae.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CDialogInputString.CInputStringValue inputStingValue = new CDialogInputString.CInputStringValue(intValue.ToString());
               using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.isEn == true ? "Switch optical power" : "设置切换光功率", " ", inputStingValue))
                {
                    dis.ShowDialog(CViewDevBase.amppMAIN);
                }

                if (inputStingValue.IsValid)
                {
                    SnmpOID tagOid =null;
                    try
                    {
                        tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnMinSwitchPower").ParamMibOID + ".1");
                               
                        int value = int.Parse(inputStingValue.InputString);
                               
                        // Switch threshold accepts -10 to -4 and is sent times 10 to instance .1,
                        // e.g. -7 goes out as -70.
                        if (value < -10 || value > -4)
                        {
                            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                               
                        SnmpVarBind svb = new SnmpVarBind(tagOid, new SnmpInt(value * 10));
                               
                        SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                break;
            case "commonNELogicalID":
                #region logic id
                // ************************************************************************
                // 设置 逻辑ID
                // ************************************************************************
                if (setDeviceAuth == 0)
                {
                    return;
                }
                
                // Logical ID is sent as a string to the box's own full OID, and only when the
                // entered text differs from what is shown.
                CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue(tempText.Text);

                using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.viewGet("逻辑ID"), " ", txtTag0))
                {
                    dis.ShowDialog(CViewDevBase.amppMAIN);
                    if (txtTag0.IsValid)
                    {
                        if (tempText.Text != txtTag0.InputString)
                        {
                            try
                            {
                                SnmpVarBind svb = new SnmpVarBind(varref.FullSnmpOid,
                                                            new SnmpString(txtTag0.InputString)
                                                           );

                                SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                            }
                            catch (Exception ee)
                            {
                                MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
                #endregion
                break;                                  
            default:
                break;
        }           
    }

        /// <summary>
        /// Asks for confirmation and then sends the base class's reset binding with the read-write
        /// community. Errors go only to the console.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            CDevNode dbRef = this.DeviceBaseRef;
            if (dbRef == null)
            {
                return;
            }

            if (!dbRef.IsOnline)
            { return; }

            if (setDeviceAuth == 0)
            {
                return;
            }

            if (DialogResult.Yes == MessageBox.Show("Reset？", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                try
                {
                    SetAgentVariables(new SnmpVarBind[] { CViewDevBase.SOLVIZAAgentResetVarBind }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                catch (Exception ee)
                { Console.Write(ee); }
            }
        }

        /// <summary>
        /// Sets the model string, but only when it differs from the shown text. The SET goes to the
        /// box's full OID, instance suffix included.
        /// </summary>
        private void textBoxMD_DoubleClick(object sender, EventArgs e)
        {
            CDevNode dbRef = this.DeviceBaseRef;
            if (dbRef == null)
            {
                return;
            }

            if (!dbRef.IsOnline)
            { return; }

            if (setDeviceAuth == 0)
            {
                return;
            }
            TextBox tempText = sender as TextBox;

            VariableSnmpVar varref;
            varref = (VarSnmpVar)tempText.Tag;
            if (varref == null)
            {
                return;
            }
            CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue(tempText.Text);

            using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.viewGet("型号"), "  ", txtTag0))
            {
                dis.ShowDialog(CViewDevBase.amppMAIN);
                if (txtTag0.IsValid)
                {
                    if (tempText.Text != txtTag0.InputString)
                    {
                        try
                        {
                            SnmpVarBind svb = new SnmpVarBind(varref.FullSnmpOid,
                                                        new SnmpString(txtTag0.InputString)
                                                       );

                            SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler wired to the reset button by the designer. It checks permission before the node,
        /// then confirms with a localized prompt and sends the reset binding.
        /// </summary>
        private void buttonReset_Click_1(object sender, EventArgs e)
        {
            if (setDeviceAuth == 0)
            {
                return;
            }
            CDevNode dbRef = this.DeviceBaseRef;
            if (dbRef == null)
            {
                return;
            }

            if (!dbRef.IsOnline)
            { return; }
           
            if (DialogResult.Yes == MessageBox.Show(ClsLanguageExmp.commonGet("重启")+"?", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                try
                {
                    SetAgentVariables(new SnmpVarBind[] { CViewDevBase.SOLVIZAAgentResetVarBind }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                catch (Exception ee)
                { Console.Write(ee); }
            }
        }

        /// <summary>
        /// Sets the AGC start optical power at instance .0. The prompt shows the allowed range.
        /// </summary>
        private void textBoxAGCGO_DoubleClick(object sender, EventArgs e)
        {
            CDevNode dbRef = this.DeviceBaseRef;
            if (dbRef == null)
            {
                return;
            }

            if (!dbRef.IsOnline)
            { return; }

            // ************************************************************************
            // set optical power for input of RF AGC  
            // ************************************************************************
            if (setDeviceAuth == 0)
            {
                return;
            }

            VarSnmpVar varref = (VarSnmpVar)this.textBoxAGCGO.Tag;
            // The current value in whole units, raw divided by 10, is used to prefill the input.
            int intValue = (Int32)varref.CurrentVarBind.Variable.ToValue() / 10;
            CDialogInputString.CInputStringValue txtTag0 = new CDialogInputString.CInputStringValue(intValue.ToString());
            using (CDialogInputString dis = new CDialogInputString(ClsLanguageExmp.viewGet("AGC起控光功率"), "[-8,-5]:", txtTag0))
            {
                dis.ShowDialog(CViewDevBase.amppMAIN);
            }

            if (txtTag0.IsValid)
            {
                try
                {
                    SnmpVarBind svb;
                    SnmpOID tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnAGCGOvalue").ParamMibOID + ".0");

                    int value = int.Parse(txtTag0.InputString);

                    // Accepts -8 to -5 and sends it times 10, e.g. -6 goes out as -60.
                    if (value < -8 || value > -5)
                    {
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    }

                    svb = new SnmpVarBind(tagOid, new SnmpInt(value*10));

                    SetAgentVariables(new SnmpVarBind[] { svb }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends the selected A/B switch mode as soon as the selection changes. Index 0 to 3
        /// becomes code 1 to 4, the same codes ABStrCtrMode displays. An index of -1 sends nothing.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (setDeviceAuth == 0)
            {
                return;
            }
            CDevNode dbRef = this.DeviceBaseRef;
            if (dbRef == null)
            {
                return;
            }
            if (!dbRef.IsOnline)
            { return; }
            ComboBox combox = sender as ComboBox;
            try
            {
                SnmpOID tagOid = new SnmpOID(tpPrcss.GetParamInfo("fnOpticalReceiverABSwitchControl").ParamMibOID + ".1");
                if (combox.SelectedIndex == 0)
                {
                    SetAgentVariables(new SnmpVarBind[] { new SnmpVarBind(tagOid, new SnmpInt(1)) }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                else if (combox.SelectedIndex == 1)
                {
                    SetAgentVariables(new SnmpVarBind[] { new SnmpVarBind(tagOid, new SnmpInt(2)) }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                else if (combox.SelectedIndex == 2)
                {
                    SetAgentVariables(new SnmpVarBind[] { new SnmpVarBind(tagOid, new SnmpInt(3)) }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
                else if (combox.SelectedIndex == 3)
                {
                    SetAgentVariables(new SnmpVarBind[] { new SnmpVarBind(tagOid, new SnmpInt(4)) }, IPAddress.Parse(dbRef.NetAddress), dbRef.RWCommunity);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 表格中绑定的函数
        /// <summary>
        /// Formatter for the current path: 1 is A, 2 is B, and any other code gives an empty
        /// string.
        /// </summary>
        public static string ABStr(int value)
        {
            switch (value)
            {
                case 1:        
                    return ClsLanguageExmp.isEn == true ? "PathA" : "A通道";
                case 2:
                    return ClsLanguageExmp.isEn == true ? "PathB" : "B通道";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Formatter for the switch control code. 1 to 4 match the combo box order, and other codes
        /// give an empty string.
        /// </summary>
        public static string ABStrCtrMode(int value)
        {
            switch (value)
            {
                case 1:
                    return ClsLanguageExmp.isEn == true ? "FORCEtoA" : "强制切到A通道";
                case 2:
                    return ClsLanguageExmp.isEn == true ? "FORCEtoB" : "强制切到B通道";
                case 3:
                    return ClsLanguageExmp.isEn == true ? "A_Prority" : "A通道优先";
                case 4:
                    return ClsLanguageExmp.isEn == true ? "B_Prority" : "B通道优先";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Mode codes 1 and 2 are burst and continuous. Anything else shows as unknown.
        /// </summary>
        private static string ModeSel(int value)
        {
            switch (value)
            {
                case 1:
                    return ClsLanguageExmp.isEn == true ? "Burst" : "突发模式";
                case 2:
                    return ClsLanguageExmp.isEn == true ? "Continuous" : "连续模式";
                default:
                    return ClsLanguageExmp.isEn == true ? "Unknown" : "未知";
            }
        }

        /// <summary>
        /// The online column maps 1 to offline and 2 to online. Other values show as unknown.
        /// </summary>
        private static string OnlineState(int value)
        {
            switch (value)
            {
                case 1:
                    return ClsLanguageExmp.isEn == true ? "Offline" : "下线";
                case 2:
                    return ClsLanguageExmp.isEn == true ? "Online" : "在线";
                default:
                    return ClsLanguageExmp.isEn == true ? "Unknown" : "未知";
            }
        }

        /// <summary>
        /// Module type: 1 is common and 2 is RFOG. The cell handler compares this text to decide
        /// whether mode or laser control may be set.
        /// </summary>
        private static string MdlType(int value)
        {
            switch (value)
            {
                case 1:
                    return ClsLanguageExmp.isEn == true ? "Common" : "普通模块";
                case 2:
                    return ClsLanguageExmp.isEn == true ? "RFOG" : "RFOG";
                default:
                    return ClsLanguageExmp.isEn == true ? "Unknown" : "未知";
            }
        }

        /// <summary>
        /// Laser state: 1 shows the localized off text, 2 the on text, and anything else unknown.
        /// </summary>
        private static string LaserState(int value)
        {
            switch (value)
            {
                case 1:
                    return ClsLanguageExmp.commonGet("关");
                case 2:
                    return ClsLanguageExmp.commonGet("开");
                default:
                    return ClsLanguageExmp.isEn == true ? "Unknown" : "未知";
            }
        }

        /// <summary>
        /// Values from 151 to 249 show a fixed note instead of a number, while others show as whole
        /// milliamps, e.g. 40 shows 40mA and 150 shows 150mA.
        /// </summary>
        private static string LaserCurrent(int value)
        {
            if (value > 150 && value < 250)
            {
                return ClsLanguageExmp.isEn == true ? "RFOG Current fluctuant" : "RFOG电流不固定";
            }
            else
            {
                return value.ToString("F0") + "mA";
            }
        }

        /// <summary>
        /// Raw tenths of dBm shown with one decimal, e.g. 23 gives 2.3dBm and -15 gives -1.5dBm.
        /// </summary>
        private static string LaserPower(int value)
        {
            return ((float)(value / 10.0)).ToString("F1") + "dBm";
        }

        /// <summary>
        /// English relabelling: most texts go through the viewGet lookup first, then several column
        /// headers are overwritten with fixed English text. Return-module columns 4 and 6 keep
        /// their lookup result.
        /// </summary>
        private void appendEn()
        {
            //text图片设置            
            this.Text = ClsLanguageExmp.viewGet(this.Text);
            this.label1.Text = "A-input power";
            this.label4.Text = "B-input power";
            this.label3.Text = ClsLanguageExmp.viewGet(this.label3.Text);
            this.label2.Text = ClsLanguageExmp.viewGet(this.label2.Text);
            this.label5.Text = ClsLanguageExmp.viewGet(this.label5.Text);
            this.label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);
            this.labelCHnanel.Text = ClsLanguageExmp.viewGet(this.labelCHnanel.Text);
            this.labelAGCGO.Text = ClsLanguageExmp.viewGet(this.labelAGCGO.Text);
            for (int i = 0; i < this.cTableViewDCPower.Columns.Count; i++)
            {
                this.cTableViewDCPower.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableViewDCPower.Columns[i].Text);
            }
            for (int i = 0; i < this.cTableViewPort_four_ways_gd.Columns.Count; i++)
            {
                this.cTableViewPort_four_ways_gd.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableViewPort_four_ways_gd.Columns[i].Text);
            }
            for (int i = 0; i < this.cTableViewPort_four_ways.Columns.Count; i++)
            {
                this.cTableViewPort_four_ways.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableViewPort_four_ways.Columns[i].Text);
            }
            for (int i = 0; i < this.cTableViewPort.Columns.Count; i++)
            {
                this.cTableViewPort.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableViewPort.Columns[i].Text);
            }
            for (int i = 0; i < this.cTableViewRtnMdl.Columns.Count; i++)
            {
                this.cTableViewRtnMdl.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableViewRtnMdl.Columns[i].Text);
            }

            this.cTableViewRtnMdl.Columns[0].Text = "Send module table";
            this.cTableViewRtnMdl.Columns[1].Text = "Status";
            this.cTableViewRtnMdl.Columns[2].Text = "Type";
            this.cTableViewRtnMdl.Columns[3].Text = "Output power";
            this.cTableViewRtnMdl.Columns[5].Text = "Mode select";

            this.cTableViewPort_four_ways_gd.Columns[0].Text = "RF output";
            this.cTableViewPort_four_ways_gd.Columns[1].Text = "RTN three state switcher";
            this.cTableViewPort_four_ways_gd.Columns[2].Text = "Output level";

            this.cTableViewPort_four_ways.Columns[0].Text = "RF output";
            this.cTableViewPort_four_ways.Columns[1].Text = "ATT";
            this.cTableViewPort_four_ways.Columns[2].Text = "EQ";
            this.cTableViewPort_four_ways.Columns[3].Text = "RS-ATT";
            this.cTableViewPort_four_ways.Columns[4].Text = "RTN three state switcher";
            this.cTableViewPort_four_ways.Columns[5].Text = "Output level";

            this.cTableViewPort.Columns[0].Text = "RF output";
            this.cTableViewPort.Columns[1].Text = "ATT";
            this.cTableViewPort.Columns[2].Text = "EQ";
            this.cTableViewPort.Columns[3].Text = "RS-EQ";
            this.cTableViewPort.Columns[4].Text = "RS-ATT";
            this.cTableViewPort.Columns[5].Text = "RTN three state switcher";
            this.cTableViewPort.Columns[6].Text = "Output level";

            this.tabPage1.Text = "OPTRV Parameters";
            this.tabPage2.Text = "Common Parameters";

            this.cTableViewTrapAddrs.Columns[0].Text = "No.";
            this.cTableViewTrapAddrs.Columns[1].Text = "Trap Address";

            // Items are replaced in place, so index order stays the same as the codes sent by
            // comboBox1_SelectedIndexChanged.
            this.comboBoxChanelModel.Items[0] = "FORCEtoA";
            this.comboBoxChanelModel.Items[1] = "FORCEtoB";
            this.comboBoxChanelModel.Items[2] = "A_Prority";
            this.comboBoxChanelModel.Items[3] = "B_Prority";
            this.label11.Text =ClsLanguageExmp.viewGet(this.label11.Text);
            this.labelll.Text = "Trap Address";
            this.label22.Text = ClsLanguageExmp.viewGet(this.label22.Text);
            this.label33.Text = ClsLanguageExmp.viewGet(this.label33.Text);
            this.label44.Text = ClsLanguageExmp.viewGet(this.label44.Text);
            this.label55.Text = ClsLanguageExmp.viewGet(this.label55.Text);
            this.label66.Text = ClsLanguageExmp.viewGet(this.label66.Text);
            this.buttonReset.Text = "Restart transponder";

        }
        #endregion

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void cTableViewPort_four_ways_gd_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
