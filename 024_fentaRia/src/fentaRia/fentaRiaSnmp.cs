/*
 * A per-device SNMP accessor: the constructor builds the variable arrays and a GET template whose
 * null bindings follow the order of mjVariables. getPmWithModelNumber sends that template through
 * sver, hands the reply to ParseBasicVars, walks the slot table, then wraps the results into a
 * ValtaRiaaram stored on thisDev.Pm. getPmWithTabIndex maps a tab number onto those modes.
 * setNMSNetInfoForWos400 builds its own SET request with the read-write community. The constructor
 * must run before any read, because the templates and arrays it creates are reused on every call.
 */
using System;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using pduItfc;
using System.Net;
using adventnet.snmp.snmp2.usm;

namespace fentaRia
{
    /// <summary>
    /// Reads a device's IP, subnet, gateway, two trap-host entries and slot table into a
    /// ValtaRiaaram, and writes IP, subnet and gateway back with one SET request.
    /// </summary>
    public class fentaRiaSnmp : WosBaseSnmp, Dsnmp
    {
        /// <summary>
        /// Five scalar variables in the order IP, subnet, gateway, first trap host, second trap
        /// host; they are passed with each GET reply to ParseBasicVars and then to ValtaRiaaram.
        /// </summary>
        public VariableSnmpVar[] mjVariables;
        public VariableSnmpVar[] cInputVariables;
        /// <summary>
        /// Three columns of the slot table, each built with physicalIndex2 and read as ASCII
        /// strings; creatTablePDU and ParseTableVars use them to fill slotTopodTableInfo.
        /// </summary>
        public VariableSnmpVar[] slotTopodVariables;
        public VariableSnmpVar[] trapAddrsVariables;

        #region OID_String
        /// <summary>
        /// Scalar OIDs kept without an instance suffix; setNMSNetInfoForWos400 appends ".0" to the
        /// IP, gateway and subnet OIDs when it writes them.
        /// </summary>
        public static string IPAdddressStrOid = ".1.3.6.1.4.1.36186.1.100.1";
        public static string GetwayStrOid = ".1.3.6.1.4.1.36186.1.100.2";
        public static string SubnetStrOid = ".1.3.6.1.4.1.36186.1.100.3";
        public static string DnsStrOid = ".1.3.6.1.4.1.5591.1.3.1.4";
        public static string MACOid = ".1.3.6.1.4.1.5591.1.3.1.7";
        public static string sysUpTime = ".1.3.6.1.2.1.1.3";
        static string entPhysicalDescr = ".1.3.6.1.2.1.47.1.1.1.1.2";
        static string entPhysicalVendorType = ".1.3.6.1.2.1.47.1.1.1.1.3";
        static string entPhysicalParentRelPos = ".1.3.6.1.2.1.47.1.1.1.1.6";
        static string trapHostIP = ".1.3.6.1.4.1.33826.3.3.1.1.2";
        static string trapCommunity = ".1.3.6.1.4.1.33826.3.3.1.1.3";
        static string trapStatus = ".1.3.6.1.4.1.33826.3.3.1.1.4";
        /// <summary>
        /// Both trap host OIDs are read as plain scalars in the major GET and not through a table
        /// walk.
        /// </summary>
        static string trapHost1 = ".1.3.6.1.6.3.12.1.2.1.3.84.82.65.80.49";
        static string trapHost2 = ".1.3.6.1.6.3.12.1.2.1.3.84.82.65.80.50";
        #endregion

        /// <summary>
        /// Result of the latest slot-table walk; each walk passes the previous value back into
        /// ParseTableVars and stores what comes back.
        /// </summary>
        SnmpTableInfo slotTopodTableInfo;
        SnmpTableInfo trapTableInfo;

        /// <summary>
        /// GET template that holds one null binding per mjVariables entry, in the same order;
        /// createMajorPDU combines it with the address, the read-only community and the version for
        /// each read.
        /// </summary>
        SnmpPDU majorVarPdu;

        /// <summary>
        /// Refers to the most recently constructed instance; each new fentaRiaSnmp replaces it.
        /// </summary>
        public static fentaRiaSnmp me;

        public fentaRiaSnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            // Instance suffix for the table columns below; it has to be set first because every
            // table variable is constructed with it.
            physicalIndex2 = ".1";
            mjVariables = new VariableSnmpVar[5];
            slotTopodVariables = new VariableSnmpVar[3];
            trapAddrsVariables = new VariableSnmpVar[3];
            majorVarPdu = new SnmpPDU();

            int oidIndex = 0;


            oidIndex = 0;
            // Each variable is placed in mjVariables and added to majorVarPdu in the same step,
            // which keeps array index and binding position aligned; the array holds exactly five
            // entries, so adding a variable also means enlarging it.
            mjVariables[oidIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(IPAdddressStrOid));
            mjVariables[oidIndex].ToValueMode = VariableSnmpVar.ToValueModes.rawVal;
            majorVarPdu.AddNull(mjVariables[oidIndex++].FullSnmpOid);

            mjVariables[oidIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(SubnetStrOid));
            mjVariables[oidIndex].ToValueMode = VariableSnmpVar.ToValueModes.rawVal;
            majorVarPdu.AddNull(mjVariables[oidIndex++].FullSnmpOid);

            mjVariables[oidIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(GetwayStrOid));
            mjVariables[oidIndex].ToValueMode = VariableSnmpVar.ToValueModes.rawVal;
            majorVarPdu.AddNull(mjVariables[oidIndex++].FullSnmpOid);

            mjVariables[oidIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapHost1));
            mjVariables[oidIndex].ToValueMode = VariableSnmpVar.ToValueModes.rawVal;
            majorVarPdu.AddNull(mjVariables[oidIndex++].FullSnmpOid);

            mjVariables[oidIndex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapHost2));
            mjVariables[oidIndex].ToValueMode = VariableSnmpVar.ToValueModes.rawVal;
            majorVarPdu.AddNull(mjVariables[oidIndex++].FullSnmpOid);

            oidIndex = 0;
            slotTopodVariables[oidIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalDescr), physicalIndex2, VariableSnmpVar.ToValueModes.strFromAsciiVal, false);
            slotTopodVariables[oidIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalVendorType), physicalIndex2, VariableSnmpVar.ToValueModes.strFromAsciiVal, false);
            slotTopodVariables[oidIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalParentRelPos), physicalIndex2, VariableSnmpVar.ToValueModes.strFromAsciiVal, false);


            oidIndex = 0;
            trapAddrsVariables[oidIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapHostIP), physicalIndex2, VariableSnmpVar.ToValueModes.rawVal, true);
            trapAddrsVariables[oidIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapCommunity), physicalIndex2, VariableSnmpVar.ToValueModes.rawVal, true);
            trapAddrsVariables[oidIndex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapStatus), physicalIndex2, VariableSnmpVar.ToValueModes.strFromAsciiVal, true);

            me = this;

            // These are static fields of VariableSnmpVar, so each construction of this class
            // overwrites them for every piece of code that reads them afterwards.
            VariableSnmpVar.analogAlarmHIHI = ".1.3.6.1.4.1.5591.1.1.1.1.4.18";
            VariableSnmpVar.analogAlarmHI = ".1.3.6.1.4.1.5591.1.1.1.1.5.18";
            VariableSnmpVar.analogAlarmLo = ".1.3.6.1.4.1.5591.1.1.1.1.6.18";
            VariableSnmpVar.analogAlarmLoLo = ".1.3.6.1.4.1.5591.1.1.1.1.7.18";
            VariableSnmpVar.analogAlarmDeadband = ".1.3.6.1.4.1.5591.1.1.1.1.9.18";
            VariableSnmpVar.AlarmEnOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.2.18";
            VariableSnmpVar.AlarmSatOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.3.18";
        }

        /// <summary>
        /// Only operateParam queries the device; any other mode skips the switch and wraps whatever
        /// mjVariables and slotTopodTableInfo already hold.
        /// </summary>
        public quarania.solviza.common.CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            
            try
            {
                SnmpPDU pdu, pduResponse;
                switch (mDel)
                {
                    case BaseInfo.paramModel.operateParam:
                        pdu = quarania.solviza.devBase.SnmpEngine.createMajorPDU(thisDev.mNetAddress,
                                                                      this.majorVarPdu,
                                                 thisDev.ROCommunity,
                                         snmpVersion);
                        pduResponse = sver.SyncSendSnmpPdu(pdu);
                        // A null reply aborts before parsing, so mjVariables and the slot table
                        // keep their previous contents.
                        if (pduResponse == null)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }
                        quarania.solviza.devBase.SnmpEngine.ParseBasicVars(this.mjVariables, pduResponse);

                        // The slot table is read with a separate request after the scalars, so a
                        // failure here leaves mjVariables already updated.
                        pdu = quarania.solviza.devBase.SnmpEngine.creatTablePDU(thisDev.mNetAddress, this.slotTopodVariables, thisDev.ROCommunity, snmpVersion);
                        slotTopodTableInfo = quarania.solviza.devBase.SnmpEngine.ParseTableVars(pdu, slotTopodTableInfo, sver);

                        break;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            // Reached only when no exception occurred; every successful call stores a new
            // ValtaRiaaram on thisDev.Pm, with null in its second argument.
            thisDev.Pm = new ValtaRiaaram(this.mjVariables,
                                                     null,
                                                      slotTopodTableInfo,
                                                       trapTableInfo
                                                   );
            return thisDev.Pm;
        }

        /// <summary>
        /// Tab 0 and any unknown number read operateParam, tab 1 asks for cInputParam, and tab 2
        /// calls gisParam and then consoleParam and keeps only the second result; tabs 1 and 2
        /// therefore return wrappers around values already held rather than fresh device data.
        /// </summary>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam rVal;
            switch (tabIndex)
            {
                case 0:
                    rVal = getPmWithModelNumber(BaseInfo.paramModel.operateParam);
                    break;
                case 1:
                    rVal = getPmWithModelNumber(BaseInfo.paramModel.cInputParam);
                    break;
                case 2:
                    rVal = getPmWithModelNumber(BaseInfo.paramModel.gisParam);
                    rVal = getPmWithModelNumber(BaseInfo.paramModel.consoleParam);
                    break;
                default:
                    rVal = getPmWithModelNumber(BaseInfo.paramModel.operateParam);
                    break;
            }
            return rVal;
        }

        /// <summary>
        /// Set NMS IP/Subnet/Gateway
        /// </summary>
        /// <param name="sIP"></param>
        /// <param name="subNet"></param>
        /// <param name="sGw"></param>
        public void setNMSNetInfoForWos400(IPAddress sIP, IPAddress subNet, IPAddress sGw)
        {
            try
            {
                // Built directly instead of through createMajorPDU because a SET needs the
                // read-write community; the target is UDP port 161 on thisDev.mNetAddress, which
                // has to parse as an IP address or Parse throws.
                SnmpPDU pdu = new SnmpPDU();
                pdu.ProtocolOptions = new UDPProtocolOptions(System.Net.IPAddress.Parse(thisDev.mNetAddress), 161);
                pdu.Command = SnmpAPI.SET_REQ_MSG;
                pdu.WriteCommunity = thisDev.RWCommunity;
                pdu.Version = snmpVersion;
                sbyte[] sIPArr, sGwArr, subNetArr = new sbyte[4];
                // Each address goes through its string form into the sbyte array that
                // SnmpIpAddress takes.
                sIPArr = NetDataProcess.ParseIPAddress(sIP.ToString());
                sGwArr = NetDataProcess.ParseIPAddress(sGw.ToString());
                subNetArr = NetDataProcess.ParseIPAddress(subNet.ToString());
                SnmpVarBind varBind0, varBind1, varBind2;
                // The ".0" suffix addresses the scalar instance of each object.
                varBind0 = new SnmpVarBind(new SnmpOID(IPAdddressStrOid + ".0"),
                                          new SnmpIpAddress(sIPArr)
                                          );
                varBind1 = new SnmpVarBind(new SnmpOID(SubnetStrOid + ".0"),
                                        new SnmpIpAddress(subNetArr)
                                        );
                varBind2 = new SnmpVarBind(new SnmpOID(GetwayStrOid + ".0"),
                                       new SnmpIpAddress(sGwArr)
                                       );
                // Bindings go out in the order IP, gateway, subnet, all within a single request.
                pdu.AddVariableBinding(varBind0);
                pdu.AddVariableBinding(varBind2);
                pdu.AddVariableBinding(varBind1);
                // A missing response, an error status or any exception is passed on to the caller.
                SnmpPDU pduResponse = sver.SyncSendSnmpPdu(pdu);
                if (pduResponse == null || pduResponse.Errstat != 0)
                {
                    throw new Exception("paramSetException,Failed!");
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }
    }
}
