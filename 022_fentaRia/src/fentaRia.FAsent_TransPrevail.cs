/*
 * A WinForms panel that shows and edits the parameters of an optical transmitter unit, read and
 * written over SNMP through the shared Asent_TransSnmpPrevail.me instance. The constructor binds
 * each table column and text box to an SNMP variable from that instance. A refresh comes in
 * through paraMReflash, which invokes the base's devDelegate1 on the UI thread. fillView then
 * rebuilds the three tables and the top fields. Double-clicking a cell or box opens a base-class
 * edit dialog, and the channel box writes its value on a background thread. _isMoudle decides
 * whether the model text comes from the caller or from the device, and whether the
 * dispersion-compensation box is used.
 */
using System;
namespace fentaRia
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using quarania.solviza.common;
    using quarania.solviza.devBase;

    /// <summary>
    /// The base receives the shared SNMP instance and heOpTxUnit as the device type, so all lookups
    /// and writes here go through Asent_TransSnmpPrevail.me.
    /// </summary>
    public class FAsent_TransPrevail : CompntDevBase
    {
        private bool isPro;
        /// <summary>
        /// When false, the model box is cleared and filled from the device, and the SSBuChang box
        /// is shown, tagged and read. This also shifts the index of the major variables read in
        /// reFillMjParam.
        /// </summary>
        public bool _isMoudle;
        /// <summary>
        /// Value buffer handed to cutMajorVaribaleSingle; each channel edit rebuilds it with one
        /// entry.
        /// </summary>
        private int[] pmSetList;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label6;
        private TextBox textBoxModel;
        private TextBox textBoxSN;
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
        private Button btn_restoreParam;
        private ColumnHeader columnHeader13;
        private ColumnHeader heOpTxLaserOnOffControl;
        private TextBox tbxChanel;
        private Label label7;
        private ColumnHeader columnHeader2;
        private TextBox textBoxSSBuChang;
        private Label label8;
        private CompntParamTable inputTable_TwoChanel;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        public FAsent_TransPrevail(ILogSevr pLogSevr, bool p_isMoudle, string modelName) : base((WosBaseSnmp)Asent_TransSnmpPrevail.me, pLogSevr, SOLVIZATypes.heOpTxUnit)
        {
            this.InitializeComponent();
            this._isMoudle = p_isMoudle;
            // Tags go to columns 1..Length, leaving column 0 for the row label. Widths are set on
            // columns 0..Length-1, so they override the designer widths.
            for (int i = 0; i < Asent_TransSnmpPrevail.me.cTbInputVariables.Length; i++)
            {
                this.inputTable.SetColumnHeaderVariableTagInfo(i + 1, Asent_TransSnmpPrevail.me.cTbInputVariables[i]);
                this.inputTable.Columns[i].Width = 140;
            }
            for (int j = 0; j < Asent_TransSnmpPrevail.me.cTbInputVariables2222.Length; j++)
            {
                this.inputTable_TwoChanel.SetColumnHeaderVariableTagInfo(j + 1, Asent_TransSnmpPrevail.me.cTbInputVariables2222[j]);
                this.inputTable_TwoChanel.Columns[j].Width = 140;
            }
            for (int k = 0; k < Asent_TransSnmpPrevail.me.cTbOutputVariables.Length; k++)
            {
                this.cTableViewPump.SetColumnHeaderVariableTagInfo(k + 1, Asent_TransSnmpPrevail.me.cTbOutputVariables[k]);
                this.cTableViewPump.Columns[k].Width = 140;
            }
            // Each Tag holds the VarSnmpVar for that MIB label, and the double-click handlers cast
            // it back. The SSBuChang box only gets a tag in non-module mode.
            this.textBoxTemp.Tag = Asent_TransSnmpPrevail.me.pmsHashTb["heCommonTemperature"];
            this.tbxChanel.Tag = Asent_TransSnmpPrevail.me.pmsHashTb["heOpTxUnitChannelNo"];
            if (!this._isMoudle)
            {
                this.textBoxSSBuChang.Tag = Asent_TransSnmpPrevail.me.pmsHashTb["heOpTxUnitSSBuChang"];
            }
            // modelName is kept only in module mode. Otherwise it is cleared below and later
            // filled by reFillMjParam.
            this.textBoxModel.Text = modelName;
            if (ClsLanguageExmp.isEn)
            {
                this.appendEn();
            }
            if (!this._isMoudle)
            {
                this.textBoxModel.Text = string.Empty;
                this.label8.Visible = true;
                this.textBoxSSBuChang.Visible = true;
            }
        }

        /// <summary>
        /// Fetches the current parameter set and redraws from it. An exception or a null result
        /// only logs and returns, leaving the view unchanged. In this code it is called only by the
        /// restore button, which the designer hides.
        /// </summary>
        private void myinit()
        {
            BaseParam pm;
            try
            {
                pm = Asent_TransSnmpPrevail.me.getPmWithModelNumber(ParamModel.Current);
            }
            catch (Exception)
            {
                Console.WriteLine("Failed to get data!");
                Console.WriteLine("Failed to get data!");
                return;
            }
            if (pm == null)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }

        /// <summary>
        /// Reads majorVars in a fixed order with a running index: model at 0, temperature at 1,
        /// channel count at 2, SSBuChang at 3. In module mode the model is skipped but index 0 is
        /// still consumed, so temperature stays at 1. Nothing happens unless pm.Type is heOpTx. An
        /// exception stops the walk, but fields already filled keep their new text.
        /// </summary>
        private void reFillMjParam(BaseParam pm)
        {
            int num = 0;
            if (pm.Type == SOLVIZATypes.heOpTx)
            {
                DevParams params2 = (DevParams)pm;
                try
                {
                    if (!this._isMoudle)
                    {
                        this.textBoxModel.Text = params2.majorVars[num].ToDispString(params2.majorVars[num].CurrentVarBind);
                    }
                    num++;
                    this.textBoxTemp.Text = params2.majorVars[num].ToDispString(params2.majorVars[num].CurrentVarBind);
                    // Sub-variable 6 of the temperature entry is read as an integer only when its
                    // variable type code equals 2. That integer then drives fillAlarmStatus on the
                    // temperature box.
                    if (params2.majorVars[num].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int status = params2.majorVars[num].subSnmpVarS[6].toInteger(params2.majorVars[num].subSnmpVarS[6].CurrentVarBind);
                        base.fillAlarmStatus(status, this.textBoxTemp);
                    }
                    num++;
                    this.tbxChanel.Text = params2.majorVars[num].ToDispString(params2.majorVars[num].CurrentVarBind);
                    if (!this._isMoudle)
                    {
                        num++;
                        this.textBoxSSBuChang.Text = params2.majorVars[num].ToDispString(params2.majorVars[num].CurrentVarBind);
                    }
                    num++;
                }
                catch (Exception)
                {
                    Console.WriteLine("Failed to get data!");
                }
            }
        }

        /// <summary>
        /// Casts pm to DevParams without checking. table0 feeds inputTable, table1 feeds the laser
        /// table, and table2 feeds the two-channel table only when it has rows.
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            DevParams params2 = (DevParams)pm;
            this.inputTable.refillTableData(1, params2.table0);
            if (params2.table2.RowNum != 0)
            {
                this.inputTable_TwoChanel.refillTableData(1, params2.table2);
            }
            this.cTableViewPump.refillTableData(1, params2.table1);
            base.refillTableStatus(params2.table1, this.cTableViewPump, 4, 1);
            base.refillTableStatus(params2.table0, this.inputTable, 1, 1);
            // This must run after refillTableData, because it int.Parses the raw code the refill
            // just wrote into column 6. Text that is not a number makes it throw.
            this.phraseLaserCTRLInTable();
            // With no table2 rows, the two-channel table keeps its designer rows "A" and "B", gets
            // "/" placeholders and is disabled.
            if (params2.table2.RowNum != 0)
            {
                this.phraseLaserCTRLInTable2222(true);
                inputTable_TwoChanel.Enabled = true;
            }
            else
            {
                this.phraseLaserCTRLInTable2222(false);
                inputTable_TwoChanel.Enabled = false;
            }
            base.addIndexUNTABLE(this.inputTable);
            base.addIndexUNTABLE(this.cTableViewPump);
        }

        /// <summary>
        /// Turns the column-3 codes into text: 1 becomes OFF, 2 becomes ON, and 3 becomes the
        /// localized invalid text. Any other number is left as it is. For example, "2" becomes
        /// "ON". When false, it only appends three "/" subitems to each row.
        /// </summary>
        private void phraseLaserCTRLInTable2222(bool iswithThreeParam)
        {
            if (iswithThreeParam)
            {
                int index = 3;
                foreach (ListViewItem item in this.inputTable_TwoChanel.Items)
                {
                    int status = int.Parse(item.SubItems[index].Text);
                    switch (status)
                    {
                        case 1:
                            item.SubItems[index].Text = "OFF";
                            break;

                        case 2:
                            item.SubItems[index].Text = "ON";
                            break;

                        case 3:
                            item.SubItems[index].Text = ClsLanguageExmp.commonGet("无效");
                            break;
                    }
                }
            }
            else
            {
                foreach (ListViewItem item2 in this.inputTable_TwoChanel.Items)
                {
                    item2.SubItems.AddRange(new string[] { "/", "/", "/" });
                }
            }
        }

        /// <summary>
        /// Same mapping for column 6 of the laser table, but every label here is localized, both
        /// for off and on and for invalid.
        /// </summary>
        private void phraseLaserCTRLInTable()
        {
            int index = 6;
            foreach (ListViewItem item in this.cTableViewPump.Items)
            {
                int status = int.Parse(item.SubItems[index].Text);
                switch (status)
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
        /// Invoke runs devDelegate1 synchronously on the control's UI thread, always passing 0 in
        /// place of tabIndex. Any exception, including one from the delegate itself, is only
        /// written to the console.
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
        /// The same two steps as myinit, but on a parameter set the caller already holds.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }

        /// <summary>
        /// Cells without a tag are ignored and wavelength cells are read-only. The on/off column
        /// gets a two-choice dialog listed off then on, and every other column gets a threshold
        /// dialog.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar gridCellTag = (VarSnmpVar)this.cTableViewPump.GetGridCellTag(col, row);
            if (gridCellTag != null)
            {
                if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxLaserWavelength"))
                {
                    return;
                }
                if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxLaserOnOffControl"))
                {
                    object[] objValues = new object[2];
                    objValues[0] = ClsLanguageExmp.commonGet("关");
                    objValues[1] = ClsLanguageExmp.commonGet("开");
                    base.setONOFFValueTable(subitem.Text, gridCellTag, objValues, row);
                }
                else
                {
                    base.setTholdTableValue(subitem.Text, gridCellTag, row);
                }
            }
        }

        /// <summary>
        /// Editing is refused until a value has been read, that is, until CurrentVarBind is set.
        /// </summary>
        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar tag = (VarSnmpVar) this.textBoxTemp.Tag;
            if (tag.CurrentVarBind != null)
            {
                base.setTholdValue(this.textBoxTemp.Text, tag);
            }
        }

        /// <summary>
        /// Empty cells are ignored. For the offset and attenuation columns, the range hint is min
        /// and max times FormatCoff. For example, min 0, max 20 and coefficient 1 give "[0dB,20dB]
        /// 1dB" plus the step word. The value passed on is the text before the first 'd', so "12dB"
        /// becomes "12". The cell text must contain 'd', otherwise Substring gets -1 and throws.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar gridCellTag = (VarSnmpVar)this.inputTable.GetGridCellTag(col, row);
            if (gridCellTag != null)
            {
                IntBackInfo pStruct = new IntBackInfo();
                if (!subitem.Text.Equals(""))
                {
                    if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputAGCMode"))
                    {
                        object[] objArray2 = new object[] { "MGC", "AGC" };
                        base.setONOFFValueTable(subitem.Text, gridCellTag, objArray2, row);
                    }
                    else if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFAGCOffset") || gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFMGCAtt"))
                    {
                        pStruct.rString1 = "[" + gridCellTag.minValue * gridCellTag.VarInfo.FormatCoff + "dB," + gridCellTag.maxValue * gridCellTag.VarInfo.FormatCoff + "dB]" + "  1dB" + ClsLanguageExmp.commonGet("步进");
                        base.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), gridCellTag, row, pStruct.rString1);
                    }
                    else if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFPower"))
                    {
                        base.setTholdTableValue(subitem.Text, gridCellTag, row, 0x43f);
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the current parameters and redraws, discarding nothing on the device.
        /// </summary>
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            this.myinit();
        }

        /// <summary>
        /// FVarValue reports through its static isOked flag, and a result of 1 accepts. The typed
        /// text comes back in pStruct.rString. Non-integer input shows an error and writes nothing.
        /// The write runs setParam on a new thread, so the dialog's caller is not blocked by SNMP.
        /// </summary>
        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar tag = (VarSnmpVar) this.tbxChanel.Tag;
            if (tag.CurrentVarBind != null)
            {
                IntBackInfo pStruct = new IntBackInfo();
                using (FVarValue value2 = new FVarValue(pStruct, this.tbxChanel.Text, base.isAdmin))
                {
                    value2.ShowDialog(this);
                }
                if (FVarValue.isOked == 1)
                {
                    int num = 0;
                    this.pmSetList = new int[1];
                    this.pmSetList[0] = 0;
                    try
                    {
                        this.pmSetList[num++] = int.Parse(pStruct.rString);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                        return;
                    }
                    ParameterizedThreadStart start = new ParameterizedThreadStart(Asent_TransSnmpPrevail.me.setParam);
                    new Thread(start).Start(SnmpEngine.cutMajorVaribaleSingle(this.pmSetList, tag));
                }
            }
        }

        private void FTransmitterPrevail_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only runs after a value was read and the box is not empty. The number sent is the text
        /// before the first 'k', which must be present. The range hint is the rString1 of a freshly
        /// made IntBackInfo.
        /// </summary>
        private void textBoxSSBuChang_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar tag = (VarSnmpVar) this.textBoxSSBuChang.Tag;
            if ((tag.CurrentVarBind != null)&&(!this.textBoxSSBuChang.Text.Equals(string.Empty)))
            {
                IntBackInfo pStruct = new IntBackInfo();
                base.setDBValue(this.textBoxSSBuChang.Text.Substring(0, this.textBoxSSBuChang.Text.IndexOf('k')), tag, pStruct.rString1);
            }
        }
        /// <summary>
        /// Translates the labels and the inputTable and laser-table headers through viewGet. label8
        /// gets fixed English text, and the two-channel headers are left as set by the designer.
        /// </summary>
        private void appendEn()
        {
            this.label1.Text = ClsLanguageExmp.viewGet(this.label1.Text);

            this.label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);

            this.label7.Text = ClsLanguageExmp.viewGet(this.label7.Text);

            this.label8.Text = "Dispersion compensation";
            for (int i = 0; i < this.inputTable.Columns.Count; i++)
            {
                this.inputTable.Columns[i].Text = ClsLanguageExmp.viewGet(this.inputTable.Columns[i].Text);
            }
            for (int j = 0; j < this.cTableViewPump.Columns.Count; j++)
            {
                this.cTableViewPump.Columns[j].Text = ClsLanguageExmp.viewGet(this.cTableViewPump.Columns[j].Text);
            }

        }
        /// <summary>
        /// Same pattern as inputTable_GridCellDoubleClick for the two-channel table. The on/off
        /// cell in row 0 cannot be edited, and the choices are listed OFF then ON.
        /// </summary>
        private void inputTable222222_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar gridCellTag = (VarSnmpVar)this.inputTable_TwoChanel.GetGridCellTag(col, row);
            if (gridCellTag != null)
            {
                IntBackInfo pStruct = new IntBackInfo();
                if (!subitem.Text.Equals(""))
                {
                    if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFctrlAAA"))
                    {
                        if (row == 0)
                        {
                            return;
                        }
                        object[] objArray2 = new object[] { "OFF", "ON" };
                        base.setONOFFValueTable(subitem.Text, gridCellTag, objArray2, row);
                    }
                    else if (gridCellTag.VarInfo.ParamMibLabel.Equals("heOpTxInputRFMGCAttAAA"))
                    {
                        pStruct.rString1 = "[" + gridCellTag.minValue * gridCellTag.VarInfo.FormatCoff + "dB," + gridCellTag.maxValue * gridCellTag.VarInfo.FormatCoff + "dB]" + "  1dB" + ClsLanguageExmp.commonGet("步进");
                        base.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), gridCellTag, row, pStruct.rString1);
                    }
                }
            }

        }

        /// <summary>
        /// Disposes the designer container, which owns the three CompntParamTable instances, before
        /// the base control.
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
        /// Designer layout. The two-channel table starts with placeholder rows "A" and "B", which
        /// stay when the device reports no table2. label2, textBoxSN and the restore button are
        /// created hidden, and label8 and textBoxSSBuChang are hidden until the constructor shows
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ListViewItem item = new ListViewItem("A");
            ListViewItem item2 = new ListViewItem("B");
            this.label1 = new Label();
            this.label2 = new Label();
            this.label6 = new Label();
            this.textBoxModel = new TextBox();
            this.textBoxSN = new TextBox();
            this.textBoxTemp = new TextBox();
            this.cTableViewPump = new CompntParamTable(this.components);
            this.columnHeader1 = new ColumnHeader();
            this.heOpTxLaserTemp = new ColumnHeader();
            this.heOpTxLaserBiasCurrent = new ColumnHeader();
            this.heOpTxLaserOutputPower = new ColumnHeader();
            this.heOpTxLaserTECCurrent = new ColumnHeader();
            this.heOpTxLaserWavelength = new ColumnHeader();
            this.heOpTxLaserOnOffControl = new ColumnHeader();
            this.inputTable = new CompntParamTable(this.components);
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.btn_restoreParam = new Button();
            this.tbxChanel = new TextBox();
            this.label7 = new Label();
            this.textBoxSSBuChang = new TextBox();
            this.label8 = new Label();
            this.inputTable_TwoChanel = new CompntParamTable(this.components);
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x25, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x32f, 0x51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x43, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            this.label2.Visible = false;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 0x26);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x43, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            this.textBoxModel.Location = new Point(0x7f, 10);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new Size(0x8e, 0x19);
            this.textBoxModel.TabIndex = 7;
            this.textBoxSN.Location = new Point(0x301, 0x4e);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new Size(0x1c, 0x19);
            this.textBoxSN.TabIndex = 8;
            this.textBoxSN.Visible = false;
            this.textBoxTemp.Location = new Point(0x7f, 0x23);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new Size(0x8e, 0x19);
            this.textBoxTemp.TabIndex = 12;
            this.textBoxTemp.DoubleClick += new EventHandler(this.textBoxTemp_DoubleClick);
            this.cTableViewPump.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.heOpTxLaserTemp, this.heOpTxLaserBiasCurrent, this.heOpTxLaserOutputPower, this.heOpTxLaserTECCurrent, this.heOpTxLaserWavelength, this.heOpTxLaserOnOffControl });
            this.cTableViewPump.FullRowSelect = true;
            this.cTableViewPump.GridLines = true;
            this.cTableViewPump.Location = new Point(13, 0x14f);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new Size(0x3d9, 0x4e);
            this.cTableViewPump.TabIndex = 14;
            this.cTableViewPump.UseCompatibleStateImageBehavior = false;
            this.cTableViewPump.View = View.Details;
            this.cTableViewPump.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
            this.columnHeader1.Text = "激光器表";
            this.columnHeader1.Width = 0x53;
            this.heOpTxLaserTemp.Text = "温度";
            this.heOpTxLaserTemp.TextAlign = HorizontalAlignment.Center;
            this.heOpTxLaserTemp.Width = 0x43;
            this.heOpTxLaserBiasCurrent.Text = "偏置电流";
            this.heOpTxLaserBiasCurrent.Width = 90;
            this.heOpTxLaserOutputPower.Text = "输出光功率";
            this.heOpTxLaserOutputPower.Width = 0x61;
            this.heOpTxLaserTECCurrent.Text = "制冷电流";
            this.heOpTxLaserTECCurrent.Width = 0x5c;
            this.heOpTxLaserWavelength.Text = "光波长";
            this.heOpTxLaserWavelength.Width = 0x3d;
            this.heOpTxLaserOnOffControl.Text = "激光器开关";
            this.heOpTxLaserOnOffControl.Width = 0x62;
            this.inputTable.Columns.AddRange(new ColumnHeader[] { this.columnHeader10, this.columnHeader13, this.columnHeader2 });
            this.inputTable.FullRowSelect = true;
            this.inputTable.GridLines = true;
            this.inputTable.Location = new Point(13, 120);
            this.inputTable.Name = "inputTable";
            this.inputTable.OwnerDraw = true;
            this.inputTable.Size = new Size(0x3d9, 0x54);
            this.inputTable.TabIndex = 15;
            this.inputTable.UseCompatibleStateImageBehavior = false;
            this.inputTable.View = View.Details;
            this.inputTable.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
            this.columnHeader10.Text = "输入表";
            this.columnHeader10.Width = 0x55;
            this.columnHeader13.Text = "Laser-RF IN";
            this.columnHeader13.Width = 0x8e;
            this.columnHeader2.Text = "RFAtt";
            this.columnHeader2.Width = 0x71;
            this.btn_restoreParam.Location = new Point(0x3c5, 0x1a3);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new Size(0x44, 0x1c);
            this.btn_restoreParam.TabIndex = 53;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new EventHandler(this.btn_restoreParam_Click);
            this.tbxChanel.Location = new Point(0x7f, 60);
            this.tbxChanel.Name = "tbxChanel";
            this.tbxChanel.ReadOnly = true;
            this.tbxChanel.Size = new Size(0x8e, 0x19);
            this.tbxChanel.TabIndex = 0x3a;
            this.tbxChanel.DoubleClick += new EventHandler(this.tbxChanel_DoubleClick);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 0x3f);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x52, 15);
            this.label7.TabIndex = 0x39;
            this.label7.Text = "系统频道数";
            this.textBoxSSBuChang.Location = new Point(0x200, 10);
            this.textBoxSSBuChang.Name = "textBoxSSBuChang";
            this.textBoxSSBuChang.ReadOnly = true;
            this.textBoxSSBuChang.Size = new Size(0x8e, 0x19);
            this.textBoxSSBuChang.TabIndex = 0x5d;
            this.textBoxSSBuChang.Visible = false;
            this.textBoxSSBuChang.DoubleClick += new EventHandler(this.textBoxSSBuChang_DoubleClick);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x133, 13);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x43, 15);
            this.label8.TabIndex = 0x5c;
            this.label8.Text = "色散补偿";
            this.label8.Visible = false;

            this.inputTable_TwoChanel.Columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader4, this.columnHeader5,this.columnHeader6 });
            this.inputTable_TwoChanel.FullRowSelect = true;
            this.inputTable_TwoChanel.GridLines = true;
            this.inputTable_TwoChanel.Items.AddRange(new ListViewItem[] { item, item2 });
            this.inputTable_TwoChanel.Location = new Point(13, 222);
            this.inputTable_TwoChanel.Name = "inputTable222222";
            this.inputTable_TwoChanel.OwnerDraw = true;
            this.inputTable_TwoChanel.Size = new Size(0x3d9, 0x54);
            this.inputTable_TwoChanel.TabIndex = 94;
            this.inputTable_TwoChanel.UseCompatibleStateImageBehavior = false;
            this.inputTable_TwoChanel.View = View.Details;
            this.inputTable_TwoChanel.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.inputTable222222_GridCellDoubleClick);
            this.columnHeader3.Text = "IN Chanel";
            this.columnHeader3.Width = 0x55;
            this.columnHeader4.Text = "RF IN";
            this.columnHeader4.Width = 0x8e;
            this.columnHeader5.Text = "RFAtt";
            this.columnHeader5.Width = 0x71;
            this.columnHeader6.Text = "ON/OFF";
            this.columnHeader6.Width = 0x91;
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.Controls.Add(this.inputTable_TwoChanel);
            base.Controls.Add(this.textBoxSSBuChang);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.tbxChanel);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.cTableViewPump);
            base.Controls.Add(this.btn_restoreParam);
            base.Controls.Add(this.inputTable);
            base.Controls.Add(this.textBoxTemp);
            base.Controls.Add(this.textBoxSN);
            base.Controls.Add(this.textBoxModel);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Name = "FAsent_TransPrevail";
            base.Size = new Size(0x426, 0x1d0);
            base.Load += new EventHandler(this.FTransmitterPrevail_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
