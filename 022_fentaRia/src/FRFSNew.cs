/*
 * A WinForms panel shows an RF switch's readings and lets the user edit some of them. The
 * constructor binds each text box's Tag to a major variable of RFSSnmplNew.me, and binds column 1
 * of the input table to the first input variable. fillView and myinit both fill the table first
 * and then the text boxes from a parameter set. The double-click handlers read the bound variable
 * back from the Tag and pass the box text to inherited setters. They return early while that
 * variable has no CurrentVarBind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia
{
	public class FRFSNew : CompntDevBase
	{
		private int[] pmSetList;

		private IContainer components;

		private Label label1;

		private Label label3;

		private Label label6;

		private TextBox textBoxModel;

		private TextBox textBoxheRFSwitchMode;

		private TextBox textBoxTemp;

		private CompntParamTable cTableInput;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private Button btn_restoreParam;

		private Label label2;

		private TextBox textBoxheRFSwitchControl;

		private TextBox tbxheRFSwitchChanelNo;

		private Label label7;

		private TextBox textBoxheRFSwitchInputRFLevel;

		private Label label8;

		private Label label4;

		private TextBox tbxheRFSwitchChanelNoB;

		public FRFSNew(ILogSevr pLogSevr, SOLVIZATypes p_scteWosType, string modelName)
			: base(RFSSnmplNew.me, pLogSevr, SOLVIZATypes.SCTE_WOS)
		{
			// InitializeComponent must run first, because the Tag and Text assignments below need
			// the controls to exist.
			InitializeComponent();
			cTableInput.SetColumnHeaderVariableTagInfo(1, RFSSnmplNew.me.cInputVariables[0]);
			// Tag indices 1 to 6 follow the order that reFillMjParam reads majorVars, so each box
			// edits the variable it displays.
			textBoxTemp.Tag = RFSSnmplNew.me.mjVariables[1];
			textBoxheRFSwitchMode.Tag = RFSSnmplNew.me.mjVariables[2];
			textBoxheRFSwitchControl.Tag = RFSSnmplNew.me.mjVariables[3];
			tbxheRFSwitchChanelNo.Tag = RFSSnmplNew.me.mjVariables[4];
			textBoxheRFSwitchInputRFLevel.Tag = RFSSnmplNew.me.mjVariables[5];
			tbxheRFSwitchChanelNoB.Tag = RFSSnmplNew.me.mjVariables[6];
			textBoxModel.Text = modelName;
			if (ClsLanguageExmp.isEn)
			{
				appendEn();
			}
		}

		/// <summary>
		/// Fetches the SCT1000 parameter set. On an exception or a null result it writes a console
		/// message and leaves the view as it is; otherwise it refills the view the same way
		/// fillView does.
		/// </summary>
		private void myinit()
		{
			BaseParam baseParam;
			try
			{
				baseParam = RFSSnmplNew.me.getPmWithModelNumber(ParamModel.SCT1000);
			}
			catch (Exception)
			{
				Console.WriteLine("Failed to get data!");
				return;
			}
			if (baseParam == null)
			{
				Console.WriteLine("Failed to get data!");
			}
			else
			{
				reFillTbParam(baseParam);
				reFillMjParam(baseParam);
			}
		}

		private void reFillMjParam(BaseParam pm)
		{
			int num = 0;
			// Only wos4000 parameters fill the fields; any other type is skipped silently.
			if (pm.Type == SOLVIZATypes.wos4000)
			{
				DevParams devParams = (DevParams)pm;
				// Any exception stops the sequence, so boxes after the failing step keep their old
				// text.
				try
				{
					// The post-increment touches index 0 and leaves num at 1. The boxes then read
					// indices 1 (temperature), 2 (mode), 3 (control), 4 (channel A), 5 (input
					// level) and 6 (channel B).
					devParams.majorVars[num++].CurrentVarBind.Variable.ToBytes();
					textBoxTemp.Text = devParams.majorVars[num].ToDispString(devParams.majorVars[num].CurrentVarBind);
					// When sub-variable 6 of the temperature variable holds type code 2, its
					// integer value is passed to fillAlarmStatus for the temperature box.
					if (devParams.majorVars[num].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
					{
						int alarmStatus = devParams.majorVars[num].subSnmpVarS[6].toInteger(devParams.majorVars[num].subSnmpVarS[6].CurrentVarBind);
						fillAlarmStatus(alarmStatus, textBoxTemp);
					}
					num++;
					if (devParams.majorVars[num].CurrentVarBind.Variable.GetType() == 2)
					{
						int num2 = devParams.majorVars[num].toInteger(devParams.majorVars[num].CurrentVarBind);
						int num3 = num2;
						// Only values 1 to 4 are mapped; any other value leaves the previous mode
						// text in place.
						switch (num3)
						{
						case 1:
							textBoxheRFSwitchMode.Text = "FORCEtoA";
							break;
						case 2:
							textBoxheRFSwitchMode.Text = "FORCEtoB";
							break;
						case 3:
							textBoxheRFSwitchMode.Text = "A_Prority";
							break;
						case 4:
							textBoxheRFSwitchMode.Text = "B_Prority";
							break;
						}
					}
					num++;
					if (devParams.majorVars[num].CurrentVarBind.Variable.GetType() == 2)
					{
						int num4 = devParams.majorVars[num].toInteger(devParams.majorVars[num].CurrentVarBind);
						int num5 = num4;
						// Values 1 to 6 are mapped; any other value keeps the old control text.
						switch (num5)
						{
						case 1:
							textBoxheRFSwitchControl.Text = "PathA";
							break;
						case 2:
							textBoxheRFSwitchControl.Text = "PathB";
							break;
						case 3:
							textBoxheRFSwitchControl.Text = "cross";
							break;
						case 4:
							textBoxheRFSwitchControl.Text = "bar";
							break;
						case 5:
							textBoxheRFSwitchControl.Text = "bothA";
							break;
						case 6:
							textBoxheRFSwitchControl.Text = "bothB";
							break;
						}
					}
					num++;
					tbxheRFSwitchChanelNo.Text = devParams.majorVars[num].ToDispString(devParams.majorVars[num].CurrentVarBind);
					num++;
					textBoxheRFSwitchInputRFLevel.Text = devParams.majorVars[num].ToDispString(devParams.majorVars[num].CurrentVarBind);
					num++;
					tbxheRFSwitchChanelNoB.Text = devParams.majorVars[num].ToDispString(devParams.majorVars[num].CurrentVarBind);
				}
				catch (Exception)
				{
					Console.WriteLine("Failed to get data!");
				}
			}
		}

		/// <summary>
		/// Column 1 is filled from table0 before refillTableStatus runs over the same rows and
		/// addIndex is called on the table.
		/// </summary>
		private void reFillTbParam(BaseParam pm)
		{
			DevParams devParams = (DevParams)pm;
			cTableInput.refillTableData(1, devParams.table0);
			refillTableStatus(devParams.table0, cTableInput, 1, 1);
			addIndex(cTableInput);
		}

		private void phraseRFCTRLInTable()
		{
		}

		/// <summary>
		/// Invoke runs devDelegate1 on the control's UI thread, always with tab index 0. Any
		/// exception, including one from Invoke itself, is swallowed.
		/// </summary>
		public override void paraMReflash(BaseParam pm, int tabIndex)
		{
			try
			{
				Invoke(base.devDelegate1, pm, 0);
			}
			catch (Exception)
			{
			}
		}

		protected override void fillView(BaseParam pm, int tabIndex)
		{
			reFillTbParam(pm);
			reFillMjParam(pm);
		}

		private void btn_restoreParam_Click(object sender, EventArgs e)
		{
			myinit();
		}

		/// <summary>
		/// The four choices passed to setONOFFValue are the same names that reFillMjParam writes
		/// for mode values 1 to 4.
		/// </summary>
		private void textBoxheOpRxUnitWorkSetting_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varSnmpVar = (VarSnmpVar)textBoxheRFSwitchMode.Tag;
			if (varSnmpVar.CurrentVarBind == null)
			{
				return;
			}
			object[] array = new object[4]
			{
				"FORCEtoA",
				"FORCEtoB",
				"A_Prority",
				"B_Prority"
			};
			setONOFFValue(textBoxheRFSwitchMode.Text, varSnmpVar, array);
		}

		private void tbxheRFSwitchChanelNo_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varSnmpVar = (VarSnmpVar)tbxheRFSwitchChanelNo.Tag;
			if (varSnmpVar.CurrentVarBind == null)
			{
				return;
			}
			setIntValue(tbxheRFSwitchChanelNo.Text, varSnmpVar);
		}

		private void textBoxheRFSwitchControl_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varSnmpVar = (VarSnmpVar)textBoxheRFSwitchControl.Tag;
			if (varSnmpVar.CurrentVarBind == null)
			{
				return;
			}
			// Only the first two control names are offered as choices, although the display can
			// show six.
			object[] array = new object[2]
			{
				"PathA",
				"PathB"
			};
			setONOFFValue(textBoxheRFSwitchControl.Text, varSnmpVar, array);
		}

		/// <summary>
		/// Returns for untagged or empty cells. Only cells bound to heRFSwitchInputRFLevel are
		/// edited, and they pass their row and 600 to setTholdTableValue.
		/// </summary>
		private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
		{
			VarSnmpVar gridCellTag = (VarSnmpVar)cTableInput.GetGridCellTag(col, row);
			if (gridCellTag == null)
			{
				return;
			}
			if (subitem.Text.Equals(string.Empty))
			{
				return;
			}
			if (gridCellTag.VarInfo.ParamMibLabel.Equals("heRFSwitchInputRFLevel"))
			{
				setTholdTableValue(subitem.Text, gridCellTag, row, 600);
			}
		}

		private void textBoxheRFSwitchInputRFLevel_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varSnmpVar = (VarSnmpVar)textBoxheRFSwitchInputRFLevel.Tag;
			if (varSnmpVar.CurrentVarBind == null)
			{
				return;
			}
			// The displayed text is cut before its first 'd'. For example, "95dBuV" sends "95",
			// together with the range text shown to the user.
			if (!textBoxheRFSwitchInputRFLevel.Text.Equals(string.Empty))
			{
				IntBackInfo intBackInfo = new IntBackInfo();
				intBackInfo.rString1 = "[70，140]dBuV";
				setDBValue(textBoxheRFSwitchInputRFLevel.Text.Substring(0, textBoxheRFSwitchInputRFLevel.Text.IndexOf('d')), varSnmpVar, intBackInfo.rString1, 600);
			}
		}

		/// <summary>
		/// Each label listed here and every table column header is replaced by its viewGet lookup.
		/// </summary>
		private void appendEn()
		{
			label1.Text = ClsLanguageExmp.viewGet(label1.Text);
			label6.Text = ClsLanguageExmp.viewGet(label6.Text);
			label7.Text = ClsLanguageExmp.viewGet(label7.Text);
			label3.Text = ClsLanguageExmp.viewGet(label3.Text);
			label2.Text = ClsLanguageExmp.viewGet(label2.Text);
			label8.Text = ClsLanguageExmp.viewGet(label8.Text);
			for (int i = 0; i < cTableInput.Columns.Count; i++)
			{
				cTableInput.Columns[i].Text = ClsLanguageExmp.viewGet(cTableInput.Columns[i].Text);
			}
		}

		private void textBoxTemp_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varSnmpVar = (VarSnmpVar)textBoxTemp.Tag;
			if (varSnmpVar.CurrentVarBind == null)
			{
				return;
			}
			setTholdValue(textBoxTemp.Text, varSnmpVar);
		}

		private void tbxheRFSwitchChanelNoB_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varSnmpVar = (VarSnmpVar)tbxheRFSwitchChanelNoB.Tag;
			if (varSnmpVar.CurrentVarBind == null)
			{
				return;
			}
			setIntValue(tbxheRFSwitchChanelNoB.Text, varSnmpVar);
		}

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base class release
		/// its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates, positions and adds every control, and wires the Restore click, the double-click
		/// handlers and the table's cell double-click; the Restore button starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			label1 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			textBoxModel = new System.Windows.Forms.TextBox();
			textBoxheRFSwitchMode = new System.Windows.Forms.TextBox();
			textBoxTemp = new System.Windows.Forms.TextBox();
			cTableInput = new quarania.solviza.devBase.CompntParamTable(components);
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			columnHeader4 = new System.Windows.Forms.ColumnHeader();
			btn_restoreParam = new System.Windows.Forms.Button();
			label2 = new System.Windows.Forms.Label();
			textBoxheRFSwitchControl = new System.Windows.Forms.TextBox();
			tbxheRFSwitchChanelNo = new System.Windows.Forms.TextBox();
			label7 = new System.Windows.Forms.Label();
			textBoxheRFSwitchInputRFLevel = new System.Windows.Forms.TextBox();
			label8 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			tbxheRFSwitchChanelNoB = new System.Windows.Forms.TextBox();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 16);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(37, 15);
			label1.TabIndex = 0;
			label1.Text = "型号";
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(12, 76);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(97, 15);
			label3.TabIndex = 2;
			label3.Text = "通道切换模式";
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(12, 46);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(67, 15);
			label6.TabIndex = 5;
			label6.Text = "模块温度";
			textBoxModel.Location = new System.Drawing.Point(149, 14);
			textBoxModel.Name = "textBoxModel";
			textBoxModel.ReadOnly = true;
			textBoxModel.Size = new System.Drawing.Size(136, 25);
			textBoxModel.TabIndex = 7;
			textBoxheRFSwitchMode.Location = new System.Drawing.Point(149, 72);
			textBoxheRFSwitchMode.Name = "textBoxheRFSwitchMode";
			textBoxheRFSwitchMode.ReadOnly = true;
			textBoxheRFSwitchMode.Size = new System.Drawing.Size(136, 25);
			textBoxheRFSwitchMode.TabIndex = 9;
			textBoxheRFSwitchMode.DoubleClick += new System.EventHandler(textBoxheOpRxUnitWorkSetting_DoubleClick);
			textBoxTemp.Location = new System.Drawing.Point(149, 43);
			textBoxTemp.Name = "textBoxTemp";
			textBoxTemp.ReadOnly = true;
			textBoxTemp.Size = new System.Drawing.Size(136, 25);
			textBoxTemp.TabIndex = 12;
			textBoxTemp.DoubleClick += new System.EventHandler(textBoxTemp_DoubleClick);
			cTableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[2]
			{
				columnHeader3,
				columnHeader4
			});
			cTableInput.FullRowSelect = true;
			cTableInput.GridLines = true;
			cTableInput.Location = new System.Drawing.Point(15, 209);
			cTableInput.Name = "cTableInput";
			cTableInput.OwnerDraw = true;
			cTableInput.Size = new System.Drawing.Size(538, 99);
			cTableInput.TabIndex = 14;
			cTableInput.UseCompatibleStateImageBehavior = false;
			cTableInput.View = System.Windows.Forms.View.Details;
			cTableInput.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(cTableViewPump_GridCellDoubleClick);
			columnHeader3.Text = "输入表";
			columnHeader3.Width = 125;
			columnHeader4.Text = "输入电平";
			columnHeader4.Width = 146;
			btn_restoreParam.Location = new System.Drawing.Point(485, 63);
			btn_restoreParam.Name = "btn_restoreParam";
			btn_restoreParam.Size = new System.Drawing.Size(68, 28);
			btn_restoreParam.TabIndex = 52;
			btn_restoreParam.Text = "Restore";
			btn_restoreParam.UseVisualStyleBackColor = true;
			btn_restoreParam.Visible = false;
			btn_restoreParam.Click += new System.EventHandler(btn_restoreParam_Click);
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 106);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(67, 15);
			label2.TabIndex = 55;
			label2.Text = "通道选择";
			textBoxheRFSwitchControl.Enabled = false;
			textBoxheRFSwitchControl.Location = new System.Drawing.Point(149, 101);
			textBoxheRFSwitchControl.Name = "textBoxheRFSwitchControl";
			textBoxheRFSwitchControl.ReadOnly = true;
			textBoxheRFSwitchControl.Size = new System.Drawing.Size(136, 25);
			textBoxheRFSwitchControl.TabIndex = 56;
			textBoxheRFSwitchControl.DoubleClick += new System.EventHandler(textBoxheRFSwitchControl_DoubleClick);
			tbxheRFSwitchChanelNo.Location = new System.Drawing.Point(149, 130);
			tbxheRFSwitchChanelNo.Name = "tbxheRFSwitchChanelNo";
			tbxheRFSwitchChanelNo.ReadOnly = true;
			tbxheRFSwitchChanelNo.Size = new System.Drawing.Size(136, 25);
			tbxheRFSwitchChanelNo.TabIndex = 60;
			tbxheRFSwitchChanelNo.DoubleClick += new System.EventHandler(tbxheRFSwitchChanelNo_DoubleClick);
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(12, 136);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(90, 15);
			label7.TabIndex = 59;
			label7.Text = "系统频道数A";
			textBoxheRFSwitchInputRFLevel.Location = new System.Drawing.Point(147, 161);
			textBoxheRFSwitchInputRFLevel.Name = "textBoxheRFSwitchInputRFLevel";
			textBoxheRFSwitchInputRFLevel.ReadOnly = true;
			textBoxheRFSwitchInputRFLevel.Size = new System.Drawing.Size(136, 25);
			textBoxheRFSwitchInputRFLevel.TabIndex = 67;
			textBoxheRFSwitchInputRFLevel.DoubleClick += new System.EventHandler(textBoxheRFSwitchInputRFLevel_DoubleClick);
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(12, 166);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(67, 15);
			label8.TabIndex = 66;
			label8.Text = "切换阀值";
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(302, 140);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(90, 15);
			label4.TabIndex = 68;
			label4.Text = "系统频道数B";
			tbxheRFSwitchChanelNoB.Location = new System.Drawing.Point(417, 133);
			tbxheRFSwitchChanelNoB.Name = "tbxheRFSwitchChanelNoB";
			tbxheRFSwitchChanelNoB.ReadOnly = true;
			tbxheRFSwitchChanelNoB.Size = new System.Drawing.Size(136, 25);
			tbxheRFSwitchChanelNoB.TabIndex = 69;
			tbxheRFSwitchChanelNoB.DoubleClick += new System.EventHandler(tbxheRFSwitchChanelNoB_DoubleClick);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoScroll = true;
			base.Controls.Add(tbxheRFSwitchChanelNoB);
			base.Controls.Add(label4);
			base.Controls.Add(textBoxheRFSwitchInputRFLevel);
			base.Controls.Add(label8);
			base.Controls.Add(tbxheRFSwitchChanelNo);
			base.Controls.Add(label7);
			base.Controls.Add(textBoxheRFSwitchControl);
			base.Controls.Add(label2);
			base.Controls.Add(btn_restoreParam);
			base.Controls.Add(cTableInput);
			base.Controls.Add(textBoxTemp);
			base.Controls.Add(textBoxheRFSwitchMode);
			base.Controls.Add(textBoxModel);
			base.Controls.Add(label6);
			base.Controls.Add(label3);
			base.Controls.Add(label1);
			base.Name = "FRFSNew";
			base.Size = new System.Drawing.Size(628, 338);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
