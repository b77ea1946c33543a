/*
 * A WinForms control that shows and edits the parameters of one SNMP device type, all bound to the
 * singleton TransEM_1U_SCTESnmp.me. The constructor binds table columns and text box Tags to SNMP
 * variables, so every later handler can recover its variable from a cell or a Tag. A polled
 * DevParams snapshot is drawn by reFillTbParam and reFillMjParam, which fillView and myinit call.
 * paraMReflash passes the snapshot to devDelegate1 on the UI thread. Each double-click handler
 * shows a dialog and turns the choice into an integer. It then starts a new thread that calls
 * setParam with the variable packed by SnmpEngine.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using System.Threading;
namespace fentaRia
{
    public partial class FTransEM_1USCTE : CompntDevBase
    {
        /// <summary>
        /// Only the channel handler writes this field; the other set handlers declare a local array
        /// of the same name.
        /// </summary>
        private int[] pmSetList;

        public FTransEM_1USCTE(ILogSevr pLogSevr, string modelName)
            : base(TransEM_1U_SCTESnmp.me, pLogSevr, SOLVIZATypes.MACHINE_DEV_TransEM_1U_SCTE)
        {

            this.InitializeComponent();
            this.textBoxModel.Visible = false;
            this.labelModel.Visible = false;
            this.textBoxModel.Text = modelName;
            VarSnmpVar snmpvar;
            // The designer already supplies column 0, so input variable i ends up in column i+1;
            // the binding loop below depends on that offset.
            for (int i = 0; i < TransEM_1U_SCTESnmp.me.cTbInputVariables.Length; i++)
            {
                this.inputTable.Columns.Add(TransEM_1U_SCTESnmp.me.cTbInputVariables[i].VarInfo.ParamDispText);
           
            }
            for (int i = 0; i < TransEM_1U_SCTESnmp.me.cTbInputVariables.Length; i++)
            {
                snmpvar = inputTable.SetColumnHeaderVariableTagInfo(i + 1, TransEM_1U_SCTESnmp.me.cTbInputVariables[i]);
                this.inputTable.Columns[i+1].Width = 140;
            }
            // No columns are added here: the pump table relies on its six designer columns after
            // column 0, so cTbOutputVariables can hold at most six entries or Columns[i+1] is out
            // of range.
            for (int i = 0; i < TransEM_1U_SCTESnmp.me.cTbOutputVariables.Length; i++)
            {
                snmpvar = cTableViewPump.SetColumnHeaderVariableTagInfo(i + 1, TransEM_1U_SCTESnmp.me.cTbOutputVariables[i]);
                this.cTableViewPump.Columns[i+1].Width = 140;
            }
            // The hidden DC table uses columns 0 and 1 directly, and each returned variable gets
            // the source variable's ToValueMode.
            snmpvar = DCTable.SetColumnHeaderVariableTagInfo(0, TransEM_1U_SCTESnmp.me.DCVariables[0]);
            snmpvar.ToValueMode = TransEM_1U_SCTESnmp.me.DCVariables[0].ToValueMode;
            snmpvar = DCTable.SetColumnHeaderVariableTagInfo(1, TransEM_1U_SCTESnmp.me.DCVariables[1]);
            snmpvar.ToValueMode = TransEM_1U_SCTESnmp.me.DCVariables[1].ToValueMode;

            // Each double-click handler reads its variable back from the text box's Tag, so these
            // bindings must exist before any handler runs.
            this.textBoxTemp.Tag = (VarSnmpVar)TransEM_1U_SCTESnmp.me.pmsHashTb["heCommonTemperature"];
            this.tbxChanel.Tag = (VarSnmpVar)TransEM_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitChannelNo"];
            this.textBoxSSBuChang.Tag = (VarSnmpVar)TransEM_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitSSBuChang"];
            this.textBoxsbsrange.Tag = (VarSnmpVar)TransEM_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitSSBRange"];
            this.textBoxChannelDistance.Tag = (VarSnmpVar)TransEM_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitChannelDistance"];
            this.textBoxITU.Tag = (VarSnmpVar)TransEM_1U_SCTESnmp.me.pmsHashTb["heOpTxUnitITU"];


            // Translation runs after the columns are added, so appendEn also converts the texts of
            // the bound columns.
            if (ClsLanguageExmp.isEn) { appendEn(); }

            return;
        }

        /// <summary>
        /// Fetches the MAJOR snapshot and redraws from it. An exception or a null result only
        /// prints a message and leaves the display as it was.
        /// </summary>
        private void myinit()
        {
            BaseParam param;
            try
            {
                param = TransEM_1U_SCTESnmp.me.getPmWithModelNumber(ParamModel.MAJOR);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            if (param == null)
            {
                Console.WriteLine("Failed to get data!");
                return;
            }
            reFillTbParam(param);
            reFillMjParam(param);

        }


        /// <summary>
        /// index starts at 0 and is pre-incremented, so the boxes read majorVars[1] to majorVars[6]
        /// in this exact order. Reordering the statements would put values in the wrong boxes.
        /// </summary>
        private void reFillMjParam(BaseParam pm)
        {
            int index = 0;

            // Major values are written only for wos4000, the type of the DevParams that
            // TransEM_1U_SCTESnmp returns; any other type
            // leaves the text boxes unchanged.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                DevParams p = (DevParams)pm;
                try
                {

                    // C# evaluates the receiver before the argument, so majorVars[++index] and the
                    // majorVars[index] inside the call both use the incremented index.
                    this.textBoxTemp.Text = p.majorVars[++index].ToDispString(p.majorVars[index].CurrentVarBind);
                    // textBoxTemp gets alarm styling only when the bound variable of sub-variable
                    // 6 reports type 2. That value is converted to an integer and passed to
                    // fillAlarmStatus.
                    if (p.majorVars[index].subSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int alarmStatus = p.majorVars[index].subSnmpVarS[6].toInteger(p.majorVars[index].subSnmpVarS[6].CurrentVarBind);
                        base.fillAlarmStatus(alarmStatus, this.textBoxTemp);
                    }

                    this.tbxChanel.Text = p.majorVars[++index].ToDispString(p.majorVars[index].CurrentVarBind);
                    this.textBoxSSBuChang.Text = p.majorVars[++index].ToDispString(p.majorVars[index].CurrentVarBind);
                    this.textBoxsbsrange.Text = p.majorVars[++index].ToDispString(p.majorVars[index].CurrentVarBind);
                    this.textBoxChannelDistance.Text = p.majorVars[++index].ToDispString(p.majorVars[index].CurrentVarBind);
                    this.textBoxITU.Text = p.majorVars[++index].ToDispString(p.majorVars[index].CurrentVarBind);
                }
                catch(Exception e)
                {
                    // An exception stops the remaining assignments; boxes filled before it keep
                    // their new text.
                    Console.WriteLine("Failed to get data!");
                }
            }

        }

        /// <summary>
        /// The order matters. Raw data is loaded first, and the status pass sees the numeric codes.
        /// The phrase methods then replace those codes with text. They parse the cells as integers,
        /// so they can run only once per refill.
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            DevParams ps = (DevParams)pm;

            this.inputTable.refillTableData(1, ps.table0);
            this.cTableViewPump.refillTableData(1, ps.table1);

            this.refillTableStatus(ps.table1, this.cTableViewPump, 4, 1);
            this.refillTableStatus(ps.table0, this.inputTable, 1, 2);

            this.phraseInputTable();
            this.phraseLaserCTRLInTable();

            this.addIndexUNTABLE(inputTable);
            this.addIndexUNTABLE(cTableViewPump);

        }
        /// <summary>
        /// Column 6 is the on/off column, the seventh designer column. Codes 1, 2 and 3 become off,
        /// on and invalid. Other integers stay numeric, and non-numeric text makes int.Parse throw,
        /// which is not caught here.
        /// </summary>
        private void phraseLaserCTRLInTable()
        {
            int colIndex = 6;
            int vary;
            foreach (ListViewItem item in this.cTableViewPump.Items)
            {
                vary = int.Parse(item.SubItems[colIndex].Text);
                switch (vary)
                {
                    case 1: item.SubItems[colIndex].Text = ClsLanguageExmp.commonGet("关"); break;
                    case 2: item.SubItems[colIndex].Text = ClsLanguageExmp.commonGet("开"); break;
                    case 3: item.SubItems[colIndex].Text = ClsLanguageExmp.commonGet("无效"); break;
                };
            }
            return;
        }

        /// <summary>
        /// Column 1 holds the gain mode: code 1 becomes "MGC" and 2 becomes "AGC", and any other
        /// code stays as a number.
        /// </summary>
        private void phraseInputTable()
        {
            int colIndex = 1; 
            int vary;//输入模式，转换成字符
            double tempVary;
            foreach(ListViewItem item in this.inputTable.Items)
            {
                vary = int.Parse(item.SubItems[colIndex].Text);
                switch(vary)
                {
                    case 1: item.SubItems[colIndex].Text = "MGC"; break;
                    case 2: item.SubItems[colIndex].Text = "AGC"; break;
                };
            }

            colIndex = 2;
            string vary2 = null;
            foreach (ListViewItem item in this.inputTable.Items)
            {
                vary2 = item.SubItems[colIndex].Text; 
                vary2 = vary2.Substring(0, vary2.IndexOf("d"));
                tempVary = double.Parse(vary2);
                // Everything before the first 'd' is parsed and shifted, e.g. "-30.0dBm" becomes
                // -30.0 + 108.7 = 78.7, shown as "78.7dBuv". Text without a 'd' makes Substring
                // throw.
                tempVary = tempVary + 108.7;
                item.SubItems[colIndex].Text = tempVary.ToString() + "dBuv";
            }
            
            return;
        }

        /// <summary>
        /// Invoke runs the delegate synchronously on the UI thread. The caller's tabIndex is
        /// ignored and 0 is passed, and any exception is logged instead of rethrown.
        /// </summary>
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            try
            {
                Invoke((runTimeParamTask)this.devDelegate1, new object[] { pm, 0 });
                return;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString() + "轮询设备参数失败");
                return;
            }
        }

        /// <summary>
        /// Uses the same redraw order as myinit, tables before major values, but takes the snapshot
        /// from the caller.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }

        /// <summary>
        /// Cells without a bound variable are ignored and the wavelength column cannot be edited.
        /// The on/off column offers a two-choice list, and every other column goes to the threshold
        /// editor.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar snmpvar = (VarSnmpVar)this.cTableViewPump.GetGridCellTag(col, row);
            if (snmpvar == null)
                return;

            if (snmpvar.VarInfo.ParamMibLabel.Equals("heOpTxLaserWavelength"))
                return;
            else if (snmpvar.VarInfo.ParamMibLabel.Equals("heOpTxLaserOnOffControl"))
            {
                object[] tmpONOFF = new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开")};
                this.setONOFFValueTable(subitem.Text, snmpvar, tmpONOFF, row);
                return;
            }
            this.setTholdTableValue(subitem.Text, snmpvar, row);
        }

        /// <summary>
        /// Returns without a dialog until the bound variable has received a value.
        /// </summary>
        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar snmpvar = (VarSnmpVar)this.textBoxTemp.Tag;
            if (snmpvar.CurrentVarBind == null) return;
            this.setTholdValue(this.textBoxTemp.Text, snmpvar);
        }

        /// <summary>
        /// Cells are dispatched by the MIB label of the bound variable; empty cells and labels not
        /// listed below are ignored.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar snmpvar = (VarSnmpVar)this.inputTable.GetGridCellTag(col, row);
            if (snmpvar == null)
                return;
            IntBackInfo rv = new IntBackInfo();

            if (subitem.Text.Equals(string.Empty)) return;

            if (snmpvar.VarInfo.ParamMibLabel.Equals("heOpTxInputAGCMode"))
            {
                // The choices follow the same order as the codes phraseInputTable maps, MGC for 1
                // and AGC for 2.
                object[] tmpGetSetMode = new object[] { "MGC", "AGC" };
                this.setONOFFValueTable(subitem.Text, snmpvar, tmpGetSetMode, row);
            }

            else if (snmpvar.VarInfo.ParamMibLabel.Equals("heOpTxInputRFAGCOffset"))
            
            {
                // For this logo version the offset is chosen from a fixed list of 13 percentages
                // instead of being typed in.
                if (CommonHardCoding.logoVersion == EnumLogoVersion.SKYLAB)
                {
                    List<string> tmpvarList = new List<string>();
                    tmpvarList.Add("13.73%");
                    tmpvarList.Add("14.54%");
                    tmpvarList.Add("15.40%");
                    tmpvarList.Add("16.32%");
                    tmpvarList.Add("17.29%");
                    tmpvarList.Add("18.31%");
                    tmpvarList.Add("19.39%");
                    tmpvarList.Add("20.54%");
                    tmpvarList.Add("21.76%");
                    tmpvarList.Add("23.05%");
                    tmpvarList.Add("24.42%");
                    tmpvarList.Add("25.87%");
                    tmpvarList.Add("27.40%");

                    int index = 1;
                    index = tmpvarList.IndexOf(subitem.Text);
                    // The dialog position is 1-based: "13.73%" becomes 1, and text not in the list
                    // gives -1 + 1 = 0.
                    ++index;

                    using (FVarValueOnOff ThreshSetting = new FVarValueOnOff(rv, index, true, tmpvarList.ToArray()))
                    {
                        ThreshSetting.ShowDialog(this);
                    }

                    if (FVarValueOnOff.isOked == 1)
                    {
                        int setIndex = 0;
                        int[] pmSetList = new int[] { 0 };
                        try
                        {
                            // The dialog result rv.ch1 is mapped linearly, e.g. 3 gives 3 * 5 - 30
                            // = -15.
                            pmSetList[setIndex++] = (rv.ch1 * 5) - 30;                            
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                            return;
                        }

                        // The set runs on a new thread so the UI is not blocked. row + 1 converts
                        // the zero-based list row into the row argument of the table packer.
                        ParameterizedThreadStart paramst = new ParameterizedThreadStart(this.basicSnmp.setParam);
                        Thread threadst = new Thread(paramst);
                        threadst.Start(SnmpEngine.cutTableVaribaleSingle(pmSetList, snmpvar, row + 1));
                    }
                }
                else
                {
                    // The hint shows the range scaled by FormatCoff, e.g. min -10, max 0 and
                    // coefficient 1 give "[-10dB,0dB]". Only the text before the first 'd' is
                    // passed on as the current value.
                    rv.rString1 = "[" + snmpvar.minValue * snmpvar.VarInfo.FormatCoff + "dB," + snmpvar.maxValue * snmpvar.VarInfo.FormatCoff + "dB]  1dB" + ClsLanguageExmp.commonGet("步进");
                    this.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), snmpvar, row, rv.rString1);
                }
            }
            else if (snmpvar.VarInfo.ParamMibLabel.Equals("heOpTxInputRFMGCAtt"))
            {
                rv.rString1 = "[" + snmpvar.minValue * snmpvar.VarInfo.FormatCoff + "dB," + snmpvar.maxValue * snmpvar.VarInfo.FormatCoff + "dB]  1dB" + ClsLanguageExmp.commonGet("步进");
                this.setDBTableValue(subitem.Text.Substring(0, subitem.Text.IndexOf('d')), snmpvar, row, rv.rString1);
            }
            else if (snmpvar.VarInfo.ParamMibLabel.Equals("heOpTxInputRFPower"))
            {
                // RF power uses the threshold editor with an extra argument, unlike the other
                // rows.
                this.setTholdTableValue(subitem.Text, snmpvar, row, 1087);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// The button is hidden in the designer. When shown, it redraws from a fresh MAJOR
        /// snapshot.
        /// </summary>
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();
        }

        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar snmpvar = (VarSnmpVar)this.tbxChanel.Tag;
            if (snmpvar.CurrentVarBind == null) return;

            IntBackInfo rv = new IntBackInfo();

            // isAdmin is passed so the dialog can apply the user's rights; the result arrives in
            // rv.rString.
            using (FVarValue ThreshSetting = new FVarValue(rv, tbxChanel.Text, this.isAdmin))
            {
                ThreshSetting.ShowDialog(this);
            }

            if (FVarValue.isOked == 1)
            {
                int setIndex = 0;
                pmSetList = new int[] { 0 };
                try
                {
                    // Non-integer input is caught, a message is shown and nothing is sent.
                    pmSetList[setIndex++] = int.Parse(rv.rString);
                }
                catch (Exception e1)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                // This handler calls setParam on the singleton directly instead of basicSnmp, and
                // packs the value as a major, not a table, variable.
                ParameterizedThreadStart paramst = new ParameterizedThreadStart(TransEM_1U_SCTESnmp.me.setParam);
                Thread threadst = new Thread(paramst);
                threadst.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, snmpvar));
            }
        }

        /// <summary>
        /// The box is hidden in the designer. Its text up to the first 'k' is taken as the current
        /// value, and empty text is ignored before Substring could fail.
        /// </summary>
        private void textBoxSSBuChang_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar snmpvar = (VarSnmpVar)this.textBoxSSBuChang.Tag;
            if (snmpvar.CurrentVarBind == null)
                return;
            if (this.textBoxSSBuChang.Text.Equals(string.Empty))
                return;
            IntBackInfo rv = new IntBackInfo();
            this.setDBValue(this.textBoxSSBuChang.Text.Substring(0, textBoxSSBuChang.Text.IndexOf('k')), snmpvar, rv.rString1);
        }

        /// <summary>
        /// Only labelModel, label6, label7 and the column headers are looked up; label5 and label3
        /// get fixed English text, and label4 and label8 keep their designer text.
        /// </summary>
        private void appendEn()
        {
            labelModel.Text = ClsLanguageExmp.viewGet(labelModel.Text);
            label6.Text = ClsLanguageExmp.viewGet(label6.Text);
            label7.Text = ClsLanguageExmp.viewGet(label7.Text);
            for (int i = 0; i < this.inputTable.Columns.Count; i++)
            {
                this.inputTable.Columns[i].Text =
                    ClsLanguageExmp.viewGet(this.inputTable.Columns[i].Text);
            }
            for (int i = 0; i < this.cTableViewPump.Columns.Count; i++)
            {
                this.cTableViewPump.Columns[i].Text =
                    ClsLanguageExmp.viewGet(this.cTableViewPump.Columns[i].Text);
            }
            label5.Text = "Chanel inteval frequency";
            label3.Text = "SBS threshold";
            return;
        }

        /// <summary>
        /// The text up to the first 'M' is the current value, and the hint lists the allowed
        /// values.
        /// </summary>
        private void textBoxChannelDistance_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar snmpvar = (VarSnmpVar)this.textBoxChannelDistance.Tag;
            if (snmpvar.CurrentVarBind == null)
                return;
            IntBackInfo rv = new IntBackInfo();
            rv.rString1="  only:[6，7,8]";
            this.setDBValue(this.textBoxChannelDistance.Text.Substring(0, textBoxChannelDistance.Text.IndexOf('M')), snmpvar, rv.rString1);
        }


        /// <summary>
        /// The current text is matched to a 1-based position among seven thresholds. Text that
        /// matches none of them returns without a dialog.
        /// </summary>
        private void textBoxsbsrange_DoubleClick(object sender, EventArgs e)
        {
            //13.5dBm，14dBm，14.5dBm，15dBm，15.5dBm，16dBm，16.5dBm
            TextBox textBoxSBSThr =  sender as TextBox;
            VarSnmpVar snmpvar = (VarSnmpVar)textBoxSBSThr.Tag;
            if (snmpvar == null)
                return;

            IntBackInfo rv = new IntBackInfo();
             int index = 1;

            // The match uses forms such as "14.0dBm", while the dialog list below shows "14dBm";
            // both stand for the same position.
            if (textBoxSBSThr.Text.Equals("13.5dBm")) index = 1;
            else if (textBoxSBSThr.Text.Equals("14.0dBm")) index = 2;
            else if (textBoxSBSThr.Text.Equals("14.5dBm")) index = 3;
            else if (textBoxSBSThr.Text.Equals("15.0dBm")) index = 4;
            else if (textBoxSBSThr.Text.Equals("15.5dBm")) index = 5;
            else if (textBoxSBSThr.Text.Equals("16.0dBm")) index = 6;
            else if (textBoxSBSThr.Text.Equals("16.5dBm")) index = 7;
            else return;





            using (FVarValueOnOff ThreshSetting = new FVarValueOnOff(rv,
                index,
                true,
                new object[] { "13.5dBm", "14dBm", "14.5dBm", "15dBm", "15.5dBm", "16dBm", "16.5dBm" }))
            {
                ThreshSetting.ShowDialog(this);
            }

            if (FVarValueOnOff.isOked == 1)
            {
                int setIndex = 0;
                int[] pmSetList = new int[] { 0 };
                try
                {
                    // The chosen position is mapped linearly, e.g. rv.ch1 = 2 gives 2 * 5 + 135 =
                    // 145.
                    pmSetList[setIndex++] = (rv.ch1 * 5)+135;
                }
                catch (Exception e1)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                ParameterizedThreadStart paramst = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread threadst = new Thread(paramst);
                threadst.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, snmpvar));
            }


        }

        /// <summary>
        /// Wired to Load by the designer; all setup is done in the constructor, so this handler is
        /// empty.
        /// </summary>
        private void FTransEM_1USCTE_Load(object sender, EventArgs e)
        {

        }

    }
}
