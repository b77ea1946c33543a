/*
 * Declares the contracts around SNMP PDUs: a sink for trap log rows, a log service that adds
 * insertLog to ILogSevr, a VTR implementation of that service, and a PDU service with synchronous,
 * asynchronous and named sends plus heartbeat and MIB table queries.
 */
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.BaseLog;

namespace pduItfc
{
    /// <summary>
    /// 1. Trap日志追加接口
    /// </summary>
    public interface trapAppender
    {
        void appenderTrap(NlogType.dranorixTrapLogTableRow row);
        void positionTrap(NlogType.dranorixTrapLogTableRow row);
    }


    /// <summary>
    /// 2.1 PDU的日志服务, 面向测试代码的接口
    /// </summary>
    public interface LogSevr : ILogSevr
    {
        void insertLog(OperLogTypes type, string content);
    }


    /// <summary>
    /// 2.2 面向VTR的log实现
    /// </summary>
    public class VtrLogSvr : LogSevr
    {
        /// <summary>
        /// The body is empty, so the type and content passed in are not recorded anywhere.
        /// </summary>
        public void insertLog(OperLogTypes type, string content)
        {
        }
    }

    /// <summary>
    /// 3. Pdu服务接口
    /// </summary>
    public interface PduSevr
    {
         /// <summary>
         /// Returns an SnmpPDU, while the two send methods below report only a bool.
         /// </summary>
         SnmpPDU SyncSendSnmpPdu(SnmpPDU pdu);
         bool AyncSendSnmpPdu(SnmpPDU pdu);
         bool pushSendSnmpPdu(SnmpPDU pdu, string pName);
         /// <summary>
         /// Results come back as a Queue, so callers take PduCommand items in first-in, first-out
         /// order.
         /// </summary>
         System.Collections.Generic.Queue<PduCommand> PduHeatBeat();
         SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu);

    }

}
