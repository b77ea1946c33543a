/*
 * Reads and writes the alarm settings of one SNMP variable on a device through a WinForms dialog.
 * Each constructor builds seven OIDs by appending an index made from the variable's own OID to
 * fixed column prefixes, then queues a thread-pool GET. That read fills the controls and the
 * cached values in CVarAlarmInfo on the UI thread, and only then enables OK. OK compares the
 * edited fields against those cached values and queues a SET holding only the ones that differ. A
 * clean reply to the SET closes the dialog. The static setDeviceAuth decides whether OK sends
 * anything at all.
 */
using System;


namespace VDevs.Model 
{
	/// <summary>
	/// Summary description for CDialogVarAlarmForRTL.
	/// 对话框：--设置设备中变量的告警门限。
	/// </summary>
    public class CDialogVarAlarmForRTL : System.Windows.Forms.Form
    {
      
        /// <summary>
        /// Shared by the read callback, which fills the last values read from the device, and by
        /// buttonOK_Click, which compares the edited fields against them. Both touch the cached
        /// fields only on the UI thread.
        /// </summary>
        private readonly CDialogVarAlarmForRTL.CVarAlarmInfo dialoginfo;

        /// <summary>
        /// Alarm state column for this variable. It is read in the GET but never written; its value
        /// only picks the background colour of textBoxVariable.
        /// </summary>
        private readonly adventnet.snmp.snmp2.SnmpOID AlarmSatOid;

        //告警门限使能标志内容八个门限值分别为 位0-LOLO 位1-LO 位2-HI 位3-HIHI
        private readonly adventnet.snmp.snmp2.SnmpOID AlarmEnOid;

        //死区门限
        private readonly adventnet.snmp.snmp2.SnmpOID DeadBOid;

        //HIHI门限报警门限
        private readonly adventnet.snmp.snmp2.SnmpOID HIHIOid;

        //HI门限报警门限
        private readonly adventnet.snmp.snmp2.SnmpOID HIOid;

        //LO门限报警门限
        private readonly adventnet.snmp.snmp2.SnmpOID LOOid;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMsg;

        //LOLO门限报警门限
        private readonly adventnet.snmp.snmp2.SnmpOID LOLOOid;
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
        private System.Windows.Forms.Button buttonOK;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Leaves the static setDeviceAuth as it is, so OK sends nothing unless an earlier call to
        /// the other constructor set it to a nonzero value.
        /// </summary>
        public CDialogVarAlarmForRTL(CDeviceBase dev, quarania.solviza.common.VariableSnmpVar varinfo, string title,bool isVarRO)
        {
            dialoginfo = new CVarAlarmInfo(dev, varinfo);

            InitializeComponent();
            this.Text += title;

            // OK stays disabled until the read callback has stored the device values. Otherwise
            // buttonOK_Click would compare the edits against the default zeros in dialoginfo.
            buttonOK.Enabled = false;
            if (isVarRO) textBoxVariable.ReadOnly = true;
        
            if (dialoginfo != null)
            {
                if(dialoginfo.VarTagInfo.VarInfo.IsFormatEnable)
                    this.Text += " [单位："+dialoginfo.VarTagInfo.VarInfo.FormatUnit+']';

                adventnet.snmp.snmp2.SnmpOID vbOid = dialoginfo.VarTagInfo.MibDefinedOid;
                // The instance suffix is a dot, the number of components in the variable's OID,
                // then the OID's own text, so the table index is the OID prefixed by its length. A
                // 10-component OID, for example, contributes ".10" ahead of its text.
                string vbOidStr = '.' + vbOid.ToIntArray().Length.ToString() + vbOid.ToString();

                AlarmSatOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.AlarmSatOidStr + vbOidStr);
                AlarmEnOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.AlarmEnOidStr + vbOidStr);
                DeadBOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.DeadBOidStr + vbOidStr);
                HIHIOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.HIHIOidStr + vbOidStr);
                HIOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.HIOidStr + vbOidStr);
                LOOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.LOOidStr + vbOidStr);
                LOLOOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.LOLOOidStr + vbOidStr);


                // Queued only after every OID field is assigned, because ThreadPoolCallback reads
                // those fields.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ThreadPoolCallback), dialoginfo);

            }
        }
        /// <summary>
        /// 设置值对话框(设置权限根据节点的授权验证判断)
        /// </summary>
        /// <param name="setAuth"></param>
        /// <param name="dev"></param>
        /// <param name="varinfo"></param>
        /// <param name="title"></param>
        /// <param name="isVarRO"></param>
        public CDialogVarAlarmForRTL(int setAuth, CDeviceBase dev, quarania.solviza.common.VariableSnmpVar varinfo, string title, bool isVarRO)
        {
            dialoginfo = new CVarAlarmInfo(dev, varinfo);

            InitializeComponent();
            this.Text += title;

            buttonOK.Enabled = false;
            if (isVarRO) textBoxVariable.ReadOnly = true;

            if (dialoginfo != null)
            {
                if (dialoginfo.VarTagInfo.VarInfo.IsFormatEnable)
                    this.Text += " [单位：" + dialoginfo.VarTagInfo.VarInfo.FormatUnit + ']';

                adventnet.snmp.snmp2.SnmpOID vbOid = dialoginfo.VarTagInfo.MibDefinedOid;
                string vbOidStr = '.' + vbOid.ToIntArray().Length.ToString() + vbOid.ToString();

                AlarmSatOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.AlarmSatOidStr + vbOidStr);
                AlarmEnOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.AlarmEnOidStr + vbOidStr);
                DeadBOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.DeadBOidStr + vbOidStr);
                HIHIOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.HIHIOidStr + vbOidStr);
                HIOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.HIOidStr + vbOidStr);
                LOOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.LOOidStr + vbOidStr);
                LOLOOid = new adventnet.snmp.snmp2.SnmpOID(CDialogVarAlarmForRTL.LOLOOidStr + vbOidStr);


                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ThreadPoolCallback), dialoginfo);

            }
            // The field is static, so the last constructor of this kind to run sets the value for
            // every open instance of the dialog.
            CDialogVarAlarmForRTL.setDeviceAuth = setAuth;
        }
        #region snmp相关字符串定义
        /// <summary>
        /// Zero makes buttonOK_Click return at once without building or sending a request; any
        /// other value lets it proceed.
        /// </summary>
        public static int setDeviceAuth=0;//设置设备授权
        /// <summary>
        /// Column prefixes of one table that differ only in their last arc. The constructor appends
        /// the per-variable index to each of them.
        /// </summary>
        private static string AlarmSatOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.3";
        private static string AlarmEnOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.2";
        private static string DeadBOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.9";
        private static string HIHIOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.4";
        private static string HIOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.5";
        private static string LOOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.6";
        private static string LOLOOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.7";
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            // CDialogVarAlarmForRTL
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
            this.Name = "CDialogVarAlarmForRTL";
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
        /// Runs on a thread-pool thread with the SET PDU built by buttonOK_Click. Every path ends
        /// by either re-enabling OK or closing the dialog.
        /// </summary>
        private void ThreadPoolSetValue(object state)
        {
            if (state == null)
            {
                RunOnUi(delegate { buttonOK.Enabled = true; });
                return;
            }
            // The check is on the exact runtime type, so any other object is refused and only OK
            // is re-enabled.
            if (state.GetType() != typeof(adventnet.snmp.snmp2.SnmpPDU))
            {
                RunOnUi(delegate { buttonOK.Enabled = true; });
                return;
            }

            // Runs on the worker thread, so the form stays responsive while the reply is awaited.
            adventnet.snmp.snmp2.SnmpPDU rspdu = CViewDevBase.pduSever.SyncSendSnmpPdu(state as adventnet.snmp.snmp2.SnmpPDU);
            // A null response means no reply arrived, and an error status that the agent refused
            // the set. The dialog stays open and OK is re-enabled for another try. Any other
            // response closes the dialog.
            if (rspdu == null)
            {
                RunOnUi(delegate { this.toolStripStatusLabelMsg.Text = "SNMP通信链路错误，设置失败！"; buttonOK.Enabled = true; });
                return;
            }
            if (rspdu.Errstat != 0)
            {
                RunOnUi(delegate { this.toolStripStatusLabelMsg.Text = "代理返回错误状态：" + rspdu.Errstat.ToString("X2"); buttonOK.Enabled = true; });
                return;
            }

            // Close is marshalled to the UI thread because the form must be closed on the thread
            // that owns it.
            RunOnUi(delegate { this.Close(); });
        }

        /// <summary>
        /// 在界面线程上执行对控件的操作
        /// </summary>
        private void RunOnUi(System.Windows.Forms.MethodInvoker action)
        {
            // Invoke blocks the calling worker until the delegate has finished on the UI thread.
            // Code after RunOnUi therefore sees the updates already applied.
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Receives the CVarAlarmInfo queued by the constructor and returns quietly for anything
        /// else. In that case OK stays disabled.
        /// </summary>
        private void ThreadPoolCallback(object state)
        {
            if (state == null) return;
            if (state.GetType() != typeof(CVarAlarmInfo)) return;

            CVarAlarmInfo info = state as CVarAlarmInfo;

            // Waits 100 ms before building the GET request.
            System.Threading.Thread.Sleep(100);

            try
            {
                adventnet.snmp.snmp2.SnmpPDU reqpdu = new adventnet.snmp.snmp2.SnmpPDU();
                // Port 161 is the standard SNMP agent port. The read-only community is enough for
                // a GET.
                reqpdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(info.Devbase.NetAddress), 161);
                reqpdu.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
                reqpdu.Community = info.Devbase.ROCommunity;
                //分别添加以下被访问对象的标识号
                reqpdu.AddNull(AlarmEnOid);
                // The order of these seven AddNull calls fixes the binding indices 0 to 6 parsed
                // below. Reordering them would put values into the wrong controls.
                reqpdu.AddNull(DeadBOid);
                reqpdu.AddNull(HIHIOid);
                reqpdu.AddNull(HIOid);
                reqpdu.AddNull(LOOid);
                reqpdu.AddNull(LOLOOid);
                reqpdu.AddNull(AlarmSatOid);

                adventnet.snmp.snmp2.SnmpPDU rspdu = CViewDevBase.pduSever.SyncSendSnmpPdu(reqpdu);
                // All writes to info and to the controls happen inside this delegate. That keeps
                // them on the UI thread, the same thread buttonOK_Click later reads them on.
                RunOnUi(delegate
                {
                if (rspdu == null)
                {
                    this.toolStripStatusLabelMsg.Text = "SNMP通信链路已经断开";
                    return;
                }

                if (rspdu.Errstat != 0)
                {
                    this.toolStripStatusLabelMsg.Text = "代理返回错误状态：" + rspdu.Errstat.ToString("X2");
                    return;
                }
                // Matching counts guarantee that indices 0 to 6 exist before GetVariable is called
                // on them.
                if (rspdu.VariableBindings.Count != reqpdu.VariableBindings.Count)
                {
                    this.toolStripStatusLabelMsg.Text = "变量绑定列表长度错误！";
                    return;
                }

                // Paired with ResumeLayout near the end, so the many text and check updates lay
                // out only once. The early returns above run before this call.
                this.SuspendLayout();

                //  Alarm Enable
                info.AlarmEn = (System.SByte)rspdu.GetVariable(0).ToBytes()[0];
                // Uses only the first byte of the returned octet string. Bits only turn boxes on,
                // starting from the unchecked designer state. For example, 0x05 checks LOLO (bit
                // 0) and HI (bit 2).
                if ((info.AlarmEn & 0x01) != 0) this.checkBoxLOLO.Checked = true;
                if ((info.AlarmEn & 0x02) != 0) this.checkBoxLO.Checked = true;
                if ((info.AlarmEn & 0x04) != 0) this.checkBoxHI.Checked = true;
                if ((info.AlarmEn & 0x08) != 0) this.checkBoxHIHI.Checked = true;

                //Alarm DeadB
                info.DeadB = (int)rspdu.GetVariable(1).ToValue();
                // The text box shows the formatted value without its unit, while info.DeadB keeps
                // the raw integer. buttonOK_Click converts the text back to raw form before
                // comparing the two.
                this.textBoxDeadB.Text = info.VarTagInfo.ToFmtdIntWithoutUnit(rspdu.GetVariableBinding(1));

                //Alarm HIHI
                info.HIHI = (int)rspdu.GetVariable(2).ToValue();
                this.textBoxHIHI.Text = info.VarTagInfo.ToFmtdIntWithoutUnit(rspdu.GetVariableBinding(2));

                //Alarm HI
                info.HI = (int)rspdu.GetVariable(3).ToValue();
                this.textBoxHI.Text = info.VarTagInfo.ToFmtdIntWithoutUnit(rspdu.GetVariableBinding(3));

                //Alarm LO
                info.LO = (int)rspdu.GetVariable(4).ToValue();
                this.textBoxLO.Text = info.VarTagInfo.ToFmtdIntWithoutUnit(rspdu.GetVariableBinding(4));

                //Alarm LOLO
                info.LOLO = (int)rspdu.GetVariable(5).ToValue();
                this.textBoxLOLO.Text = info.VarTagInfo.ToFmtdIntWithoutUnit(rspdu.GetVariableBinding(5));

                //分析告警状态
                switch ((int)rspdu.GetVariable(6).ToValue())
                {
                    // State 1 colours the field light green, 2 or 5 red, and 3 or 4 yellow. Any
                    // other value leaves the current colour.
                    case 1:
                        this.textBoxVariable.BackColor = System.Drawing.Color.LightGreen;
                        break;
                    case 2:
                    case 5:
                        this.textBoxVariable.BackColor = System.Drawing.Color.Red;
                        break;
                    case 3:
                    case 4:
                        this.textBoxVariable.BackColor = System.Drawing.Color.Yellow;
                        break;
                }
                // The current value comes from the binding already cached in VarTagInfo, not from
                // this GET.
                info.CurrVal = (int)info.VarTagInfo.CurrentVarBind.Variable.ToValue();
                this.textBoxVariable.Text = info.VarTagInfo.ToFmtdIntWithoutUnit(info.VarTagInfo.CurrentVarBind);

                this.ResumeLayout();

                // Reached only when every check above passed. On the error paths OK stays disabled
                // and the status strip shows why.
                buttonOK.Enabled = true;
                });
            }
            catch (Exception ex)
            {
                // Covers a failure of RunOnUi itself, for example when the form's handle no longer
                // exists. The exception is dropped and the callback returns.
                try
                {
                    RunOnUi(delegate { this.toolStripStatusLabelMsg.Text = ex.Message; });
                }
                catch (Exception)
                {
                }
                return;
            }

        }
        /// <summary>
        /// Builds a SET from the dialog's controls on the UI thread and hands it to
        /// ThreadPoolSetValue. Parse errors are shown in the status strip and leave OK enabled.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (CDialogVarAlarmForRTL.setDeviceAuth == 0) return;
            System.SByte setAlarmEn = 0;
            int setCurrVal = 0;
            int setDeadB = 0;
            int setHIHI = 0;
            int setHI = 0;
            int setLO = 0;
            int setLOLO = 0;

            try
            {
                // Uses the same bit layout the read decodes: 0x01 LOLO, 0x02 LO, 0x04 HI, 0x08
                // HIHI. Unchecked boxes leave their bit clear.
                if (this.checkBoxLOLO.Checked) setAlarmEn |= 0x01;
                if (this.checkBoxLO.Checked) setAlarmEn |= 0x02;
                if (this.checkBoxHI.Checked) setAlarmEn |= 0x04;
                if (this.checkBoxHIHI.Checked) setAlarmEn |= 0x08;

                // With formatting enabled, entered values are scaled back to raw integers through
                // the format coefficient. Without it, Convert.ToInt32 needs plain integer text and
                // throws on decimal input, which the catch below reports.
                bool dev = dialoginfo.VarTagInfo.VarInfo.IsFormatEnable;
                if (dev)
                {
                    float coff = dialoginfo.VarTagInfo.VarInfo.FormatCoff;
                    setDeadB = ConvertDoubleToInteger(this.textBoxDeadB.Text, coff);
                    setHIHI = ConvertDoubleToInteger(this.textBoxHIHI.Text, coff);
                    setHI = ConvertDoubleToInteger(this.textBoxHI.Text, coff);
                    setLO = ConvertDoubleToInteger(this.textBoxLO.Text, coff);
                    setLOLO = ConvertDoubleToInteger(this.textBoxLOLO.Text, coff);
                    setCurrVal = ConvertDoubleToInteger(this.textBoxVariable.Text, coff);
                }
                else
                {
                    setDeadB = System.Convert.ToInt32(this.textBoxDeadB.Text);
                    setHIHI = System.Convert.ToInt32(this.textBoxHIHI.Text);
                    setHI = System.Convert.ToInt32(this.textBoxHI.Text);
                    setLO = System.Convert.ToInt32(this.textBoxLO.Text);
                    setLOLO = System.Convert.ToInt32(this.textBoxLOLO.Text);
                    setCurrVal = System.Convert.ToInt32(this.textBoxVariable.Text);
                }

                //组合SNMP-->PDU
                adventnet.snmp.snmp2.SnmpPDU reqpdu = new adventnet.snmp.snmp2.SnmpPDU();
                reqpdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(dialoginfo.Devbase.NetAddress), 161);
                reqpdu.Command = adventnet.snmp.snmp2.SnmpAPI.SET_REQ_MSG;
                // A SET uses the read-write community, unlike the read-only community used by the
                // GET.
                reqpdu.WriteCommunity = dialoginfo.Devbase.RWCommunity;

                //内容八个门限值分别为 位0-LOLO 位1-LO 位2-HI 位3-HIHI
                if (setAlarmEn != dialoginfo.AlarmEn)
                {
                    reqpdu.AddVariableBinding(new adventnet.snmp.snmp2.SnmpVarBind(AlarmEnOid, new adventnet.snmp.snmp2.SnmpString(new System.SByte[] { setAlarmEn })));
                }

                //死区门限
                if (setDeadB != dialoginfo.DeadB)
                {
                    reqpdu.AddVariableBinding(new adventnet.snmp.snmp2.SnmpVarBind(DeadBOid, new adventnet.snmp.snmp2.SnmpInt(setDeadB)));
                }

                //HIHI门限报警门限
                if (setHIHI != dialoginfo.HIHI)
                {
                    reqpdu.AddVariableBinding(new adventnet.snmp.snmp2.SnmpVarBind(HIHIOid, new adventnet.snmp.snmp2.SnmpInt(setHIHI)));
                }
                //HI门限报警门限
                if (setHI != dialoginfo.HI)
                {
                    reqpdu.AddVariableBinding(new adventnet.snmp.snmp2.SnmpVarBind(HIOid, new adventnet.snmp.snmp2.SnmpInt(setHI)));
                }
                //LO门限报警门限
                if (setLO != dialoginfo.LO)
                {
                    reqpdu.AddVariableBinding(new adventnet.snmp.snmp2.SnmpVarBind(LOOid, new adventnet.snmp.snmp2.SnmpInt(setLO)));
                }

                //LOLO门限报警门限
                if (setLOLO != dialoginfo.LOLO)
                {
                    reqpdu.AddVariableBinding(new adventnet.snmp.snmp2.SnmpVarBind(LOLOOid, new adventnet.snmp.snmp2.SnmpInt(setLOLO)));
                }

                //设置现在值
                if (setCurrVal != dialoginfo.CurrVal)
                {
                    // The current value is written to the variable's own OID, not to one of the
                    // alarm table columns.
                    reqpdu.AddVariableBinding(new adventnet.snmp.snmp2.SnmpVarBind(dialoginfo.VarTagInfo.CurrentVarBind.ObjectID,
                        new adventnet.snmp.snmp2.SnmpInt(setCurrVal)));
                }

                // Disabled here and re-enabled by ThreadPoolSetValue on failure. On success the
                // dialog closes instead.
                buttonOK.Enabled = false;

                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ThreadPoolSetValue), reqpdu);
            }
            catch (System.Exception err)
            {
                // Reached before OK is disabled, so the user can correct the field and press OK
                // again.
                this.toolStripStatusLabelMsg.Text = err.Message ;
                return;
            }

        }

        /// <summary>
        /// Pushes the value away from zero by a tenth of coff, divides by coff and truncates. For
        /// example, "12.34" with coff 0.1 gives 12.35 / 0.1 ≈ 123.5, which becomes 123, and "-2.5"
        /// with coff 0.5 gives -2.55 / 0.5 = -5.1, which becomes -5. Zero takes the second branch
        /// and yields 0.
        /// </summary>
        private int ConvertDoubleToInteger(string str, float coff)
        {
            try
            {
                double d = System.Convert.ToDouble(str);
                int ret;
                if (d > 0)
                {
                   ret = (int)(((double)((d + (coff / 10.0))) / (double)coff));
                }
                else
                {
                    ret = (int)(((double)((d - (coff / 10.0))) / (double)coff));
                }
                return ret;
            }
            catch (System.Exception err)
            {
                // Any parse failure is rethrown with the offending text in the message and the
                // original exception as the inner one. buttonOK_Click shows that message in the
                // status strip.
                throw new System.Exception(str + " 不是有效的数值！", err);
            }
        }
        
        /// <summary>
        /// Holds the device and variable the dialog works on, plus the raw unscaled values from the
        /// last successful read. buttonOK_Click uses those values as the baseline for deciding what
        /// to send.
        /// </summary>
        public class CVarAlarmInfo
        {
            public quarania.solviza.common.VariableSnmpVar VarTagInfo;

            public CDeviceBase Devbase;

            public System.SByte AlarmEn;

            //当前值
            public int CurrVal;

            public int HIHI;

            public int HI;

            public int LO;

            public int LOLO;

            public int DeadB;

            public CVarAlarmInfo(CDeviceBase dev, quarania.solviza.common.VariableSnmpVar varinfo)
            {
                Devbase = dev;
                VarTagInfo = varinfo;
            }

        }

    }
}
