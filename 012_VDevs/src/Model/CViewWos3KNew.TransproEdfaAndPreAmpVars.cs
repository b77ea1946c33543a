/*
 * Polls a card in one chassis slot over SNMP and keeps its readings in typed holders, one per card
 * kind, alongside numeric codes for sub-device kinds. Each holder's constructor builds an array of
 * VariableSnmpVar objects from the parameter info that tpPrcss.GetParamInfo returns for each name.
 * Its GetVars method sets the slot number as the OID suffix of every entry, sends one synchronous
 * GET through pduSever to port 161 of the agent, and copies the reply bindings into int fields by
 * position. The array order fixed in the constructor therefore decides which binding each field is
 * read from. GetVars returns false instead of throwing when the reply count is wrong or any step
 * raises an exception.
 */
using System;
using System.Windows.Forms;

using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
using System.Net;
using System.Drawing.Drawing2D;

namespace VDevs.Model
{
    public partial class CViewWos3KNew : CViewDevBase
    {
        /// <summary>
        /// Each member has an explicit value from 0 to 11 with no gaps, so changing a value changes
        /// the int that any cast to or from this enum yields.
        /// </summary>
        public enum SubDeviceTypes
        {
            NULL = 0,
            Receiver = 1,
            RetReceiver = 2,
            Transmitter = 3,
            OpticalSwitcher = 4,
            RfSwitcher = 5,
            EDFA = 6,
            PreAmp = 7,
            DblReceiver = 8,
            ProRetReceiver = 9,
            Trap = 10,
            transpro = 11
        }

        /// <summary>
        /// Callback shape with no arguments and no result.
        /// </summary>
        public delegate void runTimeParamTask();
        /// <summary>
        /// Same shape as runTimeParamTask, but the callback receives a CDeviceBase argument.
        /// </summary>
        public delegate void runTimeParamTask2(CDeviceBase dev);

        public partial class TransproVars
        {
            //vars组
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[varibleNum];
            /// <summary>
            /// Static fields are set before instance field initializers run, so vartaginfos above
            /// can size its array from this value even though it is declared first. The constructor
            /// fills exactly 32 entries, and GetVars loops to and checks the reply count against
            /// this same number. Adding a parameter therefore means raising it, adding a
            /// constructor line and adding a parse step in the matching position.
            /// </summary>
            private static int varibleNum = 32;

            /// <summary>
            /// Fills vartaginfos with a running index i that starts at 0 and ends at 32. The
            /// position of each name here is the binding index GetVars reads for the matching
            /// field. For example, transproOpAttCtrlMode is the seventeenth entry, so it is index
            /// 16.
            /// </summary>
            public TransproVars()
            {
                int i = 0;

                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOutPower"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserBias"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserTemp"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserTec"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproRFLevel"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproChanNum"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproCPUTemp"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproVersion"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproWTimer"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserCtrl"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproMGCAtt"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproAGCOffset"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproCurRFMode"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOutPowerafteratt"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOpAttValue"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOtoIPowerDef"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOpAttCtrlMode"));
                // From index 17 on, GetVars reads with a running counter rather than literal
                // indexes, so the order of these lines must match the order of its assignments
                // exactly.
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOutPowerAlarmHi"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOutPowerAlarmLo"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOutPowerafterattAlarmHi"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproOutPowerafterattAlarmLo"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserBiasAlarmHi"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserBiasAlarmLo"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserTempAlarmHi"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserTempAlarmLo"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserTecAlarmHi"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproLaserTecAlarmLo"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproRFLevelAlarmHi"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproRFLevelAlarmLo"));
                // Input power sits at index 29, after the alarm pairs rather than beside the other
                // power readings, and its own two thresholds follow at 30 and 31.
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproInputPower"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproInputPowerAlarmHi"));
                vartaginfos[i++] = new VariableSnmpVar(tpPrcss.GetParamInfo("transproInputPowerAlarmLo"));
            }
            /// <summary>
            /// Reads every transpro parameter for one slot in a single request and stores each
            /// value that came back. Returns true only when the reply held 32 bindings and nothing
            /// threw.
            /// </summary>
            public bool GetVars(int slot, IPAddress agentip, string rocommu)
            {
                try
                {
                    SnmpPDU pdu = new SnmpPDU();
                    // The request goes over UDP to the agent's standard SNMP port 161, and rocommu
                    // is sent as the community string of the GET.
                    pdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pdu.Community = rocommu;
                    // A GET carries each OID with a null value for the agent to fill in.
                    pdu.Command = SnmpAPI.GET_REQ_MSG;
                    int i;
                    // The slot becomes the OID suffix; for example, slot 3 gives ".3".
                    string extOid = "." + slot.ToString();
                    for (i = 0; i < varibleNum; i++)
                    {
                        // ExtraOidString is overwritten on every call, so the shared array entries
                        // carry the suffix of the most recently polled slot.
                        vartaginfos[i].ExtraOidString = extOid;
                        // Bindings are added in array order, and an SNMP reply keeps request
                        // order, so reply binding n belongs to vartaginfos[n].
                        pdu.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    // If the reply comes back null, the next line throws and the catch below turns
                    // that into a false result.
                    SnmpPDU rpdu = pduSever.SyncSendSnmpPdu(pdu);
                    // This guard makes the fixed indexes below valid. A short or long reply
                    // returns false before any field is changed.
                    if (rpdu.VariableBindings.Count != varibleNum)
                        return false;

                    // A binding whose ToValue() is null leaves its field at the value from the
                    // previous poll instead of zeroing it. A non-null value whose text is not an
                    // integer makes int.Parse throw, and the fields already set above keep their
                    // new values.
                    if (rpdu.GetVariable(0).ToValue() != null)
                        transproOutPower = int.Parse(rpdu.GetVariable(0).ToString());
                    if (rpdu.GetVariable(1).ToValue() != null)
                        transproLaserBias = int.Parse(rpdu.GetVariable(1).ToString());
                    if (rpdu.GetVariable(2).ToValue() != null)
                        transproLaserTemp = int.Parse(rpdu.GetVariable(2).ToString());
                    if (rpdu.GetVariable(3).ToValue() != null)
                        transproLaserTec = int.Parse(rpdu.GetVariable(3).ToString());
                    if (rpdu.GetVariable(4).ToValue() != null)
                        transproRFLevel = int.Parse(rpdu.GetVariable(4).ToString());
                    if (rpdu.GetVariable(5).ToValue() != null)
                        transproChanNum = int.Parse(rpdu.GetVariable(5).ToString());
                    if (rpdu.GetVariable(6).ToValue() != null)
                        transproCPUTemp = int.Parse(rpdu.GetVariable(6).ToString());
                    if (rpdu.GetVariable(7).ToValue() != null)
                        transproVersion = int.Parse(rpdu.GetVariable(7).ToString());
                    if (rpdu.GetVariable(8).ToValue() != null)
                        transproWTimer = int.Parse(rpdu.GetVariable(8).ToString());
                    if (rpdu.GetVariable(9).ToValue() != null)
                        transproLaserCtrl = int.Parse(rpdu.GetVariable(9).ToString());
                    if (rpdu.GetVariable(10).ToValue() != null)
                        transproMGCAtt = int.Parse(rpdu.GetVariable(10).ToString());
                    if (rpdu.GetVariable(11).ToValue() != null)
                        transproAGCOffset = int.Parse(rpdu.GetVariable(11).ToString());
                    if (rpdu.GetVariable(12).ToValue() != null)
                        transproCurRFMode = int.Parse(rpdu.GetVariable(12).ToString());
                    if (rpdu.GetVariable(13).ToValue() != null)
                        transproOutPowerafteratt = int.Parse(rpdu.GetVariable(13).ToString());
                    if (rpdu.GetVariable(14).ToValue() != null)
                        transproOpAttValue = int.Parse(rpdu.GetVariable(14).ToString());
                    if (rpdu.GetVariable(15).ToValue() != null)
                        transproOtoIPowerDef = int.Parse(rpdu.GetVariable(15).ToString());
                    if (rpdu.GetVariable(16).ToValue() != null)
                        transproOpAttCtrlMode = int.Parse(rpdu.GetVariable(16).ToString());

                    // Each test reads index i and then post-increments it, so the parse uses i - 1
                    // to reach the same binding. Trace: with i = 17, binding 17 is tested, i
                    // becomes 18, and binding 17 is parsed into transproOutPowerAlarmHi. After the
                    // last pair, i is 32.
                    i = 17;
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproOutPowerAlarmHi = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproOutPowerAlarmLo = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproOutPowerafterattAlarmHi = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproOutPowerafterattAlarmLo = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproLaserBiasAlarmHi = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproLaserBiasAlarmLo = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproLaserTempAlarmHi = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproLaserTempAlarmLo = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproLaserTecAlarmHi = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproLaserTecAlarmLo = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproRFLevelAlarmHi = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproRFLevelAlarmLo = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproInputPower = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproInputPowerAlarmHi = int.Parse(rpdu.GetVariable(i - 1).ToString());
                    // Index 31 is the final binding, matching the last constructor entry.
                    if (rpdu.GetVariable(i++).ToValue() != null)
                        transproInputPowerAlarmLo = int.Parse(rpdu.GetVariable(i - 1).ToString());
                }
                catch (Exception)
                {
                    // The exception is discarded. Any fields assigned before the failure keep
                    // their new values, so a false result can leave a mix of fresh and old
                    // readings.
                    return false;
                }
                // Reached only when the count matched and every non-null binding parsed.
                return true;
            }
        }

        /// <summary>
        /// Holds one EDFA card's readings, alarm thresholds and attenuation limits as plain ints,
        /// filled by GetVars from the 31 entries of vartaginfos.
        /// </summary>
        public class EDFAVars
        {
            /// <summary>
            /// These field names differ from the parameter names in the constructor; the only link
            /// between a field and its parameter is the index used in GetVars.
            /// </summary>
            public int wosEDFAinpoutpower;
            public int wosEDFAinpoutpowerHI;
            public int wosEDFAinpoutpowerLO;
            public int wosEDFAoutpoutpower;
            public int wosEDFAoutpoutpowerHI;
            public int wosEDFAoutpoutpowerLO;

            public int wosEDFAopticalatt;
            public int wosEDFAopticalattMAX;
            public int wosEDFAopticalattMIN;

            public int wosEDFApump1Bias;
            public int wosEDFApump1BiasHI;
            public int wosEDFApump1BiasLO;

            public int wosEDFApump1Temp;
            public int wosEDFApump1TempHI;
            public int wosEDFApump1TempLO;

            public int wosEDFApump1Tec;
            public int wosEDFApump1TecHI;
            public int wosEDFApump1TecLO;

            public int wosEDFApump2Bias;
            public int wosEDFApump2BiasHI;
            public int wosEDFApump2BiasLO;

            public int wosEDFApump2Temp;
            public int wosEDFApump2TempHI;
            public int wosEDFApump2TempLO;

            public int wosEDFApump2Tec;
            public int wosEDFApump2TecHI;
            public int wosEDFApump2TecLO;

            /// <summary>
            /// Declaration order here is switch, version, total time, then CPU temperature, but the
            /// constructor and GetVars put CPU temperature at index 28, version at 29 and total
            /// time at 30. Declaration order has no effect on reading.
            /// </summary>
            public int wosEDFApumpswitch;
            public int wosEDFAversion;
            public int wosEDFAtotaltime;

            public int wosEDFAcpuTemp;

            /// <summary>
            /// The size 31 is repeated as a literal in GetVars, in both its loop and its count
            /// check, so all three must change together.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[31];

            /// <summary>
            /// Fixed indexes pair each parameter name with its field in GetVars. Most groups of
            /// three are value, high alarm, low alarm, except indexes 6 to 8, which are value, max,
            /// min.
            /// </summary>
            public EDFAVars()
            {
                //判断oid
                vartaginfos[0] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaInputPwr"));
                vartaginfos[1] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaInputPwrAlarmHi"));
                vartaginfos[2] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaInputPwrAlarmLo"));

                vartaginfos[3] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaOutputPwr"));
                vartaginfos[4] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaOutputPwrAlarmHi"));
                vartaginfos[5] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaOutputPwrAlarmLo"));

                vartaginfos[6] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaOpticalAtt"));
                vartaginfos[7] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaOpticalAttMax"));
                vartaginfos[8] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaOpticalAttMin"));

                vartaginfos[9] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1Bias"));
                vartaginfos[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1BiasAlarmHi"));
                vartaginfos[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1BiasAlarmLo"));

                vartaginfos[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1Temp"));
                vartaginfos[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1TempAlarmHi"));
                vartaginfos[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1TempAlarmLo"));

                vartaginfos[15] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1Tec"));
                vartaginfos[16] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1TecAlarmHi"));
                vartaginfos[17] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump1TecAlarmLo"));

                vartaginfos[18] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2Bias"));
                vartaginfos[19] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2BiasAlarmHi"));
                vartaginfos[20] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2BiasAlarmLo"));

                vartaginfos[21] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2Temp"));
                vartaginfos[22] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2TempAlarmHi"));
                vartaginfos[23] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2TempAlarmLo"));

                vartaginfos[24] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2Tec"));
                vartaginfos[25] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2TecAlarmHi"));
                vartaginfos[26] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapump2TecAlarmLo"));

                vartaginfos[27] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfapumpSwitch"));

                vartaginfos[28] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaCPUtemp"));

                vartaginfos[29] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaVersion"));
                vartaginfos[30] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kedfaTotalTime"));
            }

            /// <summary>
            /// Uses the same single-GET polling as TransproVars, for the 31 EDFA parameters of one
            /// slot.
            /// </summary>
            public bool GetVars(int slot, IPAddress agentip, string rocommu)
            {
                try
                {
                    SnmpPDU pdu = new SnmpPDU();
                    pdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pdu.Community = rocommu;
                    pdu.Command = SnmpAPI.GET_REQ_MSG;
                    int i;
                    // The slot suffix is written into every shared entry before its FullSnmpOid is
                    // added.
                    string extOid = "." + slot.ToString();
                    for (i = 0; i < 31; i++)
                    {
                        vartaginfos[i].ExtraOidString = extOid;
                        pdu.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    SnmpPDU rpdu = pduSever.SyncSendSnmpPdu(pdu);
                    // A reply with any other binding count returns false before fields change.
                    if (rpdu.VariableBindings.Count != 31)
                        return false;

                    // Unlike TransproVars, there is no null test here. Every binding goes through
                    // int.Parse of its text, so one binding that is not an integer string throws
                    // and GetVars returns false. Fields from index 0 up to the failing one then
                    // hold new values while the rest keep old ones.
                    wosEDFAinpoutpower = int.Parse(rpdu.GetVariable(0).ToString());
                    wosEDFAinpoutpowerHI = int.Parse(rpdu.GetVariable(1).ToString());
                    wosEDFAinpoutpowerLO = int.Parse(rpdu.GetVariable(2).ToString());
                    wosEDFAoutpoutpower = int.Parse(rpdu.GetVariable(3).ToString());
                    wosEDFAoutpoutpowerHI = int.Parse(rpdu.GetVariable(4).ToString());
                    wosEDFAoutpoutpowerLO = int.Parse(rpdu.GetVariable(5).ToString());

                    wosEDFAopticalatt = int.Parse(rpdu.GetVariable(6).ToString());
                    wosEDFAopticalattMAX = int.Parse(rpdu.GetVariable(7).ToString());
                    wosEDFAopticalattMIN = int.Parse(rpdu.GetVariable(8).ToString());

                    wosEDFApump1Bias = int.Parse(rpdu.GetVariable(9).ToString());
                    wosEDFApump1BiasHI = int.Parse(rpdu.GetVariable(10).ToString());
                    wosEDFApump1BiasLO = int.Parse(rpdu.GetVariable(11).ToString());

                    wosEDFApump1Temp = int.Parse(rpdu.GetVariable(12).ToString());
                    wosEDFApump1TempHI = int.Parse(rpdu.GetVariable(13).ToString());
                    wosEDFApump1TempLO = int.Parse(rpdu.GetVariable(14).ToString());

                    wosEDFApump1Tec = int.Parse(rpdu.GetVariable(15).ToString());
                    wosEDFApump1TecHI = int.Parse(rpdu.GetVariable(16).ToString());
                    wosEDFApump1TecLO = int.Parse(rpdu.GetVariable(17).ToString());

                    wosEDFApump2Bias = int.Parse(rpdu.GetVariable(18).ToString());
                    wosEDFApump2BiasHI = int.Parse(rpdu.GetVariable(19).ToString());
                    wosEDFApump2BiasLO = int.Parse(rpdu.GetVariable(20).ToString());

                    wosEDFApump2Temp = int.Parse(rpdu.GetVariable(21).ToString());
                    wosEDFApump2TempHI = int.Parse(rpdu.GetVariable(22).ToString());
                    wosEDFApump2TempLO = int.Parse(rpdu.GetVariable(23).ToString());

                    wosEDFApump2Tec = int.Parse(rpdu.GetVariable(24).ToString());
                    wosEDFApump2TecHI = int.Parse(rpdu.GetVariable(25).ToString());
                    wosEDFApump2TecLO = int.Parse(rpdu.GetVariable(26).ToString());

                    wosEDFApumpswitch = int.Parse(rpdu.GetVariable(27).ToString());
                    // Index 28 is the CPU temperature entry, followed by version at 29, matching
                    // the constructor order rather than the field order.
                    wosEDFAcpuTemp = int.Parse(rpdu.GetVariable(28).ToString());
                    wosEDFAversion = int.Parse(rpdu.GetVariable(29).ToString());
                    wosEDFAtotaltime = int.Parse(rpdu.GetVariable(30).ToString());
                }
                catch (Exception e)
                {
                    // Only the exception's Source is written to the console, not its message,
                    // before failure is reported.
                    Console.Write(e.Source);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Holds one pre-amplifier card's RF level, attenuation, EQ and channel values with their
        /// thresholds or limits, filled by GetVars from 15 entries.
        /// </summary>
        public class PreAmpVars
        {
            public int wosPreAmpRFlevel;
            public int wosPreAmpRFlevelHI;
            public int wosPreAmpRFlevelLO;
            public int wosPreAmpAtt;
            public int wosPreAmpAttMin;
            public int wosPreAmpAttMax;
            public int wosPreAmpEQ;
            public int wosPreAmpEQMin;
            public int wosPreAmpEQMax;
            public int wosPreAmpChanNum;
            public int wosPreAmpChanNumMin;
            public int wosPreAmpChanNumMax;
            public int wosPreAmpCPUTep;
            public int wosPreAmpTotalTime;
            public int wosPreAmpVersion;

            /// <summary>
            /// The size 15 is repeated as a literal in GetVars's loop and count check, so all three
            /// must change together.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[15];

            /// <summary>
            /// Index 0 is the RF level value, followed by its high and low alarms. Indexes 3 to 11
            /// hold attenuation, EQ and channel number, each as value, min, max. Then come CPU
            /// temperature at 12, version at 13 and the wos3kpreampWTimer entry at 14, which
            /// GetVars stores into wosPreAmpTotalTime.
            /// </summary>
            public PreAmpVars()
            {
                vartaginfos[0] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampOutputRFLevel"));
                vartaginfos[1] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampOutputRFLevelAlarmHi"));
                vartaginfos[2] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampOutputRFLevelAlarmLo"));

                vartaginfos[3] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampAtt"));
                vartaginfos[4] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampAttMin"));
                vartaginfos[5] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampAttMax"));

                vartaginfos[6] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampEQ"));
                vartaginfos[7] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampEQMin"));
                vartaginfos[8] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampEQMax"));

                vartaginfos[9] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampChanNum"));
                vartaginfos[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampChanNumMin"));
                vartaginfos[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampChanNumMax"));

                vartaginfos[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampCPUTemp"));

                vartaginfos[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampVersion"));
                vartaginfos[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kpreampWTimer"));
            }

            /// <summary>
            /// Uses the same single-GET polling as the other holders, for 15 pre-amplifier
            /// parameters of one slot.
            /// </summary>
            public bool GetVars(int slot, IPAddress agentip, string rocommu)
            {
                try
                {
                    SnmpPDU pdu = new SnmpPDU();
                    pdu.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pdu.Community = rocommu;
                    pdu.Command = SnmpAPI.GET_REQ_MSG;
                    int i;
                    string extOid = "." + slot.ToString();
                    // The suffix is written into every entry before its OID is added, so the
                    // shared array reflects the last polled slot.
                    for (i = 0; i < 15; i++)
                    {
                        vartaginfos[i].ExtraOidString = extOid;
                        pdu.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    SnmpPDU rpdu = pduSever.SyncSendSnmpPdu(pdu);
                    // A wrong count returns false before any field is changed.
                    if (rpdu.VariableBindings.Count != 15)
                        return false;

                    // The first 14 bindings are read by casting ToValue() to int. This unboxing
                    // cast succeeds only when the object is a boxed int; null or any other runtime
                    // type throws, and GetVars returns false with the earlier fields already
                    // updated.
                    wosPreAmpRFlevel = (int)rpdu.GetVariable(0).ToValue();
                    wosPreAmpRFlevelHI = (int)rpdu.GetVariable(1).ToValue();
                    wosPreAmpRFlevelLO = (int)rpdu.GetVariable(2).ToValue();
                    wosPreAmpAtt = (int)rpdu.GetVariable(3).ToValue();
                    wosPreAmpAttMin = (int)rpdu.GetVariable(4).ToValue();
                    wosPreAmpAttMax = (int)rpdu.GetVariable(5).ToValue();
                    wosPreAmpEQ = (int)rpdu.GetVariable(6).ToValue();
                    wosPreAmpEQMin = (int)rpdu.GetVariable(7).ToValue();
                    wosPreAmpEQMax = (int)rpdu.GetVariable(8).ToValue();
                    wosPreAmpChanNum = (int)rpdu.GetVariable(9).ToValue();
                    wosPreAmpChanNumMin = (int)rpdu.GetVariable(10).ToValue();
                    wosPreAmpChanNumMax = (int)rpdu.GetVariable(11).ToValue();
                    wosPreAmpCPUTep = (int)rpdu.GetVariable(12).ToValue();
                    wosPreAmpVersion = (int)rpdu.GetVariable(13).ToValue();
                    // Only the last binding is parsed from its text instead, so any value whose
                    // string form is an integer is accepted here.
                    wosPreAmpTotalTime = int.Parse(rpdu.GetVariable(14).ToString());

                }
                catch (Exception e)
                {
                    // Only the exception's Source reaches the console before the false result.
                    Console.Write(e.Source);
                    return false;
                }
                return true;
            }
        }
    }

}
