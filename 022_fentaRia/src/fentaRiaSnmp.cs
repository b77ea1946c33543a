/*
 * Polls and configures one SNMP-managed unit. The constructor picks the OID set from the logo
 * version and builds three lists. The first is a GET template of five scalar variables; the others
 * are two column lists for an entity table and a trap host table. The alarm and network OIDs it
 * picks are static, so the choice affects every instance. getPmWithTabIndex maps a tab to a
 * parameter model, and getPmWithModelNumber sends the matching requests and wraps all held
 * variables and table info into a ValtaRiaaram stored on thisDev.Pm. setNMSNetInfoForWos400 writes
 * the network settings back with a single SET.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.devBase;
using CreationHW;


namespace fentaRia
{
    /// <summary>
    /// Driver for one unit; the constructor fixes the OIDs to poll, and getPmWithModelNumber reads
    /// them into a ValtaRiaaram.
    /// </summary>
    public class fentaRiaSnmp : WosBaseSnmp
    {
        /// <summary>
        /// Filled by the constructor in fixed order: IP, subnet, gateway, trap host 1, trap host 2.
        /// This is the same order their varbinds are added to majorVarPdu.
        /// </summary>
        public VarSnmpVar[] mjVariables;          //以变量的方式,存储每个槽的主要参数
        public VarSnmpVar[] cInputVariables;  //再生状态下？所有channel 需要的参数
        //以下两个数组轮询间不定时刷新
        public VarSnmpVar[] slotTopodVariables;
        /// <summary>
        /// Three columns of the trap host table, in order: host IP, community and status.
        /// </summary>
        public VarSnmpVar[] trapAddrsVariables;
        /// <summary>
        /// Sizes slotTopodVariables, and the constructor fills exactly this many entries, so
        /// changing the count means adding or removing a column there as well.
        /// </summary>
        public static readonly int topodParamNumber = 5;
        /// <summary>
        /// Null until the first slot poll; afterwards each slot poll passes it back into
        /// ParseTableVars and stores the returned value.
        /// </summary>
        private SnmpTableInfo slotTopodTableInfo;
        private SnmpTableInfo trapTableInfo;//趋势TAP主机表

        /// <summary>
        /// Static and writable because the constructor overwrites these three for the PRIRIVIA
        /// logo. The last write applies to every instance and to the OIDs used by
        /// setNMSNetInfoForWos400.
        /// </summary>
        public static string IPAdddressStrOid = ".1.3.6.1.4.1.36186.1.100.1";
        public static string GetwayStrOid = ".1.3.6.1.4.1.36186.1.100.2";
        public static string SubnetStrOid = ".1.3.6.1.4.1.36186.1.100.3";
        public static string DnsStrOid = ".1.3.6.1.4.1.5591.1.3.1.4";
        public static string MACOid = ".1.3.6.1.4.1.5591.1.3.1.7";
        public static string sysUpTime = ".1.3.6.1.2.1.1.3";
       #region group  // major的参数oid,entPhysical表的参数oid
        static string entPhysicalDescr = ".1.3.6.1.2.1.47.1.1.1.1.2";
        static string entPhysicalVendorType = ".1.3.6.1.2.1.47.1.1.1.1.3";
        static string entPhysicalParentRelPos = ".1.3.6.1.2.1.47.1.1.1.1.6";
        static string entPhysicalSoftwareRev = ".1.3.6.1.2.1.47.1.1.1.1.10";
       #endregion
        #region trap tables oids
        static string trapHostIP = ".1.3.6.1.4.1.33826.3.3.1.1.2";
        static string trapCommunity = ".1.3.6.1.4.1.33826.3.3.1.1.3";
        static string trapStatus = ".1.3.6.1.4.1.33826.3.3.1.1.4";
        #endregion
        /// <summary>
        /// A template whose varbinds carry no values. It is built once here and reused by
        /// createMajorPDU on every slot poll.
        /// </summary>
        adventnet.snmp.snmp2.SnmpPDU majorVarPdu;
        public fentaRiaSnmp(string phsicIndex, int pSlotIndex) : base(phsicIndex, pSlotIndex)
        {
            // The logo version selects the enterprise prefix for the alarm threshold OIDs on
            // VarSnmpVar. Only the PRIRIVIA branch changes the IP, gateway and subnet OIDs; the
            // other branch keeps their declared defaults.
            if (CommonHardCoding.logoVersion == EnumLogoVersion.PRIRIVIA)
            {
                VarSnmpVar.HIHIOID = ".1.3.6.1.4.1.40146.1.1.1.1.4.18";
                VarSnmpVar.HIOID = ".1.3.6.1.4.1.40146.1.1.1.1.5.18";
                VarSnmpVar.LoOID = ".1.3.6.1.4.1.40146.1.1.1.1.6.18";
                VarSnmpVar.LoLoOID = ".1.3.6.1.4.1.40146.1.1.1.1.7.18";
                VarSnmpVar.DeadbandOID = ".1.3.6.1.4.1.40146.1.1.1.1.9.18";
                VarSnmpVar.AlarmEnOid = ".1.3.6.1.4.1.40146.1.1.1.1.2.18";
                VarSnmpVar.AlarmSatOidStr = ".1.3.6.1.4.1.40146.1.1.1.1.3.18";

                IPAdddressStrOid = ".1.3.6.1.4.1.40146.1.100.1";
                GetwayStrOid = ".1.3.6.1.4.1.40146.1.100.2";
                SubnetStrOid = ".1.3.6.1.4.1.40146.1.100.3";
            }
            else
            {
                VarSnmpVar.HIHIOID = ".1.3.6.1.4.1.5591.1.1.1.1.4.18";
                VarSnmpVar.HIOID = ".1.3.6.1.4.1.5591.1.1.1.1.5.18";
                VarSnmpVar.LoOID = ".1.3.6.1.4.1.5591.1.1.1.1.6.18";
                VarSnmpVar.LoLoOID = ".1.3.6.1.4.1.5591.1.1.1.1.7.18";
                VarSnmpVar.DeadbandOID = ".1.3.6.1.4.1.5591.1.1.1.1.9.18";
                VarSnmpVar.AlarmEnOid = ".1.3.6.1.4.1.5591.1.1.1.1.2.18";
                VarSnmpVar.AlarmSatOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.3.18";
            }
            // Array sizes match the number of entries assigned below: five scalars,
            // topodParamNumber columns and three trap columns.
            mjVariables = new VarSnmpVar[5];
            slotTopodVariables  = new VarSnmpVar[topodParamNumber];
            trapAddrsVariables = new VarSnmpVar[3];
            majorVarPdu = new adventnet.snmp.snmp2.SnmpPDU();
            int i = 0;

            i = 0;
            // Each scalar is added to the template with AddNull, so the GET carries the OID with
            // an empty value. The original mode keeps the agent's raw value.
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean(IPAdddressStrOid));
            mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.original;
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean(SubnetStrOid));
            mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.original;
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean(GetwayStrOid));
            mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.original;
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            // trapHost1 and trapHost2 are static fields declared at the end of the class. Static
            // initializers run before any constructor, so they are already set here.
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean(trapHost1));
            mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.original;
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean(trapHost2));
            mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.original;
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            i = 0;
            // Entity table columns are read as tables using oidEndChar and MultiToString; unlike
            // the trap columns, they pass false as the last argument.
            slotTopodVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalDescr), oidEndChar, VarSnmpVar.ToValueModes.MultiToString, false);
            slotTopodVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalVendorType), oidEndChar, VarSnmpVar.ToValueModes.MultiToString, false);
            slotTopodVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalParentRelPos), oidEndChar, VarSnmpVar.ToValueModes.MultiToString, false);
            slotTopodVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalSoftwareRev), oidEndChar, VarSnmpVar.ToValueModes.MultiToString, false);
            slotTopodVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(WosBaseSnmp.entPhysicalSerialNum), oidEndChar, VarSnmpVar.ToValueModes.MultiToString, false);//新添SNMP信息
            //trap数组
            i = 0;
            trapAddrsVariables[i++] =new VarSnmpVar(new CDataBasePropery.ParmsBean(trapHostIP), oidEndChar,VarSnmpVar.ToValueModes.original,true);
            trapAddrsVariables[i++] =new VarSnmpVar(new CDataBasePropery.ParmsBean(trapCommunity), oidEndChar,VarSnmpVar.ToValueModes.original,true);
            trapAddrsVariables[i++] =new VarSnmpVar(new CDataBasePropery.ParmsBean(trapStatus), oidEndChar,VarSnmpVar.ToValueModes.MultiToString,true);
            // The static me refers to the most recently constructed instance.
            me = this;
        }

        public static fentaRiaSnmp me;
        #region 用读取的参数填写自己这个对象
        /// <summary>
        /// The slot and trap models send requests; any other model builds the result from the
        /// values already held. On any failure the exception is rethrown and thisDev.Pm keeps its
        /// previous value.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    case BaseInfo.paramModel.slot:
                        {
                            #region  soltInfo
                            // Combines the unit address, the read-only community, the SNMP version
                            // and the template into one GET for all five scalars.
                            adventnet.snmp.snmp2.SnmpPDU pdus = SnmpEngine.createMajorPDU(
                            thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);
                            adventnet.snmp.snmp2.SnmpPDU respones = sver.SyncSendSnmpPdu(pdus);
                            // A null response aborts before ParseBasicVars runs, so mjVariables
                            // and the table info keep their previous values.
                            if (respones == null)
                            {
                                throw new Exception("paramGetException,Failed!");
                            }
                            // Writes the response values into the VarSnmpVar objects in
                            // mjVariables.
                            SnmpEngine.ParseBasicVars(mjVariables, respones);
                            pdus = SnmpEngine.creatTablePDU(thisDev.mNetAddress, slotTopodVariables, thisDev.ROCommunity, snmpVersion);
                            // The table read goes through sver; the returned info replaces the
                            // stored field.
                            slotTopodTableInfo = SnmpEngine.ParseTableVars(pdus, slotTopodTableInfo, sver);
                            #endregion
                            break;
                        }
                    case BaseInfo.paramModel.trapGw:
                        {
                            // The trap table is read with the read-only community, like the slot
                            // data.
                            adventnet.snmp.snmp2.SnmpPDU pdus = SnmpEngine.creatTablePDU(thisDev.mNetAddress, trapAddrsVariables, thisDev.ROCommunity, snmpVersion);
                            trapTableInfo = SnmpEngine.ParseTableVars(pdus, trapTableInfo, sver);
                            break;
                        }
                }//end switch
            }//end try
            catch (Exception ex)
            {
                throw ex;
            }
            // The result always bundles all sources, whichever model was refreshed. For example,
            // after a trapGw poll, mjVariables and slotTopodTableInfo still hold the last slot
            // poll's values, or their initial state if no slot poll has run.
            thisDev.Pm = new ValtaRiaaram(mjVariables, null, slotTopodTableInfo, trapTableInfo);
            return thisDev.Pm;
        }
        #endregion
        /// <summary>
        /// Tab 0 maps to slot, tab 1 to trapGw, and any other index except 2 falls back to slot.
        /// Tab 2 calls sysCrl and then SnmCrl, which match no case in getPmWithModelNumber, so both
        /// calls only rebuild Pm from held values without sending anything.
        /// </summary>
        public override quarania.solviza.common.CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            switch (tabIndex)
            {
                case 0:
                    return getPmWithModelNumber(BaseInfo.paramModel.slot);
                case 1:
                    return getPmWithModelNumber(BaseInfo.paramModel.trapGw);
                case 2:
                    getPmWithModelNumber(BaseInfo.paramModel.sysCrl);
                    return getPmWithModelNumber(BaseInfo.paramModel.SnmCrl);
                default:
                    return getPmWithModelNumber(BaseInfo.paramModel.slot);
            }
        }
        /// <summary>
        /// Writes IP, gateway and subnet in one SET so the unit gets all three in a single request.
        /// A missing response, an error status or any exception is passed on to the caller.
        /// </summary>
        public void setNMSNetInfoForWos400(System.Net.IPAddress sIP, System.Net.IPAddress subNet, System.Net.IPAddress sGw)
        {
            try
            {
                adventnet.snmp.snmp2.SnmpPDU varPdu = new adventnet.snmp.snmp2.SnmpPDU();
                // Port 161 is the standard SNMP agent port. IPAddress.Parse requires mNetAddress
                // to be a literal IP and throws FormatException otherwise.
                varPdu.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(System.Net.IPAddress.Parse(thisDev.mNetAddress), 161);
                varPdu.Command = adventnet.snmp.snmp2.SnmpAPI.SET_REQ_MSG;
                // A SET needs the read-write community; the polling methods use ROCommunity.
                varPdu.WriteCommunity = thisDev.RWCommunity;
                varPdu.Version = snmpVersion;
                sbyte[] IPpo, Gwpo, Spo = new sbyte[4];
                // Converts each dotted address string into the byte form that SnmpIpAddress takes.
                IPpo = NetDataProcess.ParseIPAddress(sIP.ToString());
                Gwpo = NetDataProcess.ParseIPAddress(sGw.ToString());
                Spo = NetDataProcess.ParseIPAddress(subNet.ToString());
                adventnet.snmp.snmp2.SnmpVarBind vb1, vb2, vb3;
                // The ".0" suffix addresses the scalar instance of each object.
                vb1 = new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(
                            IPAdddressStrOid + ".0"), new adventnet.snmp.snmp2.SnmpIpAddress(IPpo));
                vb2 = new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(
                            GetwayStrOid + ".0"), new adventnet.snmp.snmp2.SnmpIpAddress(Gwpo));
                vb3 = new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(
                           SubnetStrOid + ".0"), new adventnet.snmp.snmp2.SnmpIpAddress(Spo));
                // The varbinds go into the PDU in the order IP, gateway, subnet, and each is typed
                // as an IpAddress value.
                varPdu.AddVariableBinding(vb1);
                varPdu.AddVariableBinding(vb2);
                varPdu.AddVariableBinding(vb3);
                adventnet.snmp.snmp2.SnmpPDU response = sver.SyncSendSnmpPdu(varPdu);
                // A nonzero Errstat means the agent rejected the request. Under SNMP a SET is
                // applied as a whole or not at all, so none of the three values is taken.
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

        /// <summary>
        /// Both OIDs lie in the address column of the SNMP-TARGET-MIB target address table; the
        /// trailing numbers are the row index.
        /// </summary>
        static string trapHost1 = ".1.3.6.1.6.3.12.1.2.1.3.84.82.65.80.49";
        static string trapHost2 = ".1.3.6.1.6.3.12.1.2.1.3.84.82.65.80.50";
    }//End class
}
