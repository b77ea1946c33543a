/*
 * Builds a lookup of SNMP parameter descriptors for trap data. Each private static field holds an
 * OID string, and the constructor wraps each one in a ParmsBean. It stores each bean in the public
 * static paramNamesHash under a key spelled like the field name. Entries built with a paramInfor
 * carry a factor, a format string and a unit; the others carry only a name and an OID. Because the
 * table is static but rebuilt per instance, its labels follow the isEn flag of the instance built
 * last.
 */
using System;
using System.Collections;

namespace quarania.solviza.common
{
    public class TrapDataSingle
    {
        /// <summary>
        /// Only the constructor below reads these OID strings. The table keys are separate string
        /// literals, so renaming a field doesn't change its key, and renaming a key doesn't touch
        /// the OID.
        /// </summary>
        private static string LevelOid = ".1.3.6.1.4.1.17409.1.9.5.1.1";
        private static string AGCGoOid = ".1.3.6.1.4.1.17409.1.9.5.1.2";
        private static string AGCEnalbeOid = ".1.3.6.1.4.1.17409.1.9.5.1.3";
        private static string MGCOid = ".1.3.6.1.4.1.17409.1.9.5.1.4";
        private static string MINOTOPumpIndex = ".1.3.6.1.4.1.17409.1.11.4.1.1";
        private static string MINOTOPumpBIAS = ".1.3.6.1.4.1.17409.1.11.4.1.2";
        private static string MINOTOPumpTEC = ".1.3.6.1.4.1.17409.1.11.4.1.3";
        private static string MINOTOPumpTemp = ".1.3.6.1.4.1.17409.1.11.4.1.4";

        private static string insertOutputPower = ".1.3.6.1.4.1.17409.1.6.3.1.16";                //插入光输出功率
        private static string majorOutputPower = ".1.3.6.1.4.1.17409.1.6.3.1.17";                  //主通路光输出功率
        private static string insertAGCOid = ".1.3.6.1.4.1.17409.1.6.3.1.18";                  //插入光AGC控制增益(Gain)
        private static string powerRateOid = ".1.3.6.1.4.1.17409.1.6.3.1.19";                  //总光输出功率
        private static string agcModeOid = ".1.3.6.1.4.1.17409.1.6.3.1.20";                //光AGC主备通路控制

        private static string dorRFOutSlopeControl = ".1.3.6.1.4.1.17409.1.10001.9.1.1.1";        //斜率控制,主通路
        private static string fnAGCGOvalue = ".1.3.6.1.4.1.17409.1.10001.9.3";                    //光输入门限
        private static string fnChanelNum = ".1.3.6.1.4.1.17409.1.10001.9.2";                    //输入通道检测

        /// <summary>
        /// Holds the same OID text as LevelOid. Both entries coexist because the table is keyed by
        /// name, but a search of the beans by OID finds two matches.
        /// </summary>
        private static string lytbdorOutputIndex = ".1.3.6.1.4.1.17409.1.9.5.1.1";                //光切换主备输出通路控制

        private static string commonAgenttrapstatus = ".1.3.6.1.4.1.17409.1.3.3.1.7.1.4";    //通用代理trap信息的状态字段

        private static string opSwPortIn1Pwr = ".1.3.6.1.4.1.48000.100.2202.2.1.4";//暂定作为光切换开关主路的输入光功率
        private static string opSwPortIn2Pwr = ".1.3.6.1.4.1.48000.100.2202.2.1.5";//暂定作为光切换开关备路的输入光功率
        private static string opSwPortOutPwr = ".1.3.6.1.4.1.48000.100.2202.2.1.6";//暂定作为光切换开关输出光功率
        private static string opSwDCPowerVoltage = ".1.3.6.1.4.1.48000.100.2202.5.1.2";//LY光开关输出电压

        /// <summary>
        /// Replaces paramNamesHash with a new Hashtable on every call, so a reference saved from an
        /// earlier call still points at the old table. Only the first four entries change with
        /// isEn: true gives English labels such as "Output Level", and false gives the Chinese
        /// ones.
        /// </summary>
        public TrapDataSingle(bool isEn)
        {
            paramNamesHash = new Hashtable();

            // This four-argument form pairs the OID with a paramInfor. Format F1 keeps one decimal
            // in .NET numeric formatting, so 12.34 renders as "12.3".
            CDataBasePropery.ParmsBean paramBean = new CDataBasePropery.ParmsBean(isEn ? "Output Level" : "输出电平", String.Empty, LevelOid, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));//OpticalOutput
            // Hashtable.Add throws ArgumentException for a key already present. The 22 keys here
            // are all distinct, so any new entry needs a fresh key.
            paramNamesHash.Add("LevelOid", paramBean);


            paramBean = new CDataBasePropery.ParmsBean(isEn ? "AGC valid power" : "AGC起控值", String.Empty, AGCGoOid, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));//控制范围
            paramNamesHash.Add("AGCGoOid", paramBean);

            paramBean = new CDataBasePropery.ParmsBean(isEn ? "AGC Enable" : "AGC控制使能", AGCEnalbeOid);
            paramNamesHash.Add("AGCEnalbeOid", paramBean);

            paramBean = new CDataBasePropery.ParmsBean(isEn ? "MGC" : "MGC衰减量", String.Empty, MGCOid, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("MGCOid", paramBean);

            // Every remaining entry uses its key as its label, whatever isEn is.
            paramBean = new CDataBasePropery.ParmsBean("MINOTOPumpIndex", MINOTOPumpIndex);
            paramNamesHash.Add("MINOTOPumpIndex", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("MINOTOPumpBIAS", String.Empty, MINOTOPumpBIAS, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            paramNamesHash.Add("MINOTOPumpBIAS", paramBean);

            // F2 keeps two decimals, so 1.236 shows as "1.24". This is the only entry with a 0.01f
            // factor.
            paramBean = new CDataBasePropery.ParmsBean("MINOTOPumpTEC", String.Empty, MINOTOPumpTEC, new CDataBasePropery.paramInfor(true, 0.01f, "F2", "A"));
            paramNamesHash.Add("MINOTOPumpTEC", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("MINOTOPumpTemp", String.Empty, MINOTOPumpTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            paramNamesHash.Add("MINOTOPumpTemp", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("insertOutputPower", String.Empty, insertOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("insertOutputPower", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("majorOutputPower", String.Empty, majorOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("majorOutputPower", paramBean);

            // These two entries use F0, so 12.6 is shown as "13" with no decimal.
            paramBean = new CDataBasePropery.ParmsBean("insertAGCOid", String.Empty, insertAGCOid, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            paramNamesHash.Add("insertAGCOid", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("powerRateOid", String.Empty, powerRateOid, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            paramNamesHash.Add("powerRateOid", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("agcModeOid", agcModeOid);
            paramNamesHash.Add("agcModeOid", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("dorRFOutSlopeControl", String.Empty, dorRFOutSlopeControl, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("dorRFOutSlopeControl", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("fnAGCGOvalue", String.Empty, fnAGCGOvalue, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("fnAGCGOvalue", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("fnChanelNum", fnChanelNum);
            paramNamesHash.Add("fnChanelNum", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("lytbdorOutputIndex", lytbdorOutputIndex);
            paramNamesHash.Add("lytbdorOutputIndex", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("commonAgenttrapstatus", commonAgenttrapstatus);
            paramNamesHash.Add("commonAgenttrapstatus", paramBean);

            // The four opSw entries pass a Chinese description as the second argument, where the
            // other four-argument entries pass String.Empty.
            paramBean = new CDataBasePropery.ParmsBean("opSwPortIn1Pwr", "光切换开关主路的输入光功率", opSwPortIn1Pwr, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("opSwPortIn1Pwr", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("opSwPortIn2Pwr", "光切换开关备路的输入光功率", opSwPortIn2Pwr, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("opSwPortIn2Pwr", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("opSwPortOutPwr", "光切换开关输出光功率", opSwPortOutPwr, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("opSwPortOutPwr", paramBean);

            paramBean = new CDataBasePropery.ParmsBean("opSwDCPowerVoltage", "LY光开关输出电压", opSwDCPowerVoltage, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            paramNamesHash.Add("opSwDCPowerVoltage", paramBean);
        }

        /// <summary>
        /// Public and writable by any code. It stays null until the first TrapDataSingle is
        /// constructed, so code that reads it earlier gets null rather than an empty table.
        /// </summary>
        public static Hashtable paramNamesHash;
    }
}
