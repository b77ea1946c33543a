/*
 * Reads device status over SNMP for the CViewWos3KNew view and sets the view's captions to
 * English. WosHostVars holds 27 descriptors for host values and master/slave power-module readings
 * and limits. Its GetVars fills its public fields from five GET requests in a row. dblReceiverVars
 * holds 22 receiver descriptors and fills its fields from one GET whose OIDs carry a slot-number
 * suffix. In both classes the constructor fixes the order of the descriptor array, and GetVars
 * reads the reply by position in that same order, so the two must change together. appendEn
 * rewrites tab, column, label and button captions, using fixed English text or lookups through
 * ClsLanguageExmp.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;

using quarania.solviza.common;
using adventnet.snmp.snmp2;

using System.Diagnostics;


namespace VDevs.Model
{
    public partial class CViewWos3KNew : CViewDevBase
    {
        /// <summary>
        /// Holds one host's addresses, temperature, version, serial and master/slave power-module
        /// readings and limits, filled by GetVars from the descriptors in vartaginfos. Fields keep
        /// their last value when a later read skips them or fails, so an instance can hold a mix of
        /// old and new readings.
        /// </summary>
        public class WosHostVars
        {
            /// <summary>
            /// Builds all 27 descriptors in the fixed order GetVars depends on. Entries 0–7 are
            /// host values with suffix .11. Entries 8–10 and 14–19 are voltages and limits with
            /// .12. Entries 11–13 and 20–25 reuse the same parameter names with .13. Entry 26 is
            /// the serial number. Inserting or reordering an entry shifts every GetVariable index
            /// in the matching batch.
            /// </summary>
            public WosHostVars()
            {
                
                // Every host-level entry, indices 0 through 7, takes its descriptor from
                // tpPrcss.GetParamInfo and carries the suffix .11 in ExtraOidString. GetVars uses
                // that suffix through FullSnmpOid.
                vartaginfos[0] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kHostIPAddress"));
                vartaginfos[0].ExtraOidString = ".11";

                vartaginfos[1] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kHostGatewayAddress"));
                vartaginfos[1].ExtraOidString = ".11";

                vartaginfos[2] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kHostSubnetMask"));
                vartaginfos[2].ExtraOidString = ".11";

                vartaginfos[3] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kHostPhysAddress"));
                vartaginfos[3].ExtraOidString = ".11";

                vartaginfos[4] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kHostTemperature"));
                vartaginfos[4].ExtraOidString = ".11";

                vartaginfos[5] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPowerModuleTotalTime"));
                vartaginfos[5].ExtraOidString = ".11";

                vartaginfos[6] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPowerModuleTotalTime"));
                vartaginfos[6].ExtraOidString = ".11";

                // Entry 7 still uses .11, but it opens GetVars' second batch, where its value
                // becomes wosHostAppVersion.
                vartaginfos[7] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kHostAppVersion"));
                vartaginfos[7].ExtraOidString = ".11";


                // Entries 8–10 use suffix .12, and GetVars stores them in the Master voltage
                // fields. Entries 11–13 repeat the same three names with .13 and go to the Slave
                // fields, so only the suffix tells the two modules apart.
                vartaginfos[8] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24V"));
                vartaginfos[8].ExtraOidString = ".12";

                vartaginfos[9] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5V"));
                vartaginfos[9].ExtraOidString = ".12";

                vartaginfos[10] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5V"));
                vartaginfos[10].ExtraOidString = ".12";

                vartaginfos[11] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24V"));
                vartaginfos[11].ExtraOidString = ".13";

                vartaginfos[12] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5V"));
                vartaginfos[12].ExtraOidString = ".13";

                vartaginfos[13] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5V"));
                vartaginfos[13].ExtraOidString = ".13";


                // HI/LO limits with .12, read in GetVars' fourth batch in this order: P24V HI,
                // P24V LO, P5V HI, P5V LO, N5V HI, N5V LO. They are stored in the Master limit
                // fields.
                vartaginfos[14] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24VHI"));
                vartaginfos[14].ExtraOidString = ".12";
                vartaginfos[15] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24VLO"));
                vartaginfos[15].ExtraOidString = ".12";

                vartaginfos[16] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5VHI"));
                vartaginfos[16].ExtraOidString = ".12";

                vartaginfos[17] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5VLO"));
                vartaginfos[17].ExtraOidString = ".12";

                vartaginfos[18] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5VHI"));
                vartaginfos[18].ExtraOidString = ".12";

                vartaginfos[19] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5VLO"));
                vartaginfos[19].ExtraOidString = ".12";


                // The same six limit names with .13 fill the Slave HI/LO fields in the fifth
                // batch, in the same order as indices 14–19.
                vartaginfos[20] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24VHI"));
                vartaginfos[20].ExtraOidString = ".13";
                vartaginfos[21] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPowerModuleMasterP24VLO"));
                vartaginfos[21].ExtraOidString = ".13";

                vartaginfos[22] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5VHI"));
                vartaginfos[22].ExtraOidString = ".13";

                vartaginfos[23] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterP5VLO"));
                vartaginfos[23].ExtraOidString = ".13";

                vartaginfos[24] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5VHI"));
                vartaginfos[24].ExtraOidString = ".13";

                vartaginfos[25] = new quarania.solviza.common.VariableSnmpVar(CViewDevBase.tpPrcss.GetParamInfo("wos3kPower3kModuleMasterN5VLO"));
                vartaginfos[25].ExtraOidString = ".13";

                // Entry 26 is built from the outer class's WOSSN OID instead of a named parameter,
                // with suffix .11 and hex2string mode. GetVars reads it with ToString into
                // wosHostSN as the last binding of the fifth batch.
                vartaginfos[26] = new quarania.solviza.common.VariableSnmpVar(new quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow(CViewWos3KNew.WOSSN), ".11", VariableSnmpVar.ToValueModes.hex2string, false);
                
            }
            /// <summary>
            /// Formats a six-byte hardware address as twelve uppercase hex digits with no
            /// separators; for example, bytes 00 1A 2B 3C 4D 5E give 001A2B3C4D5E. Any other length
            /// returns the twelve-zero placeholder instead of throwing.
            /// </summary>
            public static string GetPhyAddressString(byte[] phyarray)
            {
                if (phyarray.Length != 6)
                    return "000000000000";
                System.Net.NetworkInformation.PhysicalAddress phy = new PhysicalAddress(phyarray);
                return phy.ToString();
            }

            /// <summary>
            /// Reads the descriptors with five GET requests to the agent on UDP port 161 using the
            /// given community, in the batches 0–6, 7–10, 11–13, 14–19 and 20–26. Each reply must
            /// have exactly as many bindings as its batch requested, otherwise the method returns
            /// false at once, with fields from earlier batches already updated. It returns true
            /// only when all five batches are read without an exception.
            /// </summary>
            public bool GetVars(IPAddress agentip, string rocommu)
            {
                try
                {

                    // One request object serves all five batches; only its variable bindings
                    // change between sends.
                    SnmpPDU pduRequest = new SnmpPDU();
                    pduRequest.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pduRequest.Community = rocommu;
                    pduRequest.Command = SnmpAPI.GET_REQ_MSG;

                    // Bindings are added with null values for the agent to fill in. SNMP replies
                    // keep the request order, which the fixed GetVariable indices below rely on.
                    for (int i = 0; i < 7; i++)
                    {
                        pduRequest.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    SnmpPDU response = pduSever.SyncSendSnmpPdu(pduRequest);
                    // The expected count is the batch size, here 7 for indices 0–6; any other
                    // count ends the read before a field is touched.
                    if (response.VariableBindings.Count != 7)
                        return false;

                    // This first batch has no null checks. A null value, or a value that is not an
                    // Int32, makes the cast or int.Parse throw, and the catch turns that into
                    // false.
                    wosHostIPAddress            = response.GetVariable(0).ToString();
                    wosHostGatewayAddress       = response.GetVariable(1).ToString();
                    wosHostSubnetMask           = response.GetVariable(2).ToString();
                    // The raw bytes go through AdventNetUtil.ToByteArray before formatting; a
                    // value that is not six bytes long is stored as twelve zeros.
                    wosHostPhysAddress          = GetPhyAddressString(AdventNetUtil.ToByteArray(response.GetVariable(3).ToBytes()));
                    wosHostTemperature          = (Int32)response.GetVariable(4).ToValue();
                    // Total time is parsed from the value's text rather than cast, so text such as
                    // 3600 becomes 3600 and non-numeric text throws FormatException.
                    wosPowerModuleTotalTime     = int.Parse(response.GetVariable(5).ToString());

                   
                    // The bindings must be cleared before each new batch. Otherwise the request
                    // would ask for 7 + 4 = 11 OIDs, and a full reply would fail the count check
                    // for 4.
                    pduRequest.VariableBindings.Clear();
                    for (int i = 7; i < 11; i++)
                    {
                        pduRequest.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    response = pduSever.SyncSendSnmpPdu(pduRequest);
                    if (response.VariableBindings.Count != 4)
                        return false;

                    // From this batch on, each value is checked for null first, so a missing value
                    // leaves the field's previous content instead of failing the whole read.
                    // Version and +24V are parsed from text; ±5V are cast.
                    if (response.GetVariable(0).ToValue() != null)
                        wosHostAppVersion = int.Parse(response.GetVariable(0).ToString());
                    if(response.GetVariable(1).ToValue()!=null)
                        wosPowerModuleMasterP24V    = int.Parse(response.GetVariable(1).ToString());
                    if (response.GetVariable(2).ToValue() != null)
                        wosPowerModuleMasterP5V     = (Int32)response.GetVariable(2).ToValue();
                    if (response.GetVariable(3).ToValue() != null)
                        wosPowerModuleMasterN5V     = (Int32)response.GetVariable(3).ToValue();

                    pduRequest.VariableBindings.Clear();
                    for (int i = 11; i < 14; i++)
                    {
                        pduRequest.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    response = pduSever.SyncSendSnmpPdu(pduRequest);
                    if (response.VariableBindings.Count != 3)
                        return false;

                    // Entries 11–13 carry suffix .13, so these values go to the Slave fields even
                    // though the descriptors share names with the master ones.
                    if(response.GetVariable(0).ToValue()!=null)
                        wosPowerModuleSlaveP24V     = (Int32)response.GetVariable(0).ToValue();
                    if(response.GetVariable(1).ToValue()!=null)
                        wosPowerModuleSlaveP5V      = (Int32)response.GetVariable(1).ToValue();
                    if (response.GetVariable(2).ToValue() != null)
                        wosPowerModuleSlaveN5V      = (Int32)response.GetVariable(2).ToValue();

                    pduRequest.VariableBindings.Clear();
                    for (int i = 14; i < 20; i++)
                    {
                        pduRequest.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    response = pduSever.SyncSendSnmpPdu(pduRequest);
                    if (response.VariableBindings.Count != 6)
                        return false;

                    // The six limits come back in the constructor's order for indices 14–19. A
                    // non-null value that is not an Int32 still makes the cast throw and fails the
                    // read.
                    if(response.GetVariable(0).ToValue()!=null)
                       wosPowerModuleMasterP24VHI  = (Int32)response.GetVariable(0).ToValue();
                    if (response.GetVariable(1).ToValue() != null)
                       wosPowerModuleMasterP24VLO  = (Int32)response.GetVariable(1).ToValue();
                    if (response.GetVariable(2).ToValue() != null)
                       wosPowerModuleMasterP5VHI   = (Int32)response.GetVariable(2).ToValue();
                    if (response.GetVariable(3).ToValue() != null)
                       wosPowerModuleMasterP5VLO   = (Int32)response.GetVariable(3).ToValue();
                    if (response.GetVariable(4).ToValue() != null)
                       wosPowerModuleMasterN5VHI   = (Int32)response.GetVariable(4).ToValue();
                    if (response.GetVariable(5).ToValue() != null)
                       wosPowerModuleMasterN5VLO   = (Int32)response.GetVariable(5).ToValue();
                    

                    pduRequest.VariableBindings.Clear();
                    for (int i = 20; i < 27; i++)
                    {
                        pduRequest.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    // The fifth batch has seven bindings: six slave limits, then the serial number
                    // from index 26.
                    response = pduSever.SyncSendSnmpPdu(pduRequest);
                    if (response.VariableBindings.Count != 7)
                        return false;

                    if (response.GetVariable(0).ToValue() != null)
                        wosPowerModuleSlaveP24VHI   = (Int32)response.GetVariable(0).ToValue();
                    if (response.GetVariable(1).ToValue() != null)
                        wosPowerModuleSlaveP24VLO   = (Int32)response.GetVariable(1).ToValue();
                    if (response.GetVariable(2).ToValue() != null)
                        wosPowerModuleSlaveP5VHI    = (Int32)response.GetVariable(2).ToValue();
                    if (response.GetVariable(3).ToValue() != null)
                        wosPowerModuleSlaveP5VLO    = (Int32)response.GetVariable(3).ToValue();
                    if (response.GetVariable(4).ToValue() != null)
                        wosPowerModuleSlaveN5VHI    = (Int32)response.GetVariable(4).ToValue();
                    if (response.GetVariable(5).ToValue() != null)
                        wosPowerModuleSlaveN5VLO    = (Int32)response.GetVariable(5).ToValue();
                    // The serial is stored as the value's text, not cast.
                    if (response.GetVariable(6).ToValue() != null)
                        wosHostSN                   = response.GetVariable(6).ToString();
                }

                catch (System.Exception)
                {
                    // Any exception ends the read with false and no further detail; this covers a
                    // null reply object, bad casts and parse errors.
                    return false;
                }
                return true;
            }
            //ipaddress gateway subnetmask phyaddress, Temperature, TotalTime, 
            public int wosHostTemperature;
            public int wosPowerModuleLastTime;
            /// <summary>
            /// Set from entry 5 in GetVars' first batch.
            /// </summary>
            public int wosPowerModuleTotalTime;
            public int wosHostAppVersion;

            //+24V(m) +5V(m) -5V(m) +24V(s) +5V(s) -5V(s) pm status
            public int wosPowerModuleMasterP24V;
            public int wosPowerModuleMasterP5V;
            public int wosPowerModuleMasterN5V;

            /// <summary>
            /// Master limits from entries 14–19, suffix .12.
            /// </summary>
            public int wosPowerModuleMasterP24VHI;
            public int wosPowerModuleMasterP24VLO;
            public int wosPowerModuleMasterP5VHI;
            public int wosPowerModuleMasterP5VLO;
            public int wosPowerModuleMasterN5VHI;
            public int wosPowerModuleMasterN5VLO;

            /// <summary>
            /// Slave readings from the .13 entries 11–13.
            /// </summary>
            public int wosPowerModuleSlaveP24V;
            public int wosPowerModuleSlaveP5V;
            public int wosPowerModuleSlaveN5V;

            /// <summary>
            /// Slave limits from entries 20–25, suffix .13.
            /// </summary>
            public int wosPowerModuleSlaveP24VHI;
            public int wosPowerModuleSlaveP24VLO;
            public int wosPowerModuleSlaveP5VHI;
            public int wosPowerModuleSlaveP5VLO;
            public int wosPowerModuleSlaveN5VHI;
            public int wosPowerModuleSlaveN5VLO;

            /// <summary>
            /// String results start empty, so callers see an empty string rather than null until a
            /// read sets them.
            /// </summary>
            public string wosHostIPAddress = string.Empty;
            public string wosHostGatewayAddress = string.Empty;
            public string wosHostSubnetMask = string.Empty;
            public string wosHostPhysAddress = string.Empty;
            public string wosHostSN = string.Empty;

            /// <summary>
            /// Descriptor table whose indices GetVars hard-codes in its batch loops. Its size must
            /// stay 27 to match the last loop's upper bound.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[27];
        }
        /// <summary>
        /// Holds one receiver slot's channel, switch mode, optical powers, RF level, EQ,
        /// attenuations, temperature, serial, version and timer, plus their alarm limits. GetVars
        /// reads all of them for a given slot number.
        /// </summary>
        public class dblReceiverVars
        {
            public Int32 dblRecvChanNumv;
            public Int32 heOpRxUnitSwitchModev;
            public Int32 heOpRxUnitCurChanv;

            public Int32 heOpRxUnitoOpticalThresholdv;
            public Int32 dblRecvARecvPowerv;
            public Int32 dblRecvARecvPowervHI;
            public Int32 dblRecvARecvPowervLO;
            public Int32 dblRecvBRecvPowerv;
            public Int32 dblRecvBRecvPowervHI;  
            public Int32 dblRecvBRecvPowervLO;  
            public Int32 dblRecvAOptAGCValidPowerv;
            public Int32 dblRecvBOptAGCValidPowerv;
            public Int32 dblRecvOutRFLevelv;
            public Int32 dblRecvOutRFLevelvHI;  
            public Int32 dblRecvOutRFLevelvLO;  
            public Int32 dblRecvEQv;
            public Int32 dblRecvAAttv;
            public Int32 dblRecvBAttv;

            public Int32 dblRecvCPUTempv;
            public string dblRecvSNv = string.Empty;
            public Int32 dblRecvVersionv;
            public Int32 dblRecvWTimerv;

            /// <summary>
            /// Fixed OIDs for the entries built directly as new rows; the other entries come from
            /// rows in trapData3000.paramNamesHash. None has a slot suffix until GetVars sets one.
            /// </summary>
            private static string dblRecvChanNum = ".1.3.6.1.4.1.2000.1.3000.1.10.1.31";
            private static string heOpRxUnitSwitchMode = ".1.3.6.1.4.1.2000.1.3000.1.10.1.26";
            private static string heOpRxUnitCurChan = ".1.3.6.1.4.1.2000.1.3000.1.10.1.27";

            private static string heOpRxUnitoOpticalThreshold = ".1.3.6.1.4.1.2000.1.3000.1.10.1.28";
            private static string dblRecvEQ = ".1.3.6.1.4.1.2000.1.3000.1.10.1.23";
            private static string dblRecvAAtt = ".1.3.6.1.4.1.2000.1.3000.1.10.1.14";

            private static string dblRecvCPUTemp = ".1.3.6.1.4.1.2000.1.3000.1.10.1.34";
            private static string dblRecvSN = ".1.3.6.1.4.1.2000.1.3000.1.10.1.35";
            private static string dblRecvVersion = ".1.3.6.1.4.1.2000.1.3000.1.10.1.36";
            private static string dblRecvWTimer = ".1.3.6.1.4.1.2000.1.3000.1.10.1.37";

            private static string dblRecvBAtt = ".1.3.6.1.4.1.2000.1.3000.1.10.1.20";

            /// <summary>
            /// Descriptor table of 22 entries that GetVars reads back by position. Indices 15–20
            /// are alarm limits, and index 21 is the B attenuation, placed after them.
            /// </summary>
            public VariableSnmpVar[] vartaginfos = new VariableSnmpVar[22];

            
            /// <summary>
            /// Fills the 22 descriptors in the order GetVars reads them. Entries with a fixed OID
            /// string get a new row. Powers, RF level and their alarm limits use the row stored
            /// under that name in trapData3000.paramNamesHash.
            /// </summary>
            public dblReceiverVars()
            {
                

                //0 
                vartaginfos[0] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(dblRecvChanNum));

                //1 
                vartaginfos[1] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpRxUnitSwitchMode));

                //2 
                vartaginfos[2] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpRxUnitCurChan));

                //3
                vartaginfos[3] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpRxUnitoOpticalThreshold));

                //4
                CDataBasePropery.dranorixParmsTableRow paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvARecvPower"];
                // Before wrapping, the row's ParamMibOID is overwritten with its ParamOrignalOID,
                // so the descriptor uses that OID. The same step comes before every row taken from
                // the hash.
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[4] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //5
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvBRecvPower"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[5] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //6   
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvAOptAGCValidPower"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[6] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //7   
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvBOptAGCValidPower"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[7] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //8
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvOutRFLevel"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[8] = new quarania.solviza.common.VariableSnmpVar(paramrow);

                //9
                vartaginfos[9] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(dblRecvEQ));

                //10
                vartaginfos[10] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(dblRecvAAtt));

                //11
                vartaginfos[11] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(dblRecvCPUTemp));
                //12 SN
                vartaginfos[12] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(dblRecvSN));
                //13
                vartaginfos[13] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(dblRecvVersion));
                //14 
                vartaginfos[14] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(dblRecvWTimer));

                // idx carries the numbering on from 15. After the last entry it is 22, equal to
                // the array length, so adding an entry means growing the array too.
                int idx = 15;
                //15
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvARecvPowerAlarmHi"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[idx++] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //16
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvARecvPowerAlarmLo"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[idx++] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //17
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvBRecvPowerAlarmHi"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[idx++] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //18
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvBRecvPowerAlarmLo"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[idx++] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //19
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvOutRFLevelAlarmHi"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[idx++] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //20
                paramrow = (CDataBasePropery.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvOutRFLevelAlarmLo"];
                paramrow.ParamMibOID = paramrow.ParamOrignalOID;
                vartaginfos[idx++] = new quarania.solviza.common.VariableSnmpVar(paramrow);
                //21
                vartaginfos[idx++] = new quarania.solviza.common.VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(dblRecvBAtt));

            }
            /// <summary>
            /// Reads all 22 values for one slot with a single GET to UDP port 161. It first
            /// rewrites every descriptor's ExtraOidString with the slot suffix, so one instance can
            /// be reused for different slots. It returns false if the reply does not have exactly
            /// 22 bindings or if any step throws; fields set before the failure keep their new
            /// values.
            /// </summary>
            public bool GetVars(int slot, IPAddress agentip, string rocommu)
            {
                try
                {

                    SnmpPDU pduRequest = new SnmpPDU();
                    pduRequest.ProtocolOptions = new UDPProtocolOptions(agentip, 161);
                    pduRequest.Community = rocommu;
                    pduRequest.Command = SnmpAPI.GET_REQ_MSG;
                    // Char plus string concatenates, so slot 3 yields .3 and slot 12 yields .12.
                    string slotstring = '.' + slot.ToString();
                    // The suffix is set in the same pass, just before FullSnmpOid is read for the
                    // binding, so every OID in the request carries the current slot.
                    for (int i = 0; i < 22; i++)
                    {
                        vartaginfos[i].ExtraOidString = slotstring;
                        pduRequest.AddNull(vartaginfos[i].FullSnmpOid);
                    }
                    // Reply bindings come back in request order, so GetVariable(n) below matches
                    // vartaginfos[n].
                    SnmpPDU response = pduSever.SyncSendSnmpPdu(pduRequest);
                    if (response.VariableBindings.Count != 22)
                        return false;
                    //0 
                    dblRecvChanNumv = (Int32)response.GetVariable(0).ToValue();
                    //1 
                    heOpRxUnitSwitchModev = (Int32)response.GetVariable(1).ToValue();
                    //2 
                    heOpRxUnitCurChanv = (Int32)response.GetVariable(2).ToValue();




                    //3
                    heOpRxUnitoOpticalThresholdv = int.Parse(response.GetVariable(3).ToString());
                    //4
                    dblRecvARecvPowerv = (Int32)response.GetVariable(4).ToValue();
                    //5
                    dblRecvBRecvPowerv = (Int32)response.GetVariable(5).ToValue();
                    //6   
                    dblRecvAOptAGCValidPowerv = (Int32)response.GetVariable(6).ToValue();
                    //7   
                    dblRecvBOptAGCValidPowerv = (Int32)response.GetVariable(7).ToValue();

                    // No value in this class is checked for null, so a null or non-Int32 value
                    // makes a cast or int.Parse throw and the whole read return false. idx carries
                    // on from 8 and reaches 22 after the last read, following the constructor's
                    // order.
                    int idx = 8;

                    //8
                    dblRecvOutRFLevelv = (Int32)response.GetVariable(idx++).ToValue();

                    //9
                    dblRecvEQv = (Int32)response.GetVariable(idx++).ToValue();

                    //10
                    dblRecvAAttv = (Int32)response.GetVariable(idx++).ToValue();

                    //11
                    dblRecvCPUTempv = int.Parse(response.GetVariable(idx++).ToString());
                    //12
                    dblRecvSNv = response.GetVariable(idx++).ToString();
                    //13
                    dblRecvVersionv = int.Parse(response.GetVariable(idx++).ToString());
                    //14 
                    dblRecvWTimerv = int.Parse(response.GetVariable(idx++).ToString());



                    //15
                    dblRecvARecvPowervHI = (Int32)response.GetVariable(idx++).ToValue();
                    //16
                    dblRecvARecvPowervLO = (Int32)response.GetVariable(idx++).ToValue();
                    //17
                    dblRecvBRecvPowervHI = (Int32)response.GetVariable(idx++).ToValue();
                    //18
                    dblRecvBRecvPowervLO = (Int32)response.GetVariable(idx++).ToValue();
                    //19
                    dblRecvOutRFLevelvHI = (Int32)response.GetVariable(idx++).ToValue();
                    //20
                    dblRecvOutRFLevelvLO = (Int32)response.GetVariable(idx++).ToValue();

                    //21
                    dblRecvBAttv = (Int32)response.GetVariable(idx++).ToValue();
                    
                }
                catch (System.Exception ee)
                {
                    // Only the exception's Source goes to the console, not its message, before the
                    // failure is reported as false.
                    System.Console.Write(ee.Source);
                    return false;
                }
                return true;
            }



        }
        
        public static bool enableSLotTest = false;

        #region 插卡信息
        /// <summary>
        /// Switches the view's visible text to English. Some captions get fixed strings; others are
        /// replaced by ClsLanguageExmp.viewGet, or formGet for one column, applied to their current
        /// text. The foreach loops visit only direct children of each container and change only
        /// Label controls, so buttons and labels nested in inner panels are left to the individual
        /// assignments.
        /// </summary>
        private void appendEn()
        {
            this.Text = ClsLanguageExmp.viewGet(this.Text);
            //tabPage1
            tabControl1.TabPages[0].Text = "Slot information";
            tabControl1.TabPages[1].Text = "Basic parameters";
            tabControl1.TabPages[2].Text = "Module parameters";

            listView1.Columns[0].Text = "Index";
            listView1.Columns[1].Text = "Name";
            // Column 2 goes through formGet rather than viewGet, unlike the other lookups here.
            listView1.Columns[2].Text = ClsLanguageExmp.formGet(listView1.Columns[2].Text);

            label33.Text = "Slot Information";

            // Every sub-device tab title is passed through viewGet.
            foreach (TabPage tp in this.tabControlSubDevs.TabPages)
            {
                tp.Text = ClsLanguageExmp.viewGet(tp.Text);
            }

            //系统电压
            label18.Text = "Major voltage";
            label17.Text = "Backup voltage";
            // Labels in panel2 are translated after label18 and label17 are set. If those two are
            // inside panel2, the lookup is applied to the fixed text just written.
            foreach (Control c in panel2.Controls)
            {   
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }

            //receiver

            foreach (Control c in groupBoxRece.Controls)
            {
                    if (c is Label)
                        c.Text = ClsLanguageExmp.viewGet(c.Text);
            }



            //光放
            foreach (Control c in groupBoxEDFA1.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);               
            }

            buttonpumpswitch.Text = "Switch";

            foreach (Control c in groupBoxRTRece1.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }
            foreach (Control c in groupBoxRTRece2.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }

            foreach (Control c in groupBoxRTRece3.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }

            foreach (Control c in groupBoxTrans1.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }
            // If label58 is a child of groupBoxTrans1, this later fixed caption replaces what the
            // loop above gave it.
            label58.Text = "Laser Temp";
            button3AGCCon.Text = ClsLanguageExmp.viewGet(button3AGCCon.Text);



            label3MLaser.Text = "Laser Status";
            buttonLaserSwitch.Text = "Switch";


            foreach (Control c in groupBoxProRetRece1.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }

            foreach (Control c in groupBoxProRetRece2.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }

//optical switch

            foreach (Control c in groupBoxOPSwtich.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }

            // These fixed captions come after the loop, so they win over any viewGet text the loop
            // gave the same labels.
            label91.Text = "A- Input power";
            label92.Text = "B- Input power";


            // RF switch

            foreach (Control c in groupBoxRFSwitch.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }
            label108.Text = "A- Input power";
            label109.Text = "B- Input power";

            //amp

            foreach (Control c in groupBoxAMPFangda.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }

            foreach (Control c in groupBoxChaboTrans.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }

            // Buttons are never reached by the Label-only loops, so each one that needs English
            // text is set here by name.
            button4.Text = "RF ATT control";

            label183.Text = "Major input power";
            label192.Text = "Laser power";
            button2.Text = "Switch";
            button5.Text = "ATT control mode";


            foreach (Control c in tabPage6.Controls)
            {
                if (c is Label)
                    c.Text = ClsLanguageExmp.viewGet(c.Text);
            }
            // Set after the tabPage6 loop, so these fixed strings take precedence for these four
            // labels.
            label200.Text = "A Channel input power";
            label199.Text = "B Channel input power";
            label198.Text = "A valid power";
            label197.Text = "B valid power";
            button7.Text = "Swich";
            button6.Text = "Change";


            //tabcontrol
            tabPage1.Text = "Transmitter Parameters";
            tabPage2.Text = "Common Parameters";
            // Trap address table headers are fixed English strings, not lookups.
            cTableViewTrapAddrs.Columns[0].Text = "No.";
            cTableViewTrapAddrs.Columns[1].Text = "Trap Address";

            // label6 gets fixed text, while its neighbours are passed through viewGet.
            label5.Text = ClsLanguageExmp.viewGet(label5.Text);
            label6.Text = "Trap Address";
            label7.Text = ClsLanguageExmp.viewGet(label7.Text);
            label8.Text = ClsLanguageExmp.viewGet(label8.Text);
            label9.Text = ClsLanguageExmp.viewGet(label9.Text);
            label10.Text = ClsLanguageExmp.viewGet(label10.Text);
        }
        #endregion
        /// <summary>
        /// OID used by WosHostVars for its serial-number entry, paired there with suffix .11 and
        /// hex2string mode.
        /// </summary>
        private static string WOSSN = ".1.3.6.1.4.1.2000.1.3000.1.1.1.8";
        private void textBox0Gateway_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// cTableViewTrapAddrs的事件函数
        /// </summary>
        private void cTableViewTrapAddrs_SelectedIndexChanged(object sender, EventArgs e)
        { }
        
    }
}
