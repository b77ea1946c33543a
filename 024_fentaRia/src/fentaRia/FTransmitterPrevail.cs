/*
 * A WinForms panel that shows a transmitter's SNMP parameters and edits them. The constructor
 * binds the input and laser table columns, and the temperature and channel boxes, to variables
 * from TransmitterSnmpPrevail.me. A poll arrives in paraMReflash and is marshalled onto the UI
 * thread through Invoke. fillView, like myinit after it fetches data itself, calls reFillTbParam
 * and then reFillMjParam. Double-clicks on table cells or on the channel box open edit dialogs,
 * and a confirmed channel value is sent by setParam on a new thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.db;
using System.Threading;
using pduItfc;


namespace fentaRia
{
    public class FTransmitterPrevail : CompntDevBase
    {
        private bool isPro = false;

        /// <summary>
        /// Holds the values for one set request; tbxChanel_DoubleClick rebuilds it as a one-element
        /// array on each accepted edit.
        /// </summary>
        private int[] pmSetList;

        private IContainer components;

        private Label label1;

        private Label label2;

        private Label label6;

        private TextBox textBoxModel;

        private TextBox textBoxSN;

        private TextBox textBoxTemp;

        private CompntParamTable cTableViewPump;

        private ColumnHeader columnHeader1;

        private ColumnHeader heOpTxLaserBiasCurrent;

        private ColumnHeader heOpTxLaserTECCurrent;

        private ColumnHeader heOpTxLaserTemp;

        private ColumnHeader heOpTxLaserOutputPower;

        private ColumnHeader heOpTxLaserWavelength;

        private CompntParamTable inputTable;

        private ColumnHeader columnHeader10;

        private Button btn_restoreParam;

        private ColumnHeader columnHeader11;

        private ColumnHeader columnHeader13;

        private ColumnHeader columnHeader16;

        private ColumnHeader heOpTxLaserOnOffControl;
        private TextBox tbxChanel;
        private Label label7;
        private ColumnHeader columnHeader2;

        public FTransmitterPrevail(WosBaseSnmp pWosBaseSnmp, LogSevr pLogSevr, bool isPro)
            : base(pWosBaseSnmp, pLogSevr, DevGroupTabPage.wosOpTransmitter)
		{
            InitializeComponent();

            // Variable tags start at column 1, so the first designer column of each table has no
            // variable behind it.
            for (int i = 0; i < TransmitterSnmpPrevail.me.cTbInputVariables.Length; ++i)
            {
                inputTable.SetColumnHeaderVariableTagInfo(i + 1, TransmitterSnmpPrevail.me.cTbInputVariables[i]);
                inputTable.Columns[i].Width = 130;
            }
            for (int i = 0; i < TransmitterSnmpPrevail.me.cTbOutputVariables.Length; ++i)
            {
                cTableViewPump.SetColumnHeaderVariableTagInfo(i + 1, TransmitterSnmpPrevail.me.cTbOutputVariables[i]);
                cTableViewPump.Columns[i].Width = 130;
            }
            this.textBoxModel.Text = TransmitterSnmpPrevail.me.entPhysicalDescrIndex;
            this.textBoxTemp.Tag = (VariableSnmpVar)TransmitterSnmpPrevail.me.paramHashTable["heCommonTemperature"];
            // The Tag keeps the variable so that tbxChanel_DoubleClick can cast it back and send a
            // new value for it.
            tbxChanel.Tag = (VariableSnmpVar)TransmitterSnmpPrevail.me.paramHashTable["heOpTxUnitChannelNo"];
            this.isPro = isPro;
            // This runs after InitializeComponent has set the designer texts, because appendEn
            // translates whatever text is already on the labels and columns.
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }
        }
         
        /// <summary>
        /// Fetches a fresh parameter block and redraws both tables and the text boxes. A thrown
        /// exception and a null result show the same message, and the view is left unchanged in
        /// both cases.
        /// </summary>
        private void myinit()
        {
            CDeviceParam pm;
            try
            {
                pm = TransmitterSnmpPrevail.me.getPmWithModelNumber(BaseInfo.paramModel.TransmitterPrevail);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to get Parameters!","Error");
                return;
            }            
            if (pm == null)
            { 
                MessageBox.Show("Failed to get Parameters!","Error");
                return;
            }

            reFillTbParam(pm);
            reFillMjParam(pm);
         
        }

        /// <summary>
        /// Reads majorParamInfo by position: entry 0 is the serial bytes, entry 1 the temperature
        /// and entry 2 the channel. Any exception shows one message, and fields already written
        /// before the failure keep their new values.
        /// </summary>
        private void reFillMjParam(CDeviceParam pm)
        {
            int index = 0;
            // For any other device type the serial, temperature and channel boxes are left as they
            // were.
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                ValtaRiaaram param = (ValtaRiaaram)pm;
                try
                {
                    sbyte[] test1 = param.majorParamInfo[index].CurrentVarBind.Variable.ToBytes();
                    this.textBoxSN.Text = getWosSN(test1);
                    ++index;
                    this.textBoxTemp.Text = param.majorParamInfo[index].ToDispString(param.majorParamInfo[index].CurrentVarBind); 
                    ++index;

                    tbxChanel.Text = param.majorParamInfo[index].ToDispString(param.majorParamInfo[index].CurrentVarBind);
                    // The alarm colour of textBoxTemp comes from sub-variable 6 of entry 1, the
                    // temperature, and only when its variable type code is 2.
                    if (param.majorParamInfo[1].subVariableSnmpVarS[6].CurrentVarBind.Variable.GetType() == 2)
                    {
                        // The integer value is passed to fillAlarmStatus together with
                        // textBoxTemp.
                        int ifault = param.majorParamInfo[1].subVariableSnmpVarS[6].toInteger(param.majorParamInfo[1].subVariableSnmpVarS[6].CurrentVarBind);
                        fillAlarmStatus(ifault, this.textBoxTemp);
                    }
                    ++index;

                    ++index;
                }
                catch (Exception)
                {
                    MessageBox.Show("Failed to get Parameters!", "Error");
                }
            }
        }

        /// <summary>
        /// The phrase methods int.Parse the raw numbers that refillTableData writes, so they must
        /// run after it. A second phrase pass on the same rows would meet text such as "MGC" and
        /// throw.
        /// </summary>
        private void reFillTbParam(CDeviceParam pm)
        {
            ValtaRiaaram pmblk = (ValtaRiaaram)pm;
            inputTable.refillTableData(1, pmblk.table0);
            cTableViewPump.refillTableData(1, pmblk.table1);
            refillTableStatus(pmblk.table1, cTableViewPump, 4, 1);

            refillTableStatus(pmblk.table0, inputTable, 1, 2);
            phraseInputTable();

            phraseLaserCTRLInTable();
            addIndexUNTABLE(inputTable);
            addIndexUNTABLE(cTableViewPump);
        }

        /// <summary>
        /// Column 6 is heOpTxLaserOnOffControl. Codes 1, 2 and 3 become localized text, for example
        /// a cell "2" becomes commonGet("开"), and any other number stays as digits. Text that is
        /// not a number makes int.Parse throw out to the caller.
        /// </summary>
        private void phraseLaserCTRLInTable()
        {
            int iRFport = 6;
            int iCtrlMode;
            foreach (ListViewItem lvi in cTableViewPump.Items)
            {
                iCtrlMode = int.Parse(lvi.SubItems[iRFport].Text);
                switch (iCtrlMode)
                {
                    case 1:
                        lvi.SubItems[iRFport].Text = ClsLanguageExmp.commonGet("关");
                        break;
                    case 2:
                        lvi.SubItems[iRFport].Text = ClsLanguageExmp.commonGet("开");
                        break;
                    case 3:
                        lvi.SubItems[iRFport].Text = ClsLanguageExmp.commonGet("无效");
                        break;
                }
            }
        }

        /// <summary>
        /// Column 1 is the RF control mode. Here 1 becomes "MGC", 2 becomes "AGC", and any other
        /// code is left unchanged.
        /// </summary>
        private void phraseInputTable()
        {
            int iRFport = 1;
            int iCtrlMode;
            foreach (ListViewItem lvi in inputTable.Items)
            {
                iCtrlMode = int.Parse(lvi.SubItems[iRFport].Text);
                switch (iCtrlMode)
                {
                    case 1:
                        lvi.SubItems[iRFport].Text = ("MGC");
                        break;
                    case 2:
                        lvi.SubItems[iRFport].Text = ("AGC");
                        break;
                }
            }
        }

         /// <summary>
         /// The tabIndex argument is not used, and 0 is always passed on. Invoke waits until the
         /// delegate has finished on the UI thread. Any exception, including one raised inside the
         /// delegate, is only written to the console.
         /// </summary>
         public override void paraMReflash(CDeviceParam pm, int tabIndex)
        { 
            try
            {
                Invoke(devDelegate1, new object[]
                {
                    pm,
                    0

                });
            }
            catch (Exception e)
            {

                Console.WriteLine(e.ToString() + "轮询设备参数失败");
            }
        }

       
        /// <summary>
        /// Does the same two steps as myinit, but uses the parameter block it is given instead of
        /// fetching one.
        /// </summary>
        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            reFillTbParam(pm);
            reFillMjParam(pm);
        }

        /// <summary>
        /// An untagged cell and the wavelength column do nothing. The on/off column offers two
        /// choices, in the same order as codes 1 and 2 in phraseLaserCTRLInTable. Every other
        /// column goes to setTholdTableValue.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)       
        {
            VariableSnmpVar variableSnmpVar = cTableViewPump.GetGridCellTag(col, row);

            if (variableSnmpVar == null)
            {
                return;
            }
            if (variableSnmpVar.VarInfo.ParamMibLabel.Equals("heOpTxLaserWavelength"))
            {
                return;
            }
            if (variableSnmpVar.VarInfo.ParamMibLabel.Equals("heOpTxLaserOnOffControl"))
            {
                Object[] args = new object[] { ClsLanguageExmp.commonGet("关"), ClsLanguageExmp.commonGet("开") };
                setONOFFValueTable(subitem.Text, variableSnmpVar, args, row);
            }
            else
            {
                setTholdTableValue(subitem.Text, variableSnmpVar, row);
            }
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty cells and untagged cells are ignored. The AGC mode choices "MGC" and "AGC" follow
        /// the code order 1 and 2 used in phraseInputTable. The offset and attenuation columns get
        /// a range hint made from minValue and maxValue times FormatCoff: with min 0, max 20 and
        /// coff 1 the hint is "[0dB,20dB]  1dB" plus the step text.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar variableSnmpVar = inputTable.GetGridCellTag(col, row);
            if (variableSnmpVar == null)
            {
                return;
            }
            intBackInfo back = new intBackInfo();
            if (subitem.Text.Equals(string.Empty))
            {
                return;
            }
            if (variableSnmpVar.VarInfo.ParamMibLabel.Equals("heOpTxInputAGCMode"))
            {
                object[] args = new object[] {"MGC", "AGC"};
                setONOFFValueTable(subitem.Text, variableSnmpVar, args, row);
            }
            else if (variableSnmpVar.VarInfo.ParamMibLabel.Equals("heOpTxInputRFAGCOffset")
                || variableSnmpVar.VarInfo.ParamMibLabel.Equals("heOpTxInputRFMGCAtt"))
            {
                back.rString1 = "[" + variableSnmpVar.minValue 
                    * variableSnmpVar.VarInfo.FormatCoff + "dB," 
                    + variableSnmpVar.maxValue 
                    * variableSnmpVar.VarInfo.FormatCoff + "dB]  1dB"
                    + ClsLanguageExmp.commonGet("步进");
                // Only the text before the first 'd' is passed on, so "10dB" becomes "10". The
                // cell text must contain a 'd', or Substring is given -1 and throws.
                setDBTableValue(subitem.Text.Substring(0,subitem.Text.IndexOf('d')),
                    variableSnmpVar, row, back.rString1);
                
            }
            else if (variableSnmpVar.VarInfo.ParamMibLabel.Equals("heOpTxInputRFPower"))
            {
                setTholdTableValue(subitem.Text, variableSnmpVar, row, 1087);
            }
        }

        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            this.myinit();
        }

        private void tbxChanel_DoubleClick(object sender, EventArgs e)
        {
            // No current binding means the device has not reported the channel yet, so nothing is
            // edited.
            VariableSnmpVar variableSnmpVar = (VariableSnmpVar)tbxChanel.Tag;
            if (variableSnmpVar.CurrentVarBind == null)
            {
                return;
            }
            intBackInfo back = new intBackInfo();
            using (FVarValue fVarValue = new FVarValue(back, tbxChanel.Text, isAdmin))
            {
                fVarValue.ShowDialog(this);
            }
            // isOked is a static field of FVarValue, so it can still be read after the dialog has
            // been disposed. A value of 1 means the user confirmed.
            if (FVarValue.isOked == 1)
            {
                int i = 0;
                this.pmSetList = new int[1];
                this.pmSetList[0] = 0;
                try
                {
                    // Input that is not an integer shows a message and sends nothing.
                    this.pmSetList[i++] = int.Parse(back.rString);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }
                // setParam runs on a new thread, so the UI thread does not wait for the set
                // request to finish.
                ParameterizedThreadStart pts = new ParameterizedThreadStart(TransmitterSnmpPrevail.me.setParam);
                Thread thread = new Thread(pts);
                thread.Start(SnmpEngine.cutMajorVaribaleSingle(this.pmSetList, variableSnmpVar));
            }
        }


        private void FTransmitterPrevail_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every column header is replaced by its viewGet lookup. label2 is not translated, and it
        /// is hidden in the designer.
        /// </summary>
        private void appendEn()
        {
            label1.Text = ClsLanguageExmp.viewGet(label1.Text);
            label6.Text = ClsLanguageExmp.viewGet(label6.Text);
            label7.Text = ClsLanguageExmp.viewGet(label7.Text); 
            //inputTable初始化
            for (int i = 0; i < inputTable.Columns.Count; i++)
            {
                inputTable.Columns[i].Text = ClsLanguageExmp.viewGet(inputTable.Columns[i].Text);
            }
            //opticalTransmiterTable初始化
            for (int i = 0; i < cTableViewPump.Columns.Count; i++)
            {
                cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(cTableViewPump.Columns[i].Text); 
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.cTableViewPump = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserTemp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserBiasCurrent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserOutputPower = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserTECCurrent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserWavelength = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.heOpTxLaserOnOffControl = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.inputTable = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader16 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.tbxChanel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(815, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            this.label2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(127, 10);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(142, 25);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(769, 78);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(28, 25);
            this.textBoxSN.TabIndex = 8;
            this.textBoxSN.Visible = false;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(127, 35);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.ReadOnly = true;
            this.textBoxTemp.Size = new System.Drawing.Size(142, 25);
            this.textBoxTemp.TabIndex = 12;
            this.textBoxTemp.DoubleClick += new System.EventHandler(this.textBoxTemp_DoubleClick);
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
            this.heOpTxLaserOnOffControl});
            this.cTableViewPump.FullRowSelect = true;
            this.cTableViewPump.GridLines = true;
            this.cTableViewPump.Location = new System.Drawing.Point(13, 224);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new System.Drawing.Size(869, 78);
            this.cTableViewPump.TabIndex = 14;
            this.cTableViewPump.UseCompatibleStateImageBehavior = false;
            this.cTableViewPump.View = System.Windows.Forms.View.Details;
            this.cTableViewPump.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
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
            // inputTable
            // 
            this.inputTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader13,
            this.columnHeader16,
            this.columnHeader2});
            this.inputTable.FullRowSelect = true;
            this.inputTable.GridLines = true;
            this.inputTable.Location = new System.Drawing.Point(13, 120);
            this.inputTable.Name = "inputTable";
            this.inputTable.OwnerDraw = true;
            this.inputTable.Size = new System.Drawing.Size(869, 84);
            this.inputTable.TabIndex = 15;
            this.inputTable.UseCompatibleStateImageBehavior = false;
            this.inputTable.View = System.Windows.Forms.View.Details;
            this.inputTable.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "输入表";
            this.columnHeader10.Width = 85;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "RF控制模式";
            this.columnHeader11.Width = 134;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "RF输入电平";
            this.columnHeader13.Width = 142;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "AGC偏移量";
            this.columnHeader16.Width = 112;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "MGC衰减量";
            this.columnHeader2.Width = 113;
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
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // tbxChanel
            // 
            this.tbxChanel.Location = new System.Drawing.Point(127, 60);
            this.tbxChanel.Name = "tbxChanel";
            this.tbxChanel.ReadOnly = true;
            this.tbxChanel.Size = new System.Drawing.Size(142, 25);
            this.tbxChanel.TabIndex = 58;
            this.tbxChanel.DoubleClick += new System.EventHandler(this.tbxChanel_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 15);
            this.label7.TabIndex = 57;
            this.label7.Text = "系统频道数";
            // 
            // FTransmitterPrevail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tbxChanel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cTableViewPump);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.inputTable);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FTransmitterPrevail";
            this.Size = new System.Drawing.Size(1062, 343);
            this.Load += new System.EventHandler(this.FTransmitterPrevail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
