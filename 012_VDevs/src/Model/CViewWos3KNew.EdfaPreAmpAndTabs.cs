/*
 * Event handlers and a display refresher for one device view: editing EDFA alarm thresholds and
 * optical attenuation, drawing the preamp page, toggling and setting the transmitter's AGC/MGC
 * values, and setting four receiver MGC channels. Every write handler follows the same path:
 * return unless setDeviceAuth is nonzero and DeviceBaseRef is present and online, prompt with
 * CDialogInputString prefilled from the cached value, range-check the integer, wrap it in one
 * SnmpVarBind for an OID taken from a vartaginfos table, and send it with SetAgentVariables using
 * the device's RWCommunity. The cached values live in myEDFAVars, myPreAmpVars, myTransmitterVars
 * and myProRetReceiverVars, and the IfHaveActiveTabPage setter turns timerGetvars on or off along
 * with the tab's active state.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using quarania.solviza.common;
using quarania.solviza.devBase;

using System.Net;
using System.Net.Sockets;
using adventnet.snmp.snmp2;

using VDevs.Model;
using System.Security.Principal;

#endregion

namespace VDevs.Model
{
    public partial class CViewWos3KNew : CViewDevBase
    {
        #region EDFA Event processes
        /// <summary>
        /// EDFA的告警阀值，一按此textbox，应弹出对话框，供用户修改该参数
        /// </summary>
        private void textBoxEDFA_DoubleClick(object sender, System.EventArgs e)
        {
            // Both threshold variables start null; each of the eight handled labels fills them
            // with the matching AlarmHi and AlarmLo parameters, and any other label returns before
            // they could reach the alarm dialog.
            VariableSnmpVar refHi = null;
            VariableSnmpVar refLow = null;
            //
            CDeviceBase dev = this.DeviceBaseRef;
            // An absent or offline device makes the double-click do nothing, with no message.
            if (dev == null)
                return;
            if (dev.IsOnline == false)
                return;
            //
            if (sender.GetType() != typeof(TextBox))
                return;
            // The exact type check just above means a TextBox subclass as sender returns early, so
            // this cast yields a plain TextBox.
            TextBox textBoxTemp = sender as TextBox;
            //
            VariableSnmpVar refVar = (VariableSnmpVar)textBoxTemp.Tag;
            // Label to vartaginfos index for the live-value dialog: input power 0, output power 3,
            // pump1 bias 9, pump1 temp 12, pump1 TEC 15, pump2 bias 18, pump2 temp 21, pump2 TEC
            // 24; the indices do not follow the case order.
            switch (refVar.VarInfo.ParamMibLabel)
            {
                case "wos3kedfaInputPwr":
                    // Threshold parameter names are the value's label with "AlarmHi" or "AlarmLo"
                    // appended, and both use the Process conversion mode.
                    refHi = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaInputPwrAlarmHi"));
                    refHi.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    refLow = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaInputPwrAlarmLo"));
                    refLow.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    // The live-value dialog is opened first with the read-only community and the
                    // value's FormatCoff; a true result ends the handler, while any other result
                    // falls through to the threshold dialog below.
                    if (CDialogRTVars.ShowRTVarsDialog(this.myEDFAVars.vartaginfos[0].FullSnmpOid,
                        IPAddress.Parse(dev.NetAddress), dev.ROCommunity, refVar.VarInfo.FormatCoff) == true)
                        return;
                    break;
                case "wos3kedfaOutputPwr":
                    refHi = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaOutputPwrAlarmHi"));
                    refHi.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    refLow = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaOutputPwrAlarmLo"));
                    refLow.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    // Same pattern as input power, reading the live value from vartaginfos[3].
                    if (CDialogRTVars.ShowRTVarsDialog(this.myEDFAVars.vartaginfos[3].FullSnmpOid,
                        IPAddress.Parse(dev.NetAddress), dev.ROCommunity, refVar.VarInfo.FormatCoff) == true)
                        return;
                    break;
                case "wos3kedfapump1Bias":
                    refHi = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1BiasAlarmHi"));
                    refHi.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    refLow = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1BiasAlarmLo"));
                    refLow.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    // Pump bias values come from index 9 for pump 1 and 18 for pump 2.
                    if (CDialogRTVars.ShowRTVarsDialog(this.myEDFAVars.vartaginfos[9].FullSnmpOid,
                        IPAddress.Parse(dev.NetAddress), dev.ROCommunity, refVar.VarInfo.FormatCoff) == true)
                        return;
                    break;
                case "wos3kedfapump1Tec":
                    refHi = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1TecAlarmHi"));
                    refHi.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    refLow = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1TecAlarmLo"));
                    refLow.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    // Pump TEC values come from index 15 for pump 1 and 24 for pump 2.
                    if (CDialogRTVars.ShowRTVarsDialog(this.myEDFAVars.vartaginfos[15].FullSnmpOid,
                        IPAddress.Parse(dev.NetAddress), dev.ROCommunity, refVar.VarInfo.FormatCoff) == true)
                        return;
                    break;
                case "wos3kedfapump1Temp":
                    refHi = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1TempAlarmHi"));
                    refHi.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    refLow = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1TempAlarmLo"));
                    refLow.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    // Pump temperature values come from index 12 for pump 1 and 21 for pump 2.
                    if (CDialogRTVars.ShowRTVarsDialog(this.myEDFAVars.vartaginfos[12].FullSnmpOid,
                        IPAddress.Parse(dev.NetAddress), dev.ROCommunity, refVar.VarInfo.FormatCoff) == true)
                        return;
                    break;
                case "wos3kedfapump2Bias":
                    refHi = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2BiasAlarmHi"));
                    refHi.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    refLow = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2BiasAlarmLo"));
                    refLow.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    if (CDialogRTVars.ShowRTVarsDialog(this.myEDFAVars.vartaginfos[18].FullSnmpOid,
                        IPAddress.Parse(dev.NetAddress), dev.ROCommunity, refVar.VarInfo.FormatCoff) == true)
                        return;
                    break;
                case "wos3kedfapump2Tec":
                    refHi = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2TecAlarmHi"));
                    refHi.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    refLow = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2TecAlarmLo"));
                    refLow.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    if (CDialogRTVars.ShowRTVarsDialog(this.myEDFAVars.vartaginfos[24].FullSnmpOid,
                        IPAddress.Parse(dev.NetAddress), dev.ROCommunity, refVar.VarInfo.FormatCoff) == true)
                        return;
                    break;
                case "wos3kedfapump2Temp":
                    refHi = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2TempAlarmHi"));
                    refHi.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    refLow = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2TempAlarmLo"));
                    refLow.ToValueMode = VariableSnmpVar.ToValueModes.Process;
                    if (CDialogRTVars.ShowRTVarsDialog(this.myEDFAVars.vartaginfos[21].FullSnmpOid,
                        IPAddress.Parse(dev.NetAddress), dev.ROCommunity, refVar.VarInfo.FormatCoff) == true)
                        return;
                    break;
                // ----------------- nothing to do for other cases ---------------------
                default:
                    // Labels outside the eight above open no dialog at all.
                    return;
            }
            // The threshold dialog receives the current slot, the displayed variable, both
            // threshold variables, the display text and setDeviceAuth, so any permission check for
            // editing happens inside it rather than here; it is shown modally over amppMAIN and
            // disposed by the using block.
            using (CDialogWos3kAlarm dlg = new CDialogWos3kAlarm(dev, this.CurSlotNum, refVar, refHi, refLow, refVar.VarInfo.ParamDispText
                , true, setDeviceAuth))
                //
                dlg.ShowDialog(amppMAIN);
        }
        /// <summary>
        /// 在AGC的模式下，采用变量3.2Btext显示目标衰减值，因为等待AGC收到消息后，操作目标衰减值，一次只会调整1dB,所以
        /// 需要将该值多次的给手动的填写进去；在MGC的模式下，需要将该值3.14Ctext设置成该值，然后就立即生效了。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxedfaopticalAtt_DoubleClick(object sender, EventArgs e)
        {
            // A zero setDeviceAuth silently blocks the edit before any dialog appears.
            if (setDeviceAuth == 0)
            {
                return;
            }
            CDeviceBase dev = this.DeviceBaseRef;
            if (dev == null)
                return;
            if (dev.IsOnline == false)
                return;
            //
            try
            {
                // The cached attenuation is in tenths of a dB and is prefilled in dB with one
                // decimal, for example 35 becomes "3.5".
                CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue((this.myEDFAVars.wosEDFAopticalatt / 10.0).ToString("F1"));
                using (CDialogInputString dlg = new CDialogInputString(ClsLanguageExmp.viewGet("光衰减值"), "0.1dB", strValue))
                    dlg.ShowDialog(amppMAIN);
                // When IsValid is false after the dialog closes, the handler returns without
                // sending anything.
                if (strValue.IsValid == false)
                    return;
                // The typed text is turned back into a raw integer with the FormatCoff of
                // vartaginfos[6], the same variable that is written below, so the MIN and MAX
                // bounds are compared in raw units.
                int oldValue = this.ConvertDoubleToInt(strValue.InputString, this.myEDFAVars.vartaginfos[6].VarInfo.FormatCoff);
                //
                //check the [min, max]
                if ((oldValue > this.myEDFAVars.wosEDFAopticalattMAX) || (oldValue < this.myEDFAVars.wosEDFAopticalattMIN))
                    throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                // 准备表达式-----------------------------------
                SnmpVarBind[] varList = new SnmpVarBind[1];

                // vartaginfos[6] supplies the OID for the attenuation write; the value goes out as
                // an SNMP integer.
                varList[0] = new SnmpVarBind(this.myEDFAVars.vartaginfos[6].FullSnmpOid, new SnmpInt(oldValue));

                // Parse errors, the range exception and any failure of the set all land in the
                // catch below.
                SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
            }
            catch (Exception mye)
            {
                // The error text, including the localized out-of-range message, is shown in a
                // message box and nothing further is sent.
                MessageBox.Show(mye.Message, "Error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region PreAtm Event process
        /// <summary>
        /// 刷新PreAmp的双向放大器的页面
        /// </summary>
        public void ShowUIPreAmpVars()
        {
            // The RF level box turns red above the HI limit, yellow below the LO limit and white
            // otherwise; a value exactly equal to either limit counts as normal.
            if (this.myPreAmpVars.wosPreAmpRFlevel > this.myPreAmpVars.wosPreAmpRFlevelHI)
            {
                this.textPreAmpRFLevel.BackColor = Color.Red;
            }
            else if (this.myPreAmpVars.wosPreAmpRFlevel < this.myPreAmpVars.wosPreAmpRFlevelLO)
            {
                this.textPreAmpRFLevel.BackColor = Color.Yellow;
            }
            else
            {
                this.textPreAmpRFLevel.BackColor = Color.White;
            }
            // RF level is held in tenths: 752 shows as "75.2dBuV".
            this.textPreAmpRFLevel.Text = ((float)(this.myPreAmpVars.wosPreAmpRFlevel / 10.0)).ToString("F1") + "dBuV";
            // Attenuation, EQ and channel count are shown as they are stored, with "F0" giving no
            // decimal places.
            this.textBoxPreAmpATT.Text = this.myPreAmpVars.wosPreAmpAtt.ToString("F0") + "dB";
            this.textBoxPreAmpEQ.Text = this.myPreAmpVars.wosPreAmpEQ.ToString("F0") + "dB";
            this.textBoxPreAmpChanNum.Text = this.myPreAmpVars.wosPreAmpChanNum.ToString("F0");
            // Total time is divided by two for display, so a raw 9 shows as "4.5" followed by the
            // localized hours unit.
            this.textBoxPreAmpTotalTime.Text = ((float)(this.myPreAmpVars.wosPreAmpTotalTime / 2.0)).ToString("F1") + ClsLanguageExmp.commonGet("小时");
            // Version is divided by 100 and rounded to one decimal: raw 123 gives 1.23, shown as
            // "1.2".
            this.textBoxPreAmpVersion.Text = ((float)(this.myPreAmpVars.wosPreAmpVersion / 100.0)).ToString("F1");
            // CPU temperature is held in tenths: 415 shows as "41.5℃".
            this.textBoxPreAmpCPUtemp.Text = ((float)(this.myPreAmpVars.wosPreAmpCPUTep / 10.0)).ToString("F1") + "℃";
        }
        #endregion
        //告警标示
        public static string GetAlarmFString(int flag)
        {
            // Maps an alarm flag to fixed Chinese text: 1 low, 2 high, 3 normal, and every other
            // value unknown; unlike the other UI strings in this view, these are not passed
            // through ClsLanguageExmp.
            switch (flag)
            {
                case 1:
                    return "偏低";
                case 2:
                    return "偏高";
                case 3:
                    return "正常";
                default: return "未知";
            }
        }
        /// <summary>
        /// 获取变量
        /// </summary>
        public override bool IfHaveActiveTabPage
        {
            get
            {
                // Reading is passed straight to the base class.
                return base.IfHaveActiveTabPage;
            }
            set
            {
                // The base value is stored first; the timer then follows it, so timerGetvars runs
                // only while this view's tab page is active.
                base.IfHaveActiveTabPage = value;
                //
                if (value)
                {
                    this.timerGetvars.Enabled = true;
                }
                else
                {
                    this.timerGetvars.Enabled = false;
                }
            }
        }
		#region Pro Rx muilt choices event process
        /// <summary>
        /// Has no body; changing this radio selection triggers nothing here.
        /// </summary>
        private void radioButtons_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Has no body either.
        /// </summary>
        private void radioButtons1_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 不可做的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlSubDevs_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Every Selecting event is cancelled, so attempts to change the page in
            // tabControlSubDevs leave the current page selected.
            e.Cancel = true;
        }

        #endregion
        /// <summary>
        /// AGC切换按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3AGCCon_Click(object sender, EventArgs e)
        {
            // A zero setDeviceAuth ignores the click.
            if (setDeviceAuth == 0)
            {
                return;
            }
            CDeviceBase dev = this.DeviceBaseRef;
            if (dev == null)
                return;
            if (dev.IsOnline == false)
                return;
            try
            {
                // Toggles the RF mode: a cached mode of 0 writes 1 to vartaginfos[7], and any
                // other value writes 0; the decision uses the cached value, not a fresh read.
                if (this.myTransmitterVars.wosTransmitterCurRfMode == 0)
                {
                    SnmpVarBind[] varList = new SnmpVarBind[1];

                    varList[0] = new SnmpVarBind(this.myTransmitterVars.vartaginfos[7].FullSnmpOid, new SnmpInt(1));

                    SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
                }
                else
                {
                    SnmpVarBind[] varList = new SnmpVarBind[1];

                    varList[0] = new SnmpVarBind(this.myTransmitterVars.vartaginfos[7].FullSnmpOid, new SnmpInt(0));

                    SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
                }
            }
            finally
            {
                // The button is re-enabled whether or not the write succeeded; there is no catch
                // here, so an exception still leaves the handler once this runs.
                button3AGCCon.Enabled = true;
            }
        }
        /// <summary>
        /// MGC设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox3MGC_DoubleClick(object sender, EventArgs e)
        {
            if (setDeviceAuth == 0)
            {
                return;
            }
            CDeviceBase dev = this.DeviceBaseRef;
            if (dev == null)
                return;
            if (dev.IsOnline == false)
                return;
            //
            if (this.myTransmitterVars.wosTransmitterCurRfMode == 0)
            {
                // In mode 0 the box edits the AGC offset, accepted from -5 to +5 inclusive and
                // written to vartaginfos[8].
                try
                {
                    CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(this.myTransmitterVars.wosTransmitterAGCOffset.ToString());
                    using (CDialogInputString dlg = new CDialogInputString(this.labelAGCCon.Text + " (dB)", "[-5,+5]", strValue))
                        dlg.ShowDialog(amppMAIN);
                    if (strValue.IsValid == false)
                        return;
                    // Convert.ToInt32 rejects non-integer text such as "2.5" with a
                    // FormatException, which is caught and shown below.
                    int oldValue = Convert.ToInt32(strValue.InputString);
                    //
                    //check the [min, max]
                    if ((oldValue > 5) || (oldValue < -5))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    // 准备表达式-----------------------------------
                    SnmpVarBind[] varList = new SnmpVarBind[1];

                    varList[0] = new SnmpVarBind(this.myTransmitterVars.vartaginfos[8].FullSnmpOid, new SnmpInt(oldValue));

                    SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
                }
                catch (Exception mye)
                {
                    MessageBox.Show(mye.Message, "Error"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // In any other mode the box edits the MGC attenuation, accepted from 0 to 15
                // inclusive and written to vartaginfos[12]; both branches use labelAGCCon's text
                // as the dialog title.
                try
                {
                    CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(this.myTransmitterVars.wosTransmitterMGCAtt.ToString());
                    using (CDialogInputString dlg = new CDialogInputString(this.labelAGCCon.Text + " (dB)", "[0,15]", strValue))
                        dlg.ShowDialog(amppMAIN);
                    if (strValue.IsValid == false)
                        return;
                    int oldValue = Convert.ToInt32(strValue.InputString);
                    //
                    //check the [min, max]
                    if ((oldValue > 15) || (oldValue < 0))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    // 准备表达式-----------------------------------
                    SnmpVarBind[] varList = new SnmpVarBind[1];

                    varList[0] = new SnmpVarBind(this.myTransmitterVars.vartaginfos[12].FullSnmpOid, new SnmpInt(oldValue));

                    SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
                }
                catch (Exception mye)
                {
                    MessageBox.Show(mye.Message, "Error"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        /// <summary>
        /// MGC设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBxProReRecvMGC_DoubleClick(object sender, EventArgs e)
        {
            // A zero setDeviceAuth ignores the double-click.
            if (setDeviceAuth == 0)
            {
                return;
            }
            // This instance is replaced by the sender once the device checks pass.
            TextBox tb = new TextBox();
            CDeviceBase dev = this.DeviceBaseRef;
            if (dev == null)
                return;
            if (dev.IsOnline == false)
                return;
            //
            tb = sender as TextBox;
            //
            switch (tb.Name)
            {
                // The four boxes A to D are told apart by Name; each edits its own MGC value, and
                // its range depends on that channel's AGCEN flag: 0 to 20 when the flag is
                // nonzero, 0 to 10 when it is zero.
                case "tBxProReRecvMGCA":
                    try
                    {
                        CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(this.myProRetReceiverVars.wosProReReceiverMGCA.ToString());
                        // The range hint passed to the dialog is blank, so the limits are enforced
                        // only by the checks below.
                        using (CDialogInputString dlg = new CDialogInputString("A-MGC(dB)", "  ", strValue))
                            dlg.ShowDialog(amppMAIN);
                        if (strValue.IsValid == false)
                            return;
                        // Non-integer text throws here and is reported by the catch for this case.
                        int oldValue = Convert.ToInt32(strValue.InputString);
                        //
                        //check the [min, max]
                        if (this.myProRetReceiverVars.wosProReReceiverAGCENA != 0)
                        {
                            // With AGCENA set, 15 passes; with AGCENA zero, the check below
                            // rejects 15, the message box appears and nothing is sent.
                            if ((oldValue > 20) || (oldValue < 0))
                                throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        else
                        {
                            if ((oldValue > 10) || (oldValue < 0))
                                throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        // 准备表达式-----------------------------------
                        SnmpVarBind[] varList = new SnmpVarBind[1];

                        // Channel A writes to vartaginfos[24].
                        varList[0] = new SnmpVarBind(this.myProRetReceiverVars.vartaginfos[24].FullSnmpOid, new SnmpInt(oldValue));

                        // The set uses the read-write community, unlike the read-only live-value
                        // dialog in the EDFA handler.
                        SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
                    }
                    catch (Exception mye)
                    {
                        MessageBox.Show(mye.Message, "Error"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvMGCB":
                    try
                    {
                        CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(this.myProRetReceiverVars.wosProReReceiverMGCB.ToString());
                        using (CDialogInputString dlg = new CDialogInputString("B-MGC(dB)", "  ", strValue))
                            dlg.ShowDialog(amppMAIN);
                        if (strValue.IsValid == false)
                            return;
                        int oldValue = Convert.ToInt32(strValue.InputString);
                        //
                        //check the [min, max]
                        if (this.myProRetReceiverVars.wosProReReceiverAGCENB != 0)
                        {
                            if ((oldValue > 20) || (oldValue < 0))
                                throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        else
                        {
                            if ((oldValue > 10) || (oldValue < 0))
                                throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        // 准备表达式-----------------------------------
                        SnmpVarBind[] varList = new SnmpVarBind[1];

                        // Channel B writes to vartaginfos[25].
                        varList[0] = new SnmpVarBind(this.myProRetReceiverVars.vartaginfos[25].FullSnmpOid, new SnmpInt(oldValue));

                        SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
                    }
                    catch (Exception mye)
                    {
                        MessageBox.Show(mye.Message, "Error"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvMGCC":
                    try
                    {
                        CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(this.myProRetReceiverVars.wosProReReceiverMGCC.ToString());
                        using (CDialogInputString dlg = new CDialogInputString("C-MGC(dB)", "  ", strValue))
                            dlg.ShowDialog(amppMAIN);
                        if (strValue.IsValid == false)
                            return;
                        int oldValue = Convert.ToInt32(strValue.InputString);
                        //
                        //check the [min, max]
                        if (this.myProRetReceiverVars.wosProReReceiverAGCENC != 0)
                        {
                            if ((oldValue > 20) || (oldValue < 0))
                                throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        else
                        {
                            if ((oldValue > 10) || (oldValue < 0))
                                throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        // 准备表达式-----------------------------------
                        SnmpVarBind[] varList = new SnmpVarBind[1];

                        // Channel C writes to vartaginfos[26].
                        varList[0] = new SnmpVarBind(this.myProRetReceiverVars.vartaginfos[26].FullSnmpOid, new SnmpInt(oldValue));

                        SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
                    }
                    catch (Exception mye)
                    {
                        MessageBox.Show(mye.Message, "Error"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "tBxProReRecvMGCD":
                    try
                    {
                        CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(this.myProRetReceiverVars.wosProReReceiverMGCD.ToString());
                        using (CDialogInputString dlg = new CDialogInputString("D-MGC(dB)", "  ", strValue))
                            dlg.ShowDialog(amppMAIN);
                        if (strValue.IsValid == false)
                            return;
                        int oldValue = Convert.ToInt32(strValue.InputString);
                        //
                        //check the [min, max]
                        if (this.myProRetReceiverVars.wosProReReceiverAGCEND != 0)
                        {
                            if ((oldValue > 20) || (oldValue < 0))
                                throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        else
                        {
                            if ((oldValue > 10) || (oldValue < 0))
                                throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                        }
                        // 准备表达式-----------------------------------
                        SnmpVarBind[] varList = new SnmpVarBind[1];

                        // Channel D writes to vartaginfos[27].
                        varList[0] = new SnmpVarBind(this.myProRetReceiverVars.vartaginfos[27].FullSnmpOid, new SnmpInt(oldValue));

                        SetAgentVariables(varList, IPAddress.Parse(dev.NetAddress), dev.RWCommunity); //
                    }
                    catch (Exception mye)
                    {
                        MessageBox.Show(mye.Message, "Error"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // A sender with any other name does nothing.
                default: break;
            }
        }
    }
}
