/*
 * Shows one optical receiver's parameters, read over SNMP, and lets the operator edit some of
 * them. The constructor binds table columns and text boxes to variable descriptors from the shared
 * NomalReceiverSnmpPrevail.me object, and hides the dual-path controls when the device has one
 * path. paraMReflash uses Invoke to run devDelegate1 on the UI thread with the parameter object.
 * fillView refills the input and output tables and the major-parameter boxes from a ValtaRiaaram.
 * Double-click handlers open edit helpers inherited from CompntDevBase; the channel-count box
 * parses an integer itself and sends the write on a new thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using quarania.solviza.common;
using pduItfc;
using quarania.solviza.devBase;
using System.Threading; 

/// <summary>
/// 设备显示以及控制界面定义Form派生类
/// </summary>
namespace fentaRia
{
    /// <summary>
    /// A device control panel hosted through CompntDevBase, constructed with the OTHER tab-page
    /// group.
    /// </summary>
    public class FNormalReceiverPrevail : CompntDevBase
    {
        //是否是双路
        private bool isdoubleWays = false; 

        /// <summary>
        /// Holds the single integer for a channel-count write; it is recreated on every confirmed
        /// edit and handed to SnmpEngine.cutMajorVaribaleSingle together with the box's descriptor.
        /// </summary>
        private int[] pmSetList;   

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxSN;
        private System.Windows.Forms.TextBox textBoxTemp;
        private CompntParamTable cTableOutput;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private CompntParamTable TableInput;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btn_restoreParam;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox tbxChanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TextBox textBoxheOpRxUnitCurChan;
        private System.Windows.Forms.TextBox textBoxheOpRxUnitSwitchMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxheOpRxUnitoOpticalThreshold;

        /// <summary>
        /// Column 0 of each table stays unbound. Output columns 1 to 3 and input columns 1 to 2 are
        /// bound to descriptors, so later table refills can place each value under its variable.
        /// </summary>
        public FNormalReceiverPrevail(WosBaseSnmp pWosBaseSnmp, LogSevr pLogSevr,bool isduWays)
            : base(pWosBaseSnmp, pLogSevr, DevGroupTabPage.OTHER)
        {
            InitializeComponent();

            //添加输出表格变量
            cTableOutput.SetColumnHeaderVariableTagInfo(1, NomalReceiverSnmpPrevail.me.cOutputVariables[0]);
            cTableOutput.SetColumnHeaderVariableTagInfo(2, NomalReceiverSnmpPrevail.me.cOutputVariables[1]);
            cTableOutput.SetColumnHeaderVariableTagInfo(3, NomalReceiverSnmpPrevail.me.cOutputVariables[2]);
            
            //添加输入表格cInputVariables 
            TableInput.SetColumnHeaderVariableTagInfo(1, NomalReceiverSnmpPrevail.me.cInputVariables[0]);        //冲突       
            TableInput.SetColumnHeaderVariableTagInfo(2, NomalReceiverSnmpPrevail.me.cInputVariables[1]);
                           
            //添加型号entPhysicalDescrIndex 
            textBoxModel.Text = NomalReceiverSnmpPrevail.me.entPhysicalDescrIndex;

            //添加主参数 表示最高值为0
            textBoxTemp.Tag = NomalReceiverSnmpPrevail.me.mjVariables[1];
            // mjVariables index 0 gets no tag, and index 0 of majorParamInfo is the serial number,
            // which reFillMjParam decodes straight into textBoxSN. The tag indexes 1 to 5 match
            // the positions reFillMjParam reads for the same boxes.
            tbxChanel.Tag = NomalReceiverSnmpPrevail.me.mjVariables[2];

            textBoxheOpRxUnitSwitchMode.Tag = NomalReceiverSnmpPrevail.me.mjVariables[3];
            textBoxheOpRxUnitCurChan.Tag = NomalReceiverSnmpPrevail.me.mjVariables[4];
            textBoxheOpRxUnitoOpticalThreshold.Tag = NomalReceiverSnmpPrevail.me.mjVariables[5];

            // On a single-path unit only visibility changes: the three dual-path boxes keep their
            // tags and are still filled on every refresh.
            if (!isduWays)
            {
                textBoxheOpRxUnitSwitchMode.Visible = false; 
                textBoxheOpRxUnitCurChan.Visible = false;
                textBoxheOpRxUnitoOpticalThreshold.Visible = false;

                label3.Visible = false;
                label4.Visible = false;
                label8.Visible = false;
            }
            
            // Read later by the output-table handler to choose the range hint shown for the RF pad
            // level.
            isdoubleWays = isduWays; 

            //判断语言
            if (ClsLanguageExmp.isEn)
                appendEn();

        }

        /// <summary>
        /// 设备刷新初始化
        /// </summary>
        private void myinit()
        {
            CDeviceParam pm;
            try
            {
                // Fetches parameters for the Wos4000 model on the calling thread. An exception or
                // a null result shows an error and leaves every box and table unchanged.
                pm = NomalReceiverSnmpPrevail.me.getPmWithModelNumber(BaseInfo.paramModel.Wos4000);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            if (pm == null)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }

            // Tables are filled before the major parameters. reFillTbParam casts without checking
            // the type, while reFillMjParam checks pm.Type first.
            reFillTbParam(pm);
            reFillMjParam(pm);  
        }

        private void reFillMjParam(CDeviceParam pm)
        {
            // i walks majorParamInfo in a fixed order: 0 serial, 1 temperature, 2 channel count, 3
            // switch mode, 4 current channel, 5 threshold. Adding or removing an entry shifts
            // every later box.
            int i = 0; 
            // For any other device type the method returns without touching the boxes.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                ValtaRiaaram valtaRiam = (ValtaRiaaram)pm;
                try
                {
                    // The serial is taken from the raw bytes of the variable, not from a display
                    // string, and is decoded by getWosSN.
                    sbyte[] serializes = valtaRiam.majorParamInfo[i].CurrentVarBind.Variable.ToBytes();
                    textBoxSN.Text = getWosSN(serializes);
                    i++;
                    textBoxTemp.Text = valtaRiam.majorParamInfo[i].ToDispString(valtaRiam.majorParamInfo[i].CurrentVarBind);
                    i++;
                    tbxChanel.Text = valtaRiam.majorParamInfo[i].ToDispString(valtaRiam.majorParamInfo[i].CurrentVarBind); 
                    
                    i++; 
                    // Only an INTEGER value is decoded. A value that is not an integer, or that
                    // matches no case, leaves the previous text in the box, because the switch has
                    // no default.
                    if (valtaRiam.majorParamInfo[i].CurrentVarBind.Variable.GetType() == adventnet.snmp.snmp2.SnmpAPI.INTEGER)
                    {
                        int num = valtaRiam.majorParamInfo[i].toInteger(valtaRiam.majorParamInfo[i].CurrentVarBind);
                        switch (num)
                        {
                            case (int)switchState.forcetoA:
                                textBoxheOpRxUnitSwitchMode.Text = "FORCEtoA";
                                break;
                            case (int)switchState.forcetoB:
                                textBoxheOpRxUnitSwitchMode.Text = "FORCEtoB";
                                break;
                            case (int)switchState.Aprority:
                                textBoxheOpRxUnitSwitchMode.Text = "A_Prority";
                                break;
                            case (int)switchState.Bprority:
                                textBoxheOpRxUnitSwitchMode.Text = "B_Prority";
                                break;
                        }
                    }
                    // The current channel uses the same rule: a non-integer value or an unknown
                    // number keeps the old text.
                    i++;
                    if (valtaRiam.majorParamInfo[i].CurrentVarBind.Variable.GetType() == adventnet.snmp.snmp2.SnmpAPI.INTEGER)
                    {
                        int num = valtaRiam.majorParamInfo[i].toInteger(valtaRiam.majorParamInfo[i].CurrentVarBind);
                        switch (num)
                        {
                            case (int)curChan.PathA:
                                textBoxheOpRxUnitCurChan.Text = "PathA";
                                break;
                            case (int)curChan.Pathb:
                                textBoxheOpRxUnitCurChan.Text = "PathB";
                                break;
                            case (int)curChan.independent:
                                textBoxheOpRxUnitCurChan.Text = "Independent";
                                break;
                        }
                    }
                    i++;
                    textBoxheOpRxUnitoOpticalThreshold.Text = valtaRiam.majorParamInfo[i].ToDispString(valtaRiam.majorParamInfo[i].CurrentVarBind);

                }
                catch (Exception ex)
                {
                    // Any failure, for example fewer than six entries, aborts here. Boxes filled
                    // before the failure keep their new values and later boxes keep their old
                    // ones.
                    System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
                    return;
                }    
            }
        }

        private void reFillTbParam(CDeviceParam pm)
        {
            // The cast throws InvalidCastException if pm is not a ValtaRiaaram.
            ValtaRiaaram pm4000 = (ValtaRiaaram)pm; 

            //返回0开始时，则使用的表格，-1表示索引开始为0，1表示使用的表格，起始为1行
            TableInput.refillTableData(1, pm4000.table0); 

            // table0 feeds the input table and table1 the output table. Both start at row 1, and
            // the status pass below reads the same tables.
            cTableOutput.refillTableData(1, pm4000.table1); 
            
            refillTableStatus(pm4000.table0, TableInput, 1, 1);
            refillTableStatus(pm4000.table1, cTableOutput, 1, 1);

            //输入输出表切换
            phraseRFCTRLInTable(); 

            //设置展示index
            addIndex(TableInput);
            addIndex(cTableOutput);

        }

        private void phraseRFCTRLInTable()
        {

        }

        /// <summary>
        /// 设备表格刷新
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="tabIndex"></param>
        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                // paraMReflash can be called off the UI thread. Invoke blocks until devDelegate1
                // has run on the UI thread. The tabIndex argument is replaced by 0.
                this.Invoke(devDelegate1, new object[] { pm, 0 });
            }
            catch (Exception eX)
            {
                // Exceptions from Invoke are swallowed, for example when the handle does not exist
                // after the control has closed. Such a refresh is dropped with no message.
                return;
            }
        }
        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            // Same refill sequence as myinit, but it uses the parameter object it is given instead
            // of fetching one.
            reFillTbParam(pm);
            reFillMjParam(pm);  

        }

        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();  
        }
        private void textBoxTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Does nothing for a cell without a variable tag or with empty text. Otherwise it
        /// dispatches on the variable's MIB label, and labels not listed here are ignored.
        /// </summary>
        void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar svar = cTableOutput.GetGridCellTag(col, row);
            if (svar == null)
            {
                return;
            }
            if (subitem.Text.Equals(String.Empty))
                return;

            intBackInfo pIntBackInfo = new intBackInfo();
            if (svar.VarInfo.ParamMibLabel.Equals("heOpRxOutputPower"))
            {
                setTholdTableValue(subitem.Text, svar, row, 1087);
            }
            else if (svar.VarInfo.ParamMibLabel.Equals("heOpRxOutputEQ"))
            {
                pIntBackInfo.rString1 = "  [0，15]dB";

                // Strips the unit by cutting at the first 'd', so "12dB" becomes "12". The cell
                // text must contain a 'd', otherwise IndexOf gives -1 and Substring throws.
                setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), svar, row, pIntBackInfo.rString1);
            }
            else if (svar.VarInfo.ParamMibLabel.Equals("heOpRxOutputRFPadLevel"))
            {
                if (isdoubleWays)
                {
                    // On a dual-path unit the hint lists a separate range per path; the path words
                    // are translated through commonGet.
                    pIntBackInfo.rString1 = ClsLanguageExmp.commonGet("当前通道") + "A[0，15]dB,"+ClsLanguageExmp.commonGet("当前通道")+"B[0,10]dB";
                }
                else
                {
                    pIntBackInfo.rString1 = "[0，15]dB"; 
                }
                 

                setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), svar, row, pIntBackInfo.rString1);
            }
        }

        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar svar = TableInput.GetGridCellTag(col, row);
            if (svar == null)
            {
                return;
            }
            if (subitem.Text.Equals(String.Empty))
                return;

            intBackInfo pIntBackInfo = new intBackInfo();      //变量

            if (svar.VarInfo.ParamMibLabel.Equals("heOpRxInputPower"))
            {
               setTholdTableValue(subitem.Text, svar, row);
            }
            else if (svar.VarInfo.ParamMibLabel.Equals("heOpRxInputAgcValidPower"))
            {
                // The hint is built from the descriptor's raw limits scaled by FormatCoff. For
                // example, a factor of 0.5 with limits -20 and 4 yields "[-10,2]dBm".
                pIntBackInfo.rString1 = "[" + svar.minValue * svar.VarInfo.FormatCoff + "," + svar.maxValue * svar.VarInfo.FormatCoff +"]dBm"; //value

                setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), svar, row, pIntBackInfo.rString1);

            }

        }

        /// <summary>
        /// Does nothing while the channel-count variable has no current binding.
        /// </summary>
        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar varTag = (VariableSnmpVar)tbxChanel.Tag;

            if (varTag.CurrentVarBind == null)
                return;
            intBackInfo pIntBackInfo = new intBackInfo();

            using (FVarValue form = new FVarValue(pIntBackInfo, tbxChanel.Text, isAdmin))
            {
                form.ShowDialog(this);
            }
            // The result is read from the static FVarValue.isOked after the modal dialog has
            // closed. The entered text comes back in pIntBackInfo.rString.
            if (FVarValue.isOked == 1)
            {
                int pmSetPos = 0;
                pmSetList = new int[1];
                pmSetList[0] = 0;

                try
                {
                    // Text that is not an integer shows a message and sends nothing. pmSetPos only
                    // moves from 0 to 1, filling the single slot.
                    pmSetList[pmSetPos++] = Int32.Parse(pIntBackInfo.rString);
                }
                catch (Exception ecep) { MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error"); return; }

                ParameterizedThreadStart pts = new ParameterizedThreadStart(NomalReceiverSnmpPrevail.me.setParam);
                Thread thread = new Thread(pts);
                // The write runs on a new thread so the UI does not block. The thread is not
                // joined, and this handler does not refresh the box, so the new value appears only
                // on a later refresh.
                thread.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, varTag));
            }
        }

        private void textBoxheOpRxUnitSwitchMode_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar varTag = (VariableSnmpVar)textBoxheOpRxUnitSwitchMode.Tag;

            if (varTag.CurrentVarBind == null)
                return;

            // The option order and texts match the strings reFillMjParam shows for the switch
            // modes, so the current text can be found among them.
            Object[] inSrt = new Object[4];
            inSrt[0] = "FORCEtoA";
            inSrt[1] = "FORCEtoB";
            inSrt[2] = "A_Prority";
            inSrt[3] = "B_Prority";

            setONOFFValue(textBoxheOpRxUnitSwitchMode.Text, varTag, inSrt); 
        }

        private void textBoxheOpRxUnitCurChan_DoubleClick(object sender, EventArgs e)
        {

        }

        private void textBoxheOpRxUnitoOpticalThreshold_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar varTag = (VariableSnmpVar)textBoxheOpRxUnitoOpticalThreshold.Tag;
            if (varTag.CurrentVarBind == null)
                return;

            intBackInfo pIntBackInfo = new intBackInfo();      //变量
            pIntBackInfo.rString1 =  "  [-10，-4]dBm";

            // Uses a fixed [-10,-4]dBm hint and the same cut at the first 'd' as the table cells;
            // the box text must contain a 'd'.
            setDBValue(textBoxheOpRxUnitoOpticalThreshold.Text.Substring(0, textBoxheOpRxUnitoOpticalThreshold.Text.IndexOf('d')), varTag, pIntBackInfo.rString1);

        }

        /// <summary>
        /// Each label and header text is replaced by its viewGet lookup, keyed by the Chinese text
        /// set in InitializeComponent. label2 is left as it is. The input table has exactly three
        /// columns, so its headers are listed by index, while the output headers are looped.
        /// </summary>
        private void appendEn()
        {
            this.label1.Text = ClsLanguageExmp.viewGet(this.label1.Text);
            this.label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);
            this.label7.Text = ClsLanguageExmp.viewGet(this.label7.Text);
            this.label3.Text = ClsLanguageExmp.viewGet(this.label3.Text);
            this.label4.Text = ClsLanguageExmp.viewGet(this.label4.Text);
            this.label8.Text = ClsLanguageExmp.viewGet(this.label8.Text);
            
            this.TableInput.Columns[0].Text = ClsLanguageExmp.viewGet(this.TableInput.Columns[0].Text);
            this.TableInput.Columns[1].Text = ClsLanguageExmp.viewGet(this.TableInput.Columns[1].Text);
            this.TableInput.Columns[2].Text = ClsLanguageExmp.viewGet(this.TableInput.Columns[2].Text);
            for (int i = 0; i < this.cTableOutput.Columns.Count; i++)
            {
                this.cTableOutput.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableOutput.Columns[i].Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns both CompntParamTable instances, which are created with it, so
            // disposing it releases the tables before the base dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Restore button, the serial-number box and label2 start hidden.
        /// myinit is reachable only through that button, and reFillMjParam writes to the serial box
        /// even while it is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.cTableOutput = new CompntParamTable(this.components);
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.TableInput = new CompntParamTable(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.tbxChanel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxheOpRxUnitCurChan = new System.Windows.Forms.TextBox();
            this.textBoxheOpRxUnitSwitchMode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxheOpRxUnitoOpticalThreshold = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(442, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            this.label2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(156, 8);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(136, 25);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(539, 29);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(136, 25);
            this.textBoxSN.TabIndex = 8;
            this.textBoxSN.Visible = false;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(156, 33);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(136, 25);
            this.textBoxTemp.TabIndex = 12;
            this.textBoxTemp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxTemp_MouseDoubleClick);
            // 
            // cTableOutput
            // 
            this.cTableOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6});
            this.cTableOutput.FullRowSelect = true;
            this.cTableOutput.GridLines = true;
            this.cTableOutput.Location = new System.Drawing.Point(17, 285);
            this.cTableOutput.Name = "cTableOutput";
            this.cTableOutput.OwnerDraw = true;
            this.cTableOutput.Size = new System.Drawing.Size(788, 120);
            this.cTableOutput.TabIndex = 14;
            this.cTableOutput.UseCompatibleStateImageBehavior = false;
            this.cTableOutput.View = System.Windows.Forms.View.Details;
            this.cTableOutput.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "输出表";
            this.columnHeader3.Width = 115;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "RF输出电平";
            this.columnHeader1.Width = 141;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "EQ均衡量";
            this.columnHeader2.Width = 138;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ATT";
            this.columnHeader6.Width = 123;
            // 
            // TableInput
            // 
            this.TableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader7,
            this.columnHeader8});
            this.TableInput.FullRowSelect = true;
            this.TableInput.GridLines = true;
            this.TableInput.Location = new System.Drawing.Point(17, 167);
            this.TableInput.Name = "TableInput";
            this.TableInput.OwnerDraw = true;
            this.TableInput.Size = new System.Drawing.Size(473, 112);
            this.TableInput.TabIndex = 15;
            this.TableInput.UseCompatibleStateImageBehavior = false;
            this.TableInput.View = System.Windows.Forms.View.Details;
            this.TableInput.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "输入表";
            this.columnHeader11.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "输入光功率";
            this.columnHeader7.Width = 154;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "AGC起控光功率";
            this.columnHeader8.Width = 151;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(629, 64);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 52;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // tbxChanel
            // 
            this.tbxChanel.Location = new System.Drawing.Point(156, 61);
            this.tbxChanel.Name = "tbxChanel";
            this.tbxChanel.ReadOnly = true;
            this.tbxChanel.Size = new System.Drawing.Size(136, 25);
            this.tbxChanel.TabIndex = 56;
            this.tbxChanel.DoubleClick += new System.EventHandler(this.tbxChanel_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 15);
            this.label7.TabIndex = 55;
            this.label7.Text = "系统频道数";
            // 
            // textBoxheOpRxUnitCurChan
            // 
            this.textBoxheOpRxUnitCurChan.Location = new System.Drawing.Point(156, 111);
            this.textBoxheOpRxUnitCurChan.Name = "textBoxheOpRxUnitCurChan";
            this.textBoxheOpRxUnitCurChan.ReadOnly = true;
            this.textBoxheOpRxUnitCurChan.Size = new System.Drawing.Size(136, 25);
            this.textBoxheOpRxUnitCurChan.TabIndex = 61;
            this.textBoxheOpRxUnitCurChan.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitCurChan_DoubleClick);
            // 
            // textBoxheOpRxUnitSwitchMode
            // 
            this.textBoxheOpRxUnitSwitchMode.Location = new System.Drawing.Point(156, 86);
            this.textBoxheOpRxUnitSwitchMode.Name = "textBoxheOpRxUnitSwitchMode";
            this.textBoxheOpRxUnitSwitchMode.ReadOnly = true;
            this.textBoxheOpRxUnitSwitchMode.Size = new System.Drawing.Size(136, 25);
            this.textBoxheOpRxUnitSwitchMode.TabIndex = 60;
            this.textBoxheOpRxUnitSwitchMode.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitSwitchMode_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 15);
            this.label4.TabIndex = 59;
            this.label4.Text = "当前工作通道";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 58;
            this.label3.Text = "通道切换模式";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 15);
            this.label8.TabIndex = 62;
            this.label8.Text = "切换阀值";
            // 
            // textBoxheOpRxUnitoOpticalThreshold
            // 
            this.textBoxheOpRxUnitoOpticalThreshold.Location = new System.Drawing.Point(156, 136);
            this.textBoxheOpRxUnitoOpticalThreshold.Name = "textBoxheOpRxUnitoOpticalThreshold";
            this.textBoxheOpRxUnitoOpticalThreshold.ReadOnly = true;
            this.textBoxheOpRxUnitoOpticalThreshold.Size = new System.Drawing.Size(136, 25);
            this.textBoxheOpRxUnitoOpticalThreshold.TabIndex = 63;
            this.textBoxheOpRxUnitoOpticalThreshold.DoubleClick += new System.EventHandler(this.textBoxheOpRxUnitoOpticalThreshold_DoubleClick);
            // 
            // FNormalReceiverPrevail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.textBoxheOpRxUnitoOpticalThreshold);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxheOpRxUnitCurChan);
            this.Controls.Add(this.textBoxheOpRxUnitSwitchMode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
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
            this.Name = "FNormalReceiverPrevail";
            this.Size = new System.Drawing.Size(854, 441);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
