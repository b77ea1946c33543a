/*
 * Shows the backplane fan data fetched by BackPlaneSnmpPrevail and lets the user change the fan on
 * and off temperatures and the fan control value. The constructor binds two fan table columns and
 * three text boxes to the poller's variables through the static BackPlaneSnmpPrevail.me, so that
 * instance must exist first. New data arrives through paraMReflash or fillView. These fill the fan
 * table, turn its raw codes into status icons or on/off words, and then fill the scalar boxes.
 * Double-clicking a temperature box opens a value dialog, scales the entry into the device's raw
 * unit and sends the set on a new thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
using pduItfc;

namespace fentaRia
{
	public class FBackPlanePrevail : CompntDevBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxModel;
		private System.Windows.Forms.TextBox textBoxSN;
		private System.Windows.Forms.TextBox textBoxOpenTemp;
		private quarania.solviza.devBase.CompntParamTable FanTable;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader11;
        private Button btn_restoreParam;
        private TextBox textBoxCloseTemp;
        private Label label5;
        private TextBox textBoxFanStatus;
        private Label label7;
        private ColumnHeader columnHeader1;

		public FBackPlanePrevail(WosBaseSnmp pWosBaseSnmp,LogSevr pLogSevr)
			: base(pWosBaseSnmp, pLogSevr, DevGroupTabPage.m_w4kr_backplane)
		{
			InitializeComponent();

            // Column indexes follow the order of FanVariables: column 1 is fan status, column 2 is
            // fan control.
            VariableSnmpVar tmp = this.FanTable.SetColumnHeaderVariableTagInfo(1, BackPlaneSnmpPrevail.me.FanVariables[0]);
            tmp.ToValueMode = VariableSnmpVar.ToValueModes.enumnaltion;

            tmp = this.FanTable.SetColumnHeaderVariableTagInfo(2, BackPlaneSnmpPrevail.me.FanVariables[1]);
            tmp.ToValueMode = VariableSnmpVar.ToValueModes.enumnaltion;

           this.textBoxModel.Text = BackPlaneSnmpPrevail.me.entPhysicalDescrIndex;

            // The tags tie each box to its variable, so the double-click handlers can reach its
            // OID and scaling coefficient. The serial number in slot 0 gets no tag.
            this.textBoxOpenTemp.Tag = BackPlaneSnmpPrevail.me.mjVariables[1];
            this.textBoxCloseTemp.Tag = BackPlaneSnmpPrevail.me.mjVariables[2];
            this.textBoxFanStatus.Tag = BackPlaneSnmpPrevail.me.mjVariables[3];
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
		}

		/// <summary>
		/// Polls the fan model directly through the static instance but refills only the table, not
		/// the text boxes. An exception or a null result ends in an error box.
		/// </summary>
		private void myinit()	// 初始化，和Snmp交换信息
		{
			CDeviceParam pm;
			try
			{
                 pm = ((BackPlaneSnmpPrevail)BackPlaneSnmpPrevail.me).getPmWithModelNumber(BaseInfo.paramModel.m_ModelNumFan);
			}
			catch(Exception)
			{
				MessageBox.Show("Failed to get Parameters!","Error");
				return;
			}			

            if ( pm == null )
			{
				MessageBox.Show("Failed to get Parameters!","Error");
				return;
			}

            this.reFillTbParam(pm);	// 刷新界面
		}
		#region refillParam --- 刷新界面
        private void reFillMjParam(CDeviceParam pm)	// 第一个 tab 页
        {
            int intValue;

            int i = 0;// 结构合适的变量索引值
            // Only wos4000 parameters are shown. Any other type leaves every box unchanged.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                ValtaRiaaram valtaRiaaram = (ValtaRiaaram)pm;// 强制类型转换
                try
                {
                    // i walks majorParamInfo in the order the poller built mjVariables: serial, on
                    // temperature, off temperature, running status.
                    this.textBoxSN.Text = valtaRiaaram.majorParamInfo[i].ToDispString(valtaRiaaram.majorParamInfo[i].CurrentVarBind); ++i; ;

                    this.textBoxOpenTemp.Text = valtaRiaaram.majorParamInfo[i].ToDispString(valtaRiaaram.majorParamInfo[i].CurrentVarBind); ++i;
                    this.textBoxCloseTemp.Text = valtaRiaaram.majorParamInfo[i].ToDispString(valtaRiaaram.majorParamInfo[i].CurrentVarBind); ++i;                    

                    // The status is read as an integer only when the variable's type code is 2.
                    // Code 1 shows the localized running word and code 2 the off word; any other
                    // value leaves the previous text.
                    if (valtaRiaaram.majorParamInfo[i].CurrentVarBind.Variable.GetType() == 2)
                    {
                        intValue = valtaRiaaram.majorParamInfo[i].toInteger(valtaRiaaram.majorParamInfo[i].CurrentVarBind);

                        switch (intValue)
                        {
                            case 1:
                                this.textBoxFanStatus.Text = ClsLanguageExmp.commonGet("运行");
                                break;

                            case 2:
                                this.textBoxFanStatus.Text = ClsLanguageExmp.commonGet("关闭");
                                break;

                            default:
                                break;
                        }
                    }
                    

                }
                catch (Exception)
                {
                    // An error on any entry also stops the boxes after it from being filled.
                    MessageBox.Show("Failed to get Parameters!","Error");
                }
            }                      
        }

        private void reFillTbParam(CDeviceParam pm)	// 第二个 tab 页
        {
            // There is no type check here, so any CDeviceParam that is not a ValtaRiaaram throws
            // InvalidCastException.
            ValtaRiaaram valtaRiaaram = (ValtaRiaaram)pm;
            
            //填充Fan表格
            this.FanTable.refillTableData(1,2,valtaRiaaram.table0);
            this.addIndex(FanTable);

            //表格中的自定义数据       	            
            this.phraseRFCTRLInTable();
        }
        // 表格中刷新界面需要转换的数据
        private void phraseRFCTRLInTable() 
        {           
            // In column 1, code 1 clears the text and draws status 1, and code 2 draws status 3.
            // Other codes stay as plain numbers.
            int col = 1;
            int value;
            foreach (ListViewItem lvi in this.FanTable.Items)
            {
                // int.Parse needs each cell to still hold the numeric code written by
                // refillTableData, so this pass must run right after the table is refilled.
                value = int.Parse(lvi.SubItems[col].Text);

                switch (value) // 风扇状态
                {
                    case 1:
                        lvi.SubItems[col].Text = ""; this.fillListItemStatus(1, lvi.SubItems[col]); // 正常
                        break;

                    case 2:
                        lvi.SubItems[col].Text = ""; this.fillListItemStatus(3, lvi.SubItems[col]); // 转速太慢
                        break;
                }
            }

            // In column 2, code 1 becomes the localized off word and code 2 the on word. Other
            // codes are left as numbers.
            col = 2; // 风扇控制
            foreach (ListViewItem lvi in this.FanTable.Items)
            {
                value = int.Parse(lvi.SubItems[col].Text);

                switch (value)
                {
                    case 1:
                        lvi.SubItems[col].Text = ClsLanguageExmp.commonGet("关");
                        break;

                    case 2:
                        lvi.SubItems[col].Text = ClsLanguageExmp.commonGet("开");
                        break;
                }
            }
        }

        //联动刷新
        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                // Invoke runs devDelegate1 on the UI thread and passes 0 as the tab index,
                // whatever tabIndex holds. Any exception, for example one thrown before the window
                // handle exists, is dropped.
                this.Invoke(new runTimeParamTask(this.devDelegate1), new object[] { pm, 0 });
                System.Console.WriteLine("刷新一次设备参数");
            }
            catch (Exception)
            {
                return;
            }
        }

        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            // The table is filled before the boxes. reFillTbParam casts without a type check,
            // while reFillMjParam checks the type first.
            this.reFillTbParam(pm); // 刷新界面 参数表格
            this.reFillMjParam(pm); // 刷新界面 设备参数
        }
		#endregion refillParam - 刷新界面

		private void btn_restoreParam_Click(object sender, EventArgs e) 
		{
            this.myinit();
		}
		#region Double Click Events --------------------------- 双击单元格事件

        private void DCTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar var = FanTable.GetGridCellTag(col, row);	// 返回相应的参数variable			
            if (var == null)
                return;

            // Only the control column has an editor. The choices are listed off then on, the same
            // order as codes 1 and 2 are displayed.
            if (var.VarInfo.ParamMibLabel.Equals("heFanOnOffCtrl"))
            {
                object[] objArray = new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") };
                setONOFFValueTable(subitem.Text, var, objArray, row);
            }
        }

        /// <summary>
        /// Shared by both temperature handlers and replaced by a new one-element array on each set.
        /// </summary>
        int[] pmSetList;
        private void textBoxOpenTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VariableSnmpVar var = (VariableSnmpVar)this.textBoxOpenTemp.Tag;
            // Does nothing until the variable has been polled at least once.
            if (var.CurrentVarBind == null) return;

            intBackInfo securityIpTypeData = new intBackInfo();

            // The dialog is seeded with the box text up to the ℃ sign, so the text must contain
            // that sign for Substring to succeed.
            using (FVarValue setVarValForm = new FVarValue(securityIpTypeData, textBoxOpenTemp.Text.Substring(0, textBoxOpenTemp.Text.IndexOf('℃')), isAdmin))
            {
                setVarValForm.ShowDialog(this); // 打开对话框					
            }

            // isOked is static on FVarValue and is read after the dialog closes to see whether the
            // user confirmed.
            if (FVarValue.isOked == 1)
            {
                int ii = 0;
                pmSetList = new int[1];
                pmSetList[0] = 0;
                float setValue;
                try
                {
                    setValue = float.Parse(securityIpTypeData.rString);
                    // The typed value is divided by the variable's format coefficient to get the
                    // raw integer sent to the device. With a coefficient of 0.1, entering 35.5
                    // gives 355.
                    pmSetList[ii++] = Convert.ToInt32(setValue / var.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }
                // setParam runs on a new thread with the single bind built by
                // cutMajorVaribaleSingle, so the UI thread does not wait for the SNMP reply.
                ParameterizedThreadStart pts = new ParameterizedThreadStart(((BackPlaneSnmpPrevail)BackPlaneSnmpPrevail.me).setParam);//代理
                Thread tt = new Thread(pts);
                tt.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, var));
            }
        }

        /// <summary>
        /// Same steps as the on-temperature handler, applied to the off-temperature variable and
        /// its box.
        /// </summary>
        private void textBoxCloseTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VariableSnmpVar var = (VariableSnmpVar)this.textBoxCloseTemp.Tag;
            if (var.CurrentVarBind == null) return;

            intBackInfo securityIpTypeData = new intBackInfo();

            using (FVarValue setVarValForm = new FVarValue(securityIpTypeData, textBoxCloseTemp.Text.Substring(0, textBoxCloseTemp.Text.IndexOf('℃')), isAdmin))
            {
                setVarValForm.ShowDialog(this); // 打开对话框					
            }

            if (FVarValue.isOked == 1)
            {
                int ii = 0;
                pmSetList = new int[1];
                pmSetList[0] = 0;
                float setValue;
                try
                {
                    setValue = float.Parse(securityIpTypeData.rString);
                    pmSetList[ii++] = Convert.ToInt32(setValue / var.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }
                ParameterizedThreadStart pts = new ParameterizedThreadStart(((BackPlaneSnmpPrevail)BackPlaneSnmpPrevail.me).setParam);//代理
                Thread tt = new Thread(pts);
                tt.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, var));
            }
        }

        private void textBoxFanStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

		#endregion
        private void appendEn()
        {
            // Each column's current header text is the lookup key for its translated caption.
            for (int i = 0; i < this.FanTable.Columns.Count; i++)
            {
                this.FanTable.Columns[i].Text = ClsLanguageExmp.viewGet(this.FanTable.Columns[i].Text);
            }                      
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// All labels, the model, serial, temperature and status boxes, and the Restore button are
		/// created hidden, so as set up here only FanTable is visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxModel = new System.Windows.Forms.TextBox();
			this.textBoxSN = new System.Windows.Forms.TextBox();
			this.textBoxOpenTemp = new System.Windows.Forms.TextBox();
			this.FanTable = new quarania.solviza.devBase.CompntParamTable(this.components);
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.btn_restoreParam = new System.Windows.Forms.Button();
			this.textBoxCloseTemp = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxFanStatus = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(135, 327);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "型号：";
			this.label1.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(123, 350);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "序列号：";
			this.label2.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(87, 372);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(112, 15);
			this.label6.TabIndex = 5;
			this.label6.Text = "风扇开启温度：";
			this.label6.Visible = false;
			// 
			// textBoxModel
			// 
			this.textBoxModel.Location = new System.Drawing.Point(182, 324);
			this.textBoxModel.Name = "textBoxModel";
			this.textBoxModel.ReadOnly = true;
			this.textBoxModel.Size = new System.Drawing.Size(119, 25);
			this.textBoxModel.TabIndex = 7;
			this.textBoxModel.Visible = false;
			// 
			// textBoxSN
			// 
			this.textBoxSN.Location = new System.Drawing.Point(182, 347);
			this.textBoxSN.Name = "textBoxSN";
			this.textBoxSN.ReadOnly = true;
			this.textBoxSN.Size = new System.Drawing.Size(119, 25);
			this.textBoxSN.TabIndex = 8;
			this.textBoxSN.Visible = false;
			// 
			// textBoxOpenTemp
			// 
			this.textBoxOpenTemp.Location = new System.Drawing.Point(182, 369);
			this.textBoxOpenTemp.Name = "textBoxOpenTemp";
			this.textBoxOpenTemp.ReadOnly = true;
			this.textBoxOpenTemp.Size = new System.Drawing.Size(119, 25);
			this.textBoxOpenTemp.TabIndex = 12;
			this.textBoxOpenTemp.Visible = false;
			this.textBoxOpenTemp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxOpenTemp_MouseDoubleClick);
			// 
			// FanTable
			// 
			this.FanTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader11,
			this.columnHeader7,
			this.columnHeader1});
			this.FanTable.FullRowSelect = true;
			this.FanTable.GridLines = true;
			this.FanTable.Location = new System.Drawing.Point(24, 24);
			this.FanTable.Name = "FanTable";
			this.FanTable.OwnerDraw = true;
			this.FanTable.Size = new System.Drawing.Size(444, 248);
			this.FanTable.TabIndex = 15;
			this.FanTable.UseCompatibleStateImageBehavior = false;
			this.FanTable.View = System.Windows.Forms.View.Details;
			this.FanTable.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.DCTable_GridCellDoubleClick);
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "风扇状态表";
			this.columnHeader11.Width = 94;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "风扇状态";
			this.columnHeader7.Width = 127;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "风扇控制";
			this.columnHeader1.Width = 215;
			// 
			// btn_restoreParam
			// 
			this.btn_restoreParam.Location = new System.Drawing.Point(24, 332);
			this.btn_restoreParam.Name = "btn_restoreParam";
			this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
			this.btn_restoreParam.TabIndex = 52;
			this.btn_restoreParam.Text = "Restore";
			this.btn_restoreParam.UseVisualStyleBackColor = true;
			this.btn_restoreParam.Visible = false;
			this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
			// 
			// textBoxCloseTemp
			// 
			this.textBoxCloseTemp.Location = new System.Drawing.Point(182, 392);
			this.textBoxCloseTemp.Name = "textBoxCloseTemp";
			this.textBoxCloseTemp.ReadOnly = true;
			this.textBoxCloseTemp.Size = new System.Drawing.Size(119, 25);
			this.textBoxCloseTemp.TabIndex = 54;
			this.textBoxCloseTemp.Visible = false;
			this.textBoxCloseTemp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxCloseTemp_MouseDoubleClick);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(87, 395);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 15);
			this.label5.TabIndex = 53;
			this.label5.Text = "风扇关闭温度：";
			this.label5.Visible = false;
			// 
			// textBoxFanStatus
			// 
			this.textBoxFanStatus.Location = new System.Drawing.Point(182, 415);
			this.textBoxFanStatus.Name = "textBoxFanStatus";
			this.textBoxFanStatus.ReadOnly = true;
			this.textBoxFanStatus.Size = new System.Drawing.Size(119, 25);
			this.textBoxFanStatus.TabIndex = 56;
			this.textBoxFanStatus.Visible = false;
			this.textBoxFanStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxFanStatus_MouseDoubleClick);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(87, 418);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 15);
			this.label7.TabIndex = 55;
			this.label7.Text = "风扇运行状态：";
			this.label7.Visible = false;
			// 
			// FBackPlanePrevail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.FanTable);
			this.Controls.Add(this.textBoxFanStatus);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBoxCloseTemp);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btn_restoreParam);
			this.Controls.Add(this.textBoxOpenTemp);
			this.Controls.Add(this.textBoxSN);
			this.Controls.Add(this.textBoxModel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "FBackPlanePrevail";
			this.Size = new System.Drawing.Size(624, 493);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
