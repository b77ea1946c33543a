namespace fentaRia
{
    public class FRFSwitchPrevail : quarania.solviza.devBase.CompntDevBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 组件的初始化方法
        /// </summary>
        public FRFSwitchPrevail(quarania.solviza.common.ILogSevr pLogSevr, quarania.solviza.common.SOLVIZATypes p_scteWosType, string modelName)
            : base(fentaRia.RFSwitchSnmpPrevail.me, pLogSevr, quarania.solviza.common.SOLVIZATypes.tRFSWITCH_PREVAIL)
        {
            InitializeComponent();

            cTableInput.SetColumnHeaderVariableTagInfo(1, RFSwitchSnmpPrevail.me.cInputVariables[0]);

            textBoxTemp.Tag = RFSwitchSnmpPrevail.me.mjVariables[1];
            textBoxheRFSwitchMode.Tag = RFSwitchSnmpPrevail.me.mjVariables[2];
            textBoxheRFSwitchControl.Tag = RFSwitchSnmpPrevail.me.mjVariables[3];
            tbxheRFSwitchChanelNo.Tag = RFSwitchSnmpPrevail.me.mjVariables[4];
            textBoxheRFSwitchInputRFLevel.Tag = RFSwitchSnmpPrevail.me.mjVariables[5];
           
            this.textBoxModel.Text = modelName;
            if (quarania.solviza.common.ClsLanguageExmp.isEn)
            {
                appendEn();
            }
        }

        private void myinit()
        {
            quarania.solviza.common.BaseParam bpm = null;
            try
            {
                bpm = RFSwitchSnmpPrevail.me.getPmWithModelNumber(quarania.solviza.common.ParamModel.PM_1353);
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("Failed to get data!");
                return;
            }
            if (bpm == null)
            {
                System.Console.WriteLine("Failed to get data!");
                return;
            }
            reFillTbParam(bpm);
            reFillMjParam(bpm);
        }
        #region Functions:

        private void reFillMjParam(quarania.solviza.common.BaseParam pm)
        {
            int result, i = 0;
            if (pm.Type == quarania.solviza.common.SOLVIZATypes.tDEVICEPARAMS)
            {
                quarania.solviza.common.DevParams dpm = (quarania.solviza.common.DevParams)pm;

                try
                {
                    dpm.majorVars[i].CurrentVarBind.Variable.ToBytes();//通讯状态和设备类型 检测超时异常
                    i++;

                    this.textBoxTemp.Text = dpm.majorVars[i].ToDispString(dpm.majorVars[i].CurrentVarBind);
                    if (dpm.majorVars[i].subSnmpVarS[6].CurrentVarBind.Variable.GetType() ==
                    (int)quarania.solviza.common.SOLVIZATypes.tINTEGER)
                    {
                        result = dpm.majorVars[i].subSnmpVarS[6].toInteger(dpm.majorVars[i].subSnmpVarS[6].CurrentVarBind);
                        fillAlarmStatus(result, this.textBoxTemp);
                    }
                    i++;
                    if (dpm.majorVars[i].CurrentVarBind.Variable.GetType() ==
                    (int)quarania.solviza.common.SOLVIZATypes.tINTEGER)//通道切换工作模式
                    {
                        result = dpm.majorVars[i].toInteger(dpm.majorVars[i].CurrentVarBind);
                        switch (result)
                        {
                            case 1: this.textBoxheRFSwitchMode.Text = "auto"; break;
                            case 2: this.textBoxheRFSwitchMode.Text = "manual"; break;
                            case 3: this.textBoxheRFSwitchMode.Text = "independent"; break;

                            default: break;

                        }
                    }
                    i++;
                    if (dpm.majorVars[i].CurrentVarBind.Variable.GetType() ==
                    (int)quarania.solviza.common.SOLVIZATypes.tINTEGER)//通道控制
                    {
                        result = dpm.majorVars[i].toInteger(dpm.majorVars[i].CurrentVarBind);
                        switch (result)
                        {
                            case 1: this.textBoxheRFSwitchControl.Text = "PathA"; break;
                            case 2: this.textBoxheRFSwitchControl.Text = "PathB"; break;
                            case 3: this.textBoxheRFSwitchControl.Text = "cross"; break;
                            case 4: this.textBoxheRFSwitchControl.Text = "bar"; break;
                            case 5: this.textBoxheRFSwitchControl.Text = "bothA"; break;
                            case 6: this.textBoxheRFSwitchControl.Text = "bothB"; break;

                            default: break;

                        }
                    }
                    i++;
                    this.tbxheRFSwitchChanelNo.Text = dpm.majorVars[i].ToDispString(dpm.majorVars[i].CurrentVarBind);
                    i++;
                    this.textBoxheRFSwitchInputRFLevel.Text = dpm.majorVars[i].ToDispString(dpm.majorVars[i].CurrentVarBind);


                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine("Failed to get data!");
                    return;
                }

            }
        }

        private void reFillTbParam(quarania.solviza.common.BaseParam pm)
        {
            quarania.solviza.common.DevParams dpm = (quarania.solviza.common.DevParams)pm;

            this.cTableInput.refillTableData(1,
                dpm.table0);
            
            this.refillTableStatus(dpm.table0, cTableInput, 1,1);
            this.addIndex(this.cTableInput);
        }

        private void phraseRFCTRLInTable()
        {
        }
        #endregion
        #region Override functions

        public override void paraMReflash(quarania.solviza.common.BaseParam pm, int tabIndex)
        {
            try
            {
                this.Invoke(this.devDelegate1, new object[] { pm, 0 });
            }
            catch (System.Exception e) { }
        }
        protected override void fillView(quarania.solviza.common.BaseParam pm, int tabIndex)
        {
            reFillTbParam(pm);
            reFillMjParam(pm);
        }
        #endregion
        #region Event Handlers:
        private void btn_restoreParam_Click(object sender, System.EventArgs e)
        {
            myinit();
        }
        //通道切换模式
        private void textBoxheOpRxUnitWorkSetting_DoubleClick(object sender, System.EventArgs e)
        {
            quarania.solviza.common.VarSnmpVar curvb = (quarania.solviza.common.VarSnmpVar)textBoxheRFSwitchMode.Tag;
            if (curvb.CurrentVarBind == null)
            {
                return;
            }
            object[] sw = { "auto", "manual" };
            this.setONOFFValue(this.textBoxheRFSwitchMode.Text, curvb, sw);
        }

        private void tbxheRFSwitchChanelNo_DoubleClick(object sender, System.EventArgs e)
        {
            quarania.solviza.common.VarSnmpVar curvb = (quarania.solviza.common.VarSnmpVar)tbxheRFSwitchChanelNo.Tag;
            if (curvb.CurrentVarBind == null)
            {
                return;
            }
            this.setIntValue(this.tbxheRFSwitchChanelNo.Text, curvb);
        }

        //通道控制
        private void textBoxheRFSwitchControl_DoubleClick(object sender, System.EventArgs e)
        {
            quarania.solviza.common.VarSnmpVar curvb = (quarania.solviza.common.VarSnmpVar)textBoxheRFSwitchControl.Tag;
            if (curvb.CurrentVarBind == null)
            {
                return;
            }

            object[] sw = { "PathA", "PathB" };
            this.setONOFFValue(this.textBoxheRFSwitchControl.Text, curvb, sw);
        }


        private void cTableViewPump_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            quarania.solviza.common.VarSnmpVar curvb = this.cTableInput.GetGridCellTag(col, row);
            if (curvb == null)
            {
                return;
            }
            if (subitem.Text.Equals(string.Empty))
            {
                return;
            }
            if (curvb.VarInfo.ParamMibLabel.Equals("heRFSwitchInputRFLevel"))//输入参考电平
            {
                this.setTholdTableValue(subitem.Text, curvb, row, 600);
            }
        }

        private void textBoxheRFSwitchInputRFLevel_DoubleClick(object sender, System.EventArgs e)//切换阀值
        {
            quarania.solviza.common.VarSnmpVar curvb = (quarania.solviza.common.VarSnmpVar)textBoxheRFSwitchInputRFLevel.Tag;
            if (curvb.CurrentVarBind == null)
            {
                return;
            }
            if (textBoxheRFSwitchInputRFLevel.Text.Equals(string.Empty))
            {
                return;
            }

            quarania.solviza.common.IntBackInfo ibi = new quarania.solviza.common.IntBackInfo();
            ibi.rString1 = "[70，140]dBuV";
            this.setDBValue(textBoxheRFSwitchInputRFLevel.Text.Substring(0, textBoxheRFSwitchInputRFLevel.Text.IndexOf('d')),
                curvb, ibi.rString1, 600);
        }
        #endregion
        #region 组件设计器生成的代码
        private void appendEn() 
        {
            this.label1.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(this.label1.Text);
            this.label6.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(this.label6.Text);
            this.label7.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(this.label7.Text);
            this.label3.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(this.label3.Text);
            this.label2.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(this.label2.Text);
            this.label8.Text = quarania.solviza.common.ClsLanguageExmp.viewGet(this.label8.Text);

            for (int i = 0; i < this.cTableInput.Columns.Count; i++) 
            {
                this.cTableInput.Columns[i].Text = quarania.solviza.common.ClsLanguageExmp.viewGet(this.cTableInput.Columns[i].Text);
            }
        }
		
        private void textBoxTemp_DoubleClick(object sender, System.EventArgs e)
        {
            quarania.solviza.common.VarSnmpVar curvb = (quarania.solviza.common.VarSnmpVar)textBoxTemp.Tag;
            if (curvb.CurrentVarBind == null)
            {
                return;
            }

            this.setTholdValue(this.textBoxTemp.Text, curvb);
        }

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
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
            this.textBoxTemp.DoubleClick += new System.EventHandler(this.textBoxTemp_DoubleClick);
            // 
            // cTableInput
            // 
            this.cTableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
                                            {this.columnHeader3, this.columnHeader4});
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
