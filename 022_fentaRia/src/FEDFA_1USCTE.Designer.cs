namespace fentaRia
{
    partial class FEDFA_1USCTE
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
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxdiscr = new System.Windows.Forms.TextBox();
            this.textBoxhemd = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.cTableViewPump = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.cTableInput = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.DCTable = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.labelExtraInfo = new System.Windows.Forms.Label();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxheOpRxUnitoOpticalThreshold = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxheOpRxUnitCurChan = new System.Windows.Forms.TextBox();
            this.textBoxheOpRxUnitSwitchMode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSV = new System.Windows.Forms.Label();
            this.textBoxmacc = new System.Windows.Forms.TextBox();
            this.labelTpaddr1 = new System.Windows.Forms.Label();
            this.textBoxTrap2 = new System.Windows.Forms.TextBox();
            this.textBoxTrap1 = new System.Windows.Forms.TextBox();
            this.labelTbaddr2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "描述";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(765, 392);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "型号";
            this.label3.Visible = false;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "序列号";
            // 
            // textBoxdiscr
            // 
            this.textBoxdiscr.Location = new System.Drawing.Point(151, 115);
            this.textBoxdiscr.Name = "textBoxdiscr";
            this.textBoxdiscr.ReadOnly = true;
            this.textBoxdiscr.Size = new System.Drawing.Size(217, 21);
            this.textBoxdiscr.TabIndex = 7;
            // 
            // textBoxhemd
            // 
            this.textBoxhemd.Location = new System.Drawing.Point(775, 296);
            this.textBoxhemd.Name = "textBoxhemd";
            this.textBoxhemd.ReadOnly = true;
            this.textBoxhemd.Size = new System.Drawing.Size(176, 21);
            this.textBoxhemd.TabIndex = 9;
            this.textBoxhemd.Visible = false;
            this.textBoxhemd.DoubleClick += new System.EventHandler(this.textBoxDriverCtl_DoubleClick);
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(151, 149);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(217, 21);
            this.textBoxSN.TabIndex = 12;
            this.textBoxSN.TextChanged += new System.EventHandler(this.textBoxSN_TextChanged);
            this.textBoxSN.DoubleClick += new System.EventHandler(this.textBoxTemp_DoubleClick);
            // 
            // cTableViewPump
            // 
            this.cTableViewPump.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6});
            this.cTableViewPump.FullRowSelect = true;
            this.cTableViewPump.GridLines = true;
            this.cTableViewPump.Location = new System.Drawing.Point(3, 392);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new System.Drawing.Size(711, 147);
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
            // columnHeader6
            // 
            this.columnHeader6.Text = "输出光功率";
            this.columnHeader6.Width = 123;
            // 
            // cTableInput
            // 
            this.cTableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader7,
            this.columnHeader9});
            this.cTableInput.FullRowSelect = true;
            this.cTableInput.GridLines = true;
            this.cTableInput.Location = new System.Drawing.Point(338, 268);
            this.cTableInput.Name = "cTableInput";
            this.cTableInput.OwnerDraw = true;
            this.cTableInput.Size = new System.Drawing.Size(376, 118);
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
            this.columnHeader7.Width = 124;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "输出光功率";
            this.columnHeader9.Width = 133;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(883, 419);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 53;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // DCTable
            // 
            this.DCTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader5});
            this.DCTable.FullRowSelect = true;
            this.DCTable.GridLines = true;
            this.DCTable.Location = new System.Drawing.Point(3, 268);
            this.DCTable.Name = "DCTable";
            this.DCTable.OwnerDraw = true;
            this.DCTable.Size = new System.Drawing.Size(329, 118);
            this.DCTable.TabIndex = 54;
            this.DCTable.UseCompatibleStateImageBehavior = false;
            this.DCTable.View = System.Windows.Forms.View.Details;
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
            // labelExtraInfo
            // 
            this.labelExtraInfo.AutoEllipsis = true;
            this.labelExtraInfo.BackColor = System.Drawing.Color.Black;
            this.labelExtraInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExtraInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelExtraInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelExtraInfo.ForeColor = System.Drawing.Color.Black;
            this.labelExtraInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelExtraInfo.Location = new System.Drawing.Point(409, 19);
            this.labelExtraInfo.Name = "labelExtraInfo";
            this.labelExtraInfo.Size = new System.Drawing.Size(87, 32);
            this.labelExtraInfo.TabIndex = 55;
            this.labelExtraInfo.Click += new System.EventHandler(this.labelExtraInfo_Click);
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(790, 337);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(144, 21);
            this.textBoxTemp.TabIndex = 57;
            this.textBoxTemp.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(815, 392);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 56;
            this.label2.Text = "模块温度";
            this.label2.Visible = false;
            // 
            // textBoxheOpRxUnitoOpticalThreshold
            // 
            this.textBoxheOpRxUnitoOpticalThreshold.Location = new System.Drawing.Point(161, 88);
            this.textBoxheOpRxUnitoOpticalThreshold.Name = "textBoxheOpRxUnitoOpticalThreshold";
            this.textBoxheOpRxUnitoOpticalThreshold.ReadOnly = true;
            this.textBoxheOpRxUnitoOpticalThreshold.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpRxUnitoOpticalThreshold.TabIndex = 69;
            this.textBoxheOpRxUnitoOpticalThreshold.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitoOpticalThreshold_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 68;
            this.label8.Text = "切换阀值";
            // 
            // textBoxheOpRxUnitCurChan
            // 
            this.textBoxheOpRxUnitCurChan.Location = new System.Drawing.Point(161, 63);
            this.textBoxheOpRxUnitCurChan.Name = "textBoxheOpRxUnitCurChan";
            this.textBoxheOpRxUnitCurChan.ReadOnly = true;
            this.textBoxheOpRxUnitCurChan.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpRxUnitCurChan.TabIndex = 67;
            this.textBoxheOpRxUnitCurChan.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitCurChan_DoubleClick);
            // 
            // textBoxheOpRxUnitSwitchMode
            // 
            this.textBoxheOpRxUnitSwitchMode.Location = new System.Drawing.Point(161, 38);
            this.textBoxheOpRxUnitSwitchMode.Name = "textBoxheOpRxUnitSwitchMode";
            this.textBoxheOpRxUnitSwitchMode.ReadOnly = true;
            this.textBoxheOpRxUnitSwitchMode.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpRxUnitSwitchMode.TabIndex = 66;
            this.textBoxheOpRxUnitSwitchMode.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitSwitchMode_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 65;
            this.label4.Text = "当前工作通道";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 64;
            this.label5.Text = "通道切换模式";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(161, 116);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(136, 21);
            this.textBox1.TabIndex = 71;
            this.textBox1.DoubleClick += new System.EventHandler(this.textBox1_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 12);
            this.label7.TabIndex = 70;
            this.label7.Text = "B通道输入光功率";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textBoxheOpRxUnitSwitchMode);
            this.groupBox1.Controls.Add(this.textBoxheOpRxUnitoOpticalThreshold);
            this.groupBox1.Controls.Add(this.textBoxheOpRxUnitCurChan);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(409, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 156);
            this.groupBox1.TabIndex = 72;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "...";
            this.groupBox1.Visible = false;
            // 
            // labelSV
            // 
            this.labelSV.AutoSize = true;
            this.labelSV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSV.Location = new System.Drawing.Point(20, 185);
            this.labelSV.Name = "labelSV";
            this.labelSV.Size = new System.Drawing.Size(23, 12);
            this.labelSV.TabIndex = 74;
            this.labelSV.Text = "MAC";
            // 
            // textBoxmacc
            // 
            this.textBoxmacc.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxmacc.Location = new System.Drawing.Point(151, 183);
            this.textBoxmacc.Name = "textBoxmacc";
            this.textBoxmacc.ReadOnly = true;
            this.textBoxmacc.Size = new System.Drawing.Size(217, 21);
            this.textBoxmacc.TabIndex = 73;
            // 
            // labelTpaddr1
            // 
            this.labelTpaddr1.AutoSize = true;
            this.labelTpaddr1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTpaddr1.Location = new System.Drawing.Point(14, 548);
            this.labelTpaddr1.Name = "labelTpaddr1";
            this.labelTpaddr1.Size = new System.Drawing.Size(59, 12);
            this.labelTpaddr1.TabIndex = 77;
            this.labelTpaddr1.Text = "Trap地址1";
            // 
            // textBoxTrap2
            // 
            this.textBoxTrap2.Location = new System.Drawing.Point(164, 572);
            this.textBoxTrap2.Name = "textBoxTrap2";
            this.textBoxTrap2.ReadOnly = true;
            this.textBoxTrap2.Size = new System.Drawing.Size(149, 21);
            this.textBoxTrap2.TabIndex = 76;
            // 
            // textBoxTrap1
            // 
            this.textBoxTrap1.Location = new System.Drawing.Point(164, 545);
            this.textBoxTrap1.Name = "textBoxTrap1";
            this.textBoxTrap1.ReadOnly = true;
            this.textBoxTrap1.Size = new System.Drawing.Size(149, 21);
            this.textBoxTrap1.TabIndex = 75;
            // 
            // labelTbaddr2
            // 
            this.labelTbaddr2.AutoSize = true;
            this.labelTbaddr2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTbaddr2.Location = new System.Drawing.Point(14, 581);
            this.labelTbaddr2.Name = "labelTbaddr2";
            this.labelTbaddr2.Size = new System.Drawing.Size(59, 12);
            this.labelTbaddr2.TabIndex = 78;
            this.labelTbaddr2.Text = "Trap地址2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::fentaRia.Properties.Resources.SCTE_EDFA;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(19, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(349, 81);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 79;
            this.pictureBox1.TabStop = false;
            // 
            // FEDFA_1USCTE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelTbaddr2);
            this.Controls.Add(this.labelTpaddr1);
            this.Controls.Add(this.textBoxTrap2);
            this.Controls.Add(this.textBoxTrap1);
            this.Controls.Add(this.labelSV);
            this.Controls.Add(this.textBoxmacc);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelExtraInfo);
            this.Controls.Add(this.DCTable);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.cTableInput);
            this.Controls.Add(this.cTableViewPump);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxhemd);
            this.Controls.Add(this.textBoxdiscr);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FEDFA_1USCTE";
            this.Size = new System.Drawing.Size(1010, 616);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxdiscr;
        private System.Windows.Forms.TextBox textBoxhemd;
        private System.Windows.Forms.TextBox textBoxSN;
        private quarania.solviza.devBase.CompntParamTable cTableViewPump;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private quarania.solviza.devBase.CompntParamTable cTableInput;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button btn_restoreParam;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private quarania.solviza.devBase.CompntParamTable DCTable;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label labelExtraInfo;
        private System.Windows.Forms.TextBox textBoxTemp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxheOpRxUnitoOpticalThreshold;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxheOpRxUnitCurChan;
        private System.Windows.Forms.TextBox textBoxheOpRxUnitSwitchMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelSV;
        private System.Windows.Forms.TextBox textBoxmacc;
        private System.Windows.Forms.Label labelTpaddr1;
        private System.Windows.Forms.TextBox textBoxTrap2;
        private System.Windows.Forms.TextBox textBoxTrap1;
        private System.Windows.Forms.Label labelTbaddr2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
