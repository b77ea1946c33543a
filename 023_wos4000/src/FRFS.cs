/*
 * Shows one RF switch module's SNMP parameters and sends operator edits back to the device. The
 * `RFSSnmp` instance published in `RFSSnmp.me` must already exist when this control is
 * constructed. The constructor ties the text boxes and table columns to that instance's variables.
 * A refresh, either through `myinit` or the `paraMReflash`/`fillView` path, takes a
 * `ValtaRiaaram`, fills the output table and then the scalar boxes. Double-click handlers read the
 * bound variable from a control's `Tag` or from a table cell, show an edit dialog, and run
 * `RFSSnmp.me.setParam` on a new thread so the UI is not blocked during the set.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace wos4000
{
	/// <summary>
	/// FRFS 的摘要说明。
	/// </summary>
	public class FRFS : CompntDevBase
	{
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label6;
		private TextBox textBoxModel;
		private TextBox textBoxSN;
		private TextBox textBoxheRFSwitchMode;
		private TextBox textBoxheRFSwitchControl;
		private TextBox textBoxTemp;
		private CompntParamTable cTableOutput;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private Button btn_restoreParam;
		private ColumnHeader columnHeader1;
		/// <summary>
		/// Holds the single value for the next set request. Each edit handler allocates a fresh
		/// one-element array and then overwrites element 0.
		/// </summary>
		int[] pmSetList = null;
		private TextBox textBoxheRFSwitchState;
		private Label label5;
		private TextBox textBoxheRFSwitchBothInputStatus;
		private Label label7;

		/// <summary>
		/// Table column 0 is left unbound, because `addIndex` fills it with row numbers. Index 0 of
		/// `mjVariables` is the serial number, which `reFillMjParam` decodes directly, so it gets
		/// no `Tag`. The double-click handlers cast these `Tag` values back to `VariableSnmpVar`.
		/// </summary>
		public FRFS(WosBaseSnmp pWosBaseSnmp, pduItfc.LogSevr pLogSevr):base( pWosBaseSnmp, pLogSevr)
		{
			//
			// Windows Form 设计器支持所必需的
			//
			InitializeComponent();

			//分别设置table的列头上各个参数绑定到哪个Snmp的VariableSnmpVar上
			cTableOutput.SetColumnHeaderVariableTagInfo(1, RFSSnmp.me.cOutputVariables[0]);
			cTableOutput.SetColumnHeaderVariableTagInfo(2, RFSSnmp.me.cOutputVariables[1]);
			cTableOutput.SetColumnHeaderVariableTagInfo(3, RFSSnmp.me.cOutputVariables[2]);
		

			//把不需要自动刷新的参数，直接绑定到相应的VariableSnmpVar上
			this.textBoxModel.Text = RFSSnmp.me.entPhysicalDescrIndex;
			
			this.textBoxTemp.Tag = RFSSnmp.me.mjVariables[1];
			this.textBoxheRFSwitchMode.Tag = RFSSnmp.me.mjVariables[2];
			this.textBoxheRFSwitchControl.Tag = RFSSnmp.me.mjVariables[3];
			this.textBoxheRFSwitchState.Tag = RFSSnmp.me.mjVariables[4];
			this.textBoxheRFSwitchBothInputStatus.Tag = RFSSnmp.me.mjVariables[5];
		}

		/// <summary>
		/// Fetches the parameters synchronously and refills the view. A thrown error and a null
		/// result both end in the same error box, and neither one changes any display. Only the
		/// Restore button calls it, and that button is created hidden.
		/// </summary>
		private void myinit()
		{
			CDeviceParam pmR;
		
			

			try
			{
			//首先把所有的参数都取到后，再显示
			//大类参数
				pmR = RFSSnmp.me.getPmWithModelNumber(BaseInfo.paramModel.RFSWITCH);
				
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
				return;

			}
			//刷新各个显示参数//分类别刷新
			if(pmR != null)
			{
				this.reFillTbParam(pmR);
				this.reFillMjParam(pmR);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
			}
		}
		/// <summary>
		/// Does nothing unless `pm.Type` is `wos4000`. Index `i` steps through `majorParamInfo` in
		/// the order `RFSSnmp` builds `mjVariables`: serial, temperature, mode, control, state,
		/// both-input status. Reordering either side shifts every field. An integer outside a
		/// switch's cases leaves that box's previous text in place. An exception part-way through
		/// shows an error box and leaves the later boxes unchanged.
		/// </summary>
		private void reFillMjParam(CDeviceParam pm)
		{
			int iTmp;
			int i = 0;
			if(pm.Type == SOLVIZATypes.wos4000)
			{
				ValtaRiaaram wosPm=(ValtaRiaaram)pm;
				try
				{
					sbyte[] bTemp;
					//通用模块信息
					bTemp = wosPm.majorParamInfo[i].CurrentVarBind.Variable.ToBytes();
					// The serial number is passed as raw bytes and turned into text by `getWosSN`,
					// not by `ToDispString`.
					this.textBoxSN.Text = getWosSN(bTemp);
					i++;
					//温度
					this.textBoxTemp.Text = wosPm.majorParamInfo[i].ToDispString(wosPm.majorParamInfo[i].CurrentVarBind);
					// fillAlarmStatus runs only when sub-variable 6 came back as an INTEGER. Any
					// other type skips it.
					if(wosPm.majorParamInfo[i].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType()==SnmpAPI.INTEGER )
					{
						iTmp = wosPm.majorParamInfo[i].subVariableSnmpVarS[6].toInteger(wosPm.majorParamInfo[i].subVariableSnmpVarS[6].CurrentVarBind);
						fillAlarmStatus(iTmp, this.textBoxTemp);
					}
					i++;						
					//开关模式
					if(wosPm.majorParamInfo[i].CurrentVarBind.Variable.GetType()==SnmpAPI.INTEGER)
					{
						
						iTmp = wosPm.majorParamInfo[i].toInteger(wosPm.majorParamInfo[i].CurrentVarBind);
						switch( iTmp)
						{
								
							case 1:
								this.textBoxheRFSwitchMode.Text = "自动";
								break;
							case 2:
								this.textBoxheRFSwitchMode.Text = "手动";
								break;
							default:								
								break;
						}
					}
					i++;
					//开关控制
					if(wosPm.majorParamInfo[i].CurrentVarBind.Variable.GetType()==SnmpAPI.INTEGER)
					{
						iTmp = wosPm.majorParamInfo[i].toInteger(wosPm.majorParamInfo[i].CurrentVarBind);
						switch( iTmp)
						{
								
							case 1:
								this.textBoxheRFSwitchControl.Text = "A路";
								break;
							case 2:
								this.textBoxheRFSwitchControl.Text = "B路";							
								break;
							default:								
								break;
						}
					}
					i++;
					//开关状态
					if(wosPm.majorParamInfo[i].CurrentVarBind.Variable.GetType()==SnmpAPI.INTEGER)
					{
						iTmp = wosPm.majorParamInfo[i].toInteger(wosPm.majorParamInfo[i].CurrentVarBind);
						switch( iTmp)
						{
								
							case 1:
								this.textBoxheRFSwitchState.Text = "pathA";
								break;
							case 2:
								this.textBoxheRFSwitchState.Text = "pathB";
								break;
							case 3:
								this.textBoxheRFSwitchState.Text = "cross";
								break;
							case 4:
								this.textBoxheRFSwitchState.Text = "bar";
								break;
							case 5:
								this.textBoxheRFSwitchState.Text = "bothA";
								break;
							case 6:
								this.textBoxheRFSwitchState.Text = "bothB";
								break;
							default:								
								break;
						}
					}
					i++;
					//输入电平状态
					if(wosPm.majorParamInfo[i].CurrentVarBind.Variable.GetType()==SnmpAPI.INTEGER)
					{
						iTmp = wosPm.majorParamInfo[i].toInteger(wosPm.majorParamInfo[i].CurrentVarBind);
						switch( iTmp)
						{
								
							case 1:
								this.textBoxheRFSwitchBothInputStatus.Text = "正常";
								break;
							case 2:
								this.textBoxheRFSwitchBothInputStatus.Text = "异常";							
								break;
							default:								
								break;
						}
					}
				}
				catch(Exception  ex)
				{
					System.Windows.Forms.MessageBox.Show("获取参数失败", "错误");
				} 
			}
		}
		/// <summary>
		/// Fills table columns 1 to 3 from `table1`. The status column is translated next, while it
		/// still holds the raw integers. Row numbers are added last.
		/// </summary>
		private void reFillTbParam(CDeviceParam pm)
		{
			//把参数按表刷新起来
			ValtaRiaaram wosPm=(ValtaRiaaram)pm;
			this.cTableOutput.refillTableData(1, 3, wosPm.table1);
			phraseRFCTRLInTable();

			addIndex(this.cTableOutput);

		}
	/// <summary>
	/// Rewrites column 3 (input status) in place. 1 becomes 正常, and 2 becomes 异常 on a dark red
	/// background. Any other number stays as digits. Each cell must parse as an integer.
	/// </summary>
	private void phraseRFCTRLInTable()
	{
		int j = 3;
		int iTmp;
		foreach (ListViewItem lvi in this.cTableOutput.Items)
		{
			iTmp = Int32.Parse(lvi.SubItems[j].Text);
			switch (iTmp)
			{
				case 1:
					lvi.SubItems[j].Text = "正常";
					break;
				case 2:
					lvi.SubItems[j].Text = "异常";
					lvi.SubItems[j].BackColor = Color.DarkRed;
					break;
				
			}

		}
	}
	/// <summary>
	/// Can be called from a background thread, so the refresh is marshalled onto the UI thread with
	/// `Invoke`. The tab index is always passed as 0, whatever the caller supplied. Exceptions from
	/// the invoke are swallowed.
	/// </summary>
	public override void paraMReflash(CDeviceParam pm, int tabIndex)
	{

		try
		{
			Invoke(this.devDelegate1, new object[] {pm, 0});
		}
		catch(Exception ex)
		{
		}
	}

		/// <summary>
		/// The table is refilled before the scalar fields, the same order `myinit` uses.
		/// </summary>
		protected override void fillView(CDeviceParam pm, int tabIndex)
		{
			reFillTbParam(pm);
			reFillMjParam(pm);
		}


		private void btn_restoreParam_Click(object sender, EventArgs e)
		{
			myinit();
		}

		/// <summary>
		/// Edits the switch mode. Any text other than 自动, including an empty box, is offered to the
		/// dialog as current value 2.
		/// </summary>
		private void textBoxheOpRxUnitWorkSetting_DoubleClick(object sender, EventArgs e)
		{
			VariableSnmpVar tVar = (VariableSnmpVar)this.textBoxheRFSwitchMode.Tag;
			// No value has been read yet, so there is nothing to edit.
			if(tVar.CurrentVarBind == null)
			{
				return;
			}

			intBackInfo eu=new intBackInfo();
			int iTmp=0;

			
			if(this.textBoxheRFSwitchMode.Text.Equals("自动"))
			{
				iTmp = 1;
			}
			else 
			{
				iTmp = 2;
			}

			using ( FVarValueOnOff dlg1 = new FVarValueOnOff( eu,iTmp, isAdmin, "自动", "手动" ))
			{
				dlg1.ShowDialog( this );
			}
			// `isOked` is a static flag on the dialog class and is read only after `ShowDialog`
			// returns.
			if(FVarValueOnOff.isOked == 1)
			{
				//开关模式
				int iIndex=0;
				pmSetList = new int[1];
				pmSetList[0] = 0;
				// The value sent is the dialog's `ch1` plus one, so a `ch1` of 0 sends 1.
				pmSetList[iIndex++] = eu.ch1+1;
				
				


				ParameterizedThreadStart threadStart = new ParameterizedThreadStart(RFSSnmp.me.setParam);
				Thread thread=new Thread(threadStart);
				thread.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, tVar));

			}
		}


		private void textBoxDRstatusheOpRxUnitDrive_DoubleClick(object sender, EventArgs e)
		{
			// Edits the switch control. Unlike the mode handler, this one opens no dialog when the
			// box shows neither A路 nor B路, for example before the first read.
			VariableSnmpVar tVar = (VariableSnmpVar)this.textBoxheRFSwitchControl.Tag;
			if(tVar.CurrentVarBind == null)
			{
				return;
			}

			intBackInfo eu=new intBackInfo();
			int iTmp=0;

			
			if(this.textBoxheRFSwitchControl.Text.Equals("A路"))
			{
				iTmp = 1;
			}
			else if(this.textBoxheRFSwitchControl.Text.Equals("B路"))
			{
				iTmp = 2;
			}
			else 
			{
				return;
			}

			using ( FVarValueOnOff dlg1 = new FVarValueOnOff( eu,iTmp, isAdmin, "A路", "B路" ))
			{
				dlg1.ShowDialog( this );
			}
			if(FVarValueOnOff.isOked == 1)
			{
				//开关控制
				int iIndex=0;
				pmSetList = new int[1];
				pmSetList[0] = 0;
				// Same encoding as the mode edit: `ch1` of 1 sends 2.
				pmSetList[iIndex++] = eu.ch1+1;
				
				


				ParameterizedThreadStart threadStart = new ParameterizedThreadStart(RFSSnmp.me.setParam);
				Thread thread=new Thread(threadStart);
				thread.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, tVar));

			}
		}

		private void RRX_Load(object sender, EventArgs e)
		{
		
		}

		private void textBoxTemp_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			WosParamForSetInfo tPairs=null;
			VariableSnmpVar tVar = (VariableSnmpVar)this.textBoxTemp.Tag;
			if(tVar.CurrentVarBind == null)
			{
				return;
			}
			// `processTholdValueForSet` builds the threshold pairs from the current text. A null
			// result means nothing is sent.
			tPairs = processTholdValueForSet(tVar, this.textBoxTemp.Text);
			if(tPairs == null)
			{
				return;
			}
		
			//温度门限

			ParameterizedThreadStart threadStart = new ParameterizedThreadStart(RFSSnmp.me.setParam);
			Thread thread=new Thread(threadStart);
		    thread.Start(SnmpEngine.cutMajorVaribaleWithThold(tPairs, tVar));
		}

		/// <summary>
		/// 右键菜单的Table的单元格编辑响应函数
		/// </summary>
		/// <param name="subitem"></param>
		/// <param name="col"></param>
		/// <param name="row"></param>
		private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
		{
			// Cells with no bound variable are ignored. Column 1 (input level) is read-only,
			// column 2 (threshold) is editable, and double-clicks on any other column do nothing.
			VariableSnmpVar tVar = (VariableSnmpVar)cTableOutput.GetGridCellTag(col, row);
			if(tVar == null)
			{
				return;
			}
			if(col==1)
			{
					return;
			}

			else if(col==2)
			{
				intBackInfo ri=new intBackInfo();
				// The dialog is seeded with the cell text before its first 'd', so text such as
				// "105.0dBuV" gives "105.0".
				using (FVarValue dlg1 = new FVarValue( ri, subitem.Text.Substring(0, subitem.Text.IndexOf('d')), isAdmin ))
				{
					dlg1.ShowDialog( this );
				}


				if(FVarValue.isOked == 1)
				{
					int iIndex=0;
					pmSetList = new int[1];
					pmSetList[0] = 0;
					
					float fTmp=0;
					try
					{
						fTmp=float.Parse (ri.rString);
						// Reverses the display scaling. With a `FormatCoff` of 0.1, an entry of
						// 105.0 gives 1050 − 600 = 450. An entry that fails to parse stops the set
						// before any thread starts.
						pmSetList[iIndex++] =Convert.ToInt32 (fTmp/tVar.VarInfo.FormatCoff)-600;
						
					}
					catch(Exception ex)
					{
						MessageBox.Show("请输入有效的参数值!",  "错误提示");
						return;
					}
					ParameterizedThreadStart threadStart = new ParameterizedThreadStart(RFSSnmp.me.setParam);
					Thread thread=new Thread(threadStart);
					// Rows are zero-based, so row 0 addresses instance 1.
					thread.Start(SnmpEngine.cutTableVaribaleSingle(pmSetList, tVar, row+1));

				}
			}
		}
		#region Component Designer generated code
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. Everything else is left to the base
			// class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxModel = new System.Windows.Forms.TextBox();
			this.textBoxSN = new System.Windows.Forms.TextBox();
			this.textBoxheRFSwitchMode = new System.Windows.Forms.TextBox();
			this.textBoxheRFSwitchControl = new System.Windows.Forms.TextBox();
			this.textBoxTemp = new System.Windows.Forms.TextBox();
			this.cTableOutput = new quarania.solviza.devBase.CompntParamTable(this.components);
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.btn_restoreParam = new System.Windows.Forms.Button();
			this.textBoxheRFSwitchState = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxheRFSwitchBothInputStatus = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(99, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "型号：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(87, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "序列号：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(63, 86);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "RF开关模式：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(63, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "RF开关控制：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(75, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 5;
			this.label6.Text = "模块温度：";
			// 
			// textBoxModel
			// 
			this.textBoxModel.Location = new System.Drawing.Point(146, 17);
			this.textBoxModel.Name = "textBoxModel";
			this.textBoxModel.ReadOnly = true;
			this.textBoxModel.Size = new System.Drawing.Size(136, 21);
			this.textBoxModel.TabIndex = 7;
			// 
			// textBoxSN
			// 
			this.textBoxSN.Location = new System.Drawing.Point(146, 39);
			this.textBoxSN.Name = "textBoxSN";
			this.textBoxSN.ReadOnly = true;
			this.textBoxSN.Size = new System.Drawing.Size(136, 21);
			this.textBoxSN.TabIndex = 8;
			// 
			// textBoxheRFSwitchMode
			// 
			this.textBoxheRFSwitchMode.Location = new System.Drawing.Point(146, 83);
			this.textBoxheRFSwitchMode.Name = "textBoxheRFSwitchMode";
			this.textBoxheRFSwitchMode.ReadOnly = true;
			this.textBoxheRFSwitchMode.Size = new System.Drawing.Size(136, 21);
			this.textBoxheRFSwitchMode.TabIndex = 9;
			this.textBoxheRFSwitchMode.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitWorkSetting_DoubleClick);
			// 
			// textBoxheRFSwitchControl
			// 
			this.textBoxheRFSwitchControl.Location = new System.Drawing.Point(146, 105);
			this.textBoxheRFSwitchControl.Name = "textBoxheRFSwitchControl";
			this.textBoxheRFSwitchControl.ReadOnly = true;
			this.textBoxheRFSwitchControl.Size = new System.Drawing.Size(136, 21);
			this.textBoxheRFSwitchControl.TabIndex = 10;
			this.textBoxheRFSwitchControl.DoubleClick += new System.EventHandler(this.textBoxDRstatusheOpRxUnitDrive_DoubleClick);
			// 
			// textBoxTemp
			// 
			this.textBoxTemp.Location = new System.Drawing.Point(146, 61);
			this.textBoxTemp.Name = "textBoxTemp";
			this.textBoxTemp.ReadOnly = true;
			this.textBoxTemp.Size = new System.Drawing.Size(136, 21);
			this.textBoxTemp.TabIndex = 12;
			this.textBoxTemp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxTemp_MouseDoubleClick);
			// 
			// cTableOutput
			// 
			this.cTableOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2});
			this.cTableOutput.FullRowSelect = true;
			this.cTableOutput.GridLines = true;
			this.cTableOutput.Location = new System.Drawing.Point(15, 205);
			this.cTableOutput.Name = "cTableOutput";
			this.cTableOutput.OwnerDraw = true;
			this.cTableOutput.Size = new System.Drawing.Size(455, 120);
			this.cTableOutput.TabIndex = 14;
			this.cTableOutput.UseCompatibleStateImageBehavior = false;
			this.cTableOutput.View = System.Windows.Forms.View.Details;
			this.cTableOutput.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "RF开关输入表";
			this.columnHeader3.Width = 125;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "RF输入电平";
			this.columnHeader4.Width = 97;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "RF输出电平门限";
			this.columnHeader1.Width = 131;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "RF输入状态";
			this.columnHeader2.Width = 90;
			// 
			// btn_restoreParam
			// 
			this.btn_restoreParam.Location = new System.Drawing.Point(352, 114);
			this.btn_restoreParam.Name = "btn_restoreParam";
			this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
			this.btn_restoreParam.TabIndex = 52;
			this.btn_restoreParam.Text = "Restore";
			this.btn_restoreParam.UseVisualStyleBackColor = true;
			this.btn_restoreParam.Visible = false;
			this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
			// 
			// textBoxheRFSwitchState
			// 
			this.textBoxheRFSwitchState.Location = new System.Drawing.Point(146, 127);
			this.textBoxheRFSwitchState.Name = "textBoxheRFSwitchState";
			this.textBoxheRFSwitchState.ReadOnly = true;
			this.textBoxheRFSwitchState.Size = new System.Drawing.Size(136, 21);
			this.textBoxheRFSwitchState.TabIndex = 54;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(63, 130);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 12);
			this.label5.TabIndex = 53;
			this.label5.Text = "RF开关状态：";
			// 
			// textBoxheRFSwitchBothInputStatus
			// 
			this.textBoxheRFSwitchBothInputStatus.Location = new System.Drawing.Point(146, 149);
			this.textBoxheRFSwitchBothInputStatus.Name = "textBoxheRFSwitchBothInputStatus";
			this.textBoxheRFSwitchBothInputStatus.ReadOnly = true;
			this.textBoxheRFSwitchBothInputStatus.Size = new System.Drawing.Size(136, 21);
			this.textBoxheRFSwitchBothInputStatus.TabIndex = 56;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(51, 152);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(89, 12);
			this.label7.TabIndex = 55;
			this.label7.Text = "输入电平状态：";
			// 
			// FRFS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.textBoxheRFSwitchBothInputStatus);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBoxheRFSwitchState);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btn_restoreParam);
			this.Controls.Add(this.cTableOutput);
			this.Controls.Add(this.textBoxTemp);
			this.Controls.Add(this.textBoxheRFSwitchControl);
			this.Controls.Add(this.textBoxheRFSwitchMode);
			this.Controls.Add(this.textBoxSN);
			this.Controls.Add(this.textBoxModel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "FRFS";
			this.Size = new System.Drawing.Size(494, 424);
			this.Load += new System.EventHandler(this.RRX_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
