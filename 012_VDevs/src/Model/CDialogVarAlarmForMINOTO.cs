/*
 * Dialog for editing the alarm enable bits, the dead band and the four thresholds of one SNMP
 * variable on a device, along with the variable's own value. The constructor derives one OID per
 * alarm setting from the variable's OID and queues a pool-thread GET. The GET's reply fills the
 * controls through RunOnUi, records the read values in dialoginfo and enables OK. Clicking OK
 * compares the inputs with those recorded values and puts only the differing ones into a SET. It
 * then queues ThreadPoolSetValue, which closes the dialog on success or re-enables OK with a
 * status message. The static setDeviceAuth gates the OK action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using adventnet.snmp.snmp2;
using quarania.solviza.common;

namespace VDevs.Model
{
    /// <summary>
    /// 弹出式的窗体，设备中某个变量的告警设置
    /// </summary>
    public class CDialogVarAlarmForMINOTO : Form
    {
        //告警设置的OID表示    
        private static string AlarmSatOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.3";
        /// <summary>
        /// Base OIDs for the enable bits, dead band and HIHI/HI/LO/LOLO thresholds. The constructor
        /// appends the same suffix to each: a '.', the component count of the variable's OID, then
        /// that OID's text. For example, a 9-component variable OID adds .9 followed by the OID
        /// itself.
        /// </summary>
        private static string AlarmEnOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.2";
        private static string DeadBOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.8";
        private static string HIHIOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.4";
        private static string HIOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.5";
        private static string LOOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.6";
        private static string LOLOOidStr = ".1.3.6.1.4.1.17409.1.1.1.1.7";

        //本对话框的变量
        private CVarAlarmInfo dialoginfo;

        /// <summary>
        /// 对话框用到的参数
        /// </summary>
        public class CVarAlarmInfo
        {
            /// <summary>
            /// 将要显示参数状态的设备
            /// </summary>
            public CDeviceBase Devbase;
            /// <summary>
            /// 将要设置参数的信息
            /// </summary>
            public VariableSnmpVar VarTagInfo;
            /// <summary>
            /// 告警设置使能标志的内部值
            /// </summary>
            public sbyte AlarmEn;
            /// <summary>
            /// 当前参数的内部值
            /// </summary>
            public int CurrVal;
            /// <summary>
            /// 当前参数的HIHI告警门限值
            /// </summary>
            public int HIHI;
            /// <summary>
            /// 当前参数的HI告警门限值
            /// </summary>
            public int HI;
            /// <summary>
            /// 当前参数的LO告警门限值
            /// </summary>
            public int LO;
            /// <summary>
            /// 当前参数的LOLO告警门限值
            /// </summary>
            public int LOLO;
            /// <summary>
            /// 当前参数的死区门限值
            /// </summary>
            public int DeadB;

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="dev">参数所属设备的定义</param>
            /// <param name="varinfo">参数的定义</param>
            public CVarAlarmInfo(CDeviceBase dev, VariableSnmpVar varinfo)
            {
                // Only the device and variable are set here; the alarm fields stay zero until
                // ThreadPoolCallback copies in the values read from the device.
                Devbase = dev;
                VarTagInfo = varinfo;
            }
        }

        private SnmpOID AlarmSatOid;
        /// <summary>
        /// Per-variable OIDs built in the constructor; ThreadPoolCallback reads these and
        /// buttonOK_Click writes those whose values changed.
        /// </summary>
        private SnmpOID AlarmEnOid;
        private SnmpOID DeadBOid;
        private SnmpOID HIHIOid;
        private SnmpOID HIOid;
        private SnmpOID LOOid;

        private StatusStrip statusStrip1;
        /// <summary>
        /// Shows read and write failures, agent error codes and input parse errors; the dialog
        /// never shows a message box.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabelMsg;

        /// <summary>
        /// LOLO threshold OID, read at binding index 5 and written when the LOLO box changes.
        /// </summary>
        private SnmpOID LOLOOid;

        /// <summary>
        /// 1.构造函数－－默认的
        /// </summary>
        /// <param name="dev">告警设置的变量所属的设备定义</param>
        /// <param name="varinfo">告警设置的变量定义</param>
        /// <param name="title">对话框的标题栏的后缀</param>
        /// <param name="isVarRO">设置的变量是否是只读的</param>
        public CDialogVarAlarmForMINOTO(CDeviceBase dev, VariableSnmpVar varinfo, string title, bool isVarRO)
        {
            //给对象变量赋值
            dialoginfo = new CVarAlarmInfo(dev, varinfo);

            //初始化控件的布局
            InitializeComponent();
            //显示更换标题栏
            this.Text += title;
            //禁止使用设置按钮
            this.buttonOK.Enabled = false;

            //如果变量是只读的则特殊处理
            if (isVarRO)
            {
                //变量值的文本框为只读的
                this.textBoxVariable.ReadOnly = true;
            }

            //如果上面的构造成功
            if (dialoginfo != null)
            {
                //需要格式化的参数
                if (dialoginfo.VarTagInfo.VarInfo.IsFormatEnable == true)
                {
                    //标题栏中显示单位
                    this.Text += " [单位：" + dialoginfo.VarTagInfo.VarInfo.FormatUnit + "]";
                }

                #region 构造告警门限的OID
                //当前变量的OID
                SnmpOID varOid = dialoginfo.VarTagInfo.CurrentVarBind.ObjectID;
                //当前变量的OID后缀
                String varOidStr = '.' + varOid.ToIntArray().Length.ToString() + varOid.ToString();

                //构造告警设置标志的OID
                AlarmSatOid = new SnmpOID(AlarmSatOidStr + varOidStr);
                //告警设置标志的OID赋值
                AlarmEnOid = new SnmpOID(AlarmEnOidStr + varOidStr);

                //死区门限的OID
                DeadBOid = new SnmpOID(DeadBOidStr + varOidStr);
                //HIHI门限的OID
                HIHIOid = new SnmpOID(HIHIOidStr + varOidStr);
                //HI门限的OID
                HIOid = new SnmpOID(HIOidStr + varOidStr);
                //LO门限的OID
                LOOid = new SnmpOID(LOOidStr + varOidStr);

                //LOLO门限的OID                
                LOLOOid = new SnmpOID(LOLOOidStr + varOidStr);
                #endregion

                #region 从设备上读取参数的门限值
                //启动线程获取门限
                System.Threading.ThreadPool.QueueUserWorkItem(ThreadPoolCallback, dialoginfo);
                #endregion
            }
        }
        /// <summary>
        /// Performs the same setup as the other constructor, with a device-permission value added.
        /// </summary>
        public CDialogVarAlarmForMINOTO(CDeviceBase dev, VariableSnmpVar varinfo, string title, bool isVarRO ,int setAuth)
        {
            // setDeviceAuth is static, so this value then holds for every dialog of this class,
            // including ones built later with the four-argument constructor.
            setDeviceAuth = setAuth;
            //给对象变量赋值
            dialoginfo = new CVarAlarmInfo(dev, varinfo);

            //初始化控件的布局
            InitializeComponent();
            //显示更换标题栏
            this.Text += title;
            //禁止使用设置按钮
            this.buttonOK.Enabled = false;

            //如果变量是只读的则特殊处理
            if (isVarRO)
            {
                //变量值的文本框为只读的
                this.textBoxVariable.ReadOnly = true;
            }

            //如果上面的构造成功
            if (dialoginfo != null)
            {
                //需要格式化的参数
                if (dialoginfo.VarTagInfo.VarInfo.IsFormatEnable == true)
                {
                    //标题栏中显示单位
                    this.Text += " [单位：" + dialoginfo.VarTagInfo.VarInfo.FormatUnit + "]";
                }

                #region 构造告警门限的OID
                //当前变量的OID
                SnmpOID varOid = dialoginfo.VarTagInfo.CurrentVarBind.ObjectID;
                //当前变量的OID后缀
                String varOidStr = '.' + varOid.ToIntArray().Length.ToString() + varOid.ToString();

                //构造告警设置标志的OID
                AlarmSatOid = new SnmpOID(AlarmSatOidStr + varOidStr);
                //告警设置标志的OID赋值
                AlarmEnOid = new SnmpOID(AlarmEnOidStr + varOidStr);

                //死区门限的OID
                DeadBOid = new SnmpOID(DeadBOidStr + varOidStr);
                //HIHI门限的OID
                HIHIOid = new SnmpOID(HIHIOidStr + varOidStr);
                //HI门限的OID
                HIOid = new SnmpOID(HIOidStr + varOidStr);
                //LO门限的OID
                LOOid = new SnmpOID(LOOidStr + varOidStr);

                //LOLO门限的OID                
                LOLOOid = new SnmpOID(LOLOOidStr + varOidStr);
                #endregion

                #region 从设备上读取参数的门限值
                //启动线程获取门限
                System.Threading.ThreadPool.QueueUserWorkItem(ThreadPoolCallback, dialoginfo);
                #endregion
            }
        }

        /// <summary>
        /// 清理正被使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计代码
        /// <summary>
        /// Designer controls: five threshold text boxes and four enable check boxes inside the
        /// group, with the value box and OK button below it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxLOLO;
        private System.Windows.Forms.CheckBox checkBoxLO;
        private System.Windows.Forms.CheckBox checkBoxHI;
        private System.Windows.Forms.CheckBox checkBoxHIHI;
        private System.Windows.Forms.TextBox textBoxDeadB;
        private System.Windows.Forms.TextBox textBoxLOLO;
        private System.Windows.Forms.TextBox textBoxLO;
        private System.Windows.Forms.TextBox textBoxHI;
        private System.Windows.Forms.TextBox textBoxHIHI;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxVariable;
        /// <summary>
        /// Disabled in the constructor and enabled only after a successful read or a failed write,
        /// so a click always compares against values read from the device.
        /// </summary>
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxLOLO = new System.Windows.Forms.CheckBox();
            this.checkBoxLO = new System.Windows.Forms.CheckBox();
            this.checkBoxHI = new System.Windows.Forms.CheckBox();
            this.checkBoxHIHI = new System.Windows.Forms.CheckBox();
            this.textBoxDeadB = new System.Windows.Forms.TextBox();
            this.textBoxLOLO = new System.Windows.Forms.TextBox();
            this.textBoxLO = new System.Windows.Forms.TextBox();
            this.textBoxHI = new System.Windows.Forms.TextBox();
            this.textBoxHIHI = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxVariable = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxLOLO);
            this.groupBox1.Controls.Add(this.checkBoxLO);
            this.groupBox1.Controls.Add(this.checkBoxHI);
            this.groupBox1.Controls.Add(this.checkBoxHIHI);
            this.groupBox1.Controls.Add(this.textBoxDeadB);
            this.groupBox1.Controls.Add(this.textBoxLOLO);
            this.groupBox1.Controls.Add(this.textBoxLO);
            this.groupBox1.Controls.Add(this.textBoxHI);
            this.groupBox1.Controls.Add(this.textBoxHIHI);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(16, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(455, 189);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "告警门限的设置";
            // 
            // checkBoxLOLO
            // 
            this.checkBoxLOLO.AutoSize = true;
            this.checkBoxLOLO.Location = new System.Drawing.Point(343, 116);
            this.checkBoxLOLO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxLOLO.Name = "checkBoxLOLO";
            this.checkBoxLOLO.Size = new System.Drawing.Size(91, 19);
            this.checkBoxLOLO.TabIndex = 14;
            this.checkBoxLOLO.Text = "使能LOLO";
            this.checkBoxLOLO.UseVisualStyleBackColor = true;
            // 
            // checkBoxLO
            // 
            this.checkBoxLO.AutoSize = true;
            this.checkBoxLO.Location = new System.Drawing.Point(343, 85);
            this.checkBoxLO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxLO.Name = "checkBoxLO";
            this.checkBoxLO.Size = new System.Drawing.Size(75, 19);
            this.checkBoxLO.TabIndex = 13;
            this.checkBoxLO.Text = "使能LO";
            this.checkBoxLO.UseVisualStyleBackColor = true;
            // 
            // checkBoxHI
            // 
            this.checkBoxHI.AutoSize = true;
            this.checkBoxHI.Location = new System.Drawing.Point(343, 52);
            this.checkBoxHI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxHI.Name = "checkBoxHI";
            this.checkBoxHI.Size = new System.Drawing.Size(75, 19);
            this.checkBoxHI.TabIndex = 12;
            this.checkBoxHI.Text = "使能HI";
            this.checkBoxHI.UseVisualStyleBackColor = true;
            // 
            // checkBoxHIHI
            // 
            this.checkBoxHIHI.AutoSize = true;
            this.checkBoxHIHI.Location = new System.Drawing.Point(343, 21);
            this.checkBoxHIHI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxHIHI.Name = "checkBoxHIHI";
            this.checkBoxHIHI.Size = new System.Drawing.Size(91, 19);
            this.checkBoxHIHI.TabIndex = 11;
            this.checkBoxHIHI.Text = "使能HIHI";
            this.checkBoxHIHI.UseVisualStyleBackColor = true;
            // 
            // textBoxDeadB
            // 
            this.textBoxDeadB.Location = new System.Drawing.Point(151, 144);
            this.textBoxDeadB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxDeadB.MaxLength = 8;
            this.textBoxDeadB.Name = "textBoxDeadB";
            this.textBoxDeadB.Size = new System.Drawing.Size(172, 25);
            this.textBoxDeadB.TabIndex = 10;
            // 
            // textBoxLOLO
            // 
            this.textBoxLOLO.Location = new System.Drawing.Point(151, 112);
            this.textBoxLOLO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxLOLO.MaxLength = 8;
            this.textBoxLOLO.Name = "textBoxLOLO";
            this.textBoxLOLO.Size = new System.Drawing.Size(172, 25);
            this.textBoxLOLO.TabIndex = 9;
            // 
            // textBoxLO
            // 
            this.textBoxLO.Location = new System.Drawing.Point(151, 81);
            this.textBoxLO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxLO.MaxLength = 8;
            this.textBoxLO.Name = "textBoxLO";
            this.textBoxLO.Size = new System.Drawing.Size(172, 25);
            this.textBoxLO.TabIndex = 8;
            // 
            // textBoxHI
            // 
            this.textBoxHI.Location = new System.Drawing.Point(151, 49);
            this.textBoxHI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxHI.MaxLength = 8;
            this.textBoxHI.Name = "textBoxHI";
            this.textBoxHI.Size = new System.Drawing.Size(172, 25);
            this.textBoxHI.TabIndex = 7;
            // 
            // textBoxHIHI
            // 
            this.textBoxHIHI.Location = new System.Drawing.Point(151, 18);
            this.textBoxHIHI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxHIHI.MaxLength = 8;
            this.textBoxHIHI.Name = "textBoxHIHI";
            this.textBoxHIHI.Size = new System.Drawing.Size(172, 25);
            this.textBoxHIHI.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 148);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "参数的死区门限：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 116);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "参数的LOLO门限：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 85);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "参数的LO门限：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 52);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "参数的HI门限：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "参数的HIHI门限：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 226);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 15);
            this.label6.TabIndex = 6;
            this.label6.Text = "修改参数值：";
            // 
            // textBoxVariable
            // 
            this.textBoxVariable.Location = new System.Drawing.Point(167, 222);
            this.textBoxVariable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxVariable.MaxLength = 8;
            this.textBoxVariable.Name = "textBoxVariable";
            this.textBoxVariable.Size = new System.Drawing.Size(172, 25);
            this.textBoxVariable.TabIndex = 11;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(359, 211);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(112, 45);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "确定(&OK)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMsg});
            this.statusStrip1.Location = new System.Drawing.Point(0, 286);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(493, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelMsg
            // 
            this.toolStripStatusLabelMsg.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelMsg.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelMsg.Name = "toolStripStatusLabelMsg";
            this.toolStripStatusLabelMsg.Size = new System.Drawing.Size(473, 17);
            this.toolStripStatusLabelMsg.Spring = true;
            // 
            // CDialogVarAlarmForMINOTO
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 308);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxVariable);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDialogVarAlarmForMINOTO";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置 ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 使用当前设置时的回调函数的定义
        /// </summary>
        /// <param name="state">SnmpPDU的参数</param>
        private void ThreadPoolSetValue(object state)
        {
            //如果进到线程的参数出错
            if (state == null)
            {
                //显示使用当前设置按钮
                RunOnUi(delegate { this.buttonOK.Enabled = true; });
                // OK must be re-enabled on every failure path because buttonOK_Click disabled it
                // before queuing this work.
                return;
            }
            //如果参数的类型不对
            if (state.GetType() != typeof(SnmpPDU))
            {
                //显示使用当前设置按钮
                RunOnUi(delegate { this.buttonOK.Enabled = true; });
                // A state of any other type gets the same treatment: OK comes back on and nothing
                // is sent.
                return;
            }

            //发送SNMP包并获得PDU响应
            SnmpPDU TPDU = CViewDevBase.pduSever.SyncSendSnmpPdu(state as SnmpPDU);
            //如果响应出问题
            if (TPDU == null)
            {
                // A null from SyncSendSnmpPdu is treated as a link failure; the dialog stays open
                // so the user can retry.
                RunOnUi(delegate { toolStripStatusLabelMsg.Text = "SNMP通信链路错误，设置失败！"; });
                //显示使用当前设置按钮
                RunOnUi(delegate { this.buttonOK.Enabled = true; });
                return;
            }
            //如果代理返回错误状态
            if (TPDU.Errstat != SnmpAPI.NOERROR)
            {
                // The agent's error status is shown as two hex digits, e.g. status 5 becomes "05";
                // the label and the button are updated in one UI call.
                RunOnUi(delegate { toolStripStatusLabelMsg.Text = "代理返回错误状态：" + TPDU.Errstat.ToString("X2"); this.buttonOK.Enabled = true; });
                return;
            }

            //窗体自我关闭
            RunOnUi(delegate { Close(); });
        }

        /// <summary>
        /// 在界面线程上执行对控件的操作
        /// </summary>
        /// <param name="action">要执行的操作</param>
        private void RunOnUi(MethodInvoker action)
        {
            // Invoke blocks the pool thread until the delegate has run on the UI thread, and an
            // exception thrown inside the delegate is raised again to the caller.
            // ThreadPoolCallback relies on this to catch errors raised while filling the controls.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                // Already on the UI thread, for example when called from a click handler, so the
                // delegate runs directly.
                action();
            }
        }

        /// <summary>
        /// 设置对话框开启后刷新告警门限值的回调函数的定义
        /// </summary>
        /// <param name="state">传入线程的参数</param>
        private void ThreadPoolCallback(object state)
        {
            //如果线程的参数出错
            if (state == null)
            {
                // Nothing is read and OK stays disabled, so this dialog can then write nothing.
                return;
            }
            //如果线程的传入参数出错
            if (state.GetType() != typeof(CVarAlarmInfo))
            {
                // A state of another type is ignored the same way.
                return;
            }

            //对象转换
            CVarAlarmInfo varinfo = state as CVarAlarmInfo;

            //让NetwkHelper充分开启
            Thread.Sleep(100);

            //为了捕捉所有的Snmp API调用的异常
            try
            {
                //Snmp UDP包
                SnmpPDU TPDU = new SnmpPDU();
                // The GET goes to UDP port 161 at the device address with the read community.
                // IPAddress.Parse throws on a malformed address, which lands in the catch below.
                TPDU.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(varinfo.Devbase.NetAddress), 161);
                TPDU.Command = SnmpAPI.GET_REQ_MSG;
                TPDU.Community = varinfo.Devbase.ROCommunity;
                // The order of these six bindings fixes the response indexes used below: 0 enable
                // bits, 1 dead band, 2 HIHI, 3 HI, 4 LO, 5 LOLO. Reordering them means changing
                // every GetVariable index.
                TPDU.AddNull(AlarmEnOid);
                TPDU.AddNull(DeadBOid);
                TPDU.AddNull(HIHIOid);
                TPDU.AddNull(HIOid);
                TPDU.AddNull(LOOid);
                TPDU.AddNull(LOLOOid);

                //发送SNMP包并获得PDU响应
                SnmpPDU TPDU_R = CViewDevBase.pduSever.SyncSendSnmpPdu(TPDU);
                // All reply handling and control updates run in one UI-thread call; each early
                // return inside leaves OK disabled.
                RunOnUi(delegate
                {
                //如果响应出问题
                if (TPDU_R == null)
                {
                    //显示链路已断开
                    toolStripStatusLabelMsg.Text = "SNMP通信链路已经断开";
                    return;
                }
                if (TPDU_R.Errstat != SnmpAPI.NOERROR)
                {
                    //显示代理返回的错误状态
                    toolStripStatusLabelMsg.Text = "代理返回错误状态：" + TPDU_R.Errstat.ToString("X2");
                    return;
                }
                //如果请求的长度和响应的长度不等
                if (TPDU_R.VariableBindings.Count != TPDU.VariableBindings.Count)
                {
                    // This count check guarantees that indexes 0 to 5 exist before they are read.
                    toolStripStatusLabelMsg.Text = "变量绑定列表长度错误！";
                    return;
                }

                //挂起窗口上面所有的容器控件
                this.SuspendLayout();

                //使能告警的Copy
                varinfo.AlarmEn = TPDU_R.GetVariable(0).ToBytes()[0];
                //如果LOLO使能被设置了
                if ((varinfo.AlarmEn & 1) != 0)
                {
                    // Bits of the enable byte map 1=LOLO, 2=LO, 4=HI, 8=HIHI; a byte of 0x05
                    // checks LOLO and HI. The boxes start unchecked, so only set bits need
                    // handling.
                    checkBoxLOLO.Checked = true;
                }
                //如果LO使能被设置了
                if ((varinfo.AlarmEn & 2) != 0)
                {
                    checkBoxLO.Checked = true;
                }
                //如果HI使能被设置了
                if ((varinfo.AlarmEn & 4) != 0)
                {
                    checkBoxHI.Checked = true;
                }
                //如果HIHI使能被设置了
                if ((varinfo.AlarmEn & 8) != 0)
                {
                    checkBoxHIHI.Checked = true;
                }

                //死区门限的Copy
                varinfo.DeadB = (Int32)TPDU_R.GetVariable(1).ToValue();
                // Each threshold is kept twice: the raw integer in varinfo for the change test in
                // buttonOK_Click, and the variable's formatted text, without unit, in the box.
                textBoxDeadB.Text = varinfo.VarTagInfo.ToFmtdIntWithoutUnit(TPDU_R.GetVariableBinding(1));
                //HIHI门限的Copy
                varinfo.HIHI = (Int32)TPDU_R.GetVariable(2).ToValue();
                textBoxHIHI.Text = varinfo.VarTagInfo.ToFmtdIntWithoutUnit(TPDU_R.GetVariableBinding(2));
                //HI门限的Copy
                varinfo.HI = (Int32)TPDU_R.GetVariable(3).ToValue();
                textBoxHI.Text = varinfo.VarTagInfo.ToFmtdIntWithoutUnit(TPDU_R.GetVariableBinding(3));
                //LO门限的Copy
                varinfo.LO = (Int32)TPDU_R.GetVariable(4).ToValue();
                textBoxLO.Text = varinfo.VarTagInfo.ToFmtdIntWithoutUnit(TPDU_R.GetVariableBinding(4));
                //LOLO门限的Copy
                varinfo.LOLO = (Int32)TPDU_R.GetVariable(5).ToValue();
                textBoxLOLO.Text = varinfo.VarTagInfo.ToFmtdIntWithoutUnit(TPDU_R.GetVariableBinding(5));
                //当前参数值的Copy
                varinfo.CurrVal = (Int32)varinfo.VarTagInfo.CurrentVarBind.Variable.ToValue();
                // The current value comes from the binding the dialog was given, not from this
                // GET, and is shown with the same formatting.
                textBoxVariable.Text = varinfo.VarTagInfo.ToFmtdIntWithoutUnit(varinfo.VarTagInfo.CurrentVarBind);

                //解除窗口上面挂起的容器控件
                this.ResumeLayout();
                //使能完成按钮
                buttonOK.Enabled = true;
                });
            }
            catch (Exception exc)
            {
                // Errors from the send or from the UI delegate end here. The inner try keeps a
                // failing status update from escaping the pool thread, where an unhandled
                // exception would end the process.
                try
                {
                    RunOnUi(delegate { toolStripStatusLabelMsg.Text = exc.Message; });
                }
                catch (Exception)
                {
                }
                return;
            }
        }

        /// <summary>
        /// 点击设置按钮响应的回调函数
        /// </summary>
        /// <param name="sender">触发源</param>
        /// <param name="e">事件状态</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With setDeviceAuth at 0 the click does nothing and shows no message.
            if(setDeviceAuth == 0)
            {
                return; 
            }
            //使能标志位
            sbyte AlarmEnEn = 0;
            //当前变量值
            Int32 CurrEn = 0;
            //限制的门限值
            Int32 DeadBEn = 0;
            Int32 HIHIEn = 0;
            Int32 HIEn = 0;
            Int32 LOEn = 0;
            Int32 LOLOEn = 0;

            // Any parse failure below jumps to the catch, which shows the message and sends
            // nothing.
            try
            {
                if (checkBoxLOLO.Checked == true)
                {
                    // Builds the enable byte with the bit layout read in ThreadPoolCallback:
                    // 1=LOLO, 2=LO, 4=HI, 8=HIHI. For example, LO and HIHI checked gives 0x0A.
                    AlarmEnEn = (sbyte)(AlarmEnEn | 0x01);
                }
                if (checkBoxLO.Checked == true)
                {
                    AlarmEnEn = (sbyte)(AlarmEnEn | 0x02);
                }
                if (checkBoxHI.Checked == true)
                {
                    AlarmEnEn = (sbyte)(AlarmEnEn | 0x04);
                }
                if (checkBoxHIHI.Checked == true)
                {
                    AlarmEnEn = (sbyte)(AlarmEnEn | 0x08);
                }

                //如果参数需要格式化处理
                if (dialoginfo.VarTagInfo.VarInfo.IsFormatEnable == true)
                {
                    //告警门限的特殊处理
                    DeadBEn = ConvertDoubleToInteger(textBoxDeadB.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                    // Formatted variables are entered in display units and scaled back to raw
                    // integers by FormatCoff through ConvertDoubleToInteger.
                    HIHIEn = ConvertDoubleToInteger(textBoxHIHI.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                    HIEn = ConvertDoubleToInteger(textBoxHI.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                    LOEn = ConvertDoubleToInteger(textBoxLO.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                    LOLOEn = ConvertDoubleToInteger(textBoxLOLO.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);

                    CurrEn = ConvertDoubleToInteger(textBoxVariable.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
                }
                else
                {
                    // Unformatted variables take the raw integer directly, and an empty or
                    // non-numeric box throws FormatException. MaxLength 8 keeps any digit string
                    // within Int32 range.
                    DeadBEn = Convert.ToInt32(textBoxDeadB.Text);
                    HIHIEn = Convert.ToInt32(textBoxHIHI.Text);
                    HIEn = Convert.ToInt32(textBoxHI.Text);
                    LOEn = Convert.ToInt32(textBoxLO.Text);
                    LOLOEn = Convert.ToInt32(textBoxLOLO.Text);

                    CurrEn = Convert.ToInt32(textBoxVariable.Text);
                }

                SnmpPDU TPDU = new SnmpPDU();
                // The SET uses the device's read-write community on UDP port 161.
                TPDU.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(dialoginfo.Devbase.NetAddress), 161);
                TPDU.Command = SnmpAPI.SET_REQ_MSG;
                TPDU.WriteCommunity = dialoginfo.Devbase.RWCommunity;

                //如果使能值发生变化
                if (AlarmEnEn != dialoginfo.AlarmEn)
                {
                    // The enable bits go out as a one-byte octet string, matching how ToBytes read
                    // them.
                    sbyte[] temp0 = new sbyte[1];
                    temp0[0] = AlarmEnEn;
                    TPDU.AddVariableBinding(new SnmpVarBind(AlarmEnOid, new SnmpString(temp0)));
                }
                //如果死区门限发生变化
                if (DeadBEn != dialoginfo.DeadB)
                {
                    // Each setting is bound only when it differs from the value read at open. If
                    // nothing differs, the SET carries no bindings and is still queued.
                    TPDU.AddVariableBinding(new SnmpVarBind(DeadBOid, new SnmpInt(DeadBEn)));
                }
                //如果HIHI门限发生变化
                if (HIHIEn != dialoginfo.HIHI)
                {
                    TPDU.AddVariableBinding(new SnmpVarBind(HIHIOid, new SnmpInt(HIHIEn)));
                }
                //如果HI门限发生变化
                if (HIEn != dialoginfo.HI)
                {
                    TPDU.AddVariableBinding(new SnmpVarBind(HIOid, new SnmpInt(HIEn)));
                }
                //如果LO门限发生变化
                if (LOEn != dialoginfo.LO)
                {
                    TPDU.AddVariableBinding(new SnmpVarBind(LOOid, new SnmpInt(LOEn)));
                }
                //如果LOLO门限发生变化
                if (LOLOEn != dialoginfo.LOLO)
                {
                    TPDU.AddVariableBinding(new SnmpVarBind(LOLOOid, new SnmpInt(LOLOEn)));
                }
                //如果参数发生变化
                if (CurrEn != dialoginfo.CurrVal)
                {
                    // A changed current value is written to the variable's own OID in the same SET
                    // as the alarm settings.
                    TPDU.AddVariableBinding(new SnmpVarBind(dialoginfo.VarTagInfo.CurrentVarBind.ObjectID, new SnmpInt(CurrEn)));
                }

                //禁止使用当前设置按钮
                buttonOK.Enabled = false;

                //发送应用事件和请求参数
                System.Threading.ThreadPool.QueueUserWorkItem(ThreadPoolSetValue, TPDU);
            }
            catch (Exception exc)
            {
                // OK is still enabled here, because it is disabled only after the PDU has been
                // built.
                toolStripStatusLabelMsg.Text = exc.Message;
            }
        }

        /// <summary>
        /// 将用户输入的double值按照格式化系数转化为对应的整数
        /// </summary>
        /// <param name="str">要转换的字符串</param>
        /// <param name="coff">格式化系数</param>
        /// <returns>转换后的整数值</returns>
        private int ConvertDoubleToInteger(string str, float coff)
        {
            try
            {
                double t = Convert.ToDouble(str);
                int temp;

                if (t > 0)
                {
                    // The coff/10 nudge away from zero keeps floating-point error from truncating
                    // one step low. With coff 0.1, 0.3/0.1 alone gives 2.9999…, but (0.3+0.01)/0.1
                    // is about 3.1, which casts to 3.
                    temp = (int)((t + (coff / 10d)) / coff);
                }
                else
                {
                    // Negative input is nudged the other way, because the cast truncates toward
                    // zero: -25.3 with coff 0.1 becomes about -253.1, then -253. Zero also lands
                    // here: (0-0.01)/0.1 is -0.1, which gives 0.
                    temp = (int)((t - (coff / 10d)) / coff);
                }

                return temp;
            }
            catch (Exception exc)
            {
                // Wraps the conversion error with the offending text so that buttonOK_Click's
                // catch shows which input was bad.
                throw new Exception(str + " 不是有效的数值！", exc);
            }
        }
        /// <summary>
        /// Static, so one value is shared by every dialog of this class. A value of 0 makes the OK
        /// click do nothing, and only the five-argument constructor changes it.
        /// </summary>
        public static int setDeviceAuth = 1;
    }
}
