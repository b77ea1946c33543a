namespace fentaRia
{
    partial class FTransEM_1USCTE
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelModel = new System.Windows.Forms.Label();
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
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.tbxChanel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxSSBuChang = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxsbsrange = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxITU = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxChannelDistance = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DCTable = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(10, 13);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(37, 15);
            this.labelModel.TabIndex = 0;
            this.labelModel.Text = "型号";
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
            this.label6.Location = new System.Drawing.Point(10, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(127, 10);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(142, 25);
            this.textBoxModel.TabIndex = 7;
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
            this.textBoxTemp.Location = new System.Drawing.Point(127, 35);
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
            this.cTableViewPump.Location = new System.Drawing.Point(3, 264);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new System.Drawing.Size(985, 111);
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
            // inputTable
            // 
            this.inputTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10});
            this.inputTable.FullRowSelect = true;
            this.inputTable.GridLines = true;
            this.inputTable.Location = new System.Drawing.Point(3, 144);
            this.inputTable.Name = "inputTable";
            this.inputTable.OwnerDraw = true;
            this.inputTable.Size = new System.Drawing.Size(985, 101);
            this.inputTable.TabIndex = 15;
            this.inputTable.UseCompatibleStateImageBehavior = false;
            this.inputTable.View = System.Windows.Forms.View.Details;
            this.inputTable.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "输入表";
            this.columnHeader10.Width = 85;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(904, 144);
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
            this.tbxChanel.Size = new System.Drawing.Size(142, 25);
            this.tbxChanel.TabIndex = 58;
            this.tbxChanel.DoubleClick += new System.EventHandler(this.tbxChanel_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 15);
            this.label7.TabIndex = 57;
            this.label7.Text = "系统频道数";
            // 
            // textBoxSSBuChang
            // 
            this.textBoxSSBuChang.Location = new System.Drawing.Point(457, 35);
            this.textBoxSSBuChang.Name = "textBoxSSBuChang";
            this.textBoxSSBuChang.ReadOnly = true;
            this.textBoxSSBuChang.Size = new System.Drawing.Size(142, 25);
            this.textBoxSSBuChang.TabIndex = 93;
            this.textBoxSSBuChang.Visible = false;
            this.textBoxSSBuChang.DoubleClick += new System.EventHandler(this.textBoxSSBuChang_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(306, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 15);
            this.label8.TabIndex = 92;
            this.label8.Text = "SBS";
            this.label8.Visible = false;
            // 
            // textBoxsbsrange
            // 
            this.textBoxsbsrange.Location = new System.Drawing.Point(457, 62);
            this.textBoxsbsrange.Name = "textBoxsbsrange";
            this.textBoxsbsrange.ReadOnly = true;
            this.textBoxsbsrange.Size = new System.Drawing.Size(142, 25);
            this.textBoxsbsrange.TabIndex = 95;
            this.textBoxsbsrange.DoubleClick += new System.EventHandler(this.textBoxsbsrange_DoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(306, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 15);
            this.label3.TabIndex = 94;
            this.label3.Text = "SBS阈值";
            // 
            // textBoxITU
            // 
            this.textBoxITU.Location = new System.Drawing.Point(457, 89);
            this.textBoxITU.Name = "textBoxITU";
            this.textBoxITU.ReadOnly = true;
            this.textBoxITU.Size = new System.Drawing.Size(142, 25);
            this.textBoxITU.TabIndex = 97;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(306, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 15);
            this.label4.TabIndex = 96;
            this.label4.Text = "ITU";
            // 
            // textBoxChannelDistance
            // 
            this.textBoxChannelDistance.Location = new System.Drawing.Point(127, 85);
            this.textBoxChannelDistance.Name = "textBoxChannelDistance";
            this.textBoxChannelDistance.ReadOnly = true;
            this.textBoxChannelDistance.Size = new System.Drawing.Size(142, 25);
            this.textBoxChannelDistance.TabIndex = 99;
            this.textBoxChannelDistance.DoubleClick += new System.EventHandler(this.textBoxChannelDistance_DoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 98;
            this.label5.Text = "频道间隔";
            // 
            // DCTable
            // 
            this.DCTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader5});
            this.DCTable.FullRowSelect = true;
            this.DCTable.GridLines = true;
            this.DCTable.Location = new System.Drawing.Point(258, 406);
            this.DCTable.Name = "DCTable";
            this.DCTable.OwnerDraw = true;
            this.DCTable.Size = new System.Drawing.Size(455, 52);
            this.DCTable.TabIndex = 100;
            this.DCTable.UseCompatibleStateImageBehavior = false;
            this.DCTable.View = System.Windows.Forms.View.Details;
            this.DCTable.Visible = false;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "电源输出表";
            this.columnHeader11.Width = 147;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "输出电压";
            this.columnHeader5.Width = 176;
            // 
            // FTransEM_1USCTE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.DCTable);
            this.Controls.Add(this.textBoxChannelDistance);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxITU);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxsbsrange);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxSSBuChang);
            this.Controls.Add(this.label8);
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
            this.Controls.Add(this.labelModel);
            this.Name = "FTransEM_1USCTE";
            this.Size = new System.Drawing.Size(1008, 477);
            this.Load += new System.EventHandler(this.FTransEM_1USCTE_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelModel;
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
        private System.Windows.Forms.ColumnHeader heOpTxLaserOnOffControl;
        private System.Windows.Forms.TextBox tbxChanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxSSBuChang;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxsbsrange;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxITU;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxChannelDistance;
        private System.Windows.Forms.Label label5;
        private quarania.solviza.devBase.CompntParamTable DCTable;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
