/*
 * Shows and edits the state of a four-way receiver module whose values come from the shared
 * RTNReceSnmplNew.me parameter source. The constructor tags table columns and text boxes with the
 * SNMP variables they display, and it names the four rows from a '#'-separated remark. fillView
 * and myinit both fill the two tables first and then the single-value boxes from majorVars. A
 * double-click on a cell or box looks up its tagged variable and passes editing to the base class
 * setters. Renaming a row in column 0 saves all four names back as one '#'-joined string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia
{
    public class FRTNReceNew : CompntDevBase
    {
        /// <summary>
        /// Compared with the type code of a variable's current value, so toInteger is only called
        /// when the value holds an integer.
        /// </summary>
        private const int SnmpTypeInteger = 2;

        /// <summary>
        /// Fallback row names, indexed by row, used when the rename dialog returns empty text; they
        /// match the designer's initial row texts.
        /// </summary>
        string[] default4ways = new String[4] { "Rx1", "Rx2", "Rx3", "Rx4" };
        /// <summary>
        /// May be null; when it is, row renames change only the tables and nothing is saved.
        /// </summary>
        private IDdevNote slotDevremakr;

        public FRTNReceNew(ILogSevr pLogSevr, string pEffectRemark, IDdevNote slotDevremakr, SOLVIZATypes p_scteWosType, string modelName)
            : base(RTNReceSnmplNew.me, pLogSevr, SOLVIZATypes.SCTE_WOS)
        {
            InitializeComponent();

            this.slotDevremakr = slotDevremakr;

            // Column 0 holds the row name, so variable i tags header column i + 1, while widths
            // are set from column 0 onward.
            for (int i = 0; i < RTNReceSnmplNew.me.cOutputVariables.Length; i++ )
            {
                inputTable.SetColumnHeaderVariableTagInfo(i + 1, RTNReceSnmplNew.me.cOutputVariables[i]);
                inputTable.Columns[i].Width = 130;
            }
            for (int i = 0; i < RTNReceSnmplNew.me.cInputVariables.Length; i++)
            {
                outTable.SetColumnHeaderVariableTagInfo(i + 1, RTNReceSnmplNew.me.cOutputVariables[i]);
                outTable.Columns[i].Width = 130;
            }
            // These run after the loop, so outTable columns 1 and 2 end up tagged with the first
            // two input variables, replacing what the loop set.
            outTable.SetColumnHeaderVariableTagInfo(1, RTNReceSnmplNew.me.cInputVariables[0]);
            outTable.SetColumnHeaderVariableTagInfo(2, RTNReceSnmplNew.me.cInputVariables[1]);

            textBoxModel.Text = modelName;

           
            // Each Tag holds the variable its box edits; indexes 1 and 2 match the majorVars
            // positions that reFillMjParam reads for these boxes.
            this.textBoxTemp.Tag = RTNReceSnmplNew.me.mjVariables[1];
            this.tbxChanel.Tag = RTNReceSnmplNew.me.mjVariables[2];
            this.textBoxheOpAmpUnitOnOffControl.Tag = (VarSnmpVar)RTNReceSnmplNew.me.pmsHashTb["heOpRxUnitRFOGModeCtrl"];
            try
            {
                string value = pEffectRemark;
                // Example: "A#B#C#D" names rows A to D in both tables. With "A#B", rows 0 and 1
                // are set, then ways[2] throws and is caught, so rows 2 and 3 keep Rx3 and Rx4. A
                // null remark leaves all four rows unchanged.
                string[] ways = value.Split(new char[1] { '#' });
                for (int i = 0; i < 4; i++ )
                {
                    this.outTable.Items[i].Text = ways[i];
                    this.inputTable.Items[i].Text = ways[i];
                }
            }
            catch (Exception)
            { }

            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
        }

        #region init
        /// <summary>
        /// Fetches the common parameter model and fills the view in the same order as fillView. A
        /// fetch that throws or returns null only writes to the console and leaves the view as it
        /// was.
        /// </summary>
        private void myinit()
        {
            BaseParam pm;

            try
            {
                pm = RTNReceSnmplNew.me.getPmWithModelNumber(ParamModel.PARAM_MODEL_COMMON);
            }
            catch (Exception)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            if (pm == null)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            reFillTbParam(pm);
            reFillMjParam(pm);
        }
        private void reFillMjParam(BaseParam pm)
        {
            int majorIdx = 0;

            // Only wos4000 parameters fill these boxes. Other types leave the previous
            // text.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                DevParams dp = (DevParams)pm;
                try
                {
                    // majorIdx walks majorVars in a fixed order: 0 serial bytes, 1 temperature and
                    // its alarm, 2 channel count, 3 RF output mode. Any failure shows a message
                    // box and leaves the later boxes unchanged.
                    sbyte[] buf = dp.majorVars[majorIdx].CurrentVarBind.Variable.ToBytes();

                    textBoxSN.Text = getWosSN(buf);

                    majorIdx++;
                    textBoxTemp.Text = dp.majorVars[majorIdx].ToDispString(dp.majorVars[majorIdx].CurrentVarBind);

                    // Sub-variable 6 of the temperature entry is passed to fillAlarmStatus only
                    // when its value is an integer.
                    if (dp.majorVars[majorIdx].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == SnmpTypeInteger)
                    {
                        int alValue = dp.majorVars[majorIdx].subSnmpVarS[6].toInteger(dp.majorVars[majorIdx].subSnmpVarS[6].CurrentVarBind);
                        fillAlarmStatus(alValue, textBoxTemp);
                    }

                    majorIdx++;
                    tbxChanel.Text = dp.majorVars[majorIdx].ToDispString(dp.majorVars[majorIdx].CurrentVarBind);

                    majorIdx++;
                    if (dp.majorVars[majorIdx].CurrentVarBind.Variable.GetType() == SnmpTypeInteger)
                    {
                        int heOpAmpUnitOnOffControl = dp.majorVars[majorIdx].toInteger(dp.majorVars[majorIdx].CurrentVarBind);

                        // Codes 3 and 4 get text; any other code leaves the box showing its
                        // previous text.
                        switch (heOpAmpUnitOnOffControl)
                        {
                            case 3:
                                this.textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.isEn ? "Hybrid" : "混合";
                            break;
                            case 4:
                                this.textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.isEn ? "Single" : "单独";
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("获取参数失败", "错误");
                }
            }
        }

        /// <summary>
        /// The cast is unchecked, so pm must be a DevParams. Data fills from column 1 because
        /// column 0 keeps the row names.
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            DevParams devCfg = (DevParams)pm;
            outTable.refillTableData(1, devCfg.table0);
            inputTable.refillTableData(1, devCfg.table1);

            // Must run exactly once, right after refillTableData. A converted cell such as "SOLVIZA"
            // would make int.Parse throw.
            phraseRFCTRLInTable();

            //显示每通道的逻辑状态
            refillTableStatus(devCfg.table0, outTable, 1, 1);
            refillTableStatus(devCfg.table1, inputTable, 1, 1);

        }

        /// <summary>
        /// Replaces the numeric codes in column 2 of both tables with names. int.Parse throws on
        /// any non-numeric cell, including an empty one, and that exception leaves this method.
        /// </summary>
        private void phraseRFCTRLInTable()
        {
            int colIndex = 2;

            foreach (ListViewItem item in inputTable.Items)
            {
                // Column 2 is RF mode here (1 SOLVIZA, 2 RFOG) and AGC in outTable (1 off, 2 on).
                // Other codes stay as numbers.
                int value = int.Parse(item.SubItems[colIndex].Text);
                switch (value)
                {
                    case 1:
                        item.SubItems[colIndex].Text = "SOLVIZA";
                        break;
                    case 2:
                        item.SubItems[colIndex].Text = "RFOG";
                        break;
                    default:
                        break;
                }
            }

            colIndex = 2;
            foreach (ListViewItem item in outTable.Items)
            {
                int value = int.Parse(item.SubItems[colIndex].Text);
                switch (value)
                {
                    case 1:
                        item.SubItems[colIndex].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:
                        item.SubItems[colIndex].Text = ClsLanguageExmp.commonGet("开");
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        #region paraM
        /// <summary>
        /// Marshals the refresh onto the UI thread with Invoke and always passes tab index 0.
        /// Exceptions from the call, such as those from a disposed control, are swallowed.
        /// </summary>
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            try
            {
                this.Invoke(devDelegate1, pm, 0);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Table values come first, then the single-value boxes, the same order myinit uses.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            reFillTbParam(pm);
            reFillMjParam(pm);
        }
        #endregion
        #region UI
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();
        }
        /// <summary>
        /// Wired to inputTable's cell double-click in InitializeComponent. Each branch picks an
        /// editor from the variable tagged on the clicked cell; a cell without a tag does nothing.
        /// </summary>
        private void Out_table_dbclick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar vsVar = (VarSnmpVar)inputTable.GetGridCellTag(col, row);
            if (vsVar == null) return;
            IntBackInfo ibi = new IntBackInfo();
            if (vsVar.VarInfo.ParamMibLabel.Equals("heOpRxOutputControlMode"))
            {
                // List order follows the codes: SOLVIZA is 1, RFOG is 2.
                Object[] showList = new Object[]{ "SOLVIZA", "RFOG" };
                setONOFFValueTable(subitem.Text, vsVar, showList, row);
            }
            else if (vsVar.VarInfo.ParamMibLabel.Equals("heOpRxOutputPower"))
            {
                setTholdTableValue(subitem.Text, vsVar, row, 1087);
            }
            else if (vsVar.VarInfo.ParamMibLabel.Equals("heOpRxOutputRFPadLevel"))
            {
                string[] showList = DProcess.getFloatSet(60.0f, 0.0f, 1.0f);
                // Edits the number before the first 'd' of the cell text, so "12.0dB" offers
                // "12.0". Text without a 'd' makes IndexOf return -1, and Substring then throws.
                setListStepValueTable(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), vsVar, showList, row);
            }
        }
        /// <summary>
        /// Wired to outTable's cell double-click. Column 0 renames a row; other columns edit the
        /// tagged variable.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (col == 0)
            {
                IntBackInfo ibi = new IntBackInfo();
                using (FVarValue fVarValue = new FVarValue(ibi, subitem.Text, isAdmin, 25))
                {
                    fVarValue.ShowDialog(this);
                }
                // isOked is read through the type, so it reflects the last FVarValue dialog
                // closed.
                if (FVarValue.isOked == 1)
                {
                    if (ibi.rString.Equals(string.Empty))
                        ibi.rString = default4ways[row];
                    // '#' separates the names in the saved string that the constructor splits, so
                    // it cannot appear inside a name.
                    if (ibi.rString.Contains("#"))
                        ibi.rString = ibi.rString.Replace("#", "_");
                    if (ibi.rString.Contains("*"))
                        ibi.rString = ibi.rString.Replace("*", "_");
                    subitem.Text = ibi.rString;
                    // Keeps the same row name in both tables.
                    this.inputTable.Items[row].Text = subitem.Text;
                }
                // Runs whether or not the dialog was confirmed. Names A, B, C and D give
                // "A#B#C#D", the same shape the constructor splits on load.
                string info = this.outTable.Items[0].Text + "#" + this.outTable.Items[1].Text + "#" + this.outTable.Items[2].Text + "#" + this.outTable.Items[3].Text;
                if (slotDevremakr != null)
                {
                    slotDevremakr.save4waysReceNote(info, RTNReceSnmplNew.me.slotIndex);
                }
            }
            else
            {
                VarSnmpVar vsVar = (VarSnmpVar)outTable.GetGridCellTag(col, row);
                if (vsVar == null) return;
                if (vsVar.VarInfo.ParamMibLabel.Equals("heOpRxInputPower"))
                {
                    setTholdTableValue(subitem.Text, vsVar, row);
                }
                else if (vsVar.VarInfo.ParamMibLabel.Equals("heOpRxOutputAgcCtrlEn"))
                {
                    // List order follows the codes: off is 1, on is 2.
                    Object[] showList = new Object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") };
                    setONOFFValueTable(subitem.Text, vsVar, showList, row);
                }
            }
        }

        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vsVar = (VarSnmpVar)tbxChanel.Tag;
            // With no current binding no value has been read yet, so there is nothing to edit.
            if (vsVar.CurrentVarBind == null) return;

            setIntValue(tbxChanel.Text, vsVar);
        }
        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vsVar = (VarSnmpVar)textBoxTemp.Tag;
            if (vsVar.CurrentVarBind == null) return;

            setTholdValue(textBoxTemp.Text, vsVar);
        }
        #endregion
        #region 多语言
        /// <summary>
        /// outTable's three headers are translated one by one and inputTable's in a loop. label2
        /// and label3 are left as they are.
        /// </summary>
        private void appendEn()
        {
            label1.Text = ClsLanguageExmp.viewGet(label1.Text);
            label6.Text = ClsLanguageExmp.viewGet(label6.Text);
            label7.Text = ClsLanguageExmp.viewGet(label7.Text);
            outTable.Columns[0].Text = ClsLanguageExmp.viewGet(outTable.Columns[0].Text);
            outTable.Columns[1].Text = ClsLanguageExmp.viewGet(outTable.Columns[1].Text);
            outTable.Columns[2].Text = ClsLanguageExmp.viewGet(outTable.Columns[2].Text);
            for (int i = 0; i < inputTable.Columns.Count; i++)
            {
                inputTable.Columns[i].Text = ClsLanguageExmp.viewGet(inputTable.Columns[i].Text);
            }
        }
        #endregion

        private void textBoxheOpAmpUnitOnOffControl_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar enableControlsetVar = (VarSnmpVar)textBoxheOpAmpUnitOnOffControl.Tag;
            if (enableControlsetVar.CurrentVarBind == null) return;

            // List order follows reFillMjParam's codes, Hybrid for 3 and then Single for 4, and 3
            // is also passed as the last argument.
            Object[] showList = new Object[] { ClsLanguageExmp.isEn ? "Hybrid" : "混合", ClsLanguageExmp.isEn ? "Single" : "单独" };
            base.setONOFFValue(textBoxheOpAmpUnitOnOffControl.Text, enableControlsetVar, showList, 3);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxSN;
        private System.Windows.Forms.TextBox textBoxTemp;
        private CompntParamTable inputTable;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private CompntParamTable outTable;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btn_restoreParam;
        private System.Windows.Forms.TextBox tbxChanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox textBoxheOpAmpUnitOnOffControl;
        private System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The handlers are crossed: outTable's double-click goes to
        /// inputTable_GridCellDoubleClick and inputTable's goes to Out_table_dbclick.
        /// btn_restoreParam, textBoxSN and label2 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Rx1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Rx2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Rx3");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Rx4");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Rx1");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Rx2");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("Rx3");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("Rx4");
            this.tbxChanel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.outTable = new CompntParamTable(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.inputTable = new CompntParamTable(this.components);
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxheOpAmpUnitOnOffControl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbxChanel
            // 
            this.tbxChanel.Location = new System.Drawing.Point(170, 64);
            this.tbxChanel.Name = "tbxChanel";
            this.tbxChanel.ReadOnly = true;
            this.tbxChanel.Size = new System.Drawing.Size(142, 21);
            this.tbxChanel.TabIndex = 58;
            this.tbxChanel.DoubleClick += new System.EventHandler(this.tbxChanel_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 57;
            this.label7.Text = "系统频道数";
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(560, 92);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 52;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // outTable
            // 
            this.outTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader7,
            this.columnHeader2});
            this.outTable.FullRowSelect = true;
            this.outTable.GridLines = true;
            this.outTable.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.outTable.Location = new System.Drawing.Point(26, 152);
            this.outTable.Name = "outTable";
            this.outTable.OwnerDraw = true;
            this.outTable.Size = new System.Drawing.Size(649, 163);
            this.outTable.TabIndex = 15;
            this.outTable.UseCompatibleStateImageBehavior = false;
            this.outTable.View = System.Windows.Forms.View.Details;
            this.outTable.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "输入表";
            this.columnHeader11.Width = 86;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "输入光功率";
            this.columnHeader7.Width = 128;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "AGC使能";
            this.columnHeader2.Width = 162;
            // 
            // inputTable
            // 
            this.inputTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader6});
            this.inputTable.FullRowSelect = true;
            this.inputTable.GridLines = true;
            this.inputTable.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
            this.inputTable.Location = new System.Drawing.Point(25, 343);
            this.inputTable.Name = "inputTable";
            this.inputTable.OwnerDraw = true;
            this.inputTable.Size = new System.Drawing.Size(650, 193);
            this.inputTable.TabIndex = 14;
            this.inputTable.UseCompatibleStateImageBehavior = false;
            this.inputTable.View = System.Windows.Forms.View.Details;
            this.inputTable.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.Out_table_dbclick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "输出表";
            this.columnHeader3.Width = 85;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "RF输出电平";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 117;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "RF工作模式";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 160;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "衰减值";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 130;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(170, 37);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(142, 21);
            this.textBoxTemp.TabIndex = 12;
            this.textBoxTemp.DoubleClick += new System.EventHandler(this.textBoxTemp_DoubleClick);
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(560, 50);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(136, 21);
            this.textBoxSN.TabIndex = 8;
            this.textBoxSN.Visible = false;
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(170, 10);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(142, 21);
            this.textBoxModel.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(412, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // textBoxheOpAmpUnitOnOffControl
            // 
            this.textBoxheOpAmpUnitOnOffControl.Location = new System.Drawing.Point(170, 91);
            this.textBoxheOpAmpUnitOnOffControl.Name = "textBoxheOpAmpUnitOnOffControl";
            this.textBoxheOpAmpUnitOnOffControl.ReadOnly = true;
            this.textBoxheOpAmpUnitOnOffControl.Size = new System.Drawing.Size(142, 21);
            this.textBoxheOpAmpUnitOnOffControl.TabIndex = 60;
            this.textBoxheOpAmpUnitOnOffControl.DoubleClick += new System.EventHandler(this.textBoxheOpAmpUnitOnOffControl_DoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 59;
            this.label3.Text = "RF output mode";
            // 
            // FRTNReceNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.textBoxheOpAmpUnitOnOffControl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxChanel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.outTable);
            this.Controls.Add(this.inputTable);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FRTNReceNew";
            this.Size = new System.Drawing.Size(749, 539);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
