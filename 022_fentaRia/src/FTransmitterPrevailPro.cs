/*
 * Shows and edits the parameters of a transmitter reached through the shared
 * TransmitterSnmpPrevailPro.me object, as a CompntDevBase panel. The constructor binds each table
 * column and each text box to an SNMP variable, either through SetColumnHeaderVariableTagInfo or
 * by storing the variable in the control's Tag. A poll result enters through paraMReflash, which
 * uses Invoke to run the base delegate on the control's thread. fillView then redraws the two
 * tables first and the single-value boxes second. Double-click handlers read the bound variable
 * back from the Tag or the grid cell and pass the edit to base helpers or to a background setParam
 * thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia
{
    public partial class FTransmitterPrevailPro : CompntDevBase
    {
        bool isPro;

        /// <summary>
        /// The base always receives SCTE_WT. p_scteWosType is used only to decide whether the input
        /// table stays visible, and modelName only replaces the designer's model text.
        /// </summary>
        public FTransmitterPrevailPro(ILogSevr pLogSevr, bool isPro, SOLVIZATypes p_scteWosType, string modelName)
                : base(TransmitterSnmpPrevailPro.me, pLogSevr, SOLVIZATypes.SCTE_WT)
        {
            InitializeComponent();

            /**************以下代码用来载入插播表的设备端数据************/
            for (int Index = 0; Index < TransmitterSnmpPrevailPro.me.cTbInputVariables.Length; Index++)
            {
                // Column 0 of each table is the row label column, so variable Index is bound to
                // column Index + 1. The width loop sets columns 0 through Length-1, which includes
                // the label column.
                inputTable.SetColumnHeaderVariableTagInfo(Index + 1, TransmitterSnmpPrevailPro.me.cTbInputVariables[Index]);
                inputTable.Columns[Index].Width = 140;
            }
            for (int Index = 0; Index < TransmitterSnmpPrevailPro.me.cTbOutputVariables.Length; Index++)
            {
                cTableViewPump.SetColumnHeaderVariableTagInfo(Index + 1, TransmitterSnmpPrevailPro.me.cTbOutputVariables[Index]);
                cTableViewPump.Columns[Index].Width = 140;
            }
            // Only the WOS4000_TL and WOS4000_TLA types hide the input table. Every other type
            // keeps it shown.
            switch (p_scteWosType)
            {
                case SOLVIZATypes.WOS4000_TL:
                case SOLVIZATypes.WOS4000_TLA:
                    inputTable.Visible = false;
                    break;
                default:
                    break;
            }
            // Every double-click handler below casts its control's Tag back to VarSnmpVar. These
            // lookups by MIB label must therefore run before any of those handlers can fire.
            textBoxTemp.Tag = TransmitterSnmpPrevailPro.me.pmsHashTb["heCommonTemperature"];
            tbxChanel.Tag = TransmitterSnmpPrevailPro.me.pmsHashTb["heOpTxUnitChannelNo"];
            textBox3heOpTxInputOptPower.Tag = TransmitterSnmpPrevailPro.me.pmsHashTb["heOpTxInputOptPower"];
            textBoxheOpTxLaserOutputPowerAfterAtt.Tag = TransmitterSnmpPrevailPro.me.pmsHashTb["heOpTxLaserOutputPowerAfterAtt"];
            textBoxheOpTxLaserOptAttCtrlMode.Tag = TransmitterSnmpPrevailPro.me.pmsHashTb["heOpTxLaserOptAttCtrlMode"];
            textBoxheOpTxLaserOptAttValue.Tag = TransmitterSnmpPrevailPro.me.pmsHashTb["heOpTxLaserOptAttValue"];
            textBoxheOpTxLaserOtoIPowerDef.Tag = TransmitterSnmpPrevailPro.me.pmsHashTb["heOpTxLaserOtoIPowerDef"];
            textBoxSSBuChang.Tag = TransmitterSnmpPrevailPro.me.pmsHashTb["heOpTxUnitSSBuChang"];
            this.isPro = isPro;
            this.textBoxModel.Text = modelName;

            // The labels are translated once here, after InitializeComponent has set the designer
            // texts that serve as lookup keys.
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
        }

        /// <summary>
        /// Fetches the BASIC parameter set synchronously and redraws from it. An exception and a
        /// null result are both logged to the console and leave the view untouched.
        /// </summary>
        void myinit()
        {
            BaseParam cParam;
            try
            {
                cParam = TransmitterSnmpPrevailPro.me.getPmWithModelNumber(ParamModel.BASIC);
            }
            catch (Exception)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }

            if (cParam == null)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }

            // The tables are filled before the single-value boxes, the same order fillView uses.
            this.reFillTbParam(cParam);
            this.reFillMjParam(cParam);
        }

        /// <summary>
        /// Reads majorVars by a running index in a fixed order: 0 serial bytes, 1 temperature, 2
        /// channel count, 3 input optical power, 4 power after attenuation, 5 attenuation control
        /// mode, 6 attenuation value, 7 power difference, 8 dispersion compensation. Any exception
        /// stops the walk at that point and shows one message box. Boxes filled before the failure
        /// keep their new text, and later boxes keep their old text.
        /// </summary>
        void reFillMjParam(BaseParam pm)
        {
            int chtemp;
            int majIndex = 0;//主变量索引

            // Only wos4000 parameters fill the major fields; other types leave them unchanged.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                DevParams toSnmpBack = (DevParams)pm;
                try
                {
                    // The raw bytes of variable 0 are turned into the hidden serial-number text by
                    // getWosSN.
                    sbyte[] snpTemp = toSnmpBack.majorVars[majIndex].CurrentVarBind.Variable.ToBytes();
                    this.textBoxSN.Text = getWosSN(snpTemp);

                    ++majIndex;	// 1
                    this.textBoxTemp.Text = toSnmpBack.majorVars[majIndex].ToDispString(toSnmpBack.majorVars[majIndex].CurrentVarBind);

                    ++majIndex;	// 2
                    this.tbxChanel.Text = toSnmpBack.majorVars[majIndex].ToDispString(toSnmpBack.majorVars[majIndex].CurrentVarBind);
                    // Sub-variable 6 of the temperature is read as an alarm state only when its type code is 2;
                    // otherwise fillAlarmStatus is not called. The result is shown on the
                    // temperature box.
                    if (toSnmpBack.majorVars[majIndex - 1].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {//设置向导温度报警
                        // majIndex already points at the channel entry (2) here, so majIndex - 1
                        // addresses the temperature entry (1). Its alarm state is therefore
                        // applied to the temperature box.
                        int ctemp = toSnmpBack.majorVars[majIndex - 1].subSnmpVarS[6].toInteger(toSnmpBack.majorVars[majIndex - 1].subSnmpVarS[6].CurrentVarBind);
                        this.fillAlarmStatus(ctemp, textBoxTemp);
                    }

                    ++majIndex;	// 3
                    this.textBox3heOpTxInputOptPower.Text = toSnmpBack.majorVars[majIndex].ToDispString(toSnmpBack.majorVars[majIndex].CurrentVarBind);
                    // The same type-code-2 test on sub-variable 6 decides whether the input
                    // optical power box gets an alarm state.
                    if (toSnmpBack.majorVars[majIndex].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int ctemp = toSnmpBack.majorVars[majIndex].subSnmpVarS[6].toInteger(toSnmpBack.majorVars[majIndex].subSnmpVarS[6].CurrentVarBind);
                        this.fillAlarmStatus(ctemp, this.textBox3heOpTxInputOptPower);
                    }

                    ++majIndex;	//4
                    this.textBoxheOpTxLaserOutputPowerAfterAtt.Text = toSnmpBack.majorVars[majIndex].ToDispString(toSnmpBack.majorVars[majIndex].CurrentVarBind);
                    // The same alarm check is applied to the power-after-attenuation box.
                    if (toSnmpBack.majorVars[majIndex].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int ctemp = toSnmpBack.majorVars[majIndex].subSnmpVarS[6].toInteger(toSnmpBack.majorVars[majIndex].subSnmpVarS[6].CurrentVarBind);
                        this.fillAlarmStatus(ctemp, this.textBoxheOpTxLaserOutputPowerAfterAtt);
                    }

                    //自动补偿衰减状态
                    ++majIndex;	//5
                    // The mode is read only when the variable's type code is 2. Otherwise the mode
                    // box and the enabled states of the two boxes below stay as they were.
                    if (toSnmpBack.majorVars[majIndex].CurrentVarBind.Variable.GetType() == 2)
                    {
                        chtemp = (int)toSnmpBack.majorVars[majIndex].toInteger(toSnmpBack.majorVars[majIndex].CurrentVarBind);
                        // Code 1 (auto) disables the attenuation-value box and enables the
                        // power-difference box. Code 2 (manual) does the reverse. Any other code
                        // changes nothing.
                        switch (chtemp)
                        {
                            case 1:
                                this.textBoxheOpTxLaserOptAttCtrlMode.Text = "auto";
                                this.textBoxheOpTxLaserOptAttValue.Enabled = false;
                                this.textBoxheOpTxLaserOtoIPowerDef.Enabled = true;
                                break;
                            case 2:
                                this.textBoxheOpTxLaserOptAttCtrlMode.Text = "manual";
                                this.textBoxheOpTxLaserOtoIPowerDef.Enabled = false;
                                this.textBoxheOpTxLaserOptAttValue.Enabled = true;
                                break;
                            default:
                                break;
                        }
                    }

                    //光衰减值
                    ++majIndex;
                    this.textBoxheOpTxLaserOptAttValue.Text = toSnmpBack.majorVars[majIndex].ToDispString(toSnmpBack.majorVars[majIndex].CurrentVarBind);

                    //差值光功率
                    ++majIndex;
                    this.textBoxheOpTxLaserOtoIPowerDef.Text = toSnmpBack.majorVars[majIndex].ToDispString(toSnmpBack.majorVars[majIndex].CurrentVarBind);

                    ++majIndex;
                    this.textBoxSSBuChang.Text = toSnmpBack.majorVars[majIndex].ToDispString(toSnmpBack.majorVars[majIndex].CurrentVarBind);
                    ++majIndex;
                }
                catch (Exception)
                {
                    MessageBox.Show("获取参数失败", "错误");
                }
            }
        }

        /// <summary>
        /// table0 feeds the input table and table1 feeds the laser table. The two phrase passes
        /// must run after refillTableData, because they parse the raw numeric codes that it writes
        /// into the cells.
        /// </summary>
        void reFillTbParam(BaseParam pm)
        {
            DevParams tbs = (DevParams)pm;

            this.inputTable.refillTableData(1, tbs.table0);
            this.cTableViewPump.refillTableData(1, tbs.table1);

            this.refillTableStatus(tbs.table1, cTableViewPump, 4, 1);
            this.refillTableStatus(tbs.table0, inputTable, 1, 2);

            // A cell whose text is not an integer makes int.Parse throw inside these passes, and
            // nothing here catches it.
            this.phraseInputTable();
            this.phraseLaserCTRLInTable();
            this.addIndexUNTABLE(this.inputTable);
            this.addIndexUNTABLE(this.cTableViewPump);
        }

        /// <summary>
        /// Column 6 is the laser on/off column. Code 1 becomes the localized off text, 2 on and 3
        /// invalid. Any other code stays as its number.
        /// </summary>
        void phraseLaserCTRLInTable()
        {
            int COLOUM = 6;
            int state;
            foreach (ListViewItem item in this.cTableViewPump.Items)
            {
                state = int.Parse(item.SubItems[COLOUM].Text);
                switch (state)
                {
                    case 1:
                        item.SubItems[COLOUM].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:
                        item.SubItems[COLOUM].Text = ClsLanguageExmp.commonGet("开");
                        break;
                    case 3:
                        item.SubItems[COLOUM].Text = ClsLanguageExmp.commonGet("无效");
                        break;
                }
            }
        }

        /// <summary>
        /// Column 1 is the RF control mode. Code 1 becomes MGC and 2 becomes AGC. Other codes are
        /// left numeric.
        /// </summary>
        void phraseInputTable()
        {
            int COLOUM = 1;
            int state;
            foreach (ListViewItem item in this.inputTable.Items)
            {
                state = int.Parse(item.SubItems[COLOUM].Text);
                switch (state)
                {
                    case 1:
                        item.SubItems[COLOUM].Text = "MGC";//关
                        break;
                    case 2:
                        item.SubItems[COLOUM].Text = "AGC";//开
                        break;
                }
            }
        }

        /// <summary>
        /// The poll result is marshalled with Invoke, which blocks the caller until the delegate
        /// has run on the control's thread. tabIndex is ignored and 0 is passed instead. Failures
        /// are only written to the console.
        /// </summary>
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            try
            {
                Invoke(devDelegate1, pm, 0);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString() + "轮询设备参数失败");
            }
        }

        /// <summary>
        /// Redraws in the same order as myinit: the tables first, then the major variables.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }

        /// <summary>
        /// Cells without a bound variable and the wavelength column cannot be edited. The on/off
        /// choices are listed as off, then on, matching codes 1 and 2 in phraseLaserCTRLInTable.
        /// Every other bound cell goes to the threshold editor.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar vr = (VarSnmpVar)cTableViewPump.GetGridCellTag(col, row);

            if (vr == null)
            {
                return;
            }
            if (vr.VarInfo.ParamMibLabel.Equals("heOpTxLaserWavelength"))
            {
                return;
            }
            if (vr.VarInfo.ParamMibLabel.Equals("heOpTxLaserOnOffControl"))
            {
                object[] vs = { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") };
                this.setONOFFValueTable(subitem.Text, vr, vs,row);
                return;
            }
            this.setTholdTableValue(subitem.Text, vr, row);
        }

        /// <summary>
        /// Opens the threshold editor for the temperature only once a value has been read, which is
        /// when CurrentVarBind is non-null.
        /// </summary>
        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vr = (VarSnmpVar)this.textBoxTemp.Tag;
            if (vr.CurrentVarBind == null)
            {
                return;
            }

            this.setTholdValue(this.textBoxTemp.Text, vr);
        }

        /// <summary>
        /// Empty cells are ignored. The AGC mode choices follow the code order 1 = MGC, 2 = AGC.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar vr = (VarSnmpVar)this.inputTable.GetGridCellTag(col, row);
            if (vr == null)
            {
                return;
            }
            IntBackInfo ibp = new IntBackInfo();

            if (subitem.Text.Equals(string.Empty))
            {
                return;
            }

            if (vr.VarInfo.ParamMibLabel.Equals("heOpTxInputAGCMode"))
            {
                object[] vs = { "MGC", "AGC" };
                this.setONOFFValueTable(subitem.Text, vr, vs, row);
                return;
            }

            if (vr.VarInfo.ParamMibLabel.Equals("heOpTxInputRFAGCOffset") ||
                vr.VarInfo.ParamMibLabel.Equals("heOpTxInputRFMGCAtt"))
            {
                // The hint is built from the variable's limits scaled by FormatCoff. For example,
                // min 0, max 20 and coefficient 1 give "[0dB,20dB]  1dB步进".
                ibp.rString1 = "[" + vr.minValue * vr.VarInfo.FormatCoff + "dB," + vr.maxValue * vr.VarInfo.FormatCoff + "dB]  1dB步进";
                // The cell text is cut before its first 'd', so "5dB" is passed as "5".
                this.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), vr, row, ibp.rString1);
                return;
            }

            if (vr.VarInfo.ParamMibLabel.Equals("heOpTxInputRFPower"))
            {
                // RF input power uses the threshold editor with the extra argument 1087. Labels
                // not matched above do nothing.
                this.setTholdTableValue(subitem.Text, vr, row, 1087);
                return;
            }
            
        }

        /// <summary>
        /// Reloads the view from a fresh synchronous read. The button is hidden in the designer.
        /// </summary>
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();
        }

        /// <summary>
        /// Holds the values for the pending channel write. A new one-element array replaces it on
        /// each confirmed edit.
        /// </summary>
        int[] pmSetList;

        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vsv = (VarSnmpVar)this.tbxChanel.Tag;
            if (vsv.CurrentVarBind == null)
            {
                return;
            }

            IntBackInfo vName = new IntBackInfo();
            // The dialog writes the entered text into vName.rString. FVarValue.isOked equal to 1
            // marks confirmation.
            using (FVarValue vf = new FVarValue(vName, this.tbxChanel.Text, base.isAdmin))
            {
                vf.ShowDialog(this);
            }

            if (FVarValue.isOked == 1)//确定
            {
                int index = 0;
                pmSetList = new int[1] { 0 };
                try
                {
                    // Text that is not an integer shows an error and aborts before any write
                    // starts.
                    pmSetList[index++] = int.Parse(vName.rString);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的参数值!", "错误提示");
                    return;
                }

                // The write runs on a new thread, so the UI does not wait for the SNMP set. The
                // next poll then shows the device's new value.
                ParameterizedThreadStart myThreadDelegate = new ParameterizedThreadStart(TransmitterSnmpPrevailPro.me.setParam);
                Thread myThread = new Thread(myThreadDelegate);
                myThread.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, vsv));
            }
        }

        private void FTransmitterPrevail_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 双击修改 自动补偿衰减状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxheOpTxLaserOptAttCtrlMode_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vr = (VarSnmpVar)this.textBoxheOpTxLaserOptAttCtrlMode.Tag;
            if (vr.CurrentVarBind == null)
            {
                return;
            }
            // The choices are listed as auto, then manual, matching codes 1 and 2 in
            // reFillMjParam.
            object[] vs = { "auto", "manual" };
            this.setONOFFValue(this.textBoxheOpTxLaserOptAttCtrlMode.Text, vr, vs);

            return;
        }

        /// <summary>
        /// 双击修改 差值光功率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxheOpTxLaserOtoIPowerDef_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vr = (VarSnmpVar)this.textBoxheOpTxLaserOtoIPowerDef.Tag;
            if (vr.CurrentVarBind == null)
            {
                return;
            }

            if (this.textBoxheOpTxLaserOtoIPowerDef.Text.Equals(string.Empty))
            {
                return;
            }
            IntBackInfo ibp = new IntBackInfo();
            ibp.rString1 = "[0，15]dB,0.1dB步进" ;
            // The text is cut before its first 'd', so "3.5dB" becomes "3.5". The hint announces a
            // 0 to 15 dB range in 0.1 dB steps.
            this.setDBValue(this.textBoxheOpTxLaserOtoIPowerDef.Text.Substring(0, this.textBoxheOpTxLaserOtoIPowerDef.Text.IndexOf('d')), vr, ibp.rString1);

            return;
        }

        /// <summary>
        /// 光衰减值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxheOpTxLaserOptAttValue_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vr = (VarSnmpVar)this.textBoxheOpTxLaserOptAttValue.Tag;
            if (vr.CurrentVarBind == null)
            {
                return;
            }

            if (this.textBoxheOpTxLaserOptAttValue.Text.Equals(string.Empty))
            {
                return;
            }
            IntBackInfo ibp = new IntBackInfo();
            ibp.rString1 = "[0，15]dB,0.1dB步进";
            // The attenuation value is edited the same way as the power difference: the unit is
            // cut off at the first 'd' and the same range hint is shown.
            this.setDBValue(this.textBoxheOpTxLaserOptAttValue.Text.Substring(0, this.textBoxheOpTxLaserOptAttValue.Text.IndexOf('d')), vr, ibp.rString1);

            return;
        }

        /// <summary>
        /// 插播输入光功率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox3heOpTxInputOptPower_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vr = (VarSnmpVar)this.textBox3heOpTxInputOptPower.Tag;
            if (vr.CurrentVarBind == null)
            {
                return;
            }

            // Input optical power uses the threshold editor once a value has been read.
            this.setTholdValue(this.textBox3heOpTxInputOptPower.Text, vr);

            return;
        }

        /// <summary>
        /// 衰减后光功率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxheOpTxLaserOutputPowerAfterAtt_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vr = (VarSnmpVar)this.textBoxheOpTxLaserOutputPowerAfterAtt.Tag;
            if (vr.CurrentVarBind == null)
            {
                return;
            }

            // Power after attenuation also goes to the threshold editor.
            this.setTholdValue(this.textBoxheOpTxLaserOutputPowerAfterAtt.Text, vr);

            return;
        }

        /// <summary>
        /// 语言
        /// </summary>
        private void appendEn()
        {
            //参数标签
            label1.Text = ClsLanguageExmp.viewGet(this.label1.Text);
            label5.Text = ClsLanguageExmp.viewGet(this.label5.Text);
            label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);
            label7.Text = ClsLanguageExmp.viewGet(this.label7.Text);
            label4.Text = ClsLanguageExmp.viewGet(this.label4.Text);

            label3.Text = ClsLanguageExmp.viewGet(this.label3.Text);
            label10.Text = ClsLanguageExmp.viewGet(this.label10.Text);
            label9.Text = ClsLanguageExmp.viewGet(this.label9.Text);
            // label8 gets a fixed English text rather than a viewGet lookup.
            label8.Text = "Dispersion compensation";

            // Column headers are translated in place, so their current Chinese text is the lookup
            // key.
            for (int i = 0; i < this.inputTable.Columns.Count; i++)
            {
                inputTable.Columns[i].Text = ClsLanguageExmp.viewGet(this.inputTable.Columns[i].Text);
            }

            for (int i = 0; i < this.cTableViewPump.Columns.Count; i++)
            {
                cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableViewPump.Columns[i].Text);
            }
        }

        /// <summary>
        /// 双击修改   色散补偿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxSSBuChang_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar vr = (VarSnmpVar)this.textBoxSSBuChang.Tag;
            if (vr.CurrentVarBind == null)
            {
                return;
            }

            if (this.textBoxSSBuChang.Text.Equals(string.Empty))
            {
                return;
            }
            IntBackInfo ibp = new IntBackInfo();
            // The text is cut before its first 'k', the start of its unit. No range hint is
            // assigned to ibp.rString1 before it is passed.
            this.setDBValue(this.textBoxSSBuChang.Text.Substring(0, this.textBoxSSBuChang.Text.IndexOf('k')), vr, ibp.rString1);

            return;
        }
    }
}
