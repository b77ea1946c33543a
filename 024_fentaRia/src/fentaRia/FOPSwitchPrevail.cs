/*
 * Shows and edits the parameters of one optical switch module on a tab page. The constructor binds
 * each read-only text box, and the input table column, to a VariableSnmpVar taken from the static
 * OPSwitchSnmpPrevail.me, so that instance must exist before this control is built. Values arrive
 * through fillView or myinit, which pass a CDeviceParam to reFillTbParam and then reFillMjParam,
 * while paraMReflash hands a param to the base delegate on the UI thread. Double-clicking a box or
 * a table cell reads the variable back from its Tag and passes the current text to a base-class
 * setter for editing.
 */
namespace fentaRia
{
    using adventnet.snmp.snmp2;
    using pduItfc;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using quarania.solviza;
    using quarania.solviza.common;
    using quarania.solviza.devBase;

    public class FOPSwitchPrevail : CompntDevBase
    {
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        /// <summary>
        /// Owns cTableInput, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private CompntParamTable cTableInput;
        private Button btn_restoreParam;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label6;
        private TextBox textBoxheOpSwitchMode;
        private TextBox textBoxheOpSwitchState;
        private TextBox textBoxModel;
        private TextBox textBoxTemp;
        private int[] pmSetList;
        private TextBox textBoxheOpSwitchSelectWavelength;
        private Label label5;
        private Label label2;
        private TextBox textBoxheOpSwitchControl;
        private TextBox textBoxheOpSwitchInputOpticalLevel;
        private Label label8;

        public FOPSwitchPrevail(WosBaseSnmp pWosBaseSnmp, LogSevr pLogSevr)
            : base(pWosBaseSnmp, pLogSevr, DevGroupTabPage.opSwitch)
        {
            this.InitializeComponent();
            // Column 1 of the input table is bound to the single input-level variable, and
            // reFillTbParam later fills that same column from table0.
            this.cTableInput.SetColumnHeaderVariableTagInfo(1, OPSwitchSnmpPrevail.me.cInputVariables[0]);
            this.textBoxModel.Text = OPSwitchSnmpPrevail.me.entPhysicalDescrIndex;
            // Each Tag holds the variable that the matching double-click handler casts back.
            // mjVariables[0] gets no box, and index 6 is held by the input-level box.
            this.textBoxTemp.Tag = OPSwitchSnmpPrevail.me.mjVariables[1];
            this.textBoxheOpSwitchMode.Tag = OPSwitchSnmpPrevail.me.mjVariables[2];
            this.textBoxheOpSwitchState.Tag = OPSwitchSnmpPrevail.me.mjVariables[3];
            this.textBoxheOpSwitchControl.Tag = OPSwitchSnmpPrevail.me.mjVariables[4];
            this.textBoxheOpSwitchSelectWavelength.Tag = OPSwitchSnmpPrevail.me.mjVariables[5];
            this.textBoxheOpSwitchInputOpticalLevel.Tag = OPSwitchSnmpPrevail.me.mjVariables[6];
            // Labels keep their InitializeComponent text unless the English flag is set, in which
            // case they are swapped for translations.
            if (ClsLanguageExmp.isEn)
            {
                this.appendEn();
            }
        }

        /// <summary>
        /// Passes the current text of each visible label, and of every column header, through
        /// viewGet. label4 and the Restore button are left as they are.
        /// </summary>
        private void appendEn()
        {
            this.label1.Text = ClsLanguageExmp.viewGet(this.label1.Text);
            this.label3.Text = ClsLanguageExmp.viewGet(this.label3.Text);
            this.label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);
            this.label2.Text = ClsLanguageExmp.viewGet(this.label2.Text);
            this.label5.Text = ClsLanguageExmp.viewGet(this.label5.Text);
            this.label8.Text = ClsLanguageExmp.viewGet(this.label8.Text);
            for (int i = 0; i < this.cTableInput.Columns.Count; i++)
            {
                this.cTableInput.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableInput.Columns[i].Text);
            }
        }

        /// <summary>
        /// The button is created hidden in InitializeComponent, so this reload runs only if the
        /// button is made visible.
        /// </summary>
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            this.myinit();
        }

        /// <summary>
        /// Handles a double-click on an input table cell. Empty cells and cells without a variable
        /// tag are ignored. A heOpSwitchInputOpticalLevel cell goes to the threshold setter with
        /// its full text. A heOpSwitchSetInputPowerThreshold cell sends only the text before the
        /// first 'd', so '-3.5dBm' becomes '-3.5', and text with no 'd' makes Substring throw.
        /// Cells with any other label do nothing.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar vsv = this.cTableInput.GetGridCellTag(col, row);
            if (vsv != null)
            {
                if (!subitem.Text.Equals(string.Empty))
                {
                    if (vsv.VarInfo.ParamMibLabel.Equals("heOpSwitchInputOpticalLevel"))
                    {
                        base.setTholdTableValue(subitem.Text, vsv, row);
                    }
                    else if (vsv.VarInfo.ParamMibLabel.Equals("heOpSwitchSetInputPowerThreshold"))
                    {
                        base.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), vsv, row);
                    }
                }
            }
        }

        private void FOPSwitchPrevail_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pulls fresh values using the WOSOPSEST1 model, the only model that queries the device.
        /// An exception or a null result shows the same error box and leaves the boxes unchanged.
        /// </summary>
        private void myinit()
        {
            CDeviceParam pm = null;
            try
            {
                pm = OPSwitchSnmpPrevail.me.getPmWithModelNumber(BaseInfo.paramModel.CMD_SET_MD_WOSOPSEST1);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            if (pm != null)
            {
                // Fills the table first and then the major boxes, the same order fillView uses.
                this.reFillTbParam(pm);
                this.reFillMjParam(pm);
            }
            else
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ignores tabIndex, so every call refills both the table and the boxes from pm.
        /// </summary>
        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }

        /// <summary>
        /// Builds the layout in code. label4, textBoxheOpSwitchState and btn_restoreParam are
        /// created hidden. Double-click handlers are wired to the mode, control, wavelength and
        /// input-level boxes and to the table cells; the Tags are set afterwards by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label6 = new Label();
            this.textBoxModel = new TextBox();
            this.textBoxheOpSwitchMode = new TextBox();
            this.textBoxheOpSwitchState = new TextBox();
            this.textBoxTemp = new TextBox();
            this.cTableInput = new CompntParamTable(this.components);
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.btn_restoreParam = new Button();
            this.textBoxheOpSwitchSelectWavelength = new TextBox();
            this.label5 = new Label();
            this.label2 = new Label();
            this.textBoxheOpSwitchControl = new TextBox();
            this.textBoxheOpSwitchInputOpticalLevel = new TextBox();
            this.label8 = new Label();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x25, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 0x54);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x61, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "通道切换模式";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x132, 0x1f);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x70, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "当前工作通道：";
            this.label4.Visible = false;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 0x36);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x43, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            this.textBoxModel.Location = new Point(0x7a, 0x15);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new Size(0x88, 0x19);
            this.textBoxModel.TabIndex = 7;
            this.textBoxheOpSwitchMode.Location = new Point(0x7a, 0x4d);
            this.textBoxheOpSwitchMode.Name = "textBoxheOpSwitchMode";
            this.textBoxheOpSwitchMode.ReadOnly = true;
            this.textBoxheOpSwitchMode.Size = new Size(0x88, 0x19);
            this.textBoxheOpSwitchMode.TabIndex = 9;
            this.textBoxheOpSwitchMode.DoubleClick += new EventHandler(this.textBoxheOpRxUnitWorkSetting_DoubleClick);
            this.textBoxheOpSwitchState.Location = new Point(0x135, 0x40);
            this.textBoxheOpSwitchState.Name = "textBoxheOpSwitchState";
            this.textBoxheOpSwitchState.ReadOnly = true;
            this.textBoxheOpSwitchState.Size = new Size(0x88, 0x19);
            this.textBoxheOpSwitchState.TabIndex = 10;
            this.textBoxheOpSwitchState.Visible = false;
            this.textBoxTemp.Location = new Point(0x7a, 0x31);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new Size(0x88, 0x19);
            this.textBoxTemp.TabIndex = 12;
            ListView.ColumnHeaderCollection columns = this.cTableInput.Columns;
            columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader4 });
            this.cTableInput.FullRowSelect = true;
            this.cTableInput.GridLines = true;
            this.cTableInput.Location = new Point(15, 0xcf);
            this.cTableInput.Name = "cTableInput";
            this.cTableInput.OwnerDraw = true;
            this.cTableInput.Size = new Size(0x1c7, 0x62);
            this.cTableInput.TabIndex = 14;
            this.cTableInput.UseCompatibleStateImageBehavior = false;
            this.cTableInput.View = View.Details;
            this.cTableInput.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
            this.columnHeader3.Text = "输入表";
            this.columnHeader3.Width = 0x7d;
            this.columnHeader4.Text = "输入光功率";
            this.columnHeader4.Width = 0x92;
            this.btn_restoreParam.Location = new Point(0x192, 0x5f);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new Size(0x44, 0x1c);
            this.btn_restoreParam.TabIndex = 0x34;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new EventHandler(this.btn_restoreParam_Click);
            this.textBoxheOpSwitchSelectWavelength.Location = new Point(0x7a, 0x86);
            this.textBoxheOpSwitchSelectWavelength.Name = "textBoxheOpSwitchSelectWavelength";
            this.textBoxheOpSwitchSelectWavelength.ReadOnly = true;
            this.textBoxheOpSwitchSelectWavelength.Size = new Size(0x88, 0x19);
            this.textBoxheOpSwitchSelectWavelength.TabIndex = 0x36;
            this.textBoxheOpSwitchSelectWavelength.DoubleClick += new EventHandler(this.textBoxheOpSwitchSelectWavelength_DoubleClick);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 0x90);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x43, 15);
            this.label5.TabIndex = 0x35;
            this.label5.Text = "工作波长";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 0x72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x43, 15);
            this.label2.TabIndex = 0x37;
            this.label2.Text = "通道选择";
            this.textBoxheOpSwitchControl.Location = new Point(0x7a, 0x69);
            this.textBoxheOpSwitchControl.Name = "textBoxheOpSwitchControl";
            this.textBoxheOpSwitchControl.ReadOnly = true;
            this.textBoxheOpSwitchControl.Size = new Size(0x88, 0x19);
            this.textBoxheOpSwitchControl.TabIndex = 0x38;
            this.textBoxheOpSwitchControl.DoubleClick += new EventHandler(this.textBoxheOpSwitchControl_DoubleClick);
            this.textBoxheOpSwitchInputOpticalLevel.Location = new Point(0x7a, 0xa5);
            this.textBoxheOpSwitchInputOpticalLevel.Name = "textBoxheOpSwitchInputOpticalLevel";
            this.textBoxheOpSwitchInputOpticalLevel.ReadOnly = true;
            this.textBoxheOpSwitchInputOpticalLevel.Size = new Size(0x88, 0x19);
            this.textBoxheOpSwitchInputOpticalLevel.TabIndex = 0x41;
            this.textBoxheOpSwitchInputOpticalLevel.DoubleClick += new EventHandler(this.textBoxheOpSwitchInputOpticalLevel_DoubleClick);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 174);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x43, 15);
            this.label8.TabIndex = 0x40;
            this.label8.Text = "切换阀值";
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.Controls.Add(this.textBoxheOpSwitchInputOpticalLevel);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.textBoxheOpSwitchControl);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBoxheOpSwitchSelectWavelength);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.btn_restoreParam);
            base.Controls.Add(this.cTableInput);
            base.Controls.Add(this.textBoxTemp);
            base.Controls.Add(this.textBoxheOpSwitchState);
            base.Controls.Add(this.textBoxheOpSwitchMode);
            base.Controls.Add(this.textBoxModel);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label1);
            base.Name = "FOPSwitchPrevail";
            base.Size = new Size(0x1fb, 0x142);
            this.Load += new EventHandler(this.FOPSwitchPrevail_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Can be called off the UI thread: Invoke marshals devDelegate1, with pm and tab 0, onto
        /// the control's thread and waits for it. Any exception, such as one raised when the
        /// control has no handle, is dropped and the refresh is skipped.
        /// </summary>
        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                base.Invoke(new CompntDevBase.runTimeParamTask(this.devDelegate1), new object[] { pm, 0 });
            }
            catch (Exception)
            {
            }
        }

        private void phraseRFCTRLInTable()
        {
        }

        /// <summary>
        /// Reads majorParamInfo by position, with rt stepping from 0 to 6, so inserting or
        /// reordering an entry shifts every box after it. Only wos4000 params are shown. A failing
        /// read stops the remaining boxes and shows an error.
        /// </summary>
        private void reFillMjParam(CDeviceParam pm)
        {
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                ValtaRiaaram param = (ValtaRiaaram)pm;
                int rt = 0;
                try
                {
                    rt = 0;
                    object obj2 = param.majorParamInfo[rt].CurrentVarBind.Variable.ToBytes();
                    rt++;
                    this.textBoxTemp.Text = param.majorParamInfo[rt].ToDispString(param.majorParamInfo[rt].CurrentVarBind);
                    // Sub-variable 6 of the temperature entry is passed to fillAlarmStatus for the
                    // temperature box, but only when its type code is 2.
                    if (param.majorParamInfo[rt].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int alvalue = param.majorParamInfo[rt].subVariableSnmpVarS[6].toInteger(param.majorParamInfo[rt].subVariableSnmpVarS[6].CurrentVarBind);
                        base.fillAlarmStatus(alvalue, this.textBoxTemp);
                    }
                    rt++;
                    // Codes 1 to 3 map to mode names. Any other value leaves the box with its
                    // previous text.
                    if (param.majorParamInfo[rt].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int sntx = param.majorParamInfo[rt].toInteger(param.majorParamInfo[rt].CurrentVarBind);
                        switch (sntx)
                        {
                            case 1:
                                this.textBoxheOpSwitchMode.Text = "auto";
                                break;

                            case 2:
                                this.textBoxheOpSwitchMode.Text = "manual";
                                break;

                            case 3:
                                this.textBoxheOpSwitchMode.Text = "independent";
                                break;
                        }
                    }
                    rt++;
                    // The state box is hidden but is still filled. Codes 1 to 6 map to names, and
                    // any other code keeps the old text.
                    if (param.majorParamInfo[rt].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int text1 = param.majorParamInfo[rt].toInteger(param.majorParamInfo[rt].CurrentVarBind);
                        switch (text1)
                        {
                            case 1:
                                this.textBoxheOpSwitchState.Text = "PathA";
                                break;

                            case 2:
                                this.textBoxheOpSwitchState.Text = "PathB";
                                break;

                            case 3:
                                this.textBoxheOpSwitchState.Text = "cross";
                                break;

                            case 4:
                                this.textBoxheOpSwitchState.Text = "bar";
                                break;

                            case 5:
                                this.textBoxheOpSwitchState.Text = "bothA";
                                break;

                            case 6:
                                this.textBoxheOpSwitchState.Text = "bothB";
                                break;
                        }
                    }
                    rt++;
                    // Uses the same six codes as the state, written to the control box.
                    // Double-clicking that box later offers only PathA and PathB.
                    if (param.majorParamInfo[rt].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int sntx = param.majorParamInfo[rt].toInteger(param.majorParamInfo[rt].CurrentVarBind);
                        switch (sntx)
                        {
                            case 1:
                                this.textBoxheOpSwitchControl.Text = "PathA";
                                break;

                            case 2:
                                this.textBoxheOpSwitchControl.Text = "PathB";
                                break;

                            case 3:
                                this.textBoxheOpSwitchControl.Text = "cross";
                                break;

                            case 4:
                                this.textBoxheOpSwitchControl.Text = "bar";
                                break;

                            case 5:
                                this.textBoxheOpSwitchControl.Text = "bothA";
                                break;

                            case 6:
                                this.textBoxheOpSwitchControl.Text = "bothB";
                                break;
                        }
                    }
                    rt++;
                    // Wavelength and threshold use the variable's own display string, which the
                    // double-click handlers later cut at 'n' and at 'd'.
                    this.textBoxheOpSwitchSelectWavelength.Text = param.majorParamInfo[rt].ToDispString(param.majorParamInfo[rt].CurrentVarBind);
                    rt++;
                    this.textBoxheOpSwitchInputOpticalLevel.Text = param.majorParamInfo[rt].ToDispString(param.majorParamInfo[rt].CurrentVarBind);
                }
                catch (Exception)
                {
                    MessageBox.Show("Failed to get Parameters!", "Error");
                }
            }
        }

        /// <summary>
        /// Casts without checking pm.Type, so a param that is not a ValtaRiaaram throws
        /// InvalidCastException here. Fills column 1 from table0, then its status cells, then the
        /// row indexes through the base.
        /// </summary>
        private void reFillTbParam(CDeviceParam pm)
        {
            ValtaRiaaram pWos4000 = (ValtaRiaaram)pm;
            this.cTableInput.refillTableData(1, pWos4000.table0);
            base.refillTableStatus(pWos4000.table0, this.cTableInput, 1, 1);
            base.addIndex(this.cTableInput);
        }

        private void textBoxheOpRxUnitWorkSetting_DoubleClick(object sender, EventArgs e)
        {
            // CurrentVarBind stays null until a fetch has filled the variable, so clicks before
            // the first refresh do nothing. The choices offered are auto and manual, with the box
            // text as the current value.
            VariableSnmpVar vbi = (VariableSnmpVar)this.textBoxheOpSwitchMode.Tag;
            if (vbi.CurrentVarBind != null)
            {
                object[] ss;
                object[] objArray1 = new object[2];
                objArray1[0] = "auto";
                objArray1[1] = "manual";
                ss = objArray1;
                base.setONOFFValue(this.textBoxheOpSwitchMode.Text, vbi, ss);
            }
        }

        private void textBoxheOpSwitchControl_DoubleClick(object sender, EventArgs e)
        {
            // Follows the same null guard as the mode box, offering PathA and PathB as the
            // choices.
            VariableSnmpVar vbi = (VariableSnmpVar)this.textBoxheOpSwitchControl.Tag;
            if (vbi.CurrentVarBind != null)
            {
                object[] ss;
                object[] objArray1 = new object[2];
                objArray1[0] = "PathA";
                objArray1[1] = "PathB";
                ss = objArray1;
                base.setONOFFValue(this.textBoxheOpSwitchControl.Text, vbi, ss);
            }
        }

        private void textBoxheOpSwitchInputOpticalLevel_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar vbi = (VariableSnmpVar)this.textBoxheOpSwitchInputOpticalLevel.Tag;
            if (vbi.CurrentVarBind != null)
            {
                // Empty text is skipped. Otherwise only the part before the first 'd' is edited,
                // so '-3.5dBm' is sent as '-3.5', with a hint giving the -15 to 24 dB range and
                // the 0.1 dB step. Text with no 'd' makes Substring throw.
                if (!this.textBoxheOpSwitchInputOpticalLevel.Text.Equals(string.Empty))
                {
                    intBackInfo info = new intBackInfo();
                    info.rString1 = "[-15，24]dB,0.1dB" + ClsLanguageExmp.commonGet("步进");
                    base.setDBValue(this.textBoxheOpSwitchInputOpticalLevel.Text.Substring(0, this.textBoxheOpSwitchInputOpticalLevel.Text.IndexOf('d')), vbi, info.rString1);
                }
            }
        }

        private void textBoxheOpSwitchSelectWavelength_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the level box, empty text is not checked. The text is cut at the first 'n',
            // so '1310nm' becomes '1310', and text with no 'n' makes Substring throw. The hint
            // lists 1310, 1490 and 1550.
            VariableSnmpVar vbi = (VariableSnmpVar)this.textBoxheOpSwitchSelectWavelength.Tag;
            if (vbi.CurrentVarBind != null)
            {
                intBackInfo info = new intBackInfo();
                info.rString1 = "[1310，1490,1550]";
                base.setDBValue(this.textBoxheOpSwitchSelectWavelength.Text.Substring(0, this.textBoxheOpSwitchSelectWavelength.Text.IndexOf('n')), vbi, info.rString1);
            }
        }
    }
}
