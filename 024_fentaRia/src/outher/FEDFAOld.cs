/*
 * Shows an amplifier's parameters in a WinForms page: an input table, a pump table, an output
 * table, a pump on/off box and an attenuation box, all read through the shared EdfaSnmpOld.me
 * instance. The constructor builds the controls, binds table columns and box tags to SNMP
 * variables, translates captions for English, then loads one fixed model's parameters. Later
 * refreshes go through paraMReflash, which invokes devDelegate1 on the UI thread, while fillView
 * refills the tables and then the on/off box. Double-click handlers send edits to base-class
 * setters, or, for the pump switch, to EdfaSnmpOld.me.setParam on a new thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.devBase;
using quarania.solviza.common;

namespace outher
{
    public class FEDFAOld : CompntDevBase
    {
        /// <summary>
        /// Index list rebuilt on each pump on/off write; it always holds one element, the chosen
        /// channel plus one.
        /// </summary>
        private int[] pmSetList;
        private IContainer components;
        private Label label1;
        private Label label3;
        private Label label6;
        private TextBox textBoxModel;
        private TextBox textBoxheOpAmpUnitOnOffControl;
        private TextBox textBoxDRstatus;
        private TextBox textBoxTemp;
        private CompntParamTable cTableViewPump;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private CompntParamTable cTableInput;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader10;
        private Button btn_restoreParam;
        private CompntParamTable cTableOut;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader8;
        private TextBox tbxATT;
        private Label label5;

        #region 初始化

        /// <summary>
        /// InitializeComponent must run first, because the lines after it use controls it creates.
        /// Tags and column bindings are set before myinit so the first load can use them.
        /// </summary>
        public FEDFAOld(WosBaseSnmp pWosBaseSnmp, pduItfc.LogSevr pLogSevr)
            : base(pWosBaseSnmp, pLogSevr, DevGroupTabPage.Prevail_PageIndex)
        {
            InitializeComponent();
            // Column 0 of each table is left unbound. Columns from 1 on are bound in order to the
            // first entries of the matching variable list, so the pump table uses its first three
            // pump variables.
            this.cTableInput.SetColumnHeaderVariableTagInfo(1, EdfaSnmpOld.me.cTbDCVariables[0]);
            this.cTableViewPump.SetColumnHeaderVariableTagInfo(1, EdfaSnmpOld.me.cTbPumpVariables[0]);
            this.cTableViewPump.SetColumnHeaderVariableTagInfo(2, EdfaSnmpOld.me.cTbPumpVariables[1]);
            this.cTableViewPump.SetColumnHeaderVariableTagInfo(3, EdfaSnmpOld.me.cTbPumpVariables[2]);
            this.cTableOut.SetColumnHeaderVariableTagInfo(1, EdfaSnmpOld.me.cTbOutputVariables[0]);
            // These tags hold the variables that the double-click handlers later read back and
            // write to.
            this.textBoxheOpAmpUnitOnOffControl.Tag = (VariableSnmpVar)EdfaSnmpOld.me.paramHashTable["heOpAmpUnitOnOffControl"];
            this.tbxATT.Tag = (VariableSnmpVar)EdfaSnmpOld.me.paramHashTable["heOpAmpUnitOptAtt"];
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
            this.myinit();
        }
        /// <summary>
        /// Loads parameters for one hard-coded model. If the lookup throws or returns null, it
        /// shows an error and leaves the tables as they were. The restore button calls it again.
        /// </summary>
        void myinit()
        {
            CDeviceParam t;
            try
            {
                t = EdfaSnmpOld.me.getPmWithModelNumber(BaseInfo.paramModel.WFA35DAI8000P);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            if (t == null) { MessageBox.Show("Failed to get Parameters!", "Error"); return; }
            this.reFillTbParam(t);
        }

        /// <summary>
        /// Acts only when the parameter type is Wos4000_Index and reads only majorParamInfo[0]. A
        /// numeric value of inactive, active or invalid becomes the translated off, on or invalid
        /// text. Any other value leaves the box unchanged, and any exception shows an error box.
        /// </summary>
        private void reFillMjParam(CDeviceParam pm)
        {
            int index = 0;
            if (pm.Type == SOLVIZATypes.Wos4000_Index)
            {
                ValtaRiaaram wosPm = (ValtaRiaaram)pm;
                try
                {
                    if (wosPm.majorParamInfo[index].CurrentVarBind.Variable.GetType() == (int)esnmp.VariableType.numeric)
                    {
                        int v = wosPm.majorParamInfo[index].toInteger(wosPm.majorParamInfo[index].CurrentVarBind);
                        switch (v)
                        {
                            case (int)eWosAlarmState.inactive:
                                textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("关");
                                break;
                            case (int)eWosAlarmState.active:
                                textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("开");
                                break;
                            case (int)eWosAlarmState.invalid:
                                textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("无效");
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Failed to get Parameters!", "Error");
                }
            }
        }

        private void reFillTbParam(CDeviceParam pm)
        {
            // Unchecked cast: any pm that is not a ValtaRiaaram throws InvalidCastException here.
            ValtaRiaaram wosPm = (ValtaRiaaram)pm;
            // Each table is filled with data first, then status is applied, then index numbers are
            // added.
            this.cTableInput.refillTableData(1, wosPm.table0);
            this.cTableViewPump.refillTableData(1, wosPm.table1);
            this.cTableOut.refillTableData(1, wosPm.trapTable);
            this.refillTableStatus(wosPm.table0, this.cTableInput, 1, 1);
            // The pump table passes 3 as the third argument where the other two tables pass 1. It
            // is also the only table with three bound variable columns.
            this.refillTableStatus(wosPm.table1, this.cTableViewPump, 3, 1);
            this.refillTableStatus(wosPm.trapTable, this.cTableOut, 1, 1);
            this.addIndexUNTABLE(this.cTableInput);
            this.addIndexUNTABLE(this.cTableViewPump);
            this.addIndexUNTABLE(this.cTableOut);
        }
        /// <summary>
        /// Replaces the numeric code in sub-item 6 of each pump row with an off, on or invalid
        /// literal. Codes outside those three keep their text. Non-numeric text makes int.Parse
        /// throw.
        /// </summary>
        private void phraseLaserCTRLInTable()
        {
            int intPump = 6;
            foreach (ListViewItem rt in this.cTableViewPump.Items)
            {
                int v = int.Parse(rt.SubItems[intPump].Text);
                switch (v)
                {
                    case (int)eWosAlarmState.inactive:
                        rt.SubItems[intPump].Text = "关";
                        break;
                    case (int)eWosAlarmState.active:
                        rt.SubItems[intPump].Text = "开";
                        break;
                    case (int)eWosAlarmState.invalid:
                        rt.SubItems[intPump].Text = "无效";
                        break;
                }
            }
        }

        #endregion

        #region paraM

        /// <summary>
        /// tabIndex is ignored and 0 is always passed. Invoke blocks until the delegate finishes on
        /// the UI thread. Any exception, such as one from a disposed control, is swallowed.
        /// </summary>
        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                Invoke(devDelegate1, new object[] { pm, 0 });
                Console.WriteLine("刷新一次设备参数");
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Unlike myinit, this path does no null check before refilling.
        /// </summary>
        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }

        #endregion

        #region

        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            // A null tag means the clicked cell has no bound variable, so the click is ignored.
            VariableSnmpVar v = this.cTableViewPump.GetGridCellTag(col, row);
            if (v == null) { return; }
            this.setTholdTableValue(subitem.Text, v, row);
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
        }

        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar v = this.cTableInput.GetGridCellTag(col, row);
            if (v == null) { return; }
            this.setTholdTableValue(subitem.Text, v, row);
        }

        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            this.myinit();
        }

        /// <summary>
        /// Acts only when the box shows the translated off or on text. Invalid or empty text
        /// returns without opening the dialog.
        /// </summary>
        private void textBoxDriverCtl_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar v = (VariableSnmpVar)textBoxheOpAmpUnitOnOffControl.Tag;
            if (v.CurrentVarBind == null) { return; }
            intBackInfo intPump = new intBackInfo();
            int j;
            if (textBoxheOpAmpUnitOnOffControl.Text.Equals(ClsLanguageExmp.commonGet("关")))
            {
                j = (int)eWosAlarmState.inactive;
            }
            else if (textBoxheOpAmpUnitOnOffControl.Text.Equals(ClsLanguageExmp.commonGet("开")))
            { j = (int)eWosAlarmState.active; }
            else
            {
                return;
            }
            FVarValueOnOff valueDialog = new FVarValueOnOff(intPump, j, this.isAdmin, new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") }); ;
            try
            {
                // The dialog is disposed before its outcome is read. The outcome comes from the
                // static FVarValueOnOff.isOked, not from ShowDialog's return value.
                valueDialog.ShowDialog(this);
            }
            finally
            {
                if (valueDialog != null)
                    ((IDisposable)valueDialog).Dispose();
            }
            if (FVarValueOnOff.isOked == (int)DialogResultt.OK)
            {
                int i = 0;
                this.pmSetList = new int[1];
                pmSetList[0] = 0;
                // i++ writes slot 0, so the earlier zero is overwritten. For example, if ch1 is 0,
                // pmSetList becomes {1}.
                pmSetList[i++] = intPump.ch1 + 1;

                // The write runs on a separate thread so the UI stays responsive. The thread is
                // not joined, and nothing here reports its result.
                ParameterizedThreadStart onOffFunc = new ParameterizedThreadStart(EdfaSnmpOld.me.setParam);
                Thread nwThread = new Thread(onOffFunc);
                nwThread.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, v));
            }
        }

        private void cTableOut_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            // Output cells also need a current binding and non-empty text before an edit starts.
            VariableSnmpVar v = this.cTableOut.GetGridCellTag(col, row);
            if (v == null) { return; }
            if (v.CurrentVarBind == null) return;
            if (subitem.Text.Equals(string.Empty)) { return; }
            this.setTholdTableValue(subitem.Text, v, row);
        }
        #endregion

        /// <summary>
        /// Expects text such as "2.5dB". The part before the first 'd' ("2.5") is passed with the
        /// fixed range text. Text without a 'd' is ignored.
        /// </summary>
        private void tbxATT_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar v = (VariableSnmpVar)tbxATT.Tag;
            if (v.CurrentVarBind == null) return;
            intBackInfo intpump = new intBackInfo();
            intpump.rString1 = "[0，4.0]dB";
            if (tbxATT.Text.IndexOf('d') < 0) return;
            this.setDBValue(tbxATT.Text.Substring(0, tbxATT.Text.IndexOf('d')), v, intpump.rString1);
        }

        /// <summary>
        /// Translates the four label captions and every column header of the three tables. Text
        /// boxes and the button keep their text.
        /// </summary>
        private void appendEn()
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
        /// The tables were created with the components container, so disposing it disposes them as
        /// well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the layout and wires every double-click and click handler. textBoxDRstatus and
        /// btn_restoreParam are created hidden.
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
            // FEDFAOld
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

    }
    
}
