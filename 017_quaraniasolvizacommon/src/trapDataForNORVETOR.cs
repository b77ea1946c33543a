/*
 * Builds a table of SNMP OIDs and display details for several device kinds. These are the optical
 * receiver, transmitter pump, amplifier, low-power transmitter, narrowband amplifier,
 * optical-electrical loop, broadcast switch trap status and optical switch. The constructor's isEn
 * flag chooses English or Chinese labels for the four receiver entries only, and all other entries
 * use their key name as label. Results go into the public static paramNamesHash, which each
 * construction replaces, so the last language chosen applies to every reader. Unlike trapData3000,
 * the class does not derive from CDataBasePropery but uses its nested ParmsBean and paramInfor
 * types.
 */
using System.Collections;

namespace quarania.solviza.common
{
    public class trapDataForNORVETOR
    {
        //光接收机类
        private static string LevelOid = ".1.3.6.1.4.1.17409.1.9.5.1.1";
        /// <summary>
        /// Receiver columns under the same 9.5.1 table as LevelOid: .2 is the AGC start value, .3
        /// AGC enable, and MGCOid below is .4.
        /// </summary>
        private static string AGCGoOid = ".1.3.6.1.4.1.17409.1.9.5.1.2";
        private static string AGCEnalbeOid = ".1.3.6.1.4.1.17409.1.9.5.1.3";
        //光接收机类提供了一个MGC衰减量(单位：0.1dB)字段，以衰减器为单位

        private static string MGCOid = ".1.3.6.1.4.1.17409.1.9.5.1.4";


        //光发射机
        private static string MINOTOPumpIndex = ".1.3.6.1.4.1.17409.1.11.4.1.1";
        /// <summary>
        /// Pump columns under 11.4.1 are .1 index, .2 bias, .3 TEC and .4 temperature; the index
        /// entry gets no paramInfor below.
        /// </summary>
        private static string MINOTOPumpBIAS = ".1.3.6.1.4.1.17409.1.11.4.1.2";
        private static string MINOTOPumpTEC = ".1.3.6.1.4.1.17409.1.11.4.1.3";
        private static string MINOTOPumpTemp = ".1.3.6.1.4.1.17409.1.11.4.1.4";

        //光放大器
        /// <summary>
        /// 插入光端的输出光功率
        /// </summary>
        private static string insertOutputPower = ".1.3.6.1.4.1.17409.1.6.3.1.16";

        /// <summary>
        /// 主干路的输出光功率
        /// </summary>
        private static string majorOutputPower = ".1.3.6.1.4.1.17409.1.6.3.1.17";

        /// <summary>
        /// 插入光端放大器的AGC
        /// </summary>
        private static string insertAGCOid = ".1.3.6.1.4.1.17409.1.6.3.1.18";
        /// <summary>
        /// 主干光通路放大器的分光比OID
        /// </summary>
        private static string powerRateOid = ".1.3.6.1.4.1.17409.1.6.3.1.19";
        /// <summary>
        /// 主干光通道放大器的AGC控制模式类型OID
        /// </summary>
        private static string agcModeOid = ".1.3.6.1.4.1.17409.1.6.3.1.20";

        //低功耗发射机
        private static string dorRFOutSlopeControl = ".1.3.6.1.4.1.17409.1.10001.9.1.1.1";

        //窄带放大器
        private static string fnAGCGOvalue = ".1.3.6.1.4.1.17409.1.10001.9.3";
        private static string fnChanelNum = ".1.3.6.1.4.1.17409.1.10001.9.2";
        
		//光电回路
		private static string lytbdorOutputIndex = ".1.3.6.1.4.1.17409.1.9.5.1.1";
		
		//广播开关的taptrp状态
        private static string commonAgenttrapstatus = ".1.3.6.1.4.1.17409.1.3.3.1.7.1.4";

        //光切换开关
        /// <summary>
        /// 光切换开关主路的输入光功率 
        /// </summary>
        private static string opSwPortIn1Pwr = ".1.3.6.1.4.1.48000.100.2202.2.1.4";
        /// <summary>
        /// 光切换开关备路的输入光功率
        /// </summary>
        private static string opSwPortIn2Pwr = ".1.3.6.1.4.1.48000.100.2202.2.1.5";
        /// <summary>
        /// 光切换开关输出光功率
        /// </summary>
        private static string opSwPortOutPwr = ".1.3.6.1.4.1.48000.100.2202.2.1.6";

        /// <summary>
        /// LY光开关输出电压
        /// </summary>
        private static string opSwDCPowerVoltage = ".1.3.6.1.4.1.48000.100.2202.5.1.2";

        /// <summary>
        /// Stays null until the first construction; after it, the table holds 22 entries keyed by
        /// the field names.
        /// </summary>
        public static Hashtable paramNamesHash;

        public trapDataForNORVETOR(bool isEn)
        {
            // Replaced on every call, so entries and labels from an earlier isEn choice are
            // dropped; Add would throw ArgumentException on a repeated key within one build.
            paramNamesHash = new Hashtable();
            // For the four receiver entries the label depends on isEn: with isEn true this one is
            // "Output Level" while its key stays "LevelOid". The second argument is string.Empty.
            CDataBasePropery.ParmsBean LevelOidPro = new CDataBasePropery.ParmsBean((isEn? "Output Level" :"输出电平"), string.Empty, LevelOid, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("LevelOid", LevelOidPro);

            // AGC start value and MGC pass 0.1 with "F1" and unit dB; MGC's 0.1 matches the 0.1 dB
            // unit noted at MGCOid.
            CDataBasePropery.ParmsBean AGCGoOidPro = new CDataBasePropery.ParmsBean((isEn ? "AGC valid power" : "AGC起控值"), string.Empty, AGCGoOid, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("AGCGoOid", AGCGoOidPro);

            // The two-argument ParmsBean takes only a name and an OID, so this enable entry
            // carries no paramInfor.
            CDataBasePropery.ParmsBean AGCEnalbeOidPro = new CDataBasePropery.ParmsBean((isEn ? "AGC Enable" : "AGC控制使能"), AGCEnalbeOid);
            paramNamesHash.Add("AGCEnalbeOid", AGCEnalbeOidPro);

            CDataBasePropery.ParmsBean MGCOidPro = new CDataBasePropery.ParmsBean((isEn ? "MGC" : "MGC衰减量"), string.Empty, MGCOid, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("MGCOid", MGCOidPro);


            // Pump entries use the key as label in English only, whatever isEn is.
            CDataBasePropery.ParmsBean MINOTOPumpIndexPro = new CDataBasePropery.ParmsBean("MINOTOPumpIndex", MINOTOPumpIndex);
            paramNamesHash.Add("MINOTOPumpIndex", MINOTOPumpIndexPro);

            CDataBasePropery.ParmsBean MINOTOPumpBIASPro = new CDataBasePropery.ParmsBean("MINOTOPumpBIAS", string.Empty, MINOTOPumpBIAS, new CDataBasePropery.paramInfor(true, 1f, "F1", "mA"));
            paramNamesHash.Add("MINOTOPumpBIAS", MINOTOPumpBIASPro);
            // TEC is the only entry with 0.01 and "F2" (two decimal places), in unit A; bias uses
            // 1 with mA and temperature 0.1 with ℃.
            CDataBasePropery.ParmsBean MINOTOPumpTECPro = new CDataBasePropery.ParmsBean("MINOTOPumpTEC", string.Empty, MINOTOPumpTEC, new CDataBasePropery.paramInfor(true, 0.01f, "F2", "A"));
            paramNamesHash.Add("MINOTOPumpTEC", MINOTOPumpTECPro);

            CDataBasePropery.ParmsBean MINOTOPumpTempPro = new CDataBasePropery.ParmsBean("MINOTOPumpTemp", string.Empty, MINOTOPumpTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            paramNamesHash.Add("MINOTOPumpTemp", MINOTOPumpTempPro);

            // Amplifier output powers use 0.1, "F1" and dBm.
            CDataBasePropery.ParmsBean insertOutputPowerPro = new CDataBasePropery.ParmsBean("insertOutputPower", string.Empty, insertOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("insertOutputPower", insertOutputPowerPro);
            CDataBasePropery.ParmsBean majorOutputPowerPro = new CDataBasePropery.ParmsBean("majorOutputPower", string.Empty, majorOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("majorOutputPower", majorOutputPowerPro);

            // These two pass "F0" (no decimal places) together with 0.1; agcModeOid after them has
            // no paramInfor.
            CDataBasePropery.ParmsBean insertAGCOidPro = new CDataBasePropery.ParmsBean("insertAGCOid", string.Empty, insertAGCOid, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            paramNamesHash.Add("insertAGCOid", insertAGCOidPro);
            CDataBasePropery.ParmsBean powerRateOidPro = new CDataBasePropery.ParmsBean("powerRateOid", string.Empty, powerRateOid, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            paramNamesHash.Add("powerRateOid", powerRateOidPro);
            CDataBasePropery.ParmsBean agcModeOidPro = new CDataBasePropery.ParmsBean("agcModeOid", agcModeOid);
            paramNamesHash.Add("agcModeOid", agcModeOidPro);

            // Slope control uses 0.1, "F1" and unit dB.
            CDataBasePropery.ParmsBean dorRFOutSlopeControlPro = new CDataBasePropery.ParmsBean("dorRFOutSlopeControl", string.Empty, dorRFOutSlopeControl, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("dorRFOutSlopeControl", dorRFOutSlopeControlPro);

            CDataBasePropery.ParmsBean fnAGCGOvaluePro = new CDataBasePropery.ParmsBean("fnAGCGOvalue", string.Empty, fnAGCGOvalue, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("fnAGCGOvalue", fnAGCGOvaluePro);
            // fnChanelNum, lytbdorOutputIndex and commonAgenttrapstatus use the two-argument
            // ParmsBean, so none of them carries a unit or format.
            CDataBasePropery.ParmsBean fnChanelNumPro = new CDataBasePropery.ParmsBean("fnChanelNum", fnChanelNum);
            paramNamesHash.Add("fnChanelNum", fnChanelNumPro);

            CDataBasePropery.ParmsBean lytbdorOutputIndexPro = new CDataBasePropery.ParmsBean("lytbdorOutputIndex", lytbdorOutputIndex);
            paramNamesHash.Add("lytbdorOutputIndex", lytbdorOutputIndexPro);
			
			
			//广播开关的taptrp状态
			CDataBasePropery.ParmsBean commonAgenttrapstatusPro = new CDataBasePropery.ParmsBean("commonAgenttrapstatus", commonAgenttrapstatus);
            paramNamesHash.Add("commonAgenttrapstatus", commonAgenttrapstatusPro);

            //以下是光切换开关的参数
            CDataBasePropery.ParmsBean opSwPortIn1PwrPro = new CDataBasePropery.ParmsBean("opSwPortIn1Pwr", "光切换开关主路的输入光功率", opSwPortIn1Pwr, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            // The four optical switch entries are the only ones here with a Chinese description as
            // second argument, and their OIDs lie under a different enterprise number from the
            // rest.
            paramNamesHash.Add("opSwPortIn1Pwr", opSwPortIn1PwrPro);

            CDataBasePropery.ParmsBean opSwPortIn2PwrPro = new CDataBasePropery.ParmsBean("opSwPortIn2Pwr", "光切换开关备路的输入光功率", opSwPortIn2Pwr, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("opSwPortIn2Pwr", opSwPortIn2PwrPro);

            CDataBasePropery.ParmsBean opSwPortOutPwrPro = new CDataBasePropery.ParmsBean("opSwPortOutPwr", "光切换开关输出光功率", opSwPortOutPwr, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("opSwPortOutPwr", opSwPortOutPwrPro);

            // The voltage entry uses 0.1 and "F1" with unit V.
            CDataBasePropery.ParmsBean opSwDCPowerVoltagePro = new CDataBasePropery.ParmsBean("opSwDCPowerVoltage", "LY光开关输出电压", opSwDCPowerVoltage, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            paramNamesHash.Add("opSwDCPowerVoltage", opSwDCPowerVoltagePro);
        }
    }
}
