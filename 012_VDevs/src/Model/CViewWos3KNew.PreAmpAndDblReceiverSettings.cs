/*
 * Lets an operator view and change settings on the device shown in this view. Double-clicking a
 * value box or clicking a toggle button reads the cached value from myPreAmpVars,
 * myProRetReceiverVars, myTransproVars or mydblReceiverVars. The handler then asks for a new value
 * or flips the old one, and writes it to the device with a single SNMP set through
 * SetAgentVariables, using the OID of a fixed vartaginfos entry, the device's NetAddress and its
 * RWCommunity. Each input and toggle handler needs a nonzero setDeviceAuth, a DeviceBaseRef and an
 * online device. Power boxes open CDialogWos3kAlarm with high and low alarm variables instead of a
 * plain input. Trap rows passed to appendAlarm light per-slot lamps through showSlotAlarm.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

using quarania.solviza.common;
using static quarania.solviza.BaseLog.NlogType;


namespace VDevs.Model
{
    public partial class CViewWos3KNew : VDevs.Model.CViewDevBase
    {
        #region 波分发射机3000新版本

        /// <summary>
        /// Edits the pre-amp EQ in whole dB, checks it against the limits cached in myPreAmpVars,
        /// and writes it to the OID of vartaginfos entry 6.
        /// </summary>
        private void textBoxPreAmpEQ_DoubleClick(System.Object sender, System.EventArgs e)
        {
            // A setDeviceAuth of zero returns before any dialog opens, so the box cannot be
            // edited; the null and offline checks below likewise end the handler silently.
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            try
            {
                // Prefills the dialog with the cached EQ. The dialog reports back through this
                // object, and only a result marked IsValid after it closes leads to a write.
                CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.myPreAmpVars.wosPreAmpEQ.ToString());


                using (CDialogInputString dlgEq = new CDialogInputString("EQ", "(dB)", Value))
                {
                    // ShowDialog is modal and owned by amppMAIN, so the validity check below runs
                    // only after the dialog has closed.
                    dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                }

                if (Value.IsValid)
                {
                    // Convert.ToInt32 on a string accepts only integer text. Input such as "2.5"
                    // throws a FormatException, which the catch below shows in a message box, and
                    // nothing is sent.
                    int iGain = Convert.ToInt32(Value.InputString);
                    // Both limits are inclusive: a value equal to wosPreAmpEQMin or wosPreAmpEQMax
                    // passes, and one step beyond either throws the localized out-of-range
                    // message.
                    if ((iGain > this.myPreAmpVars.wosPreAmpEQMax)
                        || (iGain < this.myPreAmpVars.wosPreAmpEQMin))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    // One variable binding carries the new integer, so each edit is exactly one
                    // SNMP set.
                    adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                    VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myPreAmpVars.vartaginfos[6].FullSnmpOid,
                        new adventnet.snmp.snmp2.SnmpInt(iGain));

                    // IPAddress.Parse throws if NetAddress is not a literal IP address. Because
                    // this call is inside the try, that error also ends in the message box.
                    SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);

                }
            }
            catch (Exception xcp)
            {
                // Parse, range and SNMP errors all end up here as a single error box, and the
                // cached value stays as it was.
                MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Same flow as the EQ handler, but for the pre-amp channel number. It is bounded by
        /// wosPreAmpChanNumMin/Max and written to vartaginfos entry 6's neighbour, entry 9.
        /// </summary>
        private void textBoxPreAmpChanNum_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            try
            {
                CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.myPreAmpVars.wosPreAmpChanNum.ToString());

                // The dialog title is taken from labelReceChanelNum's current text, so it follows
                // whatever language the label shows.
                using (CDialogInputString dlgEq = new CDialogInputString(labelReceChanelNum.Text, "  ", Value))
                {
                    dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                }

                if (Value.IsValid)
                {
                    int iGain = Convert.ToInt32(Value.InputString);
                    if ((iGain > this.myPreAmpVars.wosPreAmpChanNumMax)
                        || (iGain < this.myPreAmpVars.wosPreAmpChanNumMin))
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                    VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myPreAmpVars.vartaginfos[9].FullSnmpOid,
                        new adventnet.snmp.snmp2.SnmpInt(iGain));
                    SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);

                }
            }
            catch (Exception xcp)
            {
                MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Edits the receiver channel held in myProRetReceiverVars and writes it to entry 14 of its
        /// vartaginfos1 table.
        /// </summary>
        private void tBxProReRecvChanNum_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            try
            {
                CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.myProRetReceiverVars.wosProReReceiverChannel.ToString());

                using (CDialogInputString dlgEq = new CDialogInputString(this.label30.Text, "  ", Value))
                {
                    dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                }

                if (Value.IsValid)
                {
                    // No range check is made in this handler; any integer that Convert accepts is
                    // put into the set request as is.
                    int iGain = Convert.ToInt32(Value.InputString);
                    adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                    VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myProRetReceiverVars.vartaginfos1[14].FullSnmpOid,
                        new adventnet.snmp.snmp2.SnmpInt(iGain));
                    SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);

                }
            }
            catch (Exception xcp)
            {
                MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Flips the laser control setting. A cached transproLaserCtrl of 0 sends 1, and any other
        /// value sends 0, both to vartaginfos entry 9.
        /// </summary>
        private void button2_Click_1(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }
            // The new value comes from the cached state, so the toggle is correct only if that
            // cache matches the device when the button is clicked.
            if (this.myTransproVars.transproLaserCtrl == 0)
            {
                adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[9].FullSnmpOid,
                    new adventnet.snmp.snmp2.SnmpInt(1));

                // Toggle handlers have no try/catch, so an exception from IPAddress.Parse or
                // SetAgentVariables leaves the click handler.
                SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
            }
            else
            {
                adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[9].FullSnmpOid,
                    new adventnet.snmp.snmp2.SnmpInt(0));

                SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
            }

        }

        /// <summary>
        /// Flips transproCurRFMode between 0 and 1 through vartaginfos entry 12.
        /// textBoxCBMGC_DoubleClick reads the same cached value to choose between AGC and MGC
        /// editing.
        /// </summary>
        private void button4_Click(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }
            // 0 becomes 1; any nonzero value, not only 1, becomes 0.
            if (this.myTransproVars.transproCurRFMode == 0)
            {
                adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[12].FullSnmpOid,
                    new adventnet.snmp.snmp2.SnmpInt(1));

                SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
            }
            else
            {
                adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[12].FullSnmpOid,
                    new adventnet.snmp.snmp2.SnmpInt(0));

                SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
            }


        }

        /// <summary>
        /// Flips transproOpAttCtrlMode through vartaginfos entry 16. textBoxCBatt2_DoubleClick
        /// reads the same cached value to choose which optical value it edits.
        /// </summary>
        private void button5_Click(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }
            if (this.myTransproVars.transproOpAttCtrlMode == 0)
            {
                adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[16].FullSnmpOid,
                    new adventnet.snmp.snmp2.SnmpInt(1));

                SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
            }
            else
            {
                adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[16].FullSnmpOid,
                    new adventnet.snmp.snmp2.SnmpInt(0));

                SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
            }

        }

        /// <summary>
        /// Opens the alarm threshold dialog for the output power box. It has no setDeviceAuth early
        /// return; instead the permission level is passed on to the dialog.
        /// </summary>
        private void textBoxCBOutPower_DoubleClick(System.Object sender, System.EventArgs e)
        {
            VariableSnmpVar snmpVarHi = null;
            VariableSnmpVar snmpVarLo = null;

            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }



            // The check compares exact types, so a control derived from TextBox is also turned
            // away, not only unrelated senders.
            if (!(sender.GetType() == typeof(TextBox)))
                return;

            TextBox t = sender as TextBox;

            // The box's Tag must hold a VariableSnmpVar. Any other Tag makes this cast throw, and
            // this handler has no catch for it.
            VariableSnmpVar tag = (VariableSnmpVar)t.Tag;
            // The alarm limits are found by appending "AlarmHi" and "AlarmLo" to the tag's
            // ParamMibLabel. For a label "X" the lookups are "XAlarmHi" and "XAlarmLo".
            snmpVarHi = new VariableSnmpVar(tpPrcss.GetParamInfo(tag.VarInfo.ParamMibLabel + "AlarmHi"));
            // Both alarm variables are set to the htogs value mode before the dialog reads them.
            snmpVarHi.ToValueMode = VariableSnmpVar.ToValueModes.htogs;
            snmpVarLo = new VariableSnmpVar(tpPrcss.GetParamInfo(tag.VarInfo.ParamMibLabel + "AlarmLo"));
            snmpVarLo.ToValueMode = VariableSnmpVar.ToValueModes.htogs;

            // The dialog gets the device, the current slot, the measured variable with its display
            // text, both limit variables and setDeviceAuth.
            using (CDialogWos3kAlarm ada = new CDialogWos3kAlarm(devBase, this.CurSlotNum, tag, snmpVarHi, snmpVarLo, tag.VarInfo.ParamDispText, true, this.setDeviceAuth))
            {
                ada.ShowDialog(CViewDevBase.amppMAIN);
            }

        }

        /// <summary>
        /// Edits the transponder channel number, prefilled from transproChanNum and written to
        /// vartaginfos entry 5; no range check is applied before sending.
        /// </summary>
        private void textBoxCBChanel_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            try
            {
                CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.myTransproVars.transproChanNum.ToString());

                using (CDialogInputString dlgEq = new CDialogInputString(this.label54.Text, "  ", Value))
                {
                    dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                }

                if (Value.IsValid)
                {
                    int iGain = Convert.ToInt32(Value.InputString);

                    adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                    VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[5].FullSnmpOid,
                        new adventnet.snmp.snmp2.SnmpInt(iGain));
                    SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);

                }
            }
            catch (Exception xcp)
            {
                MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Edits one of two settings depending on the cached RF mode. Mode 0 edits the AGC offset
        /// in [-5,5] dB (entry 11); any other mode edits the MGC attenuation in [0,16] dB (entry
        /// 10).
        /// </summary>
        private void textBoxCBMGC_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            // The branch depends on the cached transproCurRFMode, which button4_Click toggles. If
            // the cache is stale, the dialog for the other mode opens.
            if (this.myTransproVars.transproCurRFMode == 0)
            {
                try
                {
                    CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.myTransproVars.transproAGCOffset.ToString());

                    using (CDialogInputString dlgEq = new CDialogInputString(ClsLanguageExmp.viewGet("AGC偏移量"), "[-5,5]dB", Value))
                    {
                        dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                    }

                    if (Value.IsValid)
                    {
                        int iGain = Convert.ToInt32(Value.InputString);
                        // These bounds are fixed here and match the dialog hint: -5 and 5 pass,
                        // while 6 or -6 throws the out-of-range message.
                        if (iGain > 5 || iGain < -5)
                            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));

                        adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                        VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[11].FullSnmpOid,
                            new adventnet.snmp.snmp2.SnmpInt(iGain));
                        SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
                    }
                }
                catch (Exception xcp)
                {
                    MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                try
                {
                    CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.myTransproVars.transproMGCAtt.ToString());

                    using (CDialogInputString dlgEq = new CDialogInputString(ClsLanguageExmp.viewGet("MGC衰减量"), "[0,16]dB", Value))
                    {
                        dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                    }

                    if (Value.IsValid)
                    {
                        int iGain = Convert.ToInt32(Value.InputString);
                        // The MGC range is fixed at 0 to 16 dB inclusive; a negative entry is
                        // rejected before any set is built.
                        if (iGain > 16 || iGain < 0)
                            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));

                        adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                        VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[10].FullSnmpOid,
                            new adventnet.snmp.snmp2.SnmpInt(iGain));
                        SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
                    }
                }
                catch (Exception xcp)
                {
                    MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }


        }

        /// <summary>
        /// Edits an optical value in tenths of a dB. A nonzero transproOpAttCtrlMode edits the
        /// attenuation value (entry 14); zero edits the automatic optical power difference (entry
        /// 15).
        /// </summary>
        private void textBoxCBatt2_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }
            if (this.myTransproVars.transproOpAttCtrlMode != 0)
            {
                try
                {
                    // The device value is kept in tenths of a dB, so it is divided by 10 for
                    // display. A cached 75 shows as "7.5".
                    CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(((float)(this.myTransproVars.transproOpAttValue / 10.0d)).ToString("F1"));

                    int iGain = 0;
                    using (CDialogInputString dlgEq = new CDialogInputString(ClsLanguageExmp.viewGet("光衰减值"), "[0,15]dB,0.1dB", Value))
                    {
                        dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                    }

                    if (Value.IsValid)
                    {
                        // float.Parse uses the current culture, so the decimal separator the
                        // operator types must match that culture's separator.
                        float fGain = float.Parse(Value.InputString);
                        // Dividing by 0.1 turns dB back into tenths, and Convert.ToInt32 rounds to
                        // the nearest integer. "7.5" becomes about 75.0 and is sent as 75.
                        iGain = Convert.ToInt32(fGain / 0.1);
                        // 0..150 tenths is the 0.0 to 15.0 dB range shown in the hint; "15.1"
                        // gives 151 and is rejected.
                        if (iGain > 150 || iGain < 0)
                            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));

                        adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                        VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[14].FullSnmpOid,
                            new adventnet.snmp.snmp2.SnmpInt(iGain));
                        SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
                    }
                }
                catch (Exception xcp)
                {
                    MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                try
                {
                    CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(((float)(this.myTransproVars.transproOtoIPowerDef / 10.0d)).ToString("F1"));

                    int iGain = 0;
                    // The title is chosen with ClsLanguageExmp.isEn here, while the other branch
                    // translates its title through viewGet.
                    using (CDialogInputString dlgEq = new CDialogInputString(ClsLanguageExmp.isEn ? "Auto optical power D-value" : "自动光功率差值", "[0,15]dB,0.1dB", Value))
                    {
                        dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                    }

                    if (Value.IsValid)
                    {
                        float fGain = float.Parse(Value.InputString);
                        iGain = Convert.ToInt32(fGain / 0.1);
                        if (iGain > 150 || iGain < 0)
                            throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));

                        adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                        VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(myTransproVars.vartaginfos[15].FullSnmpOid,
                            new adventnet.snmp.snmp2.SnmpInt(iGain));
                        SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
                    }
                }
                catch (Exception xcp)
                {
                    MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }

        }
        /// <summary>
        /// Redraws the slot lamps from a list of trap rows. Every lamp is first reset to image 0,
        /// then each row for slots 1 to 10 sets its lamp to image 1.
        /// </summary>
        public void showSlotAlarm(List<dranorixTrapLogTableRow> trapTotals)
        {
            try
            {
                int i = 0;
                // Resetting first means a slot whose alarms are gone from the list goes back to
                // image 0. An empty list leaves every lamp at image 0.
                for (i = 0; i < this.slotLamps.Length; i++)
                    this.slotLamps[i].Image = this.imageList1.Images[0];

                dranorixTrapLogTableRow oneTrapRow;
                for (i = 0; i < trapTotals.Count; i++)
                {
                    oneTrapRow = trapTotals[i];
                    // slotIndex is 1-based, and rows outside 1..10 are skipped. Several rows for
                    // the same slot just set the same lamp again.
                    if ((oneTrapRow.slotIndex < 1)
                        || (oneTrapRow.slotIndex > 10))
                        continue;
                    // Slot 3 maps to slotLamps[2]. If slotLamps held fewer than 10 lamps, the
                    // resulting index error would land in the empty catch and stop marking the
                    // remaining rows.
                    slotLamps[oneTrapRow.slotIndex - 1].Image = imageList1.Images[1];
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The alarm list for this view is shown only as slot lamp states; the rows are handed
        /// straight to showSlotAlarm.
        /// </summary>
        public override void appendAlarm(List<dranorixTrapLogTableRow> trapTotals)
        {
            showSlotAlarm(trapTotals);
        }

        private void tabPage6_Click(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Edits the dual receiver's channel number, bounded to 1..100 inclusive and written to
        /// mydblReceiverVars entry 0.
        /// </summary>
        private void tbxChanel_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            try
            {
                CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.mydblReceiverVars.dblRecvChanNumv.ToString());

                // Reuses labelReceChanelNum's text as the title, the same label the pre-amp
                // channel dialog uses.
                using (CDialogInputString dlgEq = new CDialogInputString(labelReceChanelNum.Text, "  ", Value))
                {
                    dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                }

                if (Value.IsValid)
                {
                    int iGain = Convert.ToInt32(Value.InputString);
                    if (iGain > 100 || iGain < 1)
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                    VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(mydblReceiverVars.vartaginfos[0].FullSnmpOid,
                        new adventnet.snmp.snmp2.SnmpInt(iGain));

                    SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);

                }
            }
            catch (Exception xcp)
            {
                MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Flips heOpRxUnitSwitchModev through mydblReceiverVars entry 1: a cached 0 sends 1, and
        /// anything else sends 0.
        /// </summary>
        private void button6_Click(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }
            if (this.mydblReceiverVars.heOpRxUnitSwitchModev == 0)
            {
                adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(mydblReceiverVars.vartaginfos[1].FullSnmpOid,
                    new adventnet.snmp.snmp2.SnmpInt(1));
                SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
            }
            else
            {
                adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(mydblReceiverVars.vartaginfos[1].FullSnmpOid,
                    new adventnet.snmp.snmp2.SnmpInt(0));
                SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
            }


        }

        /// <summary>
        /// Edits the switch threshold in tenths of a dBm and writes it to mydblReceiverVars entry
        /// 3.
        /// </summary>
        private void textBoxheOpRxUnitoOpticalThreshold_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            try
            {
                // The cached threshold is in tenths, so -35 shows as "-3.5".
                CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(((float)(this.mydblReceiverVars.heOpRxUnitoOpticalThresholdv / 10.0d)).ToString("F1"));
                using (CDialogInputString dlgEq = new CDialogInputString(ClsLanguageExmp.viewGet("切换阀值"), "[-10,+2]dBm", Value))
                {
                    dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                }

                if (Value.IsValid)
                {
                    float fGain = float.Parse(Value.InputString);
                    // "-3.5" becomes about -35.0 and is sent as -35; the result keeps the same
                    // tenths scale that was used for display.
                    int iGain = Convert.ToInt32(fGain / 0.1);
                    // -100..20 tenths is the -10 to +2 dBm range in the hint. "2.1" gives 21 and
                    // is rejected.
                    if (iGain > 20 || iGain < -100)
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                    VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(mydblReceiverVars.vartaginfos[3].FullSnmpOid,
                        new adventnet.snmp.snmp2.SnmpInt(iGain));
                    SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
                }
            }
            catch (Exception xcp)
            {
                MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the alarm dialog for receiver A's input power. It uses entry 4 as the measured
        /// value, with entries 15 and 16 as its high and low limits.
        /// </summary>
        private void textBoxdblRecvARecvPower_DoubleClick(System.Object sender, System.EventArgs e)
        {
            VariableSnmpVar snmpVarHi = null;
            VariableSnmpVar snmpVarLo = null;

            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            // The sender check is the only gate on the control. The variables come from fixed
            // table positions, not from the box's Tag.
            if (!(sender.GetType() == typeof(TextBox)))
                return;

            // Entries 15 and 16 are set to the htogs mode before use, as in
            // textBoxCBOutPower_DoubleClick.
            snmpVarHi = mydblReceiverVars.vartaginfos[15];
            snmpVarHi.ToValueMode = VariableSnmpVar.ToValueModes.htogs;

            snmpVarLo = mydblReceiverVars.vartaginfos[16];
            snmpVarLo.ToValueMode = VariableSnmpVar.ToValueModes.htogs;

            using (CDialogWos3kAlarm ada = new CDialogWos3kAlarm(devBase, this.CurSlotNum, mydblReceiverVars.vartaginfos[4], snmpVarHi, snmpVarLo, mydblReceiverVars.vartaginfos[4].VarInfo.ParamDispText, true, this.setDeviceAuth))
            {
                ada.ShowDialog(CViewDevBase.amppMAIN);
            }
        }

        /// <summary>
        /// Same as the receiver A handler, but for receiver B's input power: measured entry 5,
        /// limits in entries 17 and 18.
        /// </summary>
        private void textBoxdblRecvBRecvPower_DoubleClick(System.Object sender, System.EventArgs e)
        {
            VariableSnmpVar snmpVarHi = null;
            VariableSnmpVar snmpVarLo = null;

            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            if (!(sender.GetType() == typeof(TextBox)))
                return;

            snmpVarHi = mydblReceiverVars.vartaginfos[17];
            snmpVarHi.ToValueMode = VariableSnmpVar.ToValueModes.htogs;
            snmpVarLo = mydblReceiverVars.vartaginfos[18];
            snmpVarLo.ToValueMode = VariableSnmpVar.ToValueModes.htogs;

            using (CDialogWos3kAlarm ada = new CDialogWos3kAlarm(devBase, this.CurSlotNum, mydblReceiverVars.vartaginfos[5], snmpVarHi, snmpVarLo, mydblReceiverVars.vartaginfos[5].VarInfo.ParamDispText, true, this.setDeviceAuth))
            {
                ada.ShowDialog(CViewDevBase.amppMAIN);
            }
        }

        /// <summary>
        /// Alarm dialog for the RF output level: measured entry 8, high limit entry 19 and low
        /// limit entry 20.
        /// </summary>
        private void textBoxdblRecvOutRFLevel_DoubleClick(System.Object sender, System.EventArgs e)
        {
            VariableSnmpVar snmpVarHi = null;
            VariableSnmpVar snmpVarLo = null;

            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            if (!(sender.GetType() == typeof(TextBox)))
            {
                return;
            }

            snmpVarHi = mydblReceiverVars.vartaginfos[19];
            snmpVarHi.ToValueMode = VariableSnmpVar.ToValueModes.htogs;
            snmpVarLo = mydblReceiverVars.vartaginfos[20];
            snmpVarLo.ToValueMode = VariableSnmpVar.ToValueModes.htogs;

            using (CDialogWos3kAlarm ada = new CDialogWos3kAlarm(
                devBase,
                this.CurSlotNum,
                mydblReceiverVars.vartaginfos[8],
                snmpVarHi,
                snmpVarLo,
                mydblReceiverVars.vartaginfos[8].VarInfo.ParamDispText,
                true, this.setDeviceAuth))
            {
                ada.ShowDialog(CViewDevBase.amppMAIN);
            }
        }

        /// <summary>
        /// Edits receiver A's AGC start optical power in whole dBm within [-8,-2] and writes it to
        /// entry 6.
        /// </summary>
        private void textBoxdblRecvAOptAGCValidPower_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            try
            {
                CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.mydblReceiverVars.dblRecvAOptAGCValidPowerv.ToString());
                using (CDialogInputString dlgEq = new CDialogInputString("A-" + ClsLanguageExmp.viewGet("AGC起控光功率"), "[-8,-2]dBm", Value))
                {
                    dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                }

                if (Value.IsValid)
                {
                    // Unlike the threshold handler, this value is not scaled by tenths. "-5" is
                    // sent as -5, and "-5.5" fails the integer parse and shows the error box.
                    int iGain = Convert.ToInt32(Value.InputString);
                    // Because the range is all negative, -2 and -8 pass, while -1 or -9 is
                    // rejected.
                    if (iGain > -2 || iGain < -8)
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                    VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(mydblReceiverVars.vartaginfos[6].FullSnmpOid,
                        new adventnet.snmp.snmp2.SnmpInt(iGain));
                    SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
                }
            }
            catch (Exception xcp)
            {
                MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Receiver B's copy of the A handler: same [-8,-2] dBm integer range, written to entry 7.
        /// </summary>
        private void textBoxdblRecvBOptAGCValidPower_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase devBase = this.DeviceBaseRef;
            if (devBase == null) return;

            if (!devBase.IsOnline)
            {
                return;
            }

            try
            {
                CDialogInputString.CInputStringValue Value = new CDialogInputString.CInputStringValue(this.mydblReceiverVars.dblRecvBOptAGCValidPowerv.ToString());
                using (CDialogInputString dlgEq = new CDialogInputString("B-" + ClsLanguageExmp.viewGet("AGC起控光功率"), "[-8,-2]dBm", Value))
                {
                    dlgEq.ShowDialog(CViewDevBase.amppMAIN);

                }

                if (Value.IsValid)
                {
                    int iGain = Convert.ToInt32(Value.InputString);
                    if (iGain > -2 || iGain < -8)
                        throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    adventnet.snmp.snmp2.SnmpVarBind[] VbsCmd1 = new adventnet.snmp.snmp2.SnmpVarBind[1];
                    VbsCmd1[0] = new adventnet.snmp.snmp2.SnmpVarBind(mydblReceiverVars.vartaginfos[7].FullSnmpOid,
                        new adventnet.snmp.snmp2.SnmpInt(iGain));
                    SetAgentVariables(VbsCmd1, IPAddress.Parse(devBase.NetAddress), devBase.RWCommunity);
                }
            }
            catch (Exception xcp)
            {
                MessageBox.Show(xcp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
    }
}
