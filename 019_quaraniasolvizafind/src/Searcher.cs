/*
 * Discovers devices by sending SNMP GET requests without waiting, either three times to the
 * broadcast address or once to each address in a range, and turns the replies into device records.
 * Sending and parsing are separate steps: replies come back through SearchClient's callback, which
 * calls parseSearchResonse. iPduCommunication must be assigned before Search is called.
 * enableZalralia affects both which bindings a type 3 request gets and how OidToSOLVIZAType
 * classifies replies.
 */
using System;
using adventnet.snmp.snmp2;
using System.Net;
using quarania.solviza.common;
using quarania.solviza.trap;

namespace quarania.solviza.find
{
    public class Searcher
    {
        /// <summary>
        /// Set by Program to the same object IpService uses.
        /// </summary>
        static public IPduCommunication iPduCommunication;
        static public bool enableZalralia = false;
        /// <summary>
        /// Builds one GET request and sends it without waiting; any reply comes back through the
        /// session callback, not as a return value. destiType picks which OIDs are asked for; a
        /// value outside 0 to 3, or 3 while enableZalralia is false, sends a GET with no bindings.
        /// </summary>
        static private void SearchAgentByIpAddressAnyc(IPAddress ipaddr, string commu, int destiType)
        {
            SnmpPDU inpdu = new SnmpPDU();
            inpdu.ProtocolOptions = new UDPProtocolOptions(ipaddr, 161);
            inpdu.Community = commu;
            inpdu.Command = SnmpAPI.GET_REQ_MSG;
            if (destiType == 1)
            {
                // Only this request type sets Version explicitly. The others keep the PDU's
                // default.
                inpdu.Version = 1;
                inpdu.AddNull(new SnmpOID(".1.3.6.1.2.1.1.2.0"));
                inpdu.AddNull(new SnmpOID(".1.3.6.1.2.1.1.5.0"));
                inpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.5591.1.3.1.3.0"));
                inpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.5591.1.3.1.5.0"));
            }
            else if (destiType == 0)
            {
                // The bindings for type 0 come from PDUFactory.
                PDUFactory.createOnlinePDU_GB(inpdu);
            }
            else if (destiType == 2)
            {
                inpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.3.0"));
                inpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.19.0"));
            }
            else if (destiType == 3 && enableZalralia)
            {
                inpdu.AddNull(new SnmpOID(".1.3.6.1.2.1.1.2.0"));
                inpdu.AddNull(new SnmpOID(".1.3.6.1.2.1.1.5.0"));
            }
            iPduCommunication.AyncSendSnmpPdu(inpdu);
        }

        /// <summary>
        /// Sends three identical type 1 requests, 20 ms apart, to the broadcast address, whatever
        /// destiType the caller chose. Each reply, including repeats from one device, is handled
        /// separately by the callback.
        /// </summary>
        static private void SearchAgentByIpAddressAnycBrdcst(string commu)
        {
            for (int i = 0; i < 3; i++)
            {
                System.Threading.Thread.Sleep(20);
                SearchAgentByIpAddressAnyc(IPAddress.Broadcast, commu, 1);
            }
        }

        /// <summary>
        /// Builds the record from the reply's community and source address, with public as the
        /// write community. The six types listed below are the exception: they get private and
        /// empty ID, MD and SN.
        /// </summary>
        static public CDevForCMD parseSearchResonse(SnmpPDU pdu)
        {
            try
            {
                SOLVIZATypes tSolvizaType = OidToSOLVIZAType.getType(pdu, enableZalralia);
                if (tSolvizaType == SOLVIZATypes.UNKNON)
                {
                    throw (new Exception("未知设备类型"));
                }

                CDevForCMD msg1 = new CDevForCMD(pdu.Community, "public", pdu.Address.ToString(), NetTypes.IPV4);

                if (tSolvizaType == SOLVIZATypes.GWNT
                    || tSolvizaType == SOLVIZATypes.GWZHYD
                    || tSolvizaType == SOLVIZATypes.GWZHYD2
                    || tSolvizaType == SOLVIZATypes.GWZHYD3
                    || tSolvizaType == SOLVIZATypes.GWZHYD4
                    || tSolvizaType == SOLVIZATypes.GWDG)
                {
                    msg1.ID = string.Empty;
                    msg1.MD = string.Empty;
                    msg1.SN = string.Empty;
                    msg1.RWCommunity = "private";
                }
                else if (pdu.VariableBindings.Count >= 4)
                {
                    msg1.ID = pdu.GetVariable(1).ToString();
                    msg1.MD = pdu.GetVariable(2).ToString();
                    msg1.SN = pdu.GetVariable(3).ToString();
                }
                else
                {
                    msg1.ID = string.Empty;
                    msg1.MD = string.Empty;
                    msg1.SN = string.Empty;
                }

                msg1.SOLVIZAType1 = tSolvizaType;
                msg1.mNetType = DProcess.getNetTypes(tSolvizaType);
                return msg1;
            }
            catch (Exception)
            {
                // Every failure, including the unknown type thrown above, is replaced by one
                // generic exception, so callers cannot tell them apart.
                throw new Exception("解析设备类型失败");
            }
        }
        static public void Search(SearchIpInfo sipIf)
        {
            var info = sipIf;
            if (info.isBroadCast)
            {
                SearchAgentByIpAddressAnycBrdcst(info.community);
            }
            else
            {
                // Both ends are included. Each step sends one request, sleeps 20 ms and advances
                // ipStart with IncIpAddress, so 254 addresses spend about five seconds sleeping.
                // If the first comparison is already above zero, nothing is sent.
                while (NetDataProcess.CompareIpAddress(info.ipStart, info.ipEnd) <= 0)
                {
                    SearchAgentByIpAddressAnyc(info.ipStart, info.community, info.destiType);
                    System.Threading.Thread.Sleep(20);
                    info.ipStart = NetDataProcess.IncIpAddress(info.ipStart);
                }
            }
        }
    }
}
