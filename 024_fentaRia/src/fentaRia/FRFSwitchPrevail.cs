/*
 * Displays the RF switch's parameters in a WinForms panel and lets the user change some of them by
 * double-clicking. The constructor binds each text box and the input-table column to a variable
 * descriptor taken from the RFSwitchSnmpPrevail.me singleton, so that instance must exist before
 * this panel is built. paraMReflash invokes the base class delegate on the UI thread. fillView and
 * myinit each fill the input table first and then the scalar fields. Double-click handlers read
 * the descriptor back from the control's Tag and pass the current text to a base class setter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using adventnet.snmp.snmp2;
namespace fentaRia
{
	public class FRFSwitchPrevail : quarania.solviza.devBase.CompntDevBase
	{
		/// <summary>
		/// Registers the panel under the HETRUNK device group and passes the SNMP wrapper and log
		/// server straight to the base class.
		/// </summary>
		public FRFSwitchPrevail( quarania.solviza.devBase.WosBaseSnmp pWosBaseSnmp, pduItfc.LogSevr pLogSevr)
			: base(pWosBaseSnmp, pLogSevr, quarania.solviza.common.DevGroupTabPage.HETRUNK)
		{
			InitializeComponent();
			// Column 1 of the input table is tied to the single input-level column descriptor.
			cTableInput.SetColumnHeaderVariableTagInfo(1, RFSwitchSnmpPrevail.me.cInputVariables[0]);
			textBoxModel.Text = RFSwitchSnmpPrevail.me.entPhysicalDescrIndex;
			// The tags use mjVariables indexes 1 to 5. Index 0, the serial number, has no text box
			// and is only checked for a value in reFillMjParam.
			textBoxTemp.Tag = RFSwitchSnmpPrevail.me.mjVariables[1];
			textBoxheRFSwitchMode.Tag = RFSwitchSnmpPrevail.me.mjVariables[2];
			textBoxheRFSwitchControl.Tag = RFSwitchSnmpPrevail.me.mjVariables[3];
			tbxheRFSwitchChanelNo.Tag = RFSwitchSnmpPrevail.me.mjVariables[4];

			textBoxheRFSwitchInputRFLevel.Tag = RFSwitchSnmpPrevail.me.mjVariables[5];


			// Labels and column headers are designed in Chinese and are translated only when the
			// English UI is active.
			if (quarania.solviza.common.ClsLanguageExmp.isEn)
			{
				appendEn();
			}
		}
		/// <summary>
		/// Fetches the full parameter set synchronously for the TSVOA model. If the request throws
		/// or returns null, the user gets an error box and the view is not touched.
		/// </summary>
		private void myinit()
		{
			quarania.solviza.common.CDeviceParam pm;
			try
			{
				pm = RFSwitchSnmpPrevail.me.getPmWithModelNumber(quarania.solviza.common.BaseInfo.paramModel.TSVOA);
			}
			catch (Exception err)
			{
                MessageBox.Show("Failed to get Parameters!", "Error");
				return;
			}
			if (pm == null)
			{
                MessageBox.Show("Failed to get Parameters!", "Error");
				return;
			}
			this.reFillTbParam(pm);
			this.reFillMjParam(pm);
		}
		/// <summary>
		/// Walks majorParamInfo with a running index, in the same order as the constructor's tags:
		/// 0 serial number, 1 temperature, 2 mode, 3 control, 4 channel count, 5 input-level
		/// threshold. An exception anywhere in the walk shows one error box, and the fields already
		/// written keep their new text.
		/// </summary>
		private void reFillMjParam(quarania.solviza.common.CDeviceParam pm)
		{
			int myIntValue1;
			int myvovaindex = 0;
			// Only wos4000 parameters (ValtaRiaaram) are shown. Any other type leaves the view unchanged.
			if (pm.Type == quarania.solviza.common.SOLVIZATypes.wos4000)
			{
				quarania.solviza.common.ValtaRiaaram opm = (quarania.solviza.common.ValtaRiaaram)pm;
				try
				{
					// If index 0 has no value, this throws, so the catch skips every field below.
					opm.majorParamInfo[myvovaindex].CurrentVarBind.Variable.ToBytes();//assert the value is not null

					myvovaindex++;
					textBoxTemp.Text = opm.majorParamInfo[myvovaindex].ToDispString(opm.majorParamInfo[myvovaindex].CurrentVarBind);

					// Sub-variable 6 of the temperature entry carries an integer alarm state,
					// which fillAlarmStatus applies to textBoxTemp. A non-integer value leaves
					// that marking as it was.
					if (opm.majorParamInfo[myvovaindex].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType() == SnmpAPI.INTEGER)
					{
						myIntValue1 = opm.majorParamInfo[myvovaindex].subVariableSnmpVarS[6].toInteger(opm.majorParamInfo[myvovaindex].subVariableSnmpVarS[6].CurrentVarBind);
					    base.fillAlarmStatus(myIntValue1,textBoxTemp);
					}
				    myvovaindex++;
				    if (opm.majorParamInfo[myvovaindex].CurrentVarBind.Variable.GetType() == SnmpAPI.INTEGER)
				    {
					    myIntValue1 = opm.majorParamInfo[myvovaindex].toInteger(opm.majorParamInfo[myvovaindex].CurrentVarBind);
					    // Device codes map 1 to auto, 2 to manual and 3 to independent. Any other
					    // code keeps the previous text.
					    switch(myIntValue1)
					    {
						    case 1:
							    textBoxheRFSwitchMode.Text = "auto";
							    break;
						    case 2:
							    textBoxheRFSwitchMode.Text = "manual";
							    break;
						    case 3:
							    textBoxheRFSwitchMode.Text ="independent";
							    break;
						    default:
							    break;
					    }

				    }			
					myvovaindex++;
					if (opm.majorParamInfo[myvovaindex].CurrentVarBind.Variable.GetType() == SnmpAPI.INTEGER)
					{
						myIntValue1 = opm.majorParamInfo[myvovaindex].toInteger(opm.majorParamInfo[myvovaindex].CurrentVarBind);
						// Codes 1 to 6 map to the six path names. An unknown code keeps the old
						// text.
						switch(myIntValue1)
						{
						case 1:
							textBoxheRFSwitchControl.Text = "PathA";
							break;
						case 2:
							textBoxheRFSwitchControl.Text = "PathB";
							break;
						case 3:
							textBoxheRFSwitchControl.Text ="cross";
							break;
						case 4:
							textBoxheRFSwitchControl.Text = "bar";
							break;
						case 5:
							textBoxheRFSwitchControl.Text = "bothA";
							break;
						case 6:
							textBoxheRFSwitchControl.Text ="bothB";
							break;
						default:
							break;
						}

					}
					myvovaindex++;


					// The channel count and threshold are shown as ToDispString formats them,
					// without the integer type checks used above.
					tbxheRFSwitchChanelNo.Text = opm.majorParamInfo[myvovaindex].ToDispString(opm.majorParamInfo[myvovaindex].CurrentVarBind);
					myvovaindex++;
					textBoxheRFSwitchInputRFLevel.Text = opm.majorParamInfo[myvovaindex].ToDispString(opm.majorParamInfo[myvovaindex].CurrentVarBind);

				}catch(Exception e)
				{
                    MessageBox.Show("Failed to get Parameters!", "Error");
				}
			}
		}
		private void reFillTbParam(quarania.solviza.common.CDeviceParam pm)
		{
			// This cast has no type check, so a parameter that is not a ValtaRiaaram throws here.
			quarania.solviza.common.ValtaRiaaram opm=(quarania.solviza.common.ValtaRiaaram)pm;
			cTableInput.refillTableData(1, opm.table0);
			refillTableStatus(opm.table0, cTableInput, 1, 1);

			base.addIndex(cTableInput);
		}
		private void phraseRFCTRLInTable()
		{
		}
		/// <summary>
		/// Runs devDelegate1 on the UI thread with the given parameters and always with tab index
		/// 0, whatever tabIndex was passed. Any exception from Invoke or the delegate is discarded.
		/// </summary>
		public override void paraMReflash(quarania.solviza.common.CDeviceParam pm, int tabIndex)
		{
			try
			{
				this.Invoke(this.devDelegate1, new object[] { pm, 0 });
			}
			catch (Exception e)
			{
			}
		}
		protected override void fillView(quarania.solviza.common.CDeviceParam pm, int tabIndex)
		{
			this.reFillTbParam(pm);
			this.reFillMjParam(pm);
		}

		#region ReflashInfo

		#endregion
		#region controlFunction
		/// <summary>
		/// Re-reads the device through myinit. The designer sets this button invisible.
		/// </summary>
		private void btn_restoreParam_Click(object sender, EventArgs e)
		{
			this.myinit();
		}

		/// <summary>
		/// This handler is wired to textBoxheRFSwitchMode. It offers only auto and manual to
		/// setONOFFValue, so independent cannot be chosen here.
		/// </summary>
		private void textBoxheOpRxUnitWorkSetting_DoubleClick(object sender, EventArgs e)
		{
			quarania.solviza.common.VariableSnmpVar overInfo = (quarania.solviza.common.VariableSnmpVar)textBoxheRFSwitchMode.Tag;
			// A descriptor with no reading yet cannot be edited.
			if (overInfo.CurrentVarBind == null)
				return;

			object[] possibleValues = { "auto", "manual" };

			this.setONOFFValue(textBoxheRFSwitchMode.Text, overInfo, possibleValues);
		}

		private void tbxheRFSwitchChanelNo_DoubleClick(object sender, EventArgs e)
		{
			quarania.solviza.common.VariableSnmpVar overInfo = (quarania.solviza.common.VariableSnmpVar)tbxheRFSwitchChanelNo.Tag;
			if (overInfo.CurrentVarBind == null)
				return;
			this.setIntValue(tbxheRFSwitchChanelNo.Text, overInfo);
		}

		private void textBoxheRFSwitchControl_DoubleClick(object sender, EventArgs e)
		{
			quarania.solviza.common.VariableSnmpVar overInfo = (quarania.solviza.common.VariableSnmpVar)textBoxheRFSwitchControl.Tag;
			if (overInfo.CurrentVarBind == null)
				return;

			// Only PathA and PathB are offered, although the display maps six codes.
			object[] possibleValues = { "PathA", "PathB" };


			this.setONOFFValue(textBoxheRFSwitchControl.Text, overInfo, possibleValues);


		}

		/// <summary>
		/// Only non-empty cells whose descriptor label is heRFSwitchInputRFLevel can be edited. The
		/// row and an offset of 600 go to setTholdTableValue, matching the offset on the threshold
		/// descriptor.
		/// </summary>
		private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
		{
			quarania.solviza.common.VariableSnmpVar info = cTableInput.GetGridCellTag(col, row);
			if (info == null)
				return;

			if (subitem.Text.Equals(String.Empty))
				return;
			if (info.VarInfo.ParamMibLabel.Equals("heRFSwitchInputRFLevel"))
			{
				this.setTholdTableValue(subitem.Text, info, row, 600);
				return;
			}
		}

		/// <summary>
		/// Edits the switching threshold. The text must contain a 'd', because the number is cut
		/// off at the first 'd': "85.0dBuV" becomes "85.0".
		/// </summary>
		private void textBoxheRFSwitchInputRFLevel_DoubleClick(object sender, EventArgs e)
		{
			quarania.solviza.common.VariableSnmpVar overInfo = (quarania.solviza.common.VariableSnmpVar)textBoxheRFSwitchInputRFLevel.Tag;
			if (overInfo.CurrentVarBind == null)
				return;
			if (textBoxheRFSwitchInputRFLevel.Text.Equals(String.Empty))
				return;
			quarania.solviza.common.intBackInfo bI = new quarania.solviza.common.intBackInfo();
			// This range text goes to setDBValue together with the stripped number and offset 600.
			bI.rString1 = "[70，140]dBuV";

			this.setDBValue(textBoxheRFSwitchInputRFLevel.Text.Substring(0, textBoxheRFSwitchInputRFLevel.Text.IndexOf('d')),
                overInfo, bI.rString1, 600);
		}
		#endregion
		/// <summary>
		/// Replaces each label text and every table column header with the ClsLanguageExmp.viewGet
		/// lookup of its current text.
		/// </summary>
		private void appendEn()
		{
			label1.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(label1.Text);
			label6.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(label6.Text);
			label7.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(label7.Text);
			label3.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(label3.Text);
			label2.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(label2.Text);
			label8.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(label8.Text);
			for(int i=0;i<cTableInput.Columns.Count;i++)
			{
				cTableInput.Columns[i].Text = quarania.solviza.common.ClsLanguageExmp.viewGet(cTableInput.Columns[i].Text);
			}
		}

		#region CodeInit

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxModel = new System.Windows.Forms.TextBox();
			this.textBoxheRFSwitchMode = new System.Windows.Forms.TextBox();
			this.textBoxTemp = new System.Windows.Forms.TextBox();
			this.cTableInput = new quarania.solviza.devBase.CompntParamTable(this.components);
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.btn_restoreParam = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxheRFSwitchControl = new System.Windows.Forms.TextBox();
			this.tbxheRFSwitchChanelNo = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxheRFSwitchInputRFLevel = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "型号";

			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(97, 15);
			this.label3.TabIndex = 2;
			this.label3.Text = "通道切换模式";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 15);
			this.label6.TabIndex = 5;
			this.label6.Text = "模块温度";
			// 
			// textBoxModel
			// 
			this.textBoxModel.Location = new System.Drawing.Point(149, 14);
			this.textBoxModel.Name = "textBoxModel";
			this.textBoxModel.ReadOnly = true;
			this.textBoxModel.Size = new System.Drawing.Size(136, 25);
			this.textBoxModel.TabIndex = 7;
			// 
			// textBoxheRFSwitchMode
			// 
			this.textBoxheRFSwitchMode.Location = new System.Drawing.Point(149, 72);
			this.textBoxheRFSwitchMode.Name = "textBoxheRFSwitchMode";
			this.textBoxheRFSwitchMode.ReadOnly = true;
			this.textBoxheRFSwitchMode.Size = new System.Drawing.Size(136, 25);
			this.textBoxheRFSwitchMode.TabIndex = 9;
			this.textBoxheRFSwitchMode.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitWorkSetting_DoubleClick);
			// 
			// textBoxTemp
			// 
			this.textBoxTemp.Location = new System.Drawing.Point(149, 43);
			this.textBoxTemp.Name = "textBoxTemp";
			this.textBoxTemp.ReadOnly = true;
			this.textBoxTemp.Size = new System.Drawing.Size(136, 25);
			this.textBoxTemp.TabIndex = 12;

			// 
			// cTableInput
			// 
			this.cTableInput.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
			this.cTableInput.FullRowSelect = true;
			this.cTableInput.GridLines = true;
			this.cTableInput.Location = new System.Drawing.Point(15, 209);
			this.cTableInput.Name = "cTableInput";
			this.cTableInput.OwnerDraw = true;
			this.cTableInput.Size = new System.Drawing.Size(538, 99);
			this.cTableInput.TabIndex = 14;
			this.cTableInput.UseCompatibleStateImageBehavior = false;
			this.cTableInput.View = System.Windows.Forms.View.Details;
			this.cTableInput.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "输入表";
			this.columnHeader3.Width = 125;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "输入电平";
			this.columnHeader4.Width = 146;
			// 
			// btn_restoreParam
			// 
			this.btn_restoreParam.Location = new System.Drawing.Point(485, 103);
			this.btn_restoreParam.Name = "btn_restoreParam";
			this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
			this.btn_restoreParam.TabIndex = 52;
			this.btn_restoreParam.Text = "Restore";
			this.btn_restoreParam.UseVisualStyleBackColor = true;
			this.btn_restoreParam.Visible = false;
			this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 106);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 15);
			this.label2.TabIndex = 55;
			this.label2.Text = "通道选择";
			// 
			// textBoxheRFSwitchControl
			// 
			this.textBoxheRFSwitchControl.Location = new System.Drawing.Point(149, 101);
			this.textBoxheRFSwitchControl.Name = "textBoxheRFSwitchControl";
			this.textBoxheRFSwitchControl.ReadOnly = true;
			this.textBoxheRFSwitchControl.Size = new System.Drawing.Size(136, 25);
			this.textBoxheRFSwitchControl.TabIndex = 56;
			this.textBoxheRFSwitchControl.DoubleClick += new System.EventHandler(this.textBoxheRFSwitchControl_DoubleClick);
			// 
			// tbxheRFSwitchChanelNo
			// 
			this.tbxheRFSwitchChanelNo.Location = new System.Drawing.Point(149, 130);
			this.tbxheRFSwitchChanelNo.Name = "tbxheRFSwitchChanelNo";
			this.tbxheRFSwitchChanelNo.ReadOnly = true;
			this.tbxheRFSwitchChanelNo.Size = new System.Drawing.Size(136, 25);
			this.tbxheRFSwitchChanelNo.TabIndex = 60;
			this.tbxheRFSwitchChanelNo.DoubleClick += new System.EventHandler(this.tbxheRFSwitchChanelNo_DoubleClick);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 136);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(82, 15);
			this.label7.TabIndex = 59;
			this.label7.Text = "系统频道数";
			// 
			// textBoxheRFSwitchInputRFLevel
			// 
			this.textBoxheRFSwitchInputRFLevel.Location = new System.Drawing.Point(147, 161);
			this.textBoxheRFSwitchInputRFLevel.Name = "textBoxheRFSwitchInputRFLevel";
			this.textBoxheRFSwitchInputRFLevel.ReadOnly = true;
			this.textBoxheRFSwitchInputRFLevel.Size = new System.Drawing.Size(136, 25);
			this.textBoxheRFSwitchInputRFLevel.TabIndex = 67;
			this.textBoxheRFSwitchInputRFLevel.DoubleClick += new System.EventHandler(this.textBoxheRFSwitchInputRFLevel_DoubleClick);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 166);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(67, 15);
			this.label8.TabIndex = 66;
			this.label8.Text = "切换阀值";
			// 
			// FRFSwitchPrevail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.textBoxheRFSwitchInputRFLevel);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.tbxheRFSwitchChanelNo);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBoxheRFSwitchControl);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btn_restoreParam);
			this.Controls.Add(this.cTableInput);
			this.Controls.Add(this.textBoxTemp);
			this.Controls.Add(this.textBoxheRFSwitchMode);
			this.Controls.Add(this.textBoxModel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Name = "FRFSwitchPrevail";
			this.Size = new System.Drawing.Size(628, 338);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region singleFields
		private int[] pmSetList;

		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxModel;
		private System.Windows.Forms.TextBox textBoxheRFSwitchMode;
		private System.Windows.Forms.TextBox textBoxTemp;
		private quarania.solviza.devBase.CompntParamTable cTableInput;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button btn_restoreParam;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxheRFSwitchControl;
		private System.Windows.Forms.TextBox tbxheRFSwitchChanelNo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBoxheRFSwitchInputRFLevel;
		private System.Windows.Forms.Label label8;

	}



}
