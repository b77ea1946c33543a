/*
 * Holds integer readings of a receiver board, read from an SNMP agent, in three classes nested in
 * CViewWos3KNew. Each constructor fills a fixed array of VariableSnmpVar entries, looked up by
 * parameter name through tpPrcss.GetParamInfo. The array position of each entry is the only link
 * to the field it feeds. ReceiverVars and RetReceiverVars each have a GetVars that adds a ".slot"
 * suffix to every entry and sends all of them in one synchronous GET. It then checks the binding
 * count and copies each binding into a field by position, returning false on any failure.
 * Construct an instance first, then read its fields only after GetVars returns true.
 */
using adventnet.snmp.snmp2;
using System;
using System.Net;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace VDevs.Model
{
    public partial class CViewWos3KNew : CViewDevBase
    {
        /// <summary>
        /// Receiver readings for one slot: a value with its HI/LO or MAX/MIN companions for several
        /// quantities, plus channel, version, CPU and running-time values, all taken from one
        /// 20-binding GET.
        /// </summary>
        public class ReceiverVars
        {
            /// <summary>
            /// Filled from bindings 0, 1 and 2 by casting ToValue() to int, not by parsing text.
            /// </summary>
            public int wosReceiverRePower;
            public int wosReceiverRePowerHI;
            public int wosReceiverRePowerLO;
            /// <summary>
            /// Filled from bindings 3, 4 and 5 by parsing the binding's text with Int32.Parse, so a
            /// text such as "-35" gives -35.
            /// </summary>
            public int wosReceiverRFdB;
            public int wosReceiverRFdBHI;
            public int wosReceiverRFdBLO;
            /// <summary>
            /// The constructor puts MGCMAX at index 6 and MGCMIN at 7, ahead of MGC at 8, so these
            /// three fields read bindings 8, 6 and 7 in declaration order.
            /// </summary>
            public int wosReceiverMGC;
            public int wosReceiverMGCMAX;
            public int wosReceiverMGCMIN;
            /// <summary>
            /// Read from bindings 9, 10 and 11 in that order.
            /// </summary>
            public int wosReceiverEQ;
            public int wosReceiverEQMAX;
            public int wosReceiverEQMIN;
            /// <summary>
            /// Read from bindings 13, 14 and 15 by the int cast on ToValue(), like the RePower
            /// group.
            /// </summary>
            public int wosReceiverAGC;
            public int wosReceiverAGCMAX;
            public int wosReceiverAGCMIN;
            /// <summary>
            /// CPUTep reads binding 18. Channel reads binding 16.
            /// </summary>
            public int wosReceiverCPUTep;
            public int wosReceiverChannel;
            /// <summary>
            /// Read from binding 12, whose entry uses the parameter name "wos3kReceiverAGCCtr".
            /// </summary>
            public int wosReceiverAGCCtrl;//増益自动控制
            /// <summary>
            /// TotalTime reads binding 19 and Version reads binding 17, so the field order here
            /// differs from the request order.
            /// </summary>
            public int wosReceiverTotalTime;
            public int wosReceiverVersion;
            /// <summary>
            /// Exactly 20 entries, matching the loop bound and the count check in GetVars. Changing
            /// the size means changing both numbers and every index used for reading.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[20];

            /// <summary>
            /// Request order is set by these indexes, not by field order. Adding or moving an entry
            /// shifts every later binding, so the GetVars indexes must be changed to match.
            /// </summary>
            public ReceiverVars()
            {
                // Indexes 0–2 hold the power value and its HI/LO, read back as 0, 1 and 2.
                vartaginfos[0] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverRePower"));
                vartaginfos[1] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverRePowerHI"));
                vartaginfos[2] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverRePowerLO"));

                vartaginfos[3] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverRFdB"));
                vartaginfos[4] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverRFdBHI"));
                vartaginfos[5] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverRFdBLO"));

                // MAX and MIN come before the value itself here, unlike the power and RF groups.
                vartaginfos[6] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverMGCMAX"));
                vartaginfos[7] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverMGCMIN"));
                vartaginfos[8] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverMGC"));
                
                vartaginfos[9] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverEQ"));
                vartaginfos[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverEQMAX"));
                vartaginfos[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverEQMIN"));

                // Index 12 comes before the AGC value at 13, and MAX and MIN at 14 and 15 follow
                // it.
                vartaginfos[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverAGCCtr"));
                vartaginfos[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverAGC"));
                vartaginfos[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverAGCMAX"));
                vartaginfos[15] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverAGCMIN"));

                // The last four indexes, 16–19, hold channel, version, CPU and total-time entries,
                // read back one-to-one.
                vartaginfos[16] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverChannel"));
                vartaginfos[17] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverVersion"));
                vartaginfos[18] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverCPUTep"));
                vartaginfos[19] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReceiverTotalTime"));
            }

            /// <summary>
            /// Sends one GET for all 20 entries to the agent and copies the reply into the fields.
            /// Returns true only if the reply has 20 bindings and every conversion succeeds. On
            /// false, fields assigned before the failing step keep their new values and the rest
            /// keep their old ones.
            /// </summary>
            public bool GetVars(int slot, IPAddress agentip, string rocommu)
            {
                // The try covers PDU setup, sending and every conversion, so any exception thrown
                // in these steps ends in a false return rather than reaching the caller.
                try
                {
                    SnmpPDU PDU = new SnmpPDU();
                    // The request goes to UDP port 161 on agentip, and the community string comes
                    // from rocommu.
                    PDU.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    PDU.Community = rocommu;
                    // A GET request, so the agent is asked to return the current value of each
                    // listed OID.
                    PDU.Command = SnmpAPI.GET_REQ_MSG;
                    // Char plus string gives a string: slot 3 gives ".3", and slot 12 gives ".12".
                    string posExtra = '.' + slot.ToString();
                    for (int i = 0; i < 20; i++)
                    {
                        // The suffix is stored on this instance's own entries. It stays set after
                        // the call, and the next call on the same instance overwrites it.
                        vartaginfos[i].ExtraOidString = posExtra;
                        // Each OID is added with a null value, as a GET carries names only and the
                        // agent fills in the values.
                        PDU.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    // Blocks until pduSever returns. If it returns null, the next line throws
                    // NullReferenceException and the catch turns that into false.
                    SnmpPDU retPDU = pduSever.SyncSendSnmpPdu(PDU);
                    // Guards the positional reads below. On a count mismatch no field is touched,
                    // because this check runs before any assignment.
                    if (retPDU.VariableBindings.Count != 20)
                    {
                        return false;
                    }

                    // If ToValue() yields something that can't be cast to int, an exception is
                    // thrown and the method returns false, with only earlier fields updated.
                    wosReceiverRePower = (int)retPDU.GetVariable(0).ToValue();
                    wosReceiverRePowerHI = (int)retPDU.GetVariable(1).ToValue();
                    wosReceiverRePowerLO = (int)retPDU.GetVariable(2).ToValue();
                    // Int32.Parse throws on text that isn't a plain integer, or on one outside the
                    // int range. Either way the catch returns false.
                    wosReceiverRFdB = Int32.Parse(retPDU.GetVariable(3).ToString());
                    wosReceiverRFdBHI = Int32.Parse(retPDU.GetVariable(4).ToString());
                    wosReceiverRFdBLO = Int32.Parse(retPDU.GetVariable(5).ToString());
                    // Binding 8, not 6: see the constructor order, where index 8 is the MGC value.
                    wosReceiverMGC = Int32.Parse(retPDU.GetVariable(8).ToString());
                    wosReceiverMGCMAX = Int32.Parse(retPDU.GetVariable(6).ToString());
                    wosReceiverMGCMIN = Int32.Parse(retPDU.GetVariable(7).ToString());
                    wosReceiverEQ = Int32.Parse(retPDU.GetVariable(9).ToString());
                    wosReceiverEQMAX = Int32.Parse(retPDU.GetVariable(10).ToString());
                    wosReceiverEQMIN = Int32.Parse(retPDU.GetVariable(11).ToString());
                    // Index 12 is read here, between the EQ and AGC groups, matching its place in
                    // the constructor.
                    wosReceiverAGCCtrl = Int32.Parse(retPDU.GetVariable(12).ToString());//增益自动控制
                    wosReceiverAGC = (int)retPDU.GetVariable(13).ToValue();
                    wosReceiverAGCMAX = (int)retPDU.GetVariable(14).ToValue();
                    wosReceiverAGCMIN = (int)retPDU.GetVariable(15).ToValue();
                    // Indexes 16 to 19 map one-to-one onto the channel, version, CPU and
                    // total-time entries built last in the constructor.
                    wosReceiverChannel = Int32.Parse(retPDU.GetVariable(16).ToString());
                    wosReceiverVersion = Int32.Parse(retPDU.GetVariable(17).ToString());
                    wosReceiverCPUTep = Int32.Parse(retPDU.GetVariable(18).ToString());
                    wosReceiverTotalTime = Int32.Parse(retPDU.GetVariable(19).ToString());
                }
                catch (Exception e)
                {
                    // Only the exception's Source goes to the console. The message and stack are
                    // dropped, and the caller sees just false.
                    Console.Write(e.Source);
                    return false;
                }
                // Reached only after all 20 fields were assigned from this reply.
                return true;
            }

        }

        /// <summary>
        /// Readings for four channels, A to D, each with power and RF values and their HI/LO
        /// limits, plus shared AGC, channel, CPU, time and version values. All are taken from one
        /// 40-binding GET.
        /// </summary>
        public class RetReceiverVars
        {
            /// <summary>
            /// Channel A fields read bindings 0 to 5 in declaration order, and each later channel's
            /// block starts 6 bindings further on.
            /// </summary>
            public int wosReReceiverRePowerA;
            public int wosReReceiverRePowerAHI;
            public int wosReReceiverRePowerALO;
            public int wosReReceiverRFdBA;
            public int wosReReceiverRFdBAHI;
            public int wosReReceiverRFdBALO;
            /// <summary>
            /// Read from binding 24, whose entry uses the parameter name "wos3kReReceiverATTA".
            /// MGCB, MGCC and MGCD likewise read 25–27 from the ATTB–ATTD entries.
            /// </summary>
            public int wosReReceiverMGCA;

            /// <summary>
            /// Channel B reads bindings 6 to 11 (block start 1 × 6 = 6).
            /// </summary>
            public int wosReReceiverRePowerB;
            public int wosReReceiverRePowerBHI;
            public int wosReReceiverRePowerBLO;
            public int wosReReceiverRFdBB;
            public int wosReReceiverRFdBBHI;
            public int wosReReceiverRFdBBLO;
            public int wosReReceiverMGCB;

            /// <summary>
            /// Channel C reads bindings 12 to 17 (2 × 6), and channel D below reads 18 to 23 (3 ×
            /// 6).
            /// </summary>
            public int wosReReceiverRePowerC;
            public int wosReReceiverRePowerCHI;
            public int wosReReceiverRePowerCLO;
            public int wosReReceiverRFdBC;
            public int wosReReceiverRFdBCHI;
            public int wosReReceiverRFdBCLO;
            public int wosReReceiverMGCC;

            public int wosReReceiverRePowerD;
            public int wosReReceiverRePowerDHI;
            public int wosReReceiverRePowerDLO;
            public int wosReReceiverRFdBD;
            public int wosReReceiverRFdBDHI;
            public int wosReReceiverRFdBDLO;
            public int wosReReceiverMGCD;

            /// <summary>
            /// Read from bindings 28–31, whose entries use the AGCENA–AGCEND parameter names.
            /// </summary>
            public int wosReReceiverAGCATTA;
            public int wosReReceiverAGCATTB;
            public int wosReReceiverAGCATTC;
            public int wosReReceiverAGCATTD;

            /// <summary>
            /// Read from binding 36.
            /// </summary>
            public int wosReReceiverTotalTime;

            /// <summary>
            /// AGCMAX reads binding 38, CPUTep 35, and AGCMIN 39.
            /// </summary>
            public int wosReReceiverAGCMAX;
            public int wosReReceiverCPUTep;
            public int wosReReceiverAGCMIN;

            /// <summary>
            /// Channel reads 32 (ChannelNo). ChannelMAX reads 34 (ChannelNoHI) and ChannelMIN reads
            /// 33 (ChannelNoLO), so HI feeds MAX and LO feeds MIN.
            /// </summary>
            public int wosReReceiverChannel;
            public int wosReReceiverChannelMAX;
            public int wosReReceiverChannelMIN;
            /// <summary>
            /// Read from binding 37.
            /// </summary>
            public int wosReReceiverVersion;
            /// <summary>
            /// Exactly 40 entries, matching the loop bound and the count check in GetVars.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[40];

            /// <summary>
            /// Layout: four six-entry channel blocks (0–23), then four ATT entries (24–27), four
            /// AGCEN entries (28–31), channel number and its LO/HI (32–34), and CPU, time, version,
            /// AGCMAX and AGCMIN (35–39).
            /// </summary>
            public RetReceiverVars()
            {
                vartaginfos[0] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerA"));
                vartaginfos[1] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerAHI"));
                vartaginfos[2] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerALO"));
                vartaginfos[3] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBA"));
                vartaginfos[4] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBAHI"));
                vartaginfos[5] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBALO"));

                vartaginfos[6] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerB"));
                vartaginfos[7] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerBHI"));
                vartaginfos[8] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerBLO"));
                vartaginfos[9] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBB"));
                vartaginfos[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBBHI"));
                vartaginfos[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBBLO"));

                vartaginfos[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerC"));
                vartaginfos[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerCHI"));
                vartaginfos[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerCLO"));
                vartaginfos[15] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBC"));
                vartaginfos[16] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBCHI"));
                vartaginfos[17] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBCLO"));

                vartaginfos[18] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerD"));
                vartaginfos[19] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerDHI"));
                vartaginfos[20] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRePowerDLO"));
                vartaginfos[21] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBD"));
                vartaginfos[22] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBDHI"));
                vartaginfos[23] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverRFdBDLO"));


                // ATT entries follow the channel blocks at 24 = 4 × 6, and GetVars stores them in
                // the MGC fields.
                vartaginfos[24] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverATTA"));
                vartaginfos[25] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverATTB"));
                vartaginfos[26] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverATTC"));
                vartaginfos[27] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverATTD"));

                vartaginfos[28] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverAGCENA"));
                vartaginfos[29] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverAGCENB"));
                vartaginfos[30] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverAGCENC"));
                vartaginfos[31] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverAGCEND"));

                // LO comes before HI here (33, 34), which is why GetVars reads MAX from 34 and MIN
                // from 33.
                vartaginfos[32] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverChannelNo"));
                vartaginfos[33] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverChannelNoLO"));
                vartaginfos[34] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverChannelNoHI"));

                vartaginfos[35] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverCPUTep"));
                vartaginfos[36] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverTotalTime"));
                vartaginfos[37] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverVersion"));
                vartaginfos[38] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverAGCMAX"));
                vartaginfos[39] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kReReceiverAGCMIN"));
            }

            /// <summary>
            /// Same steps as ReceiverVars.GetVars, but with 40 entries. True means every field was
            /// set from this reply, and false can leave an earlier part of the fields updated.
            /// </summary>
            public bool GetVars(int slot, IPAddress agentip, string rocommu)
            {
                try
                {
                    SnmpPDU PDU = new SnmpPDU();
                    PDU.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    PDU.Community = rocommu;
                    PDU.Command = SnmpAPI.GET_REQ_MSG;
                    string posExtra = '.' + slot.ToString();
                    // Loop bound must equal the array length. A larger bound throws
                    // IndexOutOfRangeException, which the catch turns into false.
                    for (int i = 0; i < 40; i++)
                    {
                        vartaginfos[i].ExtraOidString = posExtra;
                        PDU.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    // A single synchronous round trip for all 40 values, so one reply gives a
                    // consistent snapshot of the slot.
                    SnmpPDU retPDU = pduSever.SyncSendSnmpPdu(PDU);
                    // Must equal the loop bound above. Otherwise the positional reads below would
                    // use bindings that weren't asked for.
                    if (retPDU.VariableBindings.Count != 40)
                    {
                        return false;
                    }

                    // Power values and their HI/LO use the int cast on ToValue(). RF values in
                    // each block are parsed from text.
                    wosReReceiverRePowerA = (int)retPDU.GetVariable(0).ToValue();
                    wosReReceiverRePowerAHI = (int)retPDU.GetVariable(1).ToValue();
                    wosReReceiverRePowerALO = (int)retPDU.GetVariable(2).ToValue();
                    wosReReceiverRFdBA = Int32.Parse(retPDU.GetVariable(3).ToString());
                    wosReReceiverRFdBAHI = Int32.Parse(retPDU.GetVariable(4).ToString());
                    wosReReceiverRFdBALO = Int32.Parse(retPDU.GetVariable(5).ToString());

                    wosReReceiverRePowerB = (int)retPDU.GetVariable(6).ToValue();
                    wosReReceiverRePowerBHI = (int)retPDU.GetVariable(7).ToValue();
                    wosReReceiverRePowerBLO = (int)retPDU.GetVariable(8).ToValue();
                    wosReReceiverRFdBB= Int32.Parse(retPDU.GetVariable(9).ToString());
                    wosReReceiverRFdBBHI = Int32.Parse(retPDU.GetVariable(10).ToString());
                    wosReReceiverRFdBBLO = Int32.Parse(retPDU.GetVariable(11).ToString());

                    wosReReceiverRePowerC = (int)retPDU.GetVariable(12).ToValue();
                    wosReReceiverRePowerCHI = (int)retPDU.GetVariable(13).ToValue();
                    wosReReceiverRePowerCLO = (int)retPDU.GetVariable(14).ToValue();
                    wosReReceiverRFdBC = Int32.Parse(retPDU.GetVariable(15).ToString());
                    wosReReceiverRFdBCHI = Int32.Parse(retPDU.GetVariable(16).ToString());
                    wosReReceiverRFdBCLO = Int32.Parse(retPDU.GetVariable(17).ToString());

                    wosReReceiverRePowerD = (int)retPDU.GetVariable(18).ToValue();
                    wosReReceiverRePowerDHI = (int)retPDU.GetVariable(19).ToValue();
                    wosReReceiverRePowerDLO = (int)retPDU.GetVariable(20).ToValue();
                    wosReReceiverRFdBD = Int32.Parse(retPDU.GetVariable(21).ToString());
                    wosReReceiverRFdBDHI = Int32.Parse(retPDU.GetVariable(22).ToString());
                    wosReReceiverRFdBDLO = Int32.Parse(retPDU.GetVariable(23).ToString());

                    // Bindings 24–27 come from the ATT entries and are parsed as text into the MGC
                    // fields, one per channel.
                    wosReReceiverMGCA = Int32.Parse(retPDU.GetVariable(24).ToString());
                    wosReReceiverMGCB = Int32.Parse(retPDU.GetVariable(25).ToString());
                    wosReReceiverMGCC = Int32.Parse(retPDU.GetVariable(26).ToString());
                    wosReReceiverMGCD = Int32.Parse(retPDU.GetVariable(27).ToString());

                    // Bindings 28–31 come from the AGCEN entries.
                    wosReReceiverAGCATTA = Int32.Parse(retPDU.GetVariable(28).ToString());
                    wosReReceiverAGCATTB = Int32.Parse(retPDU.GetVariable(29).ToString());
                    wosReReceiverAGCATTC = Int32.Parse(retPDU.GetVariable(30).ToString());
                    wosReReceiverAGCATTD = Int32.Parse(retPDU.GetVariable(31).ToString());

                    // Assignment order doesn't have to follow binding order. It only decides which
                    // fields are already updated if a later conversion throws.
                    wosReReceiverAGCMAX = Int32.Parse(retPDU.GetVariable(38).ToString());
                    wosReReceiverAGCMIN = Int32.Parse(retPDU.GetVariable(39).ToString());

                    // Binding 32 is the ChannelNo entry.
                    wosReReceiverChannel = Int32.Parse(retPDU.GetVariable(32).ToString());
                    // 34 is the ChannelNoHI entry and 33 the ChannelNoLO entry.
                    wosReReceiverChannelMAX = Int32.Parse(retPDU.GetVariable(34).ToString());
                    wosReReceiverChannelMIN = Int32.Parse(retPDU.GetVariable(33).ToString());

                    // The last three reads come from 35, 36 and 37: CPU, time and version.
                    wosReReceiverCPUTep = Int32.Parse(retPDU.GetVariable(35).ToString());
                    wosReReceiverTotalTime = Int32.Parse(retPDU.GetVariable(36).ToString());
                    wosReReceiverVersion = Int32.Parse(retPDU.GetVariable(37).ToString());
                }
                catch (Exception e)
                {
                    // As in ReceiverVars, only the exception's Source is printed and the caller
                    // gets false.
                    Console.Write(e.Source);
                    return false;
                }
                // Reached only after all 40 assignments succeeded.
                return true;
            }
        }

        public partial class ProRetReceiverVars
        {
            //1 2 3
            public int wosProReReceiverRePowerA;
            /// <summary>
            /// HI and LO companions of channel A power, at vartaginfos 1 and 2.
            /// </summary>
            public int wosProReReceiverRePowerAHI;
            public int wosProReReceiverRePowerALO;
            //4 5 6
            public int wosProReReceiverRFdBA;
            /// <summary>
            /// Channel A RF HI/LO, at vartaginfos 4 and 5.
            /// </summary>
            public int wosProReReceiverRFdBAHI;
            public int wosProReReceiverRFdBALO;
            //7
            public int wosProReReceiverMGCA;

            //8 9 10
            public int wosProReReceiverRePowerB;
            /// <summary>
            /// Channel B power HI/LO, at vartaginfos 7 and 8, six entries after channel A's.
            /// </summary>
            public int wosProReReceiverRePowerBHI;
            public int wosProReReceiverRePowerBLO;
            //11 12 13
            public int wosProReReceiverRFdBB;
            /// <summary>
            /// Channel B RF HI/LO, at vartaginfos 10 and 11.
            /// </summary>
            public int wosProReReceiverRFdBBHI;
            public int wosProReReceiverRFdBBLO;
            //14
            public int wosProReReceiverMGCB;

            //15 16 17
            public int wosProReReceiverRePowerC;
            /// <summary>
            /// Channel C power HI/LO, at vartaginfos 13 and 14.
            /// </summary>
            public int wosProReReceiverRePowerCHI;
            public int wosProReReceiverRePowerCLO;
            //18 19 20
            public int wosProReReceiverRFdBC;
            /// <summary>
            /// Channel C RF HI/LO, at vartaginfos 16 and 17.
            /// </summary>
            public int wosProReReceiverRFdBCHI;
            public int wosProReReceiverRFdBCLO;
            //21
            public int wosProReReceiverMGCC;

            //22 23 24
            public int wosProReReceiverRePowerD;
            /// <summary>
            /// Channel D power HI/LO, at vartaginfos 19 and 20.
            /// </summary>
            public int wosProReReceiverRePowerDHI;
            public int wosProReReceiverRePowerDLO;
            //25 26 27
            public int wosProReReceiverRFdBD;
            /// <summary>
            /// Channel D RF HI/LO, at vartaginfos 22 and 23.
            /// </summary>
            public int wosProReReceiverRFdBDHI;
            public int wosProReReceiverRFdBDLO;
            //28
            public int wosProReReceiverMGCD;

            //29
            public int wosProReReceiverAGCENA;
            /// <summary>
            /// With AGCENA these use the second array, vartaginfos1, at indexes 0 to 3.
            /// </summary>
            public int wosProReReceiverAGCENB;
            public int wosProReReceiverAGCENC;
            public int wosProReReceiverAGCEND;

            //33
            public int wosProReReceiverRFSwModeA;
            /// <summary>
            /// Mode entries sit at vartaginfos1 4 to 7, A to D.
            /// </summary>
            public int wosProReReceiverRFSwModeB;
            public int wosProReReceiverRFSwModeC;
            public int wosProReReceiverRFSwModeD;

            //35
            public int wosProReReceiverRFSwStatusA;
            /// <summary>
            /// Status entries sit at vartaginfos1 8 to 11, A to D.
            /// </summary>
            public int wosProReReceiverRFSwStatusB;
            public int wosProReReceiverRFSwStatusC;
            public int wosProReReceiverRFSwStatusD;

            //51 52 53 54
            public int wosProReReceiverATTMAX;
            /// <summary>
            /// CPUTep is declared between ATTMAX and ATTMIN, but its entry is the last one,
            /// vartaginfos1[17]. ATTMAX and ATTMIN are at 12 and 13.
            /// </summary>
            public int wosProReReceiverCPUTep;
            public int wosProReReceiverATTMIN;

            //81 82 83 84
            public int wosProReReceiverATTA;
            /// <summary>
            /// ATT A–D entries are at vartaginfos 24 to 27, right after the four channel blocks.
            /// </summary>
            public int wosProReReceiverATTB;
            public int wosProReReceiverATTC;
            public int wosProReReceiverATTD;

            //91
            public int wosProReReceiverChannel;
            /// <summary>
            /// Channel, MAX and MIN entries are at vartaginfos1 14, 15 and 16.
            /// </summary>
            public int wosProReReceiverChannelMAX;
            public int wosProReReceiverChannelMIN;


            /// <summary>
            /// 28 entries: four six-entry channel blocks (power value, HI, LO, then RF value, HI,
            /// LO) at 0–23, then ATT A–D at 24–27. The MGC fields have no entry in this
            /// constructor.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[28];
            /// <summary>
            /// 18 entries for the remaining values, kept apart from vartaginfos. Code that reads
            /// them must pair each array with its own indexes and length.
            /// </summary>
            public VariableSnmpVar[] vartaginfos1 = new VariableSnmpVar[18];

            /// <summary>
            /// Assigns every slot of both arrays: 0–27 in the first and 0–17 in the second, so
            /// neither holds a null entry after construction.
            /// </summary>
            public ProRetReceiverVars()
            {
                //1 2 3
                vartaginfos[0] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerA"));
                vartaginfos[1] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerAHI"));
                vartaginfos[2] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerALO"));

                //4 5 6
                vartaginfos[3] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBA"));
                vartaginfos[4] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBAHI"));
                vartaginfos[5] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBALO"));

                //8 9 10
                vartaginfos[6] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerB"));
                vartaginfos[7] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerBHI"));
                vartaginfos[8] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerBLO"));

                //11 12 13
                vartaginfos[9] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBB"));
                vartaginfos[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBBHI"));
                vartaginfos[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBBLO"));

                //15 16 17
                vartaginfos[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerC"));
                vartaginfos[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerCHI"));
                vartaginfos[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerCLO"));

                //18 19 20
                vartaginfos[15] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBC"));
                vartaginfos[16] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBCHI"));
                vartaginfos[17] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBCLO"));

                //22 23 24
                vartaginfos[18] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerD"));
                vartaginfos[19] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerDHI"));
                vartaginfos[20] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRePowerDLO"));

                //25 26 27
                vartaginfos[21] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBD"));
                vartaginfos[22] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBDHI"));
                vartaginfos[23] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFdBDLO"));

                //81 82 83 84
                vartaginfos[24] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverATTA"));
                vartaginfos[25] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverATTB"));
                vartaginfos[26] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverATTC"));
                vartaginfos[27] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverATTD"));

                
                //29
                vartaginfos1[0] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverAGCENA"));
                vartaginfos1[1] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverAGCENB"));
                vartaginfos1[2] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverAGCENC"));
                vartaginfos1[3] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverAGCEND"));

                //33
                vartaginfos1[4] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFSwModeA"));
                vartaginfos1[5] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFSwModeB"));
                vartaginfos1[6] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFSwModeC"));
                vartaginfos1[7] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFSwModeD"));

                //35
                vartaginfos1[8] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFSwStatusA"));
                vartaginfos1[9] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFSwStatusB"));
                vartaginfos1[10] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFSwStatusC"));
                vartaginfos1[11] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverRFSwStatusD"));

                //51 52 53 54
                vartaginfos1[12] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverATTMAX"));
                vartaginfos1[13] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverATTMIN"));

                //91
                vartaginfos1[14] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverChannel"));
                vartaginfos1[15] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverChannelMAX"));
                vartaginfos1[16] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverChannelMIN"));
                // CPUTep is the last entry, 17, filling the 18-slot array exactly.
                vartaginfos1[17] = new VariableSnmpVar(tpPrcss.GetParamInfo("wos3kProReReceiverCPUTep"));
                
            }
        }
    }
}
