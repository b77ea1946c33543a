using System.Collections.Generic;
using adventnet.snmp.snmp2;

namespace quarania.solviza.common
{
    /// <summary>
    /// pushSendSnmpPdu returns whether the PDU was accepted for sending, not whether a reply came.
    /// </summary>
    public interface ICnmsPduSevr
    {
        /// <summary>
        /// SNMP异步传输方式 传入变量为SnmpPDU
        /// </summary>
        /// <param name="pdu">传入SnmpPDU的变量</param>
        /// <param name="pName">操作名称的字符串</param>
        bool pushSendSnmpPdu(SnmpPDU pdu, string pName);
        /// <summary>
        /// 心跳
        /// </summary>
        Queue<PduCommand> PduHeatBeat();


    }
}
