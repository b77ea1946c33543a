/*
 * Builds the device panel for the 1U switch module and keeps it in step with the module's SNMP
 * variables. The constructor binds table columns and text boxes to variables through their Tag
 * properties. Fresh parameter sets arrive through paraMReflash, which marshals onto the UI thread
 * so that fillView can redraw both tables and then the single-value boxes. Double-clicks and the
 * "设置" buttons read a control's bound variable back from its Tag and pass the current text to the
 * base class setters. reFillMjParam walks the major variables by position, so it must follow the
 * same slot order that the constructor uses for the Tags.
 */
using System;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.trap;
using quarania.solviza.find;

namespace fentaRia
{
    /// <summary>
    /// OSW_1USCTE 模块面板
    /// </summary>
    public partial class FOSW_1USCTE : CompntDevBase
    {
        /// <summary>
        /// The base class is always given the module-wide SNMP instance and the fixed
        /// WOS4K_SCTE_1USW type, whatever the second argument holds.
        /// </summary>
        public FOSW_1USCTE(ILogSevr pLogSevr, SOLVIZATypes p_scteWosType, string modelName)
            : base(OSW_1U_SCTESnmp.me, pLogSevr, SOLVIZATypes.WOS4K_SCTE_1USW)
        {
            InitializeComponent();
            this.textBoxModel.Visible = false;
            this.label1.Visible = false;
            //配置参数表
            VarSnmpVar varSV = cTableInput.SetColumnHeaderVariableTagInfo(1, OSW_1U_SCTESnmp.me.cInputVariables[0]);
            varSV = cTableInput.SetColumnHeaderVariableTagInfo(2, OSW_1U_SCTESnmp.me.cInputVariables[1]);
            varSV = this.DCTable.SetColumnHeaderVariableTagInfo(0, OSW_1U_SCTESnmp.me.DCVariables[0]);
            varSV.ToValueMode = OSW_1U_SCTESnmp.me.DCVariables[0].ToValueMode;
            varSV = DCTable.SetColumnHeaderVariableTagInfo(1, OSW_1U_SCTESnmp.me.DCVariables[1]);
            varSV.ToValueMode = OSW_1U_SCTESnmp.me.DCVariables[1].ToValueMode;
            
            // Slots 1 to 5 of mjVariables are bound here. reFillMjParam reads majorVars in this
            // same order (temperature, mode, priority, control, wavelength), so the two must
            // change together.
            this.textBoxTemp.Tag = OSW_1U_SCTESnmp.me.mjVariables[1];
            this.textBoxheOpSwitchMode.Tag = OSW_1U_SCTESnmp.me.mjVariables[2];
            this.txOpSwitchPrio.Tag = OSW_1U_SCTESnmp.me.mjVariables[3];
            // The priority button shares the text box's Tag so that both controls refer to the
            // same variable.
            this.btnTxOpSwitchPrio.Tag = this.txOpSwitchPrio.Tag;
            this.textBoxheOpSwitchControl.Tag = OSW_1U_SCTESnmp.me.mjVariables[4];
            this.textBoxheOpSwitchSelectWavelength.Tag = OSW_1U_SCTESnmp.me.mjVariables[5];
            this.textBoxModel.Text = modelName;
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
        }
        /// <summary>
        /// Fetches the SilverStar parameter set and redraws from it. If the fetch throws or returns
        /// null, the failure only goes to the console and the panel keeps its old values.
        /// </summary>
        private void myinit()
        {
            BaseParam pm;
            try
            {
                pm = OSW_1U_SCTESnmp.me.getPmWithModelNumber(ParamModel.SilverStar);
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
        /// <summary>
        /// varLen holds each decoded integer value, and index steps through majorVars one slot per
        /// field. Nothing happens unless pm reports the WOS4K_SCTE_1USW type.
        /// </summary>
        private void reFillMjParam(BaseParam pm)
        {
            int varLen,index=0;
            if(pm.Type==SOLVIZATypes.WOS4K_SCTE_1USW)
            {
                DevParams pp = (DevParams)pm;
                try
                {
                    // Slot 0 is touched but not shown. Any exception here or below is caught,
                    // which ends the fill part-way: boxes filled before the failure keep their new
                    // text and the later ones keep their old text.
                    pp.majorVars[index].CurrentVarBind.Variable.ToBytes();
                    index++;
                    //Temperature
                    this.textBoxTemp.Text = pp.majorVars[index].ToDispString(pp.majorVars[index].CurrentVarBind);
                    // The alarm status is taken from sub-variable 6 of the temperature variable,
                    // and only when that sub-variable is an SNMP INTEGER.
                    if (pp.majorVars[index].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == adventnet.snmp.snmp2.SnmpAPI.INTEGER)
                    {
                        varLen = pp.majorVars[index].subSnmpVarS[6].toInteger(pp.majorVars[index].subSnmpVarS[6].CurrentVarBind);
                        fillAlarmStatus(varLen, this.textBoxTemp);
                    }
                    index++;
                    //SwitchMode
                    if (pp.majorVars[index].CurrentVarBind.Variable.GetType() == adventnet.snmp.snmp2.SnmpAPI.INTEGER)
                    {
                        varLen = pp.majorVars[index].toInteger(pp.majorVars[index].CurrentVarBind);
                        switch (varLen)
                        {
                            // Code 1 (Auto) disables the channel-select button and enables the
                            // priority button. Code 2 (Manual) does the reverse. Code 3 changes
                            // only the text, so both buttons keep their earlier state.
                            case 1:
                                this.textBoxheOpSwitchMode.Text = "Auto";
                                this.button2.Enabled = false;
                                this.btnTxOpSwitchPrio.Enabled = true;
                                break;
                            case 2:
                                this.textBoxheOpSwitchMode.Text = "Manual";
                                this.button2.Enabled = true;
                                this.btnTxOpSwitchPrio.Enabled = false;
                                break;
                            case 3:
                                this.textBoxheOpSwitchMode.Text = "independent";
                                break;
                        }
                    }
                    index++;
                    //SwitchPrio
                    if (pp.majorVars[index].CurrentVarBind.Variable.GetType() == adventnet.snmp.snmp2.SnmpAPI.INTEGER)
                    {
                        varLen = pp.majorVars[index].toInteger(pp.majorVars[index].CurrentVarBind);
                        switch (varLen)
                        {
                            case 1:
                                this.txOpSwitchPrio.Text = "A_Prority";
                                break;
                            case 2:
                                this.txOpSwitchPrio.Text = "B_Prority";
                                break;
                        }
                    }
                    index++;
                    //SwitchControl
                    if (pp.majorVars[index].CurrentVarBind.Variable.GetType() == adventnet.snmp.snmp2.SnmpAPI.INTEGER)
                    {
                        varLen = pp.majorVars[index].toInteger(pp.majorVars[index].CurrentVarBind);
                        switch (varLen)
                        {
                            case 1:
                                this.textBoxheOpSwitchControl.Text = "PathA";
                                break;
                            case 2:
                                this.textBoxheOpSwitchControl.Text = "PathB";
                                break;
                            case 3:
                                this.textBoxheOpSwitchControl.Text = "cross";
                                break;
                            case 4:
                                this.textBoxheOpSwitchControl.Text = "bar";
                                break;
                            case 5:
                                this.textBoxheOpSwitchControl.Text = "bothA";
                                break;
                            case 6:
                                this.textBoxheOpSwitchControl.Text = "bothB";
                                break;
                        }
                    }
                    index++;
                    //SwitchWavelength
                    this.textBoxheOpSwitchSelectWavelength.Text = pp.majorVars[index].ToDispString(pp.majorVars[index].CurrentVarBind);
                    index++;
                }
                catch (Exception)
                {
                    Console.WriteLine("Failed to get data!");
                    return;
                }
            }
        }
        
        /// <summary>
        /// pm must be a DevParams, or the cast throws. table2 feeds the power-output table and
        /// table0 feeds the input table. After the input rows are filled, their status colouring
        /// and row index are applied.
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            DevParams pp = (DevParams)pm;
            DCTable.refillTableData(0, 1, pp.table2);
            cTableInput.refillTableData(1, pp.table0);
            refillTableStatus(pp.table0, cTableInput, 1, 1);
            addIndex(cTableInput);
        }
        private void phraseRFCTRLInTable()
        {
        }
        
        /// <summary>
        /// Control.Invoke runs devDelegate1 on the UI thread and waits for it to finish. The tab
        /// index is always replaced with 0. If the invoke fails, the refresh is silently dropped.
        /// </summary>
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            try
            {
                this.Invoke(this.devDelegate1, pm, 0);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Tables are redrawn first, then the single-value boxes. Both paths read from the same pm.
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

        /// <summary>
        /// Cells with no bound variable or no text are ignored. The input optical level column is
        /// read-only, so only the threshold column can be edited.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar varSV = (VarSnmpVar)this.cTableInput.GetGridCellTag(col, row);
            if (varSV == null)
            {
                return;
            }
            if (subitem.Text.Equals(string.Empty))
            {
                return;
            }
            if (varSV.VarInfo.ParamMibLabel.Equals("heOpSwitchInputOpticalLevel"))
            {
                return;
            }
            if (varSV.VarInfo.ParamMibLabel.Equals("heOpSwitchSetInputPowerThreshold"))
            {
                // The range hint is the variable's raw limits scaled by FormatCoff. For example, a
                // min of -150, a max of 240 and a coefficient of 0.1 give "[-15dB,24dB]  ".
                String filter1 = "[" + varSV.minValue * varSV.VarInfo.FormatCoff + "dB,"
                    + varSV.maxValue * varSV.VarInfo.FormatCoff +"dB]  ";
                // The numeric part is the text before the first 'd'. For example, "-3.5dB" becomes
                // "-3.5", so the cell text must contain a 'd'.
                setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), varSV,
                    row, filter1);

            }
        }

        private void textBoxheOpSwitchSelectWavelength_DoubleClick(object sender, EventArgs e)
        {
        }
        private void FOPSwitchPrevail_Load(object sender, EventArgs e)
        {

        }

        private void textBoxheOpSwitchInputOpticalLevel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar varSV = (VarSnmpVar)this.textBoxheOpSwitchInputOpticalLevel.Tag;
            if (varSV.CurrentVarBind == null)
            {
                return;
            }
            if (this.textBoxheOpSwitchInputOpticalLevel.Text.Equals(string.Empty))
            {
                return;
            }
            IntBackInfo intBack = new IntBackInfo();
            // The range and step hint is a fixed string here. It is not taken from the variable's
            // limits.
            intBack.rString1 = "[-15，24]dB,0.1dB"+ClsLanguageExmp.commonGet("步进");//值范围和步进的提示。
            setDBValue(this.textBoxheOpSwitchInputOpticalLevel.Text.Substring(0, this.textBoxheOpSwitchInputOpticalLevel.Text.IndexOf('d')), varSV,
                intBack.rString1);
        }
        /// <summary>
        /// Runs only in English mode. Each visible label and column header is replaced by the
        /// translation of its Chinese designer text, so this has to run after InitializeComponent.
        /// </summary>
        private void appendEn()
        {
            this.label1.Text = ClsLanguageExmp.viewGet(this.label1.Text);
            this.label3.Text = ClsLanguageExmp.viewGet(this.label3.Text);
            this.label6.Text = ClsLanguageExmp.viewGet(this.label6.Text);
            this.label2.Text = ClsLanguageExmp.viewGet(this.label2.Text);
            this.label5.Text = ClsLanguageExmp.viewGet(this.label5.Text);
            this.label8.Text = ClsLanguageExmp.viewGet(this.label8.Text);
            //cTableInput
            for (int i = 0; i < this.cTableInput.Columns.Count; i++)
            {
                this.cTableInput.Columns[i].Text = ClsLanguageExmp.viewGet(this.cTableInput.Columns[i].Text);
            }
            //DCTable
            for (int i = 0; i < this.DCTable.Columns.Count; i++)
            {
                this.DCTable.Columns[i].Text = ClsLanguageExmp.viewGet(this.DCTable.Columns[i].Text);
            }
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Column 0 holds row labels and is never edited. Unlike the threshold cells, the voltage
        /// cell passes its full text without cutting it at a unit.
        /// </summary>
        private void DCTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar varSV = (VarSnmpVar)this.DCTable.GetGridCellTag(col, row);
            if (varSV == null)
            {
                return;
            }
            if (subitem.Text.Equals(string.Empty))
            {
                return;
            }
            if (col == 0)
            {
                return;
            }
            if (varSV.VarInfo.ParamMibLabel.Equals("hePsOutputVoltage"))
            {
                setTholdTableValue(subitem.Text, varSV, row);
            }
           
        }

        private void textBoxheOpSwitchState_TextChanged(object sender, EventArgs e)
        {

        }
        
        private void textBoxheOpSwitchControl_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxheOpSwitchMode_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the priority "设置" button. It offers the same two labels that reFillMjParam
        /// shows for codes 1 and 2, along with the currently shown text. It does nothing until the
        /// variable has a current binding.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            VarSnmpVar varSV = (VarSnmpVar)this.txOpSwitchPrio.Tag;
            if (varSV.CurrentVarBind == null)
            {
                return;
            }
            object[] rr = { "A_Prority", "B_Prority" };
            setONOFFValue(this.txOpSwitchPrio.Text, varSV, rr);
        }

        /// <summary>
        /// Wired to the mode "设置" button. Only Auto and Manual are offered, so "independent" (code
        /// 3) can be displayed but cannot be chosen here.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            VarSnmpVar varSV = (VarSnmpVar)this.textBoxheOpSwitchMode.Tag;
            if (varSV.CurrentVarBind == null)
            {
                return;
            }
            object[] rr = { "Auto", "Manual" };
            setONOFFValue(this.textBoxheOpSwitchMode.Text, varSV, rr);
        }

        /// <summary>
        /// Channel select offers only PathA and PathB, although six states can be displayed.
        /// reFillMjParam enables this button only in Manual mode.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            VarSnmpVar varSV = (VarSnmpVar)this.textBoxheOpSwitchControl.Tag;
            if (varSV.CurrentVarBind == null)
            {
                return;
            }
            object[] rr = { "PathA", "PathB" };
            setONOFFValue(this.textBoxheOpSwitchControl.Text, varSV, rr);
        }
    }
}
