/*
 * Shows one amplifier board's parameters and turns operator edits into SNMP set requests. The
 * constructor binds table columns and two text boxes to variables from the shared EDFASnmp.me
 * instance. Refreshes arrive either through paraMReflash, which hands the data to devDelegate1 on
 * the UI thread, or through fillView and myinit, which fill the three tables and then the
 * major-parameter boxes. Double-click handlers build a request with an SnmpEngine helper and run
 * EDFASnmp.me.setParam on a new thread, so the UI does not wait for the device.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.devBase;
using quarania.solviza.common;

using pduItfc;

namespace wos4000
{
    public partial class FEDFA : CompntDevBase
    {
        /// <summary>
        /// Type code compared with Variable.GetType(); a binding is read as an integer only when
        /// its variable reports this code, and otherwise its box is left unchanged.
        /// </summary>
        private const int SnmpIntegerType = 2;

        /// <summary>
        /// Raw integer values for one set request; each confirmed dialog replaces it with a new
        /// one-element array and passes it to a SnmpEngine cut helper.
        /// </summary>
        private int[] pmSetList;

        public FEDFA(WosBaseSnmp pWosBaseSnmp, LogSevr pLogSevr)
            : base(pWosBaseSnmp, pLogSevr)
        {
            // Must run first, because the tables and text boxes used below are created here.
            this.InitializeComponent();
            // Column 0 holds the row labels, so variable tags start at column 1; this table has
            // one variable column, matching refillTableData(1, 1, ...) in reFillTbParam.
            this.cTableInput.SetColumnHeaderVariableTagInfo(1, EDFASnmp.me.cTbInputVariables[0]);
            
            // Columns 1 to 3 take the first three laser variables, matching the 1..3 range used
            // when this table is refilled.
            this.cTableViewPump.SetColumnHeaderVariableTagInfo(1, EDFASnmp.me.cTbLaserVariables[0]);
            this.cTableViewPump.SetColumnHeaderVariableTagInfo(2, EDFASnmp.me.cTbLaserVariables[1]);
            this.cTableViewPump.SetColumnHeaderVariableTagInfo(3, EDFASnmp.me.cTbLaserVariables[2]);

            // Columns 1 and 2 carry the two output variables that cTableOut_GridCellDoubleClick
            // tells apart by column.
            this.cTableOut.SetColumnHeaderVariableTagInfo(1, EDFASnmp.me.cTbOutputVariables[0]);
            this.cTableOut.SetColumnHeaderVariableTagInfo(2, EDFASnmp.me.cTbOutputVariables[1]);
            
            //标记
            textBoxModel.Text = EDFASnmp.me.entPhysicalDescrIndex;
            // The Tag carries the variable that textBoxTemp_DoubleClick casts back to build its
            // set request.
            textBoxTemp.Tag = (VariableSnmpVar)EDFASnmp.me.paramHashTable["heCommonTemperature"];

            // Read back by textBoxDriverCtl_DoubleClick as the target of the on/off set.
            textBoxheOpAmpUnitOnOffControl.Tag = (VariableSnmpVar)EDFASnmp.me.paramHashTable["heOpAmpUnitOnOffControl"];
        }

        /// <summary>
        /// 初始化所有参数。
        /// </summary>
        private void myinit()   
        {
            CDeviceParam pm;
            try
            {
                // Both a thrown exception and a null result show the same error and leave the view
                // unchanged.
                pm = EDFASnmp.me.getPmWithModelNumber(BaseInfo.paramModel.EDFA_OPEN);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            if (null == pm)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            // Tables are filled before the major parameters, the same order fillView uses.
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }
        /// <summary>
        /// 表填充主要参数视图。
        /// </summary>
        /// <param name="pm"></param>
        private void reFillMjParam(CDeviceParam pm)
        {
            int idx = 0;
            // Only wos4000-typed parameters are shown; any other type leaves the boxes as they
            // were.
            if (pm.Type != SOLVIZATypes.wos4000)
            {
                return;
            }
            // Major parameters are read by position through idx: 0 is the serial number bytes, 1
            // the temperature, 2 the on/off control.
            ValtaRiaaram edfaPm = (ValtaRiaaram)pm;
            try
            {
                //  ----
                sbyte[] sn = edfaPm.majorParamInfo[idx].CurrentVarBind.Variable.ToBytes();
                this.textBoxSN.Text = this.getWosSN(sn);
                idx++;

                //  ---- textBoxTemp
                textBoxTemp.Text = edfaPm.majorParamInfo[idx].ToDispString(edfaPm.majorParamInfo[idx].CurrentVarBind);
                // Sub-variable 6 of the temperature supplies the integer that fillAlarmStatus uses
                // to mark textBoxTemp.
                if (edfaPm.majorParamInfo[idx].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType() == SnmpIntegerType)
                {
                    int alarmThreshold = edfaPm.majorParamInfo[idx].subVariableSnmpVarS[6].toInteger(edfaPm.majorParamInfo[idx].subVariableSnmpVarS[6].CurrentVarBind);
                    this.fillAlarmStatus(alarmThreshold, textBoxTemp);
                }
                idx++;//下一个参数
                //  ---- 开关控制插入：
                if (edfaPm.majorParamInfo[idx].CurrentVarBind.Variable.GetType() == SnmpIntegerType)
                {
                    int inte = edfaPm.majorParamInfo[idx].toInteger(edfaPm.majorParamInfo[idx].CurrentVarBind);//得到拿到的参数的值
                    // Codes 1, 2 and 3 map to 关, 开 and 无效; other codes keep the old text.
                    // textBoxDriverCtl_DoubleClick depends on these exact strings.
                    switch ((int)inte)
                    {
                    case 1: textBoxheOpAmpUnitOnOffControl.Text = "关"; break;
                    case 2: textBoxheOpAmpUnitOnOffControl.Text = "开"; break;
                    case 3: textBoxheOpAmpUnitOnOffControl.Text = "无效"; break;
                    default: break;
                    }
                }
            }
            catch (Exception)
            {
                // One message covers every failure in the block; boxes filled before the failure
                // keep their new text.
                MessageBox.Show("获取参数失败", "错误");
            }
        }
        /// <summary>
        /// 表填充表参数视图。
        /// </summary>
        /// <param name="pm"></param>
        private void reFillTbParam(CDeviceParam pm)
        {
            // Each refillTableData call gets the first and last variable column. Status marking is
            // applied to the input and output tables but not to the laser table, and row indexes
            // are added after the data.
            ValtaRiaaram edfaPm = (ValtaRiaaram)pm;
            this.cTableInput.refillTableData(1, 1, edfaPm.table0);
            this.cTableViewPump.refillTableData(1, 3, edfaPm.table1);
            this.cTableOut.refillTableData(1, 2, edfaPm.trapTable);

            this.refillTableStatus(edfaPm.table0, cTableInput, 1, 1);
            this.refillTableStatus(edfaPm.trapTable, cTableOut, 1, 2);
            
            this.addIndex(cTableInput);
            this.addIndex(cTableViewPump);
            this.addIndex(cTableOut);
        }
        /// <summary>
        /// 将表参量中激光器开关状态值进行读取并转换为字符！
        /// </summary>
        private void phraseLaserCTRLInTable()
        {
            int col = 6;                 //第7列就是激光器开关所在列
            int ctlvalue;
            foreach (ListViewItem itm in cTableViewPump.Items)
            {
                // Cells must hold numeric text; a cell already turned into 关 or 开 would make
                // Int32.Parse throw.
                ctlvalue = Int32.Parse(itm.SubItems[col].Text);
                switch (ctlvalue)
                {
                    case 1: itm.SubItems[col].Text = "关"; break;
                    case 2: itm.SubItems[col].Text = "开"; break;
                    case 3: itm.SubItems[col].Text = "无效"; break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// 设备管理软件在后台轮询数据，将监控到的数据及时更新到视图中. pm是包含Wos4000EdfaParam类型成员变量的CDeviceParam对象
        /// </summary>
        /// <param name="pm"></param>
        public override void paraMReflash(CDeviceParam pm,int tabIndex)
        {
            try
            {
                // Invoke runs devDelegate1 on the control's thread; the tabIndex argument is not
                // forwarded, 0 is always passed.
                this.Invoke(devDelegate1, pm, 0);            
                Console.WriteLine("刷新一次设备参数");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString() + "轮询设备参数失败", "获取失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void fillView(CDeviceParam pm,int tabIndex)
        {
            this.reFillTbParam(pm);
            this.reFillMjParam(pm);
        }

        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
        }

        //------ 主要参数设置 -------------    
        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
            // A null binding means no value has been polled yet, so there is nothing to edit.
            VariableSnmpVar svar = (VariableSnmpVar)this.textBoxTemp.Tag;
            if (null == svar.CurrentVarBind)
            {
                return;
            }
            // A null result aborts the set without sending anything.
            WosParamForSetInfo inputProcessResult = this.processTholdValueForSet(svar, this.textBoxTemp.Text);
            if (null == inputProcessResult)
            {
                return;
            }
            Thread setParamTask = new Thread(new ParameterizedThreadStart(EDFASnmp.me.setParam));
            // cutMajorVaribaleWithThold combines the processed input with the variable into the
            // object setParam receives.
            setParamTask.Start(SnmpEngine.cutMajorVaribaleWithThold(inputProcessResult, svar));
        }
        //------ 表参数设置 -------------    
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            // Null for cells with no variable tag, such as the label column.
            VariableSnmpVar svar = this.cTableInput.GetGridCellTag(col, row);
            if (null == svar)
            {
                return;
            }
            if (null == svar.CurrentVarBind)
            {
                return;
            }
            // ListView rows are zero-based while the device table index starts at 1, so row 0 is
            // sent as index 1.
            WosParamForSetInfo inputProcessResult = this.processTholdValueTableForSet(svar, subitem.Text, (row+1));    //行号+1
            if (null == inputProcessResult)
            {
                return;
            }
            Thread setParamTask = new Thread(new ParameterizedThreadStart(EDFASnmp.me.setParam));
            setParamTask.Start(SnmpEngine.cutTableVaribaleWithShold(inputProcessResult,svar,row+1));  
        }
        /// <summary>
        /// 恢复表格参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            this.myinit();
        }

        private void textBoxDriverCtl_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar svar = (VariableSnmpVar)this.textBoxheOpAmpUnitOnOffControl.Tag;
            if (null == svar.CurrentVarBind)
            {
                return;
            }

            //调用FVarValueOnOff对话框
            intBackInfo inputValueProcessSuper = new intBackInfo();     //内容传递类，用来存储输入值处理结果
            // The current text selects the dialog's starting code: 关 gives 1, 开 gives 2; any other
            // text, such as 无效 or empty, returns without a dialog.
            int ctrlcode  = 0;
            if (this.textBoxheOpAmpUnitOnOffControl.Text.Equals("关"))
            {
                ctrlcode = 1;
            }
            else if (this.textBoxheOpAmpUnitOnOffControl.Text.Equals("开"))
            {
                ctrlcode = 2;
            }
            else{
                return;
            }
            // The dialog receives the current code, the admin flag and the two option labels, and
            // writes the chosen option index into inputValueProcessSuper.ch1.
            using (FVarValueOnOff fd = new FVarValueOnOff(inputValueProcessSuper, ctrlcode, this.isAdmin ,"关","开"))   //型号控制时有n+2种内容，即n+2个备选项
            {
                fd.ShowDialog(this);
            }
            //FVarValueOnOff不修改inputValueProcessSuper中Text____Text的内容，一定为字符描述值
            if (1 == FVarValueOnOff.isOked)
            {
                //设置该位置控制为的内容
                int i = 0;
                this.pmSetList = new int[1];                  //只有一个控制动作对应于一对index和setvalue
                this.pmSetList[0] = 0;
                // ch1 is zero-based, so choosing the first option (关, index 0) sends 1, matching
                // the codes shown in reFillMjParam.
                this.pmSetList[i++] = inputValueProcessSuper.ch1 +1; //设备是从1开始标号。 
                Thread setParamTask = new Thread(new ParameterizedThreadStart(EDFASnmp.me.setParam));
                setParamTask.Start(SnmpEngine.cutMajorVaribaleSingle(this.pmSetList, svar));
            }
        }

        private void cTableOut_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar svar = this.cTableOut.GetGridCellTag(col, row);
            if (null == svar)
            {
                return;
            }
            if (null == svar.CurrentVarBind)
            {
                return;
            }
            // Column 1 is the output setting; the dialog gets the cell text before the first 'd',
            // so 12.5dBm becomes 12.5.
            if (col == 1)    //第2列为输出
            {
                intBackInfo inputValueProcessSuper = new intBackInfo();     //内容传递类，用来存储输入值处理结果
                using (FVarValue fd = new FVarValue(inputValueProcessSuper,subitem.Text.Substring(0,subitem.Text.IndexOf('d')),this.isAdmin))
                {
                    fd.ShowDialog(this);
                }
                // isOked is a static field of the dialog class, so it is read after the dialog has
                // been disposed.
                if (1 == FVarValue.isOked)
                {
                    int i = 0;
                    this.pmSetList = new int[1];                  //只有一个控制动作对应于一对index和setvalue
                    this.pmSetList[0] = 0;
                    try
                    {
                        float  outvalue = float.Parse(inputValueProcessSuper.rString);
                        // The entered value is divided by FormatCoff and rounded to an integer;
                        // with FormatCoff 0.1, 12.5 becomes 125.
                        this.pmSetList[i++] = Convert.ToInt32(outvalue / svar.VarInfo.FormatCoff);
                    }
                    catch (Exception)
                    {
                        // A value that cannot be parsed or converted shows this message and sends
                        // nothing.
                        MessageBox.Show("请输入有效的参数值!", "错误提示");
                        return;
                    }
                    Thread setParamTask = new Thread(new ParameterizedThreadStart(EDFASnmp.me.setParam));
                    setParamTask.Start(SnmpEngine.cutTableVaribaleSingle(this.pmSetList, svar, row + 1));
                }
            }
            else if (col == 2)
            {
                // Column 2 uses the threshold path, the same one the input table uses.
                WosParamForSetInfo inputProcessResult = this.processTholdValueTableForSet(svar, subitem.Text, (row + 1));    //行号+1
                if (null == inputProcessResult)
                {
                    return;
                }
                Thread setParamTask = new Thread(new ParameterizedThreadStart(EDFASnmp.me.setParam));
                setParamTask.Start(SnmpEngine.cutTableVaribaleWithShold(inputProcessResult, svar, row + 1));
            }
        }

    }
}
