/*
 * Displays one device's SNMP parameters in a user control: header text boxes, three parameter
 * tables (power output, input, pump) and an optional channel-switch group. The constructor
 * attaches variable descriptors from EDFA_1U_SCTESnmp.me to table columns and text-box Tags.
 * Refreshes arrive through paraMReflash, which marshals onto the UI thread; fillView refills the
 * tables, then the header fields, and marks the device online. showException marks it offline and
 * clears part of the view. The double-click handlers read the bound descriptor back and send SNMP
 * SETs, several of them on a new background thread so the UI does not wait on the network.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using outher;
using quarania.solviza.trap;

namespace fentaRia
{
    public partial class FEDFA_1USCTE : CompntDevBase, IExceptioner
    {
        private EEDFA_LogoVer typ;
        #region 构造
        /// <summary>
        /// Binds every editable control to the SNMP variable it represents. The double-click
        /// handlers below read those bindings back instead of looking variables up again.
        /// </summary>
        public FEDFA_1USCTE(WosBaseSnmp pWosBaseSnmp, ILogSevr pLogSevr, EEDFA_LogoVer pType)
            : base(pWosBaseSnmp,pLogSevr,SOLVIZATypes.EquipEDFA_1U)
        {
          
            // Must run first, because every line below dereferences controls that stay null until
            // InitializeComponent creates them.
            InitializeComponent();

            //Add Event:
            DCTable.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(DCTable_GridCellDoubleClick);
            #region 初始化变量..vars init
                // Column 0 of the input table gets no variable, so GetGridCellTag returns null
                // there and the double-click handler ignores it. Columns 1 and 2 map to
                // cTbInputVariables[0] and [1]. The returned cTbVar is overwritten without use.
                VarSnmpVar cTbVar = cTableInput.SetColumnHeaderVariableTagInfo(1, EDFA_1U_SCTESnmp.me.cTbInputVariables[0]);//变量初始化
            cTbVar = cTableInput.SetColumnHeaderVariableTagInfo(2, EDFA_1U_SCTESnmp.me.cTbInputVariables[1]);

            // The pump table is bound the same way: columns 1 to 4 take cTbPumpVariables[0] to
            // [3], and column 0 stays unbound.
            cTbVar = cTableViewPump.SetColumnHeaderVariableTagInfo(1, EDFA_1U_SCTESnmp.me.cTbPumpVariables[0]);
            cTbVar = cTableViewPump.SetColumnHeaderVariableTagInfo(2, EDFA_1U_SCTESnmp.me.cTbPumpVariables[1]);
            cTbVar = cTableViewPump.SetColumnHeaderVariableTagInfo(3, EDFA_1U_SCTESnmp.me.cTbPumpVariables[2]);
            cTbVar = cTableViewPump.SetColumnHeaderVariableTagInfo(4, EDFA_1U_SCTESnmp.me.cTbPumpVariables[3]);

            // DCTable is bound from column 0, and each returned column variable copies ToValueMode
            // from its source so displayed values convert the same way.
            // DCTable_GridCellDoubleClick still refuses edits in column 0.
            cTbVar = DCTable.SetColumnHeaderVariableTagInfo(0, EDFA_1U_SCTESnmp.me.DCVariables[0]);
            cTbVar.ToValueMode = EDFA_1U_SCTESnmp.me.DCVariables[0].ToValueMode;

            cTbVar = DCTable.SetColumnHeaderVariableTagInfo(1, EDFA_1U_SCTESnmp.me.DCVariables[1]);
            cTbVar.ToValueMode = EDFA_1U_SCTESnmp.me.DCVariables[1].ToValueMode;
            textBoxhemd.Tag = (VarSnmpVar)EDFA_1U_SCTESnmp.me.pmsHashTb["hemd"];

            // Indices 4 and 5 are the same positions reFillMjParam reads for the trap boxes
            // (description, hemd, SN, MAC, trap 1, trap 2).
            textBoxTrap1.Tag = EDFA_1U_SCTESnmp.me.mjVariables[4];
            textBoxTrap2.Tag = EDFA_1U_SCTESnmp.me.mjVariables[5];
            //=====转换模式不会用作设置
            textBoxheOpRxUnitSwitchMode.Tag = EDFA_1U_SCTESnmp.me.switchVariables[0];
            // switchVariables 0 to 3 follow the order reFillMjParam reads majorVars22: mode,
            // current channel, threshold, B-input power.
            textBoxheOpRxUnitCurChan.Tag = EDFA_1U_SCTESnmp.me.switchVariables[1];
            textBoxheOpRxUnitoOpticalThreshold.Tag = EDFA_1U_SCTESnmp.me.switchVariables[2];
            //====
            textBox1.Tag = EDFA_1U_SCTESnmp.me.switchVariables[3];

            // Both trap boxes share one handler, which takes the descriptor from the sender's Tag,
            // so each box writes its own address.
            textBoxTrap1.DoubleClick += new EventHandler(textBoxTrap1_DoubleClick);
            textBoxTrap2.DoubleClick += new EventHandler(textBoxTrap1_DoubleClick); 
            #endregion

            //设置页面显示项目是否开关切换
            this.typ = pType;
            // The designer hides the switch group. The same flag also gates the majorVars22 fill
            // in reFillMjParam, so the group shows and fills only for models that have a switch.
            if (EDFA_1U_SCTESnmp.me.isWithSwitch)
            {
                groupBox1.Visible = true;
            }
            // Runs after InitializeComponent has set the Chinese texts, which appendEn translates
            // or replaces.
            if (ClsLanguageExmp.isEn)
            { appendEn(); }
        }
        #endregion

        #region 序列化
      
        #region 方法..init all
        /// <summary>
        /// 序列化初始化,为从脚本读入参数做好准备
        /// </summary>
        private void myinit()
        {
            //初始化表格..全刷下来
            BaseParam pm = null;
            // Any exception or a null result prints a message and returns, leaving the tables as
            // they were.
            try
            {
                pm = EDFA_1U_SCTESnmp.me.getPmWithModelNumber(ParamModel.pmSpectrum);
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
            // Only the tables are refreshed here; the header text boxes are not touched.
            this.reFillTbParam(pm);
        }
        #endregion

        #region 显示栏
        /// <summary>
        /// Fills the header boxes by position: majorVars 0 to 5, then majorVars22 0 to 3 when the
        /// switch is present.
        /// </summary>
        private void reFillMjParam(BaseParam pm)
        {
            int index = 0;
            // Header fields are filled only when the param Type is wos4000, the type of the DevParams
            // that EDFA_1U_SCTESnmp returns. Any other type
            // leaves them unchanged.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                //刷新主页信息栏
                DevParams mj = (DevParams)pm;
                try
                {
                    // The first three fields advance index after the statement; the next three
                    // advance it inside the argument.
                    textBoxdiscr.Text = mj.majorVars[index].ToDispString(mj.majorVars[index].CurrentVarBind);index++;

                    textBoxhemd.Text = mj.majorVars[index].ToDispString(mj.majorVars[index].CurrentVarBind); index++;
                 
                    textBoxSN.Text = mj.majorVars[index].ToDispString(mj.majorVars[index].CurrentVarBind); index++;
                    // C# evaluates left to right, so with index 3 the receiver and the argument
                    // both read element 3, and index becomes 4 only afterwards. Receiver and
                    // argument therefore refer to the same variable.
                    textBoxmacc.Text = mj.majorVars[index].ToDispString(mj.majorVars[index++].CurrentVarBind);
                    textBoxTrap1.Text = mj.majorVars[index].ToDispString(mj.majorVars[index++].CurrentVarBind);
                    textBoxTrap2.Text = mj.majorVars[index].ToDispString(mj.majorVars[index++].CurrentVarBind);
                    if (EDFA_1U_SCTESnmp.me.isWithSwitch)
                    {
                        // majorVars22 is a separate array, so counting restarts at 0.
                        index = 0;

                        // Only an INTEGER binding is mapped through SwitchModeItems; any other
                        // type leaves the box text unchanged.
                        if (mj.majorVars22[index].CurrentVarBind.Variable.GetType() == SnmpAPI.INTEGER)
                        {
                            int tempValue = mj.majorVars22[index].toInteger(mj.majorVars22[index].CurrentVarBind);
                            textBoxheOpRxUnitSwitchMode.Text = (string)EDFA_1U_SCTESnmp.me.SwitchModeItems[tempValue];
                            //如果是手动转换方式,就允许可用
                            textBoxheOpRxUnitCurChan.Enabled = textBoxheOpRxUnitSwitchMode.Text.Equals(ClsLanguageExmp.commonGet("手动"));
                        }
                        // index advances outside the if, so a skipped slot still moves the next
                        // read to the right element.
                        index++;
                        if (mj.majorVars22[index].CurrentVarBind.Variable.GetType() == SnmpAPI.INTEGER)
                        {
                            int tempValue = mj.majorVars22[index].toInteger(mj.majorVars22[index].CurrentVarBind);
                            textBoxheOpRxUnitCurChan.Text = (string)EDFA_1U_SCTESnmp.me.CurrentChanItems[tempValue];
                        }
                        index++;
                        // Threshold is slot 2 and B-channel input power is slot 3, both shown with
                        // the variable's own display format.
                        textBoxheOpRxUnitoOpticalThreshold.Text = mj.majorVars22[index].ToDispString(mj.majorVars22[index].CurrentVarBind); index++;
                        textBox1.Text = mj.majorVars22[index].ToDispString(mj.majorVars22[index].CurrentVarBind);

                    }
                }
                catch (Exception)
                {
                    // A failure part-way through leaves the boxes filled before it updated and the
                    // later ones showing old values.
                    Console.WriteLine("Failed to get data!");
                }

            }

        }
        #endregion

        #region 表格栏
        /// <summary>
        /// Casts to DevParams without checking Type. table2 feeds the DC table, table0 the input
        /// table and table1 the pump table.
        /// </summary>
        private void reFillTbParam(BaseParam pm)
        {
            //刷新表格
            DevParams ptb = (DevParams)pm;
           
            this.DCTable.refillTableData(0, 1, ptb.table2);
           
            this.cTableInput.refillTableData(1, ptb.table0);
            this.cTableViewPump.refillTableData(1, ptb.table1);

            ////显示为灰色..yes...
            base.refillTableStatus(ptb.table2, DCTable, 1, 1);
            // The second number passed is 1, 2 and 4 for the three tables; the last two equal the
            // number of variable columns the constructor bound for the input and pump tables.
            base.refillTableStatus(ptb.table0, cTableInput, 2, 1);
            base.refillTableStatus(ptb.table1, cTableViewPump, 4, 1);  
        

            // After status colouring, any subitem left green is reset to white in all three
            // tables; other colours stay as marked.
            foreach (ListViewItem item in this.DCTable.Items)
            {
                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                {
                    if (sub.BackColor == Color.Green)
                    {
                        sub.BackColor = Color.White;
                    }
                }
            }

            foreach (ListViewItem item in this.cTableInput.Items)
            {
                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                {
                    if (sub.BackColor == Color.Green)
                    {
                        sub.BackColor = Color.White;
                    }
                }
            }
            foreach (ListViewItem item in this.cTableViewPump.Items)
            {
                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                {
                    if (sub.BackColor == Color.Green)
                    {
                        sub.BackColor = Color.White;
                    }
                }
            }


            //添加索引
            base.addIndexUNTABLE(this.cTableInput);
            // The index column is added to the input and pump tables only, not to DCTable.
            base.addIndexUNTABLE(this.cTableViewPump);

        }
        #region 针对不同格子自定义的显示
        //激光器控制使能
        private void phraseLaserCTRLInTable()
        {
            int k, col = 6;//laser ctrl..
            //激光器表格
            foreach (ListViewItem var in this.cTableViewPump.Items)
            {
                k = Int32.Parse(var.SubItems[col].Text);
                switch (k)
                {
                    case 1:
                        var.SubItems[col].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:
                        var.SubItems[col].Text = ClsLanguageExmp.commonGet("开");
                        break;
                    case 3:
                        var.SubItems[col].Text = ClsLanguageExmp.commonGet("无效");
                        break;

                }
            }
        }
        #endregion
        #endregion

        #region 全刷
        /// <summary>
        /// tabIndex is ignored and 0 is passed on. Invoke runs devDelegate1 on the UI thread and
        /// blocks until it finishes. Any exception, such as Invoke on a disposed control, is
        /// swallowed.
        /// </summary>
        public override void paraMReflash(BaseParam pm, int tabIndex)
        {
            try
            {
                runTimeParamTask d = devDelegate1;
                this.Invoke(d, pm, 0);//thold
                Console.WriteLine("刷新一次设备参数");
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Tables are filled before the header. Reaching here is what turns the status label green
        /// with the online text.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex)
        {
            reFillTbParam(pm);
            reFillMjParam(pm);
            labelExtraInfo.BackColor = Color.Green;//在线了吗?
            labelExtraInfo.Text = ClsLanguageExmp.isEn? "Online":"设备在线";
        }
        #endregion
        #endregion

        #region evts

        #region 双击测试
        /// <summary>
        /// A null tag means an unbound column (column 0), so the double-click does nothing.
        /// Otherwise the generic threshold setter handles the row.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar v = (VarSnmpVar)cTableViewPump.GetGridCellTag(col, row);

            if (v == null) { return; }
            base.setTholdTableValue(subitem.Text, v, row);
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ignores unbound columns, variables with no current binding and empty cells. Column 1
        /// sends a combined SET; other columns use the generic setter.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            
            VarSnmpVar v = (VarSnmpVar)cTableInput.GetGridCellTag(col, row);
            if (v == null) { return; }
            if (v.CurrentVarBind == null) { return; }
            if (subitem.Text.Equals(string.Empty)) return;

            if (col == 1)//使能
            {
                if (v.CurrentVarBind == null) { return; }
                    // SNMP table rows are 1-based, so grid row 0 is written with index suffix
                    // ".1". A null result means the value was rejected or the edit cancelled.
                    WosParamForSetInfo inf = base.processTholdValueTableForSet(v, subitem.Text, row + 1);
                    if (inf == null) return;
                    ParameterizedThreadStart pts = new ParameterizedThreadStart(base.basicSnmp.setParam);
                    Thread th = new Thread(pts);
                    int index = row + 1;
                    List<SnmpVarBind> myList = new List<SnmpVarBind>();

                    // Sub-variables 2 to 4 are added with inf.pmSetList[i] when bound;
                    // sub-variable 5 is always added as a one-byte string from inf.sByte. For row
                    // 0 each OID is its MIB OID plus ".1".
                    for (int i = 2; i < 5; i++)
                    {
                        if (v.subSnmpVarS[i].CurrentVarBind != null)
                        {
                            myList.Add(new SnmpVarBind(new SnmpOID(v.subSnmpVarS[i].MibDefinedOid + "." + index.ToString()), new SnmpInt(inf.pmSetList[i])));
                        }
                    }
                    myList.Add(new SnmpVarBind(new SnmpOID(v.subSnmpVarS[5].MibDefinedOid + "." + index.ToString()),
                        new SnmpString(new sbyte[] { inf.sByte })));
                    // setParam receives the list as its object argument on the new thread, so the
                    // UI stays responsive during the write.
                    th.Start(myList);
                

            }
            else
            {
                base.setTholdTableValue(subitem.Text, v, row);
            }
            
        }
       #endregion

        //刷新参数按钮
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            // The Restore button is hidden by the designer; when it is shown, it refills only the
            // tables.
            myinit();
        }

        private void textBoxDriverCtl_DoubleClick(object sender, EventArgs e)
        {

        }

        private void tbxATT_DoubleClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only the output-voltage column of DCTable is editable. Column 0, empty cells and cells
        /// of any other variable are ignored.
        /// </summary>
        private void DCTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VarSnmpVar v = (VarSnmpVar)DCTable.GetGridCellTag(col, row);

            if (v == null) { return; }
            if (subitem.Text.Equals(string.Empty)) return;
            if (col == 0) return;

            if (v.VarInfo.ParamMibLabel.Equals("hePsOutputVoltage"))
                base.setTholdTableValue(subitem.Text, v, row);
        }

        /// <summary>
        /// Mixes dictionary lookups through viewGet with fixed English strings. The loops translate
        /// every column header of the three tables.
        /// </summary>
        private void appendEn()
        {
            label1.Text = "Description";
            label6.Text = ClsLanguageExmp.viewGet(label6.Text); 
            label3.Text = ClsLanguageExmp.viewGet(label3.Text);
            label5.Text = ClsLanguageExmp.viewGet(label5.Text);
            label4.Text = ClsLanguageExmp.viewGet(label4.Text);
            label8.Text = ClsLanguageExmp.viewGet(label8.Text);



            labelTpaddr1.Text = ClsLanguageExmp.viewGet(labelTpaddr1.Text);
            labelTpaddr1.Text = "Trap address 1";
            labelTbaddr2.Text = "Trap address 2";
            label7.Text = "B-input power";
            for (int j = 0; j < DCTable.Columns.Count; j++)
            {
                DCTable.Columns[j].Text = ClsLanguageExmp.viewGet(DCTable.Columns[j].Text);
            }
            for (int j = 0; j < cTableInput.Columns.Count; j++)
            {
                cTableInput.Columns[j].Text = ClsLanguageExmp.viewGet(cTableInput.Columns[j].Text);
            }
            for (int j = 0; j < cTableViewPump.Columns.Count; j++)
            {
                cTableViewPump.Columns[j].Text = ClsLanguageExmp.viewGet(cTableViewPump.Columns[j].Text);
            }
        }
        #endregion

        #region 网管接口

        #region 当设备掉线

        /// <summary>
        /// Declared with new, so a call through a CompntDevBase reference reaches the base version.
        /// Because this class lists IExceptioner itself, calls through that interface map to this
        /// method.
        /// </summary>
        public new void showException(Exception ex)
        {
            labelExtraInfo.BackColor = Color.Yellow;
            labelExtraInfo.Text = ClsLanguageExmp.isEn ? "Device offline" : "设备掉线";
            // The MAC, trap and switch boxes are not cleared and keep their last values.
            this.textBoxSN.Text = string.Empty;
            this.textBoxhemd.Text = string.Empty;
            this.textBoxdiscr.Text = string.Empty;

            this.DCTable.Items.Clear();
           
            this.cTableInput.Items.Clear();
            this.cTableViewPump.Items.Clear();

        }
        #endregion



        /// <summary>
        /// The choice is offered from SwitchModeItems, the same list reFillMjParam uses to show the
        /// mode.
        /// </summary>
        private void textBoxheOpRxUnitSwitchMode_DoubleClick(object sender, EventArgs e)
        {
            //开关设置
            VarSnmpVar v = (VarSnmpVar)textBoxheOpRxUnitSwitchMode.Tag;
            if (v.CurrentVarBind == null) { return; }
            var items = EDFA_1U_SCTESnmp.me.SwitchModeItems;
            base.setONOFFValue(textBoxheOpRxUnitSwitchMode.Text, v, items, 0);

        }

        private void textBoxheOpRxUnitoOpticalThreshold_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar v = (VarSnmpVar)textBoxheOpRxUnitoOpticalThreshold.Tag;
            if (v.CurrentVarBind == null) return;
            IntBackInfo back = new IntBackInfo();
            back.rString1 = "  [-10，12]dBm";
            // Takes the text before the first 'd', so "5.0dBm" becomes "5.0". The range string is
            // what the setter shows to the user.
            base.setDBValue(textBoxheOpRxUnitoOpticalThreshold.Text.Substring(0, textBoxheOpRxUnitoOpticalThreshold.Text.IndexOf('d'))
                , v, back.rString1);
        }

        /// <summary>
        /// B-channel input power is written through the generic threshold setter using the box's
        /// bound variable.
        /// </summary>
        private void textBox1_DoubleClick(object sender, EventArgs e)
        {
            VarSnmpVar v = (VarSnmpVar)textBox1.Tag;
            if (v.CurrentVarBind == null) return;

            base.setTholdValue(textBox1.Text, v);
        }

        private void labelExtraInfo_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void textBoxSN_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by both trap boxes. It opens the value dialog and continues only when the static
        /// FVarValue.isOked is 1 after it closes.
        /// </summary>
        private void textBoxTrap1_DoubleClick(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            VarSnmpVar v = (VarSnmpVar)tb.Tag;
            if (v.CurrentVarBind == null) return;
            IntBackInfo back = new IntBackInfo();

            using (FVarValue f = new FVarValue(back, tb.Text, base.isAdmin))
            {
                f.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            try
            {

                // IPAddress.Parse throws FormatException on malformed text, and the catch turns
                // that into an invalid-IP message. The four address bytes are sent through
                // EDFA_1U_SCTESnmp.me.setParam on a new thread.
                System.Net.IPAddress address = System.Net.IPAddress.Parse(back.rString);
                sbyte[] sb = new sbyte[4];
                sb = NetDataProcess.ParseIPAddress(address.ToString());
                SnmpVarBind tmpVb = new SnmpVarBind(v.FullSnmpOid, new SnmpIpAddress(sb));

                List<SnmpVarBind> vbs = new List<SnmpVarBind>();
                vbs.Add(tmpVb);
                ParameterizedThreadStart pts = new ParameterizedThreadStart(EDFA_1U_SCTESnmp.me.setParam);
                Thread trd = new Thread(pts);

                trd.Start(vbs);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(ClsLanguageExmp.commonGet("无效IP"), "Error");
            }
        }

        /// <summary>
        /// Offers CurrentChanItems; reFillMjParam enables this box only when the switch mode reads
        /// as manual.
        /// </summary>
        private void textBoxheOpRxUnitCurChan_DoubleClick(object sender, EventArgs e)
        {
            //开关设置
            VarSnmpVar v = (VarSnmpVar)textBoxheOpRxUnitCurChan.Tag;
            if (v.CurrentVarBind == null) { return; }
            var items = EDFA_1U_SCTESnmp.me.CurrentChanItems;
            base.setONOFFValue(textBoxheOpRxUnitCurChan.Text, v, items, 0);
        }
        #endregion



     
    }
}
