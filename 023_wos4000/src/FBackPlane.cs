/*
 * Shows a backplane's fan parameters in a panel and lets the user edit the two fan temperature
 * thresholds. The constructor ties the controls to the shared BackPlaneSnmp.me variables: the
 * table's status column to the alarm variable, and each text box's Tag to its scalar variable.
 * Fresh readings come either from myinit, run by the Restore button, or from paraMReflash, which
 * hands them to the base class on the UI thread. fillView then refills the table and the text
 * fields. Double-clicking a temperature opens an input dialog, scales the entered value to the
 * device's integer form and sends it from a new thread.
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
using pduItfc;

namespace wos4000
{
    public class FBackPlane : CompntDevBase
    {
        /// <summary>
        /// Raw integer values for the next set; each double-click handler rebuilds it before
        /// starting the sending thread.
        /// </summary>
        private int[] pmSetList;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label6;
        private TextBox textBoxModel;
        private TextBox textBoxSN;
        private TextBox textBoxOpenTemp;
        private CompntParamTable DCTable;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader11;
        private Button btn_restoreParam;
        private TextBox textBoxCloseTemp;
        private Label label5;
        private TextBox textBoxFanStatus;
        private Label label7;

        public FBackPlane(WosBaseSnmp pWosBaseSnmp, LogSevr pLogSevr)
            : base(pWosBaseSnmp, pLogSevr)
        {
            InitializeComponent();
            // Column 1 of the table is bound to the fan-alarm variable, and its mode is forced to
            // toString so phraseRFCTRLInTable receives the numeric code as text.
            VariableSnmpVar pVar = DCTable.SetColumnHeaderVariableTagInfo(1, BackPlaneSnmp.me.DCVariables[0]);
            pVar.ToValueMode = VariableSnmpVar.ToValueModes.toString;

            this.textBoxModel.Text = BackPlaneSnmp.me.entPhysicalDescrIndex;
            // The Tags carry mjVariables 1 to 3, so the double-click handlers can read each
            // variable's last binding and scale factor.
            this.textBoxOpenTemp.Tag = BackPlaneSnmp.me.mjVariables[1];
            this.textBoxCloseTemp.Tag = BackPlaneSnmp.me.mjVariables[2];
            this.textBoxFanStatus.Tag = BackPlaneSnmp.me.mjVariables[3];
        }

        private void myinit()
        {
            CDeviceParam pm;
            try
            {
                // Any failure, including a null SNMP reply, ends in the same message box and
                // leaves the view unchanged.
                pm = BackPlaneSnmp.me.getPmWithModelNumber(BaseInfo.paramModel.MON6000);
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }

            if (pm == null)
            {
                MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            reFillTbParam(pm);
            reFillMjParam(pm);
        }
        /// <summary>
        /// Fills the fields only when the type is wos4000, as ValtaRiaaram sets it. i walks
        /// majorParamInfo in mjVariables order: serial, open temperature, close temperature, running
        /// state.
        /// </summary>
        private void reFillMjParam(CDeviceParam pm)
        {
            int vari;
            int i = 0;
            if (pm.Type == SOLVIZATypes.wos4000)
            {
                ValtaRiaaram Wmspm = (ValtaRiaaram)pm;
                try
                {
                    this.textBoxSN.Text = Wmspm.majorParamInfo[i].ToDispString(Wmspm.majorParamInfo[i].CurrentVarBind);
                    i++;
                    this.textBoxOpenTemp.Text = Wmspm.majorParamInfo[i].ToDispString(Wmspm.majorParamInfo[i].CurrentVarBind);
                    i++;
                    this.textBoxCloseTemp.Text = Wmspm.majorParamInfo[i].ToDispString(Wmspm.majorParamInfo[i].CurrentVarBind);
                    i++;
                    // The running state is shown only when the reply holds an SNMP INTEGER: 1
                    // shows running, 2 shows off, and any other value or type leaves the previous
                    // text.
                    if (Wmspm.majorParamInfo[i].CurrentVarBind.Variable.GetType() == SnmpAPI.INTEGER)
                    {
                        vari = Wmspm.majorParamInfo[i].toInteger(Wmspm.majorParamInfo[i].CurrentVarBind);
                        switch (vari)
                        {
                            case 1:
                                this.textBoxFanStatus.Text = "运行";
                                break;
                            case 2:
                                this.textBoxFanStatus.Text = "关闭";
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    // An exception at any field skips the fields after it; fields already written
                    // keep their new text.
                    MessageBox.Show("获取参数失败", "错误");
                }
            }
        }

        private void reFillTbParam(CDeviceParam pm)
        {
            ValtaRiaaram Wmspm = (ValtaRiaaram)pm;
            this.DCTable.refillTableData(1, 1, Wmspm.table0);
            addIndex(this.DCTable);
            // Must run after the refill, because it rewrites the raw codes the refill has just
            // placed in column 1.
            phraseRFCTRLInTable();
        }

        /// <summary>
        /// 分析表格中的参数
        /// </summary>
        private void phraseRFCTRLInTable()
        {
            int col = 1;
            foreach (ListViewItem vi in this.DCTable.Items)
            {
                // Column 1 holds the raw alarm code: 1 becomes normal with status level 1, 2
                // becomes error with level 3, and other numbers stay as digits.
                int vari = int.Parse(vi.SubItems[col].Text);
                switch (vari)
                {
                    case 1:
                        vi.SubItems[col].Text = "正常";
                        fillListItemStatus(1, vi.SubItems[col]);
                        break;
                    case 2:
                        vi.SubItems[col].Text = "错误";
                        fillListItemStatus(3, vi.SubItems[col]);
                        break;
                }
            }
        }

        public  override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                // Runs devDelegate1 on the UI thread through Invoke, always passing tab index 0;
                // the tabIndex argument is not used.
                this.Invoke(new CompntDevBase.runTimeParamTask(devDelegate1), new object[] { pm, 0 });
                System.Console.WriteLine("刷新一次设备参数");
                return;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 负责为ControlPanel的当前View赋值，必须在主线程内执行！
        /// 由CompntDeb的runTimeParamTaskFunction调用！
        /// </summary>
        /// <param name="pm"></param>
        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            // Same order as myinit: the table first, then the scalar fields.
            reFillTbParam(pm);
            reFillMjParam(pm);
        }

        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();
        }

        private void DCTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
        }

        private void textBoxOpenTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The Tag was set in the constructor; without a current binding there is no value to
            // edit, so no dialog opens.
            VariableSnmpVar tagvar = (VariableSnmpVar)this.textBoxOpenTemp.Tag;
            if (tagvar.CurrentVarBind == null)
            {
                return;
            }
            intBackInfo pBackInfo = new intBackInfo();
            // The dialog starts with the box text up to the ℃ sign; a box showing 35.0℃ seeds it
            // with 35.0.
            using (FVarValue pFVarValue = new FVarValue(pBackInfo, this.textBoxOpenTemp.Text.Substring(0, this.textBoxOpenTemp.Text.IndexOf('℃')), isAdmin))
            {
                pFVarValue.ShowDialog(this);
            }
            
            // The outcome is read from the static FVarValue.isOked after the dialog closes; only 1
            // continues.
            if (FVarValue.isOked == 1)
            {
                int pindex = 0;
                pmSetList = new int[1];
                pmSetList[pindex] = 0;
                float q;
                try
                {
                    q = float.Parse(pBackInfo.rString);
                    // Dividing by the variable's FormatCoff gives the device's integer; with a
                    // FormatCoff of 0.1, entering 35.5 sends 355.
                    pmSetList[pindex++] = Convert.ToInt32(q / tagvar.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的参数值!", "错误提示");
                    return;
                }
                // The set runs on a new thread with the single-variable bind list built from
                // pmSetList and the tag variable, so the UI thread does not wait for the reply.
                ParameterizedThreadStart ts = new ParameterizedThreadStart(BackPlaneSnmp.me.setParam);
                Thread th = new Thread(ts);
                th.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, tagvar));
            }
        }

        private void textBoxCloseTemp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same flow as the open-temperature handler, applied to the close-temperature
            // variable, mjVariables[2].
            VariableSnmpVar tagvar = (VariableSnmpVar)this.textBoxCloseTemp.Tag;
            if (tagvar.CurrentVarBind == null)
            {
                return;
            }
            intBackInfo pBackInfo = new intBackInfo();
            using (FVarValue pFVarValue = new FVarValue(pBackInfo, this.textBoxCloseTemp.Text.Substring(0, this.textBoxCloseTemp.Text.IndexOf('℃')), isAdmin))
            {
                pFVarValue.ShowDialog(this);
            }

            if (FVarValue.isOked == 1)
            {
                int pindex = 0;
                pmSetList = new int[1];
                pmSetList[pindex] = 0;
                float q;
                try
                {
                    q = float.Parse(pBackInfo.rString);
                    pmSetList[pindex++] = Convert.ToInt32(q / tagvar.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的参数值!", "错误提示");
                    return;
                }
                ParameterizedThreadStart ts = new ParameterizedThreadStart(BackPlaneSnmp.me.setParam);
                Thread th = new Thread(ts);
                th.Start(SnmpEngine.cutMajorVaribaleSingle(pmSetList, tagvar));
            }
        }

        private void textBoxFanStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxOpenTemp = new System.Windows.Forms.TextBox();
            this.DCTable = new quarania.solviza.devBase.CompntParamTable(this.components);
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.btn_restoreParam = new System.Windows.Forms.Button();
            this.textBoxCloseTemp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxFanStatus = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(70, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "型号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(58, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "序列号：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "风扇开启温度：";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Location = new System.Drawing.Point(117, 22);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(119, 21);
            this.textBoxModel.TabIndex = 7;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Location = new System.Drawing.Point(117, 45);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(119, 21);
            this.textBoxSN.TabIndex = 8;
            // 
            // textBoxOpenTemp
            // 
            this.textBoxOpenTemp.Location = new System.Drawing.Point(117, 67);
            this.textBoxOpenTemp.Name = "textBoxOpenTemp";
            this.textBoxOpenTemp.ReadOnly = true;
            this.textBoxOpenTemp.Size = new System.Drawing.Size(119, 21);
            this.textBoxOpenTemp.TabIndex = 12;
            this.textBoxOpenTemp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxOpenTemp_MouseDoubleClick);
            // 
            // DCTable
            // 
            this.DCTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader7});
            this.DCTable.FullRowSelect = true;
            this.DCTable.GridLines = true;
            this.DCTable.Location = new System.Drawing.Point(24, 142);
            this.DCTable.Name = "DCTable";
            this.DCTable.OwnerDraw = true;
            this.DCTable.Size = new System.Drawing.Size(212, 177);
            this.DCTable.TabIndex = 15;
            this.DCTable.UseCompatibleStateImageBehavior = false;
            this.DCTable.View = System.Windows.Forms.View.Details;
            this.DCTable.GridCellDoubleClick += new quarania.solviza.devBase.CompntParamTable.GridCellDoubleClickHandler(this.DCTable_GridCellDoubleClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "风扇状态表";
            this.columnHeader11.Width = 91;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "风扇状态";
            this.columnHeader7.Width = 113;
            // 
            // btn_restoreParam
            // 
            this.btn_restoreParam.Location = new System.Drawing.Point(183, 325);
            this.btn_restoreParam.Name = "btn_restoreParam";
            this.btn_restoreParam.Size = new System.Drawing.Size(68, 28);
            this.btn_restoreParam.TabIndex = 52;
            this.btn_restoreParam.Text = "Restore";
            this.btn_restoreParam.UseVisualStyleBackColor = true;
            this.btn_restoreParam.Visible = false;
            this.btn_restoreParam.Click += new System.EventHandler(this.btn_restoreParam_Click);
            // 
            // textBoxCloseTemp
            // 
            this.textBoxCloseTemp.Location = new System.Drawing.Point(117, 90);
            this.textBoxCloseTemp.Name = "textBoxCloseTemp";
            this.textBoxCloseTemp.ReadOnly = true;
            this.textBoxCloseTemp.Size = new System.Drawing.Size(119, 21);
            this.textBoxCloseTemp.TabIndex = 54;
            this.textBoxCloseTemp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxCloseTemp_MouseDoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 53;
            this.label5.Text = "风扇关闭温度：";
            // 
            // textBoxFanStatus
            // 
            this.textBoxFanStatus.Location = new System.Drawing.Point(117, 113);
            this.textBoxFanStatus.Name = "textBoxFanStatus";
            this.textBoxFanStatus.ReadOnly = true;
            this.textBoxFanStatus.Size = new System.Drawing.Size(119, 21);
            this.textBoxFanStatus.TabIndex = 56;
            this.textBoxFanStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxFanStatus_MouseDoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 55;
            this.label7.Text = "风扇运行状态：";
            // 
            // FBackPlane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.DCTable);
            this.Controls.Add(this.textBoxFanStatus);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxCloseTemp);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_restoreParam);
            this.Controls.Add(this.textBoxOpenTemp);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FBackPlane";
            this.Size = new System.Drawing.Size(280, 363);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
