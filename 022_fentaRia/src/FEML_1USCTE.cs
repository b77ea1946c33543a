/*
 * Displays and edits one device's SNMP parameters. The constructor binds table columns and text
 * boxes to variables taken from the shared EML_1U_SCTESnmp.me object. Polled data arrives through
 * paraMReflash, which marshals onto the UI thread with Invoke. fillView and myinit then run
 * reFillTbParam before reFillMjParam to fill the tables and then the text boxes. Double-click
 * handlers read the variable bound to the clicked cell or box and open a value dialog. They start
 * each set request on a new thread, so the constructor's Tag bindings must be in place before any
 * edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia
{
	public partial class FEML_1USCTE : CompntDevBase
	{
		private bool isPro;

		/// <summary>
		/// Holds the single value built by tbxChanel_DoubleClick for its set thread; it is replaced
		/// on every accepted edit.
		/// </summary>
		private int[] pmSetList;

		private IContainer components;

		private Label labelModel;

		private Label label2;

		private Label label6;

		private TextBox textBoxModel;

		private TextBox textBoxSN;

		private TextBox textBoxTemp;

		private CompntParamTable cTableViewPump;

		private ColumnHeader columnHeader1;

		private ColumnHeader heOpTxLaserBiasCurrent;

		private ColumnHeader heOpTxLaserTECCurrent;

		private ColumnHeader heOpTxLaserTemp;

		private ColumnHeader heOpTxLaserOutputPower;

		private ColumnHeader heOpTxLaserWavelength;

		private CompntParamTable inputTable;

		private ColumnHeader columnHeader10;

		private Button btn_restoreParam;

		private TextBox tbxChanel;

		private Label label7;

		private TextBox textBoxSSBuChang;

		private Label label8;

		private TextBox textBoxsbs;

		private Label label3;

		private TextBox textBoxITU;

		private Label label4;

		private TextBox textBoxChannelDistance;

		private Label label5;

		private CompntParamTable DCTable;

		private ColumnHeader columnHeader11;

		private ColumnHeader columnHeader5;

		public FEML_1USCTE(ILogSevr pLogSevr, string modelName)
			: base(EML_1U_SCTESnmp.me, pLogSevr, SOLVIZATypes.OUTPUT_TRANSFEML_2U)
		{
			// Every control used below is created here, so this call must come first.
			InitializeComponent();
			// The model box stays hidden but still carries modelName.
			textBoxModel.Visible = false;
			labelModel.Visible = false;
			textBoxModel.Text = modelName;
			// Adds one column per input variable after the column created in InitializeComponent,
			// so variable j ends up at column j+1.
			for (int i = 0; i < EML_1U_SCTESnmp.me.cTbInputVariables.Length; i++)
			{
				inputTable.Columns.Add(EML_1U_SCTESnmp.me.cTbInputVariables[i].VarInfo.ParamDispText);
			}
			for (int j = 0; j < EML_1U_SCTESnmp.me.cTbInputVariables.Length; j++)
			{
				inputTable.SetColumnHeaderVariableTagInfo(j + 1, EML_1U_SCTESnmp.me.cTbInputVariables[j]);
				inputTable.Columns[j + 1].Width = 140;
			}
			// No columns are added here, so cTableViewPump must already have
			// cTbOutputVariables.Length + 1 columns, or Columns[k + 1] throws.
			for (int k = 0; k < EML_1U_SCTESnmp.me.cTbOutputVariables.Length; k++)
			{
				cTableViewPump.SetColumnHeaderVariableTagInfo(k + 1, EML_1U_SCTESnmp.me.cTbOutputVariables[k]);
				cTableViewPump.Columns[k + 1].Width = 140;
			}
			// The DC table uses columns 0 and 1 directly and copies each source variable's
			// ToValueMode onto the column variable it returns.
			VarSnmpVar columnVar = DCTable.SetColumnHeaderVariableTagInfo(0, EML_1U_SCTESnmp.me.DCVariables[0]);
			columnVar.ToValueMode = EML_1U_SCTESnmp.me.DCVariables[0].ToValueMode;
			columnVar = DCTable.SetColumnHeaderVariableTagInfo(1, EML_1U_SCTESnmp.me.DCVariables[1]);
			columnVar.ToValueMode = EML_1U_SCTESnmp.me.DCVariables[1].ToValueMode;
			// The double-click handlers cast these Tags back to VarSnmpVar to learn which variable
			// to set.
			textBoxTemp.Tag = (VarSnmpVar)EML_1U_SCTESnmp.me.pmsHashTb["heCommonTemperature"];
			tbxChanel.Tag = (VarSnmpVar)EML_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitChannelNo"];
			textBoxSSBuChang.Tag = (VarSnmpVar)EML_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitSSBuChang"];
			textBoxsbs.Tag = (VarSnmpVar)EML_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitSSBRange"];
			textBoxChannelDistance.Tag = (VarSnmpVar)EML_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitChannelDistance"];
			textBoxITU.Tag = (VarSnmpVar)EML_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitITU"];
			if (ClsLanguageExmp.isEn)
			{
				appendEn();
			}
		}

		/// <summary>
		/// Fetches fresh parameters synchronously on the calling thread. If the fetch throws or
		/// returns null, it logs the failure and leaves the view unchanged.
		/// </summary>
		private void myinit()
		{
			BaseParam pmWithModelNumber;
			try
			{
				pmWithModelNumber = EML_1U_SCTESnmp.me.getPmWithModelNumber(ParamModel.OUTPUT_TRANSFEML_2U);
			}
			catch (Exception)
			{
				Console.WriteLine("Failed to get data!");
				return;
			}
			if (pmWithModelNumber == null)
			{
				Console.WriteLine("Failed to get data!");
				return;
			}
			reFillTbParam(pmWithModelNumber);
			reFillMjParam(pmWithModelNumber);
		}

		private void reFillMjParam(BaseParam pm)
		{
			// index is incremented before each read, so majorVars[0] is skipped: temperature reads
			// index 1, channel index 2 and SBS index 3.
			int index = 0;
			// Parameters of any other type leave the text boxes untouched.
			if (pm.Type == SOLVIZATypes.DEVPARAMS)
			{
				DevParams devParams = (DevParams)pm;
				try
				{
					index++;
					textBoxTemp.Text = devParams.majorVars[index].ToDispString(devParams.majorVars[index].CurrentVarBind);
					// The seventh sub-variable is read as an integer alarm code and applied to the
					// temperature box only when its bound value reports type 2.
					if (devParams.majorVars[index].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
					{
						int nModuleAlarm = devParams.majorVars[index].subSnmpVarS[6].toInteger(devParams.majorVars[index].subSnmpVarS[6].CurrentVarBind);
						fillAlarmStatus(nModuleAlarm, textBoxTemp);
					}
					index++;
					tbxChanel.Text = devParams.majorVars[index].ToDispString(devParams.majorVars[index].CurrentVarBind);
					index++;
					textBoxsbs.Text = devParams.majorVars[index].ToDispString(devParams.majorVars[index].CurrentVarBind);
					index++;
				}
				catch (Exception)
				{
					Console.WriteLine("Failed to get data!");
				}
			}
		}

		private void reFillTbParam(BaseParam pm)
		{
			// Unlike reFillMjParam, this method does not check the type, so a non-DevParams
			// parameter makes the cast throw.
			DevParams devParams = (DevParams)pm;
			inputTable.refillTableData(1, devParams.table0);
			cTableViewPump.refillTableData(1, devParams.table1);
			// Status marking runs after both tables are refilled with data.
			refillTableStatus(devParams.table1, cTableViewPump, 4, 1);
			refillTableStatus(devParams.table0, inputTable, 1, 2);
			// These calls must follow the refill because they rewrite the freshly loaded cell
			// text.
			phraseInputTable();
			phraseLaserCTRLInTable();
			addIndexUNTABLE(inputTable);
			addIndexUNTABLE(cTableViewPump);
		}

		private void phraseLaserCTRLInTable()
		{
		}

		/// <summary>
		/// Replaces the number in column 1 of each row with "MGC" for 1 or "AGC" for 2. Other
		/// numbers stay as they are, and non-numeric text makes int.Parse throw out of the loop.
		/// </summary>
		private void phraseInputTable()
		{
			int column = 1;
			foreach (ListViewItem item in inputTable.Items)
			{
				int mode = int.Parse(item.SubItems[column].Text);
				switch (mode)
				{
				case 1:
					item.SubItems[column].Text = "MGC";
					break;
				case 2:
					item.SubItems[column].Text = "AGC";
					break;
				}
			}
		}

		public override void paraMReflash(BaseParam pm, int tabIndex)
		{
			try
			{
				// The tabIndex argument is dropped and 0 is always passed. An exception thrown
				// during Invoke is logged, not rethrown.
				Invoke(devDelegate1, new object[2] { pm, 0 });
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString() + "轮询设备参数失败");
			}
		}

		protected override void fillView(BaseParam pm, int tabIndex)
		{
			reFillTbParam(pm);
			reFillMjParam(pm);
		}

		private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
		{
			VarSnmpVar gridCellTag = (VarSnmpVar)cTableViewPump.GetGridCellTag(col, row);
			if (gridCellTag == null)
			{
				return;
			}
			// Wavelength cells are not editable from this table.
			if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxLaserWavelength"))
			{
				return;
			}
			if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxLaserOnOffControl"))
			{
				// The dialog's option list is Off first and On second, both translated.
				object[] values = new object[2]
				{
					ClsLanguageExmp.commonGet("关"),
					ClsLanguageExmp.commonGet("开")
				};
				setONOFFValueTable(subitem.Text, gridCellTag, values, row);
			}
			else
			{
				setTholdTableValue(subitem.Text, gridCellTag, row);
			}
		}

		private void textBoxTemp_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varTag = (VarSnmpVar)textBoxTemp.Tag;
			// A variable with no CurrentVarBind has no polled value yet, so nothing is edited.
			if (varTag.CurrentVarBind != null)
			{
				setTholdValue(textBoxTemp.Text, varTag);
			}
		}

		private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
		{
			VarSnmpVar gridCellTag = (VarSnmpVar)inputTable.GetGridCellTag(col, row);
			if (gridCellTag == null)
			{
				return;
			}
			IntBackInfo intBackInfo = new IntBackInfo();
			// An empty cell has no value to edit.
			if (subitem.Text.Equals(string.Empty))
			{
				return;
			}
			if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputAGCMode"))
			{
				object[] values = new object[2] { "MGC", "AGC" };
				setONOFFValueTable(subitem.Text, gridCellTag, values, row);
			}
			else if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFAGCOffset"))
			{
				if (CommonHardCoding.logoVersion != EnumLogoVersion.RALVERIO_05hui_v18_intime)
				{
					// Builds the range hint from min/max times FormatCoff. For example, minValue
					// 0, maxValue 10 and FormatCoff 1 give "[0dB,10dB]  1dB" followed by the
					// translated step word.
					intBackInfo.rString1 = "[" + gridCellTag.minValue * gridCellTag.VarInfo.FormatCoff + "dB," + gridCellTag.maxValue * gridCellTag.VarInfo.FormatCoff + "dB]  1dB" + ClsLanguageExmp.commonGet("步进");
					// Strips the unit by taking the text before the first 'd', so "3dB" becomes
					// "3". Text without a 'd' makes IndexOf return -1 and Substring throw.
					setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), gridCellTag, row, intBackInfo.rString1);
				}
				else
				{
					List<string> listPam = new List<string>
					{
						"13.73%",
						"14.54%",
						"15.40%",
						"16.32%",
						"17.29%",
						"18.31%",
						"19.39%",
						"20.54%",
						"21.76%",
						"23.05%",
						"24.42%",
						"25.87%",
						"27.40%"
					};
					// Text not found in the list gives -1, which becomes 0. Otherwise the position
					// turns 1-based.
					int selectedIndex = listPam.IndexOf(subitem.Text);
					selectedIndex++;
					using (FVarValueOnOff fVarValueOnOff = new FVarValueOnOff(intBackInfo, selectedIndex, true, listPam.ToArray()))
					{
						fVarValueOnOff.ShowDialog(this);
					}
					// isOked is read from the dialog type, not from the disposed instance.
					if (FVarValueOnOff.isOked == 1)
					{
						int valueIndex = 0;
						int[] setValues = new int[1] { 0 };
						try
						{
							// Converts the dialog's ch1 into the value sent. For example, ch1 of 3
							// gives 3*5-30 = -15.
							setValues[valueIndex] = intBackInfo.ch1 * 5 - 30;
						}
						catch (Exception)
						{
							MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
							return;
						}
						// The set runs on its own thread so the UI is not blocked. The row is
						// passed as row + 1.
						ParameterizedThreadStart start = basicSnmp.setParam;
						new Thread(start).Start(SnmpEngine.cutTableVaribaleSingle(setValues, gridCellTag, row + 1));
					}
				}
			}
			else if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFMGCAtt"))
			{
				intBackInfo.rString1 = "[" + gridCellTag.minValue * gridCellTag.VarInfo.FormatCoff + "dB," + gridCellTag.maxValue * gridCellTag.VarInfo.FormatCoff + "dB]  1dB" + ClsLanguageExmp.commonGet("步进");
				setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), gridCellTag, row, intBackInfo.rString1);
			}
			else if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFPower"))
			{
				setTholdTableValue(subitem.Text, gridCellTag, row, 1087);
			}
		}

		private void btn_restoreParam_Click(object sender, EventArgs e)
		{
			// Reloads every field from the device, discarding whatever the view currently shows.
			myinit();
		}

		private void tbxChanel_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varTag = (VarSnmpVar)tbxChanel.Tag;
			if (varTag.CurrentVarBind == null)
			{
				return;
			}
			IntBackInfo intBackInfo = new IntBackInfo();
			using (FVarValue fVarValue = new FVarValue(intBackInfo, tbxChanel.Text, isAdmin))
			{
				fVarValue.ShowDialog(this);
			}
			// A cancelled dialog sends nothing.
			if (FVarValue.isOked != 1)
			{
				return;
			}
			int valueIndex = 0;
			pmSetList = new int[1] { 0 };
			try
			{
				// Input that is not an integer shows an error, and no set is sent.
				pmSetList[valueIndex++] = int.Parse(intBackInfo.rString);
			}
			catch (Exception)
			{
				MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
				return;
			}
			ParameterizedThreadStart start = EML_1U_SCTESnmp.me.setParam;
			new Thread(start).Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, varTag));
		}

		private void textBoxSSBuChang_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varTag = (VarSnmpVar)textBoxSSBuChang.Tag;
			if (varTag.CurrentVarBind != null && !textBoxSSBuChang.Text.Equals(string.Empty))
			{
				IntBackInfo intBackInfo = new IntBackInfo();
				// Passes the number in front of the first 'k' in the displayed text.
				setDBValue(textBoxSSBuChang.Text.Substring(0, textBoxSSBuChang.Text.IndexOf('k')), varTag, intBackInfo.rString1);
			}
		}

		private void appendEn()
		{
			labelModel.Text = ClsLanguageExmp.viewGet(labelModel.Text);
			label6.Text = ClsLanguageExmp.viewGet(label6.Text);
			label7.Text = ClsLanguageExmp.viewGet(label7.Text);
			for (int i = 0; i < inputTable.Columns.Count; i++)
			{
				inputTable.Columns[i].Text = ClsLanguageExmp.viewGet(inputTable.Columns[i].Text);
			}
			for (int i = 0; i < cTableViewPump.Columns.Count; i++)
			{
				cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(cTableViewPump.Columns[i].Text);
			}
			// These two labels get fixed English text instead of going through viewGet.
			label5.Text = "Chanel inteval frequency";
			label3.Text = "SBS threshold";
		}

		private void textBoxChannelDistance_DoubleClick(object sender, EventArgs e)
		{
			VarSnmpVar varTag = (VarSnmpVar)textBoxChannelDistance.Tag;
			if (varTag.CurrentVarBind != null)
			{
				IntBackInfo intBackInfo = new IntBackInfo();
				intBackInfo.rString1 = "  only:[6，7,8]";
				// Passes the number in front of the first 'M', with a hint listing the accepted
				// values.
				setDBValue(textBoxChannelDistance.Text.Substring(0, textBoxChannelDistance.Text.IndexOf('M')), varTag, intBackInfo.rString1);
			}
		}

		private void textBoxsbs_DoubleClick(object sender, EventArgs e)
		{
			// Reads the variable from sender, so it works for any TextBox whose Tag is a
			// VarSnmpVar. It returns if the Tag is null or has no bound value.
			TextBox textBox = sender as TextBox;
			VarSnmpVar varTag = (VarSnmpVar)textBox.Tag;
			if (varTag != null && varTag.CurrentVarBind != null)
			{
				IntBackInfo intBackInfo = new IntBackInfo();
				intBackInfo.rString1 = "[13.0，20.0]dB";
				setDBValue(textBox.Text.Substring(0, textBox.Text.IndexOf('d')), varTag, intBackInfo.rString1);
			}
		}

		/// <summary>
		/// Maps the displayed dBm text to a 1-based position in the dialog's seven options;
		/// "20.0dBm" also selects position 7. Text matching none of these returns without opening
		/// the dialog.
		/// </summary>
		private void textBoxsbs_DoubleClick22(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			VarSnmpVar varTag = (VarSnmpVar)textBox.Tag;
			if (varTag != null)
			{
				IntBackInfo intBackInfo = new IntBackInfo();
				int selectedIndex = 1;
				if (textBox.Text.Equals("13.5dBm"))
				{
					selectedIndex = 1;
				}
				else if (textBox.Text.Equals("14.0dBm"))
				{
					selectedIndex = 2;
				}
				else if (textBox.Text.Equals("14.5dBm"))
				{
					selectedIndex = 3;
				}
				else if (textBox.Text.Equals("15.0dBm"))
				{
					selectedIndex = 4;
				}
				else if (textBox.Text.Equals("15.5dBm"))
				{
					selectedIndex = 5;
				}
				else if (textBox.Text.Equals("16.0dBm"))
				{
					selectedIndex = 6;
				}
				else if (textBox.Text.Equals("16.5dBm"))
				{
					selectedIndex = 7;
				}
				else
				{
					if (!textBox.Text.Equals("20.0dBm"))
					{
						return;
					}
					selectedIndex = 7;
				}
				using (FVarValueOnOff fVarValueOnOff = new FVarValueOnOff(intBackInfo, selectedIndex, true, "13.5dBm", "14dBm", "14.5dBm", "15dBm", "15.5dBm", "16dBm", "16.5dBm"))
				{
					fVarValueOnOff.ShowDialog(this);
				}
				if (FVarValueOnOff.isOked == 1)
				{
					int valueIndex = 0;
					int[] setValues = new int[1] { 0 };
					try
					{
						// Converts the dialog's ch1 into the value sent. For example, ch1 of 2
						// gives 2*5+135 = 145.
						setValues[valueIndex] = intBackInfo.ch1 * 5 + 135;
					}
					catch (Exception)
					{
						MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
						return;
					}
					ParameterizedThreadStart start = basicSnmp.setParam;
					new Thread(start).Start(SnmpEngine.cutMajorVaribaleSingle(setValues, varTag));
				}
			}
		}

		/// <summary>
		/// The form's Load handler does nothing.
		/// </summary>
		private void FTransEM_1USCTE_Load(object sender, EventArgs e)
		{
		}
	}
}
