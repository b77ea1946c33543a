/*
 * Reads a device's HI and LO alarm thresholds and one current value over SNMP, shows them, and
 * writes new HI and LO values back. The constructor appends the slot number to the three
 * variables' OIDs and queues a GET on the thread pool. Worker threads touch controls only by
 * posting to the SynchronizationContext captured at construction. OK stays disabled until the GET
 * succeeds. Clicking OK parses and scales the text, checks hi >= lo, and queues a SET on another
 * worker, which closes the form on success or re-enables OK on failure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using quarania.solviza.common;
using adventnet.snmp.snmp2;

namespace VDevs.Model
{
	// 告警设置。
	public class CDialogWos3kAlarm : Form
	{
		/// <summary>
		/// The GET worker fills HI, LO and CurVal only on the dialoginfo instance.
		/// </summary>
		public class CVarAlarmInfo
		{
			public CDeviceBase Devbase;
			public VariableSnmpVar VarTagInfo;
			public sbyte AlarmEn;
			public int CurVal;
			public int HIHI;
			public int HI;
			public int LO;
			public int LOLO;
			public int DeadB;
		
			public CVarAlarmInfo(CDeviceBase dev, VariableSnmpVar varinfo)
			{
				Devbase = dev;
				VarTagInfo = varinfo;
			}
		}

		/// <summary>
		/// dialoginfo's format settings are applied to all three displayed values; dialoginf1 and
		/// dialoginf2 supply the HI and LO OIDs.
		/// </summary>
		private readonly CVarAlarmInfo dialoginfo, dialoginf1, dialoginf2;
		
		/// <summary>
		/// These are fixed in the constructor and reused by both the GET and the SET.
		/// </summary>
		private readonly SnmpOID VarOid, HIOid, LOOid;

		/// <summary>
		/// Read after InitializeComponent has created the controls on this thread; every worker
		/// update goes through Post on this context.
		/// </summary>
		private readonly SynchronizationContext uiContext;

        public CDialogWos3kAlarm(CDeviceBase dev, int slot, VariableSnmpVar varinfo, VariableSnmpVar varinf1,
				VariableSnmpVar varinf2, string title, bool isVarRO,int setAuth)
		{
            // Assigns the static field, so the last dialog constructed sets it for all dialogs.
            setDeviceAuth = setAuth;
			dialoginfo = new CVarAlarmInfo(dev, varinfo);
			dialoginf1 = new CVarAlarmInfo(dev, varinf1);
			dialoginf2 = new CVarAlarmInfo(dev, varinf2);
			InitializeComponent();
			uiContext = SynchronizationContext.Current;
			Text += title;
			WosbuttonOK.Enabled = false;
			if (isVarRO) 
			{
				textBoxCurVal.ReadOnly = true;
			}
			// 要求给出HI,LO两参数定义的地址，这两个参数是一种扩展特性，
			// 因为同一张板卡可能出现在不同的槽位中，所以这些参数就是板卡在背板上的槽位
			// 组成的，可以下面给出。
			if (dialoginf1 != null) 
			{
				// For slot 3 the suffix is ".3"; the slot-qualified OID is then read back through
				// FullSnmpOid.
				dialoginf1.VarTagInfo.ExtraOidString = '.'.ToString() + slot.ToString();
				HIOid = dialoginf1.VarTagInfo.FullSnmpOid;
			}
			if (dialoginf2 != null) 
			{
				dialoginf2.VarTagInfo.ExtraOidString = '.'.ToString() + slot.ToString();
				LOOid = dialoginf2.VarTagInfo.FullSnmpOid;
			}
			if (dialoginfo != null) 
			{
				if (dialoginfo.VarTagInfo.VarInfo.IsFormatEnable == true) 
				{
					// The unit appears in the title because the text boxes hold formatted values
					// without it.
					Text += " [单位：" +  dialoginfo.VarTagInfo.VarInfo.FormatUnit + ']';
				}
				dialoginfo.VarTagInfo.ExtraOidString = '.'.ToString() + slot.ToString();
				VarOid = dialoginfo.VarTagInfo.FullSnmpOid;
			}
			// 采用线程池方式来查询告警门限参数值。
			ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadPoolCallback), dialoginfo);
		}

		#region Windows 窗体设计器生成的代码

		private StatusStrip statusStrip1;
		private TextBox textBoxCurVal;
		private Label label1;
		private ToolStripStatusLabel Wostoolstrip;
		private GroupBox WosgroupBox1;
		private Label label3;
		private Label label2;
		private TextBox WostextBoxLO;
		private TextBox WostextBoxHI;
		private Button WosbuttonOK;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        private void InitializeComponent()
        {
            this.WosgroupBox1 = new System.Windows.Forms.GroupBox();
            this.WostextBoxLO = new System.Windows.Forms.TextBox();
            this.WostextBoxHI = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.WosbuttonOK = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Wostoolstrip = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBoxCurVal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.WosgroupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // WosgroupBox1
            // 
            this.WosgroupBox1.Controls.Add(this.WostextBoxLO);
            this.WosgroupBox1.Controls.Add(this.WostextBoxHI);
            this.WosgroupBox1.Controls.Add(this.label3);
            this.WosgroupBox1.Controls.Add(this.label2);
            this.WosgroupBox1.Location = new System.Drawing.Point(12, 12);
            this.WosgroupBox1.Name = "WosgroupBox1";
            this.WosgroupBox1.Size = new System.Drawing.Size(341, 114);
            this.WosgroupBox1.TabIndex = 0;
            this.WosgroupBox1.TabStop = false;
            this.WosgroupBox1.Text = "告警门限的设置";
            // 
            // WostextBoxLO
            // 
            this.WostextBoxLO.Location = new System.Drawing.Point(150, 62);
            this.WostextBoxLO.MaxLength = 8;
            this.WostextBoxLO.Name = "WostextBoxLO";
            this.WostextBoxLO.Size = new System.Drawing.Size(130, 21);
            this.WostextBoxLO.TabIndex = 8;
            // 
            // WostextBoxHI
            // 
            this.WostextBoxHI.Location = new System.Drawing.Point(150, 24);
            this.WostextBoxHI.MaxLength = 8;
            this.WostextBoxHI.Name = "WostextBoxHI";
            this.WostextBoxHI.Size = new System.Drawing.Size(130, 21);
            this.WostextBoxHI.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "参数的LO门限：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "参数的HI门限：";
            // 
            // WosbuttonOK
            // 
            this.WosbuttonOK.Location = new System.Drawing.Point(269, 155);
            this.WosbuttonOK.Name = "WosbuttonOK";
            this.WosbuttonOK.Size = new System.Drawing.Size(84, 36);
            this.WosbuttonOK.TabIndex = 12;
            this.WosbuttonOK.Text = "确定(&OK)";
            this.WosbuttonOK.UseVisualStyleBackColor = true;
            this.WosbuttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Wostoolstrip});
            this.statusStrip1.Location = new System.Drawing.Point(0, 211);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(418, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Wostoolstrip
            // 
            this.Wostoolstrip.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.Wostoolstrip.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.Wostoolstrip.Name = "Wostoolstrip";
            this.Wostoolstrip.Size = new System.Drawing.Size(403, 17);
            this.Wostoolstrip.Spring = true;
            // 
            // textBoxCurVal
            // 
            this.textBoxCurVal.Location = new System.Drawing.Point(134, 164);
            this.textBoxCurVal.Name = "textBoxCurVal";
            this.textBoxCurVal.Size = new System.Drawing.Size(100, 21);
            this.textBoxCurVal.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "当前参数值：";
            // 
            // CDialogWos3kAlarm
            // 
            this.AcceptButton = this.WosbuttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 233);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCurVal);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.WosbuttonOK);
            this.Controls.Add(this.WosgroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDialogWos3kAlarm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置 ";
            this.WosgroupBox1.ResumeLayout(false);
            this.WosgroupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		#region 控件事件处理过程
		/// <summary>
		/// A value of 0 makes OK do nothing.
		/// </summary>
		public static int setDeviceAuth=1;
		/// <summary>
		/// Runs the SET off the UI thread; any outcome other than success re-enables OK so the user
		/// can retry.
		/// </summary>
		private void ThreadPoolSetValue(Object state)
		{
			if (state == null) 
			{
				uiContext.Post(delegate { WosbuttonOK.Enabled = true; }, null); 
				return ;
			}
			if (state.GetType() != typeof(SnmpPDU)) 
			{
				uiContext.Post(delegate { WosbuttonOK.Enabled = true; }, null); 
				return ;
			}
			// This is a blocking send; null means no reply arrived.
			SnmpPDU pdu = CViewDevBase.pduSever.SyncSendSnmpPdu((SnmpPDU)state);
			if (pdu == null) 
			{
                uiContext.Post(delegate { Wostoolstrip.Text = "SNMP通信链路错误，设置失败！"; WosbuttonOK.Enabled = true; }, null);
				return ;
			}
			if (pdu.Errstat != 0) 
			{
                // The error status is shown as two hex digits, e.g. 17 becomes "11".
                uiContext.Post(delegate { Wostoolstrip.Text = "代理返回错误状态：" + pdu.Errstat.ToString("X2"); WosbuttonOK.Enabled = true; }, null);
				return ;
			}
			uiContext.Post(delegate { Close(); }, null);
		}

		private void ThreadPoolCallback(Object state)
		{
			if (state == null)
				return ;
			if (state.GetType() != typeof(CVarAlarmInfo)) 
				return ;
			CVarAlarmInfo info = state as CVarAlarmInfo;
			// The query waits 100 ms before it starts.
			Thread.Sleep(100);
			try 
			{
				SnmpPDU pdu = new SnmpPDU();
				// The GET goes to UDP port 161 using the read-only community.
				pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(info.Devbase.NetAddress), 161);
				pdu.Command = SnmpAPI.GET_REQ_MSG;
				pdu.Community = info.Devbase.ROCommunity;
				// Binding order HI, LO, current value fixes the indices 0, 1, 2 read below.
				pdu.AddNull(HIOid);
				pdu.AddNull(LOOid);
				pdu.AddNull(VarOid);
				SnmpPDU result = CViewDevBase.pduSever.SyncSendSnmpPdu(pdu);
				if (result == null) 
				{
                    uiContext.Post(delegate { Wostoolstrip.Text = "SNMP通信链路已经断开"; }, null);
					return ;
				}
				if (result.Errstat != 0) 
				{
                    uiContext.Post(delegate { Wostoolstrip.Text = "代理返回错误状态：" + result.Errstat.ToString("X2"); }, null);
					return ;
				}
				// This check guarantees that indices 0 to 2 exist.
				if (result.VariableBindings.Count != pdu.VariableBindings.Count) 
				{
                    uiContext.Post(delegate { Wostoolstrip.Text = "变量绑定列表长度错误！"; }, null);
					return ;
				}
				// A non-integer raw value throws here and is reported by the catch below.
				info.HI = int.Parse(result.GetVariable(0).ToString());
				string hiText = info.VarTagInfo.ToFmtdIntWithoutUnit(result.GetVariableBinding(0));
				info.LO = int.Parse(result.GetVariable(1).ToString());
				string loText = info.VarTagInfo.ToFmtdIntWithoutUnit(result.GetVariableBinding(1));
				info.CurVal = int.Parse(result.GetVariable(2).ToString());
				string curText = info.VarTagInfo.ToFmtdIntWithoutUnit(result.GetVariableBinding(2));
				uiContext.Post(delegate
				{
					SuspendLayout();
					WostextBoxHI.Text = hiText;
					WostextBoxLO.Text = loText;
					textBoxCurVal.Text = curText;
					ResumeLayout();
				}, null);
			}
			catch (Exception ex)
			{
                // Returning here skips the re-enable, so a failed GET leaves OK disabled.
                uiContext.Post(delegate { Wostoolstrip.Text = ex.Message; }, null);
				return ;
			}
			// This point is reached only after all three values were parsed.
			uiContext.Post(delegate { WosbuttonOK.Enabled = true; }, null);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
            if (setDeviceAuth == 0)
                return;
			int lo = 0, hi = 0;
            try
			{
				// Formatted text is converted back to raw units. The current value is parsed only
				// for validation and is never sent.
				if (dialoginfo.VarTagInfo.VarInfo.IsFormatEnable == true) 
				{
					hi = ConvertDoubleToInteger(WostextBoxHI.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
					lo = ConvertDoubleToInteger(WostextBoxLO.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
					//验证单一参数是否有效
					ConvertDoubleToInteger(textBoxCurVal.Text, dialoginfo.VarTagInfo.VarInfo.FormatCoff);
				}
				else 
				{
					hi = Convert.ToInt32(WostextBoxHI.Text);
					lo = Convert.ToInt32(WostextBoxLO.Text);
					//验证单一参数是否有效
					Convert.ToInt32(textBoxCurVal.Text);
				}
				// Equal thresholds are accepted.
				if (hi < lo) 
				{
					MessageBox.Show("参数高门限值不能低于低门限值",
						"操作无效", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return ;
				}
				
				SnmpPDU pdu = new SnmpPDU();
				pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(dialoginfo.Devbase.NetAddress), 161);
				pdu.Command = SnmpAPI.SET_REQ_MSG;
				pdu.WriteCommunity = dialoginfo.Devbase.RWCommunity;

				// 添加变量绑定列表
				pdu.AddVariableBinding(new SnmpVarBind(HIOid, new SnmpInt(hi)));
				// Only HI and LO are written; the current-value OID is not part of the SET.
				pdu.AddVariableBinding(new SnmpVarBind(LOOid, new SnmpInt(lo)));
				// OK stays disabled while the SET runs. The worker re-enables it when no reply
				// or an error reply comes and closes the dialog otherwise.
				WosbuttonOK.Enabled = false;
				ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadPoolSetValue), pdu);
			}
			catch (Exception ex)
			{
                // Parse errors land here and OK stays enabled.
                Wostoolstrip.Text = ex.Message;
			}
		}

		/// <summary>
		/// Turns display text into a raw integer by dividing by coff after moving coff/10 away from
		/// zero, then truncating. Example: coff 0.1 and "2.5" give (2.5+0.01)/0.1 = 25.1, so 25.
		/// "-2.5" gives -25.1, so -25.
		/// </summary>
		private int ConvertDoubleToInteger(string str, float coff)
		{
			try 
			{
				double d1 = Convert.ToDouble(str);
				int ival;
				//四舍五入
				if (d1 > 0.0) 
				{
					ival = (int)((d1 + coff/10.0)/coff);
				}
				else 
				{
					// Zero takes this branch: (0-coff/10)/coff = -0.1, which truncates to 0.
					ival = (int)((d1 - coff/10.0)/coff);
				}
				return ival;
			}
			catch (Exception excep)
			{
				// Every failure is rethrown with the offending text in the message, which
				// buttonOK_Click shows in the status bar.
				throw new Exception(str + " 不是有效的数值！", excep);
			}
		}
	}
	#endregion
}
