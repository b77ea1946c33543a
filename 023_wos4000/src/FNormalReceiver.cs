/*
 * Shows and edits one receiver module's parameters over SNMP in a CompntDevBase panel. The
 * constructor binds the table columns and the three editable text boxes to variable descriptors
 * from NomalReceiverSnmp.me. Refreshed values come in through paraMReflash or myinit and are
 * written to the view by reFillTbParam and then reFillMjParam. Each double-click handler turns the
 * user's choice into integers in the shared pmSetList field, builds a bind list with SnmpEngine
 * and starts NomalReceiverSnmp.me.setParam on a new thread. The handlers never change the
 * displayed value; it changes only when the next refresh arrives.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using quarania.solviza.common;
using quarania.solviza.devBase;
using pduItfc;


namespace wos4000
{
    /// <summary>
    /// Panel for one forward receiver module. It fills the model, serial number, temperature, modes
    /// and both tables from a ValtaRiaaram, and sends each double-click edit as an SNMP set on a
    /// new thread.
    /// </summary>
    public class FNormalReceiver : CompntDevBase
    {
        /// <summary>
        /// Each edit handler builds a new one-element array here just before passing it to an
        /// SnmpEngine cut method, so it only ever holds the latest edit's value.
        /// </summary>
        private int[] pmSetList;

        private System.ComponentModel.IContainer components;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label6;
        private TextBox textBoxModel;
        private TextBox textBoxSN;
        private TextBox textBoxheOpRxUnitWorkSetting;
        private TextBox textBoxDRstatusheOpRxUnitDrive;
        private TextBox textBoxTemp;
        private CompntParamTable cTableOutput;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private CompntParamTable TableInput;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btn_restoreParam;
        private System.Windows.Forms.ColumnHeader columnHeader1;

        public FNormalReceiver(WosBaseSnmp pWosBaseSnmp, LogSevr pLogSevr)
            : base(pWosBaseSnmp, pLogSevr)
        {
            InitializeComponent();
            // Output columns 1 to 4 are bound in order to cOutputVariables[0] to [3]. The returned
            // VariableSnmpVar is overwritten each time and not used further.
            VariableSnmpVar cOutput = this.cTableOutput.SetColumnHeaderVariableTagInfo(1, NomalReceiverSnmp.me.cOutputVariables[0]);
            cOutput = this.cTableOutput.SetColumnHeaderVariableTagInfo(2, NomalReceiverSnmp.me.cOutputVariables[1]);
            cOutput = this.cTableOutput.SetColumnHeaderVariableTagInfo(3, NomalReceiverSnmp.me.cOutputVariables[2]);
            cOutput = this.cTableOutput.SetColumnHeaderVariableTagInfo(4, NomalReceiverSnmp.me.cOutputVariables[3]);

            VariableSnmpVar cInput = this.TableInput.SetColumnHeaderVariableTagInfo(1, NomalReceiverSnmp.me.cInputVariables[0]);
            // Only the input table takes the returned column variable, and it copies ToValueMode
            // onto it so column 1 formats values in the same mode as the descriptor.
            cInput.ToValueMode = NomalReceiverSnmp.me.cInputVariables[0].ToValueMode;

            // The model text is set once at construction. reFillMjParam does not rewrite it.
            this.textBoxModel.Text = NomalReceiverSnmp.me.entPhysicalDescrIndex;

            // The double-click handlers read these Tags back as VariableSnmpVar. Positions 1 to 3
            // match the majorParamInfo positions reFillMjParam uses for temperature, work setting
            // and drive mode; position 0, the serial number, has no editable box.
            this.textBoxTemp.Tag = NomalReceiverSnmp.me.mjVariables[1];
            this.textBoxheOpRxUnitWorkSetting.Tag = NomalReceiverSnmp.me.mjVariables[2];
            this.textBoxDRstatusheOpRxUnitDrive.Tag = NomalReceiverSnmp.me.mjVariables[3];

        }

        /// <summary>
        /// Runs only from the restore button. It fetches the parameter set for model number 6 and
        /// redraws the view in the same order as fillView.
        /// </summary>
        private void myinit()
        {
            CDeviceParam cdp = null;
            // A thrown exception and a null result both end with the same error box and return
            // without touching the view.
            try
            {
                cdp = NomalReceiverSnmp.me.getPmWithModelNumber((BaseInfo.paramModel)6);
            }
            catch (Exception) 
            {
                System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            if (cdp == null)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            this.reFillTbParam(cdp);
            this.reFillMjParam(cdp);
        }



        /// <summary>
        /// Does nothing unless pm.Type is wos4000. index walks majorParamInfo from 0 to 3: serial,
        /// temperature, work setting, drive mode.
        /// </summary>
        private void reFillMjParam(CDeviceParam pm)
        {
            int vvalue;
            int index = 0;
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                ValtaRiaaram vpm = (ValtaRiaaram)pm;
                try
                {
                    // The serial is decoded from the raw byte form of the bound variable by the
                    // base getWosSN.
                    SByte[] cbyte = vpm.majorParamInfo[index].CurrentVarBind.Variable.ToBytes();

                    this.textBoxSN.Text = base.getWosSN(cbyte);
 
                    index++;
                    this.textBoxTemp.Text = vpm.majorParamInfo[index].ToDispString(vpm.majorParamInfo[index].CurrentVarBind);
                    // Sub-variable 6 of the temperature entry is read as an alarm integer only
                    // when its variable type code is 2. fillAlarmStatus then applies it to
                    // textBoxTemp.
                    if (vpm.majorParamInfo[index].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        vvalue = vpm.majorParamInfo[index].subVariableSnmpVarS[6].toInteger(vpm.majorParamInfo[index].subVariableSnmpVarS[6].CurrentVarBind);
                        base.fillAlarmStatus(vvalue, this.textBoxTemp);
                    }

                    index++;
                    if (vpm.majorParamInfo[index].CurrentVarBind.Variable.GetType() == 2)
                    {//textBoxheOpRxUnitWorkSetting
                        vvalue = vpm.majorParamInfo[index].toInteger(vpm.majorParamInfo[index].CurrentVarBind);
                        // A value other than 1 or 2 leaves the box's previous text in place.
                        switch(vvalue)
                        {
                            case 1:
                                this.textBoxheOpRxUnitWorkSetting.Text = "独立通道";
                                break;
                            case 2:
                                this.textBoxheOpRxUnitWorkSetting.Text = "备份模式";
                                break;
                        }
                    }

                    index++;
                    if (vpm.majorParamInfo[index].CurrentVarBind.Variable.GetType() == 2)
                    {//textBoxDRstatusheOpRxUnitDrive
                        vvalue = vpm.majorParamInfo[index].toInteger(vpm.majorParamInfo[index].CurrentVarBind);
                        switch(vvalue)
                        {
                            case 1:
                                this.textBoxDRstatusheOpRxUnitDrive.Text = "自动链路补偿";
                                break;
                            case 2:
                                this.textBoxDRstatusheOpRxUnitDrive.Text = "手动配置";
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    // One catch covers all four steps, so boxes filled before a failure keep their
                    // new text and later ones keep their old text.
                    MessageBox.Show("获取参数失败", "错误");
                }
            }
        }

        /// <summary>
        /// Casts to ValtaRiaaram with no Type check, unlike reFillMjParam. table0 feeds the input
        /// table and table1 the output table.
        /// </summary>
        private void reFillTbParam(CDeviceParam pm)
        {
            ValtaRiaaram vpm = (ValtaRiaaram)pm;
            this.TableInput.refillTableData(1, 1,vpm.table0);
            this.cTableOutput.refillTableData(1, 4, vpm.table1);
            this.refillTableStatus(vpm.table0, this.TableInput, 1, 1);
            this.refillTableStatus(vpm.table1, this.cTableOutput, 1, 2);

            // Must run after the output table is refilled, because it rewrites column 1's numeric
            // text. The row index is added only after that.
            phraseRFCTRLInTable();
            this.addIndex(this.TableInput);
            this.addIndex(this.cTableOutput);
        }

        /// <summary>
        /// Replaces output column 1 text 1 or 2 with the two RF labels. For example, a cell reading
        /// "1" becomes the label that the output double-click handler later maps back to 1. Other
        /// numbers stay as digits. Text that is not an integer makes int.Parse throw, and this
        /// method does not catch it.
        /// </summary>
        private void phraseRFCTRLInTable()
        {
            int index = 1;
            foreach (System.Windows.Forms.ListViewItem child in this.cTableOutput.Items)
            {
                int value = int.Parse(child.SubItems[index].Text);
                switch (value)
                {
                    case 1:
                        child.SubItems[index].Text = "关";
                        break;
                    case 2:
                        child.SubItems[index].Text = "开";
                        break;
                }

            }
        }

        /// <summary>
        /// Control.Invoke runs devDelegate1 on the UI thread with tab 0, whatever tabIndex was
        /// passed in. Any exception from Invoke or the delegate is swallowed, so that refresh is
        /// silently skipped.
        /// </summary>
        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                this.Invoke(devDelegate1, new object[] { pm, 0 });
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Tables are filled first and major values second, the same order myinit uses.
        /// </summary>
        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }

        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            this.myinit();
        }

        /// <summary>
        /// A tagged variable with no CurrentVarBind has not been read yet, so there is nothing to
        /// edit.
        /// </summary>
        private void textBoxheOpRxUnitWorkSetting_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar svar = (VariableSnmpVar)this.textBoxheOpRxUnitWorkSetting.Tag;
            if (svar.CurrentVarBind == null)
            {
                return;
            }

            intBackInfo ibi = new intBackInfo();
            Thread tempdbThread;
            int vvalue;

            // Any text other than the first mode label, including empty text, preselects 2 in the
            // dialog.
            if (this.textBoxheOpRxUnitWorkSetting.Text.Equals("独立通道"))
            {
                vvalue = 1;
            }
            else
            {
                vvalue = 2;
            }

            using (FVarValueOnOff fvoo = new FVarValueOnOff(ibi, vvalue, this.isAdmin, new string[] { "独立通道", "备份模式" }))
            {
                fvoo.ShowDialog(this);
            }
            // The result is read from the static FVarValueOnOff.isOked after the dialog has been
            // disposed.
            if (FVarValueOnOff.isOked == 1)
            {
                int index = 0;
                pmSetList = new int[1];
                pmSetList[0] = 0;
                // ch1 + 1 is sent, so a ch1 of 0 sends 1, the value reFillMjParam displays as the
                // first mode label.
                pmSetList[index++] = ibi.ch1 + 1;
                ParameterizedThreadStart tempts = new ParameterizedThreadStart(NomalReceiverSnmp.me.setParam);
                tempdbThread = new Thread(tempts);
                // setParam runs on its own thread so the UI does not wait for the SNMP set. The
                // thread is not kept or joined.
                tempdbThread.Start(SnmpEngine.cutMajorVaribaleSingle(this.pmSetList, svar));
            }
        }

        /// <summary>
        /// Same flow as the work-setting handler, for the drive-mode variable and its two labels.
        /// </summary>
        private void textBoxDRstatusheOpRxUnitDrive_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar svar = (VariableSnmpVar)this.textBoxDRstatusheOpRxUnitDrive.Tag;
            if (svar.CurrentVarBind == null)
            {
                return;
            }

            intBackInfo ibi = new intBackInfo();
            Thread tempdbThread;
            int vvalue;

            // Text other than the first drive label preselects 2.
            if (this.textBoxDRstatusheOpRxUnitDrive.Text.Equals("自动链路补偿"))
            {
                vvalue = 1;
            }
            else
            {
                vvalue = 2;
            }

            using (FVarValueOnOff fvoo = new FVarValueOnOff(ibi, vvalue, this.isAdmin, new string[] { "自动链路补偿", "手动配置" }))
            {
                fvoo.ShowDialog(this);
            }

            if (FVarValueOnOff.isOked == 1)
            {
                int index = 0;
                pmSetList = new int[1];
                pmSetList[0] = 0;
                // A ch1 of 1 sends 2, shown by reFillMjParam as the second drive label.
                pmSetList[index++] = ibi.ch1 + 1;
                ParameterizedThreadStart tempts = new ParameterizedThreadStart(NomalReceiverSnmp.me.setParam);
                tempdbThread = new Thread(tempts);
                tempdbThread.Start(SnmpEngine.cutMajorVaribaleSingle(this.pmSetList, svar));
            }
        }

        private void RRX_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Threshold edit on the temperature variable. The base processTholdValueForSet works from
        /// the current box text and returns null when there is nothing to send.
        /// </summary>
        private void textBoxTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VariableSnmpVar svar = (VariableSnmpVar)this.textBoxTemp.Tag;
            if (svar.CurrentVarBind == null)
            {
                return;
            }

            WosParamForSetInfo wpi = base.processTholdValueForSet(svar, this.textBoxTemp.Text);

            if (wpi == null)
            {
                return;
            }
            ParameterizedThreadStart tempts = new ParameterizedThreadStart(NomalReceiverSnmp.me.setParam);
            Thread tempdbThread = new Thread(tempts);
            // Uses the threshold variant of the cut method, which takes the WosParamForSetInfo
            // rather than pmSetList.
            tempdbThread.Start(SnmpEngine.cutMajorVaribaleWithThold(wpi, svar));
        }

        /// <summary>
        /// Column 1 is the RF on/off switch, column 2 is ignored, and every other column is handled
        /// as a dB level with a range hint chosen by column 3 versus the rest.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar svar = cTableOutput.GetGridCellTag(col, row);
            if (svar == null)
            {
                return;
            }
            if (col == 1)
            {
                intBackInfo ibi = new intBackInfo();
                int vvalue;

                // Matches the label phraseRFCTRLInTable writes for 1, so the dialog preselects the
                // cell's current value.
                if (subitem.Text.Equals("关"))
                {
                    vvalue = 1;
                }
                else
                {
                    vvalue = 2;
                }

                using (FVarValueOnOff fvoo = new FVarValueOnOff(ibi, vvalue, this.isAdmin, new string[] { "RF关", "RF开" }))
                {
                    fvoo.ShowDialog(this);
                }

                if (FVarValueOnOff.isOked == 1)
                {
                    int index = 0;
                    pmSetList = new int[1];
                    pmSetList[0] = 0;
                    try
                    {
                        pmSetList[index++] = ibi.ch1 + 1;
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("请输入有效的参数值!", "错误提示");
                        return;
                    }

                    ParameterizedThreadStart tempts = new ParameterizedThreadStart(NomalReceiverSnmp.me.setParam);
                    Thread tempdbThread = new Thread(tempts);
                    // row is zero-based in the grid, so row 0 addresses table index 1.
                    tempdbThread.Start(SnmpEngine.cutTableVaribaleSingle(this.pmSetList, svar, row + 1));
                }
            }
            else if (col == 2)
            {
                return;
            }
            else
            {
                intBackInfo obi = new intBackInfo();
                if (col == 3) //ALC
                {
                    // Range and step text shown to the user in the dialog. It is not used to check
                    // the entered value.
                    obi.rString1 = "[-10.0,+10.0];0.5dB步进,当驱动模式为自动链路补偿时有效";
                }
                else //MLC
                {
                    obi.rString1 = "[-11.5,+4.0];0.5dB步进,当驱动模式为手动配置时有效";
                }
                // Only the text before the first 'd' is offered for editing: "2.5dB" gives "2.5".
                // Cell text without a 'd' makes IndexOf return -1, and Substring throws outside
                // any try.
                using (FVarValue fvt = new FVarValue(obi, subitem.Text.Substring(0, subitem.Text.IndexOf('d')),this.isAdmin))
                {
                    fvt.ShowDialog(this);
                }

                if (FVarValue.isOked == 1)
                {
                    int index = 0;
                    pmSetList = new int[1];
                    pmSetList[0] = 0;
                    try
                    {
                        float temp;
                        temp = float.Parse(obi.rString);
                        // The entered value is divided by FormatCoff and rounded by
                        // Convert.ToInt32. With a FormatCoff of 0.5, entering 3.0 sends 6. A parse
                        // or conversion failure shows the message and sends nothing.
                        pmSetList[index++] = System.Convert.ToInt32(temp / svar.VarInfo.FormatCoff);
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("请输入有效的参数值!", "错误提示");
                        return;
                    }

                    ParameterizedThreadStart tempts = new ParameterizedThreadStart(NomalReceiverSnmp.me.setParam);
                    Thread tempdbThread = new Thread(tempts);
                    tempdbThread.Start(SnmpEngine.cutTableVaribaleSingle(this.pmSetList, svar, row + 1));
                }
            }
        }

        /// <summary>
        /// Every input-table column goes through the same threshold path. The base
        /// processTholdValueTableForSet gets the cell text and the one-based row.
        /// </summary>
        private void inputTable_GridCellDoubleClick(System.Windows.Forms.ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar svar = TableInput.GetGridCellTag(col, row);
            if (svar == null)
            {
                return;
            }
            // Cells whose variable has no current binding have not been read and are skipped.
            if (svar.CurrentVarBind == null)
            {
                return;
            }

            WosParamForSetInfo wpi = base.processTholdValueTableForSet(svar, subitem.Text, row + 1);

            if (wpi == null)
            {
                return;
            }

            ParameterizedThreadStart tempts = new ParameterizedThreadStart(NomalReceiverSnmp.me.setParam);
            Thread tempdbThread = new Thread(tempts);
            // The same row + 1 is passed here as to processTholdValueTableForSet, so both address
            // the same table entry.
            tempdbThread.Start(SnmpEngine.cutTableVaribaleWithShold(wpi, svar, row + 1));
        }

        private void cTableViewPump_SelectedIndexChanged(object sender, EventArgs e)
        {

 
        }

        #region codes
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and passed to both CompntParamTable
            // constructors. It is disposed only on an explicit dispose, and base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxheOpRxUnitWorkSetting = new System.Windows.Forms.TextBox();
            this.textBoxDRstatusheOpRxUnitDrive = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.cTableOutput = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.TableInput = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "工作模式控制：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "驱动模式：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度：";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(118, 11);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(136, 21);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(118, 36);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(136, 21);
            this.textBoxSN.TabIndex = 8;
            // 
            // textBoxheOpRxUnitWorkSetting
            // 
            this.textBoxheOpRxUnitWorkSetting.Location = new System.Drawing.Point(118, 61);
            this.textBoxheOpRxUnitWorkSetting.Name = "textBoxheOpRxUnitWorkSetting";
            this.textBoxheOpRxUnitWorkSetting.ReadOnly = true;
            this.textBoxheOpRxUnitWorkSetting.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpRxUnitWorkSetting.TabIndex = 9;
            this.textBoxheOpRxUnitWorkSetting.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitWorkSetting_DoubleClick);
            // 
            // textBoxDRstatusheOpRxUnitDrive
            // 
            this.textBoxDRstatusheOpRxUnitDrive.Location = new System.Drawing.Point(118, 86);
            this.textBoxDRstatusheOpRxUnitDrive.Name = "textBoxDRstatusheOpRxUnitDrive";
            this.textBoxDRstatusheOpRxUnitDrive.ReadOnly = true;
            this.textBoxDRstatusheOpRxUnitDrive.Size = new System.Drawing.Size(136, 21);
            this.textBoxDRstatusheOpRxUnitDrive.TabIndex = 10;
            this.textBoxDRstatusheOpRxUnitDrive.DoubleClick += new System.EventHandler(this.textBoxDRstatusheOpRxUnitDrive_DoubleClick);
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(118, 111);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(136, 21);
            this.textBoxTemp.TabIndex = 12;
            this.textBoxTemp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxTemp_MouseDoubleClick);
            // 
            // cTableOutput
            // 
            this.cTableOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader9});
            this.cTableOutput.FullRowSelect = true;
            this.cTableOutput.GridLines = true;
            this.cTableOutput.Location = new System.Drawing.Point(25, 289);
            this.cTableOutput.Name = "cTableOutput";
            this.cTableOutput.OwnerDraw = true;
            this.cTableOutput.Size = new System.Drawing.Size(455, 120);
            this.cTableOutput.TabIndex = 14;
            this.cTableOutput.UseCompatibleStateImageBehavior = false;
            this.cTableOutput.View = System.Windows.Forms.View.Details;
            this.cTableOutput.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
            this.cTableOutput.SelectedIndexChanged += new System.EventHandler(this.cTableViewPump_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "光收输出表";
            this.columnHeader3.Width = 77;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "RF输出";
            this.columnHeader4.Width = 97;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "RF输出电平";
            this.columnHeader1.Width = 116;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ALC";
            this.columnHeader2.Width = 63;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "MLC";
            this.columnHeader9.Width = 72;
            // 
            // TableInput
            // 
            this.TableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader10});
            this.TableInput.FullRowSelect = true;
            this.TableInput.GridLines = true;
            this.TableInput.Location = new System.Drawing.Point(25, 158);
            this.TableInput.Name = "TableInput";
            this.TableInput.OwnerDraw = true;
            this.TableInput.Size = new System.Drawing.Size(372, 112);
            this.TableInput.TabIndex = 15;
            this.TableInput.UseCompatibleStateImageBehavior = false;
            this.TableInput.View = System.Windows.Forms.View.Details;
            this.TableInput.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "光收输入表";
            this.columnHeader11.Width = 78;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "输入光功率";
            this.columnHeader7.Width = 97;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "使能";
            this.columnHeader8.Width = 97;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "别称";
            this.columnHeader10.Width = 93;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(276, 114);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 52;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // FNormalReceiver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.TableInput);
            this.Controls.Add(this.cTableOutput);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxDRstatusheOpRxUnitDrive);
            this.Controls.Add(this.textBoxheOpRxUnitWorkSetting);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FNormalReceiver";
            this.Size = new System.Drawing.Size(494, 424);
            this.Load += new System.EventHandler(this.RRX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        #endregion
    }
}
