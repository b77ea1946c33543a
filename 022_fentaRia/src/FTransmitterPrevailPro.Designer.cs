namespace fentaRia
{
    partial class FTransmitterPrevailPro
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.cTableViewPump = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserTemp = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserBiasCurrent = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserOutputPower = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserTECCurrent = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserWavelength = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserOnOffControl = new System.Windows.Forms.ColumnHeader();
            this.inputTable = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.tbxChanel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxheOpTxLaserOptAttValue = new System.Windows.Forms.TextBox();
            this.textBoxheOpTxLaserOtoIPowerDef = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxheOpTxLaserOptAttCtrlMode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxheOpTxLaserOutputPowerAfterAtt = new System.Windows.Forms.TextBox();
            this.textBox3heOpTxInputOptPower = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxSSBuChang = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(815, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            this.label2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(200, 10);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(142, 25);
            this.textBoxModel.TabIndex = 7;
            this.textBoxModel.Text = "WOS4000-T";
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(769, 78);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(28, 25);
            this.textBoxSN.TabIndex = 8;
            this.textBoxSN.Visible = false;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(200, 37);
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
            this.heOpTxLaserTemp,
            this.heOpTxLaserBiasCurrent,
            this.heOpTxLaserOutputPower,
            this.heOpTxLaserTECCurrent,
            this.heOpTxLaserWavelength,
            this.heOpTxLaserOnOffControl});
            this.cTableViewPump.FullRowSelect = true;
            this.cTableViewPump.GridLines = true;
            this.cTableViewPump.Location = new System.Drawing.Point(13, 299);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new System.Drawing.Size(909, 104);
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
            this.heOpTxLaserOutputPower.Width = 137;
            // 
            // heOpTxLaserTECCurrent
            // 
            this.heOpTxLaserTECCurrent.Text = "制冷电流";
            this.heOpTxLaserTECCurrent.Width = 92;
            // 
            // heOpTxLaserWavelength
            // 
            this.heOpTxLaserWavelength.Text = "光波长";
            this.heOpTxLaserWavelength.Width = 94;
            // 
            // heOpTxLaserOnOffControl
            // 
            this.heOpTxLaserOnOffControl.Text = "激光器开关";
            this.heOpTxLaserOnOffControl.Width = 120;
            // 
            // inputTable
            // 
            this.inputTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader13,
            this.columnHeader16,
            this.columnHeader2});
            this.inputTable.FullRowSelect = true;
            this.inputTable.GridLines = true;
            this.inputTable.Location = new System.Drawing.Point(13, 184);
            this.inputTable.Name = "inputTable";
            this.inputTable.OwnerDraw = true;
            this.inputTable.Size = new System.Drawing.Size(909, 84);
            this.inputTable.TabIndex = 15;
            this.inputTable.UseCompatibleStateImageBehavior = false;
            this.inputTable.View = System.Windows.Forms.View.Details;
            this.inputTable.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
            this.inputTable.DoubleClick += new System.EventHandler(this.textBox3heOpTxInputOptPower_DoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "输入表";
            this.columnHeader10.Width = 121;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "RF控制模式";
            this.columnHeader11.Width = 134;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "RF输入电平";
            this.columnHeader13.Width = 142;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "AGC偏移量";
            this.columnHeader16.Width = 112;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "MGC衰减量";
            this.columnHeader2.Width = 113;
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
            this.tbxChanel.Location = new System.Drawing.Point(200, 64);
            this.tbxChanel.Name = "tbxChanel";
            this.tbxChanel.ReadOnly = true;
            this.tbxChanel.Size = new System.Drawing.Size(142, 25);
            this.tbxChanel.TabIndex = 58;
            this.tbxChanel.DoubleClick += new System.EventHandler(this.tbxChanel_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 15);
            this.label7.TabIndex = 57;
            this.label7.Text = "系统频道数";
            // 
            // textBoxheOpTxLaserOptAttValue
            // 
            this.textBoxheOpTxLaserOptAttValue.Location = new System.Drawing.Point(547, 91);
            this.textBoxheOpTxLaserOptAttValue.Name = "textBoxheOpTxLaserOptAttValue";
            this.textBoxheOpTxLaserOptAttValue.ReadOnly = true;
            this.textBoxheOpTxLaserOptAttValue.Size = new System.Drawing.Size(142, 25);
            this.textBoxheOpTxLaserOptAttValue.TabIndex = 89;
            this.textBoxheOpTxLaserOptAttValue.DoubleClick += new System.EventHandler(this.textBoxheOpTxLaserOptAttValue_DoubleClick);
            // 
            // textBoxheOpTxLaserOtoIPowerDef
            // 
            this.textBoxheOpTxLaserOtoIPowerDef.Location = new System.Drawing.Point(547, 65);
            this.textBoxheOpTxLaserOtoIPowerDef.Name = "textBoxheOpTxLaserOtoIPowerDef";
            this.textBoxheOpTxLaserOtoIPowerDef.ReadOnly = true;
            this.textBoxheOpTxLaserOtoIPowerDef.Size = new System.Drawing.Size(142, 25);
            this.textBoxheOpTxLaserOtoIPowerDef.TabIndex = 88;
            this.textBoxheOpTxLaserOtoIPowerDef.DoubleClick += new System.EventHandler(this.textBoxheOpTxLaserOtoIPowerDef_DoubleClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(348, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 87;
            this.label9.Text = "光衰减值";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(348, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 15);
            this.label10.TabIndex = 86;
            this.label10.Text = "差值光功率";
            // 
            // textBoxheOpTxLaserOptAttCtrlMode
            // 
            this.textBoxheOpTxLaserOptAttCtrlMode.Location = new System.Drawing.Point(547, 33);
            this.textBoxheOpTxLaserOptAttCtrlMode.Name = "textBoxheOpTxLaserOptAttCtrlMode";
            this.textBoxheOpTxLaserOptAttCtrlMode.ReadOnly = true;
            this.textBoxheOpTxLaserOptAttCtrlMode.Size = new System.Drawing.Size(142, 25);
            this.textBoxheOpTxLaserOptAttCtrlMode.TabIndex = 85;
            this.textBoxheOpTxLaserOptAttCtrlMode.DoubleClick += new System.EventHandler(this.textBoxheOpTxLaserOptAttCtrlMode_DoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(348, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 84;
            this.label3.Text = "衰减控制模式";
            // 
            // textBoxheOpTxLaserOutputPowerAfterAtt
            // 
            this.textBoxheOpTxLaserOutputPowerAfterAtt.Location = new System.Drawing.Point(547, 8);
            this.textBoxheOpTxLaserOutputPowerAfterAtt.Name = "textBoxheOpTxLaserOutputPowerAfterAtt";
            this.textBoxheOpTxLaserOutputPowerAfterAtt.ReadOnly = true;
            this.textBoxheOpTxLaserOutputPowerAfterAtt.Size = new System.Drawing.Size(142, 25);
            this.textBoxheOpTxLaserOutputPowerAfterAtt.TabIndex = 83;
            this.textBoxheOpTxLaserOutputPowerAfterAtt.DoubleClick += new System.EventHandler(this.textBoxheOpTxLaserOutputPowerAfterAtt_DoubleClick);
            // 
            // textBox3heOpTxInputOptPower
            // 
            this.textBox3heOpTxInputOptPower.Location = new System.Drawing.Point(200, 91);
            this.textBox3heOpTxInputOptPower.Name = "textBox3heOpTxInputOptPower";
            this.textBox3heOpTxInputOptPower.ReadOnly = true;
            this.textBox3heOpTxInputOptPower.Size = new System.Drawing.Size(142, 25);
            this.textBox3heOpTxInputOptPower.TabIndex = 82;
            this.textBox3heOpTxInputOptPower.DoubleClick += new System.EventHandler(this.textBox3heOpTxInputOptPower_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(348, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 15);
            this.label4.TabIndex = 81;
            this.label4.Text = "衰减后光功率";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 15);
            this.label5.TabIndex = 80;
            this.label5.Text = "插播输入光功率";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 15);
            this.label8.TabIndex = 90;
            this.label8.Text = "色散补偿";
            // 
            // textBoxSSBuChang
            // 
            this.textBoxSSBuChang.Location = new System.Drawing.Point(200, 114);
            this.textBoxSSBuChang.Name = "textBoxSSBuChang";
            this.textBoxSSBuChang.ReadOnly = true;
            this.textBoxSSBuChang.Size = new System.Drawing.Size(142, 25);
            this.textBoxSSBuChang.TabIndex = 91;
            this.textBoxSSBuChang.DoubleClick += new System.EventHandler(this.textBoxSSBuChang_DoubleClick);
            // 
            // FTransmitterPrevailPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.textBoxSSBuChang);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxheOpTxLaserOptAttValue);
            this.Controls.Add(this.textBoxheOpTxLaserOtoIPowerDef);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxheOpTxLaserOptAttCtrlMode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxheOpTxLaserOutputPowerAfterAtt);
            this.Controls.Add(this.textBox3heOpTxInputOptPower);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxChanel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cTableViewPump);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.inputTable);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FTransmitterPrevailPro";
            this.Size = new System.Drawing.Size(936, 418);
            this.Load += new System.EventHandler(this.FTransmitterPrevail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxSN;
        private System.Windows.Forms.TextBox textBoxTemp;
        private quarania.solviza.devBase.CompntParamTable cTableViewPump;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader heOpTxLaserBiasCurrent;
        private System.Windows.Forms.ColumnHeader heOpTxLaserTECCurrent;
        private System.Windows.Forms.ColumnHeader heOpTxLaserTemp;
        private System.Windows.Forms.ColumnHeader heOpTxLaserOutputPower;
        private System.Windows.Forms.ColumnHeader heOpTxLaserWavelength;
        private quarania.solviza.devBase.CompntParamTable inputTable;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button btn_restoreParam;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader heOpTxLaserOnOffControl;
        private System.Windows.Forms.TextBox tbxChanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox textBoxheOpTxLaserOptAttValue;
        private System.Windows.Forms.TextBox textBoxheOpTxLaserOtoIPowerDef;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxheOpTxLaserOptAttCtrlMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxheOpTxLaserOutputPowerAfterAtt;
        private System.Windows.Forms.TextBox textBox3heOpTxInputOptPower;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxSSBuChang;
    }
}
