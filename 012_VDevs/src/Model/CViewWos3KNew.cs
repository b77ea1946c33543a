/*
 * Builds the tabbed device status view's controls, mostly read-only readouts.
 */
using quarania.solviza.BaseLog;
using System.Windows.Forms;
using System.Drawing;
using quarania.solviza.devBase;

namespace VDevs.Model
{
    public partial class CViewWos3KNew : CViewDevBase
    {
        /// <summary>
        /// Layout is suspended here; the three part methods called at the end finish setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxLock = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxOutpower = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxBias = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxMorA = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBoxHeatting = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.timerGetvars = new System.Windows.Forms.Timer(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label75 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.label141 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.panelSlot = new System.Windows.Forms.Panel();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox0HostIp = new System.Windows.Forms.TextBox();
            this.textBox0SN5V = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBox0MP5V = new System.Windows.Forms.TextBox();
            this.textBox0MN5V = new System.Windows.Forms.TextBox();
            this.label208 = new System.Windows.Forms.Label();
            this.textBox0SP5V = new System.Windows.Forms.TextBox();
            this.textBox0HostVer = new System.Windows.Forms.TextBox();
            this.textBox0MP24V = new System.Windows.Forms.TextBox();
            this.textBox0HostTotal = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox0HostTemp = new System.Windows.Forms.TextBox();
            this.textBox0SP24V = new System.Windows.Forms.TextBox();
            this.textBox0Phyaddr = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox0Subnet = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox0Gateway = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cTableViewTrapAddrs = new CTableView(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelCurrtSlotInfor = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.tabControlSubDevs = new System.Windows.Forms.TabControl();
            this.tabPageRecv = new System.Windows.Forms.TabPage();
            this.groupBoxRece = new System.Windows.Forms.GroupBox();
            this.textBox1AGC = new System.Windows.Forms.TextBox();
            this.textBox1ATT = new System.Windows.Forms.TextBox();
            this.labelReceAGCenPower = new System.Windows.Forms.Label();
            this.labelReceATT = new System.Windows.Forms.Label();
            this.textBox1CPUTep = new System.Windows.Forms.TextBox();
            this.labelReceCPUtemp = new System.Windows.Forms.Label();
            this.textBox1Rpower = new System.Windows.Forms.TextBox();
            this.labelReceInpower = new System.Windows.Forms.Label();
            this.textBox1Appver = new System.Windows.Forms.TextBox();
            this.labelReceSFversion = new System.Windows.Forms.Label();
            this.textBox1Totaltime = new System.Windows.Forms.TextBox();
            this.labelReceTotalTime = new System.Windows.Forms.Label();
            this.textBox1Channel = new System.Windows.Forms.TextBox();
            this.labelReceChanelNum = new System.Windows.Forms.Label();
            this.textBox1EQ = new System.Windows.Forms.TextBox();
            this.labelReceEQ = new System.Windows.Forms.Label();
            this.textBox1RFdb = new System.Windows.Forms.TextBox();
            this.labelReceInLevel = new System.Windows.Forms.Label();
            this.tabPageRetRecv = new System.Windows.Forms.TabPage();
            this.groupBoxRTRece2 = new System.Windows.Forms.GroupBox();
            this.textBoxAGC4 = new System.Windows.Forms.TextBox();
            this.textBoxAGC3 = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.textBox2RpowerD = new System.Windows.Forms.TextBox();
            this.textBox2MGCD = new System.Windows.Forms.TextBox();
            this.textBox2RFdbD = new System.Windows.Forms.TextBox();
            this.textBox2RpowerC = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.textBox2MGCC = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.textBox2RFdbC = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.groupBoxRTRece3 = new System.Windows.Forms.GroupBox();
            this.textBox2CPUTep = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox2Channel = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox2Total = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBoxRTRece1 = new System.Windows.Forms.GroupBox();
            this.textBoxAGC2 = new System.Windows.Forms.TextBox();
            this.textBoxAGC1 = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.textBox2RpowerB = new System.Windows.Forms.TextBox();
            this.textBox2MGCB = new System.Windows.Forms.TextBox();
            this.textBox2RFdbB = new System.Windows.Forms.TextBox();
            this.textBox2RpowerA = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox2MGCA = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox2RFdbA = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.labelDLU = new System.Windows.Forms.Label();
            this.labelCLU = new System.Windows.Forms.Label();
            this.labelBLU = new System.Windows.Forms.Label();
            this.labelALU = new System.Windows.Forms.Label();
            this.tabPageTrans = new System.Windows.Forms.TabPage();
            this.groupBoxTrans1 = new System.Windows.Forms.GroupBox();
            this.label178 = new System.Windows.Forms.Label();
            this.textBox3OptAtt = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.textBox3TotalTime = new System.Windows.Forms.TextBox();
            this.buttonLaserSwitch = new System.Windows.Forms.Button();
            this.textBox3Laser = new System.Windows.Forms.TextBox();
            this.label3MLaser = new System.Windows.Forms.Label();
            this.labelAGCCon = new System.Windows.Forms.Label();
            this.button3AGCCon = new System.Windows.Forms.Button();
            this.textBox3Rflevel = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox3Outpower = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox3Bias = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox3Version = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox3CPUTep = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox3Channel = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox3MGC = new System.Windows.Forms.TextBox();
            this.textBox3Tec = new System.Windows.Forms.TextBox();
            this.labelTec = new System.Windows.Forms.Label();
            this.textBox3LaserTemp = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.tabPageOpSwitcher = new System.Windows.Forms.TabPage();
            this.groupBoxOPSwtich = new System.Windows.Forms.GroupBox();
            this.textBox4TotalTime = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.textBox4Version = new System.Windows.Forms.TextBox();
            this.textBox4Ctrl = new System.Windows.Forms.TextBox();
            this.textBox4CPUTep = new System.Windows.Forms.TextBox();
            this.textBox4Wave = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.comboBox4Wave = new System.Windows.Forms.ComboBox();
            this.textBox4CurChan = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.comboBox4Mode = new System.Windows.Forms.ComboBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.textBox4SwPower = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.textBox4PowerA = new System.Windows.Forms.TextBox();
            this.textBox4PowerB = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.tabPageRfSwitcher = new System.Windows.Forms.TabPage();
            this.groupBoxRFSwitch = new System.Windows.Forms.GroupBox();
            this.textBox5TotalTime = new System.Windows.Forms.TextBox();
            this.textBox5channel = new System.Windows.Forms.TextBox();
            this.textBox5Version = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.textBox5CPUTep = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.textBox5CurMod = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.textBox5Chan = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.comboBox5Mode = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.textBox5RfCop = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.textBox5RfdBA = new System.Windows.Forms.TextBox();
            this.textBox5RfdBB = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.tabPageEDFA = new System.Windows.Forms.TabPage();
            this.groupBoxEDFA1 = new System.Windows.Forms.GroupBox();
            this.textBoxedfaversion = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.buttonpumpswitch = new System.Windows.Forms.Button();
            this.textBoxedfatotaltime = new System.Windows.Forms.TextBox();
            this.textBoxedfapumpswitch = new System.Windows.Forms.TextBox();
            this.textBoxedfacputemp = new System.Windows.Forms.TextBox();
            this.label131 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.textBoxedfapump2temp = new System.Windows.Forms.TextBox();
            this.textBoxedfapump2tec = new System.Windows.Forms.TextBox();
            this.label130 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.textBoxedfapump1tec = new System.Windows.Forms.TextBox();
            this.label121 = new System.Windows.Forms.Label();
            this.textBoxedfainputpower = new System.Windows.Forms.TextBox();
            this.label122 = new System.Windows.Forms.Label();
            this.textBoxedfapump2bias = new System.Windows.Forms.TextBox();
            this.label123 = new System.Windows.Forms.Label();
            this.textBoxedfapump1temp = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.textBoxedfapump1bias = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.textBoxedfaopticalAtt = new System.Windows.Forms.TextBox();
            this.label126 = new System.Windows.Forms.Label();
            this.textBoxedfaoutputpower = new System.Windows.Forms.TextBox();
            this.label127 = new System.Windows.Forms.Label();
            this.tabPagePreAmp = new System.Windows.Forms.TabPage();
            this.groupBoxAMPFangda = new System.Windows.Forms.GroupBox();
            this.textBoxPreAmpCPUtemp = new System.Windows.Forms.TextBox();
            this.label142 = new System.Windows.Forms.Label();
            this.textPreAmpRFLevel = new System.Windows.Forms.TextBox();
            this.label143 = new System.Windows.Forms.Label();
            this.textBoxPreAmpVersion = new System.Windows.Forms.TextBox();
            this.label144 = new System.Windows.Forms.Label();
            this.textBoxPreAmpTotalTime = new System.Windows.Forms.TextBox();
            this.label145 = new System.Windows.Forms.Label();
            this.textBoxPreAmpChanNum = new System.Windows.Forms.TextBox();
            this.label146 = new System.Windows.Forms.Label();
            this.textBoxPreAmpEQ = new System.Windows.Forms.TextBox();
            this.label147 = new System.Windows.Forms.Label();
            this.textBoxPreAmpATT = new System.Windows.Forms.TextBox();
            this.label148 = new System.Windows.Forms.Label();
            this.tabPageProReRcv = new System.Windows.Forms.TabPage();
            this.groupBoxProRetRece2 = new System.Windows.Forms.GroupBox();
            this.tBxProReRecvChanNum = new System.Windows.Forms.TextBox();
            this.label182 = new System.Windows.Forms.Label();
            this.tBxProReRecvSWStaD = new System.Windows.Forms.TextBox();
            this.tBxProReRecvCPUtemp = new System.Windows.Forms.TextBox();
            this.tBxProReRecvSWStaC = new System.Windows.Forms.TextBox();
            this.label184 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.tBxProReRecvSWMdD = new System.Windows.Forms.TextBox();
            this.tBxProReRecvSWMdC = new System.Windows.Forms.TextBox();
            this.label172 = new System.Windows.Forms.Label();
            this.label165 = new System.Windows.Forms.Label();
            this.textBoxAGC8 = new System.Windows.Forms.TextBox();
            this.textBoxAGC7 = new System.Windows.Forms.TextBox();
            this.label173 = new System.Windows.Forms.Label();
            this.label166 = new System.Windows.Forms.Label();
            this.tBxProReRecvPwrD = new System.Windows.Forms.TextBox();
            this.tBxProReRecvPwrC = new System.Windows.Forms.TextBox();
            this.label175 = new System.Windows.Forms.Label();
            this.tBxProReRecvMGCD = new System.Windows.Forms.TextBox();
            this.label168 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.tBxProReRecvMGCC = new System.Windows.Forms.TextBox();
            this.tBxProReRecvRFD = new System.Windows.Forms.TextBox();
            this.label169 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.tBxProReRecvRFC = new System.Windows.Forms.TextBox();
            this.label170 = new System.Windows.Forms.Label();
            this.groupBoxProRetRece1 = new System.Windows.Forms.GroupBox();
            this.tBxProReRecvSWStaB = new System.Windows.Forms.TextBox();
            this.tBxProReRecvSWStaA = new System.Windows.Forms.TextBox();
            this.label158 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.tBxProReRecvSWMdB = new System.Windows.Forms.TextBox();
            this.tBxProReRecvSWMdA = new System.Windows.Forms.TextBox();
            this.label159 = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.textBoxAGC6 = new System.Windows.Forms.TextBox();
            this.textBoxAGC5 = new System.Windows.Forms.TextBox();
            this.label160 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.tBxProReRecvPwrB = new System.Windows.Forms.TextBox();
            this.tBxProReRecvPwrA = new System.Windows.Forms.TextBox();
            this.label162 = new System.Windows.Forms.Label();
            this.tBxProReRecvMGCB = new System.Windows.Forms.TextBox();
            this.label153 = new System.Windows.Forms.Label();
            this.label163 = new System.Windows.Forms.Label();
            this.tBxProReRecvMGCA = new System.Windows.Forms.TextBox();
            this.tBxProReRecvRFB = new System.Windows.Forms.TextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.label164 = new System.Windows.Forms.Label();
            this.tBxProReRecvRFA = new System.Windows.Forms.TextBox();
            this.label155 = new System.Windows.Forms.Label();
            this.labelALURF = new System.Windows.Forms.Label();
            this.labelDLURF = new System.Windows.Forms.Label();
            this.labelCLURF = new System.Windows.Forms.Label();
            this.labelBLURF = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBoxChaboTrans = new System.Windows.Forms.GroupBox();
            this.textBoxCBInputPower = new System.Windows.Forms.TextBox();
            this.label183 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.textBoxCBatt2 = new System.Windows.Forms.TextBox();
            this.labelCBATTModel = new System.Windows.Forms.Label();
            this.label179 = new System.Windows.Forms.Label();
            this.textBoxCBAfterATT = new System.Windows.Forms.TextBox();
            this.label180 = new System.Windows.Forms.Label();
            this.textBoxCBWorkTime = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBoxCBLaserMode = new System.Windows.Forms.TextBox();
            this.label181 = new System.Windows.Forms.Label();
            this.labelRFMode = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.textBoxCBRFLevel = new System.Windows.Forms.TextBox();
            this.label185 = new System.Windows.Forms.Label();
            this.textBoxCBOutPower = new System.Windows.Forms.TextBox();
            this.label186 = new System.Windows.Forms.Label();
            this.textBoxCBBias = new System.Windows.Forms.TextBox();
            this.label187 = new System.Windows.Forms.Label();
            this.textBoxCBSoftVersion = new System.Windows.Forms.TextBox();
            this.label188 = new System.Windows.Forms.Label();
            this.textBoxCBCPUTemp = new System.Windows.Forms.TextBox();
            this.label189 = new System.Windows.Forms.Label();
            this.textBoxCBChanel = new System.Windows.Forms.TextBox();
            this.label190 = new System.Windows.Forms.Label();
            this.textBoxCBMGC = new System.Windows.Forms.TextBox();
            this.textBoxCBTEC = new System.Windows.Forms.TextBox();
            this.label191 = new System.Windows.Forms.Label();
            this.textBoxCBLaserTemp = new System.Windows.Forms.TextBox();
            this.label192 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.label207 = new System.Windows.Forms.Label();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.label204 = new System.Windows.Forms.Label();
            this.textBox53 = new System.Windows.Forms.TextBox();
            this.label205 = new System.Windows.Forms.Label();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.label206 = new System.Windows.Forms.Label();
            this.textBoxdblRecvAAtt = new System.Windows.Forms.TextBox();
            this.label201 = new System.Windows.Forms.Label();
            this.textBoxdblRecvEQ = new System.Windows.Forms.TextBox();
            this.label202 = new System.Windows.Forms.Label();
            this.textBoxdblRecvOutRFLevel = new System.Windows.Forms.TextBox();
            this.label203 = new System.Windows.Forms.Label();
            this.textBoxdblRecvBOptAGCValidPower = new System.Windows.Forms.TextBox();
            this.label197 = new System.Windows.Forms.Label();
            this.textBoxdblRecvAOptAGCValidPower = new System.Windows.Forms.TextBox();
            this.label198 = new System.Windows.Forms.Label();
            this.textBoxdblRecvBRecvPower = new System.Windows.Forms.TextBox();
            this.label199 = new System.Windows.Forms.Label();
            this.textBoxdblRecvARecvPower = new System.Windows.Forms.TextBox();
            this.label200 = new System.Windows.Forms.Label();
            this.textBoxheOpRxUnitoOpticalThreshold = new System.Windows.Forms.TextBox();
            this.textBoxheOpRxUnitCurChan = new System.Windows.Forms.TextBox();
            this.textBoxheOpRxUnitSwitchMode = new System.Windows.Forms.TextBox();
            this.tbxChanel = new System.Windows.Forms.TextBox();
            this.label193 = new System.Windows.Forms.Label();
            this.label194 = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.label196 = new System.Windows.Forms.Label();
            this.tabPageNULL = new System.Windows.Forms.TabPage();
            this.groupBoxSubdevSel = new System.Windows.Forms.GroupBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlSubDevs.SuspendLayout();
            this.tabPageRecv.SuspendLayout();
            this.groupBoxRece.SuspendLayout();
            this.tabPageRetRecv.SuspendLayout();
            this.groupBoxRTRece2.SuspendLayout();
            this.groupBoxRTRece3.SuspendLayout();
            this.groupBoxRTRece1.SuspendLayout();
            this.tabPageTrans.SuspendLayout();
            this.groupBoxTrans1.SuspendLayout();
            this.tabPageOpSwitcher.SuspendLayout();
            this.groupBoxOPSwtich.SuspendLayout();
            this.tabPageRfSwitcher.SuspendLayout();
            this.groupBoxRFSwitch.SuspendLayout();
            this.tabPageEDFA.SuspendLayout();
            this.groupBoxEDFA1.SuspendLayout();
            this.tabPagePreAmp.SuspendLayout();
            this.groupBoxAMPFangda.SuspendLayout();
            this.tabPageProReRcv.SuspendLayout();
            this.groupBoxProRetRece2.SuspendLayout();
            this.groupBoxProRetRece1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBoxChaboTrans.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPageNULL.SuspendLayout();
            this.groupBoxSubdevSel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxLock
            // 
            this.textBoxLock.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxLock.Location = new System.Drawing.Point(155, 108);
            this.textBoxLock.Name = "textBoxLock";
            this.textBoxLock.ReadOnly = true;
            this.textBoxLock.Size = new System.Drawing.Size(111, 25);
            this.textBoxLock.TabIndex = 51;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(10, 110);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 16);
            this.label39.TabIndex = 50;
            this.label39.Text = "锁状态";
            // 
            // textBoxOutpower
            // 
            this.textBoxOutpower.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxOutpower.Location = new System.Drawing.Point(155, 20);
            this.textBoxOutpower.Name = "textBoxOutpower";
            this.textBoxOutpower.ReadOnly = true;
            this.textBoxOutpower.Size = new System.Drawing.Size(111, 25);
            this.textBoxOutpower.TabIndex = 49;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(10, 22);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(83, 16);
            this.label40.TabIndex = 48;
            this.label40.Text = "输出光功率";
            // 
            // textBoxBias
            // 
            this.textBoxBias.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxBias.Location = new System.Drawing.Point(155, 42);
            this.textBoxBias.Name = "textBoxBias";
            this.textBoxBias.ReadOnly = true;
            this.textBoxBias.Size = new System.Drawing.Size(111, 25);
            this.textBoxBias.TabIndex = 47;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(10, 44);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(68, 16);
            this.label41.TabIndex = 46;
            this.label41.Text = "偏置电流";
            // 
            // textBox18
            // 
            this.textBox18.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox18.Location = new System.Drawing.Point(155, 218);
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new System.Drawing.Size(111, 25);
            this.textBox18.TabIndex = 45;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(10, 220);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(68, 16);
            this.label42.TabIndex = 44;
            this.label42.Text = "程序版本";
            // 
            // textBox19
            // 
            this.textBox19.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox19.Location = new System.Drawing.Point(155, 196);
            this.textBox19.Name = "textBox19";
            this.textBox19.ReadOnly = true;
            this.textBox19.Size = new System.Drawing.Size(111, 25);
            this.textBox19.TabIndex = 43;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(10, 198);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(83, 16);
            this.label43.TabIndex = 42;
            this.label43.Text = "总工作时间";
            // 
            // textBox20
            // 
            this.textBox20.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox20.Location = new System.Drawing.Point(155, 174);
            this.textBox20.Name = "textBox20";
            this.textBox20.ReadOnly = true;
            this.textBox20.Size = new System.Drawing.Size(111, 25);
            this.textBox20.TabIndex = 41;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(10, 176);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(128, 16);
            this.label44.TabIndex = 40;
            this.label44.Text = "最后一次上电时间";
            // 
            // textBoxMorA
            // 
            this.textBoxMorA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.textBoxMorA.Location = new System.Drawing.Point(155, 152);
            this.textBoxMorA.Name = "textBoxMorA";
            this.textBoxMorA.ReadOnly = true;
            this.textBoxMorA.Size = new System.Drawing.Size(111, 25);
            this.textBoxMorA.TabIndex = 39;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label45.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(10, 154);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(132, 16);
            this.label45.TabIndex = 38;
            this.label45.Text = "MGC或AGC参数值";
            // 
            // textBox21
            // 
            this.textBox21.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox21.Location = new System.Drawing.Point(155, 130);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new System.Drawing.Size(111, 25);
            this.textBox21.TabIndex = 37;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(10, 132);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(143, 16);
            this.label46.TabIndex = 36;
            this.label46.Text = "输出光功率告警标志";
            // 
            // textBoxHeatting
            // 
            this.textBoxHeatting.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxHeatting.Location = new System.Drawing.Point(155, 86);
            this.textBoxHeatting.Name = "textBoxHeatting";
            this.textBoxHeatting.ReadOnly = true;
            this.textBoxHeatting.Size = new System.Drawing.Size(111, 25);
            this.textBoxHeatting.TabIndex = 35;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(10, 88);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(113, 16);
            this.label47.TabIndex = 34;
            this.label47.Text = "制冷或加热电流";
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBoxTemp.Location = new System.Drawing.Point(155, 64);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(111, 25);
            this.textBoxTemp.TabIndex = 33;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(10, 66);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(83, 16);
            this.label48.TabIndex = 32;
            this.label48.Text = "激光器温度";
            // 
            // timerGetvars
            // 
            this.timerGetvars.Interval = 1000;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(371, 394);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "正向光接收机";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox1);
            this.groupBox5.Controls.Add(this.label57);
            this.groupBox5.Controls.Add(this.textBox2);
            this.groupBox5.Controls.Add(this.label59);
            this.groupBox5.Controls.Add(this.textBox3);
            this.groupBox5.Controls.Add(this.label60);
            this.groupBox5.Controls.Add(this.textBox4);
            this.groupBox5.Controls.Add(this.label61);
            this.groupBox5.Controls.Add(this.textBox5);
            this.groupBox5.Controls.Add(this.label62);
            this.groupBox5.Controls.Add(this.textBox6);
            this.groupBox5.Controls.Add(this.label63);
            this.groupBox5.Controls.Add(this.textBox7);
            this.groupBox5.Controls.Add(this.label64);
            this.groupBox5.Controls.Add(this.textBox8);
            this.groupBox5.Controls.Add(this.label65);
            this.groupBox5.Location = new System.Drawing.Point(40, 49);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(288, 208);
            this.groupBox5.TabIndex = 64;
            this.groupBox5.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(162, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(111, 25);
            this.textBox1.TabIndex = 79;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(17, 23);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(97, 15);
            this.label57.TabIndex = 78;
            this.label57.Text = "接收光功率：";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.Location = new System.Drawing.Point(162, 174);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(111, 25);
            this.textBox2.TabIndex = 77;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.Location = new System.Drawing.Point(17, 177);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(82, 15);
            this.label59.TabIndex = 76;
            this.label59.Text = "程序版本：";
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.White;
            this.textBox3.Location = new System.Drawing.Point(162, 152);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(111, 25);
            this.textBox3.TabIndex = 75;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.Location = new System.Drawing.Point(17, 155);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(97, 15);
            this.label60.TabIndex = 74;
            this.label60.Text = "总工作时间：";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            this.textBox4.Location = new System.Drawing.Point(162, 130);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(111, 25);
            this.textBox4.TabIndex = 73;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(17, 133);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(142, 15);
            this.label61.TabIndex = 72;
            this.label61.Text = "最后一次上电时间：";
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.White;
            this.textBox5.Location = new System.Drawing.Point(162, 108);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(111, 25);
            this.textBox5.TabIndex = 71;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(17, 111);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(83, 15);
            this.label62.TabIndex = 70;
            this.label62.Text = "EQ均衡量：";
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.Color.White;
            this.textBox6.Location = new System.Drawing.Point(162, 86);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(111, 25);
            this.textBox6.TabIndex = 69;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(17, 89);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(157, 15);
            this.label63.TabIndex = 68;
            this.label63.Text = "接收光功率告警标志：";
            // 
            // textBox7
            // 
            this.textBox7.BackColor = System.Drawing.Color.White;
            this.textBox7.Location = new System.Drawing.Point(162, 64);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(111, 25);
            this.textBox7.TabIndex = 67;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(17, 67);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(91, 15);
            this.label64.TabIndex = 66;
            this.label64.Text = "MGC衰减量：";
            // 
            // textBox8
            // 
            this.textBox8.BackColor = System.Drawing.Color.White;
            this.textBox8.Location = new System.Drawing.Point(162, 42);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(111, 25);
            this.textBox8.TabIndex = 65;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(17, 45);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(112, 15);
            this.label65.TabIndex = 64;
            this.label65.Text = "输出射频电平：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(371, 394);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "反向光接收机";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBox9);
            this.groupBox6.Controls.Add(this.label66);
            this.groupBox6.Controls.Add(this.textBox10);
            this.groupBox6.Controls.Add(this.label67);
            this.groupBox6.Controls.Add(this.textBox11);
            this.groupBox6.Controls.Add(this.label68);
            this.groupBox6.Location = new System.Drawing.Point(18, 200);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(339, 92);
            this.groupBox6.TabIndex = 54;
            this.groupBox6.TabStop = false;
            // 
            // textBox9
            // 
            this.textBox9.BackColor = System.Drawing.Color.White;
            this.textBox9.Location = new System.Drawing.Point(173, 60);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(111, 25);
            this.textBox9.TabIndex = 57;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label66.Location = new System.Drawing.Point(28, 63);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(82, 15);
            this.label66.TabIndex = 56;
            this.label66.Text = "程序版本：";
            // 
            // textBox10
            // 
            this.textBox10.BackColor = System.Drawing.Color.White;
            this.textBox10.Location = new System.Drawing.Point(173, 38);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(111, 25);
            this.textBox10.TabIndex = 55;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label67.Location = new System.Drawing.Point(28, 41);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(97, 15);
            this.label67.TabIndex = 54;
            this.label67.Text = "总工作时间：";
            // 
            // textBox11
            // 
            this.textBox11.BackColor = System.Drawing.Color.White;
            this.textBox11.Location = new System.Drawing.Point(173, 16);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(111, 25);
            this.textBox11.TabIndex = 53;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label68.Location = new System.Drawing.Point(28, 19);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(142, 15);
            this.label68.TabIndex = 52;
            this.label68.Text = "最后一次上电时间：";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label69);
            this.groupBox7.Controls.Add(this.label70);
            this.groupBox7.Controls.Add(this.textBox12);
            this.groupBox7.Controls.Add(this.textBox13);
            this.groupBox7.Controls.Add(this.textBox14);
            this.groupBox7.Controls.Add(this.textBox15);
            this.groupBox7.Controls.Add(this.textBox16);
            this.groupBox7.Controls.Add(this.label71);
            this.groupBox7.Controls.Add(this.textBox17);
            this.groupBox7.Controls.Add(this.label72);
            this.groupBox7.Controls.Add(this.textBox22);
            this.groupBox7.Controls.Add(this.label73);
            this.groupBox7.Controls.Add(this.textBox23);
            this.groupBox7.Controls.Add(this.label74);
            this.groupBox7.Location = new System.Drawing.Point(18, 66);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(339, 128);
            this.groupBox7.TabIndex = 53;
            this.groupBox7.TabStop = false;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label69.Location = new System.Drawing.Point(272, 13);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(30, 15);
            this.label69.TabIndex = 53;
            this.label69.Text = "B路";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label70.Location = new System.Drawing.Point(180, 13);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(30, 15);
            this.label70.TabIndex = 52;
            this.label70.Text = "A路";
            // 
            // textBox12
            // 
            this.textBox12.BackColor = System.Drawing.Color.White;
            this.textBox12.Location = new System.Drawing.Point(241, 32);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(84, 25);
            this.textBox12.TabIndex = 51;
            // 
            // textBox13
            // 
            this.textBox13.BackColor = System.Drawing.Color.White;
            this.textBox13.Location = new System.Drawing.Point(241, 98);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(84, 25);
            this.textBox13.TabIndex = 50;
            // 
            // textBox14
            // 
            this.textBox14.BackColor = System.Drawing.Color.White;
            this.textBox14.Location = new System.Drawing.Point(241, 76);
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.Size = new System.Drawing.Size(84, 25);
            this.textBox14.TabIndex = 49;
            // 
            // textBox15
            // 
            this.textBox15.BackColor = System.Drawing.Color.White;
            this.textBox15.Location = new System.Drawing.Point(241, 54);
            this.textBox15.Name = "textBox15";
            this.textBox15.ReadOnly = true;
            this.textBox15.Size = new System.Drawing.Size(84, 25);
            this.textBox15.TabIndex = 48;
            // 
            // textBox16
            // 
            this.textBox16.BackColor = System.Drawing.Color.White;
            this.textBox16.Location = new System.Drawing.Point(153, 32);
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.Size = new System.Drawing.Size(84, 25);
            this.textBox16.TabIndex = 47;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.Location = new System.Drawing.Point(13, 35);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(82, 15);
            this.label71.TabIndex = 46;
            this.label71.Text = "接收光功率";
            // 
            // textBox17
            // 
            this.textBox17.BackColor = System.Drawing.Color.White;
            this.textBox17.Location = new System.Drawing.Point(153, 98);
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new System.Drawing.Size(84, 25);
            this.textBox17.TabIndex = 37;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label72.Location = new System.Drawing.Point(13, 101);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(142, 15);
            this.label72.TabIndex = 36;
            this.label72.Text = "接收光功率告警标志";
            // 
            // textBox22
            // 
            this.textBox22.BackColor = System.Drawing.Color.White;
            this.textBox22.Location = new System.Drawing.Point(153, 76);
            this.textBox22.Name = "textBox22";
            this.textBox22.ReadOnly = true;
            this.textBox22.Size = new System.Drawing.Size(84, 25);
            this.textBox22.TabIndex = 35;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label73.Location = new System.Drawing.Point(14, 79);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(76, 15);
            this.label73.TabIndex = 34;
            this.label73.Text = "MGC衰减量";
            // 
            // textBox23
            // 
            this.textBox23.BackColor = System.Drawing.Color.White;
            this.textBox23.Location = new System.Drawing.Point(153, 54);
            this.textBox23.Name = "textBox23";
            this.textBox23.ReadOnly = true;
            this.textBox23.Size = new System.Drawing.Size(84, 25);
            this.textBox23.TabIndex = 33;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label74.Location = new System.Drawing.Point(14, 57);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(97, 15);
            this.label74.TabIndex = 32;
            this.label74.Text = "输出射频电平";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(371, 394);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "光发射机";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label75);
            this.groupBox8.Controls.Add(this.button1);
            this.groupBox8.Controls.Add(this.textBox24);
            this.groupBox8.Controls.Add(this.label76);
            this.groupBox8.Controls.Add(this.textBox25);
            this.groupBox8.Controls.Add(this.label77);
            this.groupBox8.Controls.Add(this.textBox26);
            this.groupBox8.Controls.Add(this.label78);
            this.groupBox8.Controls.Add(this.textBox27);
            this.groupBox8.Controls.Add(this.label79);
            this.groupBox8.Controls.Add(this.textBox28);
            this.groupBox8.Controls.Add(this.label80);
            this.groupBox8.Controls.Add(this.textBox29);
            this.groupBox8.Controls.Add(this.label81);
            this.groupBox8.Controls.Add(this.textBox30);
            this.groupBox8.Controls.Add(this.textBox31);
            this.groupBox8.Controls.Add(this.label82);
            this.groupBox8.Controls.Add(this.textBox32);
            this.groupBox8.Controls.Add(this.label83);
            this.groupBox8.Controls.Add(this.textBox33);
            this.groupBox8.Controls.Add(this.label84);
            this.groupBox8.Location = new System.Drawing.Point(40, 49);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(287, 267);
            this.groupBox8.TabIndex = 34;
            this.groupBox8.TabStop = false;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new System.Drawing.Point(16, 226);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(91, 15);
            this.label75.TabIndex = 53;
            this.label75.Text = "MGC衰减量：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(196, 222);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 21);
            this.button1.TabIndex = 52;
            this.button1.Text = "切换状态";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // textBox24
            // 
            this.textBox24.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox24.Location = new System.Drawing.Point(160, 108);
            this.textBox24.Name = "textBox24";
            this.textBox24.ReadOnly = true;
            this.textBox24.Size = new System.Drawing.Size(111, 25);
            this.textBox24.TabIndex = 51;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(15, 111);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(67, 15);
            this.label76.TabIndex = 50;
            this.label76.Text = "锁状态：";
            // 
            // textBox25
            // 
            this.textBox25.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox25.Location = new System.Drawing.Point(160, 20);
            this.textBox25.Name = "textBox25";
            this.textBox25.ReadOnly = true;
            this.textBox25.Size = new System.Drawing.Size(111, 25);
            this.textBox25.TabIndex = 49;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(15, 23);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(97, 15);
            this.label77.TabIndex = 48;
            this.label77.Text = "输出光功率：";
            // 
            // textBox26
            // 
            this.textBox26.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox26.Location = new System.Drawing.Point(160, 42);
            this.textBox26.Name = "textBox26";
            this.textBox26.ReadOnly = true;
            this.textBox26.Size = new System.Drawing.Size(111, 25);
            this.textBox26.TabIndex = 47;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(15, 45);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(82, 15);
            this.label78.TabIndex = 46;
            this.label78.Text = "偏置电流：";
            // 
            // textBox27
            // 
            this.textBox27.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox27.Location = new System.Drawing.Point(160, 196);
            this.textBox27.Name = "textBox27";
            this.textBox27.ReadOnly = true;
            this.textBox27.Size = new System.Drawing.Size(111, 25);
            this.textBox27.TabIndex = 45;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(15, 199);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(82, 15);
            this.label79.TabIndex = 44;
            this.label79.Text = "程序版本：";
            // 
            // textBox28
            // 
            this.textBox28.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox28.Location = new System.Drawing.Point(160, 174);
            this.textBox28.Name = "textBox28";
            this.textBox28.ReadOnly = true;
            this.textBox28.Size = new System.Drawing.Size(111, 25);
            this.textBox28.TabIndex = 43;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(15, 177);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(97, 15);
            this.label80.TabIndex = 42;
            this.label80.Text = "总工作时间：";
            // 
            // textBox29
            // 
            this.textBox29.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox29.Location = new System.Drawing.Point(160, 152);
            this.textBox29.Name = "textBox29";
            this.textBox29.ReadOnly = true;
            this.textBox29.Size = new System.Drawing.Size(111, 25);
            this.textBox29.TabIndex = 41;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.Location = new System.Drawing.Point(15, 155);
            this.label81.Name = "label81";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
