/*
 * A Windows Forms panel that shows and edits one SNMP-managed receiver module: its model name,
 * temperature, channel count, and two four-row tables of input and output settings. The
 * constructor ties each table column and text box to a variable of the shared
 * RTNReceiverSnmpPrevailSeven.me instance and restores the row names from a '#'-separated remark.
 * Fresh values arrive through paraMReflash, fillView or the Restore path in myinit, and each fills
 * the tables first and the text boxes second. Double-click handlers pass the clicked cell's
 * variable to base-class setters, and renaming a row saves all four names back through
 * slotDevremakr.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.trap;
using AdventNet.Snmp.Beans;

namespace fentaRia
{
    public class FRTNReceiverPrevailSeven : CompntDevBase
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Receives the rebuilt row-name remark after a rename; when it is null, renamed rows are
        /// shown but never saved.
        /// </summary>
        private IDdevNote slotDevremakr = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxSN;
        private System.Windows.Forms.TextBox textBoxTemp;
        private CompntParamTable cTableOutput;
        private System.Windows.Forms.ColumnHeader columnHeader3;


     
        private System.Windows.Forms.ColumnHeader columnHeader4;


   

        private CompntParamTable TableInput;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btn_restoreParam;

        private TextBox tbxChanel;
        private Label label7;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        /// <summary>
        /// Fallback names by row index, used when a rename is left empty; they match the designer's
        /// initial row texts and the four rows of each table.
        /// </summary>
        private string[] default4ways = { "Rx1", "Rx2", "Rx3", "Rx4" };
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader8;
        #endregion

        /// <summary>
        /// Column 0 of each table holds the row name, so variable tags start at column 1. For the
        /// input table, the two tagging calls after its loop replace whatever the loop set on
        /// columns 1 and 2.
        /// </summary>
        public FRTNReceiverPrevailSeven
            (ILogSevr pLogSevr, string pEffectRemark, IDdevNote slotDevremakr, SOLVIZATypes p_scteWosType, string modelName)
            : base(RTNReceiverSnmpPrevailSeven.me, pLogSevr, SOLVIZATypes.DT_RF_RTN)
        {
            InitializeComponent();
            this.slotDevremakr = slotDevremakr;
            cTableOutput.SetColumnHeaderVariableTagInfo(1, RTNReceiverSnmpPrevailSeven.me.cOutputVariables[0]);
            cTableOutput.SetColumnHeaderVariableTagInfo(2, RTNReceiverSnmpPrevailSeven.me.cOutputVariables[1]);
            cTableOutput.SetColumnHeaderVariableTagInfo(3, RTNReceiverSnmpPrevailSeven.me.cOutputVariables[2]);
            cTableOutput.SetColumnHeaderVariableTagInfo(4, RTNReceiverSnmpPrevailSeven.me.cOutputVariables[3]);
            for (int i = 0; i < RTNReceiverSnmpPrevailSeven.me.cOutputVariables.Length; i++)
            {
                cTableOutput.SetColumnHeaderVariableTagInfo(i + 1, RTNReceiverSnmpPrevailSeven.me.cOutputVariables[i]);
                cTableOutput.Columns[i].Width = 130;
            }

            for (int j = 0; j < RTNReceiverSnmpPrevailSeven.me.cInputVariables.Length; j++)
            {
                TableInput.SetColumnHeaderVariableTagInfo(j + 1, RTNReceiverSnmpPrevailSeven.me.cOutputVariables[j]);
                TableInput.Columns[j].Width = 130;
            }

            TableInput.SetColumnHeaderVariableTagInfo(1, RTNReceiverSnmpPrevailSeven.me.cInputVariables[0]);
            TableInput.SetColumnHeaderVariableTagInfo(2, RTNReceiverSnmpPrevailSeven.me.cInputVariables[1]);

            textBoxModel.Text = modelName;
            textBoxTemp.Tag = RTNReceiverSnmpPrevailSeven.me.mjVariables[1];
            tbxChanel.Tag = RTNReceiverSnmpPrevailSeven.me.mjVariables[2];
            // Row names come from the remark split on '#'. If there are fewer than four pieces,
            // the index error is caught and the remaining rows keep their designer names: "A#B"
            // renames rows 0 and 1 and leaves Rx3 and Rx4. A null remark leaves all four names
            // unchanged.
            try
            {
                string[] readTableName = pEffectRemark.Split('#');
                for (int i = 0; i < 4; i++)
                {
                    TableInput.Items[i].Text = readTableName[i];
                    cTableOutput.Items[i].Text = readTableName[i];
                }
            }
            catch (Exception e)
            {
            }
            if (ClsLanguageExmp.isEn)
                appendEn();
        }


        /// <summary>
        /// Fetches every parameter of the module. A null result or an exception only writes to the
        /// console and leaves the view as it was.
        /// </summary>
        private void myinit()
        {
            BaseParam bp;
            try
            {
                bp = RTNReceiverSnmpPrevailSeven.me.getPmWithModelNumber
                    (ParamModel.ALL_PARAM);

                if (bp == null) { Console.WriteLine("Failed to get data!"); return; }
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            reFillTbParam(bp);
            reFillMjParam(bp);
        }

        /// <summary>
        /// Fills the text boxes only when the parameter block's type is wos4000; for any other type
        /// it does nothing. varIndex walks the major variables in order: serial number,
        /// temperature, then channel count, which matches the mjVariables indices used for the text
        /// box tags. Any exception shows a message box and leaves the later boxes with their old
        /// text.
        /// </summary>
        private void reFillMjParam(BaseParam pm)
        {
            int varIndex = 0;
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                DevParams mjpm = (DevParams)pm;
                try
                {
                    sbyte[] sn = mjpm.majorVars[varIndex].CurrentVarBind.Variable.ToBytes();
                    textBoxSN.Text = getWosSN(sn);

                    varIndex++;
                    textBoxTemp.Text = mjpm.majorVars[varIndex].ToDispString(mjpm.majorVars[varIndex].CurrentVarBind);

                    // Alarm status is applied only when sub-variable 6 holds an INTEGER. Any
                    // other variable type skips the status fill.
                    if (mjpm.majorVars[varIndex].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == adventnet.snmp.snmp2.SnmpAPI.INTEGER)
                    {
                        int status = mjpm.majorVars[varIndex].subSnmpVarS[6].toInteger(mjpm.majorVars[varIndex].subSnmpVarS[6].CurrentVarBind);
                        fillAlarmStatus(status, textBoxTemp);
                    }

                    varIndex++;
                    tbxChanel.Text = mjpm.majorVars[varIndex].ToDispString(mjpm.majorVars[varIndex].CurrentVarBind);
                }
                catch (Exception e)
                {
                    MessageBox.Show("获取参数失败", "错误");
                }
            }
        }

        /// <summary>
        /// The raw numbers must be written before phraseRFCTRLInTable runs, because that method
        /// parses them as integers and replaces them with words. Status marking runs last, on the
        /// final text.
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            DevParams cpm = (DevParams)pm;
            TableInput.refillTableData(1, cpm.table0);
            cTableOutput.refillTableData(1, cpm.table1);
            //表格中一些参数量化后的中文显示
            this.phraseRFCTRLInTable();

            refillTableStatus(cpm.table0, TableInput, 1, 1);
            refillTableStatus(cpm.table1, cTableOutput, 1, 1);
        }

        /// <summary>
        /// Replaces codes 1 and 2 in the output table's control-mode column (2) and on/off column
        /// (3), and in the input table's AGC column (2), with localized words. Other codes stay as
        /// numbers. Every cell in these columns must hold integer text, because int.Parse throws on
        /// anything else.
        /// </summary>
        private void phraseRFCTRLInTable()
        {
            int HBOP_TABLE_ColumnOLC = 2;
            foreach (ListViewItem objItem in cTableOutput.Items)
            {
                int OLCValueShift = int.Parse(objItem.SubItems[HBOP_TABLE_ColumnOLC].Text);

                switch (OLCValueShift)
                {
                    case 1:          //自动olc:1
                        objItem.SubItems[HBOP_TABLE_ColumnOLC].Text = ClsLanguageExmp.commonGet("自动");
                        break;
                    case 2:         //手动olc:2
                        objItem.SubItems[HBOP_TABLE_ColumnOLC].Text = ClsLanguageExmp.commonGet("手动");
                        break;
                }
            }

            int HBOP_TABLE_ColumnNMT = 3;
            foreach (ListViewItem objItem in cTableOutput.Items)
            {
                int rfControlValueShift = int.Parse(objItem.SubItems[HBOP_TABLE_ColumnNMT].Text);

                switch (rfControlValueShift)
                {
                    case 1:          //关
                        objItem.SubItems[HBOP_TABLE_ColumnNMT].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:         //开
                        objItem.SubItems[HBOP_TABLE_ColumnNMT].Text = ClsLanguageExmp.commonGet("开");
                        break;

                }
            }

            int INPUT_TABLE_ColumnAgc = 2;
            foreach (ListViewItem objItem in TableInput.Items)
            {
                int agcValueShift = int.Parse(objItem.SubItems[INPUT_TABLE_ColumnAgc].Text);

                switch (agcValueShift)
                {
                    case 1:          //关
                        objItem.SubItems[INPUT_TABLE_ColumnAgc].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:         //开
                        objItem.SubItems[INPUT_TABLE_ColumnAgc].Text = ClsLanguageExmp.commonGet("开");
                        break;
                }
            }
        }
        //参数主动上报时的表格刷新(表格、文本框、labelstatus)
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            try
            {
                this.Invoke(devDelegate1, new object[] { pm, 0 });
               
            }
            catch (Exception e)
            {
                ;
            }

        }

        /// <summary>
        /// Same order as myinit: the tables first, then the text boxes.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            reFillTbParam(pm);
            reFillMjParam(pm);
        }

        /// <summary>
        /// The Restore button is created hidden, so this path only runs if something makes it
        /// visible.
        /// </summary>
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();
        }

        private void RRX_Load(object sender, EventArgs e)
        {

        }

        private void textBoxTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The cell's tag says which variable was clicked. The cell's text is shown to the matching
        /// base-class editor, along with the row the edit belongs to.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar objVSV;
            objVSV = (VarSnmpVar)cTableOutput.GetGridCellTag(col, row);
            if (objVSV == null) return;
            object[] strs;
            if (objVSV.VarInfo.ParamMibLabel.Equals("heOpRxOutputControl"))
            {
                // The control-mode cell sits one column to the left of the on/off cell. Its text
                // is compared with the localized "auto" word written by phraseRFCTRLInTable, so
                // switching the output on or off is refused while the row is in automatic mode.
                ListViewItem.ListViewSubItem subitemCtrlMode = cTableOutput[col - 1,row];
                String wordOLCAuto = ClsLanguageExmp.commonGet("自动");
                if (subitemCtrlMode.Text.Equals(wordOLCAuto))
                {
                    MessageBox.Show("This Operation is incorrect under Auto mode", "Message", MessageBoxButtons.OK);
                    return;
                }

                strs = new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") };
                setONOFFValueTable(subitem.Text, objVSV, strs, row);
            }
            else if (objVSV.VarInfo.ParamMibLabel.Equals("heOpRxOutputControlMode"))
            {
                strs = new object[] { ClsLanguageExmp.commonGet("自动"), ClsLanguageExmp.commonGet("手动") };
                setONOFFValueTable(subitem.Text, objVSV, strs, row);
            }
            else if (objVSV.VarInfo.ParamMibLabel.Equals("heOpRxOutputPower"))
            {
                setTholdTableValue(subitem.Text, objVSV, row, 1087);
            }
            else if (objVSV.VarInfo.ParamMibLabel.Equals("heOpRxOutputRFPadLevel"))
            {
                IntBackInfo ibi = new IntBackInfo();
                ibi.rString1 = ClsLanguageExmp.commonGet("AGC使能开") + "[0，10],"
                    + ClsLanguageExmp.commonGet("AGC使能关") + "[0,30],1dB "
                    + ClsLanguageExmp.commonGet("步进");
                // Only the text before the first 'd' is passed on, so "12dB" becomes "12". Text
                // with no 'd' makes IndexOf return -1, and Substring then throws.
                setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), objVSV, row, ibi.rString1);
            }
        }

        /// <summary>
        /// Column 0 renames the row; every other column edits the tagged variable.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (col == 0)
            {
                IntBackInfo ibi = new IntBackInfo();
                using (FVarValue fvv = new FVarValue(ibi, subitem.Text, isAdmin, 25))
                    fvv.ShowDialog(this);
                // After a confirmed dialog, an empty name falls back to the row's default. '#' and
                // '*' become '_', so "Rx#A" turns into "Rx_A" and the joined remark still splits
                // back into exactly four names in the constructor. The output table's row gets the
                // same name.
                if (FVarValue.isOked == 1)
                {
                    if (ibi.rString.Equals(String.Empty))
                        ibi.rString = default4ways[row];
                    if (ibi.rString.Contains("#"))
                        ibi.rString = ibi.rString.Replace("#", "_");
                    if (ibi.rString.Contains("*"))
                        ibi.rString = ibi.rString.Replace("*", "_");
                    subitem.Text = ibi.rString;

                    cTableOutput.Items[row].Text = subitem.Text;
                }
              // The remark is rebuilt from all four input rows and saved, whether or not the
              // dialog was confirmed.
              string  effectRemark = TableInput.Items[0].Text + "#"
                  + TableInput.Items[1].Text + "#"
                  + TableInput.Items[2].Text + "#"
                  + TableInput.Items[3].Text;


                if (slotDevremakr != null)
                {
                    slotDevremakr.save4waysReceNote(effectRemark, RTNReceiverSnmpPrevailSeven.me.slotIndex);
                }
                return;
            }

            VarSnmpVar objVSV = (VarSnmpVar)TableInput.GetGridCellTag(col, row);
            if (objVSV == null) return;

            if (objVSV.VarInfo.ParamMibLabel.Equals("heOpRxInputPower"))
            {
                setTholdTableValue(subitem.Text, objVSV, row);
            }

            else if (objVSV.VarInfo.ParamMibLabel.Equals("heOpRxOutputAgcCtrlEn"))
            {
                object[] strs = { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") };
                setONOFFValueTable(subitem.Text, objVSV, strs, row);
            }
        }

        /// <summary>
        /// The tag was set in the constructor. A null CurrentVarBind means no value has been read
        /// yet, so nothing is edited.
        /// </summary>
        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar objVSV = (VarSnmpVar)tbxChanel.Tag;
            if (objVSV.CurrentVarBind == null) return;

            setIntValue(tbxChanel.Text, objVSV);
        }

        /// <summary>
        /// Runs only when the English language flag is set. Label2 is not translated. Only the
        /// input table's three columns are translated, while every output column is.
        /// </summary>
        private void appendEn()
        {
            label1.Text = ClsLanguageExmp.viewGet(label1.Text);
            label6.Text = ClsLanguageExmp.viewGet(label6.Text);
            label7.Text = ClsLanguageExmp.viewGet(label7.Text);
            TableInput.Columns[0].Text = ClsLanguageExmp.viewGet(TableInput.Columns[0].Text);
            TableInput.Columns[1].Text = ClsLanguageExmp.viewGet(TableInput.Columns[1].Text);
            TableInput.Columns[2].Text = ClsLanguageExmp.viewGet(TableInput.Columns[2].Text);
            for (int i = 0; i < cTableOutput.Columns.Count; i++)
            {
                cTableOutput.Columns[i].Text =
                    ClsLanguageExmp.viewGet(cTableOutput.Columns[i].Text);
            }
        }

        /// <summary>
        /// Like the channel box, this needs the constructor-assigned tag and a value that has
        /// already been read before it opens the threshold editor.
        /// </summary>
        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar objVSV = (VarSnmpVar)textBoxTemp.Tag;
            if (objVSV.CurrentVarBind == null) return;

            setTholdValue(textBoxTemp.Text, objVSV);
        }

        #region Code generated by the Windows Form Designer



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates four rows per table named Rx1–Rx4, which the constructor may later rename. It
        /// also wires the double-click handlers and hides the serial-number label, its box and the
        /// Restore button.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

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
            this.TableInput = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cTableOutput = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbxChanel
            // 
            this.tbxChanel.Location = new System.Drawing.Point(170, 64);
            this.tbxChanel.Name = "tbxChanel";
            this.tbxChanel.ReadOnly = true;
            this.tbxChanel.Size = new System.Drawing.Size(136, 21);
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
            // TableInput
            // 
            this.TableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader7,
            this.columnHeader2});
            this.TableInput.FullRowSelect = true;
            this.TableInput.GridLines = true;
            this.TableInput.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.TableInput.Location = new System.Drawing.Point(26, 115);
            this.TableInput.Name = "TableInput";
            this.TableInput.OwnerDraw = true;
            this.TableInput.Size = new System.Drawing.Size(393, 163);
            this.TableInput.TabIndex = 15;
            this.TableInput.UseCompatibleStateImageBehavior = false;
            this.TableInput.View = System.Windows.Forms.View.Details;
            this.TableInput.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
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
            // cTableOutput
            // 
            this.cTableOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader8});
            this.cTableOutput.FullRowSelect = true;
            this.cTableOutput.GridLines = true;
            this.cTableOutput.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
            this.cTableOutput.Location = new System.Drawing.Point(26, 284);
            this.cTableOutput.Name = "cTableOutput";
            this.cTableOutput.OwnerDraw = true;
            this.cTableOutput.Size = new System.Drawing.Size(793, 193);
            this.cTableOutput.TabIndex = 14;
            this.cTableOutput.UseCompatibleStateImageBehavior = false;
            this.cTableOutput.View = System.Windows.Forms.View.Details;
            this.cTableOutput.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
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
            this.columnHeader1.Text = "RF输出控制模式";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 160;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "RF输出开关";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 102;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ATT";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 141;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "ATT_Total";
            this.columnHeader8.Width = 171;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(170, 37);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(136, 21);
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
            this.textBoxModel.Size = new System.Drawing.Size(136, 21);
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
            // FRTNReceiverPrevailSeven
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tbxChanel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.TableInput);
            this.Controls.Add(this.cTableOutput);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FRTNReceiverPrevailSeven";
            this.Size = new System.Drawing.Size(876, 529);
            this.Load += new System.EventHandler(this.RRX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        


    }
}
