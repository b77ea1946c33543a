/*
 * Declares shared definitions for a device-management program: an enum of device tab pages, four
 * small interfaces, and trapData, which maps SNMP object identifiers to display data. trapData
 * holds OID strings under the enterprise arcs 5591 and 17409 as static fields. Its constructor
 * wraps most of those OIDs in CDataBasePropery.dranorixParmsTableRow entries and stores them in
 * the static paramNamesHash, keyed by the field's own name. Callers must construct a trapData
 * before reading paramNamesHash, because the table is created only there, and each further
 * construction replaces it with a freshly built one. The interfaces only declare methods and none
 * is implemented here.
 */
using System.Collections;

namespace quarania.solviza.common
{
    /// <summary>
    /// Tab-page indices for device groups. The first ten members carry explicit values 0 through 9,
    /// and the members after unknown carry none, so they count on from it.
    /// </summary>
    public enum DevGroupTabPage
    {
        NewTypeDev = 0, 
        OldTypeDev = 1, 
        topodUctrl = 2, 
        valtaria = 3, 
        wos3000SCTE = 4, 
        wos5000p = 5, 
        otecWOS = 6, 
        commonprty = 7, 
        ZALRALIA_MTRAN2000 = 8, 
        unknown = 9,
        /// <summary>
        /// ED takes 10 because it follows unknown = 9, and the rest count upward from there:
        /// HETRUNK is 11, Prevail_PageIndex 13 and wosOpTransmitter 20. Inserting or reordering a
        /// member shifts every later value, which changes any index that is stored or compared as a
        /// number.
        /// </summary>
        ED,
        HETRUNK,
        OTHER,
        Prevail_PageIndex,
        Wos3k_SCTE,
        Wos4000,
        Wos5k_SCTE,
        common,
        m_w4kr_backplane,
        opSwitch,
        wosOpTransmitter, 
    }

    /// <summary>
    /// Lets a node answer whether it is a group and whether it is a property. These are two
    /// separate queries, so nothing here ties one answer to the other.
    /// </summary>
    public interface InodeInterface
    {
        bool isGroup();
        bool isPropety();
    }

    /// <summary>
    /// Implemented by objects that can hand out their OprateAuth model.
    /// </summary>
    public interface NmsAuthItfc
    {
        OprateAuth getOpAuthModel();
    }

    /// <summary>
    /// Looks up a CDeviceParam by an integer tab index.
    /// </summary>
    public interface Dsnmp
    {
        CDeviceParam getPmWithTabIndex(int tabIndex);
    }

    /// <summary>
    /// Switches SMTP on or off through one boolean. The interface gives no way to read the setting
    /// back.
    /// </summary>
    public interface ISMTPEnable
    {
        void setSMTPEnable(bool isEnable);
    }

    /// <summary>
    /// The instance has no fields of its own, so constructing it serves only to fill the static
    /// lookup table. Most OIDs stay private, and callers reach them through that table.
    /// </summary>
    public class trapData
    {
        /// <summary>
        /// Each string is a dotted OID with a leading dot. The rows built in the constructor take
        /// these values when it runs, so editing an OID here changes the OID its row carries in
        /// every later rebuild.
        /// </summary>
        static string hePsOutputVoltage = ".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.2";
        static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";
        static string heOpRxInputPower = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.2";
        static string heOpRxOutputPower = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.4";
        static string heOpRxOutputRFLevel = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.33";
        static string heOpRxOutputRFLevelPrevail = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.101";
        static string heOpTxLaserTemp = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.2";
        static string heOpTxLaserBiasCurrent = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.3";
        static string heOpTxLaserOutputPower = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.4";
        static string heOpTxLaserTECCurrent = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.5";

        static string transfDCPowerVoltage = ".1.3.6.1.4.1.17409.1.250.2.17.1.2";
        static string OTECcommonDeviceInternalTemperature = ".1.3.6.1.4.1.17409.1.3.3.2.2.1.12";

        /// <summary>
        /// otdAGCControl and otdConfigurationRFAttenuation are public, so other classes can read
        /// the OID directly. Only the second also gets a row in paramNamesHash.
        /// </summary>
        public static string otdAGCControl = ".1.3.6.1.4.1.17409.1.6.3.1.12";
        static string otdDriveLevel = ".1.3.6.1.4.1.17409.1.6.3.1.4";
        static string otdConfigurationDriveLevel = ".1.3.6.1.4.1.17409.1.6.3.1.13";
        public static string otdConfigurationRFAttenuation = ".1.3.6.1.4.1.17409.1.6.3.1.14";

        static string otdLaserTemp = ".1.3.6.1.4.1.17409.1.6.3.1.8";
        static string otdLaserCurrent = ".1.3.6.1.4.1.17409.1.6.3.1.9";
        static string otdOpicalOutputPower = ".1.3.6.1.4.1.17409.1.6.3.1.10";
        static string otdTecCurrent = ".1.3.6.1.4.1.17409.1.6.3.1.11";
        static string otdDCPowerVoltage = ".1.3.6.1.4.1.17409.1.6.8.1.2";

        static string heOpAmpInputPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.2.1.2";
        static string heOpAmpLaserTemp = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2";
        static string heOpAmpLaserBiasCurrent = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3";
        static string heOpAmpLaserTECCurrent = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5";
        static string heOpAmpLaserOutputPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.4";
        static string heOpAmpLaserType = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.6";
        static string heOpAmpSetOpticalOutputPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.2";
        static string heOpAmpOutputPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.4";
        static string heOpAmpGainPerWavelength = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.3";
        static string heOpAmpOutputGainType = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.5";

        static string heOpTxInputRFPower = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.2";
        static string heOpTxInputModulatorBias = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.3";
        /// <summary>
        /// These three public OIDs get no row in paramNamesHash, so they are reachable only through
        /// the field.
        /// </summary>
        public static string heOpTxInputAGCMode = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.4";
        public static string heOpTxInputModulationMode = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.5";
        static string heOpRxOutputRFPadLevel = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.5";
        public static string heOpTxInputRFStatus = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.7";
        static string heOpTxInputRFPowerDbuv = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.101";
        static string heOpTxInputRFAGCOffset = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.102";
        static string heOpTxInputRFMGCAtt = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.103";
        static string heOpTxInputOptPower = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.104";
        static string heOpTxLaserOutputPowerAfterAtt = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.103";
        static string heOpSwitchInputOpticalLevel = ".1.3.6.1.4.1.5591.1.11.1.4.1.1.2.1.2";
        static string heRFSwitchInputRFLevel = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.2";
        static string heRFAmpOutputLevel = ".1.3.6.1.4.1.5591.1.11.4.1.1.1.2.1.3";

        /// <summary>
        /// The two A5KED OIDs are shorter than the rest and sit directly under the 17409 arc's 1.11
        /// branch.
        /// </summary>
        static string A5KEDInputPower = ".1.3.6.1.4.1.17409.1.11.3";
        static string A5KEDOutputPower = ".1.3.6.1.4.1.17409.1.11.2";

        /// <summary>
        /// Static and public, so it is shared by all instances and can be reassigned by any code.
        /// It stays null until the first trapData is constructed. Each construction assigns a new
        /// Hashtable, so a reference taken earlier keeps the old table. Values come back as object
        /// and must be cast to dranorixParmsTableRow.
        /// </summary>
        public static Hashtable paramNamesHash;
        /// <summary>
        /// Builds the table in a fixed sequence for each entry: construct a row, optionally set its
        /// offset, then Add it. Hashtable.Add throws ArgumentException when the key is already
        /// present, so a new row needs a key not used below. The 39 keys here are all distinct.
        /// </summary>
        public trapData()
        {
            paramNamesHash = new Hashtable();
            // The first row uses the three-argument form: a label, the OID and a paramInfor. Other
            // rows pass an extra leading name. Every paramInfor here starts with true, then gives
            // a number, a format text of F1 or F0, and a unit string.
            CDataBasePropery.dranorixParmsTableRow row = new CDataBasePropery.dranorixParmsTableRow("模块温度", heCommonTemperature, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            paramNamesHash.Add("heCommonTemperature", row);

            // This four-argument form passes the key name first and the label second. Its label is
            // the same as the one on transfDCPowerVoltage, so those two rows differ only by key
            // and OID.
            row = new CDataBasePropery.dranorixParmsTableRow("hePsOutputVoltage", "输出电压", hePsOutputVoltage, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            paramNamesHash.Add("hePsOutputVoltage", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpRxInputPower", "光接收机输入光功率", heOpRxInputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("heOpRxInputPower", row);

            // This uses the three-argument form with a Chinese label. Some rows further down use
            // the same form but pass the key name as the label.
            row = new CDataBasePropery.dranorixParmsTableRow("光接收机RF输出电平", heOpRxOutputRFLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            paramNamesHash.Add("heOpRxOutputRFLevel", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpRxOutputPower", "RF输出电平", heOpRxOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            // The offset is set before Add, so the stored entry holds the value whether the row
            // type is a class or a struct. The value 1087 is also set on heOpTxInputRFPower and
            // otdDriveLevel, and 600 on heRFSwitchInputRFLevel and heRFAmpOutputLevel. Other rows
            // keep whatever the constructor sets, including the dBuV rows heOpRxOutputRFLevel and
            // heOpRxOutputRFLevelPrevail.
            row.offset = 1087;
            paramNamesHash.Add("heOpRxOutputPower", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserTemp", "光发射机激光器温度", heOpTxLaserTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            paramNamesHash.Add("heOpTxLaserTemp", row);

            // The numeric argument is 0.1 on most rows. It is 1 on the four he bias and TEC
            // current rows, heOpTxInputModulatorBias, OTECcommonDeviceInternalTemperature and
            // otdDriveLevel.
            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserBiasCurrent", "光发射机偏置电流", heOpTxLaserBiasCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            paramNamesHash.Add("heOpTxLaserBiasCurrent", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserOutputPower", "光发射机输出功率", heOpTxLaserOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("heOpTxLaserOutputPower", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserTECCurrent", "光发射机制冷电流", heOpTxLaserTECCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            paramNamesHash.Add("heOpTxLaserTECCurrent", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpAmpInputPower", "EDFA输入光功率", heOpAmpInputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("heOpAmpInputPower", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpAmpLaserTemp", "EDFA激光器温度", heOpAmpLaserTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            paramNamesHash.Add("heOpAmpLaserTemp", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpAmpLaserBiasCurrent", "EDFA偏置电流", heOpAmpLaserBiasCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            paramNamesHash.Add("heOpAmpLaserBiasCurrent", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpAmpLaserTECCurrent", "EDFA制冷电流", heOpAmpLaserTECCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            paramNamesHash.Add("heOpAmpLaserTECCurrent", row);

            row = new CDataBasePropery.dranorixParmsTableRow("EDFA输出功率设置", heOpAmpSetOpticalOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("heOpAmpSetOpticalOutputPower", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpAmpOutputPower", "EDFA输出光功率", heOpAmpOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("heOpAmpOutputPower", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxInputRFPower", "RF输入电平", heOpTxInputRFPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            row.offset = 1087;
            paramNamesHash.Add("heOpTxInputRFPower", row);

            // This label is the same as the one on heOpTxLaserBiasCurrent and otdLaserCurrent, so
            // three rows show the same text for different OIDs.
            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxInputModulatorBias", "光发射机偏置电流", heOpTxInputModulatorBias, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            paramNamesHash.Add("heOpTxInputModulatorBias", row);

            // The rows from here through heOpTxInputRFMGCAtt, plus heOpRxOutputRFLevelPrevail and
            // the two otdConfiguration rows, pass the key name itself as the label.
            row = new CDataBasePropery.dranorixParmsTableRow("heOpRxOutputRFPadLevel", heOpRxOutputRFPadLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("heOpRxOutputRFPadLevel", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxInputRFPowerDbuv", heOpTxInputRFPowerDbuv, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("heOpTxInputRFPowerDbuv", row);
            // F0 appears only here, on heOpTxInputRFMGCAtt and on otdTecCurrent. Every other row
            // uses F1.
            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxInputRFAGCOffset", heOpTxInputRFAGCOffset, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            paramNamesHash.Add("heOpTxInputRFAGCOffset", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxInputRFMGCAtt", heOpTxInputRFMGCAtt, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            paramNamesHash.Add("heOpTxInputRFMGCAtt", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxInputOptPower", "插播输入光功率", heOpTxInputOptPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("heOpTxInputOptPower", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpTxLaserOutputPowerAfterAtt", "衰减后光功率", heOpTxLaserOutputPowerAfterAtt, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("heOpTxLaserOutputPowerAfterAtt", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpRxOutputRFLevelPrevail", heOpRxOutputRFLevelPrevail, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            paramNamesHash.Add("heOpRxOutputRFLevelPrevail", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heOpSwitchInputOpticalLevel", "光切换开关输入光功率", heOpSwitchInputOpticalLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            paramNamesHash.Add("heOpSwitchInputOpticalLevel", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heRFSwitchInputRFLevel", "射频开关输入电平", heRFSwitchInputRFLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            row.offset = 600;
            paramNamesHash.Add("heRFSwitchInputRFLevel", row);

            row = new CDataBasePropery.dranorixParmsTableRow("heRFAmpOutputLevel", "前置放大器输出电平", heRFAmpOutputLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            row.offset = 600;
            paramNamesHash.Add("heRFAmpOutputLevel", row);

            row = new CDataBasePropery.dranorixParmsTableRow("transfDCPowerVoltage", "输出电压", transfDCPowerVoltage, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            paramNamesHash.Add("transfDCPowerVoltage", row);

            // This temperature row passes 1 as its numeric argument, while the other temperature
            // rows pass 0.1.
            row = new CDataBasePropery.dranorixParmsTableRow("OTECcommonDeviceInternalTemperature", "otec光平台机内温度", OTECcommonDeviceInternalTemperature, new CDataBasePropery.paramInfor(true, 1, "F1", "℃"));
            paramNamesHash.Add("OTECcommonDeviceInternalTemperature", row);

            row = new CDataBasePropery.dranorixParmsTableRow("otdDCPowerVoltage", "光反射模块电压", otdDCPowerVoltage, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            paramNamesHash.Add("otdDCPowerVoltage", row);

            row = new CDataBasePropery.dranorixParmsTableRow("otdLaserTemp", "光发射机激光器温度", otdLaserTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            paramNamesHash.Add("otdLaserTemp", row);

            row = new CDataBasePropery.dranorixParmsTableRow("otdLaserCurrent", "光发射机偏置电流", otdLaserCurrent, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mA"));
            paramNamesHash.Add("otdLaserCurrent", row);

            // This row and the two A5KED rows give mW, while the he optical power rows give dBm.
            row = new CDataBasePropery.dranorixParmsTableRow("otdOpicalOutputPower", "光发射机输出功率", otdOpicalOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mW"));
            paramNamesHash.Add("otdOpicalOutputPower", row);

            // This is the only row whose numeric argument is 10.
            row = new CDataBasePropery.dranorixParmsTableRow("otdTecCurrent", "光发射机制冷电流", otdTecCurrent, new CDataBasePropery.paramInfor(true, 10, "F0", "mA"));
            paramNamesHash.Add("otdTecCurrent", row);

            row = new CDataBasePropery.dranorixParmsTableRow("otdDriveLevel", "光模块激励电平", otdDriveLevel, new CDataBasePropery.paramInfor(true, 1, "F1", "dBuV"));
            row.offset = 1087;
            paramNamesHash.Add("otdDriveLevel", row);

            // Like heOpRxOutputRFPadLevel and the heOpTxInputRF rows, both otdConfiguration rows
            // use the unit dB rather than dBuV or dBm.
            row = new CDataBasePropery.dranorixParmsTableRow("otdConfigurationDriveLevel", otdConfigurationDriveLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("otdConfigurationDriveLevel", row);

            row = new CDataBasePropery.dranorixParmsTableRow("otdConfigurationRFAttenuation", otdConfigurationRFAttenuation, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            paramNamesHash.Add("otdConfigurationRFAttenuation", row);

            row = new CDataBasePropery.dranorixParmsTableRow("A5KEDInputPower", "A5KED输入光功率", A5KEDInputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mW"));
            paramNamesHash.Add("A5KEDInputPower", row);

            row = new CDataBasePropery.dranorixParmsTableRow("A5KEDOutputPower", "A5KED输出光功率", A5KEDOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mW"));
            // This is the last insert, so the finished table holds 39 entries. A new row appears
            // in each rebuilt table only if it is added before this constructor ends.
            paramNamesHash.Add("A5KEDOutputPower", row);
        }

    }
}
