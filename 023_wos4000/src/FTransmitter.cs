/*
 * Shows and edits an optical transmitter's SNMP parameters on a WinForms panel. The constructor
 * ties the table columns and two text boxes to variables of the shared TransmitterSnmp.me
 * instance. fillView and myinit both fill the two tables first and then the single-value boxes
 * from a ValtaRiaaram. Each double-click handler opens a value dialog, turns the choice into the
 * device's integer code and starts a thread that passes an SnmpEngine-built payload to
 * TransmitterSnmp.me.setParam.
 */
using System;
using System.Windows.Forms;
using quarania.solviza.common;
using AdventNetSnmp.Agent;
using quarania.solviza.devBase;


namespace wos4000
{
    public partial class FTransmitter : CompntDevBase
    {
        /// <summary>
        /// Holds the one value to send. Each handler assigns a new one-element array before filling
        /// it, so each set call gets its own array.
        /// </summary>
        private int[] pmSetList;

        public FTransmitter(WosBaseSnmp pWosBaseSnmp, pduItfc.LogSevr pLogSevr)
            : base(pWosBaseSnmp, pLogSevr)
        {
            InitializeComponent();
            //界面方式有些不同
            cTableViewPump.SetColumnHeaderVariableTagInfo(1, TransmitterSnmp.me.cTbOutputVariables[0]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(2, TransmitterSnmp.me.cTbOutputVariables[1]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(3, TransmitterSnmp.me.cTbOutputVariables[2]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(4, TransmitterSnmp.me.cTbOutputVariables[3]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(5, TransmitterSnmp.me.cTbOutputVariables[4]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(6, TransmitterSnmp.me.cTbOutputVariables[5]);

            // Input columns 1 and 2 map to cTbInputVariables[0] and [1]. The grid double-click
            // handlers read these back through GetGridCellTag.
            inputTable.SetColumnHeaderVariableTagInfo(1, TransmitterSnmp.me.cTbInputVariables[0]);
            inputTable.SetColumnHeaderVariableTagInfo(2, TransmitterSnmp.me.cTbInputVariables[1]);

            textBoxModel.Text = TransmitterSnmp.me.entPhysicalDescrIndex;
            // The tags hold the variables that the two text-box double-click handlers later cast
            // back and set.
            textBoxTemp.Tag = (VariableSnmpVar)TransmitterSnmp.me.paramHashTable["heCommonTemperature"];
            textBoxDriverCtl.Tag = (VariableSnmpVar)TransmitterSnmp.me.paramHashTable["heOpTxUnitStatusControl"];
        }

        /// <summary>
        /// Loads parameters for the transmitter model directly. If the lookup throws or returns
        /// null, it shows one error and leaves the view as it was.
        /// </summary>
        private void myinit()
        {
            CDeviceParam pm;
            try
            {
                pm = TransmitterSnmp.me.getPmWithModelNumber(BaseInfo.paramModel.TransmitOptical);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            if (pm == null)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            // Same order as fillView: tables first, then the single-value fields.
            reFillTbParam(pm);
            reFillMjParam(pm);
        }

        private void reFillMjParam(CDeviceParam pm)
        {
            // Only the wos4000 type that ValtaRiaaram sets is shown; any other parameter type leaves
            // these fields unchanged.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                // majorParamInfo is read by position: 0 serial bytes, 1 temperature, 2 drive mode,
                // 3 the status shown in the hidden textBoxDRstatus.
                ValtaRiaaram param = (ValtaRiaaram)pm;
                try
                {
                    sbyte[] tmpsbS = param.majorParamInfo[0].CurrentVarBind.Variable.ToBytes();
                    textBoxSN.Text = getWosSN(tmpsbS);

                    textBoxTemp.Text = param.majorParamInfo[1].ToDispString(param.majorParamInfo[1].CurrentVarBind);
                    // The alarm colouring uses the temperature's sub-variable 6. It is applied
                    // only when that variable's type code is 2, which is also required before
                    // toInteger is used on the drive mode below.
                    if (param.majorParamInfo[1].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int tempint1 = param.majorParamInfo[1].subVariableSnmpVarS[6].toInteger(param.majorParamInfo[1].subVariableSnmpVarS[6].CurrentVarBind);
                        fillAlarmStatus(tempint1, textBoxTemp);
                    }
                    if (param.majorParamInfo[2].CurrentVarBind.Variable.GetType() == 2)
                    {
                        int intDriverCtl = param.majorParamInfo[2].toInteger(param.majorParamInfo[2].CurrentVarBind);
                        // Codes 1 to 4 map to the four drive modes. Any other value leaves the
                        // previous text in place.
                        switch (intDriverCtl)
                        {
                            case 1:
                                textBoxDriverCtl.Text = "预置自动";
                                break;
                            case 2:
                                textBoxDriverCtl.Text = "预置手动";
                                break;
                            case 3:
                                textBoxDriverCtl.Text = "客户自动";
                                break;
                            case 4:
                                textBoxDriverCtl.Text = "客户手动";
                                break;
                        }
                    }
                    textBoxDRstatus.Text = param.majorParamInfo[3].ToDispString(param.majorParamInfo[3].CurrentVarBind);
                }
                catch (Exception)
                {
                    MessageBox.Show("获取参数失败", "错误");
                }
            }
        }

        private void reFillTbParam(CDeviceParam pm)
        {
            // The input table fills columns 1..2 from table0. The pump table fills columns 1..6
            // from table1, matching the columns bound in the constructor.
            ValtaRiaaram param = (ValtaRiaaram)pm;
            inputTable.refillTableData(1, 2, param.table0);
            cTableViewPump.refillTableData(1, 6, param.table1);

            refillTableStatus(param.table1, cTableViewPump, 3, 1);
            // This must run after refillTableData, because it rewrites the raw numbers in column 6
            // that the refill has just written.
            phraseLaserCTRLInTable();

            addIndex(inputTable);
            addIndex(cTableViewPump);
        }

        /// <summary>
        /// Replaces the laser code in column 6 of each pump row with a label: 1 off (关), 2 on (开),
        /// 3 invalid (无效). int.Parse throws on text that is already a label, so the column must
        /// hold freshly refilled numbers.
        /// </summary>
        private void phraseLaserCTRLInTable()
        {
            int colIndex = 6;
            int intTemp;
            foreach (ListViewItem item in cTableViewPump.Items)
            {
                intTemp = int.Parse(item.SubItems[colIndex].Text);
                switch (intTemp)
                {
                    case 1:
                        item.SubItems[colIndex].Text = "关";
                        break;
                    case 2:
                        item.SubItems[colIndex].Text = "开";
                        break;
                    case 3:
                        item.SubItems[colIndex].Text = "无效";
                        break;
                }
            }
        }

        public override void paraMReflash(CDeviceParam pm, Int32 tabIndex)
        {
            try
            {
                // Invoke runs the base class's devDelegate1 on the UI thread. The tab index it
                // passes is always 0.
                Invoke((CompntDevBase.runTimeParamTask)devDelegate1, new Object[] { pm, 0 });
                Console.WriteLine("刷新一次设备参数");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString() + "轮询设备参数失败", "获取失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void fillView(CDeviceParam pm, Int32 tabIndex)
        {
            reFillTbParam(pm);
            reFillMjParam(pm);
        }

        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar tmpVlstrV = cTableViewPump.GetGridCellTag(col, row);
            if (tmpVlstrV == null)
                return;
            // Continues only for column 6 (the laser on/off column) or for variables flagged
            // withNoThreashold.
            if (!tmpVlstrV.withNoThreashold && col != 6)
                return;
            if (col == 6)
            {
                intBackInfo pmI = new intBackInfo();
                int temp;
                // The dialog starts on the current state. Text other than 关 or 开 starts it as off
                // (1).
                if (subitem.Text.Equals("关"))
                    temp = 1;
                else if (subitem.Text.Equals("开"))
                    temp = 2;
                else
                    temp = 1;
                using (FVarValueOnOff ff = new FVarValueOnOff(pmI, temp, isAdmin, "关", "开"))
                {
                    ff.ShowDialog(this);
                }
                if (FVarValueOnOff.isOked == 1)
                {
                    int ll = 0;
                    pmSetList = new int[1] { 0 };

                    // ch1 + 1 gives the device code. For example, ch1 = 1 sends 2, which column 6
                    // then displays as 开.
                    pmSetList[ll++] = pmI.ch1 + 1;
                    System.Threading.ParameterizedThreadStart TransmitDelegate = new System.Threading.ParameterizedThreadStart(TransmitterSnmp.me.setParam);
                    System.Threading.Thread tf = new System.Threading.Thread(TransmitDelegate);
                    // The set runs on its own thread and the UI does not wait for it. row + 1 is
                    // passed as the table index.
                    tf.Start(SnmpEngine.cutTableVaribaleSingle(pmSetList, tmpVlstrV, row + 1));
                }
            }
            else
            {
                if (tmpVlstrV.CurrentVarBind == null)
                    return;
                // A null result means there is nothing to send, and no thread is started.
                WosParamForSetInfo need = processTholdValueTableForSet(tmpVlstrV, subitem.Text, row + 1);
                if (need == null)
                    return;
                System.Threading.ParameterizedThreadStart TransmitDelegate = new System.Threading.ParameterizedThreadStart(TransmitterSnmp.me.setParam);
                System.Threading.Thread tf = new System.Threading.Thread(TransmitDelegate);
                tf.Start(SnmpEngine.cutTableVaribaleWithShold(need, tmpVlstrV, row + 1));
            }
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar tmpVBase = (VariableSnmpVar)textBoxTemp.Tag;
            if (tmpVBase.CurrentVarBind == null)
                return;
            // Sends the temperature variable tagged in the constructor through the threshold
            // helper for major (non-table) variables.
            WosParamForSetInfo need = processTholdValueForSet(tmpVBase, textBoxTemp.Text);
            if (need == null)
                return;
            System.Threading.ParameterizedThreadStart TransmitDelegate = new System.Threading.ParameterizedThreadStart(TransmitterSnmp.me.setParam);
            System.Threading.Thread tf = new System.Threading.Thread(TransmitDelegate);
            tf.Start(SnmpEngine.cutMajorVaribaleWithThold(need, tmpVBase));

        }
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar tmpVlstrV = inputTable.GetGridCellTag(col, row);
            if (tmpVlstrV == null)
                return;

            intBackInfo pmI = new intBackInfo();
            if (col == 1)
            {
                // The hint shows the allowed range and step. Column 1 applies in customer-auto
                // drive mode and the other column in customer-manual.
                pmI.rString1 = "[-6.0,+4.0];0.5dB步进,当驱动模式控制为客户自动时有效";
            }
            else
            {
                pmI.rString1 = "[-6.0,+4.0];0.5dB步进,当驱动模式控制为客户手动时有效";
            }

            // The dialog starts with the cell text up to its first 'd', so "2.5dB" becomes "2.5".
            // The text must contain a 'd'.
            using (FVarValue ff = new FVarValue(pmI, subitem.Text.Substring(0, subitem.Text.IndexOf('d')), isAdmin))
            {
                ff.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                int ll = 0;
                pmSetList = new int[1] { 0 };
                float f;
                try
                {
                    f = float.Parse(pmI.rString);
                    // The typed value is divided by FormatCoff and rounded to the nearest integer.
                    // For example, with FormatCoff 0.1, 2.5 becomes 25. A parse or conversion
                    // failure shows an error and sends nothing.
                    pmSetList[ll++] = Convert.ToInt32(f / tmpVlstrV.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入有效的参数值!", "错误提示");
                    return;
                }
                System.Threading.ParameterizedThreadStart TransmitDelegate = new System.Threading.ParameterizedThreadStart(TransmitterSnmp.me.setParam);
                System.Threading.Thread tf = new System.Threading.Thread(TransmitDelegate);
                tf.Start(SnmpEngine.cutTableVaribaleSingle(pmSetList, tmpVlstrV, row + 1));
            }
        }

        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            // Reloads every field from a fresh parameter lookup.
            myinit();
        }

        private void textBoxDriverCtl_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar tmpVlstrV = (VariableSnmpVar)textBoxDriverCtl.Tag;
            if (tmpVlstrV.CurrentVarBind == null)
                return;
            intBackInfo pmI = new intBackInfo();
            int temp;
            // Maps the shown label back to codes 1..4. Any unrecognised text, including an empty
            // box, starts the dialog at 4.
            if (textBoxDriverCtl.Text.Equals("预置自动"))
                temp = 1;
            else if (textBoxDriverCtl.Text.Equals("预置手动"))
                temp = 2;
            else if (textBoxDriverCtl.Text.Equals("客户自动"))
                temp = 3;
            else
                temp = 4;
            using (FVarValueOnOff ff = new FVarValueOnOff(pmI, temp, isAdmin, "预置自动", "预置手动", "客户自动", "客户手动"))
            {
                ff.ShowDialog(this);
            }
            if (FVarValueOnOff.isOked == 1)
            {
                int ll = 0;
                pmSetList = new int[1] { 0 };

                // The dialog index plus 1 is the drive-mode code. For example, ch1 = 2 sends 3,
                // which is shown as 客户自动.
                pmSetList[ll++] = pmI.ch1 + 1;
                System.Threading.ParameterizedThreadStart TransmitDelegate = new System.Threading.ParameterizedThreadStart(TransmitterSnmp.me.setParam);
                System.Threading.Thread tf = new System.Threading.Thread(TransmitDelegate);
                tf.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, tmpVlstrV));
            }
        }

    }
}
