/*
 * A Windows Forms control that shows and edits the parameters of an optical receiver device. The
 * constructor ties table columns and text boxes to variable descriptors from ReceiverSnmp.me.
 * fillView, or myinit through the Restore button, takes a CDeviceParam and fills two tables and
 * four read-only boxes. The double-click handlers open a value dialog and then read its static
 * isOked flag. On confirmation they pack the new value with the clicked field's descriptor and
 * start a new thread that calls ReceiverSnmp.me.setParam. The field pmSetList is shared by the
 * handlers, and each one rebuilds it before use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using pduItfc;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace wos4000
{
    /// <summary>
    /// 8XServer光接收机窗口类
    /// </summary>
    public class FReceiver : CompntDevBase
    {
        /// <summary>
        /// Holds the single raw value to write. Each set handler creates a new one-element array
        /// here just before packing it into the SNMP request.
        /// </summary>
        private int[] pmSetList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxSN;
        private System.Windows.Forms.TextBox textBoxheOpRxUnitWorkSetting;
        private System.Windows.Forms.TextBox textBoxDRstatusheOpRxUnitDrive;
        private System.Windows.Forms.TextBox textBoxTemp;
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

        /// <summary>
        /// 项目IC光平台8XServer光接收机
        /// </summary>
        public FReceiver(WosBaseSnmp pWosBaseSnmp, LogSevr pLogSevr)
            : base(pWosBaseSnmp, pLogSevr)
        {
            // Must run first, because cTableOutput, TableInput and the text boxes are only created
            // inside InitializeComponent.
            InitializeComponent();

            // Column 0 of each table is the row-name column, so binding starts at 1. Output
            // columns 1 to 3 (RF output, ALC, MLC) take the first three output variables, which is
            // the column numbering the output double-click handler switches on.
            cTableOutput.SetColumnHeaderVariableTagInfo(1, ReceiverSnmp.me.cOutputVariables[0]);
            cTableOutput.SetColumnHeaderVariableTagInfo(2, ReceiverSnmp.me.cOutputVariables[1]);
            cTableOutput.SetColumnHeaderVariableTagInfo(3, ReceiverSnmp.me.cOutputVariables[2]);

            // Only the input-power column is bound to a variable here.
            TableInput.SetColumnHeaderVariableTagInfo(1, ReceiverSnmp.me.cInputVariables[0]);

            textBoxModel.Text = ReceiverSnmp.me.entPhysicalDescrIndex;

            // Each Tag holds the descriptor that the matching double-click handler casts back to
            // VariableSnmpVar. Indices 1 to 3 follow the same order that reFillMjParam walks with
            // k. Index 0 is not tagged here, and reFillMjParam uses it for the serial number.
            textBoxTemp.Tag = ReceiverSnmp.me.mjVariables[1];
            textBoxheOpRxUnitWorkSetting.Tag = ReceiverSnmp.me.mjVariables[2];
            textBoxDRstatusheOpRxUnitDrive.Tag = ReceiverSnmp.me.mjVariables[3];
        }

        /// <summary>
        /// Fetches a fresh parameter set and redraws the whole view. In this file it is called only
        /// from the Restore button, which InitializeComponent creates hidden.
        /// </summary>
        private void myinit()
        {
            CDeviceParam tmpCDeviceParam;
            // An exception and a null result both end with the same message box, and the view is
            // left as it was.
            try
            {
                tmpCDeviceParam = ReceiverSnmp.me.getPmWithModelNumber((BaseInfo.paramModel)6);
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }

            if (tmpCDeviceParam == null)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }

            // The tables are filled before the major parameters, so a failure inside reFillMjParam
            // still leaves the tables updated.
            reFillTbParam(tmpCDeviceParam);

            reFillMjParam(tmpCDeviceParam);
        }

        /// <summary>
        /// Reads majorParamInfo by a running index k in a fixed order: 0 is the serial bytes, 1 the
        /// temperature, 2 the work mode and 3 the drive mode. Any exception, such as a shorter
        /// array, shows the error box and leaves the later boxes with their old text. Nothing is
        /// filled unless pm.Type is wos4000.
        /// </summary>
        private void reFillMjParam(CDeviceParam pm)
        {
            int i;
            int k = 0;
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                ValtaRiaaram tmpParam = (ValtaRiaaram)pm;
                try
                {
                    sbyte[] bytes = tmpParam.majorParamInfo[k].CurrentVarBind.Variable.ToBytes();
                    textBoxSN.Text = getWosSN(bytes);

                    k++;

                    this.textBoxTemp.Text = tmpParam.majorParamInfo[k].ToDispString(tmpParam.majorParamInfo[k].CurrentVarBind);

                    // Sub-variable 6 of the temperature entry carries its alarm state. It is
                    // converted and handed to fillAlarmStatus only when its type code passes the
                    // same check that the other integer reads use.
                    if (tmpParam.majorParamInfo[k].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        i = tmpParam.majorParamInfo[k].subVariableSnmpVarS[6].toInteger(
                            tmpParam.majorParamInfo[k].subVariableSnmpVarS[6].CurrentVarBind);
                        fillAlarmStatus(i, textBoxTemp);
                    }

                    k++;

                    if (tmpParam.majorParamInfo[k].CurrentVarBind.Variable.GetType() == 2)
                    {
                        i = tmpParam.majorParamInfo[k].toInteger(tmpParam.majorParamInfo[k].CurrentVarBind);

                        // Only 1 and 2 are mapped to text, and any other value keeps the previous
                        // text. These exact strings are compared again in the double-click handler
                        // to pick the dialog's starting option.
                        switch (i)
                        {
                            case 1:
                                this.textBoxheOpRxUnitWorkSetting.Text = "独立通道";
                                break;
                            case 2:
                                this.textBoxheOpRxUnitWorkSetting.Text = "备份模式";
                                break;
                        }
                    }

                    k++;

                    if (tmpParam.majorParamInfo[k].CurrentVarBind.Variable.GetType() == 2)
                    {
                        i = tmpParam.majorParamInfo[k].toInteger(tmpParam.majorParamInfo[k].CurrentVarBind);

                        // Same mapping as the work mode: 1 and 2 set the text, and any other value
                        // leaves it unchanged.
                        switch (i)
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
                catch (Exception er)
                {
                    MessageBox.Show("获取参数失败", "错误");
                    return;
                }
            }
        }

        /// <summary>
        /// The cast is unconditional. Input column 1 is filled from table0, and output columns 1 to
        /// 3 are filled from table1.
        /// </summary>
        private void reFillTbParam(CDeviceParam pm)
        {
            // pm must be a ValtaRiaaram, otherwise the cast throws an InvalidCastException.
            ValtaRiaaram wos4000 = (ValtaRiaaram)pm;
            TableInput.refillTableData(1, 1, wos4000.table0);
            cTableOutput.refillTableData(1, 3, wos4000.table1);

            this.refillTableStatus(wos4000.table0, TableInput, 1, 1);

            // Must follow refillTableData, because it parses the raw integers in the RF column.
            // Running it again on text that is already translated, such as "关", would make
            // int.Parse throw a FormatException.
            phraseRFCTRLInTable();

            addIndex(TableInput);
            addIndex(cTableOutput);
        }

        /// <summary>
        /// Turns the raw RF-output codes in column 1 into labels: "1" becomes 关 and "2" becomes 开,
        /// and other numbers stay as they are. The output double-click handler reverses this by
        /// mapping 关 to 1 and anything else to 2.
        /// </summary>
        private void phraseRFCTRLInTable()
        {
            int k = 1;
            foreach (ListViewItem tmpLVI in this.cTableOutput.Items)
            {
                int i = int.Parse(tmpLVI.SubItems[k].Text);
                switch (i)
                {
                    case 1:
                        tmpLVI.SubItems[k].Text = "关";
                        break;
                    case 2:
                        tmpLVI.SubItems[k].Text = "开";
                        break;
                }
            }
        }

        /// <summary>
        /// Invoke runs the base class's devDelegate1 on the UI thread with tabIndex fixed at 0. Any
        /// exception from the call, for example after the control is disposed, is swallowed.
        /// </summary>
        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                this.Invoke(devDelegate1, new Object[] { pm, 0 });
            }
            catch (Exception er)
            {
                return;
            }
        }

        /// <summary>
        /// Same refresh as myinit, but with a parameter set that is already at hand and no null
        /// check.
        /// </summary>
        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            reFillTbParam(pm);

            reFillMjParam(pm);
        }

        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();
        }

        /// <summary>
        /// The starting option is 1 only when the text is exactly 独立通道, and any other text, even an
        /// empty box, starts at 2. The value sent is ch1 + 1, so a dialog result of ch1 = 1 writes
        /// 2.
        /// </summary>
        private void textBoxheOpRxUnitWorkSetting_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar tmpValueMsg = (VariableSnmpVar)this.textBoxheOpRxUnitWorkSetting.Tag;

            if (tmpValueMsg.CurrentVarBind == null) return;

            intBackInfo backMessage = new intBackInfo();

            int i;
            if (this.textBoxheOpRxUnitWorkSetting.Text.Equals("独立通道"))
            {
                i = 1;
            }
            else
            {
                i = 2;
            }
            using (FVarValueOnOff tmpform = new FVarValueOnOff(backMessage, i, isAdmin, "独立通道", "备份模式"))
            {
                tmpform.ShowDialog(this);
            }
            if (FVarValueOnOff.isOked == 1)
            {
                int j;
                j = 0;
                pmSetList = new int[1];
                pmSetList[0] = 0;//确保是唯一设置main_VarS

                pmSetList[j++] = backMessage.ch1 + 1;


                // The write runs on its own thread, so this handler returns before the set
                // completes. The box text is not changed here.
                ParameterizedThreadStart function = new ParameterizedThreadStart(ReceiverSnmp.me.setParam);
                Thread thread = new Thread(function);
                thread.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, tmpValueMsg));
            }
        }

        /// <summary>
        /// Same flow as the work-mode handler: 自动链路补偿 starts the dialog at 1, anything else starts
        /// it at 2, and ch1 + 1 is written.
        /// </summary>
        private void textBoxDRstatusheOpRxUnitDrive_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar tmpValueMsg = (VariableSnmpVar)this.textBoxDRstatusheOpRxUnitDrive.Tag;

            if (tmpValueMsg.CurrentVarBind == null) return;

            intBackInfo backMessage = new intBackInfo();

            int i;
            if (this.textBoxDRstatusheOpRxUnitDrive.Text.Equals("自动链路补偿"))
            {
                i = 1;
            }
            else
            {
                i = 2;
            }
            using (FVarValueOnOff tmpform = new FVarValueOnOff(backMessage, i, isAdmin, "自动链路补偿", "手动配置"))
            {
                tmpform.ShowDialog(this);
            }
            if (FVarValueOnOff.isOked == 1)
            {
                int j;
                j = 0;
                pmSetList = new int[1];
                pmSetList[0] = 0;//确保是唯一设置main_VarS

                pmSetList[j++] = backMessage.ch1 + 1;


                ParameterizedThreadStart function = new ParameterizedThreadStart(ReceiverSnmp.me.setParam);
                Thread thread = new Thread(function);
                thread.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, tmpValueMsg));
            }
        }

        private void RRX_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// processTholdValueForSet takes the current temperature text and returns the threshold
        /// data to write. A null result ends the handler without a write.
        /// </summary>
        private void textBoxTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VariableSnmpVar tmpValueMsg = (VariableSnmpVar)this.textBoxTemp.Tag;

            if (tmpValueMsg.CurrentVarBind == null) return;

            WosParamForSetInfo backInfo = processTholdValueForSet(tmpValueMsg, textBoxTemp.Text);

            if (backInfo == null) return;

            ParameterizedThreadStart function = new ParameterizedThreadStart(ReceiverSnmp.me.setParam);
            Thread thread = new Thread(function);
            thread.Start(SnmpEngine.cutMajorVaribaleWithThold(backInfo, tmpValueMsg));
        }

        /// <summary>
        /// Column 1 toggles RF on or off. Any other tagged column, ALC or MLC, sets an attenuation
        /// value. Untagged cells return early.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar tmpValueMsg = this.cTableOutput.GetGridCellTag(col, row);

            if (tmpValueMsg == null) return;

            if (col == 1)
            {
                intBackInfo backMessage = new intBackInfo();

                int i;
                if (subitem.Text.Equals("关"))
                {
                    i = 1;
                }
                else
                {
                    i = 2;
                }
                using (FVarValueOnOff tmpform = new FVarValueOnOff(backMessage, i, isAdmin, "RF关", "RF开"))
                {
                    tmpform.ShowDialog(this);
                }
                if (FVarValueOnOff.isOked == 1)
                {
                    int j;
                    j = 0;
                    pmSetList = new int[1];
                    pmSetList[0] = 0;//确保是唯一设置main_VarS
                    try
                    {
                        pmSetList[j++] = backMessage.ch1 + 1;
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show("请输入有效的参数值!", "错误提示");
                        return;
                    }

                    ParameterizedThreadStart function = new ParameterizedThreadStart(ReceiverSnmp.me.setParam);
                    Thread thread = new Thread(function);
                    // row + 1 passes the zero-based list row as the table index the packer
                    // expects, so row 0 addresses entry 1.
                    thread.Start(SnmpEngine.cutTableVaribaleSingle(pmSetList, tmpValueMsg, row + 1));
                }
            }
            else//设置衰减
            {
                // rString1 carries only a range hint (MLC in column 3, ALC otherwise), and no
                // range is enforced here. The dialog is seeded with the cell text up to the first
                // 'd', so "3.5dB" gives "3.5". A cell without a 'd' makes IndexOf return -1 and
                // Substring throw.
                intBackInfo backMessage = new intBackInfo();
                if (col == 3)
                {
                    backMessage.rString1 = "[-20,+10];1dB步进,当驱动模式为手动配置时有效";
                }
                else
                {
                    backMessage.rString1 = "[-4,+4];0.5dB步进,当驱动模式为自动链路补偿时有效";
                }

                //初始化参数设置窗口
                FVarValue tmpfrm = new FVarValue(backMessage, subitem.Text.Substring(0, subitem.Text.IndexOf('d')), isAdmin);
                using (tmpfrm)
                {
                    tmpfrm.ShowDialog(this);
                }

                if (FVarValue.isOked == 1)
                {
                    int j;
                    j = 0;
                    pmSetList = new int[1];
                    pmSetList[0] = 0;//确保是唯一设置main_VarS
                    try
                    {
                        // The entered value is divided by FormatCoff and rounded to the nearest
                        // integer, with ties going to the even number. For example, with a
                        // FormatCoff of 0.5 an input of -3.5 gives -7. Text that does not parse
                        // shows the error box and sends nothing.
                        float tmpvalue = float.Parse(backMessage.rString);
                        pmSetList[j++] = Convert.ToInt32(tmpvalue / tmpValueMsg.VarInfo.FormatCoff);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show("请输入有效的参数值!", "错误提示");
                        return;
                    }


                    ParameterizedThreadStart function = new ParameterizedThreadStart(ReceiverSnmp.me.setParam);
                    Thread thread = new Thread(function);
                    thread.Start(SnmpEngine.cutTableVaribaleSingle(pmSetList, tmpValueMsg, row + 1));
                }
            }
        }

        /// <summary>
        /// A write needs both a tagged cell and a current binding. processTholdValueTableForSet
        /// gets the one-based row, and a null result means nothing is sent.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar tmpValueMsg = this.TableInput.GetGridCellTag(col, row);

            if (tmpValueMsg == null) return;
            if (tmpValueMsg.CurrentVarBind == null) return;

            WosParamForSetInfo backInfo = processTholdValueTableForSet(tmpValueMsg, subitem.Text, row + 1);

            if (backInfo == null) return;

            ParameterizedThreadStart function = new ParameterizedThreadStart(ReceiverSnmp.me.setParam);
            Thread thread = new Thread(function);
            thread.Start(SnmpEngine.cutTableVaribaleWithShold(backInfo, tmpValueMsg, row + 1));
        }

        private void cTableViewPump_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The components container owns both parameter tables, because they were built with it, so
        /// disposing the container releases them before the base cleanup runs.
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
        /// Builds the layout. Every text box is read-only, so values change only through the
        /// double-click handlers, and the Restore button starts out hidden.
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
            this.label1.Location = new System.Drawing.Point(71, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "工作模式控制：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "驱动模式：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度：";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(134, 23);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(136, 21);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(134, 47);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(136, 21);
            this.textBoxSN.TabIndex = 8;
            // 
            // textBoxheOpRxUnitWorkSetting
            // 
            this.textBoxheOpRxUnitWorkSetting.Location = new System.Drawing.Point(134, 71);
            this.textBoxheOpRxUnitWorkSetting.Name = "textBoxheOpRxUnitWorkSetting";
            this.textBoxheOpRxUnitWorkSetting.ReadOnly = true;
            this.textBoxheOpRxUnitWorkSetting.Size = new System.Drawing.Size(136, 21);
            this.textBoxheOpRxUnitWorkSetting.TabIndex = 9;
            this.textBoxheOpRxUnitWorkSetting.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitWorkSetting_DoubleClick);
            // 
            // textBoxDRstatusheOpRxUnitDrive
            // 
            this.textBoxDRstatusheOpRxUnitDrive.Location = new System.Drawing.Point(134, 95);
            this.textBoxDRstatusheOpRxUnitDrive.Name = "textBoxDRstatusheOpRxUnitDrive";
            this.textBoxDRstatusheOpRxUnitDrive.ReadOnly = true;
            this.textBoxDRstatusheOpRxUnitDrive.Size = new System.Drawing.Size(136, 21);
            this.textBoxDRstatusheOpRxUnitDrive.TabIndex = 10;
            this.textBoxDRstatusheOpRxUnitDrive.DoubleClick += new System.EventHandler(this.textBoxDRstatusheOpRxUnitDrive_DoubleClick);
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(134, 119);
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
            this.columnHeader2,
            this.columnHeader9});
            this.cTableOutput.FullRowSelect = true;
            this.cTableOutput.GridLines = true;
            this.cTableOutput.Location = new System.Drawing.Point(25, 289);
            this.cTableOutput.Name = "cTableOutput";
            this.cTableOutput.OwnerDraw = true;
            this.cTableOutput.Size = new System.Drawing.Size(372, 120);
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
            // columnHeader2
            // 
            this.columnHeader2.Text = "ALC";
            this.columnHeader2.Width = 94;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "MLC";
            this.columnHeader9.Width = 108;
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
            // FReceiver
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
            this.Name = "FReceiver";
            this.Size = new System.Drawing.Size(453, 435);
            this.Load += new System.EventHandler(this.RRX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
