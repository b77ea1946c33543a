/*
 * Contract for pushing a named SNMP PDU and getting queued heartbeat commands.
 */
using System.Collections.Generic;

namespace quarania.solviza.common
{
    public interface CnmsPduSevr
    {
        bool pushSendSnmpPdu(adventnet.snmp.snmp2.SnmpPDU pdu, string pName);

        Queue<PduCommand> PduHeatBeat();
    }
}
