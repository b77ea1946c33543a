/*
 * A WinForms control that shows one device's SNMP parameters and lets the user change some of
 * them. The constructor binds the three tables' data columns and three text boxes to SNMP
 * variables from EDFAPrevailSnmp.me. paraMReflash passes a parameter set to the UI thread.
 * fillView first refills the input, pump and output tables, then the temperature, on/off state and
 * attenuation boxes. Double-clicking a bound cell or box hands its text and variable to the base
 * class's set helpers. The on/off box instead starts a thread that calls setParam.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia {
    public class FEDFAPrevail : CompntDevBase {
        /// <summary>
        /// Holds the one value built in textBoxDriverCtl_DoubleClick for cutMajorVaribaleSingle; a
        /// new array replaces it on each confirmed change.
        /// </summary>
        int[] pmSetList;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxheOpAmpUnitOnOffControl;
        private System.Windows.Forms.TextBox textBoxDRstatus;
        private System.Windows.Forms.TextBox textBoxTemp;
        private CompntParamTable cTableViewPump;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private CompntParamTable cTableInput;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button btn_restoreParam;
        private CompntParamTable cTableOut;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TextBox tbxATT;
        private System.Windows.Forms.Label label5;

        public FEDFAPrevail(ILogSevr pLogSevr, SOLVIZATypes p_scteWosType, string modelName)
            : base(EDFAPrevailSnmp.me as WosBaseSnmp,pLogSevr, SOLVIZATypes.WosBase) {
            InitializeComponent();
            // Column 0 of each table is its label column, so variables are bound from column 1.
            // The pump table binds three variables to columns 1–3, matching its four headers.
            cTableInput.SetColumnHeaderVariableTagInfo(1, EDFAPrevailSnmp.me.inputTbVars[0]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(1, EDFAPrevailSnmp.me.pumpTbVars[0]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(2, EDFAPrevailSnmp.me.pumpTbVars[1]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(3, EDFAPrevailSnmp.me.pumpTbVars[2]);                       
            cTableOut.SetColumnHeaderVariableTagInfo(1, EDFAPrevailSnmp.me.outTbVars[0]);
            // The Tag holds the bound VarSnmpVar, and the double-click handlers cast it back to
            // read CurrentVarBind and send changes.
            textBoxTemp.Tag = (EDFAPrevailSnmp.me.pmsHashTb["heCommonTemperature"] as VarSnmpVar);
            textBoxheOpAmpUnitOnOffControl.Tag = (EDFAPrevailSnmp.me.pmsHashTb["heOpAmpUnitOnOffControl"] as VarSnmpVar);
            tbxATT.Tag = (EDFAPrevailSnmp.me.pmsHashTb["heOpAmpUnitOptAtt"] as VarSnmpVar);
            textBoxModel.Text = modelName;
            // With the sylenix logo a fixed model string replaces the modelName argument.
            if (myEnumLogoVersion==EnumLogoVersion.sylenix)
            {
                textBoxModel.Text = "HT-OFA-23";
            }
            // This runs after InitializeComponent because appendEn translates the texts set there.
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }

        }

        /// <summary>
        /// Asks for all tables at once and refills only the tables, not the text boxes. An
        /// exception or a null result logs a message and leaves the view unchanged.
        /// </summary>
        void myinit() {
            BaseParam bp = null;
            try {
                bp = EDFAPrevailSnmp.me.getPmWithModelNumber(ParamModel.AllTables);
            } catch (Exception) {
                Console.WriteLine("Failed to get data!");
                return;
            }
            if (bp == null) {
                Console.WriteLine("Failed to get data!");
                return;
            }
            reFillTbParam(bp);
        }

        /// <summary>
        /// Reads majorVars in order with a running index: 0 is only read, 1 is temperature, 2 is
        /// the on/off state and 3 is attenuation. It only does this when pm.Type is EDFA. An
        /// exception stops the remaining fields, so fields already written keep their new text.
        /// </summary>
        void reFillMjParam(BaseParam pm) {
            int np = 0;
            if (pm.Type == SOLVIZATypes.EDFA) {
                DevParams dpm = (DevParams)pm;
                try {
                    dpm.majorVars[np].CurrentVarBind.Variable.ToBytes();
                    np += 1;
                    textBoxTemp.Text = dpm.majorVars[np].ToDispString(dpm.majorVars[np].CurrentVarBind);
                    // The alarm sub-variable at index 6 is only converted with toInteger when its
                    // type code is 2, the same check applied to the on/off value below.
                    if(dpm.majorVars[np].subSnmpVarS[6].CurrentVarBind.Variable.GetType()==2)
                    {
                        int status=dpm.majorVars[np].subSnmpVarS[6].toInteger(dpm.majorVars[np].subSnmpVarS[6].CurrentVarBind);
                        this.fillAlarmStatus(status, textBoxTemp);
                    }
                     np++;
                    if(dpm.majorVars[np].CurrentVarBind.Variable.GetType()==2)
                    {
                        int opampstatus = dpm.majorVars[np].toInteger(dpm.majorVars[np].CurrentVarBind);
                        // Codes 1, 2 and 3 map to localized texts, and
                        // textBoxDriverCtl_DoubleClick maps the first two back. Any other code
                        // leaves the box's previous text.
                        switch (opampstatus)
                        {
                            case 1:
                                textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("关");
                                break;
                            case 2:
                                textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("开");
                                break;
                            case 3:
                                textBoxheOpAmpUnitOnOffControl.Text = ClsLanguageExmp.commonGet("无效");
                                break;
                            default:
                                break;
                        }  
                    }
                    np++;
                   
                    tbxATT.Text = dpm.majorVars[np].ToDispString(dpm.majorVars[np].CurrentVarBind);                   

                } catch (Exception) {
                    Console.WriteLine("Failed to get data!");
                }
            }

        }

        /// <summary>
        /// pm must be a DevParams: otherwise the `as` cast yields null and the first table access
        /// throws. table0, table1 and table2 feed the input, pump and output tables. The pump table
        /// passes 3 to refillTableStatus where the others pass 1.
        /// </summary>
        void reFillTbParam(BaseParam pm) {
            DevParams dpm = pm as DevParams;
            cTableInput.refillTableData(1, dpm.table0);
            cTableViewPump.refillTableData(1, dpm.table1);
            cTableOut.refillTableData(1, dpm.table2);
           
            refillTableStatus(dpm.table0, cTableInput, 1, 1);
            refillTableStatus(dpm.table1, cTableViewPump, 3, 1);
            refillTableStatus(dpm.table2, cTableOut, 1, 1);

            addIndexUNTABLE(cTableInput);
            addIndexUNTABLE(cTableViewPump);
            addIndexUNTABLE(cTableOut);
        }

        /// <summary>
        /// Replaces the numeric codes in column 6 of every pump row with texts, so each row needs
        /// at least seven subitems. int.Parse throws on text already replaced, so a second pass
        /// over the same rows stops at the first row.
        /// </summary>
        private void phraseLaserCTRLInTable() {

            int cid = 6;
            int v;
            int tmpV;
            foreach (ListViewItem li in cTableViewPump.Items) {
                v = int.Parse(li.SubItems[cid].Text);
                tmpV = v;
                switch (tmpV) {
                    case 1: li.SubItems[cid].Text = "关";
                        break;
                    case 2: li.SubItems[cid].Text = "开";
                        break;
                    case 3: li.SubItems[cid].Text = "无效";
                        break;
                    default:
                        break;

                }
            }
           
        }

        /// <summary>
        /// Invoke moves the refill onto the UI thread. tabIndex is not forwarded and 0 is passed
        /// instead. Exceptions are swallowed, including the one Invoke raises before the control's
        /// handle exists.
        /// </summary>
        public override void paraMReflash(quarania.solviza.common.BaseParam pm, int tabIndex) {

            try {
                this.Invoke(this.devDelegate1, new object[] { pm, 0 });
                Console.WriteLine("刷新一次设备参数");

            } catch (Exception) {
            }
        }

        /// <summary>
        /// Tables are filled before the major values. An exception from the table step means the
        /// text boxes are not refreshed.
        /// </summary>
        protected override void fillView(BaseParam pm, int tabIndex) {
            reFillTbParam(pm);
            reFillMjParam(pm);
        }

        /// <summary>
        /// Cells without a bound variable return null and are ignored. The row is passed so the set
        /// helper can address that table row.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row) {
            VarSnmpVar vsp = cTableViewPump.GetGridCellTag(col, row);
            if (vsp == null) return;
            setTholdTableValue(subitem.Text, vsp, row);
        }

        /// <summary>
        /// No send is attempted until the temperature variable has a current binding from a
        /// refresh.
        /// </summary>
        private void textBoxTemp_DoubleClick(object sender, EventArgs e) {
            VarSnmpVar vsp = (VarSnmpVar)textBoxTemp.Tag;
            if (vsp.CurrentVarBind == null) return;
            setTholdValue(textBoxTemp.Text, vsp);
        }

        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row) {
            VarSnmpVar vsp = cTableInput.GetGridCellTag(col, row);
            if (vsp == null)
                return;
            setTholdTableValue(subitem.Text, vsp, row);
        }

        private void btn_restoreParam_Click(object sender, EventArgs e) {
            myinit();
        }


        /// <summary>
        /// Only the localized off (1) and on (2) texts open the dialog, so the invalid state or an
        /// empty box cannot be changed. The dialog writes into info and sets the static isOked
        /// flag. The sent value is info.ch1 + 1, so a ch1 of 0 sends 1. The set runs on a new
        /// thread so the UI does not wait for SNMP.
        /// </summary>
        private void textBoxDriverCtl_DoubleClick(object sender, EventArgs e) {
            VarSnmpVar vsp = (VarSnmpVar)textBoxheOpAmpUnitOnOffControl.Tag;
            if (vsp.CurrentVarBind == null) return;
            IntBackInfo info = new IntBackInfo();

            int ov;

            if (textBoxheOpAmpUnitOnOffControl.Text.Equals(ClsLanguageExmp.commonGet("关"))) {
                ov = 1;
            } else if (textBoxheOpAmpUnitOnOffControl.Text.Equals(ClsLanguageExmp.commonGet("开"))) {
                ov = 2;
            } else {
                return;
            }
            using(FVarValueOnOff fVarV=new FVarValueOnOff(info,ov,this.isAdmin,ClsLanguageExmp.commonGet("关"),ClsLanguageExmp.commonGet("开"))) {
             fVarV.ShowDialog(this);
            }
            
            if (FVarValueOnOff.isOked == 1) {
                int i = 0;
                pmSetList = new int[1];
                pmSetList[0] = 0;
                pmSetList[i++] = info.ch1 + 1;              
                ParameterizedThreadStart sp = new ParameterizedThreadStart(EDFAPrevailSnmp.me.setParam);
                Thread st = new Thread(sp);
                st.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, vsp));
            }
        }

        /// <summary>
        /// The output table also requires a current binding and non-empty cell text before anything
        /// is sent.
        /// </summary>
        private void cTableOut_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row) {
            VarSnmpVar vsp = cTableOut.GetGridCellTag(col, row);
            if (vsp == null)
                return;
            if (vsp.CurrentVarBind==null)
            {
                return;
            }
            if(subitem.Text.Equals(string.Empty))
            {
                return;
            }

            setTholdTableValue(subitem.Text, vsp, row);
        }

        /// <summary>
        /// rString1 carries the allowed range text that setDBValue receives along with the number.
        /// A variable with no binding yet ends the handler.
        /// </summary>
        private void tbxATT_DoubleClick(object sender, EventArgs e) {
            VarSnmpVar vsp =(VarSnmpVar) tbxATT.Tag;
            if (vsp.CurrentVarBind==null)
            {
                return;
            }
            IntBackInfo info = new IntBackInfo();
            info.rString1 = "[0，4.0]dB";
            // The text before the first 'd' is taken as the number, so "2.5dB" sends "2.5". Text
            // without a 'd' is ignored.
            int dIndex = tbxATT.Text.IndexOf('d');
            if (dIndex < 0)
            {
                return;
            }
            setDBValue(tbxATT.Text.Substring(0,dIndex), vsp, info.rString1);
        }

        /// <summary>
        /// Translates the four visible labels and every column header of the three tables through
        /// viewGet, replacing the designer texts in place.
        /// </summary>
        void appendEn()
        {
            label1.Text = ClsLanguageExmp.viewGet(label1.Text);
            label6.Text=ClsLanguageExmp.viewGet(label6.Text);
            label3.Text=ClsLanguageExmp.viewGet(label3.Text);
            label5.Text=ClsLanguageExmp.viewGet(label5.Text);
           
            for(int i=0;i<cTableInput.Columns.Count;i++)
            {
                cTableInput.Columns[i].Text=ClsLanguageExmp.viewGet(cTableInput.Columns[i].Text);
            }
            for (int i = 0; i < cTableViewPump.Columns.Count; i++) {
                cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(cTableViewPump.Columns[i].Text);
            }
            for (int i = 0; i < cTableOut.Columns.Count; i++) {
                cTableOut.Columns[i].Text = ClsLanguageExmp.viewGet(cTableOut.Columns[i].Text);
            }
   
        }

        /// <summary>
        /// components owns the three CompntParamTable tables created with it, so disposing it
        /// releases them before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. textBoxDRstatus and the restore button are hidden, so myinit cannot be
        /// reached from the UI as laid out here. All double-click handlers are wired here, which is
        /// why the constructor's Tag assignments must follow this call.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxheOpAmpUnitOnOffControl = new System.Windows.Forms.TextBox();
            this.textBoxDRstatus = new System.Windows.Forms.TextBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.cTableViewPump = new CompntParamTable(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.cTableInput = new CompntParamTable(this.components);
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.cTableOut = new CompntParamTable(this.components);
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tbxATT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "泵浦开关";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "模块温度";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(137, 5);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(142, 25);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxheOpAmpUnitOnOffControl
            // 
            this.textBoxheOpAmpUnitOnOffControl.Location = new System.Drawing.Point(137, 33);
            this.textBoxheOpAmpUnitOnOffControl.Name = "textBoxheOpAmpUnitOnOffControl";
            this.textBoxheOpAmpUnitOnOffControl.ReadOnly = true;
            this.textBoxheOpAmpUnitOnOffControl.Size = new System.Drawing.Size(142, 25);
            this.textBoxheOpAmpUnitOnOffControl.TabIndex = 9;
            this.textBoxheOpAmpUnitOnOffControl.DoubleClick += new System.EventHandler(this.textBoxDriverCtl_DoubleClick);
            // 
            // textBoxDRstatus
            // 
            this.textBoxDRstatus.Location = new System.Drawing.Point(332, 14);
            this.textBoxDRstatus.Name = "textBoxDRstatus";
            this.textBoxDRstatus.ReadOnly = true;
            this.textBoxDRstatus.Size = new System.Drawing.Size(142, 25);
            this.textBoxDRstatus.TabIndex = 10;
            this.textBoxDRstatus.Visible = false;
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Location = new System.Drawing.Point(137, 61);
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
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3});
            this.cTableViewPump.FullRowSelect = true;
            this.cTableViewPump.GridLines = true;
            this.cTableViewPump.Location = new System.Drawing.Point(24, 222);
            this.cTableViewPump.Name = "cTableViewPump";
            this.cTableViewPump.OwnerDraw = true;
            this.cTableViewPump.Size = new System.Drawing.Size(541, 88);
            this.cTableViewPump.TabIndex = 14;
            this.cTableViewPump.UseCompatibleStateImageBehavior = false;
            this.cTableViewPump.View = System.Windows.Forms.View.Details;
            this.cTableViewPump.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.cTableViewPump_GridCellDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "激光器表";
            this.columnHeader1.Width = 106;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "温度";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 139;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "偏置电流";
            this.columnHeader2.Width = 132;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "制冷电流";
            this.columnHeader3.Width = 106;
            // 
            // cTableInput
            // 
            this.cTableInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader7});
            this.cTableInput.FullRowSelect = true;
            this.cTableInput.GridLines = true;
            this.cTableInput.Location = new System.Drawing.Point(24, 126);
            this.cTableInput.Name = "cTableInput";
            this.cTableInput.OwnerDraw = true;
            this.cTableInput.Size = new System.Drawing.Size(292, 90);
            this.cTableInput.TabIndex = 15;
            this.cTableInput.UseCompatibleStateImageBehavior = false;
            this.cTableInput.View = System.Windows.Forms.View.Details;
            this.cTableInput.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.inputTable_GridCellDoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "输入表";
            this.columnHeader10.Width = 105;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "输入光功率";
            this.columnHeader7.Width = 181;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(562, 66);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 53;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // cTableOut
            // 
            this.cTableOut.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader8});
            this.cTableOut.FullRowSelect = true;
            this.cTableOut.GridLines = true;
            this.cTableOut.Location = new System.Drawing.Point(24, 316);
            this.cTableOut.Name = "cTableOut";
            this.cTableOut.OwnerDraw = true;
            this.cTableOut.Size = new System.Drawing.Size(541, 84);
            this.cTableOut.TabIndex = 54;
            this.cTableOut.UseCompatibleStateImageBehavior = false;
            this.cTableOut.View = System.Windows.Forms.View.Details;
            this.cTableOut.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(this.cTableOut_GridCellDoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "输出表";
            this.columnHeader5.Width = 107;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "输出光功率";
            this.columnHeader8.Width = 136;
            // 
            // tbxATT
            // 
            this.tbxATT.Location = new System.Drawing.Point(137, 89);
            this.tbxATT.Name = "tbxATT";
            this.tbxATT.ReadOnly = true;
            this.tbxATT.Size = new System.Drawing.Size(142, 25);
            this.tbxATT.TabIndex = 56;
            this.tbxATT.DoubleClick += new System.EventHandler(this.tbxATT_DoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 55;
            this.label5.Text = "光衰减值";
            // 
            // FEDFAPrevail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tbxATT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cTableOut);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.cTableInput);
            this.Controls.Add(this.cTableViewPump);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.textBoxDRstatus);
            this.Controls.Add(this.textBoxheOpAmpUnitOnOffControl);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FEDFAPrevail";
            this.Size = new System.Drawing.Size(731, 453);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
