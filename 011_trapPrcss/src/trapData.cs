/*
 * Builds two lookup tables of display metadata for device parameters, keyed by parameter name, one
 * for each MIB tree held by MibProcess. Each entry is a ParmsBean carrying the name, a display
 * label, the dotted OID text and a paramInfor with a numeric factor, a .NET format string and a
 * unit. initData resolves the first twenty OIDs by name through the given tree, so they can differ
 * between the two tables, and then adds twelve entries whose OIDs are fixed strings in this class
 * and identical in both tables. The constructor stores both results in static fields, replacing
 * whatever an earlier construction put there.
 */
using System.Collections;
using adventnet.snmp.mibs;
using static quarania.solviza.common.CDataBasePropery;
using quarania.solviza.trap;

namespace trapPrcss
{
    /// <summary>
    /// Reading paramNamesHash or acentparamNamesHash before any trapData is constructed gives null,
    /// since only the constructor assigns them.
    /// </summary>
    public class trapData
    {
        /// <summary>
        /// Fixed OID strings that initData uses directly instead of resolving them by name through
        /// a MIB tree.
        /// </summary>
        static string transfDCPowerVoltage = ".1.3.6.1.4.1.17409.1.250.2.17.1.2";
//tranv 设备
        static string OTECcommonDeviceInternalTemperature = ".1.3.6.1.4.1.17409.1.3.3.2.2.1.12";
//otec 设备 光平台管理设置机内温度。单板，部独立的设备。
        public static string otdAGCControl = ".1.3.6.1.4.1.17409.1.6.3.1.12";
        static string otdDriveLevel = ".1.3.6.1.4.1.17409.1.6.3.1.4";
        static string otdConfigurationDriveLevel = ".1.3.6.1.4.1.17409.1.6.3.1.13";
        public static string otdConfigurationRFAttenuation = ".1.3.6.1.4.1.17409.1.6.3.1.14";
        static string otdLaserTemp = ".1.3.6.1.4.1.17409.1.6.3.1.8";
        static string otdLaserCurrent = ".1.3.6.1.4.1.17409.1.6.3.1.9";
        static string otdOpicalOutputPower = ".1.3.6.1.4.1.17409.1.6.3.1.10";
        static string otdTecCurrent = ".1.3.6.1.4.1.17409.1.6.3.1.11";
        static string otdDCPowerVoltage = ".1.3.6.1.4.1.17409.1.6.8.1.2";
        static string A5KEDInputPower = ".1.3.6.1.4.1.17409.1.11.3";
        static string A5KEDOutputPower = ".1.3.6.1.4.1.17409.1.11.2";
        /// <summary>
        /// Built from MibProcess.MibOperObj; acentparamNamesHash below is built the same way from
        /// MibProcess.ascentMibOperObj.
        /// </summary>
        public static Hashtable paramNamesHash;
        public static Hashtable acentparamNamesHash;
        public trapData()
        {
            // Each initData call returns a new Hashtable, so constructing trapData again swaps in
            // fresh tables rather than adding to the old ones.
            paramNamesHash = initData(MibProcess.MibOperObj);
            acentparamNamesHash = initData(MibProcess.ascentMibOperObj);
        }
        /// <summary>
        /// Returns a new table of 32 entries whose keys are the same strings passed as each
        /// ParmsBean's first argument. Hashtable.Add throws ArgumentException on a repeated key, so
        /// every name added here must be distinct.
        /// </summary>
        public Hashtable initData(MibOperations mibTree)
        {
            ParmsBean pb;
            Hashtable tmp = new Hashtable();
            // strvar is the tree's OID for the named object in its dotted text form; the same name
            // is then used as the table key.
            string strvar = mibTree.getSnmpOID("heCommonTemperature").ToString();
            // Most entries pass 0.1 as the factor with format F1, which renders one decimal place;
            // for example, 23.456 formats as 23.5.
            pb = new ParmsBean("heCommonTemperature", "模块温度", strvar, new paramInfor(true, (float)0.1, "F1", "℃"));
            tmp.Add("heCommonTemperature", pb);

            strvar = mibTree.getSnmpOID("hePsOutputVoltage").ToString();
            pb = new ParmsBean("hePsOutputVoltage", "输出电压", strvar, new paramInfor(true, (float)0.1, "F1", "V"));
            tmp.Add("hePsOutputVoltage", pb);
           
            strvar = mibTree.getSnmpOID("heOpRxInputPower").ToString();
            pb = new ParmsBean("heOpRxInputPower", "光接收机输入光功率", strvar, new paramInfor(true, (float)0.1, "F1", "dBm"));
            tmp.Add("heOpRxInputPower", pb);

            strvar = mibTree.getSnmpOID("heOpRxOutputPower").ToString();
            pb = new ParmsBean("heOpRxOutputPower", "RF输出电平", strvar, new paramInfor(true, (float)0.1, "F1", "dBuV"));
            // Three entries set offset to 1087 (heOpRxOutputPower, heOpTxInputRFPower,
            // otdDriveLevel) and two set it to 600 (heRFSwitchInputRFLevel, heRFAmpOutputLevel);
            // all the others keep ParmsBean's default.
            pb.offset = 1087;
            tmp.Add("heOpRxOutputPower", pb);

            strvar = mibTree.getSnmpOID("heOpTxLaserTemp").ToString();
            pb = new ParmsBean("heOpTxLaserTemp", "光发射机激光器温度", strvar, new paramInfor(true, (float)0.1, "F1", "℃"));
            tmp.Add("heOpTxLaserTemp", pb);

            strvar = mibTree.getSnmpOID("heOpTxLaserBiasCurrent").ToString();
            // The current entries resolved from the tree use factor 1 instead of 0.1 while still
            // formatting with one decimal.
            pb = new ParmsBean("heOpTxLaserBiasCurrent", "光发射机偏置电流", strvar, new paramInfor(true, 1, "F1", "mA"));
            tmp.Add("heOpTxLaserBiasCurrent", pb);

            strvar = mibTree.getSnmpOID("heOpTxLaserOutputPower").ToString();
            pb = new ParmsBean("heOpTxLaserOutputPower", "光发射机输出功率", strvar, new paramInfor(true, (float)0.1, "F1", "dBm"));
            tmp.Add("heOpTxLaserOutputPower", pb);

            strvar = mibTree.getSnmpOID("heOpTxLaserTECCurrent").ToString();
            pb = new ParmsBean("heOpTxLaserTECCurrent", "光发射机制冷电流", strvar, new paramInfor(true, 1, "F1", "mA"));
            tmp.Add("heOpTxLaserTECCurrent", pb);

            strvar = mibTree.getSnmpOID("heOpAmpInputPower").ToString();
            pb = new ParmsBean("heOpAmpInputPower", "EDFA输入光功率", strvar, new paramInfor(true, (float)0.1, "F1", "dBm"));
            tmp.Add("heOpAmpInputPower", pb);

            strvar = mibTree.getSnmpOID("heOpAmpLaserTemp").ToString();
            pb = new ParmsBean("heOpAmpLaserTemp", "EDFA激光器温度", strvar, new paramInfor(true, (float)0.1, "F1", "℃"));
            tmp.Add("heOpAmpLaserTemp", pb);

            strvar = mibTree.getSnmpOID("heOpAmpLaserBiasCurrent").ToString();
            pb = new ParmsBean("heOpAmpLaserBiasCurrent", "EDFA偏置电流", strvar, new paramInfor(true, 1, "F1", "mA"));
            tmp.Add("heOpAmpLaserBiasCurrent", pb);

            strvar = mibTree.getSnmpOID("heOpAmpLaserTECCurrent").ToString();
            pb = new ParmsBean("heOpAmpLaserTECCurrent", "EDFA制冷电流", strvar, new paramInfor(true, 1, "F1", "mA"));
            tmp.Add("heOpAmpLaserTECCurrent", pb);

            strvar = mibTree.getSnmpOID("heOpAmpOutputPower").ToString();
            pb = new ParmsBean("heOpAmpOutputPower", "EDFA输出光功率", strvar, new paramInfor(true, (float)0.1, "F1", "dBm"));
            tmp.Add("heOpAmpOutputPower", pb);

            strvar = mibTree.getSnmpOID("heOpTxInputRFPower").ToString();
            pb = new ParmsBean("heOpTxInputRFPower", "RF输入电平", strvar, new paramInfor(true, (float)0.1, "F1", "dBuV"));
            pb.offset = 1087;
            tmp.Add("heOpTxInputRFPower", pb);

            strvar = mibTree.getSnmpOID("heOpRxOutputRFPadLevel").ToString();
            // This entry and the two otdConfiguration entries pass an empty label.
            pb = new ParmsBean("heOpRxOutputRFPadLevel", string.Empty, strvar, new paramInfor(true, (float)0.1, "F1", "dB"));
            tmp.Add("heOpRxOutputRFPadLevel", pb);

            strvar = mibTree.getSnmpOID("heOpTxInputOptPower").ToString();
            pb = new ParmsBean("heOpTxInputOptPower", "插播输入光功率", strvar, new paramInfor(true, (float)0.1, "F1", "dBm"));
            tmp.Add("heOpTxInputOptPower", pb);

            strvar = mibTree.getSnmpOID("heOpTxLaserOutputPowerAfterAtt").ToString();
            pb = new ParmsBean("heOpTxLaserOutputPowerAfterAtt", "衰减后光功率", strvar, new paramInfor(true, (float)0.1, "F1", "dBm"));
            tmp.Add("heOpTxLaserOutputPowerAfterAtt", pb);

            strvar = mibTree.getSnmpOID("heOpSwitchInputOpticalLevel").ToString();
            pb = new ParmsBean("heOpSwitchInputOpticalLevel", "光切换开关输入光功率", strvar, new paramInfor(true, (float)0.1, "F1", "dBm"));
            tmp.Add("heOpSwitchInputOpticalLevel", pb);

            strvar = mibTree.getSnmpOID("heRFSwitchInputRFLevel").ToString();
            pb = new ParmsBean("heRFSwitchInputRFLevel", "射频开关输入电平", strvar, new paramInfor(true, (float)0.1, "F1", "dBuV"));
            pb.offset = 600;
            tmp.Add("heRFSwitchInputRFLevel", pb);

            strvar = mibTree.getSnmpOID("heRFAmpOutputLevel").ToString();
            pb = new ParmsBean("heRFAmpOutputLevel", "前置放大器输出电平", strvar, new paramInfor(true, (float)0.1, "F1", "dBuV"));
            pb.offset = 600;
            tmp.Add("heRFAmpOutputLevel", pb);

            // From here on the OIDs come from this class's static fields, not from mibTree, so
            // both tables receive identical OIDs for these twelve entries.
            pb = new ParmsBean("transfDCPowerVoltage", "输出电压", transfDCPowerVoltage, new paramInfor(true, (float)0.1, "F1", "V"));
            tmp.Add("transfDCPowerVoltage", pb);

            pb = new ParmsBean("OTECcommonDeviceInternalTemperature", "otec光平台机内温度", OTECcommonDeviceInternalTemperature, new paramInfor(true, (float)1, "F1", "℃"));
            tmp.Add("OTECcommonDeviceInternalTemperature", pb);

            pb = new ParmsBean("otdDCPowerVoltage", "光反射模块电压", otdDCPowerVoltage, new paramInfor(true, (float)0.1, "F1", "V"));
            tmp.Add("otdDCPowerVoltage", pb);

            pb = new ParmsBean("otdLaserTemp", "光发射机激光器温度", otdLaserTemp, new paramInfor(true, (float)0.1, "F1", "℃"));
            tmp.Add("otdLaserTemp", pb);

            pb = new ParmsBean("otdLaserCurrent", "光发射机偏置电流", otdLaserCurrent, new paramInfor(true, (float)0.1, "F1", "mA"));
            tmp.Add("otdLaserCurrent", pb);

            // Output power for this module and for A5KED is given in mW, unlike the dBm used by
            // the tree-resolved power entries.
            pb = new ParmsBean("otdOpicalOutputPower", "光发射机输出功率", otdOpicalOutputPower, new paramInfor(true, (float)0.1, "F1", "mW"));
            tmp.Add("otdOpicalOutputPower", pb);

            // The only entry with factor 10 and format F0, which renders no decimal places.
            pb = new ParmsBean("otdTecCurrent", "光发射机制冷电流", otdTecCurrent, new paramInfor(true, (float)10, "F0", "mA"));
            tmp.Add("otdTecCurrent", pb);

            // Drive level combines factor 1 with offset 1087.
            pb = new ParmsBean("otdDriveLevel", "光模块激励电平", otdDriveLevel, new paramInfor(true, (float)1, "F1", "dBuV"));
            pb.offset = 1087;
            tmp.Add("otdDriveLevel", pb);

            pb = new ParmsBean("otdConfigurationDriveLevel", string.Empty, otdConfigurationDriveLevel, new paramInfor(true, (float)0.1, "F1", "dB"));
            tmp.Add("otdConfigurationDriveLevel", pb);

            pb = new ParmsBean("otdConfigurationRFAttenuation", string.Empty, otdConfigurationRFAttenuation, new paramInfor(true, (float)0.1, "F1", "dB"));
            tmp.Add("otdConfigurationRFAttenuation", pb);

            pb = new ParmsBean("A5KEDInputPower", "A5KED输入光功率", A5KEDInputPower, new paramInfor(true, (float)0.1, "F1", "mW"));
            tmp.Add("A5KEDInputPower", pb);

            pb = new ParmsBean("A5KEDOutputPower", "A5KED输出光功率", A5KEDOutputPower, new paramInfor(true, (float)0.1, "F1", "mW"));
            tmp.Add("A5KEDOutputPower", pb);
            // The constructor assigns this table straight to a static field, so any later change
            // made through that field is seen process-wide.
            return tmp;
        }
    }
}
