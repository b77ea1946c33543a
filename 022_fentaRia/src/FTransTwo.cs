/*
 * A WinForms control that shows a transmitter's parameters, read through the shared
 * TransSnmpTwo.me object, and lets the user edit them. The constructor builds the input table's
 * columns from the device's input variables and ties header columns, cells and the temperature box
 * to SNMP variables. A refresh comes in through paraMReflash, which calls Invoke to run on the UI
 * thread; fillView then refills both tables and then the temperature box. Double-clicks on a table
 * cell or on the temperature box open a base-class editor chosen by the variable's MIB label. One
 * branch sends the value itself on a new thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using quarania.solviza.common;
using quarania.solviza.trap;
using quarania.solviza.devBase;
using quarania.solviza.find;

namespace fentaRia
{
    /// <summary>
    /// This class is the visual component of file transmmitter.
    /// </summary>
    public class FTransTwo : CompntDevBase
    {
        /// <summary>
        /// Passed to both CompntParamTable instances in InitializeComponent and disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region View

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        /// <summary>
        /// Hidden in the designer and not written by any code in this class.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSN;
        private System.Windows.Forms.TextBox textBoxTemp;

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because every loop below indexes the tables it
        /// creates.
        /// </summary>
        public FTransTwo(ILogSevr pLogSevr, string modelName)
            : base(TransSnmpTwo.me, pLogSevr, SOLVIZATypes.DtTransTwo)
        {
            InitializeComponent();

            #region table init
            // The designer gives inputTable one header column, so input variable k becomes column
            // k+1.
            for (int k = 0; k < TransSnmpTwo.me.cTbInputVariables.Length; k++)
            {
                this.inputTable.Columns.Add(TransSnmpTwo.me.cTbInputVariables[k].VarInfo.ParamDispText);
            }

            for (int j = 0; j < TransSnmpTwo.me.cTbInputVariables.Length; j++)
            {
                // The j + 1 offset skips the first column, which holds the row labels Tx1 and Tx2.
                inputTable.SetColumnHeaderVariableTagInfo(j + 1, TransSnmpTwo.me.cTbInputVariables[j]);
                this.inputTable.Columns[j + 1].Width = 140;
            }

            // No columns are added to cTableViewPump, which already has 9 designer columns, so
            // outVarss must have at most 8 entries or Columns[j + 1] throws.
            for (int j = 0; j < TransSnmpTwo.me.outVarss.Length; j++)
            {
                this.cTableViewPump.SetColumnHeaderVariableTagInfo(j + 1, TransSnmpTwo.me.outVarss[j]);
                this.cTableViewPump.Columns[j + 1].Width = 140;
            }

            #endregion

            #region The main view component
            // The variable is kept in Tag so textBoxTemp_DoubleClick can hand it to the threshold
            // editor.
            this.textBoxTemp.Tag = (VarSnmpVar)TransSnmpTwo.me.pmsHashTb["heCommonTemperature"];
            #endregion
            this.textBoxModel.Text = modelName;

            // This runs after the columns are added, so the headers added at run time are
            // translated too.
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
        }
        /// <summary>
        /// Update this custom component.
        /// </summary>
        private void myinit()
        {
            // Loads parameters for one fixed model number; an exception or a null result only logs
            // to the console and leaves the view unchanged.
            BaseParam npm;
            try
            {
                npm = TransSnmpTwo.me.getPmWithModelNumber(ParamModel.ModelBDT1550);
            }
            catch (System.Exception)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            if (npm == null)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }

            reFillTbParam(npm);
            reFillMjParam(npm);
        }

        private void reFillMjParam(BaseParam npm)
        {
            int i = 0;
            // Other parameter types leave the temperature box untouched.
            if (npm.Type == SOLVIZATypes.wos4000)
            {
                DevParams cDevprams = (DevParams)npm;

                try
                {
                    // i is raised before use, so majorVars[1] is read, not majorVars[0].
                    i++;
                    // The text is set before the alarm check, so the temperature still shows when
                    // the alarm part throws and is caught below.
                    this.textBoxTemp.Text = cDevprams.majorVars[i].ToDispString(cDevprams.majorVars[i].CurrentVarBind);

                    // The alarm state comes from sub-variable 6. It is converted and passed to
                    // fillAlarmStatus only when its variable type code is 2.
                    if (cDevprams.majorVars[i].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int alarm = cDevprams.majorVars[i].subSnmpVarS[6].toInteger(cDevprams.majorVars[i].subSnmpVarS[6].CurrentVarBind);
                        fillAlarmStatus(alarm, this.textBoxTemp);
                    }

                    i++;
                }
                catch (System.Exception)
                {
                    Console.WriteLine("Failed to get data!");
                }
            }
        }

        private void reFillTbParam(BaseParam npm)
        {
            // The cast is not guarded, so a parameter object of another type throws here. table0
            // feeds inputTable and table1 feeds the laser table, both from column 1.
            DevParams cDevprams = (DevParams)npm;
            inputTable.refillTableData(1, cDevprams.table0);
            this.cTableViewPump.refillTableData(1, cDevprams.table1);
            base.refillTableStatus(cDevprams.table1, this.cTableViewPump, 4, 1);
            base.refillTableStatus(cDevprams.table0, this.inputTable, 1, 2);

            // The phrase steps must run after the refills: they turn the raw numeric codes into
            // text, and a second run would make int.Parse throw on text.
            phraseInputTable();

            phraseLaserCTRLInTable();
        }

        private void phraseLaserCTRLInTable()
        {
            // Column 6 is heOpTxLaserOnOffControl in the designer's column order (label column,
            // temperature, bias, output power, TEC, wavelength, on/off).
            int ColonNum = 6;
            foreach (ListViewItem item in cTableViewPump.Items)
            {
                // A cell that is empty or not a number makes int.Parse throw, and the exception
                // goes to the caller. Codes other than 1 to 3 keep their number.
                int status = int.Parse(item.SubItems[ColonNum].Text);
                switch (status)
                {
                    case 1:
                        item.SubItems[ColonNum].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:
                        item.SubItems[ColonNum].Text = ClsLanguageExmp.commonGet("开");
                        break;
                    case 3:
                        item.SubItems[ColonNum].Text = ClsLanguageExmp.commonGet("无效");
                        break;
                }
            }
        }
        private void phraseInputTable()
        {
            // Column 1 is the first input variable. Code 1 shows as MGC and 2 as AGC, the same
            // order as the choices offered in inputTableClick.
            int num = 1;
            foreach (ListViewItem item in inputTable.Items)
            {
                int status = int.Parse(item.SubItems[num].Text);
                switch (status)
                {
                    case 1:
                        item.SubItems[num].Text = "MGC";
                        break;
                    case 2:
                        item.SubItems[num].Text = "AGC";
                        break;
                }
            }
        }
        /// <summary>
        /// Update this custom component.
        /// </summary>
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            try
            {
                // Invoke runs devDelegate1 on the UI thread and waits for it. The tabIndex
                // argument is dropped and 0 is passed. Any failure, such as a control whose handle
                // is not created, is only logged.
                base.Invoke(devDelegate1, new object[] { pm, 0 });
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString() + "轮询设备参数失败");
            }
        }

        protected override void fillView(BaseParam pm, int tabIndex)
        {
            // Same order as myinit: tables first, then the temperature box.
            reFillTbParam(pm);
            reFillMjParam(pm);
        }

        #region logic

        private void outTableDBClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            // The cell's Tag holds its SNMP variable; cells without one are ignored.
            VarSnmpVar v = (VarSnmpVar)this.cTableViewPump.GetGridCellTag(col, row);

            if (v == null) return;
            IntBackInfo tempData = new IntBackInfo();
            // Wavelength is display-only, so a double-click does nothing.
            if (v.VarInfo.ParamMibLabel.Equals("heOpTxLaserWavelength"))
            {
                return;
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpTxLaserOnOffControl"))
            {
                object[] item = new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") }; ;
                this.setONOFFValueTable(subitem.Text, v, item, row);
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpTxLaserSBSLength"))
            {
                string[] item = DProcess.getIntSet(50, 0, 1);
                // The text is cut before the first 'k' to drop the unit; if there is no 'k',
                // IndexOf gives -1 and Substring throws.
                this.setListStepValueTable(subitem.Text.Substring(0, subitem.Text.IndexOf('k')), v, item, row);
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpTxUnitSBSVALUE"))
            {
                // The range hint scales the raw limits by FormatCoff: minValue 50, maxValue 100
                // and FormatCoff 0.1 give "[5dBm,10dBm]  1dBm" followed by the step word.
                tempData.rString1 = "[" + (v.minValue * v.VarInfo.FormatCoff).ToString() + "dBm," + (v.maxValue * v.VarInfo.FormatCoff).ToString() + "dBm]  1dBm" + ClsLanguageExmp.commonGet("步进");
                base.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), v, row, tempData.rString1);
            }
            else
            {
                base.setTholdTableValue(subitem.Text, v, row);
            }
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vt = (VarSnmpVar)this.textBoxTemp.Tag;
            // No editor opens until the variable has a value read from the device.
            if (vt.CurrentVarBind == null) return;
            base.setTholdValue(this.textBoxTemp.Text, vt);
        }

        private void inputTableClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar v = (VarSnmpVar)this.inputTable.GetGridCellTag(col, row);

            if (v == null) return;

            // Cells that have no value yet are not editable.
            if (subitem.Text.Equals(string.Empty))
            {
                return;
            }

            if (v.VarInfo.ParamMibLabel.Equals("heOpTxInputAGCMode"))
            {
                object[] item = new object[] { "MGC", "AGC" };
                base.setONOFFValueTable(subitem.Text, v, item, row);
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpTxInputRFAGCOffset"))
            {
                if (CommonHardCoding.logoVersion == EnumLogoVersion.ISYSTEMS)
                {
                    IntBackInfo tempData = new IntBackInfo();
                    // This branch shows the offset as 21 fixed percentage labels instead of a dB
                    // list.
                    List<string> agcNameList = new List<string>() { "12.1%", "12.8%", "13.5%", "14.1%", "14.7%", "15.4%", "16.2%", "17.0%", "18.0%", "19.1%", "20.1%", "21.2%", "22.2%", "23.5%", "24.8%", "25.8%", "26.8%", "28.4%", "29.9%", "30.7%", "31.7%" };
                    int selectIndex = 1;
                    // Unknown text gives IndexOf -1, so selectIndex becomes 0; the first entry
                    // gives 1.
                    selectIndex = agcNameList.IndexOf(subitem.Text);
                    selectIndex += 1;
                    FVarValueOnOff m_fstepaw = new FVarValueOnOff(tempData, selectIndex, true, agcNameList.ToArray());
                    using (m_fstepaw)
                    {
                        m_fstepaw.ShowDialog(this);
                    }
                    // The dialog's result is read from the static isOked flag, and the chosen
                    // entry from tempData.ch1.
                    if (FVarValueOnOff.isOked == 1)
                    {
                        int num = 0;
                        int[] tempPa = new int[1] { 0 };
                        try
                        {
                            // Sends ch1 * 5 - 50 as the offset. ch1 is the 0-based choice, so the
                            // first of the 21 entries gives -50 and the last gives 50.
                            tempPa[num] = tempData.ch1 * 5 - 50;
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                            return;
                        }
                        // The value is sent on a new thread, so the UI does not wait for the SNMP
                        // set. row + 1 is passed as the table index.
                        ParameterizedThreadStart paThStart = new ParameterizedThreadStart(base.basicSnmp.setParam);
                        Thread thSend = new Thread(paThStart);
                        thSend.Start(SnmpEngine.cutTableVaribaleSingle(tempPa, v, row + 1));
                    }
                }
                else
                {
                    // Other logo versions edit the offset as a dB step list, with the unit cut off
                    // at the first 'd'.
                    string[] wlStep = DProcess.getIntSet(5, -5, 1);
                    base.setListStepValueTable(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), v, wlStep, row);
                }
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpTxInputRFMGCAtt"))
            {
                string[] wlStep = DProcess.getIntSet(20, 0, 1);
                base.setListStepValueTable(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), v, wlStep, row);
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpTxInputRFNCCAtt") || v.VarInfo.ParamMibLabel.Equals("heOpTxInputRFBCCAtt"))
            {
                string[] wlStep = DProcess.getIntSet(20, 0, 1);
                base.setListStepValueTable(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), v, wlStep, row);
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpTxInputRFChannelNO"))
            {
                IntBackInfo tempData = new IntBackInfo();
                tempData.rString1 = "";
                // An empty hint string is passed, so the integer editor shows no range text.
                base.setTableIntValue(subitem.Text, v, row, tempData.rString1);
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpTxInputRFPower"))
            {
                base.setTholdTableValue(subitem.Text, v, row, 1087);
            }
        }
        #endregion

        private Button btn_restoreParam;
        private ColumnHeader columnHeader1;
        /// <summary>
        /// The order of these columns in InitializeComponent fixes the column indexes used by
        /// phraseLaserCTRLInTable.
        /// </summary>
        private ColumnHeader heOpTxLaserBiasCurrent;
        private ColumnHeader heOpTxLaserTECCurrent;
        private ColumnHeader heOpTxLaserTemp;
        private ColumnHeader heOpTxLaserOutputPower;
        private ColumnHeader heOpTxLaserWavelength;
        private CompntParamTable cTableViewPump;
        private ColumnHeader columnHeader10;
        private CompntParamTable inputTable;

        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            // The button is hidden in the designer, so this reload through myinit runs only if the
            // button is made visible.
            this.myinit();
            return;
        }

        private ColumnHeader heOpTxLaserOnOffControl;
        private ColumnHeader heOpTxLaserSBSLength;
        private ColumnHeader columnHeader2;

        private void appendEn()
        {
            // Only the visible labels and the column headers of both tables are translated. label2
            // and the button keep their text.
            this.label1.Text = ClsLanguageExmp.viewGet(this.label1.Text);
            this.label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);
            for (int i = 0; i < inputTable.Columns.Count; i++)
            {
                inputTable.Columns[i].Text = ClsLanguageExmp.viewGet(inputTable.Columns[i].Text);
            }
            for (int i = 0; i < cTableViewPump.Columns.Count; i++)
            {
                cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(cTableViewPump.Columns[i].Text);
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran. The base call always runs
            // so the base class can release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Tx1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Tx2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Tx1");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Tx2");
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.cTableViewPump = new CompntParamTable(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserTemp = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserBiasCurrent = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserOutputPower = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserTECCurrent = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserWavelength = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserOnOffControl = new System.Windows.Forms.ColumnHeader();
            this.heOpTxLaserSBSLength = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.inputTable = new CompntParamTable(this.components);
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(815, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            this.label2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(127, 10);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(142, 21);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(769, 78);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(28, 21);
            this.textBoxSN.TabIndex = 8;
            this.textBoxSN.Visible = false;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(127, 35);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(142, 21);
            this.textBoxTemp.TabIndex = 12;
            this.textBoxTemp.DoubleClick += new EventHandler(this.textBoxTemp_DoubleClick);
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
            this.heOpTxLaserOnOffControl,
            this.heOpTxLaserSBSLength,
            this.columnHeader2});
            this.cTableViewPump.FullRowSelect = true;
            this.cTableViewPump.GridLines = true;
            this.cTableViewPump.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.cTableViewPump.Location = new System.Drawing.Point(13, 224);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new System.Drawing.Size(1038, 78);
            this.cTableViewPump.TabIndex = 14;
            this.cTableViewPump.UseCompatibleStateImageBehavior = false;
            this.cTableViewPump.View = System.Windows.Forms.View.Details;
            this.cTableViewPump.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.outTableDBClick);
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
            this.heOpTxLaserTemp.Width = 67;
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
            this.heOpTxLaserWavelength.Width = 61;
            // 
            // heOpTxLaserOnOffControl
            // 
            this.heOpTxLaserOnOffControl.Text = "激光器开关";
            this.heOpTxLaserOnOffControl.Width = 98;
            // 
            // heOpTxLaserSBSLength
            // 
            this.heOpTxLaserSBSLength.Text = "色散补偿";
            this.heOpTxLaserSBSLength.Width = 119;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "SBS";
            // 
            // inputTable
            // 
            this.inputTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10});
            this.inputTable.FullRowSelect = true;
            this.inputTable.GridLines = true;
            this.inputTable.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3,
            listViewItem4});
            this.inputTable.Location = new System.Drawing.Point(13, 120);
            this.inputTable.Name = "inputTable";
            this.inputTable.OwnerDraw = true;
            this.inputTable.Size = new System.Drawing.Size(1038, 84);
            this.inputTable.TabIndex = 15;
            this.inputTable.UseCompatibleStateImageBehavior = false;
            this.inputTable.View = System.Windows.Forms.View.Details;
            this.inputTable.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.inputTableClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "输入表";
            this.columnHeader10.Width = 85;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(793, 312);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 53;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new EventHandler(this.btn_restoreParam_Click);
            // 
            // FTransTwo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.cTableViewPump);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.inputTable);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FTransTwo";
            this.Size = new System.Drawing.Size(1062, 343);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
