/*
 * Gives the device view its transmitter, power-supply and EDFA panels, and handles double-clicks
 * on them. The two double-click handlers run only for a device that is present and online. One
 * opens a real-time or HI/LO threshold dialog over SNMP for the clicked reading. The other edits
 * the optical attenuation and writes it back as a packed control word. The refresh methods read
 * integer fields from myTransproVars and myEDFAVars. They colour each text box against its HI/LO
 * pair, then show the value scaled, with its unit.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;         // for Debug & Stopwatch Class operation
using System.IO;                  // for filestream operation

using System.Timers;              // for System.timer and CSetIpList for EX

using adventnet.snmp.snmp2;       // for VariableBinding

using quarania.solviza.common;

namespace VDevs.Model
{
    public partial class CViewWos3KNew : CViewDevBase
    {
        #region//三区平面单击事件
        /// <summary>
        /// Opens a dialog for the parameter bound to the double-clicked text box. The box's Tag
        /// must hold a VariableSnmpVar, and its MIB label picks the case. Labels not listed fall to
        /// default and do nothing. The handler stops at once when the device reference is null, the
        /// device is offline, or the sender is not exactly a TextBox; a subclass of TextBox is also
        /// rejected.
        /// </summary>
        private void textBoxTrans_DoubleClick(object sender, EventArgs e)//视图点击处理文件
        {
            VariableSnmpVar var=null;
            VariableSnmpVar vervar = null;
            CDeviceBase dev = DeviceBaseRef;
            if (dev == null) return;
            if (!dev.IsOnline) return;
            if (sender.GetType() != typeof(TextBox)) return;
            TextBox tx = sender as TextBox;
            VariableSnmpVar tlabel = (VariableSnmpVar)tx.Tag;
            // Each case builds a HI and a LO variable in bulk-native mode from the parameter
            // table. Those two variables are what the alarm dialog edits.
            switch (tlabel.VarInfo.ParamMibLabel)
            {
                case "wos3kTransmitterOutPower":
                    {
                        var = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterOutpowerHI"));
                        var.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        vervar = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterOutpowerLO"));
                        vervar.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        // The vartaginfos index does not follow case order: out power uses 0, bias
                        // 1, temperature 2, heating 3 and RF level 4. When ShowRTVarsDialog
                        // returns true the handler ends here. Otherwise break falls through to the
                        // alarm dialog after the switch, which uses the HI/LO variables built
                        // above.
                        if(CDialogRTVars.ShowRTVarsDialog(myTransmitterVars.vartaginfos[0].FullSnmpOid, IPAddress.Parse(dev.NetAddress), dev.ROCommunity, tlabel.VarInfo.FormatCoff))return;
                        break;
                    }
                case "wos3kTransmitterTemp":
                    {
                        var = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterLaserTempHI"));
                        var.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        vervar = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterLaserTempLO"));
                        vervar.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        if(CDialogRTVars.ShowRTVarsDialog(myTransmitterVars.vartaginfos[2].FullSnmpOid,IPAddress.Parse(dev.NetAddress),dev.ROCommunity,tlabel.VarInfo.FormatCoff))return;
                        break;
                    }
                case "wos3kTransmitterBias":
                    {
                        var = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterBiasHI"));
                        var.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        vervar = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterBiasLO"));
                        vervar.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        if(CDialogRTVars.ShowRTVarsDialog(myTransmitterVars.vartaginfos[1].FullSnmpOid, IPAddress.Parse(dev.NetAddress), dev.ROCommunity, tlabel.VarInfo.FormatCoff))return;
                        break;
                    }
                case "wos3kTransmitterHeating":
                    {
                        var = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterTecHI"));
                        var.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        vervar = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterTecLO"));
                        vervar.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        if(CDialogRTVars.ShowRTVarsDialog(myTransmitterVars.vartaginfos[3].FullSnmpOid, IPAddress.Parse(dev.NetAddress), dev.ROCommunity, tlabel.VarInfo.FormatCoff))return;
                        break;
                    }
                case "wos3kTransmitterRflevel":
                    {
                        var = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterRflevelHI"));
                        var.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        vervar = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kTransmitterRflevelLO"));
                        vervar.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        if(CDialogRTVars.ShowRTVarsDialog(myTransmitterVars.vartaginfos[4].FullSnmpOid, IPAddress.Parse(dev.NetAddress), dev.ROCommunity, tlabel.VarInfo.FormatCoff))return;
                        break;
                    }
                // The three power-supply rail cases pass the fixed number 12 where the transmitter
                // path passes CurSlotNum. They show the alarm dialog themselves and return, so
                // they never reach the shared dialog after the switch.
                case "wos3kPower3kModuleMasterN5V":
                    {
                        // 三区平面 - 开关电源 12号报警 - 负5V
                        var = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5VHI"));
                        var.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        vervar = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5VLO"));
                        vervar.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        using (CDialogWos3kAlarm d = new CDialogWos3kAlarm(dev, 12, tlabel, var, vervar, tlabel.VarInfo.ParamDispText, true, setDeviceAuth))
                        {
                            d.ShowDialog(amppMAIN);
                        }
                        return;
                    }
                case "wos3kPower3kModuleMasterP5V":
                    {
                        // 三区平面 - 开关电源 12号报警 - 正5V
                        var = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5VHI"));
                        var.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        vervar = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5VLO"));
                        vervar.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        using (CDialogWos3kAlarm d = new CDialogWos3kAlarm(dev, 12, tlabel, var, vervar, tlabel.VarInfo.ParamDispText, true, setDeviceAuth))
                        {
                            d.ShowDialog(amppMAIN);
                        }
                        return;
                    }
                case "wos3kPowerModuleMasterP24V":
                    {
                        // 三区平面 - 开关电源 12号报警 - 正24V
                        var = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24VHI"));
                        var.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        vervar = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24VLO"));
                        vervar.ToValueMode = VariableSnmpVar.ToValueModes.bulkPropNativeToValue;
                        using (CDialogWos3kAlarm d = new CDialogWos3kAlarm(dev, 12, tlabel, var, vervar, tlabel.VarInfo.ParamDispText, true, setDeviceAuth))
                        {
                            d.ShowDialog(amppMAIN);
                        }
                        return;
                    }
                default:
                    return;
            }
                        // Reached only by the five transmitter cases whose real-time dialog
                        // returned false. The current slot number is passed to the dialog.
                        using (CDialogWos3kAlarm dialogAlarm = new CDialogWos3kAlarm(dev, CurSlotNum, tlabel, var, vervar, tlabel.VarInfo.ParamDispText, true, setDeviceAuth))
                        {
                            dialogAlarm.ShowDialog(amppMAIN);
                        }
        
        }
        /// <summary>
        /// Edits the transmitter's optical attenuation. The value lives in the laser control word:
        /// bits 1–6 hold tenths of a dB and bit 7 is a flag. Bit 0 is kept as read. Nothing happens
        /// unless setDeviceAuth is non-zero, the device is online, and bit 7 of the current word is
        /// set.
        /// </summary>
        private void textBox3OptAtt_DoubleClick(object sender, EventArgs e)
        {
            if (setDeviceAuth == 0) return;
            CDeviceBase dev = DeviceBaseRef;
            if (dev == null) return;
            if (!dev.IsOnline) return;
            if ((myTransmitterVars.wosTransmitterLaserCtrl & 0x80) != 0x80) return;
            try
            {
                // Pre-fills the input with the current value. For example, a control word of 0xA5
                // gives (165 >> 1) & 0x3f = 18, shown as "1.8".
                CDialogInputString.CInputStringValue str = new CDialogInputString.CInputStringValue(
                    ((((myTransmitterVars.wosTransmitterLaserCtrl >> 1) & 0x3f) / 10d).ToString("F1")));
                using (CDialogInputString id = new CDialogInputString(ClsLanguageExmp.viewGet("光衰减值"), "[1.0,4.0](0.1dB):", str))
                {
                    id.ShowDialog(amppMAIN);
                }
                // Writes only when the input dialog marks the string valid. A bad number or an
                // out-of-range value throws, and the catch below reports it in a message box, so
                // no SNMP set is sent.
                if (str.IsValid)
                {
                    int val = ConvertDoubleToInt(str.InputString, 0.1f);//乘10倍，通过10-40数字范围(1-4DB)
                    // The allowed range is 10..40 inclusive. The top value, 40, fits the six-bit
                    // field, since 40 is at most 0x3f.
                    if ((val > 40) || (val < 10)) throw new Exception(ClsLanguageExmp.formGet("参数超出允许范围"));
                    // Shifts the value into bits 1–6, sets bit 7, then adds the old bit 0. Bit 0
                    // of val << 1 is always zero, so the addition acts as an OR. For example, 2.5
                    // dB gives 25, then 50 | 0x80 = 178, and with bit 0 set this becomes 179
                    // (0xB3).
                    val = (val << 1 | 0x80) + (myTransmitterVars.wosTransmitterLaserCtrl & 0x01);//先将TTL&ALC码并接值或运算，再原值中与运算清零值和ALC值取出来 
                    // The new word goes to vartaginfos[9] using the read-write community. The
                    // double-click path above reads with the read-only community.
                    SnmpVarBind[] vars = { new SnmpVarBind(myTransmitterVars.vartaginfos[9].FullSnmpOid, new SnmpInt(val)) };
                    SetAgentVariables(vars, IPAddress.Parse(dev.NetAddress), dev.RWCommunity);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//视图数据刷新回调使用函数
        /// <summary>
        /// Colours a box by comparing a raw reading with its raw HI and LO limits. Above HI gives
        /// red, below LO gives yellow, and anything else gives white, so values equal to a limit
        /// count as normal. With HI 100 and LO 20, a reading of 101 is red, 19 is yellow, and 100
        /// or 20 is white. HI is tested first, so if HI is below LO a value between them shows red.
        /// </summary>
        private void doAlarmAppend(int basicVar, int varHi, int varLi, TextBox basicBox)
        {
            if (basicVar > varHi)
            {
                basicBox.BackColor = Color.Red;
            }
            else if (basicVar < varLi)
            {
                basicBox.BackColor = Color.Yellow;
            }
            else
            {
                basicBox.BackColor = Color.White;
            }
        }
        /// <summary>
        /// Refreshes the transmitter block from myTransproVars. Colours are set from the raw
        /// integers before any text is written, so the limits compare in device units, not in the
        /// scaled display values.
        /// </summary>
        public void ShowUITransproVars()
        {
            // Everything runs inside one try whose catch does nothing. An exception part way
            // through leaves the remaining boxes as they were, with no message.
            try
            {
                doAlarmAppend(myTransproVars.transproOutPower, myTransproVars.transproOutPowerAlarmHi, myTransproVars.transproOutPowerAlarmLo, textBoxCBOutPower);
                doAlarmAppend(myTransproVars.transproOutPowerafteratt, myTransproVars.transproOutPowerafterattAlarmHi, myTransproVars.transproOutPowerafterattAlarmLo, textBoxCBAfterATT);
                doAlarmAppend(myTransproVars.transproLaserBias, myTransproVars.transproLaserBiasAlarmHi, myTransproVars.transproLaserBiasAlarmLo, textBoxCBBias);
                doAlarmAppend(myTransproVars.transproLaserTemp, myTransproVars.transproLaserTempAlarmHi, myTransproVars.transproLaserTempAlarmLo, textBoxCBLaserTemp);
                doAlarmAppend(myTransproVars.transproLaserTec, myTransproVars.transproLaserTecAlarmHi, myTransproVars.transproLaserTecAlarmLo, textBoxCBTEC);
                doAlarmAppend(myTransproVars.transproRFLevel, myTransproVars.transproRFLevelAlarmHi, myTransproVars.transproRFLevelAlarmLo, textBoxCBRFLevel);
                doAlarmAppend(myTransproVars.transproInputPower, myTransproVars.transproInputPowerAlarmHi, myTransproVars.transproInputPowerAlarmLo, textBoxCBInputPower);
                #region // 发射机值

                // Most readings come in tenths and show one decimal, so 123 becomes "12.3mW". TEC
                // current comes in hundredths and shows two decimals.
                textBoxCBOutPower.Text = ((float)(myTransproVars.transproOutPower / 10d)).ToString("F1") + "mW";
                textBoxCBBias.Text = ((float)(myTransproVars.transproLaserBias / 10d)).ToString("F1") + "mA";
                textBoxCBLaserTemp.Text = ((float)(myTransproVars.transproLaserTemp / 10d)).ToString("F1") + "℃";
                textBoxCBTEC.Text = ((float)(myTransproVars.transproLaserTec / 100d)).ToString("F2") + "A";
                textBoxCBRFLevel.Text = ((float)(myTransproVars.transproRFLevel / 10d)).ToString("F1") + "dBuV";
                textBoxCBChanel.Text = myTransproVars.transproChanNum.ToString();
                textBoxCBCPUTemp.Text = ((float)(myTransproVars.transproCPUTemp / 10d)).ToString("F1") + "℃";
                // The version is divided by 100 but shown with one decimal, so 123 displays as
                // "1.2".
                textBoxCBSoftVersion.Text = ((float)(myTransproVars.transproVersion / 100d)).ToString("F1");
                // The work timer counts half-hours: a raw 9 displays as 4.5 hours.
                textBoxCBWorkTime.Text = ((float)(myTransproVars.transproWTimer / 2d)).ToString("F1") + ClsLanguageExmp.commonGet("小时");
                textBoxCBAfterATT.Text = ((float)(myTransproVars.transproOutPowerafteratt / 10d)).ToString("F1") + "dbm";
                // RF mode 0 shows the AGC offset. Any other mode shows the MGC attenuation, and
                // the label text changes to match.
                if (myTransproVars.transproCurRFMode == 0)
                {
                    labelRFMode.Text = ClsLanguageExmp.viewGet("AGC偏移量");
                    textBoxCBMGC.Text = myTransproVars.transproAGCOffset.ToString()+"dB";
                }
                else
                {
                    labelRFMode.Text = ClsLanguageExmp.viewGet("MGC衰减量");
                    textBoxCBMGC.Text = myTransproVars.transproMGCAtt.ToString()+"dB";
                }
                // Any non-zero laser control value shows as on, and only 0 shows as off.
                if (myTransproVars.transproLaserCtrl == 0)
                {
                    textBoxCBLaserMode.Text = ClsLanguageExmp.commonGet("关");
                }
                else
                {
                    textBoxCBLaserMode.Text = ClsLanguageExmp.commonGet("开");
                }
                // Attenuation control mode 0 shows the automatic optical-power difference. Any
                // other mode shows the manual attenuation value. Both are in tenths of a dB.
                if (myTransproVars.transproOpAttCtrlMode == 0)
                {
                    labelCBATTModel.Text = ClsLanguageExmp.isEn ? "Auto optical power D-value" : "自动光功率差值";
                    textBoxCBatt2.Text = ((float)(myTransproVars.transproOtoIPowerDef / 10d)).ToString("F1")+"dB";
                }
                else
                {
                    labelCBATTModel.Text =ClsLanguageExmp.commonGet("手动") + ClsLanguageExmp.commonGet("光衰减值");
                    textBoxCBatt2.Text = ((float)(myTransproVars.transproOpAttValue / 10d)).ToString("F1")+"dB";
                }
                textBoxCBInputPower.Text = ((float)(myTransproVars.transproInputPower / 10d)).ToString("F1") + "dbm";
                #endregion
            }
            catch (Exception e)
            {
               
            }
        }
        /// <summary>
        /// Refreshes the EDFA block from myEDFAVars. It uses the same rules as doAlarmAppend,
        /// written out for seven readings: above HI is red, below LO is yellow, otherwise white.
        /// Unlike the transmitter refresh it has no try/catch, so an exception here reaches the
        /// caller.
        /// </summary>
        public void ShowUIEDFAVars()
        {
            #region // EDFA值
            // Colour is decided on the raw integer before the text below is written. Input power
            // and output power use their own HI/LO fields.
            if (myEDFAVars.wosEDFAinpoutpower > myEDFAVars.wosEDFAinpoutpowerHI)
            {
                textBoxedfainputpower.BackColor = Color.Red;
            }
            else if (myEDFAVars.wosEDFAinpoutpower < myEDFAVars.wosEDFAinpoutpowerLO)
            {
                textBoxedfainputpower.BackColor = Color.Yellow;
            }
            else
            {
                textBoxedfainputpower.BackColor = Color.White;
            }
            if (myEDFAVars.wosEDFAoutpoutpower > myEDFAVars.wosEDFAoutpoutpowerHI)
            {
                textBoxedfaoutputpower.BackColor = Color.Red;
            }
            else if (myEDFAVars.wosEDFAoutpoutpower < myEDFAVars.wosEDFAoutpoutpowerLO)
            {
                textBoxedfaoutputpower.BackColor = Color.Yellow;
            }
            else
            {
                textBoxedfaoutputpower.BackColor = Color.White;
            }
            // Pump 1 bias, TEC and temperature each have their own limit pair. Pump 2 repeats the
            // same three checks below.
            if (myEDFAVars.wosEDFApump1Bias > myEDFAVars.wosEDFApump1BiasHI)
            {
                textBoxedfapump1bias.BackColor = Color.Red;
            }
            else if (myEDFAVars.wosEDFApump1Bias < myEDFAVars.wosEDFApump1BiasLO)
            {
                textBoxedfapump1bias.BackColor = Color.Yellow;
            }
            else
            {
                textBoxedfapump1bias.BackColor = Color.White;
            }
            if (myEDFAVars.wosEDFApump1Tec > myEDFAVars.wosEDFApump1TecHI)
            {
                textBoxedfapump1tec.BackColor = Color.Red;
            }
            else if (myEDFAVars.wosEDFApump1Tec < myEDFAVars.wosEDFApump1TecLO)
            {
                textBoxedfapump1tec.BackColor = Color.Yellow;
            }
            else
            {
                textBoxedfapump1tec.BackColor = Color.White;
            }
            if (myEDFAVars.wosEDFApump1Temp > myEDFAVars.wosEDFApump1TempHI)
            {
                textBoxedfapump1temp.BackColor = Color.Red;
            }
            else if (myEDFAVars.wosEDFApump1Temp < myEDFAVars.wosEDFApump1TempLO)
            {
                textBoxedfapump1temp.BackColor = Color.Yellow;
            }
            else
            {
                textBoxedfapump1temp.BackColor = Color.White;
            }
            if (myEDFAVars.wosEDFApump2Bias > myEDFAVars.wosEDFApump2BiasHI)
            {
                textBoxedfapump2bias.BackColor = Color.Red;
            }
            else if (myEDFAVars.wosEDFApump2Bias < myEDFAVars.wosEDFApump2BiasLO)
            {
                textBoxedfapump2bias.BackColor = Color.Yellow;
            }
            else
            {
                textBoxedfapump2bias.BackColor = Color.White;
            }
            if (myEDFAVars.wosEDFApump2Tec > myEDFAVars.wosEDFApump2TecHI)
            {
                textBoxedfapump2tec.BackColor = Color.Red;
            }
            else if (myEDFAVars.wosEDFApump2Tec < myEDFAVars.wosEDFApump2TecLO)
            {
                textBoxedfapump2tec.BackColor = Color.Yellow;
            }
            else
            {
                textBoxedfapump2tec.BackColor = Color.White;
            }
            if (myEDFAVars.wosEDFApump2Temp > myEDFAVars.wosEDFApump2TempHI)
            {
                textBoxedfapump2temp.BackColor = Color.Red;
            }
            else if (myEDFAVars.wosEDFApump2Temp < myEDFAVars.wosEDFApump2TempLO)
            {
                textBoxedfapump2temp.BackColor = Color.Yellow;
            }
            else
            {
                textBoxedfapump2temp.BackColor = Color.White;
            }
            // Only 0 shows the pump switch as off, and any other value shows it as on.
            if (myEDFAVars.wosEDFApumpswitch == 0)
            {
                textBoxedfapumpswitch.Text =  ClsLanguageExmp.commonGet("关");
            }
            else
            {
                textBoxedfapumpswitch.Text = ClsLanguageExmp.commonGet("开");
            }
            // Scaling matches the transmitter block: tenths with one decimal for power,
            // attenuation, bias and temperature, and hundredths with two decimals for TEC current.
            // For example, an input power of -35 shows as "-3.5dBm".
            textBoxedfainputpower.Text = ((float)(myEDFAVars.wosEDFAinpoutpower / 10d)).ToString("F1") + "dBm";
            textBoxedfaoutputpower.Text = ((float)(myEDFAVars.wosEDFAoutpoutpower / 10d)).ToString("F1") + "dBm";
            textBoxedfaopticalAtt.Text = ((float)(myEDFAVars.wosEDFAopticalatt / 10d)).ToString("F1") + "dB";
            textBoxedfapump1bias.Text = ((float)(myEDFAVars.wosEDFApump1Bias / 10d)).ToString("F1") + "mA";
            textBoxedfapump1tec.Text = ((float)(myEDFAVars.wosEDFApump1Tec / 100d)).ToString("F2") + "A";
            textBoxedfapump1temp.Text = ((float)(myEDFAVars.wosEDFApump1Temp / 10d)).ToString("F1") + "℃";
            textBoxedfapump2bias.Text = ((float)(myEDFAVars.wosEDFApump2Bias / 10d)).ToString("F1") + "mA";
            textBoxedfapump2tec.Text = ((float)(myEDFAVars.wosEDFApump2Tec / 100d)).ToString("F2") + "A";
            textBoxedfapump2temp.Text = ((float)(myEDFAVars.wosEDFApump2Temp / 10d)).ToString("F1") + "℃";
            textBoxedfacputemp.Text = ((float)(myEDFAVars.wosEDFAcpuTemp / 10d)).ToString("F1") + "℃";
            // As with the transmitter, the version is divided by 100 but shown with one decimal.
            // The total time counts half-hours, so a raw 48 shows 24.0 hours.
            textBoxedfaversion.Text = ((float)(myEDFAVars.wosEDFAversion / 100d)).ToString("F1");
            textBoxedfatotaltime.Text = ((float)(myEDFAVars.wosEDFAtotaltime / 2d)).ToString("F1") + ClsLanguageExmp.commonGet("小时");
           
            #endregion
        }
        #endregion
    }
}
