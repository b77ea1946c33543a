/*
 * Shows an optical transmitter's parameters, read from the shared ZALRALIA_TransSnmp.me object, in
 * a WinForms control: input, laser and DC tables, plus model, module temperature and channel
 * boxes. The constructor binds table columns and text boxes to SNMP variable descriptors.
 * paraMReflash marshals a refresh onto the UI thread, and fillView fills the tables and then the
 * single values. Table refresh writes raw values and status, then replaces numeric codes with
 * readable text. Double-clicks open base-class editors, and a confirmed channel edit is written on
 * a new thread.
 */
namespace fentaRia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using quarania.solviza.common;
    using quarania.solviza.devBase;

    public class FLYTB_Trans : CompntDevBase
    {
        private bool isPro;
        /// <summary>
        /// Holds the values for a channel write; it is rebuilt on each confirmed channel edit.
        /// </summary>
        private int[] pmSetList;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label6;
        private TextBox textBoxModel;
        private TextBox textBoxTemp;
        private CompntParamTable cTableViewPump;
        private ColumnHeader columnHeader1;
        private ColumnHeader heOpTxLaserBiasCurrent;
        private ColumnHeader heOpTxLaserTECCurrent;
        private ColumnHeader heOpTxLaserTemp;
        private ColumnHeader heOpTxLaserOutputPower;
        private ColumnHeader heOpTxLaserWavelength;
        private CompntParamTable inputTable;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader13;
        private ColumnHeader heOpTxLaserOnOffControl;
        private TextBox tbxChanel;
        private Label label7;
        private CompntParamTable DCTable;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader6;

        public FLYTB_Trans(WosBaseSnmp pWosBaseSnmp, ILogSevr pLogSevr, bool isPro)
            : base(pWosBaseSnmp, pLogSevr, SOLVIZATypes.OpticalTransmitter)
        {
            this.InitializeComponent();
            // Variable i is bound to column i + 1 because column 0 holds the row labels; each pass
            // also sets the width of Columns[i] to 130.
            for (int i = 0; i < ZALRALIA_TransSnmp.me.cTbInputVariables.Length; i++)
            {
                inputTable.SetColumnHeaderVariableTagInfo(i + 1, ZALRALIA_TransSnmp.me.cTbInputVariables[i]);
                inputTable.Columns[i].Width = 130;
            }
            for (int i = 0; i < ZALRALIA_TransSnmp.me.cTbOutputVariables.Length; i++)
            {
                cTableViewPump.SetColumnHeaderVariableTagInfo(i + 1, ZALRALIA_TransSnmp.me.cTbOutputVariables[i]);
                cTableViewPump.Columns[i].Width = 130;
            }
            // Only the first DC variable is bound, to column 1, the voltage column.
            DCTable.SetColumnHeaderVariableTagInfo(1, ZALRALIA_TransSnmp.me.DCVariables[0]);
            textBoxModel.Text = ZALRALIA_TransSnmp.me.entPhysicalDescrIndex;

            // The tags keep the variables, looked up by their MIB label, so that
            // tbxChanel_DoubleClick can read the channel variable back.
            textBoxTemp.Tag = (VarSnmpVar)ZALRALIA_TransSnmp.me.pmsHashTb["heCommonTemperature"];
            tbxChanel.Tag = (VarSnmpVar)ZALRALIA_TransSnmp.me.pmsHashTb["heOpTxUnitChannelNo"];
            this.isPro = isPro;
            // Translation runs after InitializeComponent, because it rewrites the texts that the
            // designer code set.
            if (ClsLanguageExmp.isEn)
            {
                this.appendEn();
            }
        }

        /// <summary>
        /// Reads the major parameter model; if the read throws or returns null, it logs to the
        /// console and leaves the view as it was, otherwise it refills the control the same way
        /// fillView does.
        /// </summary>
        private void myinit()
        {
            BaseParam baseParam;
            try
            {
                baseParam = ZALRALIA_TransSnmp.me.getPmWithModelNumber(ParamModel.pmMajor);
            }
            catch (Exception)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            if (baseParam == null)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            this.reFillTbParam(baseParam);
            this.reFillMjParam(baseParam);
        }

        /// <summary>
        /// Acts only on ScteFypro_FLYTBTransmit3 parameters; other types leave the boxes unchanged.
        /// Any exception in the try logs one line and skips the rest of the updates.
        /// </summary>
        private void reFillMjParam(BaseParam pm)
        {
            int index = 0;
            if (pm.Type == SOLVIZATypes.ScteFypro_FLYTBTransmit3)
            {
                DevParams dev = (DevParams)pm;
                try
                {
                    // The result is not kept; if entry 0 has no usable binding this throws, and
                    // the catch skips every box update.
                    dev.majorVars[index].CurrentVarBind.Variable.ToBytes();
                    index = 1; // module temp
                    this.textBoxTemp.Text = dev.majorVars[index].ToDispString(dev.majorVars[index].CurrentVarBind);
                    index = 2; // module channel no
                    this.tbxChanel.Text = dev.majorVars[index].ToDispString(dev.majorVars[index].CurrentVarBind);

                    index = 1; // module temp
                    // Alarm colouring of the temperature box uses sub-variable 6 of the
                    // temperature entry, and only when its variable type code is 2.
                    if (dev.majorVars[index].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int stat = dev.majorVars[index].subSnmpVarS[6].toInteger(dev.majorVars[index].subSnmpVarS[6].CurrentVarBind);
                        this.fillAlarmStatus(stat, this.textBoxTemp);

                    }
                }
                catch (Exception)
                {
                    Console.WriteLine("Failed to get data!");
                }
            }
        }

        /// <summary>
        /// The tables must be filled before the phrase methods run, because those methods parse
        /// each coded cell with int.Parse and throw FormatException on text that is already
        /// translated, such as "MGC".
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            
            DevParams param = (DevParams)pm;

            this.inputTable.refillTableData(1, param.table0);
            this.cTableViewPump.refillTableData(1, param.table1);
            this.DCTable.refillTableData(1, param.table11);

            
            this.refillTableStatus(param.table1, this.cTableViewPump, 4, 1);
            this.refillTableStatus(param.table0, this.inputTable, 1, 2);
            this.refillTableStatus(param.table11, this.DCTable, 1, 1);

            this.phraseInputTable();
            this.phraseLaserCTRLInTable();
            this.addIndexUNTABLE(this.inputTable);
            this.addIndexUNTABLE(this.cTableViewPump);
        }

        /// <summary>
        /// Column 6 is the seventh laser column, the on/off column in the designer order. Codes 1,
        /// 2 and 3 become localized text; any other number stays as it is.
        /// </summary>
        private void phraseLaserCTRLInTable()
        {
            int index = 6;
            int num2;
            foreach (ListViewItem item in this.cTableViewPump.Items)
            {
                num2 = int.Parse(item.SubItems[index].Text);
                int num3 = num2;
                switch (num3)
                {
                    case 1:
                        item.SubItems[index].Text = ClsLanguageExmp.commonGet("关");
                        break;

                    case 2:
                        item.SubItems[index].Text = ClsLanguageExmp.commonGet("开");
                        break;

                    case 3:
                        item.SubItems[index].Text = ClsLanguageExmp.commonGet("无效");
                        break;
                }
            }
        }

        /// <summary>
        /// Column 1 is the AGC/MGC column: 0 shows "AGC" and 1 shows "MGC", for example "1" becomes
        /// "MGC"; other numbers stay as they are.
        /// </summary>
        private void phraseInputTable()
        {
            int index = 1;
            int num2;
            foreach (ListViewItem item in this.inputTable.Items)
            {
                num2 = int.Parse(item.SubItems[index].Text);
                int num3 = num2;
                switch (num3)
                {
                    case 1:
                        item.SubItems[index].Text = "MGC";
                        break;

                    case 0:
                        item.SubItems[index].Text = "AGC";
                        break;
                }
            }
        }

        /// <summary>
        /// The tabIndex argument is ignored and 0 is always passed. Control.Invoke runs the
        /// delegate synchronously on the UI thread and rethrows its exceptions here, so a parse
        /// failure during the refresh is logged to the console instead of escaping.
        /// </summary>
        public override void paraMReflash(BaseParam pm, int tabIndex)

        {
            try
            {
                this.Invoke(this.devDelegate1, new object[] { pm, 0 });
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString() + "轮询设备参数失败");
            }
        }
        /// <summary>
        /// Refills the tables first and then the temperature and channel boxes; tabIndex is not
        /// used.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }
        /// <summary>
        /// The wavelength and on/off cells cannot be edited here; any other laser cell with a tag
        /// goes to the base threshold editor with its current text and row.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar tag = (VarSnmpVar)this.cTableViewPump.GetGridCellTag(col, row);
            if (tag != null)
            {
                if (tag.VarInfo.ParamMibLabel.Equals("heOpTxLaserWavelength"))
                {
                    return;
                }
                else if (tag.VarInfo.ParamMibLabel.Equals("heOpTxLaserOnOffControl"))
                {
                    return;
                }
                else
                {
                    base.setTholdTableValue(subitem.Text, tag, row);
                }


            }
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cells without a tag, and empty cells, are ignored. The editor is chosen by the cell
        /// variable's MIB label, and labels with no match do nothing.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar tag = (VarSnmpVar)this.inputTable.GetGridCellTag(col, row);
            if (tag != null)
            {
                IntBackInfo info2 = new IntBackInfo();
                if (!subitem.Text.Equals(string.Empty))
                {
                    if (tag.VarInfo.ParamMibLabel.Equals("heOpTxInputAGCMode"))
                    {
                        // Option order matches phraseInputTable, with AGC first at index 0 and MGC
                        // second.
                        object[] textOn = new object[] { "AGC", "MGC" };
                        base.setONOFFValueTable(subitem.Text, tag, textOn, row, 0);
                    }
                    else if (tag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFAGCOffset") || tag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFMGCAtt"))
                    {
                        // Builds the range hint by scaling the limits with FormatCoff; for
                        // example, minValue 0, maxValue 20 and coefficient 1 give "[0dB,20dB]
                        // 1dB" followed by the localized step word.
                        info2.rString1 = "[" + tag.minValue * tag.VarInfo.FormatCoff + "dB," + tag.maxValue * tag.VarInfo.FormatCoff + "dB]  1dB" + ClsLanguageExmp.commonGet("步进");
                        // Keeps the text before the first 'd' to drop the unit, so "5dB" passes
                        // "5". The cell text must contain a 'd', or Substring throws.
                        base.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), tag, row, info2.rString1);
                    }
                    else if (tag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFPower"))
                    {
                        base.setTholdTableValue(subitem.Text, tag, row, 0x43f);
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the current values from the device model through myinit.
        /// </summary>
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            this.myinit();
        }

        /// <summary>
        /// Edits the channel number only when the tagged variable has a current binding. The modal
        /// FVarValue dialog returns its text in stringback.rString and reports a confirmed edit
        /// through the static isOked flag.
        /// </summary>
        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar tag = (VarSnmpVar)this.tbxChanel.Tag;
            if (tag.CurrentVarBind != null)
            {
                IntBackInfo stringback = new IntBackInfo();
                using (FVarValue value2 = new FVarValue(stringback, this.tbxChanel.Text, base.isAdmin))
                {
                    value2.ShowDialog(this);
                }
                if (FVarValue.isOked == 1)
                {
                    int index = 0;
                    // A single-element array; index++ moves index to 1, but index is not read
                    // again.
                    this.pmSetList = new int[] { 0 };
                    try
                    {
                        // For example, entering "32" makes pmSetList {32}; text that is not an
                        // integer shows an error box and nothing is written.
                        this.pmSetList[index++] = int.Parse(stringback.rString);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                        return;
                    }
                    // setParam runs on a new thread, so the SNMP write does not block the UI
                    // thread; cutMajorVaribaleSingle pairs the values with the channel variable.
                    ParameterizedThreadStart start = new ParameterizedThreadStart(ZALRALIA_TransSnmp.me.setParam);
                    new Thread(start).Start(SnmpEngine.cutMajorVaribaleSingle(this.pmSetList, tag));
                }
            }
        }

        private void FTransmitterPrevail_Load(object sender, EventArgs e)
        {
        }
        

        /// <summary>
        /// Translates the three labels and the headers of the input and laser tables; the DC table
        /// headers and row labels are left unchanged.
        /// </summary>
        private void appendEn()
        {
            label1.Text = ClsLanguageExmp.viewGet(label1.Text);
            label6.Text = ClsLanguageExmp.viewGet(label6.Text);
            label7.Text = ClsLanguageExmp.viewGet(label7.Text);
            for (int i = 0; i < this.inputTable.Columns.Count; i++)
            {
                this.inputTable.Columns[i].Text = ClsLanguageExmp.viewGet(this.inputTable.Columns[i].Text);
            }
            for (int i = 0; i < this.cTableViewPump.Columns.Count; i++)
            {
                this.cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableViewPump.Columns[i].Text);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the three parameter tables, before the base
        /// class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here fixes the indexes the code uses: laser on/off is column 6 and
        /// AGC/MGC is input column 1. DCTable starts with two fixed rows labelled "+5V" and "-5V".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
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
            this.tbxChanel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.DCTable = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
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
            this.cTableViewPump.Location = new System.Drawing.Point(13, 224);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new System.Drawing.Size(895, 78);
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
            this.heOpTxLaserTemp.Width = 92;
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
            this.heOpTxLaserWavelength.Width = 79;
            // 
            // heOpTxLaserOnOffControl
            // 
            this.heOpTxLaserOnOffControl.Text = "激光器开关";
            this.heOpTxLaserOnOffControl.Width = 145;
            // 
            // inputTable
            // 
            this.inputTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader13});
            this.inputTable.FullRowSelect = true;
            this.inputTable.GridLines = true;
            this.inputTable.Location = new System.Drawing.Point(13, 120);
            this.inputTable.Name = "inputTable";
            this.inputTable.OwnerDraw = true;
            this.inputTable.Size = new System.Drawing.Size(650, 84);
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
            // columnHeader11
            // 
            this.columnHeader11.Text = "AGC/MGC";
            this.columnHeader11.Width = 134;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "RF输入电平";
            this.columnHeader13.Width = 142;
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
            // DCTable
            // 
            this.DCTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader6});
            this.DCTable.FullRowSelect = true;
            this.DCTable.GridLines = true;
            this.DCTable.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("+5V"),
            new System.Windows.Forms.ListViewItem("-5V")});
            this.DCTable.Location = new System.Drawing.Point(13, 326);
            this.DCTable.Name = "DCTable";
            this.DCTable.OwnerDraw = true;
            this.DCTable.Size = new System.Drawing.Size(329, 130);
            this.DCTable.TabIndex = 59;
            this.DCTable.UseCompatibleStateImageBehavior = false;
            this.DCTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "电源输出表";
            this.columnHeader2.Width = 147;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "输出电压";
            this.columnHeader6.Width = 176;
            // 
            // FLYTB_Trans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.DCTable);
            this.Controls.Add(this.tbxChanel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cTableViewPump);
            this.Controls.Add(this.inputTable);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Name = "FLYTB_Trans";
            this.Size = new System.Drawing.Size(1062, 490);
            this.Load += new System.EventHandler(this.FTransmitterPrevail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
