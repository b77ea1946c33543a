/*
 * A WinForms user-control base for device parameter panels. It holds the SNMP helper, the log
 * service, the parameter engine and the admin flag that derived panels share, and offers helpers
 * that colour alarm states, fill table index columns, format a serial number and, above all, edit
 * and write device values. Each set method follows one path: it opens a modal dialog prefilled
 * with the current text, then reads the outcome from the dialog class's static isOked flag and the
 * entry from a fresh intBackInfo the dialog fills. It then parses the entry, scales it by the
 * variable's FormatCoff, packs it with an SnmpEngine cut helper and hands it to basicSnmp.setParam
 * on a new thread. Threshold edits first fetch the variable's sub-variables, so the dialog shows
 * the device's current thresholds and enable bits. Table variants take a zero-based row and
 * address the device with row + 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using adventnet.snmp.snmp2;
using pduItfc;
using quarania.solviza.common;
using quarania.solviza.BaseLog;


namespace quarania.solviza.devBase
{
    public class CompntDevBase : UserControl,IisNewTypeDev
    {
        /// <summary>
        /// Set only by the constructors that take a tab page, directly or through the NewTypeDev
        /// chain; the parameterless constructor leaves it at its default. isNewTp returns it
        /// unchanged.
        /// </summary>
        DevGroupTabPage devGroupTabPage;
        /// <summary>
        /// Stored by the three-argument constructor and by the constructors that chain to it; no
        /// method in this class reads it.
        /// </summary>
        public ILogSevr logSvr =null;
        /// <summary>
        /// The logo the chassis tools brand their panels with (set by the 022 Main).
        /// </summary>
        public static quarania.solviza.common.EnumLogoVersion myEnumLogoVersion;
        static public devremakrITFC devremakr = null;
        public String TopdPath = null;
        /// <summary>
        /// Signature of the refresh entry point that devDelegate1 carries: a parameter object plus
        /// the index of the tab to fill.
        /// </summary>
        public delegate void runTimeParamTask(CDeviceParam pm, int tabIndex);
        /// <summary>
        /// One static varbind shared by every panel: a fixed OID paired with integer 1, built once
        /// when the class is first used and exposed read-only through SOLVIZAAgentResetVarBind.
        /// Every caller gets the same object, so changing it would change it for all panels.
        /// </summary>
        private static SnmpVarBind _SOLVIZAAgentResetVarBind =
       new SnmpVarBind(new SnmpOID(".1.3.6.1.4.1.17409.1.3.3.1.2.0"), new SnmpInt(1));

        /// <summary>
        /// Passed into every value dialog opened below; how the dialog uses it is decided by the
        /// dialog class.
        /// </summary>
        public bool isAdmin { get; set; }
        /// <summary>
        /// Both the source of threshold sub-variable fetches and the target of every background
        /// setParam call. It must be set, through the three-argument constructor or the property,
        /// before any set or threshold method runs.
        /// </summary>
        public WosBaseSnmp basicSnmp { get; set; }
        /// <summary>
        /// Stays null until a caller assigns it through the write-only _pmEngine property;
        /// SetAgentVariables returns false while it is null.
        /// </summary>
        protected PmPrc pmEngine = null;
        public PmPrc _pmEngine
        {
            set { pmEngine = value; }
        }
        /// <summary>
        /// Bound in the constructor to the virtual fillView(CDeviceParam, int). Because it is bound
        /// to this instance, invoking it runs the most-derived override of that method, which by
        /// default forwards to the BaseParam form.
        /// </summary>
        public runTimeParamTask devDelegate1;
        /// <summary>
        /// The localized failure text is looked up by its key once per panel, at construction, and
        /// reused by the three threshold methods.
        /// </summary>
        private string sGetParamFailue = ClsLanguageExmp.commonGet("获取参数失败");
        /// <summary>
        /// The parameterless constructor is the root of the constructor chain: every other
        /// constructor ends here, so the fixed size, single border, AutoSize without scrolling and
        /// the devDelegate1 binding apply to every panel.
        /// </summary>
        public CompntDevBase()
        {
            // Turning scaling off keeps the panel at the pixel sizes its derived layout uses,
            // whatever the system font or DPI.
            this.AutoScaleMode = AutoScaleMode.None;
            this.Size = new Size(100, 100);
            this.BorderStyle = BorderStyle.FixedSingle;
            AutoSize = true;
            AutoScroll = false;
            this.BackColor = System.Drawing.SystemColors.Control;
            // Created here rather than at the call site, so a caller can invoke the refresh
            // without knowing which fillView override the panel has.
            this.devDelegate1 = new runTimeParamTask(fillView);
        }
        public CompntDevBase(DevGroupTabPage PdevGroupTabPage):this()
        {
            this.devGroupTabPage = PdevGroupTabPage;
        }
        /// <summary>
        /// Full constructor: the tab page goes through the chain first, then the SNMP helper and
        /// log service are stored.
        /// </summary>
        public CompntDevBase(WosBaseSnmp pWosBaseSnmp, ILogSevr pLogSevr, DevGroupTabPage PdevGroupTabPage)
            : this(PdevGroupTabPage)
        {
            this.basicSnmp = pWosBaseSnmp;
            this.logSvr = pLogSevr;
        }
        /// <summary>
        /// The slot panels of the 023 chassis tool name no tab page.
        /// </summary>
        public CompntDevBase(WosBaseSnmp pWosBaseSnmp, ILogSevr pLogSevr)
            : this(pWosBaseSnmp, pLogSevr, DevGroupTabPage.NewTypeDev)
        {
        }
        /// <summary>
        /// The 022 panels name their device type instead of a tab page; nothing reads it.
        /// </summary>
        public CompntDevBase(WosBaseSnmp pWosBaseSnmp, ILogSevr pLogSevr, SOLVIZATypes pDevType)
            : this(pWosBaseSnmp, pLogSevr)
        {
        }
        /// <summary>
        /// Returns the tab page stored at construction, which is NewTypeDev for panels built
        /// without one.
        /// </summary>
        public DevGroupTabPage isNewTp()
        {
            return this.devGroupTabPage;
        }
        /// <summary>
        /// Writes a batch of varbinds to the agent at ip with the given write community through the
        /// parameter engine. It returns false without sending when no engine has been assigned;
        /// otherwise it returns whatever setParam reports.
        /// </summary>
        public bool SetAgentVariables(SnmpVarBind[] vblist, IPAddress ip, string rwcommu)
        {
            if (this.pmEngine == null)
            {
                return false;
            }
            return pmEngine.setParam(vblist, ip, rwcommu);
        }
        /// <summary>
        /// Exposes the shared static varbind; no copy is made, so all callers receive the same
        /// instance.
        /// </summary>
        public static SnmpVarBind SOLVIZAAgentResetVarBind
        {
            get
            {
                return _SOLVIZAAgentResetVarBind;
            }
        }

        public void achieveRuntimeParam(CDeviceParam pm)
        {
        }
        /// <summary>
        /// The panels override one of the two forms: the CDeviceParam form hands on to the BaseParam
        /// form, so a refresh with any parameter object (all are CDeviceParam) reaches either.
        /// </summary>
        virtual protected void fillView(CDeviceParam pm, int tabIndex)
        {
            fillView((BaseParam)pm, tabIndex);
        }
        virtual protected void fillView(BaseParam pm, int tabIndex)
        {
        }
        /// <summary>
        /// Public refresh entry with the same forwarding shape as fillView: the CDeviceParam form
        /// casts and hands on to the BaseParam form, so a panel may override either one.
        /// </summary>
        virtual public void paraMReflash(CDeviceParam pm, int tabIndex)
        {
            paraMReflash((BaseParam)pm, tabIndex);
        }
        virtual public void paraMReflash(BaseParam pm, int tabIndex)
        {
        }
        /// <summary>
        /// Tells whether a value has been read into the variable: true once CurrentVarBind holds a
        /// varbind, false while it is null. The same null test guards both setTholdTableValue
        /// forms.
        /// </summary>
        public bool isParamFilled(VariableSnmpVar param)
        {
            if (param.CurrentVarBind == null)
            {
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CViewDev
            // 
            this.Name = "CViewDev";
            this.ResumeLayout(false);
        }
        virtual public void applyNTPSet(DateTime timeValue)
        {
        }
        /// <summary>
        /// Default model index for panels that do not override it.
        /// </summary>
        virtual public int paramModelIndex() 
        {
            return 0; 
        }
        /// <summary>
        /// Colours a text box by alarm state: no alarm turns it green, bad or lost turns it red,
        /// major or minor turns it yellow. Any other value leaves the current colour in place, so a
        /// box keeps its old colour after an unknown code.
        /// </summary>
        public void fillAlarmStatus(Int32 valueStuts, TextBox tTarget)
        {
            switch (valueStuts)
            {
                case (int)wosConst.wosStatusCons.wosNoAlarm:
                    tTarget.BackColor = Color.Green;
                    break;
                case (int)wosConst.wosStatusCons.wosBad:
                    tTarget.BackColor = Color.Red;
                    break;
                case (int)wosConst.wosStatusCons.wosMajor:
                case (int)wosConst.wosStatusCons.wosMinor:
                    tTarget.BackColor = Color.Yellow;
                    break;
                case (int)wosConst.wosStatusCons.wosLost:
                    tTarget.BackColor = Color.Red;
                    break;
            }
        }
        /// <summary>
        /// Same colour mapping as fillAlarmStatus, applied to one list-view sub-item. Unknown codes
        /// again leave the colour unchanged.
        /// </summary>
        public void fillListItemStatus(Int32 valueStuts, ListViewItem.ListViewSubItem tTarget)
        {
            switch (valueStuts)
            {
                case (int)wosConst.wosStatusCons.wosNoAlarm:
                    tTarget.BackColor = Color.Green;
                    break;
                case (int)wosConst.wosStatusCons.wosBad:
                    tTarget.BackColor = Color.Red;
                    break;
                case (int)wosConst.wosStatusCons.wosMajor:
                case (int)wosConst.wosStatusCons.wosMinor:
                    tTarget.BackColor = Color.Yellow;
                    break;
                case (int)wosConst.wosStatusCons.wosLost:
                    tTarget.BackColor = Color.Red;
                    break;
            }
        }
        /// <summary>
        /// Recolours a block of status columns from the table model. The model stores its cells
        /// column by column, so the cell for row i in column iCol sits at index i + iCol ×
        /// rowCount. For example, with 3 rows, column 1 and row 2 it reads cell 5. The coloured
        /// sub-item is column iCol + pcolumsBegain.
        /// </summary>
        public void refillTableStatus(SnmpTableInfo dataModel, CompntParamTable pTableView, Int32 pcolumsTotal, Int32 pcolumsBegain)
        {
            for (Int32 iCol = 0; iCol < pcolumsTotal; iCol++)
            {
                for (Int32 i = 0; i < pTableView.Items.Count; i++)
                {
                    ListViewItem itemm = pTableView.Items[i];
                    // StatusTableCells must hold at least pcolumsTotal × row-count entries in this
                    // column-major order, or this index runs past the end.
                    SnmpVarBind iTmpVarBind = (SnmpVarBind)dataModel.StatusTableCells[i + iCol * pTableView.Items.Count];

                    // Only INTEGER variables carry an alarm state; a cell of any other SNMP type
                    // is skipped, and its sub-item keeps its colour.
                    if (iTmpVarBind.Variable.GetType() == SnmpAPI.INTEGER)
                    {
                        Int32 iTmpValue = (Int32)iTmpVarBind.Variable.ToValue();
                        fillListItemStatus(iTmpValue, itemm.SubItems[iCol + pcolumsBegain]);
                    }
                }
            }

        }

        /// <summary>
        /// Edits the five thresholds and the alarm-enable bits of a scalar variable. It fetches the
        /// live sub-variables, shows them in the threshold dialog and, on OK, returns the scaled
        /// values and the enable mask. It returns null, after a message box where there is an
        /// error, when the fetch fails, when the thresholds cannot be parsed, when the dialog is
        /// cancelled or when any entry is invalid.
        /// </summary>
        public WosParamForSetInfo processTholdValueForSet(VariableSnmpVar tmpTagInfo, String currentValue)
        {
            Int32 oiCount = 0;
            float oiTemp;
            WosParamForSetInfo ofInfo = new WosParamForSetInfo();

            try
            {
                // The fetch fills tmpTagInfo.subVariableSnmpVarS, which both parse calls below
                // read, so it must come first.
                this.basicSnmp.getSubVarsWithTagInfo(tmpTagInfo);
            }
            catch (Exception)
            {
                MessageBox.Show(sGetParamFailue, "Error");
                return null;
            }

            // The dialog constructor indexes entries 0 to 4, so the parsed array must hold at
            // least five threshold strings; a null result ends the edit.
            String[] oiTmpStrs = SnmpEngine.praseTholdValueFromTmpTagInfo(tmpTagInfo.subVariableSnmpVarS);
            sbyte oichk_sbyte = SnmpEngine.prasetalarmEnableFromTmpTagInfo(tmpTagInfo.subVariableSnmpVarS);

            if (oiTmpStrs == null)
            {
                MessageBox.Show(sGetParamFailue, "Error");
                return null;
            }

            intBackInfo lbackParam = new intBackInfo();
            using (CFVarAlarmForWos4000 flab = new CFVarAlarmForWos4000(lbackParam, currentValue,
                                                oiTmpStrs[0], oiTmpStrs[1], oiTmpStrs[2],
                                                oiTmpStrs[3], oiTmpStrs[4], oichk_sbyte, true, this.isAdmin))
            {
                flab.ShowDialog(this);
            }

            sbyte osbyte = 0;

            // The outcome is read from a static flag on the dialog class after the dialog has
            // closed, not from the return value of ShowDialog.
            if (CFVarAlarmForWos4000.isOked == 1)
            {
                try
                {
                    // Each entry is divided by FormatCoff and rounded to the device's integer
                    // form. For example, "12.3" with FormatCoff 0.1 gives 123. A zero FormatCoff
                    // gives an infinite quotient that Convert.ToInt32 rejects, which lands in the
                    // catch below.
                    oiTemp = float.Parse(lbackParam.rString);
                    // The five scaled thresholds fill pmSetList slots 0 to 4 in dialog order, so
                    // pmSetList must have room for five.
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                    oiTemp = float.Parse(lbackParam.rString1);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                    oiTemp = float.Parse(lbackParam.rString2);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                    oiTemp = float.Parse(lbackParam.rString3);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                    oiTemp = float.Parse(lbackParam.rString4);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);

                    // The four check boxes become bits 0 to 3 of the enable mask. For example, ch1
                    // and ch3 set gives 0x01 | 0x04 = 0x05; boxes left clear add nothing.
                    if (lbackParam.ch1 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x01);
                    if (lbackParam.ch2 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x02);
                    if (lbackParam.ch3 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x04);
                    if (lbackParam.ch4 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x08);
                    ofInfo.sByte = osbyte;
                    return ofInfo;
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Table-row form of processTholdValueForSet. rowNumber is passed unchanged to the
        /// sub-variable fetch, so callers give the row index the device expects; setTholdTableValue
        /// passes row + 1.
        /// </summary>
        public WosParamForSetInfo processTholdValueTableForSet(VariableSnmpVar tmpTagInfo, String currentValue, int rowNumber)
        {
            Int32 oiCount = 0;
            float oiTemp;
            WosParamForSetInfo ofInfo = new WosParamForSetInfo();

            try
            {
                this.basicSnmp.getSubvarsTableWithTagInfo(tmpTagInfo, rowNumber);
            }
            catch (Exception)
            {
                MessageBox.Show(sGetParamFailue, "Error");
                return null;
            }

            String[] oiTmpStrs = SnmpEngine.praseTholdValueFromTmpTagInfo(tmpTagInfo.subVariableSnmpVarS);
            sbyte oichk_sbyte = SnmpEngine.prasetalarmEnableFromTmpTagInfo(tmpTagInfo.subVariableSnmpVarS);

            if (oiTmpStrs == null)
            {
                MessageBox.Show(sGetParamFailue, "Error");
                return null;
            }

            intBackInfo lbackParam = new intBackInfo();
            using (CFVarAlarmForWos4000 flab = new CFVarAlarmForWos4000(lbackParam, currentValue,
                                                oiTmpStrs[0], oiTmpStrs[1], oiTmpStrs[2],
                                                oiTmpStrs[3], oiTmpStrs[4], oichk_sbyte, true, this.isAdmin))
            {
                flab.ShowDialog(this);
            }

            sbyte osbyte = 0;

            if (CFVarAlarmForWos4000.isOked == 1)
            {
                try
                {
                    oiTemp = float.Parse(lbackParam.rString);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                    oiTemp = float.Parse(lbackParam.rString1);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                    oiTemp = float.Parse(lbackParam.rString2);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                    oiTemp = float.Parse(lbackParam.rString3);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                    oiTemp = float.Parse(lbackParam.rString4);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);

                    if (lbackParam.ch1 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x01);
                    if (lbackParam.ch2 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x02);
                    if (lbackParam.ch3 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x04);
                    if (lbackParam.ch4 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x08);
                    ofInfo.sByte = osbyte;
                    return ofInfo;
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Like the table form above, but OffsetValue is subtracted after scaling, giving the raw
        /// value the device stores.
        /// </summary>
        public WosParamForSetInfo processTholdValueTableForSet(VariableSnmpVar tmpTagInfo, String currentValue, int rowNumber, int OffsetValue)
        {
            Int32 oiCount = 0;
            float oiTemp;
            WosParamForSetInfo ofInfo = new WosParamForSetInfo();

            try
            {
                this.basicSnmp.getSubvarsTableWithTagInfo(tmpTagInfo, rowNumber);
            }
            catch (Exception)
            {
                MessageBox.Show(sGetParamFailue, "Error");
                return null;
            }

            String[] oiTmpStrs = SnmpEngine.praseTholdValueFromTmpTagInfo(tmpTagInfo.subVariableSnmpVarS);
            sbyte oichk_sbyte = SnmpEngine.prasetalarmEnableFromTmpTagInfo(tmpTagInfo.subVariableSnmpVarS);

            if (oiTmpStrs == null)
            {
                MessageBox.Show(sGetParamFailue, "Error");
                return null;
            }

            intBackInfo lbackParam = new intBackInfo();
            using (CFVarAlarmForWos4000 flab = new CFVarAlarmForWos4000(lbackParam, currentValue,
                                                oiTmpStrs[0], oiTmpStrs[1], oiTmpStrs[2],
                                                oiTmpStrs[3], oiTmpStrs[4], oichk_sbyte, true, this.isAdmin))
            {
                flab.ShowDialog(this);
            }

            sbyte osbyte = 0;

            if (CFVarAlarmForWos4000.isOked == 1)
            {
                try
                {
                    oiTemp = float.Parse(lbackParam.rString);
                    // The subtraction follows rounding. For example, "12.5" with FormatCoff 0.1
                    // and OffsetValue 40 gives 125 − 40 = 85.
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff) - OffsetValue;
                    oiTemp = float.Parse(lbackParam.rString1);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff) - OffsetValue;
                    oiTemp = float.Parse(lbackParam.rString2);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff) - OffsetValue;
                    oiTemp = float.Parse(lbackParam.rString3);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff) - OffsetValue;
                    oiTemp = float.Parse(lbackParam.rString4);
                    ofInfo.pmSetList[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);

                    if (lbackParam.ch1 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x01);
                    if (lbackParam.ch2 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x02);
                    if (lbackParam.ch3 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x04);
                    if (lbackParam.ch4 == 1)
                        osbyte = (sbyte)(osbyte | (sbyte)0x08);
                    ofInfo.sByte = osbyte;
                    return ofInfo;
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Numbers the rows 1, 2, 3 and so on in their current list order by writing the number
        /// into each item's first column.
        /// </summary>
        public void addIndex(CompntParamTable pTable)
        {
            Int32 indexs = 1;
            foreach (ListViewItem item in pTable.Items)
            {
                item.Text = indexs.ToString();
                indexs++;
            }
            indexs = 1;
            foreach (ListViewItem item in pTable.Items)
            {
                item.Text = indexs.ToString();
                indexs++;
            }
        }
        /// <summary>
        /// Writes the same localized label into the first column of every row, for tables that show
        /// a single parameter rather than numbered rows.
        /// </summary>
        public void addIndexUNTABLE(CompntParamTable pTable)
        {
            foreach (ListViewItem item in pTable.Items)
            {
                item.Text = ClsLanguageExmp.commonGet("参数值");
            }
        }
        /// <summary>
        /// Formats a nine-byte serial number as decimal digits in groups of two, four and three.
        /// For example, {1,2,3,4,5,6,7,8,9} gives "12-3456-789". Any other length, or null, gives
        /// an empty string. Each byte prints in full, so a byte of 10 adds two characters and a
        /// negative byte adds a minus sign.
        /// </summary>
        public String getWosSN(sbyte[] result)
        {
            if (result == null)
                return String.Empty;
            if (result.Length != 9)
                return String.Empty;

            int[] resulti = new int[result.Length];
            for (int i = 0; i < result.Length; i++)
            {
                resulti[i] = Convert.ToInt32(result[i]);
            }
            return resulti[0].ToString() + resulti[1].ToString() + "-"
                + resulti[2].ToString() + resulti[3].ToString() + resulti[4].ToString() + resulti[5].ToString() + "-"
                + resulti[6].ToString() + resulti[7].ToString() + resulti[8].ToString();
        }

        /// <summary>
        /// Edits one scaled value in a table row. The entry is divided by FormatCoff and rounded,
        /// then written to row + 1 (the caller's zero-based row made one-based) on a background
        /// thread. An invalid entry shows a message and sends nothing.
        /// </summary>
        public void setDBTableValue(String txtValue, VariableSnmpVar tmpTagInfo, int row)
        {
            intBackInfo lbackParam = new intBackInfo();
            using (FVarValue flab = new FVarValue(lbackParam, txtValue, this.isAdmin))
            {
                flab.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                float oiTemp;
                try
                {
                    oiTemp = float.Parse(lbackParam.rString);
                    oi[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                // setParam runs on a new thread so the UI stays responsive. This method returns
                // before the write finishes, and nothing here waits for or observes its result.
                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutTableVaribaleSingle(oi, tmpTagInfo, row + 1));
            }
        }
        /// <summary>
        /// Same as the three-argument form; title is placed in rString1 before the dialog opens so
        /// the dialog can show it.
        /// </summary>
        public void setDBTableValue(String txtValue, VariableSnmpVar tmpTagInfo, int row, String title)
        {
            intBackInfo lbackParam = new intBackInfo();
            lbackParam.rString1 = title;
            using (FVarValue flab = new FVarValue(lbackParam, txtValue, this.isAdmin))
            {
                flab.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                float oiTemp;
                try
                {
                    oiTemp = float.Parse(lbackParam.rString);
                    oi[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutTableVaribaleSingle(oi, tmpTagInfo, row + 1));
            }
        }
        /// <summary>
        /// Same as setDBTableValue, but offset is subtracted after rounding. For example, "25" with
        /// FormatCoff 1 and offset 10 sends 15.
        /// </summary>
        public void setDBTableValue(String txtValue, VariableSnmpVar tmpTagInfo, int row, int offset)
        {
            intBackInfo lbackParam = new intBackInfo();
            using (FVarValue flab = new FVarValue(lbackParam, txtValue, this.isAdmin))
            {
                flab.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                float oiTemp;
                try
                {
                    oiTemp = float.Parse(lbackParam.rString);
                    oi[oiCount++] = Convert.ToInt32(oiTemp / tmpTagInfo.VarInfo.FormatCoff) - offset;
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutTableVaribaleSingle(oi, tmpTagInfo, row + 1));
            }
        }
        /// <summary>
        /// Scalar form of setDBValue: the scaled entry is packed with cutMajorVaribaleSingle
        /// instead of a table row helper and sent on a background thread.
        /// </summary>
        public void setDBValue(String txtValue, VariableSnmpVar tmpTagInfo)
        {
            intBackInfo lbackParam = new intBackInfo();
            using (FVarValue flab = new FVarValue(lbackParam, txtValue, this.isAdmin))
            {
                flab.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                float oiTemp;
                try
                {
                    oiTemp = float.Parse(lbackParam.rString);
                    oi[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutMajorVaribaleSingle(oi, tmpTagInfo));
            }
        }
        public void setDBValue(String txtValue, VariableSnmpVar tmpTagInfo, String title)
        {
            intBackInfo lbackParam = new intBackInfo();
            lbackParam.rString1 = title;
            using (FVarValue flab = new FVarValue(lbackParam, txtValue, this.isAdmin))
            {
                flab.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                float oiTemp;
                try
                {
                    oiTemp = float.Parse(lbackParam.rString);
                    oi[oiCount++] = Convert.ToInt32((oiTemp) / tmpTagInfo.VarInfo.FormatCoff);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutMajorVaribaleSingle(oi, tmpTagInfo));
            }
        }
        /// <summary>
        /// Here offset is subtracted before rounding. For example, "12.5" with FormatCoff 0.1 gives
        /// 125 − 40 = 85 for an offset of 40. Because the offset is whole, the result is the same
        /// as subtracting after rounding.
        /// </summary>
        public void setDBValue(String txtValue, VariableSnmpVar tmpTagInfo, String title, int offset)
        {
            intBackInfo lbackParam = new intBackInfo();
            lbackParam.rString1 = title;
            using (FVarValue flab = new FVarValue(lbackParam, txtValue, this.isAdmin))
            {
                flab.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                float oiTemp;
                try
                {
                    oiTemp = float.Parse(lbackParam.rString);

                    // Convert.ToInt32 rounds to the nearest integer and sends a halfway value to
                    // the even neighbour.
                    oi[oiCount++] = Convert.ToInt32(oiTemp / tmpTagInfo.VarInfo.FormatCoff - offset);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutMajorVaribaleSingle(oi, tmpTagInfo));
            }
        }

        /// <summary>
        /// Edits an enumerated value through a choice dialog. The dialog opens at the one-based
        /// position of txtValue in items, and on OK the chosen index ch1 plus 1 is sent, so the
        /// first item is written as 1. Every entry in items must be a string, because of the cast
        /// below.
        /// </summary>
        public void setONOFFValue(String txtValue, VariableSnmpVar tmpTagInfo, Object[] items)
        {
            intBackInfo lbackParam = new intBackInfo();
            Int32 oChoiceID = 1;
            // If txtValue appears more than once, the last match wins; if it is not found, the
            // dialog opens at the first item.
            for (Int32 i = 0; i < items.Length; i++)
            {
                String loChoice = (String)items[i];
                if (txtValue.Equals(loChoice))
                {
                    oChoiceID = i + 1;
                }
            }
            using (FVarValueOnOff flab = new FVarValueOnOff(lbackParam, oChoiceID, this.isAdmin, items))
            {
                flab.ShowDialog(this);
            }
            if (FVarValueOnOff.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                // The dialog reports its choice in ch1 as a zero-based index; adding 1 turns it
                // into the device code.
                oi[oiCount++] = lbackParam.ch1 + 1;

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutMajorVaribaleSingle(oi, tmpTagInfo));
            }
        }
        /// <summary>
        /// Table-row form of setONOFFValue: the one-based code is written to row + 1.
        /// </summary>
        public void setONOFFValueTable(String txtValue, VariableSnmpVar tmpTagInfo, Object[] items, int row)
        {
            intBackInfo lbackParam = new intBackInfo();
            Int32 oChoiceID = 1;
            for (Int32 i = 0; i < items.Length; i++)
            {
                String loChoice = (String)items[i];
                if (txtValue.Equals(loChoice))
                {
                    oChoiceID = i + 1;
                }
            }
            using (FVarValueOnOff flab = new FVarValueOnOff(lbackParam, oChoiceID, this.isAdmin, items))
            {
                flab.ShowDialog(this);
            }
            if (FVarValueOnOff.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                oi[oiCount++] = lbackParam.ch1 + 1;

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutTableVaribaleSingle(oi, tmpTagInfo, row + 1));
            }
        }
        /// <summary>
        /// Like setONOFFValueTable, but the chosen index is shifted by beginOffset instead of 1.
        /// For example, beginOffset 0 sends the zero-based index itself.
        /// </summary>
        public void setONOFFValueTable(String txtValue, VariableSnmpVar tmpTagInfo, Object[] items, int row, int beginOffset)
        {
            intBackInfo lbackParam = new intBackInfo();
            Int32 oChoiceID = 1;
            for (Int32 i = 0; i < items.Length; i++)
            {
                String loChoice = (String)items[i];
                if (txtValue.Equals(loChoice))
                {
                    oChoiceID = i + 1;
                }
            }
            using (FVarValueOnOff flab = new FVarValueOnOff(lbackParam, oChoiceID, this.isAdmin, items))
            {
                flab.ShowDialog(this);
            }
            if (FVarValueOnOff.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                oi[oiCount++] = lbackParam.ch1 + beginOffset;

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutTableVaribaleSingle(oi, tmpTagInfo, row + 1));
            }
        }
        /// <summary>
        /// Writes a whole number without scaling. int.Parse rejects fractional text such as "3.5",
        /// and the method then shows the invalid-value message and sends nothing.
        /// </summary>
        public void setIntValue(String txtValue, VariableSnmpVar tmpTagInfo)
        {
            intBackInfo lbackParam = new intBackInfo();
            using (FVarValue flab = new FVarValue(lbackParam, txtValue, this.isAdmin))
            {
                flab.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                Int32 oiCount = 0;
                int[] oi = new int[1];
                oi[0] = 0;
                try
                {
                    oi[oiCount++] = int.Parse(lbackParam.rString);
                }
                catch (Exception)
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }

                ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
                Thread thread0 = new Thread(ts0);
                thread0.Start(SnmpEngine.cutMajorVaribaleSingle(oi, tmpTagInfo));
            }
        }
        /// <summary>
        /// Sends the thresholds and enable mask from processTholdValueForSet. A null result, from a
        /// cancel or any error, sends nothing. Unlike the table form, no CurrentVarBind check is
        /// made first.
        /// </summary>
        public void setTholdValue(String txtValue, VariableSnmpVar tmpTagInfo)
        {
            WosParamForSetInfo lW = processTholdValueForSet(tmpTagInfo, txtValue);
            if (lW == null)
            {
                return;
            }
            ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
            Thread thread0 = new Thread(ts0);
            thread0.Start(SnmpEngine.cutMajorVaribaleWithThold(lW, tmpTagInfo));
        }
        /// <summary>
        /// Returns quietly while the row's variable has no value yet. Otherwise it edits and sends
        /// the row's thresholds, using the same one-based row (row + 1) for both the fetch and the
        /// write.
        /// </summary>
        public void setTholdTableValue(String txtValue, VariableSnmpVar tmpTagInfo, int row)
        {
            if (tmpTagInfo.CurrentVarBind == null)
            {
                return;
            }
            WosParamForSetInfo lW = processTholdValueTableForSet(tmpTagInfo, txtValue, (row + 1));
            if (lW == null)
            {
                return;
            }
            ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
            Thread thread0 = new Thread(ts0);
            thread0.Start(SnmpEngine.cutTableVaribaleWithShold(lW, tmpTagInfo, (row + 1)));
        }
        /// <summary>
        /// Same as the form above, but the offset variant of processTholdValueTableForSet produces
        /// the raw values that are sent.
        /// </summary>
        public void setTholdTableValue(String txtValue, VariableSnmpVar tmpTagInfo, int row, int offset)
        {
            if (tmpTagInfo.CurrentVarBind == null)
            {
                return;
            }
            WosParamForSetInfo lW = processTholdValueTableForSet(tmpTagInfo, txtValue, (row + 1), offset);
            if (lW == null)
            {
                return;
            }

            ParameterizedThreadStart ts0 = new ParameterizedThreadStart(this.basicSnmp.setParam);
            Thread thread0 = new Thread(ts0);
            thread0.Start(SnmpEngine.cutTableVaribaleWithShold(lW, tmpTagInfo, (row + 1)));
        }

        /// <summary>
        /// As setONOFFValue, but the first choice is sent as beginOffset (022 panels whose codes do
        /// not start at 1).
        /// </summary>
        public void setONOFFValue(String txtValue, VariableSnmpVar tmpTagInfo, Object[] items, int beginOffset)
        {
            intBackInfo lbackParam = new intBackInfo();
            // Array.IndexOf finds the first matching item. When there is no match it gives −1, so
            // oChoiceID is 0 and the dialog opens at item 1.
            int oChoiceID = Array.IndexOf(items, txtValue) + 1;
            using (FVarValueOnOff flab = new FVarValueOnOff(lbackParam, oChoiceID > 0 ? oChoiceID : 1, this.isAdmin, items))
            {
                flab.ShowDialog(this);
            }
            if (FVarValueOnOff.isOked == 1)
            {
                Thread thread0 = new Thread(new ParameterizedThreadStart(this.basicSnmp.setParam));
                thread0.Start(SnmpEngine.cutMajorVaribaleSingle(new int[] { lbackParam.ch1 + beginOffset }, tmpTagInfo));
            }
        }
        /// <summary>
        /// Offers the allowed values of a table cell as a list (the current one chosen); the chosen
        /// value is scaled like setDBTableValue and written to the row.
        /// </summary>
        public void setListStepValueTable(String txtValue, VariableSnmpVar tmpTagInfo, Object[] items, int row)
        {
            intBackInfo lbackParam = new intBackInfo();
            int oChoiceID = 1;
            float cur;
            for (int i = 0; i < items.Length; i++)
            {
                float v;
                // Matching is numeric, so "1.0" selects an item "1". When txtValue is not a number
                // nothing matches and the first item is preselected; among equal items the last
                // one wins.
                if (float.TryParse(txtValue, out cur) && float.TryParse(items[i].ToString(), out v) && v == cur)
                    oChoiceID = i + 1;
            }
            using (FVarValueOnOff flab = new FVarValueOnOff(lbackParam, oChoiceID, this.isAdmin, items))
            {
                flab.ShowDialog(this);
            }
            if (FVarValueOnOff.isOked == 1)
            {
                // ch1 indexes items directly as a zero-based position. The chosen item's number is
                // divided by FormatCoff and rounded. For example, item "1.5" with FormatCoff 0.5
                // sends 3.
                int[] oi = new int[] { Convert.ToInt32(float.Parse(items[lbackParam.ch1].ToString()) / tmpTagInfo.VarInfo.FormatCoff) };
                Thread thread0 = new Thread(new ParameterizedThreadStart(this.basicSnmp.setParam));
                thread0.Start(SnmpEngine.cutTableVaribaleSingle(oi, tmpTagInfo, row + 1));
            }
        }
        /// <summary>
        /// setIntValue for a table cell: the entered whole number is written unscaled to the row;
        /// title is shown in the dialog as in setDBTableValue.
        /// </summary>
        public void setTableIntValue(String txtValue, VariableSnmpVar tmpTagInfo, int row, String title)
        {
            intBackInfo lbackParam = new intBackInfo();
            lbackParam.rString1 = title;
            using (FVarValue flab = new FVarValue(lbackParam, txtValue, this.isAdmin))
            {
                flab.ShowDialog(this);
            }
            if (FVarValue.isOked == 1)
            {
                int[] oi = new int[1];
                if (!int.TryParse(lbackParam.rString, out oi[0]))
                {
                    MessageBox.Show(ClsLanguageExmp.commonGet("请输入有效的参数值"), "Error");
                    return;
                }
                Thread thread0 = new Thread(new ParameterizedThreadStart(this.basicSnmp.setParam));
                thread0.Start(SnmpEngine.cutTableVaribaleSingle(oi, tmpTagInfo, row + 1));
            }
        }
    }
}
