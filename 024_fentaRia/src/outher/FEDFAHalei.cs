/*
 * Shows one device's parameters in three tables (supply output, input and pump) and three
 * read-only text fields, all filled from a ValtaRiaaram parameter object. The constructor binds
 * column headers to SNMP variables from the EdfaHaleiSnmp.me singleton, so that each cell can
 * later return its variable tag. fillView refills the tables and text fields and marks the device
 * online, while showException clears them and marks it offline. A double-click on a cell looks up
 * that cell's variable and hands the cell text to setTholdTableValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;
using pduItfc;
using quarania.solviza.devBase;

namespace outher
{
    public partial class FEDFAHalei : CompntDevBase ,productParamFillterExceptionShow
    {
        int[] pmSetList = null;

        public FEDFAHalei(WosBaseSnmp pWosBaseSnmp,LogSevr pLogSevr) :
            base(pWosBaseSnmp,pLogSevr, DevGroupTabPage.ED)
        {
            InitializeComponent();
            // DCTable is created inside InitializeComponent, so its handler can only be attached
            // after that call.
            DCTable.GridCellDoubleClick += new CompntParamTable.GridCellDoubleClickHandler(DCTable_GridCellDoubleClick);
            // Column 0 of the input table holds the row names and gets no variable; columns 1 and
            // 2 take entries 0 and 1 of cTbInputVariables.
            cTableInput.SetColumnHeaderVariableTagInfo(1,EdfaHaleiSnmp.me.cTbInputVariables[0]);
            cTableInput.SetColumnHeaderVariableTagInfo(2, EdfaHaleiSnmp.me.cTbInputVariables[1]);

            // The pump table has five columns: column 0 holds the row names and columns 1–4 take
            // cTbPumpVariables[0..3].
            cTableViewPump.SetColumnHeaderVariableTagInfo(1, EdfaHaleiSnmp.me.cTbPumpVariables[0]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(2, EdfaHaleiSnmp.me.cTbPumpVariables[1]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(3, EdfaHaleiSnmp.me.cTbPumpVariables[2]);
            cTableViewPump.SetColumnHeaderVariableTagInfo(4, EdfaHaleiSnmp.me.cTbPumpVariables[3]);

            // Unlike the other two tables, DCTable binds column 0 as well. The returned variable
            // is given the ToValueMode of its source entry.
            VariableSnmpVar tempVar = DCTable.SetColumnHeaderVariableTagInfo(0, EdfaHaleiSnmp.me.DCVariables[0]);
            tempVar.ToValueMode = EdfaHaleiSnmp.me.DCVariables[0].ToValueMode;
            tempVar = DCTable.SetColumnHeaderVariableTagInfo(1, EdfaHaleiSnmp.me.DCVariables[1]);
            tempVar.ToValueMode = EdfaHaleiSnmp.me.DCVariables[1].ToValueMode;

            // Looks up the text box's variable by its MIB label; the cast throws if the entry is
            // not a VariableSnmpVar.
            textBoxhemd.Tag = (VariableSnmpVar)EdfaHaleiSnmp.me.paramHashTable["heOpAmpUnitOnOffControl"];
            // Translation runs once, at construction. It covers the three labels and the headers
            // of the input and pump tables, but not DCTable's headers.
            if (ClsLanguageExmp.isEn == true)
            {
                appendEn();
            }
        }

        /// <summary>
        /// Refetches the parameter set for model HaileiPrm4000 and refills only the tables. On an
        /// exception or a null result it shows an error and returns, leaving the view untouched.
        /// </summary>
        private void myinit()
        {
            CDeviceParam pm = null;

            try
            {
                pm = EdfaHaleiSnmp.me.getPmWithModelNumber(BaseInfo.paramModel.HaileiPrm4000);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }

            if (pm == null)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
                return;
            }
            reFillTbParam(pm);
        }

        /// <summary>
        /// Fills description, model and serial number from majorParamInfo entries 0, 1 and 2, in
        /// that order. Other device types are ignored. If an exception occurs partway, the fields
        /// already written keep their new text.
        /// </summary>
        private void reFillMjParam(CDeviceParam pm)
        {
            int I = 0;
            if (pm.Type == SOLVIZATypes.EDFAHaleiType)
            {
                ValtaRiaaram pm9600 = (ValtaRiaaram)pm;
                try
                {
                    textBoxdiscr.Text = pm9600.majorParamInfo[I].ToDispString(pm9600.majorParamInfo[I].CurrentVarBind);
                    I++;
                    textBoxhemd.Text = pm9600.majorParamInfo[I].ToDispString(pm9600.majorParamInfo[I].CurrentVarBind);
                    I++;
                    textBoxSN.Text = pm9600.majorParamInfo[I].ToDispString(pm9600.majorParamInfo[I].CurrentVarBind);
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Failed to get Parameters!", "Error");
                }
            }
        }

        private void reFillTbParam(CDeviceParam pm)
        {
            // pm must be a ValtaRiaaram. Unlike reFillMjParam, there is no type check here, so any
            // other type throws at this cast.
            ValtaRiaaram pm9600 = (ValtaRiaaram)pm;

            DCTable.refillTableData(0, 1, pm9600.trapTable);
            cTableInput.refillTableData(1, pm9600.table0);
            cTableViewPump.refillTableData(1, pm9600.table1);

            refillTableStatus(pm9600.trapTable, DCTable, 1, 1);
            refillTableStatus(pm9600.table0, cTableInput, 2, 1);
            refillTableStatus(pm9600.table1, cTableViewPump, 4, 1);


            // After the status colouring, every green sub-item is reset to white, so only the
            // other status colours stay visible. The same pass is repeated for the two tables
            // below.
            foreach (ListViewItem item in DCTable.Items)
            {
                foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
                {
                    if (subitem.BackColor == Color.Green)
                    {
                        subitem.BackColor = Color.White;
                    }
                }
            }

            foreach (ListViewItem item in cTableInput.Items)
            {
                foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
                {
                    if (subitem.BackColor == Color.Green)
                    {
                        subitem.BackColor = Color.White;
                    }
                }
            }
            foreach (ListViewItem item in cTableViewPump.Items)
            {
                foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
                {
                    if (subitem.BackColor == Color.Green)
                    {
                        subitem.BackColor = Color.White;
                    }
                }
            }

            // Row indexes are added to the input and pump tables only, not to DCTable.
            addIndexUNTABLE(cTableInput);
            addIndexUNTABLE(cTableViewPump);
        }

        /// <summary>
        /// Reads column 6 of each pump row as an integer: 1 becomes 关, 2 becomes 开 and 3 becomes
        /// 无效. Other numbers keep their text, and text that is not a number makes Int32.Parse
        /// throw.
        /// </summary>
        private void phraseLaserCTRLInTable()
        {
            int I = 6;
            int cValue;
            foreach (ListViewItem item in cTableViewPump.Items)
            {
                
                cValue =  Int32.Parse(item.SubItems[I].Text);

                switch (cValue)
                { 
                    case 1:
                        item.SubItems[I].Text = "关";
                        break;
                    case 2:
                        item.SubItems[I].Text = "开";
                        break;
                    case 3:
                        item.SubItems[I].Text = "无效";
                        break;
                }
            }
        }

        /// <summary>
        /// Marshals the refresh onto the UI thread through devDelegate1, always passing tab index
        /// 0. Any exception raised by Invoke is caught and ignored.
        /// </summary>
        public override void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            try
            {
                Invoke(devDelegate1, pm, 0);
                Console.WriteLine("刷新一次设备参数");
            }
            catch (Exception e)
            {            
            }
        }
        /// <summary>
        /// The tables are filled first. Because reFillTbParam casts without a type check, a
        /// parameter of the wrong type throws there, before reFillMjParam's own type check is
        /// reached.
        /// </summary>
        protected override void fillView(CDeviceParam pm, int tabIndex)
        {
            reFillTbParam(pm);
            reFillMjParam(pm);
            
            //设备在线
            labelExtraInfo.BackColor = Color.Green;
            labelExtraInfo.Text = "设备在线";
        }

        /// <summary>
        /// Cells with no variable tag, such as column 0, do nothing. Unlike the input table, empty
        /// text and a null CurrentVarBind are not filtered out here.
        /// </summary>
        private void cTableViewPump_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)//double click
        {
            VariableSnmpVar tempVar = cTableViewPump.GetGridCellTag(col, row);
            if (tempVar == null)
            {
                return;
            }

            setTholdTableValue(subitem.Text, tempVar, row);
        }

        private void textBoxTemp_DoubleClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Three guards apply in turn: no tag, no current binding, or an empty cell each leave the
        /// value unchanged.
        /// </summary>
        private void inputTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            VariableSnmpVar tempVar = cTableInput.GetGridCellTag(col, row);

            if (tempVar == null)
            {
                return;
            }
            if (tempVar.CurrentVarBind == null)
            {
                return;
            }
            if (subitem.Text.Equals(String.Empty))
            {
                return;
            }
          
            setTholdTableValue(subitem.Text, tempVar, row);        
        }

        /// <summary>
        /// The button is hidden in the designer; when shown, it reloads and refills the tables
        /// through myinit.
        /// </summary>
        private void btn_restoreParam_Click(object sender, EventArgs e)
        {
            myinit();
        }

        private void textBoxDriverCtl_DoubleClick(object sender, EventArgs e)
        {
        }

        private void tbxATT_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column 0 is skipped even though it is bound, and only the variable labelled
        /// hePsOutputVoltage can be edited, so the voltage column is the only one that accepts
        /// edits.
        /// </summary>
        private void DCTable_GridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)//double click
        {
            VariableSnmpVar tempVar = DCTable.GetGridCellTag(col, row);
            if (tempVar == null)
            {
                return;
            }

            if (subitem.Text.Equals(String.Empty))
            {
                return;
            }
            if (col == 0)
            {
                return;
            }
            if (tempVar.VarInfo.ParamMibLabel.Equals("hePsOutputVoltage"))
            {
                setTholdTableValue(subitem.Text, tempVar, row);
            }
        }

        #region 小语言菜单
        /// <summary>
        /// Each control's current Chinese text is passed to viewGet as the lookup key.
        /// </summary>
        void appendEn()
        {
            label1.Text = ClsLanguageExmp.viewGet(label1.Text);
            label6.Text = ClsLanguageExmp.viewGet(label6.Text);
            label3.Text = ClsLanguageExmp.viewGet(label3.Text);

            for (int i = 0; i < cTableInput.Columns.Count; i++)
            {
                cTableInput.Columns[i].Text = ClsLanguageExmp.viewGet(cTableInput.Columns[i].Text);
            }
            for (int i = 0; i < cTableViewPump.Columns.Count; i++)
            {
                cTableViewPump.Columns[i].Text = ClsLanguageExmp.viewGet(cTableViewPump.Columns[i].Text);
            }
        }
        #endregion
        #region productParamFillterExceptionShow 成员

        /// <summary>
        /// Marks the device offline and empties the text fields and table rows. Column headers and
        /// their variable bindings are kept, so a later fillView can refill the same tables.
        /// </summary>
        public void showException(Exception ex)
        {
            //设备掉线
            labelExtraInfo.BackColor = Color.Yellow;
            labelExtraInfo.Text = "设备掉线";
            textBoxSN.Text = string.Empty;
            textBoxhemd.Text = string.Empty;
            textBoxdiscr.Text = string.Empty;

            DCTable.Items.Clear();
            cTableInput.Items.Clear();
            cTableViewPump.Items.Clear();
        }
        #endregion
    }
}
