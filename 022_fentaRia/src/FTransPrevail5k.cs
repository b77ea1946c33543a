/*
 * Displays one transmitter module's state, read over SNMP through the shared TransSnmpPrevail5k.me
 * instance, as a model name, module temperature, channel number, a laser table and, when is1550 is
 * set, a dispersion-compensation box. The constructor binds each display control's Tag to a
 * variable from pmsHashTb and maps table columns to cTbOutputVariables. Poll results arrive in
 * paraMReflash, which hands them to Invoke with devDelegate1. fillView and the Restore path
 * through myinit both refill the laser table first and the single-value fields second.
 * Double-clicks on a table cell or on the dispersion box send edits back through base-class
 * setters.
 */
#define DOT_INT
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;


namespace fentaRia
{
	public class FTransPrevail5k : CompntDevBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxModel;
		private System.Windows.Forms.TextBox textBoxSN;
		private System.Windows.Forms.TextBox textBoxTemp;
		private CompntParamTable cTableViewPump;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader heOpTxLaserBiasCurrent;
		private System.Windows.Forms.ColumnHeader heOpTxLaserTECCurrent;
		private System.Windows.Forms.ColumnHeader heOpTxLaserTemp;
		private System.Windows.Forms.ColumnHeader heOpTxLaserOutputPower;
		private System.Windows.Forms.ColumnHeader heOpTxLaserWavelength;
		private System.Windows.Forms.Button btn_restoreParam;
		private System.Windows.Forms.ColumnHeader heOpTxLaserOnOffControl;
		private TextBox tbxChanel;
		private Label label7;
		private TextBox textBoxSSBuChang;
		private Label label8;

		public FTransPrevail5k(ILogSevr pLogSevr,string modelName)
           : base((WosBaseSnmp)TransSnmpPrevail5k.me,pLogSevr,SOLVIZATypes.WOS4000_Tx)
		{
			InitializeComponent();
            if (TransSnmpPrevail5k.me.is1550)
            {
                this.label8.Visible = true;
                textBoxSSBuChang.Visible = true; 
                // The Tag is only set in this branch, and textBoxSSBuChang_DoubleClick reads it
                // back as the variable to write.
                textBoxSSBuChang.Tag = (VarSnmpVar)TransSnmpPrevail5k.me.pmsHashTb["heOpTxUnitSSBuChang"];
            }
            // Variables are bound from column 1 because column 0 holds the row label; with six
            // output variables, columns 1 to 6 are bound and each is widened to 140.
            for (int i = 0; i < TransSnmpPrevail5k.me.cTbOutputVariables.Length; i++)
            {
                cTableViewPump.SetColumnHeaderVariableTagInfo(i + 1, TransSnmpPrevail5k.me.cTbOutputVariables[i]);
                cTableViewPump.Columns[i + 1].Width = 140;
            }
            textBoxTemp.Tag = (VarSnmpVar)TransSnmpPrevail5k.me.pmsHashTb["heCommonTemperature"];
            tbxChanel.Tag = (VarSnmpVar)TransSnmpPrevail5k.me.pmsHashTb["heOpTxUnitChannelNo"];
            this.textBoxModel.Text = TransSnmpPrevail5k.me.entPhysicalDescrIndex;
            #region   英文界面恢复
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
            #endregion
		}
		#region 刷新用
		/// <summary>
		/// Fetches a fresh parameter set by model number; on an exception or a null result it logs
		/// and returns, leaving the view as it was.
		/// </summary>
		private void myinit()
		{
			BaseParam pm;
			try
			{
                pm = TransSnmpPrevail5k.me.getPmWithModelNumber(ParamModel.wos4000_tx_major_variables);
			}
			catch (Exception ex)
			{
				Console.WriteLine("Failed to get data!");
				return;
			}
			if (pm == null)
			{
				Console.WriteLine("Failed to get data!");
				return;
			}
            reFillTbParam(pm);
			reFillMjParam(pm);
		}

		/// <summary>
		/// Walks majorVars by position, starting from index 1: temperature at 1, channel at 2, and
		/// dispersion at 3 only when is1550 is set. Inserting a field here shifts every later
		/// index. Nothing is filled unless pm.Type is wos4000.
		/// </summary>
		private void reFillMjParam(BaseParam pm)//主表
		{
			int i = 0;
			if (pm.Type == SOLVIZATypes.wos4000)
			{
				DevParams dp = (DevParams)pm;
				try
				{
					++i;
                    textBoxTemp.Text = dp.majorVars[i].ToDispString(dp.majorVars[i].CurrentVarBind);
                    // When sub-variable 6 of the temperature entry has value type code 2, it is
                    // read as an integer and passed to fillAlarmStatus, which marks the
                    // temperature box.
                    if (dp.majorVars[i].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
					{
                        int status = dp.majorVars[i].subSnmpVarS[6].toInteger(dp.majorVars[i].subSnmpVarS[6].CurrentVarBind);
						this.fillAlarmStatus(status, this.textBoxTemp);
					}
                    ++i;
                    tbxChanel.Text = dp.majorVars[i].ToDispString(dp.majorVars[i].CurrentVarBind);
                    if (TransSnmpPrevail5k.me.is1550)
                    {
                        ++i;
                        textBoxSSBuChang.Text = dp.majorVars[i].ToDispString(dp.majorVars[i].CurrentVarBind);
                    }
					++i;

				}
				catch (Exception ex)
				{
					// Any exception here, such as an index past the end of majorVars, stops
					// filling the remaining fields.
					Console.WriteLine("Failed to get data!");
				}
			}

		}
		private void reFillTbParam(BaseParam pm)//端口表
		{
			DevParams dp = (DevParams)pm;
            cTableViewPump.refillTableData(1, dp.table1);
            this.refillTableStatus(dp.table1, cTableViewPump, 4, 1);
			// Must run after refillTableData, because it parses the raw numbers in the on/off
			// column. Running it twice without a refill would make int.Parse fail on the
			// already-replaced text.
			this.phraseLaserCTRLInTable();
            this.addIndexUNTABLE(this.cTableViewPump);
		}
		private void phraseLaserCTRLInTable()
        {
            // Index 6 is the seventh column, heOpTxLaserOnOffControl. Values 1, 2 and 3 become the
            // localized "关", "开" and "无效", and any other value stays numeric.
            int body = 6;
			int paraValue;
			foreach (ListViewItem item in cTableViewPump.Items)
			{
                paraValue = int.Parse(item.SubItems[body].Text);
				switch (paraValue)
				{
					case 1:
                        item.SubItems[body].Text = ClsLanguageExmp.commonGet("关");
						break;
					case 2:
                        item.SubItems[body].Text = ClsLanguageExmp.commonGet("开");
						break;
					case 3:
                        item.SubItems[body].Text = ClsLanguageExmp.commonGet("无效");
						break;
				}
			}
        }
        #endregion
		#region  SEMfilltable回调
		public override void paraMReflash(BaseParam pm, int tabIndex)
		{
			try
			{
				// Invoke runs the fill on the control's UI thread and always passes tab index 0.
				// Failures are only logged.
				this.Invoke(devDelegate1, pm, 0);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString() + "轮询设备参数失败");
			}
		}

		protected override void fillView(BaseParam pm, int tabIndex)
		{
            this.reFillTbParam(pm);
			this.reFillMjParam(pm);
		}
		#endregion
		#region Table编辑
		/// <summary>
		/// A cell with no variable tag is ignored, and wavelength cells cannot be edited. On/off
		/// cells offer a two-item choice, and every other cell goes to the threshold editor with
		/// its row.
		/// </summary>
		private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
		{

            VarSnmpVar varSnmpVar = (VarSnmpVar)cTableViewPump.GetGridCellTag(col, row);
			if (varSnmpVar == null)
			{
				return;
			}
            if (varSnmpVar.VarInfo.ParamMibLabel.Equals("heOpTxLaserWavelength"))
			{
				return;
			}
            if (varSnmpVar.VarInfo.ParamMibLabel.Equals("heOpTxLaserOnOffControl"))
			{
				object[] arry = new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开")};
				this.setONOFFValueTable(subitem.Text, varSnmpVar, arry, row);
				return;
			}
            this.setTholdTableValue(subitem.Text, varSnmpVar, row);
		}
        #endregion
		private void btn_restoreParam_Click(object sender, EventArgs e)
		{
			this.myinit();
		}
        private void textBoxSSBuChang_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar varTag = (VarSnmpVar)textBoxSSBuChang.Tag;
            if (varTag.CurrentVarBind == null)
            {
                return;
            }
            if (textBoxSSBuChang.Text.Equals(string.Empty))
            {
                return;
            }
            IntBackInfo backinfo = new IntBackInfo();
            // Only the text before the first 'k' is sent, so a displayed "40km" writes "40".
            this.setDBValue(textBoxSSBuChang.Text.Substring(0,textBoxSSBuChang.Text.IndexOf('k')), varTag, backinfo.rString1);
        }
		/// <summary>
		/// 翻译英文界面
		/// </summary>
		private void appendEn()
		{
			// label8 gets a fixed English string instead of a viewGet lookup, and every table
			// header is translated in place.
			label1.Text = ClsLanguageExmp.viewGet(label1.Text);
			label6.Text = ClsLanguageExmp.viewGet(label6.Text);
            label7.Text = ClsLanguageExmp.viewGet(label7.Text);
            label8.Text = "Dispersion compensation";
			for (int i = 0; i < cTableViewPump.Columns.Count; i++)
            {
				cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(cTableViewPump.Columns[i].Text);
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer-owned components only for explicit disposal, then defers to the
			// base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.cTableViewPump = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserTemp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserBiasCurrent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserOutputPower = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserTECCurrent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserWavelength = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserOnOffControl = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.tbxChanel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxSSBuChang = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(815, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            this.label2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(127, 10);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(142, 21);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(769, 78);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(28, 21);
            this.textBoxSN.TabIndex = 8;
            this.textBoxSN.Visible = false;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(127, 35);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(142, 21);
            this.textBoxTemp.TabIndex = 12;
            // 
            // cTableViewPump
            // 
            this.cTableViewPump.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.heOpTxLaserTemp,
            this.heOpTxLaserBiasCurrent,
            this.heOpTxLaserOutputPower,
            this.heOpTxLaserTECCurrent,
            this.heOpTxLaserWavelength,
            this.heOpTxLaserOnOffControl});
            this.cTableViewPump.FullRowSelect = true;
            this.cTableViewPump.GridLines = true;
            this.cTableViewPump.Location = new System.Drawing.Point(12, 154);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new System.Drawing.Size(985, 78);
            this.cTableViewPump.TabIndex = 14;
            this.cTableViewPump.UseCompatibleStateImageBehavior = false;
            this.cTableViewPump.View = System.Windows.Forms.View.Details;
            this.cTableViewPump.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "激光器表";
            this.columnHeader1.Width = 83;
            // 
            // heOpTxLaserTemp
            // 
            this.heOpTxLaserTemp.Text = "温度";
            this.heOpTxLaserTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.heOpTxLaserTemp.Width = 67;
            // 
            // heOpTxLaserBiasCurrent
            // 
            this.heOpTxLaserBiasCurrent.Text = "偏置电流";
            this.heOpTxLaserBiasCurrent.Width = 90;
            // 
            // heOpTxLaserOutputPower
            // 
            this.heOpTxLaserOutputPower.Text = "输出光功率";
            this.heOpTxLaserOutputPower.Width = 97;
            // 
            // heOpTxLaserTECCurrent
            // 
            this.heOpTxLaserTECCurrent.Text = "制冷电流";
            this.heOpTxLaserTECCurrent.Width = 92;
            // 
            // heOpTxLaserWavelength
            // 
            this.heOpTxLaserWavelength.Text = "光波长";
            this.heOpTxLaserWavelength.Width = 61;
            // 
            // heOpTxLaserOnOffControl
            // 
            this.heOpTxLaserOnOffControl.Text = "激光器开关";
            this.heOpTxLaserOnOffControl.Width = 98;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(793, 312);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 53;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // tbxChanel
            // 
            this.tbxChanel.Location = new System.Drawing.Point(127, 60);
            this.tbxChanel.Name = "tbxChanel";
            this.tbxChanel.ReadOnly = true;
            this.tbxChanel.Size = new System.Drawing.Size(142, 21);
            this.tbxChanel.TabIndex = 58;
            this.tbxChanel.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 57;
            this.label7.Text = "系统频道数";
            this.label7.Visible = false;
            // 
            // textBoxSSBuChang
            // 
            this.textBoxSSBuChang.Location = new System.Drawing.Point(512, 10);
            this.textBoxSSBuChang.Name = "textBoxSSBuChang";
            this.textBoxSSBuChang.ReadOnly = true;
            this.textBoxSSBuChang.Size = new System.Drawing.Size(142, 21);
            this.textBoxSSBuChang.TabIndex = 93;
            this.textBoxSSBuChang.Visible = false;
            this.textBoxSSBuChang.DoubleClick += new System.EventHandler(this.textBoxSSBuChang_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(307, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 92;
            this.label8.Text = "色散补偿";
            this.label8.Visible = false;
            // 
            // FTransPrevail5k
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.textBoxSSBuChang);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbxChanel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cTableViewPump);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FTransPrevail5k";
            this.Size = new System.Drawing.Size(1062, 343);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion


	}
}
