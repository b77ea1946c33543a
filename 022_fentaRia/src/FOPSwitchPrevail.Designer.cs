namespace fentaRia
{
    partial class FOPSwitchPrevail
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxheOpSwitchMode = new System.Windows.Forms.TextBox();
            this.textBoxheOpSwitchState = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.cTableInput = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.textBoxheOpSwitchSelectWavelength = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxheOpSwitchControl = new System.Windows.Forms.TextBox();
            this.textBoxheOpSwitchInputOpticalLevel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "通道切换模式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(306, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "当前工作通道：";
            this.label4.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(122, 21);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(136, 25);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxheOpSwitchMode
            // 
            this.textBoxheOpSwitchMode.Location = new System.Drawing.Point(122, 77);
            this.textBoxheOpSwitchMode.Name = "textBoxheOpSwitchMode";
            this.textBoxheOpSwitchMode.ReadOnly = true;
            this.textBoxheOpSwitchMode.Size = new System.Drawing.Size(136, 25);
            this.textBoxheOpSwitchMode.TabIndex = 9;
            this.textBoxheOpSwitchMode.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitWorkSetting_DoubleClick);
            // 
            // textBoxheOpSwitchState
            // 
            this.textBoxheOpSwitchState.Location = new System.Drawing.Point(309, 64);
            this.textBoxheOpSwitchState.Name = "textBoxheOpSwitchState";
            this.textBoxheOpSwitchState.ReadOnly = true;
            this.textBoxheOpSwitchState.Size = new System.Drawing.Size(136, 25);
            this.textBoxheOpSwitchState.TabIndex = 10;
            this.textBoxheOpSwitchState.Visible = false;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(122, 49);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(136, 25);
            this.textBoxTemp.TabIndex = 12;
            this.textBoxTemp.DoubleClick += new System.EventHandler(this.textBoxTemp_DoubleClick);
            // 
            // cTableInput
            // 
            this.cTableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.cTableInput.FullRowSelect = true;
            this.cTableInput.GridLines = true;
            this.cTableInput.Location = new System.Drawing.Point(15, 207);
            this.cTableInput.Name = "cTableInput";
            this.cTableInput.OwnerDraw = true;
            this.cTableInput.Size = new System.Drawing.Size(455, 98);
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
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(402, 95);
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
            this.textBoxheOpSwitchSelectWavelength.Location = new System.Drawing.Point(122, 134);
            this.textBoxheOpSwitchSelectWavelength.Name = "textBoxheOpSwitchSelectWavelength";
            this.textBoxheOpSwitchSelectWavelength.ReadOnly = true;
            this.textBoxheOpSwitchSelectWavelength.Size = new System.Drawing.Size(136, 25);
            this.textBoxheOpSwitchSelectWavelength.TabIndex = 54;
            this.textBoxheOpSwitchSelectWavelength.DoubleClick += new System.EventHandler(this.textBoxheOpSwitchSelectWavelength_DoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 53;
            this.label5.Text = "工作波长";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 55;
            this.label2.Text = "通道选择";
            // 
            // textBoxheOpSwitchControl
            // 
            this.textBoxheOpSwitchControl.Location = new System.Drawing.Point(122, 105);
            this.textBoxheOpSwitchControl.Name = "textBoxheOpSwitchControl";
            this.textBoxheOpSwitchControl.ReadOnly = true;
            this.textBoxheOpSwitchControl.Size = new System.Drawing.Size(136, 25);
            this.textBoxheOpSwitchControl.TabIndex = 56;
            this.textBoxheOpSwitchControl.DoubleClick += new System.EventHandler(this.textBoxheOpSwitchControl_DoubleClick);
            // 
            // textBoxheOpSwitchInputOpticalLevel
            // 
            this.textBoxheOpSwitchInputOpticalLevel.Location = new System.Drawing.Point(122, 165);
            this.textBoxheOpSwitchInputOpticalLevel.Name = "textBoxheOpSwitchInputOpticalLevel";
            this.textBoxheOpSwitchInputOpticalLevel.ReadOnly = true;
            this.textBoxheOpSwitchInputOpticalLevel.Size = new System.Drawing.Size(136, 25);
            this.textBoxheOpSwitchInputOpticalLevel.TabIndex = 65;
            this.textBoxheOpSwitchInputOpticalLevel.DoubleClick += new System.EventHandler(this.textBoxheOpSwitchInputOpticalLevel_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 174);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 15);
            this.label8.TabIndex = 64;
            this.label8.Text = "切换阀值";
            // 
            // FOPSwitchPrevail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.textBoxheOpSwitchInputOpticalLevel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxheOpSwitchControl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxheOpSwitchSelectWavelength);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.cTableInput);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxheOpSwitchState);
            this.Controls.Add(this.textBoxheOpSwitchMode);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FOPSwitchPrevail";
            this.Size = new System.Drawing.Size(507, 322);
            this.Load += new System.EventHandler(this.FOPSwitchPrevail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxheOpSwitchMode;
        private System.Windows.Forms.TextBox textBoxheOpSwitchState;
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
    }
}
