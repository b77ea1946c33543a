/*
 * Builds a lookup of eleven parameter descriptions, each pairing an internal name, a Chinese
 * display label, an SNMP OID, and a paramInfor built from true, a number, a format string and a
 * unit. The constructor fills the public static paramNamesHash, keyed by the same name that is
 * passed first to each ParmsBean. The table is static and is reassigned on each construction. As a
 * result, every instance shares it and the newest build replaces the previous one.
 */
using System.Collections;

namespace quarania.solviza.common
{
    public class trapData3000 : CDataBasePropery
    {
        /// <summary>
        /// All eleven OIDs sit in the 1.10.1 branch: columns 2 to 4 are the A path receive power
        /// with its high and low thresholds, 5 to 7 the same for B, 8 to 10 the RF output level
        /// with its thresholds, and 11 and 17 the A and B AGC valid power.
        /// </summary>
        private static readonly string dblRecvOutRFLevel = ".1.3.6.1.4.1.2000.1.3000.1.10.1.8";
        private static string dblRecvOutRFLevelAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.9";
        private static string dblRecvOutRFLevelAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.10";
        private static string dblRecvARecvPower = ".1.3.6.1.4.1.2000.1.3000.1.10.1.2";
        private static string dblRecvARecvPowerAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.3";
        private static string dblRecvARecvPowerAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.4";
        private static string dblRecvBRecvPower = ".1.3.6.1.4.1.2000.1.3000.1.10.1.5";
        private static string dblRecvBRecvPowerAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.6";
        private static string dblRecvBRecvPowerAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.7";
        private static string dblRecvAOptAGCValidPower = ".1.3.6.1.4.1.2000.1.3000.1.10.1.11";
        private static string dblRecvBOptAGCValidPower = ".1.3.6.1.4.1.2000.1.3000.1.10.1.17";

        /// <summary>
        /// Public and static, so readers use trapData3000.paramNamesHash directly; it stays null
        /// until the first instance is constructed.
        /// </summary>
        public static Hashtable paramNamesHash;

        public trapData3000()
        {
            // A new Hashtable every call, so Add never meets a key from an earlier construction; a
            // repeated key within this body would throw ArgumentException.
            paramNamesHash = new Hashtable();
            // The key and the ParmsBean name are the same string, so a bean found by key reports
            // that key as its name. The RF level entries pass 0.1 and format "F1" (one decimal
            // place) with unit dBuV.
            CDataBasePropery.ParmsBean recvOutRFLevel
                = new CDataBasePropery.ParmsBean("dblRecvOutRFLevel", "RF输出电平", dblRecvOutRFLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            paramNamesHash.Add("dblRecvOutRFLevel",recvOutRFLevel);

            CDataBasePropery.ParmsBean dblRecvOutRFLevelAlarmHi_
                = new CDataBasePropery.ParmsBean("dblRecvOutRFLevelAlarmHi", "RF输出电平HI门限", dblRecvOutRFLevelAlarmHi, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            paramNamesHash.Add("dblRecvOutRFLevelAlarmHi", dblRecvOutRFLevelAlarmHi_);

            CDataBasePropery.ParmsBean dblRecvOutRFLevelAlarmLo_
                = new CDataBasePropery.ParmsBean("dblRecvOutRFLevelAlarmLo", "RF输出电平LO门限", dblRecvOutRFLevelAlarmLo, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            paramNamesHash.Add("dblRecvOutRFLevelAlarmLo", dblRecvOutRFLevelAlarmLo_);

            // The A and B receive power entries and their thresholds use the same 0.1 and "F1" as
            // the RF level, but with unit dBm.
            CDataBasePropery.ParmsBean dblRecvARecvPower_
                = new CDataBasePropery.ParmsBean("dblRecvARecvPower", "光接收机A路输入光功率", dblRecvARecvPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("dblRecvARecvPower", dblRecvARecvPower_);

            CDataBasePropery.ParmsBean dblRecvARecvPowerAlarmHi_
                = new CDataBasePropery.ParmsBean("dblRecvARecvPowerAlarmHi", "光接收机A路输入光功率HI门限", dblRecvARecvPowerAlarmHi, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("dblRecvARecvPowerAlarmHi", dblRecvARecvPowerAlarmHi_);

            CDataBasePropery.ParmsBean dblRecvARecvPowerAlarmLo_
                = new CDataBasePropery.ParmsBean("dblRecvARecvPowerAlarmLo", "光接收机A路输入光功率LO门限", dblRecvARecvPowerAlarmLo, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("dblRecvARecvPowerAlarmLo", dblRecvARecvPowerAlarmLo_);

            CDataBasePropery.ParmsBean dblRecvBRecvPower_
                = new CDataBasePropery.ParmsBean("dblRecvBRecvPower", "光接收机B路输入光功率", dblRecvBRecvPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("dblRecvBRecvPower", dblRecvBRecvPower_);

            CDataBasePropery.ParmsBean dblRecvBRecvPowerAlarmHi_
                = new CDataBasePropery.ParmsBean("dblRecvBRecvPowerAlarmHi", "光接收机B路输入光功率HI门限", dblRecvBRecvPowerAlarmHi, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("dblRecvBRecvPowerAlarmHi", dblRecvBRecvPowerAlarmHi_);

            CDataBasePropery.ParmsBean dblRecvBRecvPowerAlarmLo_
                = new CDataBasePropery.ParmsBean("dblRecvBRecvPowerAlarmLo", "光接收机B路输入光功率LO门限", dblRecvBRecvPowerAlarmLo, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("dblRecvBRecvPowerAlarmLo", dblRecvBRecvPowerAlarmLo_);


            // Unlike the other nine entries, the two AGC valid power entries pass 1 instead of
            // 0.1, still with "F1".
            CDataBasePropery.ParmsBean dblRecvAOptAGCValidPower_
                = new CDataBasePropery.ParmsBean("dblRecvAOptAGCValidPower", "A路AGC起控光功率", dblRecvAOptAGCValidPower, new CDataBasePropery.paramInfor(true, 1f, "F1", "dBm"));
            paramNamesHash.Add("dblRecvAOptAGCValidPower", dblRecvAOptAGCValidPower_);

            CDataBasePropery.ParmsBean dblRecvBOptAGCValidPower_
                = new CDataBasePropery.ParmsBean("dblRecvBOptAGCValidPower", "B路AGC起控光功率", dblRecvBOptAGCValidPower, new CDataBasePropery.paramInfor(true, 1f, "F1", "dBm"));
            paramNamesHash.Add("dblRecvBOptAGCValidPower", dblRecvBOptAGCValidPower_);
        }
    }
}
