/*
 * Reads and writes SNMP settings of one device unit using the base class's connection (base.sver)
 * and device data (base.thisDev). The constructor fills the variable arrays and a prebuilt GET
 * request, so it has to run before any read. getPmWithTabIndex maps a tab index to a parameter
 * model, and getPmWithModelNumber does the reads and stores the result as base.thisDev.Pm.
 * setNMSNetInfoForWos400 builds its own SET request for the unit's IP address, gateway and subnet.
 * The constructor also assigns static fields, including me and the alarm OIDs on VariableSnmpVar,
 * and every instance shares these.
 */
namespace fentaRia
{
    using System;
    using System.Net;
    using adventnet.snmp.snmp2;
    using quarania.solviza.common;
    using quarania.solviza.devBase;

    public class wos3k_SCTE_PrevailSnmp : WosBaseSnmp, Dsnmp
    {
        /// <summary>
        /// Holds two scalar values that ParseBasicVars fills from the reply to majorVarPdu. Their
        /// order matches the null bindings the constructor adds to that PDU.
        /// </summary>
        public VariableSnmpVar[] mjVariables;
        /// <summary>
        /// GET request with one null binding per mjVariables entry. It is built once in the
        /// constructor and reused for every major read.
        /// </summary>
        private SnmpPDU majorVarPdu;
        /// <summary>
        /// Points to the most recently constructed instance, and each new object overwrites it.
        /// </summary>
        public static wos3k_SCTE_PrevailSnmp me;
        public VariableSnmpVar[] cInputVariables;
        public VariableSnmpVar[] slotTopodVariables;
        public VariableSnmpVar[] trapAddrsVariables;
        /// <summary>
        /// Holds the result of the last table read over slotTopodVariables. It is passed back into
        /// ParseTableVars, which returns its replacement.
        /// </summary>
        private SnmpTableInfo slotTopodTableInfo;
        private SnmpTableInfo trapTableInfo;

        /// <summary>
        /// Only CONFIG_MAJOR causes SNMP traffic: a GET of the two major values, then a table read
        /// of the three entity columns. Any other model skips the switch and wraps whatever the
        /// fields already hold. In both cases a new ValtaRiaaram replaces base.thisDev.Pm, which is
        /// the same object returned.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    case BaseInfo.paramModel.CONFIG_MAJOR:
                    {
                        SnmpPDU pdu2 = SnmpEngine.createMajorPDU(base.thisDev.mNetAddress, this.majorVarPdu, base.thisDev.ROCommunity, base.snmpVersion);
                        SnmpPDU pdu3 = base.sver.SyncSendSnmpPdu(pdu2);
                        // A missing reply throws before mjVariables is parsed, so the earlier
                        // values stay and Pm is not replaced.
                        if (pdu3 == null)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }
                        SnmpEngine.ParseBasicVars(this.mjVariables, pdu3);
                        // The table PDU is built here, and ParseTableVars receives it together
                        // with the connection base.sver. Its result replaces slotTopodTableInfo.
                        pdu2 = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, this.slotTopodVariables, base.thisDev.ROCommunity, base.snmpVersion);
                        this.slotTopodTableInfo = SnmpEngine.ParseTableVars(pdu2, this.slotTopodTableInfo, base.sver);
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            // The second argument is passed as null.
            base.thisDev.Pm = new ValtaRiaaram(this.mjVariables, null, this.slotTopodTableInfo, this.trapTableInfo);
            return base.thisDev.Pm;
        }

        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            // Tab 0 and any unlisted index (for example 7) both load CONFIG_MAJOR. Tab 2 requests
            // CONFIG_ALARM and then CONFIG_PERFORMANCE, and only the second result is returned.
            switch (tabIndex)
            {
                case 0:
                    return this.getPmWithModelNumber(BaseInfo.paramModel.CONFIG_MAJOR);

                case 1:
                    return this.getPmWithModelNumber(BaseInfo.paramModel.CONFIG_COM);

                case 2:
                    this.getPmWithModelNumber(BaseInfo.paramModel.CONFIG_ALARM);
                    return this.getPmWithModelNumber(BaseInfo.paramModel.CONFIG_PERFORMANCE);

                default:
                    return this.getPmWithModelNumber(BaseInfo.paramModel.CONFIG_MAJOR);
            }
        }

        /// <summary>
        /// Throws when the unit gives no reply or refuses the set, or the request cannot be built
        /// or sent.
        /// </summary>
        public void setNMSNetInfoForWos400(IPAddress sIP, IPAddress subNet, IPAddress sGw)
        {
            try
            {
                sbyte[] buffer;
                sbyte[] buffer2;
                sbyte[] buffer3 = new sbyte[4];
                SnmpVarBind pdu;
                SnmpVarBind bind2;
                SnmpVarBind bind3;
                SnmpPDU thispdu = new SnmpPDU();
                thispdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(base.thisDev.mNetAddress), 0xa1);
                thispdu.Command = SnmpAPI.SET_REQ_MSG;
                thispdu.WriteCommunity = base.thisDev.RWCommunity;
                thispdu.Version = base.snmpVersion;
                // Each address goes through its dotted string form into a byte buffer for
                // SnmpIpAddress. The parsed subnet replaces the 4-byte array that buffer3 was
                // created with.
                buffer = NetDataProcess.ParseIPAddress(sIP.ToString());
                buffer2 = NetDataProcess.ParseIPAddress(sGw.ToString());
                buffer3 = NetDataProcess.ParseIPAddress(subNet.ToString());
                // The ".0" suffix addresses the scalar instance of each object, as SNMP requires
                // for scalars.
                pdu = new SnmpVarBind(new SnmpOID(IPAdddressStrOid + ".0"), new SnmpIpAddress(buffer));
                bind3 = new SnmpVarBind(new SnmpOID(SubnetStrOid + ".0"), new SnmpIpAddress(buffer3));
                bind2 = new SnmpVarBind(new SnmpOID(GetwayStrOid + ".0"), new SnmpIpAddress(buffer2));
                // The bindings are added as IP, gateway, subnet, which differs from the order they
                // were created in.
                thispdu.AddVariableBinding(pdu);
                thispdu.AddVariableBinding(bind2);
                thispdu.AddVariableBinding(bind3);
                SnmpPDU response = base.sver.SyncSendSnmpPdu(thispdu);
                // Errstat is the agent's error status, and any nonzero value means the SET was
                // refused.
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

        public wos3k_SCTE_PrevailSnmp(string phsicIndex, int pSlotIndex) : base(phsicIndex, pSlotIndex)
        {
            // physicalIndex2 has to be set before the table variables below, because they take it
            // as their instance suffix.
            base.physicalIndex2 = ".1";
            this.mjVariables = new VariableSnmpVar[2];
            this.slotTopodVariables = new VariableSnmpVar[3];
            this.trapAddrsVariables = new VariableSnmpVar[3];
            this.majorVarPdu = new SnmpPDU();
            // num is a running index: each num++ stores into the current slot and moves to the
            // next one. It is reset to 0 before each array.
            int num = 0;
            num = 0;
            this.mjVariables[num] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapHost1));
            this.mjVariables[num].ToValueMode = VariableSnmpVar.ToValueModes.SIMPLE;
            // Each major OID is also added to majorVarPdu as a null binding, the usual form of an
            // SNMP GET request.
            this.majorVarPdu.AddNull(this.mjVariables[num++].FullSnmpOid);
            this.mjVariables[num] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapHost2));
            this.mjVariables[num].ToValueMode = VariableSnmpVar.ToValueModes.SIMPLE;
            this.majorVarPdu.AddNull(this.mjVariables[num++].FullSnmpOid);
            num = 0;
            this.slotTopodVariables[num++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalDescr), base.physicalIndex2, VariableSnmpVar.ToValueModes.NormalString, false);
            this.slotTopodVariables[num++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalVendorType), base.physicalIndex2, VariableSnmpVar.ToValueModes.NormalString, false);
            this.slotTopodVariables[num++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalParentRelPos), base.physicalIndex2, VariableSnmpVar.ToValueModes.NormalString, false);
            num = 0;
            // The trap columns pass true as the final constructor flag, while the entity columns
            // above pass false.
            this.trapAddrsVariables[num++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapHostIP), base.physicalIndex2, VariableSnmpVar.ToValueModes.SIMPLE, true);
            this.trapAddrsVariables[num++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapCommunity), base.physicalIndex2, VariableSnmpVar.ToValueModes.SIMPLE, true);
            this.trapAddrsVariables[num++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(trapStatus), base.physicalIndex2, VariableSnmpVar.ToValueModes.NormalString, true);
            me = this;
            // These assignments change static fields of VariableSnmpVar, so they affect every user
            // of that class in the process, not just this object.
            VariableSnmpVar.analogAlarmHIHI = ".1.3.6.1.4.1.5591.1.1.1.1.4.18";
            VariableSnmpVar.analogAlarmHI = ".1.3.6.1.4.1.5591.1.1.1.1.5.18";
            VariableSnmpVar.analogAlarmLo = ".1.3.6.1.4.1.5591.1.1.1.1.6.18";
            VariableSnmpVar.analogAlarmLoLo = ".1.3.6.1.4.1.5591.1.1.1.1.7.18";
            VariableSnmpVar.analogAlarmDeadband = ".1.3.6.1.4.1.5591.1.1.1.1.9.18";
            VariableSnmpVar.AlarmEnOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.2.18";
            VariableSnmpVar.AlarmSatOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.3.18";
        }

        /// <summary>
        /// These scalar objects are written by setNMSNetInfoForWos400, each with ".0" appended.
        /// </summary>
        public static string IPAdddressStrOid = ".1.3.6.1.4.1.36186.1.100.1";
        public static string GetwayStrOid = ".1.3.6.1.4.1.36186.1.100.2";
        public static string SubnetStrOid = ".1.3.6.1.4.1.36186.1.100.3";
        public static string DnsStrOid = ".1.3.6.1.4.1.5591.1.3.1.4";
        public static string MACOid = ".1.3.6.1.4.1.5591.1.3.1.7";
        public static string sysUpTime = ".1.3.6.1.2.1.1.3";
        /// <summary>
        /// These are columns of the standard Entity MIB physical table, read with the instance
        /// suffix physicalIndex2.
        /// </summary>
        private static string entPhysicalDescr = ".1.3.6.1.2.1.47.1.1.1.1.2";
        private static string entPhysicalVendorType = ".1.3.6.1.2.1.47.1.1.1.1.3";
        private static string entPhysicalParentRelPos = ".1.3.6.1.2.1.47.1.1.1.1.6";
        private static string trapHostIP = ".1.3.6.1.4.1.33826.3.3.1.1.2";
        private static string trapCommunity = ".1.3.6.1.4.1.33826.3.3.1.1.3";
        private static string trapStatus = ".1.3.6.1.4.1.33826.3.3.1.1.4";
        private static string trapHost1 = ".1.3.6.1.6.3.12.1.2.1.3.84.82.65.80.49";
        private static string trapHost2 = ".1.3.6.1.6.3.12.1.2.1.3.84.82.65.80.50";
    }
}
