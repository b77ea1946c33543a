/*
 * Holds public fields only, with no behaviour. Besides the fields listed in the summary, pdu1
 * holds an AdventNet SnmpPDU and stays null until it is assigned.
 */
using System;

namespace quarania.solviza.common
{
    /// <summary>
    /// 历史参数采集结构体。
    /// 包含：要采集的设备地址、设备读共同体、采集完成后要将值填入的结构体、采集时间、已采集次数5个域。
    /// </summary>
    public class CollectVarSnmpVar
    {
        public String IPaddr;
        public String rocmty;
        public VarSnmpVar var;
        public double timespan1;
        public int doCounts;

        public adventnet.snmp.snmp2.SnmpPDU pdu1;
    }
}
