/*
 * Shows and edits the parameters of one optical switch device read through the shared
 * OPSwitchSnmpPrevail.me object. The constructor binds each text box's Tag, and the input table's
 * column 1, to an SNMP variable; the double-click handlers later cast those Tags back to
 * VarSnmpVar and pass the shown text plus allowed choices to base-class setters. Displayed values
 * come from a parameter object: fillView and myinit both fill the table first and then the
 * single-value boxes. paraMReflash can be called off the UI thread and moves the update onto it
 * with Invoke.
 */
using System;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia
{
    public partial class FOPSwitchPrevail : CompntDevBase
    {
        public FOPSwitchPrevail(ILogSevr pLogSevr, SOLVIZATypes p_scteWosType,string modelName
            ):base(OPSwitchSnmpPrevail.me,pLogSevr,SOLVIZATypes.cnpnt_OPSwitchPrevail)
        {
            InitializeComponent();
            // When the device is not a module, the model box and its label are hidden; the model
            // name is still written into the hidden box below.
            if (!OPSwitchSnmpPrevail.me.isMoudle)
            {
                textBoxModel.Visible = false;
                label1.Visible = false;

            }
            cTableInput.SetColumnHeaderVariableTagInfo(ONE, OPSwitchSnmpPrevail.me.cInputVariables[ZERO]);
            // The Tag indices 1 to 6 must match the order in which reFillMjParam walks majorVars,
            // or a double-click would edit a different variable than the box shows.
            textBoxTemp.Tag = OPSwitchSnmpPrevail.me.mjVariables[ONE];
            textBoxheOpSwitchMode.Tag = OPSwitchSnmpPrevail.me.mjVariables[TWO];
            textBoxheOpSwitchState.Tag = OPSwitchSnmpPrevail.me.mjVariables[THREE];
            textBoxheOpSwitchControl.Tag = OPSwitchSnmpPrevail.me.mjVariables[FOUR];
            textBoxheOpSwitchSelectWavelength.Tag = OPSwitchSnmpPrevail.me.mjVariables[FIVE];
            textBoxheOpSwitchInputOpticalLevel.Tag = OPSwitchSnmpPrevail.me.mjVariables[SIX];
            textBoxModel.Text = modelName;
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
        }

        /// <summary>
        /// Pulls a fresh parameter set by model number and redraws the panel; a thrown error or a
        /// null result only logs to the console and leaves the current display untouched.
        /// </summary>
        private void myinit()
        {
            BaseParam pm;
            try
            {
                pm = OPSwitchSnmpPrevail.me.getPmWithModelNumber(ParamModel.cnpnstOPSwitchPrevailParams);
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
        /// Fills the single-value boxes by stepping pmCntr through majorVars in a fixed order: 1
        /// temperature, 2 mode, 3 state, 4 control, 5 wavelength, 6 input level. Parameter objects
        /// of any other Type are ignored.
        /// </summary>
        private void reFillMjParam(BaseParam pm)
        {
            int val;
            int pmCntr = 0;
            if (pm.Type == SOLVIZATypes.cnpnt_OPSwitchPrevails)
            {
                DevParams dp = (DevParams)pm;
                try
                {
                    dp.majorVars[pmCntr].CurrentVarBind.Variable.ToBytes();
                    pmCntr++;
                    textBoxTemp.Text = dp.majorVars[pmCntr].ToDispString(dp.majorVars[pmCntr].CurrentVarBind);
                    // The temperature's alarm comes from its sub-variable 6, and only when that
                    // variable's GetType reports 2 is it read as an integer and used to colour the
                    // box.
                    if (dp.majorVars[pmCntr].subSnmpVarS[SIX].CurrentVarBind.Variable.GetType() == 2)
                    {
                        val = dp.majorVars[pmCntr].subSnmpVarS[SIX].toInteger(dp.majorVars[pmCntr].subSnmpVarS[SIX].CurrentVarBind);
                        fillAlarmStatus(val, textBoxTemp);
                    }
                    pmCntr++;
                    if (dp.majorVars[pmCntr].CurrentVarBind.Variable.GetType() == 2)
                    {
                        val = dp.majorVars[pmCntr].toInteger(dp.majorVars[pmCntr].CurrentVarBind);
                        // Codes outside the listed cases leave the box's previous text in place;
                        // for example 3 shows "independent", while 7 changes nothing.
                        switch (val)
                        {
                            case ONE:
                                textBoxheOpSwitchMode.Text = "auto";
                                break;
                            case TWO:
                                textBoxheOpSwitchMode.Text = "manual";
                                break;
                            case THREE:
                                textBoxheOpSwitchMode.Text = "independent";
                                break;
                        }
                    }

                    pmCntr++;
                    if (dp.majorVars[pmCntr].CurrentVarBind.Variable.GetType() == 2)
                    {
                        val = dp.majorVars[pmCntr].toInteger(dp.majorVars[pmCntr].CurrentVarBind);
                        switch (val)
                        {
                            case ONE:
                                textBoxheOpSwitchState.Text = "PathA";
                                break;
                            case TWO:
                                textBoxheOpSwitchState.Text = "PathB";
                                break;
                            case THREE:
                                textBoxheOpSwitchState.Text = "cross";
                                break;
                            case FOUR:
                                textBoxheOpSwitchState.Text = "bar";
                                break;
                            case FIVE:
                                textBoxheOpSwitchState.Text = "bothA";
                                break;
                            case SIX:
                                textBoxheOpSwitchState.Text = "bothB";
                                break;
                        }
                    }

                    pmCntr++;
                    if (dp.majorVars[pmCntr].CurrentVarBind.Variable.GetType() == 2)
                    {
                        val = dp.majorVars[pmCntr].toInteger(dp.majorVars[pmCntr].CurrentVarBind);
                        switch (val)
                        {
                            case ONE:
                                textBoxheOpSwitchControl.Text = "PathA";
                                break;
                            case TWO:
                                textBoxheOpSwitchControl.Text = "PathB";
                                break;
                            case THREE:
                                textBoxheOpSwitchControl.Text = "cross";
                                break;
                            case FOUR:
                                textBoxheOpSwitchControl.Text = "bar";
                                break;
                            case FIVE:
                                textBoxheOpSwitchControl.Text = "bothA";
                                break;
                            case SIX:
                                textBoxheOpSwitchControl.Text = "bothB";
                                break;
                        }
                    }
                    
                    pmCntr++;
                    textBoxheOpSwitchSelectWavelength.Text = dp.majorVars[pmCntr].ToDispString(dp.majorVars[pmCntr].CurrentVarBind);
                    pmCntr++;
                    textBoxheOpSwitchInputOpticalLevel.Text = dp.majorVars[pmCntr].ToDispString(dp.majorVars[pmCntr].CurrentVarBind);
                    
                }
                catch (Exception)
                {
                    Console.WriteLine("Failed to get data!");
                }

            }
        }

        /// <summary>
        /// Casts without checking the type, so pm must be a DevParams. The table rows come from
        /// table0 into column 1, then status colouring and row indices are added, in that order.
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            DevParams dp = (DevParams)pm;
            cTableInput.refillTableData(ONE, dp.table0);
            refillTableStatus(dp.table0, cTableInput, ONE, ONE);
            addIndex(cTableInput);
        }
        private void phraseRFCTRLInTable()
        {
        }

        /// <summary>
        /// paraMReflash
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="tabIndex"></param>
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            // The update is marshalled to the UI thread through the base delegate, always with
            // index 0 whatever tabIndex was passed; exceptions from Invoke, such as the one thrown
            // before the control's handle exists, are swallowed.
            try
            {
                Invoke(devDelegate1, new Object[] {pm, int.Parse("0")});
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// fillView
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="tabIndex"></param>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            // The table is filled before the single values, matching the order used by myinit.
            reFillTbParam(pm);
            reFillMjParam(pm);
        }


        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();
        }

        private void textBoxheOpRxUnitWorkSetting_DoubleClick(object sender, EventArgs e)
        {


            // A null CurrentVarBind means no value has been read for this variable yet, so there
            // is nothing to edit.
            VarSnmpVar ev1 = (VarSnmpVar)textBoxheOpSwitchMode.Tag;
            if ((ev1.CurrentVarBind == null))
            {
                return;
            }
            // Only "auto" and "manual" are offered as choices, although the display can also show
            // "independent".
            object[] param = { "auto", "manual" };
            setONOFFValue(textBoxheOpSwitchMode.Text, ev1, param);
        }

        private void textBoxheOpSwitchControl_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar ev1 = (VarSnmpVar)textBoxheOpSwitchControl.Tag;
            if ((ev1.CurrentVarBind == null))
            {
                return;
            }
            // Offers only PathA and PathB as targets, out of the six states the display can show.
            object[] param = { "PathA", "PathB" };
            setONOFFValue(textBoxheOpSwitchControl.Text,ev1, param);
        }

        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            // The cell's Tag decides the edit; cells without a variable or with empty text are
            // skipped.
            VarSnmpVar v = cTableInput.GetGridCellTag(col, row);
            if (v == null)
            {
                return;
            }
            if (subitem.Text.Equals(string.Empty))
            {
                return;
            }
            // The edit kind is chosen by the variable's MIB label: the input level gets a
            // threshold edit, the power threshold a numeric edit.
            if (v.VarInfo.ParamMibLabel.Equals("heOpSwitchInputOpticalLevel"))
            {
                setTholdTableValue(subitem.Text, v, row);
            }
            else if (v.VarInfo.ParamMibLabel.Equals("heOpSwitchSetInputPowerThreshold"))
            {
                // The text must contain 'd', since everything from its first 'd' is cut off before
                // editing; "-3.5dBm" becomes "-3.5". Without a 'd', Substring throws.
                setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), v, row);
            }
        }

        private void textBoxheOpSwitchSelectWavelength_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar ev1 = (VarSnmpVar)textBoxheOpSwitchSelectWavelength.Tag;
            if ((ev1.CurrentVarBind == null))
            {
                return;
            }
            // rString1 is the hint text shown to the user listing the accepted wavelengths.
            IntBackInfo f = new IntBackInfo();
            f.rString1 = "[1310，1490,1550]";
            // The displayed text is cut at its first 'n' to pass only the number, so "1550nm"
            // becomes "1550"; text without an 'n' makes Substring throw.
            this.setDBValue(textBoxheOpSwitchSelectWavelength.Text.Substring(0, textBoxheOpSwitchSelectWavelength.Text.IndexOf('n')), ev1, f.rString1);
        }

        private void FOPSwitchPrevail_Load(object sender, EventArgs e)
        {

        }


        private void textBoxheOpSwitchInputOpticalLevel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar ev1 = (VarSnmpVar)textBoxheOpSwitchInputOpticalLevel.Tag;
            if ((ev1.CurrentVarBind == null))
            {
                return;
            }
            // Unlike the other boxes, an empty level text is also skipped, because the cut at 'd'
            // below needs text to work on.
            if (textBoxheOpSwitchInputOpticalLevel.Text.Equals(string.Empty))
            {
                return;
            }
            IntBackInfo f = new IntBackInfo();
            // The hint gives the range and a 0.1 dB step, with the step word taken from the
            // language table.
            f.rString1 = "[-15，24]dB,0.1dB"+ClsLanguageExmp.commonGet("步进");
            // "-12.3dB" is passed as "-12.3", everything from the first 'd' being dropped.
            this.setDBValue(textBoxheOpSwitchInputOpticalLevel.Text.Substring(0, textBoxheOpSwitchInputOpticalLevel.Text.IndexOf('d')), ev1, f.rString1);
        }

        /// <summary>
        /// Swaps the visible labels and every table column header for their English text, each
        /// looked up by its current text.
        /// </summary>
        private void appendEn()
        {
            label1.Text = ClsLanguageExmp.viewGet(label1.Text);
            label3.Text = ClsLanguageExmp.viewGet(label3.Text);
            label6.Text = ClsLanguageExmp.viewGet(label6.Text);
            label2.Text = ClsLanguageExmp.viewGet(label2.Text);
            label5.Text = ClsLanguageExmp.viewGet(label5.Text);
            label8.Text = ClsLanguageExmp.viewGet(label8.Text);
            for (int i = 0; i < cTableInput.Columns.Count; i++)
            {
                cTableInput.Columns[i].Text = ClsLanguageExmp.viewGet(cTableInput.Columns[i].Text);
            }
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar ev1 = (VarSnmpVar)textBoxTemp.Tag;
            if ((ev1.CurrentVarBind == null))
            {
                return;
            }
            // Temperature is edited as an alarm threshold, using the shown text as the starting
            // value.
            setTholdValue(textBoxTemp.Text, ev1);
        }


    }

}
