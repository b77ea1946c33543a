/*
 * Reads and writes a device's IPv4 address, gateway and mask over SNMP, and can request a restart.
 * Every request goes to UDP port 161 of the given address through the shared iPduCommunication,
 * which must be assigned before any call. getNetInfor reads one value and turns the first four
 * bytes of the reply into dotted text, returning null on failure. set writes all three values in a
 * single SET and throws on failure. reset sends its SET and ignores the result.
 */
using System;
using System.Net;
using quarania.solviza.common;
using adventnet.snmp.snmp2;

namespace quarania.solviza.find
{
    public class IpService
    {
        /// <summary>
        /// Assigned by Program at startup. While it is null, getNetInfor and set throw a null
        /// reference error.
        /// </summary>
        public IPduCommunication iPduCommunication = null;
        /// <summary>
        /// Object identifiers for the three values. Program's read path uses them one at a time,
        /// and set writes all three in one request.
        /// </summary>
        public static string ipOid = ".1.3.6.1.4.1.17409.1.100.1.0";
        public static string getwayOid = ".1.3.6.1.4.1.17409.1.100.2.0";
        public static string subnetOid = ".1.3.6.1.4.1.17409.1.100.3.0";


        /// <summary>
        /// Treats the first reply value as raw bytes and copies its first four into an IPv4
        /// address. The sbyte to byte cast keeps the bit pattern, so -64 becomes 192, and bytes
        /// -64,-88,1,10 give 192.168.1.10. A value shorter than four bytes, or a reply with no
        /// bindings, lands in the catch and becomes one generic exception.
        /// </summary>
        private string Parse(SnmpPDU inpdu)
        {
            Byte[] Ip = new byte[4];
            try
            {
                sbyte[] raw = inpdu.GetVariable(0).ToBytes();
                for (int i = 0; i < 4; i++)
                    Ip[i] = (byte)raw[i];


                IPAddress hostInfo = new IPAddress(Ip);
                return hostInfo.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("从inpdu解析IP信息错误");
            }
        }
       
        /// <summary>
        /// Writes IP, gateway and mask in one SET, so the device gets all three together. A missing
        /// reply, an error status in the reply or any other error is raised to the caller.
        /// </summary>
        public void set(IPAddress sIP, IPAddress sGw, IPAddress sSubnet, string destDeviceIP, string RWCommunity)
        {
            SnmpVarBind varbind1, varbind2, varbind3;
            try
            {
                SnmpPDU spdu1 = new SnmpPDU();
                spdu1.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(destDeviceIP), 161);
                spdu1.Command = SnmpAPI.SET_REQ_MSG;
                spdu1.WriteCommunity = RWCommunity;
                sbyte[] addr = new sbyte[4], gateway = new sbyte[4], mask = new sbyte[4];
                addr = NetDataProcess.ParseIPAddress(sIP.ToString());
                gateway = NetDataProcess.ParseIPAddress(sGw.ToString());
                mask = NetDataProcess.ParseIPAddress(sSubnet.ToString());
                // Each value goes out as a string holding the bytes from ParseIPAddress, in the
                // order ip, gateway, mask.
                varbind1 = new SnmpVarBind(new SnmpOID(ipOid), new SnmpString(addr));
                varbind2 = new SnmpVarBind(new SnmpOID(getwayOid), new SnmpString(gateway));
                varbind3 = new SnmpVarBind(new SnmpOID(subnetOid), new SnmpString(mask));
                spdu1.AddVariableBinding(varbind1);
                spdu1.AddVariableBinding(varbind2);
                spdu1.AddVariableBinding(varbind3);
                SnmpPDU response = iPduCommunication.SyncSendSnmpPdu(spdu1);
                // No reply and a nonzero error status both count as failure. A device that rejects
                // any of the three bindings therefore fails the whole call.
                if (response == null || response.Errstat != 0)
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
        /// Asks the device to restart by setting this object to 1. Failures are silent.
        /// </summary>
        public void reset(string destDeviceIP, string RWCommunity)
        {
            SnmpVarBind varbind1;
            varbind1 = new SnmpVarBind(new SnmpOID(".1.3.6.1.4.1.17409.1.3.3.1.2.0"), new SnmpInt(1));
            try
            {
                SnmpPDU spdu1 = new SnmpPDU();
                spdu1.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(destDeviceIP), 161);
                spdu1.Command = SnmpAPI.SET_REQ_MSG;
                spdu1.WriteCommunity = RWCommunity;
                spdu1.AddVariableBinding(varbind1);
                // The reply is discarded, so no reply, an error status and a thrown error all look
                // the same to the caller.
                iPduCommunication.SyncSendSnmpPdu(spdu1);
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Sends a GET with a null placeholder for oidString and waits for the reply. Returns
        /// dotted IPv4 text, or null when there is no reply or its first value cannot be read as
        /// four bytes. Callers pass the result to IPAddress.Parse, which throws on null, so a
        /// failed read surfaces there.
        /// </summary>
        public string getNetInfor(string destDeviceIP, string ROCommunity, string oidString)
        {
            SnmpPDU pdu = new SnmpPDU();
            pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(destDeviceIP), 161);
            pdu.Command = SnmpAPI.GET_REQ_MSG;
            pdu.Community = ROCommunity;
            SnmpOID oid = new SnmpOID(oidString);
            pdu.AddNull(oid);
            // This call is outside the try, so an exception thrown by it reaches the caller
            // instead of becoming null.
            SnmpPDU outpdu = iPduCommunication.SyncSendSnmpPdu(pdu);
            if(outpdu == null)
            {
                return null;
            }
            try
            {
                string ip = this.Parse(outpdu);
                return ip;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
