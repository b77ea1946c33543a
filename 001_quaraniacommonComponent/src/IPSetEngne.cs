/*
 * Reads and writes a device's IPv4 address, gateway and subnet mask over SNMP, and asks the device
 * to restart. Each request is a PDU built here, addressed to UDP port 161 on the device and sent
 * synchronously through pduSevr, which must be assigned before any method runs. Reads use a GET
 * with the read community and turn the first four bytes of the reply's first value into dotted
 * text. Writes put all three values into one SET with the write community.
 */
using System;
using System.Windows.Forms;

using System.Net;


using quarania.solviza.common;
using pduItfc;

namespace quarania.commonComponent
{
    public class IPSetEngne
    {
        /// <summary>
        /// Scalar object IDs (the trailing .0 is the single instance). getNetInfor reads them one
        /// at a time, and setNMSNetInfo writes them together.
        /// </summary>
        public static string IPAdddressStrOid = ".1.3.6.1.4.1.17409.1.100.1.0";
        public static string GetwayStrOid = ".1.3.6.1.4.1.17409.1.100.2.0";
        public static string SubnetStrOid = ".1.3.6.1.4.1.17409.1.100.3.0";


        /// <summary>
        /// Carries every request. A null result from SyncSendSnmpPdu is treated as no reply.
        /// </summary>
        public PduSevr pduSevr;

        private string ReParseNetParam(adventnet.snmp.snmp2.SnmpPDU inpdu)
        {
            Byte[] data = new Byte[4];

            try
            {

                // Only variable 0 is used, and only its first four bytes. A shorter value throws,
                // and the catch below reports it as a parse error.
                SByte[] sADDR = inpdu.GetVariable(0).ToBytes();
                for (int iCnt = 0; iCnt < 4; iCnt++)
                {

                    // The cast reinterprets signed bytes, so {-64,-88,1,10} becomes 192.168.1.10.
                    data[iCnt] = (Byte)sADDR[iCnt];
                }
                IPAddress newip = new IPAddress(data);


                return newip.ToString();
            }
            catch (Exception)
            {
                throw new Exception("从inpdu解析IP信息错误");
            }

        }



        /// <summary>
        /// The address, gateway and mask travel in one SET request. Each is converted from its
        /// dotted text into an octet string.
        /// </summary>
        public void setNMSNetInfo(IPAddress sIP, IPAddress sGw, IPAddress sSubnet, string destDeviceIP, string RWCommunity)
        {
            try
            {
                adventnet.snmp.snmp2.SnmpVarBind snmpIPINFO;
                adventnet.snmp.snmp2.SnmpVarBind snmpGwINFO;
                adventnet.snmp.snmp2.SnmpVarBind snmpSubnetINFO;

                adventnet.snmp.snmp2.SnmpPDU snmpSetPDU = new adventnet.snmp.snmp2.SnmpPDU();
                snmpSetPDU.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(IPAddress.Parse(destDeviceIP), 161);
                snmpSetPDU.Command = adventnet.snmp.snmp2.SnmpAPI.SET_REQ_MSG;
                snmpSetPDU.WriteCommunity = RWCommunity;
                SByte[] octStrIP, octStrGw;
                SByte[] octStrSubnet = new SByte[4];

                octStrIP = NetDataProcess.ParseIPAddress(sIP.ToString());
                octStrGw = NetDataProcess.ParseIPAddress(sGw.ToString());
                octStrSubnet = NetDataProcess.ParseIPAddress(sSubnet.ToString());

                snmpIPINFO = new adventnet.snmp.snmp2.SnmpVarBind
                    (new adventnet.snmp.snmp2.SnmpOID(IPAdddressStrOid),
                    new adventnet.snmp.snmp2.SnmpString(octStrIP));

                snmpGwINFO = new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(GetwayStrOid),
                    new adventnet.snmp.snmp2.SnmpString(octStrGw));

                snmpSubnetINFO = new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(SubnetStrOid),
                    new adventnet.snmp.snmp2.SnmpString(octStrSubnet));

                snmpSetPDU.AddVariableBinding(snmpIPINFO);
                snmpSetPDU.AddVariableBinding(snmpGwINFO);
                snmpSetPDU.AddVariableBinding(snmpSubnetINFO);

                // A missing reply or an error status in the reply is raised to the caller.
                adventnet.snmp.snmp2.SnmpPDU snmpSetRspPDU = pduSevr.SyncSendSnmpPdu(snmpSetPDU);
                if (snmpSetRspPDU == null || snmpSetRspPDU.Errstat != 0)
                {
                    throw new Exception("设置IP参数失败");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }




        /// <summary>
        /// The response is never examined, and any exception, including an unparsable destDeviceIP,
        /// is swallowed. Callers therefore cannot tell whether the restart took place.
        /// </summary>
        public void resetNmsCell(string destDeviceIP, string RWCommunity)
        {
            // The restart is a single integer 1 written to this object; failures are swallowed.
            adventnet.snmp.snmp2.SnmpVarBind snmpVarBindINFO = new adventnet.snmp.snmp2.SnmpVarBind(new adventnet.snmp.snmp2.SnmpOID(".1.3.6.1.4.1.17409.1.3.3.1.2.0"),
                    new adventnet.snmp.snmp2.SnmpInt(1));

            try
            {
                adventnet.snmp.snmp2.SnmpPDU snmpSetPDU = new adventnet.snmp.snmp2.SnmpPDU();
                snmpSetPDU.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(IPAddress.Parse(destDeviceIP), 161);
                snmpSetPDU.Command = adventnet.snmp.snmp2.SnmpAPI.SET_REQ_MSG;
                snmpSetPDU.WriteCommunity = RWCommunity;
                snmpSetPDU.AddVariableBinding(snmpVarBindINFO);

                pduSevr.SyncSendSnmpPdu(snmpSetPDU);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Returns dotted address text for oidString, or null when there is no reply or the reply
        /// is not four readable bytes. The GET carries a null value for the OID, as a request
        /// needs. An unparsable destDeviceIP still throws, because that parse sits outside any try.
        /// </summary>
        public string getNetInfor(string destDeviceIP, string ROCommunity, string oidString)
        {
            adventnet.snmp.snmp2.SnmpPDU snmpGetIPInfoPDU = new adventnet.snmp.snmp2.SnmpPDU();
            snmpGetIPInfoPDU.ProtocolOptions = new adventnet.snmp.snmp2.UDPProtocolOptions(IPAddress.Parse(destDeviceIP), 161);
            snmpGetIPInfoPDU.Command = adventnet.snmp.snmp2.SnmpAPI.GET_REQ_MSG;
            snmpGetIPInfoPDU.Community = ROCommunity;

            adventnet.snmp.snmp2.SnmpOID gotoid = new adventnet.snmp.snmp2.SnmpOID(oidString);
            snmpGetIPInfoPDU.AddNull(gotoid);

            adventnet.snmp.snmp2.SnmpPDU snmpSetRspPDU = pduSevr.SyncSendSnmpPdu(snmpGetIPInfoPDU);

            if (snmpSetRspPDU == null)
            {
                return null;
            }
            else
            {
                try
                {
                    String returnStr = ReParseNetParam(snmpSetRspPDU);
                    return returnStr;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }




    }
}
