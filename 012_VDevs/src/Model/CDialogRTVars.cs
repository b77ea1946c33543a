/*
 * Shows a modal window that polls one SNMP integer variable from an agent and plots it live, plus
 * a small three-way selection dialog. In CDialogRTVars a UI timer draws the most recent sample
 * into an offscreen bitmap and then queues a thread-pool GET for the next one. The worker and the
 * timer share lastSampleValue and isvalueok, so each tick plots the value fetched after the
 * previous tick. IntegerVarChart keeps a 20-slot ring of samples and rescales the plot to their
 * current range. CDialogTriState maps a value of 1 to 3 onto a combo box and reports the choice
 * back through RetValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;

namespace VDevs.Model
{
	public class CDialogRTVars : Form
	{
		/// <summary>
		/// Draws a grid, curve, axis labels and average for the last 20 samples; each DrawChart
		/// call stores one sample, so the call count sets the curve length.
		/// </summary>
		public class IntegerVarChart
		{
			private const int MaxSampleNum = 20;

			private const int MaxVBlocks = 8;

			private int width;

			private int height;

			private float MaxValue = 5f;

			private float MinValue;

			private float[] Values = new float[20];

			private Point[] valpoints = new Point[20];

			private int HBlockStep;

			private int VBlockStep;

			private int curindex;

			private bool loopover;

			/// <summary>
			/// With the dialog's 640x210 chart area, HBlockStep = 640 / 20 = 32 px per sample and
			/// VBlockStep = 210 / 8 = 26 px per grid row.
			/// </summary>
			public IntegerVarChart(int wid, int hgt)
			{
				width = wid;
				height = hgt;
				HBlockStep = width / 20;
				VBlockStep = height / 8;
			}

			public void DrawChart(Graphics gs, float val)
			{
				int num = 0;
				for (int i = 0; i < 20; i++)
				{
					gs.DrawLine(Pens.DarkGreen, num, 20, num, height + 20);
					num += HBlockStep;
				}
				num = 0;
				for (int j = 0; j < 9; j++)
				{
					gs.DrawLine(Pens.DarkGreen, 0, num + 20, width, num + 20);
					num += VBlockStep;
				}
				Values[curindex] = val;
				val = MinValue;
				MinValue = MaxValue;
				MaxValue = val;
				if (!loopover)
				{
					if (curindex > 0)
					{
						// Before the ring wraps, only slots 0..curindex hold samples, so the scan
						// stops there.
						for (int k = 0; k < curindex + 1; k++)
						{
							if (Values[k] > MaxValue)
							{
								MaxValue = Values[k];
							}
							if (Values[k] < MinValue)
							{
								MinValue = Values[k];
							}
						}
					}
				}
				else
				{
					for (int l = 0; l < 20; l++)
					{
						if (Values[l] > MaxValue)
						{
							MaxValue = Values[l];
						}
						if (Values[l] < MinValue)
						{
							MinValue = Values[l];
						}
					}
				}
				float num2 = 0f;
				float num3 = MaxValue - MinValue;
				if (!loopover)
				{
					if (curindex > 0)
					{
						for (int m = 0; m < curindex + 1; m++)
						{
							valpoints[m].X = m * HBlockStep;
							valpoints[m].Y = GetYPoint(num3, Values[m]);
							num2 += Values[m];
						}
						// DrawCurve gets a copy holding just the filled points, because the unused
						// tail of valpoints would still be at (0,0).
						Point[] array = new Point[curindex + 1];
						Array.Copy(valpoints, array, curindex + 1);
						num2 /= curindex + 1;
						gs.DrawCurve(Pens.Lime, array);
					}
					else
					{
						// With only one sample, no curve is drawn and the range collapses to that
						// value, so GetYPoint later takes its zero-band branch.
						MinValue = Values[0];
						MaxValue = Values[0];
						num2 += Values[0];
					}
				}
				else
				{
					// After wrapping, the oldest sample sits at curindex+1, so points are laid out
					// from there to 19 and then from 0 to curindex. For example, curindex 4 gives
					// the order 5..19, then 0..4.
					int num4 = 0;
					for (int n = curindex + 1; n < 20; n++)
					{
						valpoints[num4].X = num4 * HBlockStep;
						valpoints[num4].Y = GetYPoint(num3, Values[n]);
						num2 += Values[n];
						num4++;
					}
					for (int num5 = 0; num5 < curindex + 1; num5++)
					{
						valpoints[num4].X = num4 * HBlockStep;
						valpoints[num4].Y = GetYPoint(num3, Values[num5]);
						num2 += Values[num5];
						num4++;
					}
					num2 /= 20f;
					gs.DrawCurve(Pens.Lime, valpoints);
				}
				// Nine labels step down from MaxValue by range/8, one on each horizontal grid
				// line.
				float num6 = num3 / 8f;
				float num7 = MaxValue;
				for (int num8 = 0; num8 < 9; num8++)
				{
					gs.DrawString(num7.ToString("F"), SystemFonts.SmallCaptionFont, Brushes.Red, 2f, num8 * VBlockStep - 6 + 20);
					num7 -= num6;
				}
				num7 = 0f;
				// The time labels advance 0.5 per column, which equals the 500 ms timer interval
				// expressed in seconds.
				for (int num9 = 0; num9 < 20; num9++)
				{
					gs.DrawString(num7.ToString("F1"), SystemFonts.SmallCaptionFont, Brushes.Yellow, num9 * HBlockStep, height + 2 + 20);
					num7 += 0.5f;
				}
				gs.DrawString("average=" + num2.ToString("F"), SystemFonts.SmallCaptionFont, Brushes.Pink, width / 2, 0f);
				// curindex advances only after drawing, so during the draw it indexes the slot
				// that was just written.
				curindex++;
				if (curindex >= 20)
				{
					curindex = 0;
					loopover = true;
				}
			}

			/// <summary>
			/// Maps a value to a pixel row. For example, with min 0, max 10, value 5 and height
			/// 210, the fraction is 0.5 and 210 - 105 = 105, plus the 20 px offset gives 125. The
			/// result is clamped to rows 0..height-1 before the offset is added.
			/// </summary>
			private int GetYPoint(float band, float val)
			{
				if (band != 0f)
				{
					band = (val - MinValue) / band;
				}
				else
				{
					band = 0.5f;
				}
				int num = (int)(band * (float)height);
				num = height - num;
				if (num < 0)
				{
					num = 0;
				}
				else if (num >= height)
				{
					num = height - 1;
				}
				return num + 20;
			}
		}

		/// <summary>
		/// Top margin of the plot, which leaves room for the average text drawn at y = 0.
		/// </summary>
		public const int OffsetY = 20;

		private PictureBox pictureBoxChart;

		private Bitmap interbmp;

		private System.Windows.Forms.Timer timerLoop;

		private IntegerVarChart varChart;

		private Button buttonStop;

		private Label labelSystime;

		private readonly SnmpPDU OutVarPdu;

		private readonly SnmpOID VarOid;

		public static bool RTVarsEn;

		public static Form amppMAIN;

		private Button buttonSaveChart;

		private Label labelSaveChart;

		private readonly float VarCoff;

		private IContainer components;

		private float lastSampleValue;

		private bool isvalueok;

		private string ipaddrstr = string.Empty;

		private static string rtvarsimgpath = Application.StartupPath + "\\realtimevars";

		/// <summary>
		/// Builds a GET request to UDP port 161 with a null-valued binding for the OID. The chart
		/// height is 40 px smaller than the picture box to fit the top margin and the time labels
		/// below.
		/// </summary>
		public CDialogRTVars(SnmpOID varoid, IPAddress agentip, string community, float coff)
		{
			InitializeComponent();
			if (quarania.solviza.common.ClsLanguageExmp.isEn)
			{
				appendEn();
			}
			Text = Text + " [" + varoid.ToString() + ']';
			VarCoff = coff;
			VarOid = varoid;
			ipaddrstr = agentip.ToString();
			OutVarPdu = new SnmpPDU();
			OutVarPdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
			OutVarPdu.Command = SnmpAPI.GET_REQ_MSG;
			OutVarPdu.Community = community;
			OutVarPdu.AddNull(varoid);
			interbmp = new Bitmap(pictureBoxChart.Width, pictureBoxChart.Height);
			varChart = new IntegerVarChart(pictureBoxChart.Width, pictureBoxChart.Height - 40);
			timerLoop.Enabled = true;
		}

		/// <summary>
		/// Stops polling so that no new samples are drawn once the dialog is closing.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			timerLoop.Enabled = false;
		}

		/// <summary>
		/// Returns false without showing anything unless RTVarsEn is set. Otherwise it blocks until
		/// the modal dialog, owned by amppMAIN, is closed.
		/// </summary>
		public static bool ShowRTVarsDialog(SnmpOID varoid, IPAddress agentip, string community, float coff)
		{
			if (RTVarsEn)
			{
				using (CDialogRTVars cDialogRTVars = new CDialogRTVars(varoid, agentip, community, coff))
				{
					cDialogRTVars.ShowDialog(amppMAIN);
				}
				return true;
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
			if (interbmp != null)
			{
				interbmp.Dispose();
			}
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			pictureBoxChart = new System.Windows.Forms.PictureBox();
			timerLoop = new System.Windows.Forms.Timer(components);
			buttonStop = new System.Windows.Forms.Button();
			labelSystime = new System.Windows.Forms.Label();
			buttonSaveChart = new System.Windows.Forms.Button();
			labelSaveChart = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)pictureBoxChart).BeginInit();
			SuspendLayout();
			pictureBoxChart.BackColor = System.Drawing.Color.Black;
			pictureBoxChart.Location = new System.Drawing.Point(16, 15);
			pictureBoxChart.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			pictureBoxChart.MinimumSize = new System.Drawing.Size(640, 250);
			pictureBoxChart.Name = "pictureBoxChart";
			pictureBoxChart.Size = new System.Drawing.Size(640, 250);
			pictureBoxChart.TabIndex = 0;
			pictureBoxChart.TabStop = false;
			timerLoop.Interval = 500;
			timerLoop.Tick += new System.EventHandler(timerLoop_Tick);
			buttonStop.Location = new System.Drawing.Point(540, 338);
			buttonStop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			buttonStop.Name = "buttonStop";
			buttonStop.Size = new System.Drawing.Size(117, 42);
			buttonStop.TabIndex = 1;
			buttonStop.Text = "停止采集";
			buttonStop.UseVisualStyleBackColor = true;
			buttonStop.Click += new System.EventHandler(buttonStop_Click);
			labelSystime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			labelSystime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			labelSystime.Location = new System.Drawing.Point(17, 280);
			labelSystime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labelSystime.Name = "labelSystime";
			labelSystime.Size = new System.Drawing.Size(639, 27);
			labelSystime.TabIndex = 2;
			labelSystime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			buttonSaveChart.Location = new System.Drawing.Point(385, 338);
			buttonSaveChart.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			buttonSaveChart.Name = "buttonSaveChart";
			buttonSaveChart.Size = new System.Drawing.Size(128, 42);
			buttonSaveChart.TabIndex = 3;
			buttonSaveChart.Text = "保存图表";
			buttonSaveChart.UseVisualStyleBackColor = true;
			buttonSaveChart.Click += new System.EventHandler(buttonSaveChart_Click);
			labelSaveChart.AutoEllipsis = true;
			labelSaveChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			labelSaveChart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			labelSaveChart.Location = new System.Drawing.Point(17, 325);
			labelSaveChart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labelSaveChart.Name = "labelSaveChart";
			labelSaveChart.Size = new System.Drawing.Size(339, 67);
			labelSaveChart.TabIndex = 4;
			labelSaveChart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(673, 408);
			Controls.Add(labelSaveChart);
			Controls.Add(buttonSaveChart);
			Controls.Add(labelSystime);
			Controls.Add(buttonStop);
			Controls.Add(pictureBoxChart);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CDialogRTVars";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "实时参数采集分析";
			((System.ComponentModel.ISupportInitialize)pictureBoxChart).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Only a sample flagged by the worker is drawn. Clearing the flag first keeps the same
		/// value from being plotted twice when a fetch fails or is slow.
		/// </summary>
		private void timerLoop_Tick(object sender, EventArgs e)
		{
			if (isvalueok)
			{
				isvalueok = false;
				using (Graphics graphics = Graphics.FromImage(interbmp))
				{
					graphics.Clear(Color.Black);
					varChart.DrawChart(graphics, lastSampleValue);
				}
				labelSystime.Text = DateTime.Now.ToString();
				// The same bitmap is redrawn each time and reassigned here, so the picture box
				// shows the latest frame.
				pictureBoxChart.Image = interbmp;
			}
			ThreadPool.QueueUserWorkItem(GetVarThread);
		}

		/// <summary>
		/// Runs on a thread-pool thread. A null reply or an exception leaves isvalueok false, so
		/// the next tick skips drawing. The raw integer is multiplied by VarCoff to give the
		/// plotted value.
		/// </summary>
		private void GetVarThread(object state)
		{
			try
			{
				SnmpPDU snmpPDU = CViewDevBase.pduSever.SyncSendSnmpPdu(OutVarPdu);
				if (snmpPDU == null)
				{
					return;
				}
				SnmpVar variable = snmpPDU.GetVariable(VarOid);
				int num = (int)variable.ToValue();
				lastSampleValue = VarCoff * (float)num;
				isvalueok = true;
			}
			catch (Exception ex)
			{
				Console.Write(ex.Source);
			}
		}

		/// <summary>
		/// Toggles polling, and the caption shows the action the next click will take.
		/// </summary>
		private void buttonStop_Click(object sender, EventArgs e)
		{
			timerLoop.Enabled = !timerLoop.Enabled;
			if (timerLoop.Enabled)
			{
				buttonStop.Text = (quarania.solviza.common.ClsLanguageExmp.isEn ? "Stop" : "停止采集");
			}
			else
			{
				buttonStop.Text = (quarania.solviza.common.ClsLanguageExmp.isEn ? "Start" : "启动采集");
			}
		}

		private void buttonSaveChart_Click(object sender, EventArgs e)
		{
			// The timer's enabled state is captured here and restored at the end, whatever the
			// save outcome.
			bool enabled = timerLoop.Enabled;
			if (interbmp != null)
			{
				try
				{
					// The file name is built from the agent address and a timestamp, and it is
					// shown in the label even if the user cancels the folder choice.
					string text = ipaddrstr + '[' + DateTime.Now.ToString("yyyy-MM-dd hh-mm-ss") + ']' + ".jpg";
					labelSaveChart.Text = text;
					FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
					folderBrowserDialog.Description = (quarania.solviza.common.ClsLanguageExmp.isEn ? "Select Path" : "选择导出目录");
					DialogResult dialogResult = folderBrowserDialog.ShowDialog(this);
					if (dialogResult == DialogResult.OK)
					{
						try
						{
							string text2 = folderBrowserDialog.SelectedPath;
							text2 = text2 + "\\" + text;
							interbmp.Save(text2);
							MessageBox.Show(text2, "OK");
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.ToString(), "Failed");
						}
					}
				}
				catch (Exception ex2)
				{
					MessageBox.Show(ex2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			timerLoop.Enabled = enabled;
		}

		private void appendEn()
		{
			Text = "Real time parameter analysis";
			Text = "Real time parameter analysis";
			buttonSaveChart.Text = "Save chart";
			buttonStop.Text = "Stop";
		}
	}
	public class CDialogTriState : Form
	{
		private int retValueRef;

		private ComboBox comboBox1;

		private Label label1;

		private IContainer components;

		private Button DialogButton;

		/// <summary>
		/// Keeps the value passed to the constructor, even an out-of-range one, unless OK is
		/// clicked.
		/// </summary>
		public int RetValue => retValueRef;

		public CDialogTriState(string title, int value)
		{
			InitializeComponent();
			retValueRef = value;
			Text = title;
			// An out-of-range value selects the first item, while retValueRef keeps the value as
			// passed.
			if (value <= 0 || value > 3)
			{
				value = 1;
			}
			comboBox1.SelectedIndex = value - 1;
		}

		private void DialogButton_Click(object sender, EventArgs e)
		{
			// Combo indexes 0..2 map back to the values 1..3.
			retValueRef = comboBox1.SelectedIndex + 1;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DialogButton = new System.Windows.Forms.Button();
			comboBox1 = new System.Windows.Forms.ComboBox();
			label1 = new System.Windows.Forms.Label();
			SuspendLayout();
			DialogButton.Location = new System.Drawing.Point(245, 41);
			DialogButton.Name = "DialogButton";
			DialogButton.Size = new System.Drawing.Size(78, 19);
			DialogButton.TabIndex = 2;
			DialogButton.Text = "&OK";
			DialogButton.UseVisualStyleBackColor = true;
			DialogButton.Click += new System.EventHandler(DialogButton_Click);
			comboBox1.FormattingEnabled = true;
			comboBox1.Items.AddRange(new object[3] { "无衰减", "-6dB衰减", "高衰减" });
			comboBox1.Location = new System.Drawing.Point(109, 41);
			comboBox1.Name = "comboBox1";
			comboBox1.Size = new System.Drawing.Size(121, 20);
			comboBox1.TabIndex = 3;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 44);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(89, 12);
			label1.TabIndex = 4;
			label1.Text = "三态开关状态：";
			AcceptButton = DialogButton;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(335, 93);
			Controls.Add(label1);
			Controls.Add(comboBox1);
			Controls.Add(DialogButton);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CDialogTriState";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
