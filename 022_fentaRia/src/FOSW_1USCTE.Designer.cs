namespace fentaRia
{
    partial class FOSW_1USCTE
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxheOpSwitchMode = new System.Windows.Forms.TextBox();
            this.txOpSwitchPrio = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.cTableInput = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderyzzz = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.textBoxheOpSwitchSelectWavelength = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxheOpSwitchControl = new System.Windows.Forms.TextBox();
            this.textBoxheOpSwitchInputOpticalLevel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.DCTable = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnTxOpSwitchPrio = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "通道切换模式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "切换优先";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(182, 21);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(136, 21);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxheOpSwitchMode
            // 
            this.textBoxheOpSwitchMode.Location = new System.Drawing.Point(182, 85);
            this.textBoxheOpSwitchMode.Name = "textBoxheOpSwitchMode";
            this.textBoxheOpSwitchMode.ReadOnly = true;
            this.textBoxheOpSwitchMode.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpSwitchMode.TabIndex = 9;
            this.textBoxheOpSwitchMode.TextChanged += new System.EventHandler(this.textBoxheOpSwitchMode_TextChanged);
            // 
            // txOpSwitchPrio
            // 
            this.txOpSwitchPrio.Location = new System.Drawing.Point(182, 117);
            this.txOpSwitchPrio.Name = "txOpSwitchPrio";
            this.txOpSwitchPrio.ReadOnly = true;
            this.txOpSwitchPrio.Size = new System.Drawing.Size(136, 21);
            this.txOpSwitchPrio.TabIndex = 10;
            this.txOpSwitchPrio.TextChanged += new System.EventHandler(this.textBoxheOpSwitchState_TextChanged);
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(182, 53);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(136, 21);
            this.textBoxTemp.TabIndex = 12;
            this.textBoxTemp.DoubleClick += new System.EventHandler(this.textBoxTemp_DoubleClick);
            // 
            // cTableInput
            // 
            this.cTableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeaderyzzz});
            this.cTableInput.FullRowSelect = true;
            this.cTableInput.GridLines = true;
            this.cTableInput.Location = new System.Drawing.Point(3, 358);
            this.cTableInput.Name = "cTableInput";
            this.cTableInput.OwnerDraw = true;
            this.cTableInput.Size = new System.Drawing.Size(579, 98);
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
            this.columnHeader4.Text = "输入光功率";
            this.columnHeader4.Width = 146;
            // 
            // columnHeaderyzzz
            // 
            this.columnHeaderyzzz.Text = "切换阀值";
            this.columnHeaderyzzz.Width = 178;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(398, 102);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 52;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // textBoxheOpSwitchSelectWavelength
            // 
            this.textBoxheOpSwitchSelectWavelength.Location = new System.Drawing.Point(182, 181);
            this.textBoxheOpSwitchSelectWavelength.Name = "textBoxheOpSwitchSelectWavelength";
            this.textBoxheOpSwitchSelectWavelength.ReadOnly = true;
            this.textBoxheOpSwitchSelectWavelength.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpSwitchSelectWavelength.TabIndex = 54;
            this.textBoxheOpSwitchSelectWavelength.DoubleClick += new System.EventHandler(this.textBoxheOpSwitchSelectWavelength_DoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 186);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 53;
            this.label5.Text = "工作波长";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 153);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 55;
            this.label2.Text = "通道选择";
            // 
            // textBoxheOpSwitchControl
            // 
            this.textBoxheOpSwitchControl.Location = new System.Drawing.Point(182, 149);
            this.textBoxheOpSwitchControl.Name = "textBoxheOpSwitchControl";
            this.textBoxheOpSwitchControl.ReadOnly = true;
            this.textBoxheOpSwitchControl.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpSwitchControl.TabIndex = 56;
            this.textBoxheOpSwitchControl.TextChanged += new System.EventHandler(this.textBoxheOpSwitchControl_TextChanged);
            // 
            // textBoxheOpSwitchInputOpticalLevel
            // 
            this.textBoxheOpSwitchInputOpticalLevel.Location = new System.Drawing.Point(182, 213);
            this.textBoxheOpSwitchInputOpticalLevel.Name = "textBoxheOpSwitchInputOpticalLevel";
            this.textBoxheOpSwitchInputOpticalLevel.ReadOnly = true;
            this.textBoxheOpSwitchInputOpticalLevel.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpSwitchInputOpticalLevel.TabIndex = 65;
            this.textBoxheOpSwitchInputOpticalLevel.Visible = false;
            this.textBoxheOpSwitchInputOpticalLevel.DoubleClick += new System.EventHandler(this.textBoxheOpSwitchInputOpticalLevel_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 219);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 64;
            this.label8.Text = "切换阀值";
            this.label8.Visible = false;
            // 
            // DCTable
            // 
            this.DCTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader5});
            this.DCTable.FullRowSelect = true;
            this.DCTable.GridLines = true;
            this.DCTable.Location = new System.Drawing.Point(3, 260);
            this.DCTable.Name = "DCTable";
            this.DCTable.OwnerDraw = true;
            this.DCTable.Size = new System.Drawing.Size(579, 82);
            this.DCTable.TabIndex = 66;
            this.DCTable.UseCompatibleStateImageBehavior = false;
            this.DCTable.View = System.Windows.Forms.View.Details;
            this.DCTable.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.DCTable_GridCellDoubleClick);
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
            // btnTxOpSwitchPrio
            // 
            this.btnTxOpSwitchPrio.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnTxOpSwitchPrio.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTxOpSwitchPrio.Location = new System.Drawing.Point(324, 116);
            this.btnTxOpSwitchPrio.Name = "btnTxOpSwitchPrio";
            this.btnTxOpSwitchPrio.Size = new System.Drawing.Size(57, 23);
            this.btnTxOpSwitchPrio.TabIndex = 67;
            this.btnTxOpSwitchPrio.Text = "设置";
            this.btnTxOpSwitchPrio.UseVisualStyleBackColor = false;
            this.btnTxOpSwitchPrio.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(324, 83);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(57, 23);
            this.button1.TabIndex = 68;
            this.button1.Text = "设置";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Location = new System.Drawing.Point(324, 148);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(57, 23);
            this.button2.TabIndex = 69;
            this.button2.Text = "设置";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FOSW_1USCTE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnTxOpSwitchPrio);
            this.Controls.Add(this.DCTable);
            this.Controls.Add(this.textBoxheOpSwitchInputOpticalLevel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxheOpSwitchControl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxheOpSwitchSelectWavelength);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.cTableInput);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.txOpSwitchPrio);
            this.Controls.Add(this.textBoxheOpSwitchMode);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FOSW_1USCTE";
            this.Size = new System.Drawing.Size(675, 479);
            this.Load += new System.EventHandler(this.FOPSwitchPrevail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxheOpSwitchMode;
        private System.Windows.Forms.TextBox txOpSwitchPrio;
        private System.Windows.Forms.TextBox textBoxTemp;
        private quarania.solviza.devBase.CompntParamTable cTableInput;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btn_restoreParam;
        private System.Windows.Forms.TextBox textBoxheOpSwitchSelectWavelength;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxheOpSwitchControl;
        private System.Windows.Forms.TextBox textBoxheOpSwitchInputOpticalLevel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ColumnHeader columnHeaderyzzz;
        private quarania.solviza.devBase.CompntParamTable DCTable;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnTxOpSwitchPrio;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
