/*
 * Refreshes the device view's text boxes from four cached variable sets: host power modules and
 * network settings, a dual receiver, a single receiver and a four-channel return receiver. Each
 * ShowUI method first compares a raw reading with its HI and LO limits to pick a red, yellow or
 * white background, then writes the reading as text after dividing it by a fixed scale. The three
 * receiver methods also set the shared alarmIndex flag when a reading is out of range, and none of
 * them clears it. A double-click handler opens a live-value SNMP dialog for a receiver field and,
 * if that dialog returns false, an alarm-threshold editor.
 */
namespace VDevs.Model
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using quarania.solviza.common;

    public partial class CViewWos3KNew : CViewDevBase
    {
        /// <summary>
        /// Colors the six master and slave supply voltages, then fills in network identity,
        /// temperature, run time, version and serial number from myWosHostVars. Unlike the receiver
        /// methods, an out-of-range voltage here only changes a color and leaves alarmIndex
        /// untouched.
        /// </summary>
        public void ShowUIWosHostVars()
        {
            // Limits are compared against the raw stored value before any scaling, so the HI and
            // LO fields must be in the same raw units. Above HI gives red, below LO gives yellow,
            // and a value equal to either limit stays white.
            if (myWosHostVars.wosPowerModuleMasterP24V > myWosHostVars.wosPowerModuleMasterP24VHI)
            {
                textBox0MP24V.BackColor = Color.Red;
            }
            else if (myWosHostVars.wosPowerModuleMasterP24V < myWosHostVars.wosPowerModuleMasterP24VLO)
            {
                textBox0MP24V.BackColor = Color.Yellow;
            }
            else
            {
                textBox0MP24V.BackColor = Color.White;
            }
            // The same three-way check repeats for each rail, one independent if/else chain per
            // text box, so one rail's color never affects another's.
            if (myWosHostVars.wosPowerModuleMasterP5V > myWosHostVars.wosPowerModuleMasterP5VHI)
            {
                textBox0MP5V.BackColor = Color.Red;
            }
            else if (myWosHostVars.wosPowerModuleMasterP5V < myWosHostVars.wosPowerModuleMasterP5VLO)
            {
                textBox0MP5V.BackColor = Color.Yellow;
            }
            else
            {
                textBox0MP5V.BackColor = Color.White;
            }
            if (myWosHostVars.wosPowerModuleMasterN5V > myWosHostVars.wosPowerModuleMasterN5VHI)
            {
                textBox0MN5V.BackColor = Color.Red;
            }
            else if (myWosHostVars.wosPowerModuleMasterN5V < myWosHostVars.wosPowerModuleMasterN5VLO)
            {
                textBox0MN5V.BackColor = Color.Yellow;
            }
            else
            {
                textBox0MN5V.BackColor = Color.White;
            }
            if (myWosHostVars.wosPowerModuleSlaveP24V > myWosHostVars.wosPowerModuleSlaveP24VHI)
            {
                textBox0SP24V.BackColor = Color.Red;
            }
            else if (myWosHostVars.wosPowerModuleSlaveP24V < myWosHostVars.wosPowerModuleSlaveP24VLO)
            {
                textBox0SP24V.BackColor = Color.Yellow;
            }
            else
            {
                textBox0SP24V.BackColor = Color.White;
            }
            if (myWosHostVars.wosPowerModuleSlaveP5V > myWosHostVars.wosPowerModuleSlaveP5VHI)
            {
                textBox0SP5V.BackColor = Color.Red;
            }
            else if (myWosHostVars.wosPowerModuleSlaveP5V < myWosHostVars.wosPowerModuleSlaveP5VLO)
            {
                textBox0SP5V.BackColor = Color.Yellow;
            }
            else
            {
                textBox0SP5V.BackColor = Color.White;
            }
            if (myWosHostVars.wosPowerModuleSlaveN5V > myWosHostVars.wosPowerModuleSlaveN5VHI)
            {
                textBox0SN5V.BackColor = Color.Red;
            }
            else if (myWosHostVars.wosPowerModuleSlaveN5V < myWosHostVars.wosPowerModuleSlaveN5VLO)
            {
                textBox0SN5V.BackColor = Color.Yellow;
            }
            else
            {
                textBox0SN5V.BackColor = Color.White;
            }
            // Network fields are copied as strings exactly as stored in myWosHostVars, with no
            // parsing or validation.
            textBox0HostIp.Text = myWosHostVars.wosHostIPAddress;
            textBox0Gateway.Text = myWosHostVars.wosHostGatewayAddress;
            textBox0Subnet.Text = myWosHostVars.wosHostSubnetMask;
            textBox0Phyaddr.Text = myWosHostVars.wosHostPhysAddress;
            // Raw temperature is in tenths of a degree: 356 / 10.0 = 35.6, cast to float and
            // formatted "F1", gives "35.6℃".
            textBox0HostTemp.Text = ((float)(myWosHostVars.wosHostTemperature / 10.0)).ToString("F1") + "℃";
            // The raw total time is halved before display, so 2001 becomes 1000.5, followed by a
            // unit label looked up through ClsLanguageExmp.commonGet.
            textBox0HostTotal.Text = ((float)(myWosHostVars.wosPowerModuleTotalTime / 2.0)).ToString("F1") + ClsLanguageExmp.commonGet("小时");
            // The version is stored times 100 but shown with one decimal, so 237 becomes 2.37 and
            // then displays as "2.4"; the dual receiver version uses "F2" instead.
            textBox0HostVer.Text = ((float)(myWosHostVars.wosHostAppVersion / 100.0)).ToString("F1");
            // Voltages are tenths of a volt: a raw 243 shows as "24.3V". Colors were already set
            // above from the unscaled value.
            textBox0MP24V.Text = ((float)(myWosHostVars.wosPowerModuleMasterP24V / 10.0)).ToString("F1") + "V";
            textBox0MP5V.Text = ((float)(myWosHostVars.wosPowerModuleMasterP5V / 10.0)).ToString("F1") + "V";
            textBox0MN5V.Text = ((float)(myWosHostVars.wosPowerModuleMasterN5V / 10.0)).ToString("F1") + "V";
            textBox0SP24V.Text = ((float)(myWosHostVars.wosPowerModuleSlaveP24V / 10.0)).ToString("F1") + "V";
            textBox0SP5V.Text = ((float)(myWosHostVars.wosPowerModuleSlaveP5V / 10.0)).ToString("F1") + "V";
            textBox0SN5V.Text = ((float)(myWosHostVars.wosPowerModuleSlaveN5V / 10.0)).ToString("F1") + "V";
            textBoxSN.Text = myWosHostVars.wosHostSN;
        }
        /// <summary>
        /// Updates the dual-receiver panel from mydblReceiverVars: threshold colors for A and B
        /// optical power and RF output level, the switch mode, the active channel with its
        /// attenuation, and several formatted readings.
        /// </summary>
        public void ShowUIdblReceiverVars()
        {
            // Any exception is caught and ignored, so a failure partway leaves the controls set
            // before it updated and the ones after it showing their previous values.
            try
            {
                // Each out-of-range reading both colors its box and raises alarmIndex; an in-range
                // reading only resets the color, so the flag stays true once any check trips.
                if (mydblReceiverVars.dblRecvARecvPowerv > mydblReceiverVars.dblRecvARecvPowervHI)
                {
                    textBoxdblRecvARecvPower.BackColor = Color.Red;
                    alarmIndex = true;
                }
                else if (mydblReceiverVars.dblRecvARecvPowerv < mydblReceiverVars.dblRecvARecvPowervLO)
                {
                    textBoxdblRecvARecvPower.BackColor = Color.Yellow;
                    alarmIndex = true;
                }
                else
                {
                    textBoxdblRecvARecvPower.BackColor = Color.White;
                }
                if (mydblReceiverVars.dblRecvBRecvPowerv > mydblReceiverVars.dblRecvBRecvPowervHI)
                {
                    textBoxdblRecvBRecvPower.BackColor = Color.Red;
                    alarmIndex = true;
                }
                else if (mydblReceiverVars.dblRecvBRecvPowerv < mydblReceiverVars.dblRecvBRecvPowervLO)
                {
                    textBoxdblRecvBRecvPower.BackColor = Color.Yellow;
                    alarmIndex = true;
                }
                else
                {
                    textBoxdblRecvBRecvPower.BackColor = Color.White;
                }
                if (mydblReceiverVars.dblRecvOutRFLevelv > mydblReceiverVars.dblRecvOutRFLevelvHI)
                {
                    textBoxdblRecvOutRFLevel.BackColor = Color.Red;
                    alarmIndex = true;
                }
                else if (mydblReceiverVars.dblRecvOutRFLevelv < mydblReceiverVars.dblRecvOutRFLevelvLO)
                {
                    textBoxdblRecvOutRFLevel.BackColor = Color.Yellow;
                    alarmIndex = true;
                }
                else
                {
                    textBoxdblRecvOutRFLevel.BackColor = Color.White;
                }
                tbxChanel.Text = mydblReceiverVars.dblRecvChanNumv.ToString();
                // A mode value of 0 shows AUTO and disables button7. Any other value shows MANUAL
                // and enables it, so button7 is usable only in manual mode.
                if (mydblReceiverVars.heOpRxUnitSwitchModev == 0)
                {
                    textBoxheOpRxUnitSwitchMode.Text = "AUTO";
                    button7.Enabled = false;
                }
                else
                {
                    textBoxheOpRxUnitSwitchMode.Text = "MANUAL";
                    button7.Enabled = true;
                }
                // Channel 0 means A; any other value is treated as B. The same label and text box
                // show whichever channel's attenuation is current, so the caption changes together
                // with the value.
                if (mydblReceiverVars.heOpRxUnitCurChanv == 0)
                {
                    textBoxheOpRxUnitCurChan.Text = "A";
                    label201.Text = "A-ATT:";
                    textBoxdblRecvAAtt.Text = mydblReceiverVars.dblRecvAAttv.ToString("F0") + "dB";
                }
                else
                {
                    textBoxheOpRxUnitCurChan.Text = "B";
                    label201.Text = "B-ATT:";
                    textBoxdblRecvAAtt.Text = mydblReceiverVars.dblRecvBAttv.ToString("F0") + "dB";
                }
                // Threshold and A/B receive power are raw tenths of a dBm: a raw -35 displays as
                // "-3.5dBm".
                textBoxheOpRxUnitoOpticalThreshold.Text = ((float)(mydblReceiverVars.heOpRxUnitoOpticalThresholdv / 10.0)).ToString("F1") + "dBm";
                textBoxdblRecvARecvPower.Text = ((float)(mydblReceiverVars.dblRecvARecvPowerv / 10.0)).ToString("F1") + "dBm";
                textBoxdblRecvBRecvPower.Text = ((float)(mydblReceiverVars.dblRecvBRecvPowerv / 10.0)).ToString("F1") + "dBm";
                // The AGC valid-power values are formatted directly with one decimal and no
                // division, unlike the receive-power fields above.
                textBoxdblRecvAOptAGCValidPower.Text = mydblReceiverVars.dblRecvAOptAGCValidPowerv.ToString("F1") + "dBm";
                textBoxdblRecvBOptAGCValidPower.Text = mydblReceiverVars.dblRecvBOptAGCValidPowerv.ToString("F1") + "dBm";
                // RF output level uses the same tenths scaling but a dBuV unit; its color was
                // chosen above from the unscaled value.
                textBoxdblRecvOutRFLevel.Text = ((float)(mydblReceiverVars.dblRecvOutRFLevelv / 10.0)).ToString("F1") + "dBuV";
                textBoxdblRecvEQ.Text = mydblReceiverVars.dblRecvEQv.ToString("F0") + "dB";
                textBox52.Text = ((float)(mydblReceiverVars.dblRecvCPUTempv / 10.0)).ToString("F1") + "℃";
                textBox54.Text = mydblReceiverVars.dblRecvSNv;
                // Version is divided by 100 and shown with two decimals, so 237 displays as
                // "2.37".
                textBox53.Text = ((float)(mydblReceiverVars.dblRecvVersionv / 100.0)).ToString("F2");
                // Working time is halved like the host total time and followed by the localized
                // unit label.
                textBox55.Text = ((float)(mydblReceiverVars.dblRecvWTimerv / 2.0)).ToString("F1") + ClsLanguageExmp.commonGet("小时");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Updates the single-receiver panel from myReceiverVars. Only received power and RF level
        /// are checked against limits, and each is colored and then written before the next is
        /// handled.
        /// </summary>
        public void ShowUIReceiverVars()
        {
            // Same rule as the other panels: above HI is red, below LO is yellow, and either case
            // sets alarmIndex.
            if (myReceiverVars.wosReceiverRePower > myReceiverVars.wosReceiverRePowerHI)
            {
                textBox1Rpower.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myReceiverVars.wosReceiverRePower < myReceiverVars.wosReceiverRePowerLO)
            {
                textBox1Rpower.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox1Rpower.BackColor = Color.White;
            }
            // Received power is raw tenths of a dBm, so a raw 12 shows as "1.2dBm".
            textBox1Rpower.Text = ((float)(myReceiverVars.wosReceiverRePower / 10.0)).ToString("F1") + "dBm";
            if (myReceiverVars.wosReceiverRFdB > myReceiverVars.wosReceiverRFdBHI)
            {
                textBox1RFdb.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myReceiverVars.wosReceiverRFdB < myReceiverVars.wosReceiverRFdBLO)
            {
                textBox1RFdb.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox1RFdb.BackColor = Color.White;
            }
            textBox1RFdb.Text = ((float)(myReceiverVars.wosReceiverRFdB / 10.0)).ToString("F1") + "dBuV";
            // EQ, MGC attenuation, AGC and channel are shown as stored with "F0" and no scaling;
            // the MGC value goes into the ATT box.
            textBox1EQ.Text = myReceiverVars.wosReceiverEQ.ToString("F0") + "dB";
            textBox1ATT.Text = myReceiverVars.wosReceiverMGC.ToString("F0") + "dB";
            textBox1AGC.Text = myReceiverVars.wosReceiverAGC.ToString("F0") + "dBm";
            textBox1Channel.Text = myReceiverVars.wosReceiverChannel.ToString("F0");
            // The same halving and localized unit label as the host and dual-receiver run times.
            textBox1Totaltime.Text = ((float)(myReceiverVars.wosReceiverTotalTime / 2.0)).ToString("F1") + ClsLanguageExmp.commonGet("小时");
            // Version is shown with one decimal after dividing by 100, as in the host panel.
            textBox1Appver.Text = ((float)(myReceiverVars.wosReceiverVersion / 100.0)).ToString("F1");
            textBox1CPUTep.Text = ((float)(myReceiverVars.wosReceiverCPUTep / 10.0)).ToString("F1") + "℃";
        }

        /// <summary>
        /// Handles a double-click on a receiver value box. For three known MIB labels it first
        /// offers a live SNMP reading dialog and, only when that returns false, opens an
        /// alarm-threshold editor for the field. Any other label does nothing.
        /// </summary>
        private void textBoxRece_DoubleClick(object sender, EventArgs e)
        {
            VariableSnmpVar variableSnmpVar = null;
            VariableSnmpVar variableSnmpVar2 = null;
            // Returns early with no device reference or when the device is offline, because both
            // dialogs need its network address and community strings.
            CDeviceBase deviceBaseRef = base.DeviceBaseRef;
            if (deviceBaseRef == null)
            {
                return;
            }
            if (!deviceBaseRef.IsOnline)
            {
                return;
            }
            // Compares exact types, so a control derived from TextBox is ignored as well as other
            // senders.
            if (sender.GetType() != typeof(TextBox))
            {
                return;
            }
            TextBox textBox = sender as TextBox;
            // The box's Tag must hold the VariableSnmpVar for the field; its MIB label chooses the
            // branch and its format coefficient and display text are passed on.
            VariableSnmpVar variableSnmpVar3 = (VariableSnmpVar)textBox.Tag;
            string paramMibLabel;
            // The nested negated comparisons act as a switch over the label. A null label, or one
            // matching none of the three names, leaves the method without opening anything.
            if ((paramMibLabel = variableSnmpVar3.VarInfo.ParamMibLabel) != null)
            {
                if (!(paramMibLabel == "wos3kReceiverRePower"))
                {
                    if (!(paramMibLabel == "wos3kReceiverRFdB"))
                    {
                        if (paramMibLabel == "wos3kpreampOutputRFLevel")
                        {
                            // For the preamp output level, the alarm HI and LO parameters are
                            // built by name and set to Raw mode so the threshold editor works with
                            // unscaled values.
                            variableSnmpVar = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kpreampOutputRFLevelAlarmHi"))
                            {
                                ToValueMode = VariableSnmpVar.ToValueModes.Raw
                            };
                            variableSnmpVar2 = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kpreampOutputRFLevelAlarmLo"))
                            {
                                ToValueMode = VariableSnmpVar.ToValueModes.Raw
                            };
                            // The live dialog reads from the first preamp variable's OID at the
                            // device address with the read-only community. A true result ends the
                            // handler and skips the threshold editor.
                            if (VDevs.Model.CDialogRTVars.ShowRTVarsDialog(this.myPreAmpVars.vartaginfos[0].FullSnmpOid, IPAddress.Parse(deviceBaseRef.NetAddress), deviceBaseRef.ROCommunity, variableSnmpVar3.VarInfo.FormatCoff))
                            {
                                return;
                            }
                            // The threshold editor is shown modally, owned by the main window, for
                            // the current slot and with the view's authorization setting, and the
                            // using block disposes it once it closes.
                            using (CDialogWos3kAlarm c = new CDialogWos3kAlarm(deviceBaseRef, this.CurSlotNum, variableSnmpVar3, variableSnmpVar, variableSnmpVar2, variableSnmpVar3.VarInfo.ParamDispText, true, this.setDeviceAuth))
                            {
                                c.ShowDialog(CViewDevBase.amppMAIN);
                                return;
                            }
                        }
                        return;
                    }
                    else
                    {
                        // The receiver RF level branch builds its HI and LO limits the same way,
                        // but the live dialog uses the fourth entry of myReceiverVars.vartaginfos.
                        variableSnmpVar = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kReceiverRFdBHI"))
                        {
                            ToValueMode = VariableSnmpVar.ToValueModes.Raw
                        };
                        variableSnmpVar2 = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kReceiverRFdBLO"))
                        {
                            ToValueMode = VariableSnmpVar.ToValueModes.Raw
                        };
                        // IPAddress.Parse throws if NetAddress is not a valid address string, and
                        // nothing in this handler catches that.
                        if (VDevs.Model.CDialogRTVars.ShowRTVarsDialog(this.myReceiverVars.vartaginfos[3].FullSnmpOid, IPAddress.Parse(deviceBaseRef.NetAddress), deviceBaseRef.ROCommunity, variableSnmpVar3.VarInfo.FormatCoff))
                        {
                            return;
                        }
                        using (CDialogWos3kAlarm c2 = new CDialogWos3kAlarm(deviceBaseRef, this.CurSlotNum, variableSnmpVar3, variableSnmpVar, variableSnmpVar2, variableSnmpVar3.VarInfo.ParamDispText, true, this.setDeviceAuth))
                        {
                            c2.ShowDialog(CViewDevBase.amppMAIN);
                            return;
                        }
                    }
                }
                else
                {
                    // The received-power branch takes the first entry of
                    // myReceiverVars.vartaginfos for its live reading.
                    variableSnmpVar = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kReceiverRePowerHI"))
                    {
                        ToValueMode = VariableSnmpVar.ToValueModes.Raw
                    };
                    variableSnmpVar2 = new VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kReceiverRePowerLO"))
                    {
                        ToValueMode = VariableSnmpVar.ToValueModes.Raw
                    };
                    // This branch tests the negated result instead of returning early, with the
                    // same effect: the editor opens only when the live dialog returns false.
                    if (!VDevs.Model.CDialogRTVars.ShowRTVarsDialog(this.myReceiverVars.vartaginfos[0].FullSnmpOid, IPAddress.Parse(deviceBaseRef.NetAddress), deviceBaseRef.ROCommunity, variableSnmpVar3.VarInfo.FormatCoff))
                    {
                        using (CDialogWos3kAlarm c3 = new CDialogWos3kAlarm(deviceBaseRef, this.CurSlotNum, variableSnmpVar3, variableSnmpVar, variableSnmpVar2, variableSnmpVar3.VarInfo.ParamDispText, true, this.setDeviceAuth))
                        {
                            c3.ShowDialog(CViewDevBase.amppMAIN);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Updates the return-receiver panel for channels A to D. Each channel's received power and
        /// RF level are threshold-colored and written in turn, followed by the MGC values,
        /// temperature, run time, channel number and four AGC state boxes.
        /// </summary>
        public void ShowUIRetReceiverVars()
        {
            // Channel A power is checked and written first; the same pattern repeats through
            // channel D, and any out-of-range value sets alarmIndex.
            if (myRetReceiverVars.wosReReceiverRePowerA > myRetReceiverVars.wosReReceiverRePowerAHI)
            {
                textBox2RpowerA.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myRetReceiverVars.wosReReceiverRePowerA < myRetReceiverVars.wosReReceiverRePowerALO)
            {
                textBox2RpowerA.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox2RpowerA.BackColor = Color.White;
            }
            // Power readings are tenths of a dBm and RF levels tenths of a dBuV, as in the single
            // receiver.
            textBox2RpowerA.Text = ((float)(myRetReceiverVars.wosReReceiverRePowerA / 10.0)).ToString("F1") + "dBm";
            if (myRetReceiverVars.wosReReceiverRFdBA > myRetReceiverVars.wosReReceiverRFdBAHI)
            {
                textBox2RFdbA.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myRetReceiverVars.wosReReceiverRFdBA < myRetReceiverVars.wosReReceiverRFdBALO)
            {
                textBox2RFdbA.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox2RFdbA.BackColor = Color.White;
            }
            textBox2RFdbA.Text = ((float)(myRetReceiverVars.wosReReceiverRFdBA / 10.0)).ToString("F1") + "dBuV";
            if (myRetReceiverVars.wosReReceiverRePowerB > myRetReceiverVars.wosReReceiverRePowerBHI)
            {
                textBox2RpowerB.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myRetReceiverVars.wosReReceiverRePowerB < myRetReceiverVars.wosReReceiverRePowerBLO)
            {
                textBox2RpowerB.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox2RpowerB.BackColor = Color.White;
            }
            textBox2RpowerB.Text = ((float)(myRetReceiverVars.wosReReceiverRePowerB / 10.0)).ToString("F1") + "dBm";
            if (myRetReceiverVars.wosReReceiverRFdBB > myRetReceiverVars.wosReReceiverRFdBBHI)
            {
                textBox2RFdbB.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myRetReceiverVars.wosReReceiverRFdBB < myRetReceiverVars.wosReReceiverRFdBBLO)
            {
                textBox2RFdbB.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox2RFdbB.BackColor = Color.White;
            }
            textBox2RFdbB.Text = ((float)(myRetReceiverVars.wosReReceiverRFdBB / 10.0)).ToString("F1") + "dBuV";
            if (myRetReceiverVars.wosReReceiverRePowerC > myRetReceiverVars.wosReReceiverRePowerCHI)
            {
                textBox2RpowerC.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myRetReceiverVars.wosReReceiverRePowerC < myRetReceiverVars.wosReReceiverRePowerCLO)
            {
                textBox2RpowerC.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox2RpowerC.BackColor = Color.White;
            }
            textBox2RpowerC.Text = ((float)(myRetReceiverVars.wosReReceiverRePowerC / 10.0)).ToString("F1") + "dBm";
            if (myRetReceiverVars.wosReReceiverRFdBC > myRetReceiverVars.wosReReceiverRFdBCHI)
            {
                textBox2RFdbC.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myRetReceiverVars.wosReReceiverRFdBC < myRetReceiverVars.wosReReceiverRFdBCLO)
            {
                textBox2RFdbC.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox2RFdbC.BackColor = Color.White;
            }
            textBox2RFdbC.Text = ((float)(myRetReceiverVars.wosReReceiverRFdBC / 10.0)).ToString("F1") + "dBuV";
            if (myRetReceiverVars.wosReReceiverRePowerD > myRetReceiverVars.wosReReceiverRePowerDHI)
            {
                textBox2RpowerD.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myRetReceiverVars.wosReReceiverRePowerD < myRetReceiverVars.wosReReceiverRePowerDLO)
            {
                textBox2RpowerD.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox2RpowerD.BackColor = Color.White;
            }
            textBox2RpowerD.Text = ((float)(myRetReceiverVars.wosReReceiverRePowerD / 10.0)).ToString("F1") + "dBm";
            if (myRetReceiverVars.wosReReceiverRFdBD > myRetReceiverVars.wosReReceiverRFdBDHI)
            {
                textBox2RFdbD.BackColor = Color.Red;
                alarmIndex = true;
            }
            else if (myRetReceiverVars.wosReReceiverRFdBD < myRetReceiverVars.wosReReceiverRFdBDLO)
            {
                textBox2RFdbD.BackColor = Color.Yellow;
                alarmIndex = true;
            }
            else
            {
                textBox2RFdbD.BackColor = Color.White;
            }
            textBox2RFdbD.Text = ((float)(myRetReceiverVars.wosReReceiverRFdBD / 10.0)).ToString("F1") + "dBuV";
            // MGC values use the default ToString with no scaling or fixed decimals.
            textBox2MGCA.Text = myRetReceiverVars.wosReReceiverMGCA.ToString() + "dB";
            textBox2MGCB.Text = myRetReceiverVars.wosReReceiverMGCB.ToString() + "dB";
            textBox2MGCC.Text = myRetReceiverVars.wosReReceiverMGCC.ToString() + "dB";
            textBox2MGCD.Text = myRetReceiverVars.wosReReceiverMGCD.ToString() + "dB";
            // Temperature is in tenths of a degree and total time is halved, matching the other
            // panels.
            textBox2CPUTep.Text = ((float)(myRetReceiverVars.wosReReceiverCPUTep / 10.0)).ToString("F1") + "℃";
            textBox2Total.Text = ((float)(myRetReceiverVars.wosReReceiverTotalTime / 2.0)).ToString("F1") + ClsLanguageExmp.commonGet("小时");
            textBox2Channel.Text = myRetReceiverVars.wosReReceiverChannel.ToString();
            // An AGC state of 0 selects one localized text and any other value selects the other,
            // repeated for each of the four channels.
            if (myRetReceiverVars.wosReReceiverAGCATTA == 0)
            {
                textBoxAGC1.Text = ClsLanguageExmp.commonGet("开");
            }
            else
            {
                textBoxAGC1.Text = ClsLanguageExmp.commonGet("关");
            }
            if (myRetReceiverVars.wosReReceiverAGCATTB == 0)
            {
                textBoxAGC2.Text = ClsLanguageExmp.commonGet("开");
            }
            else
            {
                textBoxAGC2.Text = ClsLanguageExmp.commonGet("关");
            }
            if (myRetReceiverVars.wosReReceiverAGCATTC == 0)
            {
                textBoxAGC3.Text = ClsLanguageExmp.commonGet("开");
            }
            else
            {
                textBoxAGC3.Text = ClsLanguageExmp.commonGet("关");
            }
            if (myRetReceiverVars.wosReReceiverAGCATTD == 0)
            {
                textBoxAGC4.Text = ClsLanguageExmp.commonGet("开");
            }
            else
            {
                textBoxAGC4.Text = ClsLanguageExmp.commonGet("关");
            }
        }
    }
}
