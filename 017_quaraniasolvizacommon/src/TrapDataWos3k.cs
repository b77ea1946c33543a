/*
 * Builds a lookup from parameter keys to ParmsBean entries. Each entry is built from the key, a
 * Chinese label, an identifier string taken from the private fields below and a paramInfor value.
 * Constructing an instance fills the shared static paramNamesHash, so the table exists only after
 * the first construction and is replaced by each later one; code holding an earlier reference
 * keeps the earlier table. The identifier fields are static with initializers, which run before
 * any constructor body, so they are already set when read.
 */
using System;
using System.Collections;

namespace quarania.solviza.common
{
    /// <summary>
    /// 保存从Trap数据包中解析出的Trap参数
    /// </summary>
    public class TrapDataWos3k
    {
        /// <summary>
        /// Null until the first instance is built. Keyed by the same text passed as the first
        /// ParmsBean argument, for example "dblRecvARecvPower".
        /// </summary>
        static public Hashtable paramNamesHash;

        public TrapDataWos3k()
        {
            // A fresh table on each construction means the eleven Add calls never meet a key
            // already present; adding one key twice to the same table would make Hashtable.Add
            // throw.
            paramNamesHash = new Hashtable();
            // Every entry follows one pattern: a key, a label, the field of the same name and a
            // paramInfor. A new parameter needs a matching field and a key not used by any other
            // entry.
            quarania.solviza.common.CDataBasePropery.ParmsBean lpb = new CDataBasePropery.ParmsBean("dblRecvOutRFLevel", "RF输出电平", TrapDataWos3k.dblRecvOutRFLevel, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBuV"));
            paramNamesHash.Add("dblRecvOutRFLevel", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvOutRFLevelAlarmHi", "RF输出电平HI门限", TrapDataWos3k.dblRecvOutRFLevelAlarmHi, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBuV"));
            paramNamesHash.Add("dblRecvOutRFLevelAlarmHi", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvOutRFLevelAlarmLo", "RF输出电平LO门限", TrapDataWos3k.dblRecvOutRFLevelAlarmLo, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBuV"));
            paramNamesHash.Add("dblRecvOutRFLevelAlarmLo", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvARecvPower", "光接收机A路输入光功率", TrapDataWos3k.dblRecvARecvPower, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBm"));
            paramNamesHash.Add("dblRecvARecvPower", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvARecvPowerAlarmHi", "光接收机A路输入光功率HI门限", TrapDataWos3k.dblRecvARecvPowerAlarmHi, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBm"));
            paramNamesHash.Add("dblRecvARecvPowerAlarmHi", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvARecvPowerAlarmLo", "光接收机A路输入光功率LO门限", TrapDataWos3k.dblRecvARecvPowerAlarmLo, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBm"));
            paramNamesHash.Add("dblRecvARecvPowerAlarmLo", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvBRecvPower", "光接收机B路输入光功率", TrapDataWos3k.dblRecvBRecvPower, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBm"));
            paramNamesHash.Add("dblRecvBRecvPower", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvBRecvPowerAlarmHi", "光接收机B路输入光功率HI门限", TrapDataWos3k.dblRecvBRecvPowerAlarmHi, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBm"));
            paramNamesHash.Add("dblRecvBRecvPowerAlarmHi", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvBRecvPowerAlarmLo", "光接收机B路输入光功率LO门限", TrapDataWos3k.dblRecvBRecvPowerAlarmLo, new CDataBasePropery.paramInfor(true, 0.1F, "F1", "dBm"));
            paramNamesHash.Add("dblRecvBRecvPowerAlarmLo", lpb);
            // The two AGC entries pass 1.0F where the others pass 0.1F; their remaining paramInfor
            // arguments match the rest.
            lpb = new CDataBasePropery.ParmsBean("dblRecvAOptAGCValidPower", "A路AGC起控光功率", TrapDataWos3k.dblRecvAOptAGCValidPower, new CDataBasePropery.paramInfor(true, 1.0F, "F1", "dBm"));
            paramNamesHash.Add("dblRecvAOptAGCValidPower", lpb);
            lpb = new CDataBasePropery.ParmsBean("dblRecvBOptAGCValidPower", "B路AGC起控光功率", TrapDataWos3k.dblRecvBOptAGCValidPower, new CDataBasePropery.paramInfor(true, 1.0F, "F1", "dBm"));
            paramNamesHash.Add("dblRecvBOptAGCValidPower", lpb);
        }
        /// <summary>
        /// Only this field is readonly; the others can be reassigned, and the constructor reads
        /// whatever they hold at that moment.
        /// </summary>
        private static readonly String dblRecvOutRFLevel = ".1.3.6.1.4.1.2000.1.3000.1.10.1.8";
        private static String dblRecvOutRFLevelAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.9";
        private static String dblRecvOutRFLevelAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.10";
        private static String dblRecvARecvPower = ".1.3.6.1.4.1.2000.1.3000.1.10.1.2";
        private static String dblRecvARecvPowerAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.3";
        private static String dblRecvARecvPowerAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.4";
        private static String dblRecvBRecvPower = ".1.3.6.1.4.1.2000.1.3000.1.10.1.5";
        private static String dblRecvBRecvPowerAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.6";
        private static String dblRecvBRecvPowerAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.7";
        private static String dblRecvAOptAGCValidPower = ".1.3.6.1.4.1.2000.1.3000.1.10.1.11";
        private static String dblRecvBOptAGCValidPower = ".1.3.6.1.4.1.2000.1.3000.1.10.1.17";
    }
}
