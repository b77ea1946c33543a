/*
 * Declares SNMP PDU sending, either synchronously returning a PDU or asynchronously returning a
 * bool, plus MIB table retrieval.
 */
using adventnet.snmp.snmp2;

namespace quarania.solviza.common
{
    public interface IPduCommunication
    {
        SnmpPDU SyncSendSnmpPdu(SnmpPDU pdu);
        bool AyncSendSnmpPdu(SnmpPDU pdu);
        SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu);
    }
}
