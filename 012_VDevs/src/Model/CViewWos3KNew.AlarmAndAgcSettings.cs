/*
 * Lets the operator change settings of the device shown in this view: alarm thresholds, the AGC
 * on/off states of two groups of four receiver paths, and a receive channel. Every handler first
 * copies DeviceBaseRef into a local and stops when it is null or not online, and the handlers that
 * write directly also stop when setDeviceAuth is 0. A direct write builds a single SNMP binding
 * from a variable in myRetReceiverVars.vartaginfos (indexes 28 to 32) or
 * myProRetReceiverVars.vartaginfos1 (indexes 0 to 3), then sends it through SetAgentVariables with
 * the device's NetAddress and RWCommunity. The other handlers open a modal dialog owned by
 * amppMAIN: either the threshold dialog, with a HI and LO pair looked up in tpPrcss, or the on/off
 * choice reached through setONOFFValue.
 */
using System;
using System.Windows.Forms;
using System.Net;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.BaseLog;

namespace VDevs.Model
{
    public partial class CViewWos3KNew : VDevs.Model.CViewDevBase
    {
        /// <summary>
        /// Opens the high and low alarm dialog for the power-supply voltage readings. This handler
        /// does not return when setDeviceAuth is 0. Instead the value is passed on, so what a
        /// read-only user may do is left to the dialog.
        /// </summary>
        private void textBox6_DoubleClick(object sender, System.EventArgs e)
        {
            // Both stay null until a case below fills them. The default case returns before they
            // would be used, so the dialog never receives a null pair.
            VariableSnmpVar HI = null;
            VariableSnmpVar LO = null;
            // The device is read once into a local, so the checks and the dialog below all work on
            // the same device object.
            CDeviceBase Wos3k = this.DeviceBaseRef;
            if (null == Wos3k)
                return;
            // An offline device opens no dialog, so its thresholds cannot be edited until it is
            // back online.
            if (!Wos3k.IsOnline)
                return;

            // This is an exact type match, so a control derived from TextBox is ignored rather
            // than handled.
            if (sender.GetType() != typeof(TextBox))
                return;

            // This cast cannot fail, because the exact type test above has already passed.
            TextBox txtBox = (TextBox)sender;
            // The handler needs Tag to be a VariableSnmpVar, and the cast throws on any other Tag.
            VariableSnmpVar sampleVarRef = (VariableSnmpVar)txtBox.Tag;
            // The reading's MIB label picks the threshold pair. The label comes from the parameter
            // row the text box's variable was built from, so the Tag set on each text box and the
            // cases of this switch must agree.
            switch (sampleVarRef.VarInfo.ParamMibLabel)
            {
                case "wos3kPower3kModuleMasterN5V":

                    // The threshold variables are found by adding HI or LO to the reading's MIB
                    // label. A new reading needs both labels defined in tpPrcss.
                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5VHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5VLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    // The slot argument is fixed at 13 for all three power readings, whatever
                    // CurSlotNum holds. The return-path handler passes CurSlotNum instead.
                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, 13, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        // ShowDialog blocks this handler until the dialog closes, and the using
                        // block then disposes it. Any writing of thresholds happens inside the
                        // dialog, not in this handler.
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                case "wos3kPower3kModuleMasterP5V":

                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5VHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5VLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, 13, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true,setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                // This label and its HI and LO labels have no 3k after wos3kPower, unlike the two
                // readings above, and all three strings must be spelled exactly as tpPrcss holds
                // them.
                case "wos3kPowerModuleMasterP24V":
                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24VHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24VLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, 13, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                // Readings without a threshold pair do nothing on double-click.
                default:
                    return;
            }
        }


        /// <summary>
        /// Writes the AGC state of receiver paths 1 to 4 to vartaginfos[28] through [31], in the
        /// order of the checkbox names.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // With setDeviceAuth at 0, no SNMP set is sent. CheckedChanged also fires when Checked
            // is assigned from code, so any such assignment with write rights reaches the set
            // below.
            if (0 == setDeviceAuth)
                return;

            // The device is checked before any binding is built. An offline device gets no SET,
            // and the checkbox keeps its new state on screen because nothing here sets it back.
            CDeviceBase Wos3k = this.DeviceBaseRef;

            if (null == Wos3k)
                return;
            if (!Wos3k.IsOnline)
                return;

            CheckBox checkBox = new CheckBox();
            // The sender has to be a CheckBox, because with any other sender the Name lookup below
            // throws.
            checkBox = sender as CheckBox;
            // The switch matches the control's Name string, so a checkbox renamed in the designer
            // falls to the default case and writes nothing.
            switch (checkBox.Name)
            {
                case "checkBoxAGC1":
                    if (checkBox.Checked)
                    {
                        // Inverted encoding: a checked box writes 0 and an unchecked box writes 1.
                        // The same 0 = on, 1 = off rule holds for every AGC checkbox in this file.
                        int on = 0;
                        // Each change sends one binding that holds the variable's FullSnmpOid and
                        // an integer. The on and off branches differ only in that integer.
                        SnmpVarBind[] snmp_BindsOn = new SnmpVarBind[1]{new SnmpVarBind(this.myRetReceiverVars.vartaginfos[28].FullSnmpOid, new SnmpInt(on))};
                        // NetAddress must be a literal IP address. IPAddress.Parse does not
                        // resolve host names and throws on anything else.
                        SetAgentVariables(snmp_BindsOn, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    else
                    {
                        int off = 1;
                        SnmpVarBind[] snmp_BindsOff = new SnmpVarBind[1] { new SnmpVarBind(this.myRetReceiverVars.vartaginfos[28].FullSnmpOid, new SnmpInt(off)) };
                        SetAgentVariables(snmp_BindsOff, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    break;
                case "checkBoxAGC2":
                    if (checkBox.Checked)
                    {
                        int on = 0;
                        SnmpVarBind[] snmp_BindsOn = new SnmpVarBind[1] { new SnmpVarBind(this.myRetReceiverVars.vartaginfos[29].FullSnmpOid, new SnmpInt(on)) };
                        SetAgentVariables(snmp_BindsOn, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    else
                    {
                        int off = 1;
                        SnmpVarBind[] snmp_BindsOff = new SnmpVarBind[1] { new SnmpVarBind(this.myRetReceiverVars.vartaginfos[29].FullSnmpOid, new SnmpInt(off)) };
                        SetAgentVariables(snmp_BindsOff, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    break;
                case "checkBoxAGC3":
                    if (checkBox.Checked)
                    {
                        int on = 0;
                        SnmpVarBind[] snmp_BindsOn = new SnmpVarBind[1] { new SnmpVarBind(this.myRetReceiverVars.vartaginfos[30].FullSnmpOid, new SnmpInt(on)) };
                        SetAgentVariables(snmp_BindsOn, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    else
                    {
                        int off = 1;
                        SnmpVarBind[] snmp_BindsOff = new SnmpVarBind[1] { new SnmpVarBind(this.myRetReceiverVars.vartaginfos[30].FullSnmpOid, new SnmpInt(off)) };
                        SetAgentVariables(snmp_BindsOff, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    break;
                // Path 4 uses index 31, the last AGC entry in this group. Index 32 after it is the
                // channel that textBox2Channel_DoubleClick writes.
                case "checkBoxAGC4":
                    if (checkBox.Checked)
                    {
                        int on = 0;
                        SnmpVarBind[] snmp_BindsOn = new SnmpVarBind[1] { new SnmpVarBind(this.myRetReceiverVars.vartaginfos[31].FullSnmpOid, new SnmpInt(on)) };
                        SetAgentVariables(snmp_BindsOn, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    else
                    {
                        int off = 1;
                        SnmpVarBind[] snmp_BindsOff = new SnmpVarBind[1] { new SnmpVarBind(this.myRetReceiverVars.vartaginfos[31].FullSnmpOid, new SnmpInt(off)) };
                        SetAgentVariables(snmp_BindsOff, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    break;
                // A sender with any other name returns without a SET.
                default:
                    return;
            }
        }

        /// <summary>
        /// Does the same as checkBox_CheckedChanged for the receiver paths A to D, but writes
        /// vartaginfos1[0] through [3] with the same 0 = on, 1 = off values.
        /// </summary>
        private void checkBoxProAGC_CheckedChanged(object sender, System.EventArgs e)
        {
            // The checks run in the same order as in checkBox_CheckedChanged: write rights first,
            // then the device reference, then its online state.
            if (0 == setDeviceAuth)
                return;
            CDeviceBase Wos3k = this.DeviceBaseRef;

            if (null == Wos3k)
                return;
            if (!Wos3k.IsOnline)
                return;

            CheckBox checkBox = new CheckBox();
            checkBox = sender as CheckBox;
            // Names A to D map in order to vartaginfos1 indexes 0 to 3. For example, checkBoxAGCC
            // writes vartaginfos1[2].
            switch (checkBox.Name)
            {
                case "checkBoxAGCA":
                    if (checkBox.Checked)
                    {
                        int on = 0;
                        // These bindings come from myProRetReceiverVars.vartaginfos1, a different
                        // collection from the vartaginfos that checkBox_CheckedChanged uses, so
                        // the indexes here do not line up with 28 to 31 there.
                        SnmpVarBind[] snmp_BindsOn = new SnmpVarBind[1] { new SnmpVarBind(this.myProRetReceiverVars.vartaginfos1[0].FullSnmpOid, new SnmpInt(on)) };
                        SetAgentVariables(snmp_BindsOn, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    else
                    {
                        int off = 1;
                        SnmpVarBind[] snmp_BindsOff = new SnmpVarBind[1] { new SnmpVarBind(this.myProRetReceiverVars.vartaginfos1[0].FullSnmpOid, new SnmpInt(off)) };
                        SetAgentVariables(snmp_BindsOff, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    break;
                case "checkBoxAGCB":
                    if (checkBox.Checked)
                    {
                        int on = 0;
                        SnmpVarBind[] snmp_BindsOn = new SnmpVarBind[1] { new SnmpVarBind(this.myProRetReceiverVars.vartaginfos1[1].FullSnmpOid, new SnmpInt(on)) };
                        SetAgentVariables(snmp_BindsOn, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    else
                    {
                        int off = 1;
                        SnmpVarBind[] snmp_BindsOff = new SnmpVarBind[1] { new SnmpVarBind(this.myProRetReceiverVars.vartaginfos1[1].FullSnmpOid, new SnmpInt(off)) };
                        SetAgentVariables(snmp_BindsOff, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    break;
                case "checkBoxAGCC":
                    if (checkBox.Checked)
                    {
                        int on = 0;
                        SnmpVarBind[] snmp_BindsOn = new SnmpVarBind[1] { new SnmpVarBind(this.myProRetReceiverVars.vartaginfos1[2].FullSnmpOid, new SnmpInt(on)) };
                        SetAgentVariables(snmp_BindsOn, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    else
                    {
                        int off = 1;
                        SnmpVarBind[] snmp_BindsOff = new SnmpVarBind[1] { new SnmpVarBind(this.myProRetReceiverVars.vartaginfos1[2].FullSnmpOid, new SnmpInt(off)) };
                        SetAgentVariables(snmp_BindsOff, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    break;
                case "checkBoxAGCD":
                    if (checkBox.Checked)
                    {
                        int on = 0;
                        SnmpVarBind[] snmp_BindsOn = new SnmpVarBind[1] { new SnmpVarBind(this.myProRetReceiverVars.vartaginfos1[3].FullSnmpOid, new SnmpInt(on)) };
                        SetAgentVariables(snmp_BindsOn, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    else
                    {
                        int off = 1;
                        SnmpVarBind[] snmp_BindsOff = new SnmpVarBind[1] { new SnmpVarBind(this.myProRetReceiverVars.vartaginfos1[3].FullSnmpOid, new SnmpInt(off)) };
                        SetAgentVariables(snmp_BindsOff, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                    }
                    break;
                // Any other checkbox name returns without a SET.
                default:
                    return;
            }
        }

        /// <summary>
        /// Tag holds an offset from 0 to 3 that is added to 28. For example, Tag 2 selects
        /// vartaginfos[30], the same variable that checkBoxAGC3 writes.
        /// </summary>
        private void textBoxAGC2_DoubleClick(object sender, System.EventArgs e)
        {
            // setChoice repeats the null and setDeviceAuth checks, but only this handler checks
            // IsOnline, so an offline device opens no choice dialog.
            if (0 == setDeviceAuth)
                return;
            CDeviceBase Wos3k = this.DeviceBaseRef;

            if (null == Wos3k)
                return;
            if (!Wos3k.IsOnline)
                return;

            TextBox txtBox = new TextBox();
            // With a sender that is not a TextBox, the as cast gives null, and reading Tag below
            // then throws NullReferenceException.
            txtBox = sender as TextBox;

            // On comes first and off second, the same order as the 0 = on, 1 = off values the
            // checkbox handlers write.
            object[] vals = { ClsLanguageExmp.commonGet("开"), ClsLanguageExmp.commonGet("关") };
            // Unboxing needs Tag to hold a boxed int exactly. A long, a short or a string throws
            // InvalidCastException here.
            int varIndex = (int)(txtBox.Tag);
            // setChoice looks up txtBox.Text in vals. Text equal to the on string preselects
            // position 1, the off string preselects position 2, and any other text falls back to
            // 1. With beginOffset 0 the first choice is written as 0, so a Tag of 1 with off
            // chosen sends 1 to vartaginfos[29], the same value checkBoxAGC2 writes when it is
            // unchecked.
            setONOFFValue(txtBox.Text, myRetReceiverVars.vartaginfos[28 + varIndex], vals, 0);
        }

        //回程射频开关
        private void textBoxAGC8_DoubleClick(object sender, System.EventArgs e)
        {
            // A SET goes out only after the operator confirms the choice dialog, because setChoice
            // returns without writing when FVarValueOnOff.isOked is not 1.
            if (0 == setDeviceAuth)
                return;

            CDeviceBase Wos3k = this.DeviceBaseRef;

            if (null == Wos3k)
                return;
            if (!Wos3k.IsOnline)
                return;

            TextBox txtBox = new TextBox();
            txtBox = sender as TextBox;

            object[] vals = { ClsLanguageExmp.commonGet("开"), ClsLanguageExmp.commonGet("关") };
            // As in textBoxAGC2, Tag must be a boxed int. For example, Tag 3 writes
            // vartaginfos1[3], the variable checkBoxAGCD writes, with 0 for on and 1 for off.
            int varIndex = (int)(txtBox.Tag);
            // Unlike textBoxAGC2, Tag indexes vartaginfos1 directly with no offset, so 0 to 3
            // match checkBoxAGCA to checkBoxAGCD.
            setONOFFValue(txtBox.Text, myProRetReceiverVars.vartaginfos1[varIndex], vals, 0);
        }

        //回传接收 频道选择
        private void textBox2Channel_DoubleClick(object sender, System.EventArgs e)
        {
            if (0 == setDeviceAuth)
                return;
            CDeviceBase Wos3k = this.DeviceBaseRef;

            if (null == Wos3k)
                return;
            if (!Wos3k.IsOnline)
                return;
            // The try covers the dialog, the integer parse, IPAddress.Parse and the SET, so an
            // exception from any of them ends in the message box instead of leaving the handler.
            try
            {
                // The input box starts with the channel last read from the device.
                CDialogInputString.CInputStringValue inputDlgValue = new CDialogInputString.CInputStringValue(this.myRetReceiverVars.wosReReceiverChannel.ToString());
                using (CDialogInputString inputdlg = new CDialogInputString(this.label30.Text, "", inputDlgValue))
                {
                    // The dialog is modal, so the SET below is built only after it has closed,
                    // from the values left in inputDlgValue.
                    inputdlg.ShowDialog(amppMAIN);
                }
                // The value object lives outside the dialog, so reading it after the using block
                // has disposed the dialog still sees what was entered.
                if (inputDlgValue.IsValid)
                {
                    // Text that is not an integer, or does not fit in an int, throws here and ends
                    // in the message box below. Any int that does parse is sent unchanged.
                    int dlgSetValue = Convert.ToInt32(inputDlgValue.InputString);
                    // The channel goes to vartaginfos[32] of myRetReceiverVars. With the text 12
                    // the binding carries SnmpInt 12, while 12.5 or abc never reach this line.
                    SnmpVarBind[] snmp_Binds1 = new SnmpVarBind[1] { new SnmpVarBind(this.myRetReceiverVars.vartaginfos[32].FullSnmpOid, new SnmpInt(dlgSetValue)) };
                    SetAgentVariables(snmp_Binds1, System.Net.IPAddress.Parse(Wos3k.NetAddress), Wos3k.RWCommunity);
                }
            }
            catch (Exception err)
            {
                // The exception's message is shown as it is, and nothing further is tried after a
                // failure.
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

                //各路输入射频
        private void textBox2_DoubleClick(object sender, System.EventArgs e)
        {
            // Unlike the direct-write handlers, this one has no setDeviceAuth gate. setDeviceAuth
            // goes to the dialog instead, as in textBox6_DoubleClick.
            VariableSnmpVar HI = null;
            VariableSnmpVar LO = null;
            CDeviceBase Wos3k = this.DeviceBaseRef;
            if (null == Wos3k)
                return;
            if (!Wos3k.IsOnline)
                return;

            // This is the same exact type test as in textBox6_DoubleClick, so a control derived
            // from TextBox opens nothing.
            if (sender.GetType() != typeof(TextBox))
                return;

            TextBox txtBox = (TextBox)sender;
            VariableSnmpVar sampleVarRef = (VariableSnmpVar)txtBox.Tag;
            // Eight labels are handled, RePower and RFdB for paths A to D. Each threshold label is
            // the reading's label with HI or LO appended.
            switch (sampleVarRef.VarInfo.ParamMibLabel)
            {
                case "wos3kReReceiverRePowerA":

                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerAHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerALO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    // The return-path thresholds go to the current slot, unlike the power
                    // thresholds, which always go to slot 13.
                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, CurSlotNum, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                case "wos3kReReceiverRePowerB":

                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerBHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerBLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, CurSlotNum, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                case "wos3kReReceiverRePowerC":

                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerCHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerCLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, CurSlotNum, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                case "wos3kReReceiverRePowerD":
                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerDHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerDLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, CurSlotNum, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                // The RFdB readings follow the same pattern as RePower and also pass CurSlotNum to
                // the dialog.
                case "wos3kReReceiverRFdBA":

                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBAHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBALO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, CurSlotNum, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                case "wos3kReReceiverRFdBB":

                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBBHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBBLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, CurSlotNum, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                case "wos3kReReceiverRFdBC":

                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBCHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBCLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, CurSlotNum, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                case "wos3kReReceiverRFdBD":
                    HI = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBDHI"));
                    HI.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;
                    LO = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBDLO"));
                    LO.ToValueMode = VariableSnmpVar.ToValueModes.SpecificValue;

                    using (CDialogWos3kAlarm dialog = new CDialogWos3kAlarm(Wos3k, CurSlotNum, sampleVarRef, HI, LO, sampleVarRef.VarInfo.ParamDispText, true, setDeviceAuth))
                    {
                        dialog.ShowDialog(amppMAIN);
                    }
                    break;
                // A reading with any other label opens no dialog.
                default:
                    return;
            }
        }
    }
}
