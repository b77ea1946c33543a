/*
 * Reads and writes a device's network settings over SNMP. The constructor builds three groups of
 * variable descriptors: six scalars fetched together through one prepared PDU, and two
 * three-column tables for slot topology and trap receivers. It also sets process-wide alarm OIDs
 * on VariableSnmpVar. getPmWithModelNumber sends the scalar PDU through sver, requests both
 * tables, and stores the combined result in thisDev.Pm, while getPmWithTabIndex maps a tab index
 * to a parameter mode. setNMSNetInfoForWos400 writes the address, gateway and subnet in one SET
 * request.
 */
using System;
using adventnet.snmp.beans;
using adventnet.snmp.snmp2;
using quarania.solviza.devBase;
using quarania.solviza.common;
namespace wos4000
{
    public class Wos4000Snmp : WosBaseSnmp, Dsnmp
    {
        #region Variables---------------------------------------------------
  
        /// <summary>
        /// setNMSNetInfoForWos400 appends ".0" to the address, subnet and gateway OIDs to address
        /// their scalar instance.
        /// </summary>
        static public string IPAdddressStrOid = ".1.3.6.1.4.1.33826.3.1.1";
        static public string SubnetStrOid = ".1.3.6.1.4.1.33826.3.1.2";
        static public string GetwayStrOid = ".1.3.6.1.4.1.33826.3.1.3";
        static public string DnsStrOid = ".1.3.6.1.4.1.33826.3.1.4";
        static public string MACOid = ".1.3.6.1.4.1.33826.3.1.5";

        static public string sysUpTime = ".1.3.6.1.2.1.1.3";
        static string entPhysicalDescr = ".1.3.6.1.2.1.47.1.1.1.1.2";
        static string entPhysicalVendorType = ".1.3.6.1.2.1.47.1.1.1.1.3";
        static string entPhysicalParentRelPos = ".1.3.6.1.2.1.47.1.1.1.1.6";

        static string trapHostIP = ".1.3.6.1.4.1.33826.3.3.1.1.2";
        static string trapCommunity = ".1.3.6.1.4.1.33826.3.3.1.1.3";
        static string trapStatus = ".1.3.6.1.4.1.33826.3.3.1.1.4";

        /// <summary>
        /// Filled by the constructor and handed to SnmpEngine parsing, then into the ValtaRiaaram
        /// built by getPmWithModelNumber.
        /// </summary>
        public VariableSnmpVar[] mjVariables;
        public VariableSnmpVar[] cInputVariables;
        public VariableSnmpVar[] slotTopodVariables;
       public VariableSnmpVar[] trapAddrsVariables;

        /// <summary>
        /// Start as null; each ParseTableVars call receives the previous value and its result
        /// replaces it.
        /// </summary>
        SnmpTableInfo slotTopodTableInfo;
        SnmpTableInfo trapTableInfo;

        /// <summary>
        /// Holds one null-valued varbind per mjVariables entry; it is built once in the constructor
        /// and reused for every full parameter read.
        /// </summary>
        SnmpPDU majorVarPdu;

        /// <summary>
        /// Static reference overwritten by every constructor call, so it points at the most
        /// recently created instance.
        /// </summary>
        public static Wos4000Snmp me;
        #endregion

   
        public Wos4000Snmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            // Must be set before the table descriptors below, which take base.physicalIndex2 as a
            // constructor argument.
            physicalIndex2=".1";
            //------------设置mjVariables-------------------------------------
            mjVariables = new VariableSnmpVar[6];
            slotTopodVariables = new VariableSnmpVar[3];
            trapAddrsVariables = new VariableSnmpVar[3];
            majorVarPdu = new SnmpPDU();

            // Each block creates one descriptor and appends its OID to majorVarPdu, so array
            // position and varbind position stay aligned; the array holds exactly six entries, and
            // a seventh would overflow it.
            int varInd = 0;

            varInd = 0;
            this.mjVariables[varInd] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(IPAdddressStrOid));
            this.mjVariables[varInd].ToValueMode = VariableSnmpVar.ToValueModes.orig;
            this.majorVarPdu.AddNull(this.mjVariables[varInd++].FullSnmpOid);

            this.mjVariables[varInd] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(SubnetStrOid));
            // The subnet is the only scalar read as int32, matching the SnmpInt written by
            // setNMSNetInfoForWos400; the other scalars keep their original value form.
            this.mjVariables[varInd].ToValueMode = VariableSnmpVar.ToValueModes.int32;
            this.majorVarPdu.AddNull(this.mjVariables[varInd++].FullSnmpOid);

            this.mjVariables[varInd] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(GetwayStrOid));
            this.mjVariables[varInd].ToValueMode = VariableSnmpVar.ToValueModes.orig;
            this.majorVarPdu.AddNull(this.mjVariables[varInd++].FullSnmpOid);

            this.mjVariables[varInd] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(DnsStrOid));
            this.mjVariables[varInd].ToValueMode = VariableSnmpVar.ToValueModes.orig;
            this.majorVarPdu.AddNull(this.mjVariables[varInd++].FullSnmpOid);

            this.mjVariables[varInd] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(MACOid));
            this.mjVariables[varInd].ToValueMode = VariableSnmpVar.ToValueModes.orig;
            this.majorVarPdu.AddNull(this.mjVariables[varInd++].FullSnmpOid);


            //变量表只能查不能设置
            this.mjVariables[varInd] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(sysUpTime));
            this.mjVariables[varInd].ToValueMode = VariableSnmpVar.ToValueModes.orig;
            this.majorVarPdu.AddNull(this.mjVariables[varInd++].FullSnmpOid);

            varInd = 0;
            // Entity table columns: the description is kept as is, while vendor type and
            // parent-relative position are read as int32.
            slotTopodVariables[varInd++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalDescr), base.physicalIndex2, VariableSnmpVar.ToValueModes.orig, false);

            slotTopodVariables[varInd++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalVendorType), base.physicalIndex2, VariableSnmpVar.ToValueModes.int32, false);
            slotTopodVariables[varInd++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalParentRelPos), base.physicalIndex2, VariableSnmpVar.ToValueModes.int32, false);

            varInd = 0;
            // Trap receiver columns: host and community are kept as is and status is read as
            // int32; unlike the slot table, these pass true as the last argument.
            trapAddrsVariables[varInd++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapHostIP), base.physicalIndex2, VariableSnmpVar.ToValueModes.orig, true);

            trapAddrsVariables[varInd++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapCommunity), base.physicalIndex2, VariableSnmpVar.ToValueModes.orig, true);
            trapAddrsVariables[varInd++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapStatus), base.physicalIndex2, VariableSnmpVar.ToValueModes.int32, true);

            me = this;

            // These are static fields of VariableSnmpVar, so constructing any Wos4000Snmp changes
            // the alarm OIDs seen by every VariableSnmpVar user in the process.
            VariableSnmpVar.analogAlarmHIHI = ".1.3.6.1.4.1.5591.1.1.1.1.4.18";

            VariableSnmpVar.analogAlarmHI = ".1.3.6.1.4.1.5591.1.1.1.1.5.18";

            VariableSnmpVar.analogAlarmLo = ".1.3.6.1.4.1.5591.1.1.1.1.6.18";

            VariableSnmpVar.analogAlarmLoLo = ".1.3.6.1.4.1.5591.1.1.1.1.7.18";

            VariableSnmpVar.analogAlarmDeadband = ".1.3.6.1.4.1.5591.1.1.1.1.9.18";

            VariableSnmpVar.AlarmEnOidStr= ".1.3.6.1.4.1.5591.1.1.1.1.2.18";
            VariableSnmpVar.AlarmSatOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.3.18";
        }
 /// <summary>
        /// 根据参数模式获取设备参数
        /// </summary>
        /// <param name="mDel"></param>
        /// <returns></returns>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {

                SnmpPDU majorPdu;
                SnmpPDU response;
                // Only paramModel.all has a case. For any other mode no request is sent, and the
                // Pm below is built from the variables and table infos as they stand, with null
                // table infos if no full read has happened yet.
                switch (mDel)
                {
                    case BaseInfo.paramModel.all:


                        majorPdu = SnmpEngine.createMajorPDU(base.thisDev.mNetAddress,
                                         this.majorVarPdu, this.thisDev.ROCommunity, this.snmpVersion);
                        // Synchronous send through sver; a null reply is treated as failure before
                        // any parsing.
                        response = sver.SyncSendSnmpPdu(majorPdu);

                        if (null == response)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }
                        SnmpEngine.ParseBasicVars(this.mjVariables, response);

                        // Both table reads use the same address and read-only community; each call
                        // passes in the previous table info and stores the returned one.
                        majorPdu = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress,
                                        0, 2, slotTopodVariables, this.thisDev.ROCommunity, this.snmpVersion);
                        slotTopodTableInfo = SnmpEngine.ParseTableVars(majorPdu, slotTopodTableInfo, this.sver);


                        majorPdu = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress,
                                        0, 2, trapAddrsVariables, this.thisDev.ROCommunity, this.snmpVersion);
                        trapTableInfo = SnmpEngine.ParseTableVars(majorPdu, trapTableInfo, this.sver);

                        break;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Assigned on every call, including modes that skipped the switch; the second argument
            // is always null here.
            base.thisDev.Pm = new ValtaRiaaram(this.mjVariables, null, this.slotTopodTableInfo, this.trapTableInfo);

            return base.thisDev.Pm;
        }

        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam ret;
            // Tab 0 and any unrecognised tab read everything; tab 2 makes two calls and keeps only
            // the alarm result.
            switch (tabIndex)
            {
                case 0:
                    ret = this.getPmWithModelNumber(BaseInfo.paramModel.all);
                    break;
                case 1:
                    ret = this.getPmWithModelNumber(BaseInfo.paramModel.dataIn);
                    break;

                case 2:
                    ret = this.getPmWithModelNumber(BaseInfo.paramModel.dataOut);
                    ret = this.getPmWithModelNumber(BaseInfo.paramModel.alarm);
                    break;
                default:
                    ret = this.getPmWithModelNumber(BaseInfo.paramModel.all);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// All three values go in one SET PDU, so the device receives the address, gateway and
        /// subnet in a single request. A missing response, an error status or any exception is
        /// passed on to the caller.
        /// </summary>
        public void setNMSNetInfoForWos400(System.Net.IPAddress sIP, System.Net.IPAddress sGw, int subNet)
        {
            try
            {
                SnmpPDU pdu = new SnmpPDU();
                // mNetAddress must be a literal IP address, since IPAddress.Parse throws on
                // anything else; 161 is the standard SNMP agent port.
                pdu.ProtocolOptions = new UDPProtocolOptions(System.Net.IPAddress.Parse(this.thisDev.mNetAddress), 161);
                pdu.Command = adventnet.snmp.snmp2.SnmpAPI.SET_REQ_MSG;
                // A SET uses the read-write community, unlike the reads above, which use
                // ROCommunity.
                pdu.WriteCommunity = this.thisDev.RWCommunity;
                pdu.Version = base.snmpVersion;
                sbyte[] tmpSbyte;
                sbyte[] sGwSbyte = new sbyte[4];
                tmpSbyte = NetDataProcess.ParseIPAddress(sIP.ToString());
                sGwSbyte = NetDataProcess.ParseIPAddress(sGw.ToString());

                // ".0" selects the scalar instance of each object; the address and gateway go as
                // IpAddress values and the subnet as a plain integer.
                SnmpVarBind sIPSnmpVarBind = new SnmpVarBind(new SnmpOID(IPAdddressStrOid+".0"), new SnmpIpAddress(tmpSbyte));
                SnmpVarBind sGwSnmpVarBind = new SnmpVarBind(new SnmpOID(GetwayStrOid+".0"), new SnmpIpAddress(sGwSbyte));
                SnmpVarBind subSnmpVarBind = new SnmpVarBind(new SnmpOID(SubnetStrOid+".0"), new SnmpInt(subNet));

                // Add them to the PDU

                pdu.AddVariableBinding(sIPSnmpVarBind);

                pdu.AddVariableBinding(sGwSnmpVarBind);

                pdu.AddVariableBinding(subSnmpVarBind);

                SnmpPDU response = sver.SyncSendSnmpPdu(pdu);
                // A nonzero Errstat means the agent rejected the request; the exception is caught
                // below and rethrown unchanged.
                if (response == null || response.Errstat != 0)
                {
                    throw new Exception("paramSetException,Failed!");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


    } 
}
