/*
 * Shows and edits one device's parameters in a WinForms control. The model, temperature and
 * channel count go in text boxes, and four per-row input and output values go in two parameter
 * tables. The constructor binds table columns and text boxes to variables of
 * RTNReceiverSnmpPrevail.me, then names the four rows from a '#'-separated remark. New parameter
 * sets arrive through paraMReflash or fillView, which fill the tables, turn numeric codes into
 * text and then fill the major fields. Double-clicks open base-class editors for the tagged
 * variable, and renaming a row saves all four names through slotDevremakr in the same '#' format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia
{
    public class FRTNReceiverPrevail : CompntDevBase
    {

        private System.ComponentModel.IContainer components;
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
        private System.Windows.Forms.TextBox tbxChanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        /// <summary>
        /// Default row names by row index, used when a row is renamed to an empty string.
        /// </summary>
        private string[] default4ways = { "Rx1", "Rx2", "Rx3", "Rx4" };
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Receives the four row names after an edit in column 0 of the input table; when null,
        /// names are changed on screen only.
        /// </summary>
        private IDdevNote slotDevremakr = null;

        public FRTNReceiverPrevail(ILogSevr pLogSevr, string pEffectRemark, IDdevNote slotDevremakr, SOLVIZATypes p_scteWosType, String modelName)
            : base(RTNReceiverSnmpPrevail.me, pLogSevr, SOLVIZATypes.DEV_WOS)
        {
            
            InitializeComponent();
            this.slotDevremakr = slotDevremakr;

            // Columns 1–4 of the output table are tagged here, and the loop below tags them again
            // from the same array. The loop also sets the width of Columns[i], which is columns 0
            // to n-1, one to the left of each tagged column.
            cTableOutput.SetColumnHeaderVariableTagInfo(1, RTNReceiverSnmpPrevail.me.cOutputVariables[0]);
            cTableOutput.SetColumnHeaderVariableTagInfo(2, RTNReceiverSnmpPrevail.me.cOutputVariables[1]);
            cTableOutput.SetColumnHeaderVariableTagInfo(3, RTNReceiverSnmpPrevail.me.cOutputVariables[2]);
            cTableOutput.SetColumnHeaderVariableTagInfo(4, RTNReceiverSnmpPrevail.me.cOutputVariables[3]);
            for (int i = 0; i < RTNReceiverSnmpPrevail.me.cOutputVariables.Length; i++)
            {
                cTableOutput.SetColumnHeaderVariableTagInfo(i + 1,RTNReceiverSnmpPrevail.me.cOutputVariables[i]);
                this.cTableOutput.Columns[i].Width = 130;

               
                
            }
          
            for (int i = 0; i < RTNReceiverSnmpPrevail.me.cInputVariables.Length; i++)
            {
                TableInput.SetColumnHeaderVariableTagInfo(i+1, RTNReceiverSnmpPrevail.me.cOutputVariables[i]);
                this.TableInput.Columns[i].Width = 130;
            }
            TableInput.SetColumnHeaderVariableTagInfo(1, RTNReceiverSnmpPrevail.me.cInputVariables[0]);
            TableInput.SetColumnHeaderVariableTagInfo(2, RTNReceiverSnmpPrevail.me.cInputVariables[1]);

            textBoxModel.Text = modelName;
            // These tags are read back as VarSnmpVar by the double-click handlers of the two text
            // boxes.
            textBoxTemp.Tag = RTNReceiverSnmpPrevail.me.mjVariables[1];
            tbxChanel.Tag = RTNReceiverSnmpPrevail.me.mjVariables[2];
            try
            {
                // The first four '#' pieces name rows 0–3 in both tables. For "A#B" rows 0 and 1
                // become A and B, then strs[2] throws and is caught, so rows 2 and 3 keep Rx3 and
                // Rx4. A null remark leaves all four designer names.
                string[] strs = pEffectRemark.Split(new char[] { '#' });
                for (int i = 0; i < 4; i++)
                {
                    TableInput.Items[i].Text = strs[i];
                    cTableOutput.Items[i].Text = strs[i];
                }
              
            }
            catch (Exception)
            { 
            
            }


            // appendEn translates the current Chinese texts, so it must run after
            // InitializeComponent has set them.
            if (ClsLanguageExmp.isEn)
            {
                appendEn();

            }
        }
        /// <summary>
        /// Fetches the full parameter set and redraws the control. A throwing or null fetch writes
        /// a console line and leaves the view unchanged. Only btn_restoreParam calls it, and that
        /// button is created hidden.
        /// </summary>
        private void myinit()
        {
            BaseParam pm;
            try
            {
                pm = ((RTNReceiverSnmpPrevail)RTNReceiverSnmpPrevail.me).getPmWithModelNumber(ParamModel.AllPm);
            }
            catch (Exception)
            {
                System.Console.WriteLine("Failed to get data!");
                return;
            }
            if (pm == null)
            {
                System.Console.WriteLine("Failed to get data!");
                return;
            }
            reFillTbParam(pm);
            reFillMjParam(pm);

           
        }

        /// <summary>
        /// refill major param table
        /// </summary>
        /// <param name="pm"></param>
        private void reFillMjParam(BaseParam pm)
        {
            // d walks majorVars in a fixed order: 0 serial number, 1 temperature, 2 channel count.
            // Any reordering of the d++ steps shifts every field.
            int d = 0;
            // Only wos4000 parameters are shown here. Any other type leaves the serial number,
            // temperature and channel fields unchanged.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                DevParams mpm = (DevParams)pm;

                try
                {
                    // Get snr
                    sbyte[] sn = mpm.majorVars[d].CurrentVarBind.Variable.ToBytes();
                    this.textBoxSN.Text = base.getWosSN(sn);

                    // Get temp
                    d++;
                    this.textBoxTemp.Text = mpm.majorVars[d].ToDispString(mpm.majorVars[d].CurrentVarBind);
                    // The alarm state is applied only when sub-variable 6 holds an INTEGER.
                    // Otherwise the temperature text is shown without it.
                    if (mpm.majorVars[d].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == adventnet.snmp.snmp2.SnmpAPI.INTEGER)
                    {
                        int tempResult = mpm.majorVars[d].subSnmpVarS[6].toInteger(mpm.majorVars[d].subSnmpVarS[6].CurrentVarBind);
                        base.fillAlarmStatus(tempResult, this.textBoxTemp);
                    }

                    // Get ChanelNum
                    d++;
                    this.tbxChanel.Text = mpm.majorVars[d].ToDispString(mpm.majorVars[d].CurrentVarBind);

                }
                catch (Exception)
                {
                    // One message box covers a failure in any of the three reads. Fields filled
                    // before the failing read keep their new text.
                    System.Windows.Forms.MessageBox.Show("获取参数失败", "错误");
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException for a BaseParam that is not DevParams. table0 fills
        /// the input table and table1 the output table, both starting at column 1.
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            DevParams pmInput = (DevParams)pm;
            TableInput.refillTableData(1,pmInput.table0);
            cTableOutput.refillTableData(1,pmInput.table1);

            // This must run right after the refill, because it parses the raw integer text just
            // written. A second pass over already translated cells would make Int32.Parse throw.
            phraseRFCTRLInTable();
            refillTableStatus(pmInput.table0, TableInput,1,1);
            refillTableStatus(pmInput.table1, cTableOutput,1,1);
        }

        /// <summary>
        /// Replaces code 1 or 2 with localized text in three columns. Output column 2 gets the mode
        /// texts 自动/手动, output column 3 and input column 2 get the switch texts 关/开. Other integers
        /// stay as digits, and a cell that is not integer text throws FormatException out of this
        /// method.
        /// </summary>
        private void phraseRFCTRLInTable()
        {
            int col = 2;
            foreach (ListViewItem lvInfo in cTableOutput.Items)
            {
                int state = Int32.Parse(lvInfo.SubItems[col].Text);
                switch (state)
                {
                    case 1:
                        lvInfo.SubItems[col].Text = ClsLanguageExmp.commonGet("自动");
                        break;
                    case 2:
                        lvInfo.SubItems[col].Text = ClsLanguageExmp.commonGet("手动");
                        break;
                }
            }
            col = 3;
            foreach (ListViewItem lvInfo in cTableOutput.Items)
            {
                int state = Int32.Parse(lvInfo.SubItems[col].Text);
                switch (state)
                {
                    case 1:
                        lvInfo.SubItems[col].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:
                        lvInfo.SubItems[col].Text = ClsLanguageExmp.commonGet("开");
                        break;
                }
            }
            col = 2;

            foreach (ListViewItem lvInfo in TableInput.Items)
            {
                int stateEnable = Int32.Parse(lvInfo.SubItems[col].Text);

                switch (stateEnable)
                {
                    case 1:
                        lvInfo.SubItems[col].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:
                        lvInfo.SubItems[col].Text = ClsLanguageExmp.commonGet("开");
                        break;
                }
            }
        }

        /// <summary>
        /// Invoke runs devDelegate1 on the thread that owns the control's handle, passing 0 in
        /// place of tabIndex. Any exception from Invoke or from the delegate is discarded, so a
        /// failed refresh leaves the old values shown.
        /// </summary>
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            try
            {
                this.Invoke(base.devDelegate1 , new object[] { pm, 0 });
            }
            catch (Exception) { }//nobody cares about it
        }
       

         
        
        /// <summary>
        /// tabIndex is ignored; the same two fills as in myinit run in the same order.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            
            reFillTbParam(pm);
            reFillMjParam(pm);
        }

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
        /// Picks the editor from the MIB label of the variable tagged on the clicked output cell.
        /// Cells without a tag do nothing.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar varinfo = (VarSnmpVar)cTableOutput.GetGridCellTag(col, row);

            if (varinfo == null)
                return;

            IntBackInfo ibk = new IntBackInfo();

            if (!varinfo.VarInfo.ParamMibLabel.Equals("heOpRxOutputControl"))
            {
                if (varinfo.VarInfo.ParamMibLabel.Equals("heOpRxOutputControlMode"))
                {
                    // The options are in the order of codes 1 and 2 used in phraseRFCTRLInTable.
                    object[] objArray = new object[] { ClsLanguageExmp.commonGet("自动"), ClsLanguageExmp.commonGet("手动") };
                    
                    this.setONOFFValueTable(subitem.Text, varinfo, objArray, row);

                    return;
                }
                if (varinfo.VarInfo.ParamMibLabel.Equals("heOpRxOutputPower"))
                {
                    this.setTholdTableValue(subitem.Text, varinfo, row, 1087);
                }
                else if (varinfo.VarInfo.ParamMibLabel.Equals("heOpRxOutputRFPadLevel"))
                {
                    // Builds the hint shown in the editor: the range with AGC enabled, the range
                    // with AGC disabled, and the step.
                    ibk.rString1 = ClsLanguageExmp.commonGet("AGC使能开") + "[0，10]," +
                        ClsLanguageExmp.commonGet("AGC使能关") + "[0,30]," + "1dB " +
                        ClsLanguageExmp.commonGet("步进");

                    // Only the text before the first 'd' is passed as the current value, so "12dB"
                    // gives "12". A cell without a 'd' makes IndexOf return -1, and Substring
                    // throws ArgumentOutOfRangeException.
                    this.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')),
                        varinfo, row, ibk.rString1);
                }
              
            }
            else 
            {
                // col - 1 is the control-mode column, because mode sits at column 2 and the switch
                // at column 3. The switch is refused while that cell shows the localized 自动 text.
                ListViewItem.ListViewSubItem CtrlMode = cTableOutput[col - 1, row];
                if (CtrlMode.Text.Equals(ClsLanguageExmp.commonGet("自动")))
                {
                  
                    MessageBox.Show("This Operation is incorrect under Auto mode", "Message", MessageBoxButtons.OK);
                    return;
                }
                object[] objArray = new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") };
                this.setONOFFValueTable(subitem.Text, varinfo, objArray, row);
                return;
            }
        }



        /// <summary>
        /// Column 0 renames a row in both tables. Other columns open an editor chosen from the
        /// tagged variable's MIB label.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (col == 0)
            {
                IntBackInfo ibk = new IntBackInfo();
        
                using (FVarValue f = new FVarValue(ibk, subitem.Text, this.isAdmin, 25))
                {
                    f.ShowDialog(this);
                }
                // isOked is a static flag on FVarValue, read after the dialog closes.
                if (FVarValue.isOked == 1)
                {
                    // An empty name falls back to the default for the row, for example row 2
                    // becomes "Rx3".
                    if (ibk.rString.Equals(string.Empty))
                    {
                        ibk.rString = this.default4ways[row];
                    }
                
                    // '#' is replaced because it separates names in the saved note. A name like
                    // "A#B" would otherwise split into two rows when the constructor reads the
                    // remark back.
                    if (ibk.rString.Contains("#"))
                    {
                        ibk.rString = ibk.rString.Replace("#", "_");
                    }
                    if (ibk.rString.Contains("*"))
                    {
                        ibk.rString = ibk.rString.Replace("*", "_");
                    }
                    subitem.Text = ibk.rString;
                    this.cTableOutput.Items[row].Text = subitem.Text;
                    
                }

                // Runs whether or not the dialog was confirmed, saving the four current names
                // joined by '#', for example "A#Rx2#Rx3#Rx4".
                if (null != slotDevremakr)
                {
                    String notes = TableInput.Items[0].Text + "#" +
                                    TableInput.Items[1].Text + "#" +
                                    TableInput.Items[2].Text + "#" +
                                    TableInput.Items[3].Text;
                    slotDevremakr.save4waysReceNote(notes, RTNReceiverSnmpPrevail.me.slotIndex);
                }
                return;
            }
            else
            {
                VarSnmpVar varinfo = (VarSnmpVar)this.TableInput.GetGridCellTag(col, row);

                if (varinfo == null)
                    return;

                if (varinfo.VarInfo.ParamMibLabel.Equals("heOpRxInputPower"))
                {
                    this.setTholdTableValue(subitem.Text, varinfo, row);
                }
                else if (varinfo.VarInfo.ParamMibLabel.Equals("heOpRxOutputAgcCtrlEn"))
                {
                    object[] objArray = new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") };
                    this.setONOFFValueTable(subitem.Text, varinfo, objArray, row);
                }
            }
        }

        /// <summary>
        /// The Tag is set in the constructor. CurrentVarBind is null until a value has been read,
        /// and then nothing opens.
        /// </summary>
        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar varinfo = (VarSnmpVar)this.tbxChanel.Tag;
            if (varinfo.CurrentVarBind == null)
            {
                return;
            }
            this.setIntValue(this.tbxChanel.Text, varinfo);

        }

        /// <summary>
        /// Each text is used as its own lookup key. label2 is not translated; it is hidden.
        /// </summary>
        private void appendEn()
        {
            this.label1.Text = ClsLanguageExmp.viewGet(this.label1.Text);
            this.label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);
            this.label7.Text = ClsLanguageExmp.viewGet(this.label7.Text);
            this.TableInput.Columns[0].Text = ClsLanguageExmp.viewGet(this.TableInput.Columns[0].Text);
            this.TableInput.Columns[1].Text = ClsLanguageExmp.viewGet(this.TableInput.Columns[1].Text);
            this.TableInput.Columns[2].Text = ClsLanguageExmp.viewGet(this.TableInput.Columns[2].Text);
            for (int i = 0; i < this.cTableOutput.Columns.Count; i++)
            {
                this.cTableOutput.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableOutput.Columns[i].Text);
            }

        }

        /// <summary>
        /// Same guard as tbxChanel_DoubleClick, but opens the threshold editor for the temperature
        /// variable.
        /// </summary>
        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar varinfo = (VarSnmpVar)this.textBoxTemp.Tag;
            if (varinfo.CurrentVarBind == null)
            {
                return;
            }
            this.setTholdValue(this.textBoxTemp.Text, varinfo);
        }

        #region 组件设计器生成的代码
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
        #endregion
        /// <summary>
        /// Designer layout: both tables start with rows Rx1–Rx4, matching default4ways. The output
        /// table has five columns and the input table three, and the column indices used by
        /// phraseRFCTRLInTable and the click handlers depend on this order.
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
            this.columnHeader6});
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
            this.cTableOutput.Size = new System.Drawing.Size(650, 193);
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
            this.columnHeader6.Width = 130;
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
            // FRTNReceiverPrevail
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
            this.Name = "FRTNReceiverPrevail";
            this.Size = new System.Drawing.Size(735, 486);
            this.Load += new System.EventHandler(this.RRX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
