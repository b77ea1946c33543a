/*
 * A WinForms panel, derived from CompntDevBase, that shows and edits one amplifier unit's SNMP
 * parameters through the shared EDFAPrevailSnmp.me instance. The constructor binds table columns
 * and text-box Tags to that instance's variables. Refreshes arrive through paraMReflash, which
 * marshals onto the UI thread via devDelegate1; fillView then refills the three tables before the
 * single-value boxes. Double-click handlers take the bound VariableSnmpVar from a table cell or a
 * Tag. Table cells and attenuation go to base helpers for writing. The on/off box opens a dialog
 * and sends the choice to EDFAPrevailSnmp.me.setParam on a new thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using pduItfc;
using quarania.solviza.devBase;
using quarania.solviza.common;

namespace fentaRia
{
	public class FEDFAPrevail : CompntDevBase
	{
		/// <summary>
		/// Owns the designer-created components, including the three CompntParamTable instances; it
		/// is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components=null;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxModel;
		private System.Windows.Forms.TextBox textBoxheOpAmpUnitOnOffControl;
		private System.Windows.Forms.TextBox textBoxDRstatus;
		private System.Windows.Forms.TextBox textBoxTemp;
		private CompntParamTable cTableViewPump;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private CompntParamTable cTableInput;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.Button btn_restoreParam;

		/// <summary>
		/// One-slot value list, rebuilt on each on/off write and handed to
		/// SnmpEngine.cutMajorVaribaleSingle together with the target variable.
		/// </summary>
		private int[] pmSetList;
		private CompntParamTable cTableOut;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private TextBox tbxATT;
		private System.Windows.Forms.Label label5;

		public FEDFAPrevail(WosBaseSnmp pWosBaseSnmp, LogSevr pLogSevr) : base(pWosBaseSnmp, pLogSevr,DevGroupTabPage.common)
		{
			InitializeComponent();

			// Only column 1 of the input and output tables and columns 1 to 3 of the pump table
			// are bound, so cells in column 0 have no variable.
			cTableInput.SetColumnHeaderVariableTagInfo(1,EDFAPrevailSnmp.me.cTbInputVariables[0]);

			cTableViewPump.SetColumnHeaderVariableTagInfo(1,EDFAPrevailSnmp.me.cTbPumpVariables[0]);
			cTableViewPump.SetColumnHeaderVariableTagInfo(2,EDFAPrevailSnmp.me.cTbPumpVariables[1]);
			cTableViewPump.SetColumnHeaderVariableTagInfo(3,EDFAPrevailSnmp.me.cTbPumpVariables[2]);

			cTableOut.SetColumnHeaderVariableTagInfo(1,EDFAPrevailSnmp.me.cTbOutputVariables[0]);

			textBoxModel.Text = EDFAPrevailSnmp.me.entPhysicalDescrIndex;

			// These Tags are cast back to VariableSnmpVar by the double-click handlers, which read
			// CurrentVarBind from them.
			textBoxTemp.Tag=(VariableSnmpVar)EDFAPrevailSnmp.me.paramHashTable["heCommonTemperature"];
			textBoxheOpAmpUnitOnOffControl.Tag=(VariableSnmpVar)EDFAPrevailSnmp.me.paramHashTable["heOpAmpUnitOnOffControl"];
			tbxATT.Tag=(VariableSnmpVar)EDFAPrevailSnmp.me.paramHashTable["heOpAmpUnitOptAtt"];

            // This runs after InitializeComponent, so appendEn translates the designer's texts.
            if (ClsLanguageExmp.isEn)
            {
                this.appendEn();
            }
		}

		/// <summary>
		/// Fetches the parameter set for model valtaRia_opticalPreV. On an exception or a null
		/// result it shows an error and leaves the view untouched. Otherwise it refills only the
		/// tables, not the single-value boxes.
		/// </summary>
		private void myinit()
		{
			CDeviceParam pm;
			try
			{
				pm = EDFAPrevailSnmp.me.getPmWithModelNumber(BaseInfo.paramModel.valtaRia_opticalPreV);
			}
			catch(Exception)
			{
				MessageBox.Show("Failed to get Parameters!","Error");
				return; 
			}
			if(pm == null)
			{
				MessageBox.Show("Failed to get Parameters!","Error");
				return; 
			}
			// 刷新表格参数
			reFillTbParam(pm);

		}

		/// <summary>
		/// Only acts when pm.Type is wos4000. It walks majorParamInfo with cursor i: slot 0 is only
		/// touched through ToBytes, slot 1 is temperature, slot 2 is on/off and slot 3 is
		/// attenuation. An exception at any slot stops the remaining fields and shows one error
		/// box.
		/// </summary>
		private void reFillMjParam(CDeviceParam pm)
		{
			int i=0;
			if(pm.Type == SOLVIZATypes.wos4000)
			{
				ValtaRiaaram o = (ValtaRiaaram)pm;
				
				//刷新主要参数
				try
				{
					o.majorParamInfo[i].CurrentVarBind.Variable.ToBytes();
					i++;

					// 光模块的温度 = heCommonTemperature
					textBoxTemp.Text = o.majorParamInfo[i].ToDispString(o.majorParamInfo[i].CurrentVarBind);
					// The alarm comes from sub-variable 6 of the temperature entry and is applied
					// only when that variable's type code is 2; otherwise the box keeps its alarm
					// state.
					if(o.majorParamInfo[i].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
					{
						int alarm1 = o.majorParamInfo[i].subVariableSnmpVarS[6].toInteger(o.majorParamInfo[i].subVariableSnmpVarS[6].CurrentVarBind);
						base.fillAlarmStatus(alarm1, textBoxTemp);
					}
					i++;

					// heOpAmpUnitOnOffControl = heOpAmpUnitOnOffControl
					if(o.majorParamInfo[i].CurrentVarBind.Variable.GetType() == 2)
					{
						int chType = o.majorParamInfo[i].toInteger(o.majorParamInfo[i].CurrentVarBind);
						// Codes 1, 2 and 3 map to the localized 关, 开 and 无效 texts. Any other code
						// leaves the previous text in place, and textBoxDriverCtl_DoubleClick
						// later parses that text back to 1 or 2.
						switch(chType)
						{
							case 1:
								textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("关");
								break;
							case 2:
								textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("开");
								break;

							case 3:
								textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("无效");
								break;
						}
					}
					i++;
					tbxATT.Text = o.majorParamInfo[i].ToDispString(o.majorParamInfo[i].CurrentVarBind);
				}
				catch(Exception)
				{
					MessageBox.Show("Failed to get Parameters!","Error");
				}
			}
		}
		/// <summary>
		/// pm must be a ValtaRiaaram, or the cast throws. table0 feeds the input table, table1 the
		/// pump table and trapTable the output table.
		/// </summary>
		private void reFillTbParam(CDeviceParam pm)
		{
			ValtaRiaaram  eParams = (ValtaRiaaram)pm;
			//输入光功率
			cTableInput.refillTableData(1,eParams.table0);
			cTableViewPump.refillTableData(1,eParams.table1);
			cTableOut.refillTableData(1,eParams.trapTable);
			//表内参数告警状态转换
			base.refillTableStatus(eParams.table0,cTableInput,1,1);
			base.refillTableStatus(eParams.table1,cTableViewPump,3,1);
			base.refillTableStatus(eParams.trapTable,cTableOut,1,1);

			//增加索引列
			base.addIndexUNTABLE(cTableInput);
			base.addIndexUNTABLE(cTableViewPump);
			base.addIndexUNTABLE(cTableOut);
		}

		/// <summary>
		/// Parses column 6 of every pump row with int.Parse, which throws on non-numeric text. It
		/// replaces 1, 2 and 3 with 关, 开 and 无效 as literal strings, without going through
		/// ClsLanguageExmp.
		/// </summary>
		private void phraseLaserCTRLInTable()
		{
			int col=6; //stuta列
			foreach(System.Windows.Forms.ListViewItem lvi in this.cTableViewPump.Items )
			{
				int sw = int.Parse(lvi.SubItems[col].Text);
				switch(sw)
				{
					case 1:
						lvi.SubItems[col].Text = "关";
						break;
					case 2:
						lvi.SubItems[col].Text ="开";
						break;
					case 3:
						lvi.SubItems[col].Text ="无效";
						break;
				}
			}
		}

		/// <summary>
		/// tabIndex is ignored and 0 is always passed on. Any exception, including one from Invoke
		/// on a disposed control, is swallowed, so that refresh is simply skipped.
		/// </summary>
		public override void paraMReflash(CDeviceParam pm, int tabIndex) 
		{
			// major parameter
			try
			{
				this.Invoke(this.devDelegate1,new object[] {pm,0});
				Console.WriteLine("刷新一次设备参数");
			}
			catch(Exception){}
		}
		
		protected override void fillView(CDeviceParam pm, int tabIndex) 
		{
			// 刷新表格参数
			reFillTbParam(pm);
			// 刷新主要参数
			reFillMjParam(pm);
		}
	
		/// <summary>
		/// A null tag means the cell has no bound variable, for example a cell in column 0, and the
		/// double-click does nothing.
		/// </summary>
		private void cTableViewPump_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem,int col,int row)
		{
			VariableSnmpVar vsvar = this.cTableViewPump.GetGridCellTag(col,row);
			if(vsvar==null)
			{
				return;
			}
			this.setTholdTableValue(subitem.Text,vsvar,row);
		}

		private void textBoxTemp_DoubleClick(object sender, System.EventArgs e)
		{
		}

		private void inputTable_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem, int col,int row)
		{
			VariableSnmpVar vsvar = this.cTableInput.GetGridCellTag(col,row);
			if(vsvar==null)
			{
				return;
			}
			this.setTholdTableValue(subitem.Text,vsvar,row);
		}

		private void btn_restoreParam_Click(object sender, System.EventArgs e)
		{
			this.myinit();
		}

		/// <summary>
		/// The current text selects the dialog's starting value: 关 gives 1 and 开 gives 2. 无效 or any
		/// other text returns without opening the dialog.
		/// </summary>
		private void textBoxDriverCtl_DoubleClick(object sender, System.EventArgs e)
		{
			VariableSnmpVar vsvar=(VariableSnmpVar)this.textBoxheOpAmpUnitOnOffControl.Tag;
			if(vsvar.CurrentVarBind == null)
			{
				return;
			}
			intBackInfo i = new intBackInfo();
            int chValue;
            if (textBoxheOpAmpUnitOnOffControl.Text.Equals(ClsLanguageExmp.commonGet("关")))
            {
                chValue = 1; 
            }
            else if (textBoxheOpAmpUnitOnOffControl.Text.Equals(ClsLanguageExmp.commonGet("开")))
            {
                chValue = 2; 
            }
            else
            {
                return;
            }
            using(FVarValueOnOff fvalueSel= new FVarValueOnOff(i,chValue,this.isAdmin,ClsLanguageExmp.commonGet("关"),ClsLanguageExmp.commonGet("开"))) 
            {
                fvalueSel.ShowDialog(this);
            }


			// isOked is static on FVarValueOnOff, so it reflects the most recently closed dialog.
			if(FVarValueOnOff.isOked == 1)
			{
				int chPos=0;
				this.pmSetList = new int[1];
				this.pmSetList[0] = 0;
				// The dialog's ch1 is zero-based, so a ch1 of 0 is written as 1, the code that
				// reFillMjParam shows as 关.
				this.pmSetList[chPos++]=(int)(i.ch1+1);
				// setParam runs on a separate thread, leaving the UI thread free while the SNMP
				// set runs; the display only changes on a later refresh.
				ParameterizedThreadStart pts = new ParameterizedThreadStart(EDFAPrevailSnmp.me.setParam);
				Thread t = new Thread(pts);
				t.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList,vsvar));
			}
		}

		/// <summary>
		/// Unlike the input and pump handlers, this one also skips variables without a current
		/// binding and empty cells before calling setTholdTableValue.
		/// </summary>
		private void cTableOut_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem, int col,int row)
		{
			VariableSnmpVar vsvar = this.cTableOut.GetGridCellTag(col,row);
			if(vsvar==null)
			{
				return;
			}
			if(vsvar.CurrentVarBind==null)
			{
				return;
			}
			if(subitem.Text.Equals(String.Empty))
			{
				return;
			}
			this.setTholdTableValue(subitem.Text,vsvar,row);
		}

        private void tbxATT_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar vsvar = (VariableSnmpVar)this.tbxATT.Tag;
            if (vsvar.CurrentVarBind == null)
            {
                return;
            }
            intBackInfo i = new intBackInfo();
            // The range text is passed to setDBValue along with the numeric part of the box text.
            i.rString1 = "[0，4.0]dB";

            // The text before the first 'd', as in "2.5dB", yields "2.5". Text without a 'd' is
            // ignored.
            if (tbxATT.Text.IndexOf('d') < 0) return;
            setDBValue(tbxATT.Text.Substring(0, tbxATT.Text.IndexOf('d')), vsvar, i.rString1);
        }
        /// <summary>
        /// Translates the four labels and every column header of the three tables through
        /// ClsLanguageExmp.viewGet, using their current text as the key.
        /// </summary>
        void appendEn()
        {
            this.label1.Text = ClsLanguageExmp.viewGet(this.label1.Text);
            this.label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);
            this.label3.Text = ClsLanguageExmp.viewGet(this.label3.Text);
            this.label5.Text = ClsLanguageExmp.viewGet(this.label5.Text);
            for (int i = 0; i < this.cTableInput.Columns.Count; i++)
            {
                this.cTableInput.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableInput.Columns[i].Text);
            }
            for (int i = 0; i < this.cTableViewPump.Columns.Count; i++)
            {
                this.cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableViewPump.Columns[i].Text);
            }
            for (int i = 0; i < this.cTableOut.Columns.Count; i++)
            {
                this.cTableOut.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableOut.Columns[i].Text);
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is null only if InitializeComponent never ran; disposing it also releases
			// the tables created with it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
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
			this.textBoxheOpAmpUnitOnOffControl = new System.Windows.Forms.TextBox();
			this.textBoxDRstatus = new System.Windows.Forms.TextBox();
			this.textBoxTemp = new System.Windows.Forms.TextBox();
			this.cTableViewPump = new quarania.solviza.devBase.CompntParamTable(this.components);
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.cTableInput = new quarania.solviza.devBase.CompntParamTable(this.components);
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.btn_restoreParam = new System.Windows.Forms.Button();
			this.cTableOut = new quarania.solviza.devBase.CompntParamTable(this.components);
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.tbxATT = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "型号";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(21, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 15);
			this.label3.TabIndex = 2;
			this.label3.Text = "泵浦开关";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(21, 67);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 15);
			this.label6.TabIndex = 5;
			this.label6.Text = "模块温度";
			// 
			// textBoxModel
			// 
			this.textBoxModel.Location = new System.Drawing.Point(137, 5);
			this.textBoxModel.Name = "textBoxModel";
			this.textBoxModel.ReadOnly = true;
			this.textBoxModel.Size = new System.Drawing.Size(142, 25);
			this.textBoxModel.TabIndex = 7;
			// 
			// textBoxheOpAmpUnitOnOffControl
			// 
			this.textBoxheOpAmpUnitOnOffControl.Location = new System.Drawing.Point(137, 33);
			this.textBoxheOpAmpUnitOnOffControl.Name = "textBoxheOpAmpUnitOnOffControl";
			this.textBoxheOpAmpUnitOnOffControl.ReadOnly = true;
			this.textBoxheOpAmpUnitOnOffControl.Size = new System.Drawing.Size(142, 25);
			this.textBoxheOpAmpUnitOnOffControl.TabIndex = 9;
			this.textBoxheOpAmpUnitOnOffControl.DoubleClick += new System.EventHandler(this.textBoxDriverCtl_DoubleClick);
			// 
			// textBoxDRstatus
			// 
			this.textBoxDRstatus.Location = new System.Drawing.Point(332, 14);
			this.textBoxDRstatus.Name = "textBoxDRstatus";
			this.textBoxDRstatus.ReadOnly = true;
			this.textBoxDRstatus.Size = new System.Drawing.Size(142, 25);
			this.textBoxDRstatus.TabIndex = 10;
			this.textBoxDRstatus.Visible = false;
			// 
			// textBoxTemp
			// 
			this.textBoxTemp.Location = new System.Drawing.Point(137, 61);
			this.textBoxTemp.Name = "textBoxTemp";
			this.textBoxTemp.ReadOnly = true;
			this.textBoxTemp.Size = new System.Drawing.Size(142, 25);
			this.textBoxTemp.TabIndex = 12;
			this.textBoxTemp.DoubleClick += new System.EventHandler(this.textBoxTemp_DoubleClick);
			// 
			// cTableViewPump
			// 
			this.cTableViewPump.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3});
			this.cTableViewPump.FullRowSelect = true;
			this.cTableViewPump.GridLines = true;
			this.cTableViewPump.Location = new System.Drawing.Point(24, 222);
			this.cTableViewPump.Name = "cTableViewPump";
			this.cTableViewPump.OwnerDraw = true;
			this.cTableViewPump.Size = new System.Drawing.Size(541, 88);
			this.cTableViewPump.TabIndex = 14;
			this.cTableViewPump.UseCompatibleStateImageBehavior = false;
			this.cTableViewPump.View = System.Windows.Forms.View.Details;
			this.cTableViewPump.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "激光器表";
			this.columnHeader1.Width = 106;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "温度";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader4.Width = 139;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "偏置电流";
			this.columnHeader2.Width = 132;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "制冷电流";
			this.columnHeader3.Width = 106;
			// 
			// cTableInput
			// 
			this.cTableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader7});
			this.cTableInput.FullRowSelect = true;
			this.cTableInput.GridLines = true;
			this.cTableInput.Location = new System.Drawing.Point(24, 126);
			this.cTableInput.Name = "cTableInput";
			this.cTableInput.OwnerDraw = true;
			this.cTableInput.Size = new System.Drawing.Size(292, 90);
			this.cTableInput.TabIndex = 15;
			this.cTableInput.UseCompatibleStateImageBehavior = false;
			this.cTableInput.View = System.Windows.Forms.View.Details;
			this.cTableInput.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "输入表";
			this.columnHeader10.Width = 105;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "输入光功率";
			this.columnHeader7.Width = 181;
			// 
			// btn_restoreParam
			// 
			this.btn_restoreParam.Location = new System.Drawing.Point(562, 66);
			this.btn_restoreParam.Name = "btn_restoreParam";
			this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
			this.btn_restoreParam.TabIndex = 53;
			this.btn_restoreParam.Text = "Restore";
			this.btn_restoreParam.UseVisualStyleBackColor = true;
			this.btn_restoreParam.Visible = false;
			this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
			// 
			// cTableOut
			// 
			this.cTableOut.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader8});
			this.cTableOut.FullRowSelect = true;
			this.cTableOut.GridLines = true;
			this.cTableOut.Location = new System.Drawing.Point(24, 316);
			this.cTableOut.Name = "cTableOut";
			this.cTableOut.OwnerDraw = true;
			this.cTableOut.Size = new System.Drawing.Size(541, 84);
			this.cTableOut.TabIndex = 54;
			this.cTableOut.UseCompatibleStateImageBehavior = false;
			this.cTableOut.View = System.Windows.Forms.View.Details;
			this.cTableOut.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.cTableOut_GridCellDoubleClick);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "输出表";
			this.columnHeader5.Width = 107;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "输出光功率";
			this.columnHeader8.Width = 136;
			// 
			// tbxATT
			// 
			this.tbxATT.Location = new System.Drawing.Point(137, 89);
			this.tbxATT.Name = "tbxATT";
			this.tbxATT.ReadOnly = true;
			this.tbxATT.Size = new System.Drawing.Size(142, 25);
			this.tbxATT.TabIndex = 56;
			this.tbxATT.DoubleClick += new System.EventHandler(this.tbxATT_DoubleClick);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(21, 93);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 15);
			this.label5.TabIndex = 55;
			this.label5.Text = "光衰减值";
			// 
			// FEDFAPrevail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.tbxATT);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cTableOut);
			this.Controls.Add(this.btn_restoreParam);
			this.Controls.Add(this.cTableInput);
			this.Controls.Add(this.cTableViewPump);
			this.Controls.Add(this.textBoxTemp);
			this.Controls.Add(this.textBoxDRstatus);
			this.Controls.Add(this.textBoxheOpAmpUnitOnOffControl);
			this.Controls.Add(this.textBoxModel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Name = "FEDFAPrevail";
			this.Size = new System.Drawing.Size(731, 453);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
