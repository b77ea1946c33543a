/*
 * Reads and writes the SNMP settings of one device through the adventnet SNMP library, building on
 * WosBaseSnmp. The constructor turns the OID strings into three groups of VarSnmpVar descriptors.
 * It also prebuilds a GET template PDU whose null bindings follow the order of mjVariables.
 * getPmWithTabIndex maps a UI tab to a parameter model. getPmWithModelNumber then sends the scalar
 * request and a table request through the inherited sver sender and stores the parsed result as a
 * DevParams on thisDev. setNMSNetInfoForWos400 builds its own SET request for the address, subnet
 * and gateway.
 */
using adventnet.snmp.snmp2;
using System;
using System.Net;
using System.Windows.Forms;

using quarania.solviza.common;
using quarania.solviza.find;
using quarania.solviza.trap;
using quarania.solviza.devBase;


namespace fentaRia
{
	public class Wos5kSnmp : WosBaseSnmp
	{		
		/// <summary>
		/// These scalar OIDs carry no instance suffix; setNMSNetInfoForWos400 appends ".0" when
		/// writing, so the address is written to ".1.3.6.1.4.1.36186.1.100.1.0".
		/// </summary>
		public static string  IPAdddressStrOid = ".1.3.6.1.4.1.36186.1.100.1";
        public static string  GetwayStrOid = ".1.3.6.1.4.1.36186.1.100.2";
        public static string  SubnetStrOid = ".1.3.6.1.4.1.36186.1.100.3";
        public static string  DnsStrOid = ".1.3.6.1.4.1.5591.1.3.1.4";
        public static string MACOid = ".1.3.6.1.4.1.5591.1.3.1.7";
        public static string sysUpTime = ".1.3.6.1.2.1.1.3";
        /// <summary>
        /// Column OIDs that the constructor combines with oidEndChar to form slotTopodVariables.
        /// </summary>
        private static string entPhysicalDescr =".1.3.6.1.2.1.47.1.1.1.1.2";
        private static string entPhysicalVendorType=".1.3.6.1.2.1.47.1.1.1.1.3";
        private static string entPhysicalParentRelPos=".1.3.6.1.2.1.47.1.1.1.1.6";
        /// <summary>
        /// Column OIDs that the constructor combines with oidEndChar to form trapAddrsVariables.
        /// </summary>
        private static string trapHostIP=".1.3.6.1.4.1.33826.3.3.1.1.2";
        private static string trapCommunity=".1.3.6.1.4.1.33826.3.3.1.1.3";
        private static string trapStatus=".1.3.6.1.4.1.33826.3.3.1.1.4";
        private static string trapHost1=".1.3.6.1.6.3.12.1.2.1.3.84.82.65.80.49";
        private static string trapHost2=".1.3.6.1.6.3.12.1.2.1.3.84.82.65.80.50";

        private static string attTotal1 = ".1.3.6.1.4.1.36186.1.1000.2";
        private static string attTotal2 = ".1.3.6.1.4.1.36186.1.1000.1";
        public VarSnmpVar[] mjVariables;
        public VarSnmpVar[] cInputVariables;
        public VarSnmpVar[] slotTopodVariables;
        public VarSnmpVar[] trapAddrsVariables;

        private SnmpTableInfo slotTopodTableInfo;
        private SnmpPDU majorVarPdu;

        /// <summary>
        /// The constructor sets this as its last step, so it always holds the most recently
        /// constructed instance, and a second device object replaces the first.
        /// </summary>
        public static Wos5kSnmp me;

        
		public Wos5kSnmp(string phsicIndex,int pSlotIndex) : base(phsicIndex,pSlotIndex)
		{
            // Each array size equals the exact number of entries filled below, so adding an OID
            // without enlarging its array throws IndexOutOfRangeException.
            mjVariables = new VarSnmpVar[7];
            slotTopodVariables = new VarSnmpVar[3];
            trapAddrsVariables = new VarSnmpVar[3];
            
            majorVarPdu = new SnmpPDU();
            int i = 0;
            i = 0;
            // Each entry is created, given its value mode and added as a null binding before i
            // advances. Binding k of majorVarPdu therefore matches mjVariables[k]: 0 address, 1
            // subnet, 2 gateway, 3 and 4 trap hosts, 5 and 6 attTotal.
            this.mjVariables[i] = new VarSnmpVar((new CDataBasePropery.ParmsBean(IPAdddressStrOid)));
            this.mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.IP4Value;
            this.majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);

            this.mjVariables[i] = new VarSnmpVar((new CDataBasePropery.ParmsBean(SubnetStrOid)));
            this.mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.IP4Value;
            this.majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);
            this.mjVariables[i] = new VarSnmpVar((new CDataBasePropery.ParmsBean(GetwayStrOid)));
            this.mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.IP4Value;
            this.majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);

            this.mjVariables[i] = new VarSnmpVar((new CDataBasePropery.ParmsBean(trapHost1)));
            this.mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.IP4Value;
            this.majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);

            this.mjVariables[i] = new VarSnmpVar((new CDataBasePropery.ParmsBean(trapHost2)));
            this.mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.IP4Value;
            this.majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);


            // The value mode is passed to the constructor and then set again on the property, with
            // the same value.
            this.mjVariables[i] = new VarSnmpVar((new CDataBasePropery.ParmsBean("attTotal1", attTotal1, true, 0.1f, "F0", "dB")), ".0",VarSnmpVar.ToValueModes.BoolStringToBoolValue, false);
            this.mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.BoolStringToBoolValue;
            this.majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);
            
            this.mjVariables[i] = new VarSnmpVar((new CDataBasePropery.ParmsBean("attTotal2", attTotal2, true, 0.1f, "F0", "dB")), ".0", VarSnmpVar.ToValueModes.BoolStringToBoolValue, false);
            this.mjVariables[i].ToValueMode = VarSnmpVar.ToValueModes.BoolStringToBoolValue;
            this.majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);


            // i is reset so each table array is filled from index 0.
            i = 0;
            slotTopodVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalDescr), oidEndChar,
            VarSnmpVar.ToValueModes.BoolStringToBoolValue, false);
            slotTopodVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalVendorType), oidEndChar,
                VarSnmpVar.ToValueModes.BoolStringToBoolValue, false);
            slotTopodVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalParentRelPos), oidEndChar,
                VarSnmpVar.ToValueModes.BoolStringToBoolValue,false);

            i = 0;
            trapAddrsVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(trapHostIP), oidEndChar, VarSnmpVar.ToValueModes.IP4Value,true);
            trapAddrsVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(trapCommunity), oidEndChar, VarSnmpVar.ToValueModes.IP4Value,true);
            trapAddrsVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(trapStatus), oidEndChar, VarSnmpVar.ToValueModes.BoolStringToBoolValue, true);

            me = this;
		}
        /// <summary>
        /// 根据SNMP参数大类获取相关参数
        /// </summary>
        /// <param name="mDel"></param>
        /// <returns></returns>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                // Only BasicModel sends requests. InputModel and any other value, such as
                // TopoModel or SlotModel, send nothing, yet Pm is still rebuilt below from the
                // current fields.
                switch (mDel)
                {
                    case ParamModel.BasicModel:
                        SnmpPDU majorPdu;
                        // createMajorPDU combines the prebuilt template with the device address,
                        // the read community and the SNMP version.
                        majorPdu = SnmpEngine.createMajorPDU(this.thisDev.mNetAddress, majorVarPdu, this.thisDev.ROCommunity, this.snmpVersion);
                        SnmpPDU respPdu = this.sver.SyncSendSnmpPdu(majorPdu);
                        // A null response throws before parsing, so Pm is not replaced and keeps
                        // its previous value.
                        if (respPdu == null) throw new Exception("paramGetException,Failed!");
                        SnmpEngine.ParseBasicVars(mjVariables, respPdu);
                        
                        
                        SnmpPDU slotPdu = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, slotTopodVariables, this.thisDev.ROCommunity, this.snmpVersion);
                        // The previous table info is passed in and the returned object replaces
                        // it.
                        this.slotTopodTableInfo = SnmpEngine.ParseTableVars(slotPdu, slotTopodTableInfo, this.sver);                     
                        break;
                    case ParamModel.InputModel:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Built from the shared fields, whichever model was requested; the second and fourth
            // arguments are always null here.
            this.thisDev.Pm = new DevParams(mjVariables, null, slotTopodTableInfo, null);
            return this.thisDev.Pm;
        }
        /// <summary>
        /// 根据menu获取获取相应的参数
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            // Tab 2 makes two calls that only rebuild Pm without any request. Any tab other than
            // 0, 1 or 2, including negative values, reads the basic model.
            switch (tabIndex)
            {
                case 0:
                    getPmWithModelNumber(ParamModel.BasicModel);
                    break;
                case 1:
                    getPmWithModelNumber(ParamModel.InputModel);
                    break;
                case 2:
                    getPmWithModelNumber(ParamModel.TopoModel);
                    getPmWithModelNumber(ParamModel.SlotModel);
                    break;
                default:
                    getPmWithModelNumber(ParamModel.BasicModel);
                    break;
            }

            return this.thisDev.Pm;
        }

        /// <summary>
        /// 暂时实现，为了修改NMS网络信息
        /// </summary>
        /// <param name="sIP"></param>
        /// <param name="subNet"></param>
        /// <param name="sGw"></param>
        public void setNMSNetInfoForWos400(IPAddress sIP, IPAddress subNet, IPAddress sGw)
        {
            try
            {

                SnmpPDU setpdu = new SnmpPDU();
                // The request goes straight to UDP port 161 instead of through SnmpEngine.
                // IPAddress.Parse throws on anything that is not a literal address, such as a host
                // name.
                setpdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(thisDev.mNetAddress), 161);
                setpdu.Command = SnmpAPI.SET_REQ_MSG;
                // Uses the write community, unlike the reads above, which use ROCommunity.
                setpdu.WriteCommunity = thisDev.RWCommunity;
                setpdu.Version = this.snmpVersion;

                sbyte[] s,g;
                sbyte[] su=new sbyte[4];
                // Each address is turned into its dotted string and then into the sbyte array that
                // SnmpIpAddress takes.
                s = NetDataProcess.ParseIPAddress(sIP.ToString());
                g = NetDataProcess.ParseIPAddress(sGw.ToString());
                su = NetDataProcess.ParseIPAddress(subNet.ToString());
                SnmpVarBind varBind1 = new SnmpVarBind(new SnmpOID(IPAdddressStrOid + ".0"), new SnmpIpAddress(s));
                SnmpVarBind varBind2 = new SnmpVarBind(new SnmpOID(SubnetStrOid + ".0"), new SnmpIpAddress(su));
                SnmpVarBind varBind3= new SnmpVarBind(new SnmpOID(GetwayStrOid + ".0"), new SnmpIpAddress(g));
                // The SET binds address, gateway, subnet, which is a different order from the
                // template's address, subnet, gateway.
                setpdu.AddVariableBinding(varBind1);
                setpdu.AddVariableBinding(varBind3);
                setpdu.AddVariableBinding(varBind2);
                // A missing response or an error status is treated as a failure.
                SnmpPDU response = this.sver.SyncSendSnmpPdu(setpdu);
                // A nonzero Errstat means the agent rejected the request.
                if (response == null || response.Errstat != 0) throw new Exception("paramSetException,Failed!");
            }
            catch (Exception)
            {
                // Any failure is passed on to the caller, including a null argument or an unparsable
                // device address.
                throw;
            }

        }
	}
}
