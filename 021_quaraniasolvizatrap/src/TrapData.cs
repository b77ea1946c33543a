/*
 * Builds lookup tables that describe each monitored device parameter: its key, display label, OID
 * and formatting arguments. The constructor calls initData twice, once for each MIB tree held by
 * MibProcess, and stores the results in the static paramHash and acentParamHash. Every later
 * reader therefore shares whichever tables the most recent TrapData construction produced. The
 * first groups in initData resolve their OIDs by name through the supplied MibOperations. The
 * OTEC, otd and A5KED groups use the fixed OID strings declared at the top of the class, so those
 * entries come out the same in both tables.
 */
using System.Windows.Forms;
using System.Collections;

using adventnet.snmp.snmp2;
using adventnet.snmp.mibs;


using quarania.solviza.db;
using quarania.solviza.common;

namespace quarania.solviza.trap
{
    public  class TrapData
    {
        #region oid定义

        /// <summary>
        /// Fixed OIDs for the parameters that initData does not look up by name in the MIB tree;
        /// they are used unchanged whichever tree is passed in.
        /// </summary>
        private static string transfDCPowerVoltage = ".1.3.6.1.4.1.17409.1.250.2.17.1.2";
        private static string OTECcommonDeviceInternalTemperature = ".1.3.6.1.4.1.17409.1.3.3.2.2.1.12";

        private static string otdDriveLevel = ".1.3.6.1.4.1.17409.1.6.3.1.4";
        private static string otdConfigurationDriveLevel = ".1.3.6.1.4.1.17409.1.6.3.1.13";
        private static string otdConfigurationRFAttenuation = ".1.3.6.1.4.1.17409.1.6.3.1.14";
        
        private static string otdLaserTemp = ".1.3.6.1.4.1.17409.1.6.3.1.8";
        private static string otdLaserCurrent = ".1.3.6.1.4.1.17409.1.6.3.1.9";
        private static string otdOpicalOutputPower = ".1.3.6.1.4.1.17409.1.6.3.1.10";
        private static string otdTecCurrent = ".1.3.6.1.4.1.17409.1.6.3.1.11";
        
        private static string otdDCPowerVoltage = ".1.3.6.1.4.1.17409.1.6.8.1.2";

        private static string A5KEDInputPower = ".1.3.6.1.4.1.17409.1.11.3";
        private static string A5KEDOutputPower = ".1.3.6.1.4.1.17409.1.11.2";

        #endregion

        /// <summary>
        /// These tables stay null until a TrapData is created, and TrapServer.Callback passes
        /// paramHash to the v2 trap decoder. A TrapData must therefore exist before v2 traps or
        /// informs arrive.
        /// </summary>
        public static Hashtable paramHash;
        public static Hashtable acentParamHash;   

        #region init Parambale Data
        public TrapData()
        {
            // Because these static fields are assigned from an instance constructor, each new
            // TrapData replaces both tables for all readers. The two calls differ only in which
            // MIB tree resolves the named OIDs.
            paramHash = initData(MibProcess.MibOperObj);
            acentParamHash = initData(MibProcess.ascentMibOperObj);
        }

        /// <summary>
        /// Returns a fresh Hashtable on every call, so the two static tables never share a
        /// Hashtable instance. Hashtable.Add throws ArgumentException on a repeated key, so each
        /// nameEN added here must be unique; a new parameter with an existing nameEN makes the
        /// whole build fail.
        /// </summary>
        public Hashtable initData(MibOperations mibTree)
        {
            CDataBasePropery.ParmsBean parm;
            Hashtable param = new Hashtable();

            #region heCommonTemperature module
            // If getSnmpOID returned null, the ToString call would throw and no table would be
            // built, so every name used in these blocks must resolve in both MIB trees passed from
            // the constructor.
            string strheCommonTemperature = mibTree.getSnmpOID("heCommonTemperature").ToString();
            // The paramInfor arguments vary per entry: most entries use 0.1f with "F1", current
            // readings use 1, and the last argument is a unit string such as ℃, V or dBm.
            parm = new CDataBasePropery.ParmsBean("heCommonTemperature", "模块温度", strheCommonTemperature, new CDataBasePropery.paramInfor(true, 0.1f,"F1","℃"));
            param.Add(parm.nameEN, parm);

            string strhePsOutputVoltage = mibTree.getSnmpOID("hePsOutputVoltage").ToString();
            parm = new CDataBasePropery.ParmsBean("hePsOutputVoltage", "输出电压", strhePsOutputVoltage, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            param.Add(parm.nameEN, parm);

            string strhePsOutputCurrent = mibTree.getSnmpOID("hePsOutputCurrent").ToString();
            parm = new CDataBasePropery.ParmsBean("hePsOutputCurrent", "输出电流", strhePsOutputCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            param.Add(parm.nameEN, parm);
            #endregion

            #region OPTlaser
            string strheOpRxInputPower = mibTree.getSnmpOID("heOpRxInputPower").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpRxInputPower", "输入光功率", strheOpRxInputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            param.Add(parm.nameEN, parm);

            string strheOpRxOutputPower = mibTree.getSnmpOID("heOpRxOutputPower").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpRxOutputPower", "RF输出电平", strheOpRxOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            // Only a few entries set offset. heOpRxOutputPower, heOpTxInputRFPower and
            // otdDriveLevel use 1087, while heRFSwitchInputRFLevel and heRFAmpOutputLevel use 600;
            // every other bean keeps the offset its constructor gives it.
            parm.offset = 1087;  
            param.Add(parm.nameEN, parm);

            string strheOpTxLaserTemp = mibTree.getSnmpOID("heOpTxLaserTemp").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpTxLaserTemp", "激光器温度", strheOpTxLaserTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            param.Add(parm.nameEN, parm);

            string strheOpTxLaserBiasCurrent = mibTree.getSnmpOID("heOpTxLaserBiasCurrent").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpTxLaserBiasCurrent", "偏置电流", strheOpTxLaserBiasCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            param.Add(parm.nameEN, parm);

            string strheOpTxLaserOutputPower = mibTree.getSnmpOID("heOpTxLaserOutputPower").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpTxLaserOutputPower", "输出功率", strheOpTxLaserOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            param.Add(parm.nameEN, parm);

            string strheOpTxLaserTECCurrent = mibTree.getSnmpOID("heOpTxLaserTECCurrent").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpTxLaserTECCurrent", "制冷电流", strheOpTxLaserTECCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            param.Add(parm.nameEN, parm);

            //---------------for EDFA------------------
            string strheOpAmpInputPower = mibTree.getSnmpOID("heOpAmpInputPower").ToString();
            // The EDFA entries follow the same pattern under heOpAmp names, so they never collide
            // with the heOpTx laser keys above.
            parm = new CDataBasePropery.ParmsBean("heOpAmpInputPower", "EDFA输入光功率", strheOpAmpInputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            param.Add(parm.nameEN, parm);

            string strheOpAmpLaserTemp = mibTree.getSnmpOID("heOpAmpLaserTemp").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpAmpLaserTemp", "EDFA激光器温度", strheOpAmpLaserTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            param.Add(parm.nameEN, parm);

            string strheOpAmpLaserBiasCurrent = mibTree.getSnmpOID("heOpAmpLaserBiasCurrent").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpAmpLaserBiasCurrent", "EDFA偏置电流", strheOpAmpLaserBiasCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            param.Add(parm.nameEN, parm);

            string strheOpAmpLaserTECCurrent = mibTree.getSnmpOID("heOpAmpLaserTECCurrent").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpAmpLaserTECCurrent", "EDFA制冷电流", strheOpAmpLaserTECCurrent, new CDataBasePropery.paramInfor(true, 1, "F1", "mA"));
            param.Add(parm.nameEN, parm);

            string strheOpAmpOutputPower = mibTree.getSnmpOID("heOpAmpOutputPower").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpAmpOutputPower", "EDFA输出光功率", strheOpAmpOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            param.Add(parm.nameEN, parm);

            #endregion

            #region OPTTx

            string strheOpTxInputRFPower = mibTree.getSnmpOID("heOpTxInputRFPower").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpTxInputRFPower", "RF输入电平", strheOpTxInputRFPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            parm.offset = 1087;
            param.Add(parm.nameEN, parm);

            string strheOpRxOutputRFPadLevel = mibTree.getSnmpOID("heOpRxOutputRFPadLevel").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpRxOutputRFPadLevel", "",strheOpRxOutputRFPadLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            param.Add(parm.nameEN, parm);

            string strheOpTxInputOptPower = mibTree.getSnmpOID("heOpTxInputOptPower").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpTxInputOptPower", "插播输入光功率", strheOpTxInputOptPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            param.Add(parm.nameEN, parm);

            string strheOpTxLaserOutputPowerAfterAtt = mibTree.getSnmpOID("heOpTxLaserOutputPowerAfterAtt").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpTxLaserOutputPowerAfterAtt", "衰减后光功率", strheOpTxLaserOutputPowerAfterAtt, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            param.Add(parm.nameEN, parm);

            string strheOpSwitchInputOpticalLevel = mibTree.getSnmpOID("heOpSwitchInputOpticalLevel").ToString();
            parm = new CDataBasePropery.ParmsBean("heOpSwitchInputOpticalLevel", "光开关输入光功率", strheOpSwitchInputOpticalLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            param.Add(parm.nameEN, parm);

            string strheRFSwitchInputRFLevel = mibTree.getSnmpOID("heRFSwitchInputRFLevel").ToString();
            parm = new CDataBasePropery.ParmsBean("heRFSwitchInputRFLevel", "输入电平", strheRFSwitchInputRFLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            parm.offset = 600;
            param.Add(parm.nameEN, parm);

            string strheRFAmpOutputLevel = mibTree.getSnmpOID("heRFAmpOutputLevel").ToString();
            parm = new CDataBasePropery.ParmsBean("heRFAmpOutputLevel", "输出电平", strheRFAmpOutputLevel, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBuV"));
            parm.offset = 600;
            param.Add(parm.nameEN, parm);

            #endregion


            #region OTEC 光平台
            // From here on, the OID argument is one of the static strings rather than a MIB
            // lookup. These entries are added even if the tree lacks them, and they are identical
            // in paramHash and acentParamHash.
            parm = new CDataBasePropery.ParmsBean("transfDCPowerVoltage", "输出电压", transfDCPowerVoltage, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            param.Add(parm.nameEN, parm);

            parm = new CDataBasePropery.ParmsBean("OTECcommonDeviceInternalTemperature", "otec光平台机内温度", OTECcommonDeviceInternalTemperature, new CDataBasePropery.paramInfor(true,1, "F1", "℃"));
            param.Add(parm.nameEN, parm);

            #endregion

            #region otdFw1m
            parm = new CDataBasePropery.ParmsBean("otdDCPowerVoltage", "光反射模块电压", otdDCPowerVoltage, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            param.Add(parm.nameEN, parm);

            parm = new CDataBasePropery.ParmsBean("otdLaserTemp", "光发射机激光器温度", otdLaserTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃"));
            param.Add(parm.nameEN, parm);

            parm = new CDataBasePropery.ParmsBean("otdLaserCurrent", "光发射机偏置电流", otdLaserCurrent, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mA"));
            param.Add(parm.nameEN, parm);

            parm = new CDataBasePropery.ParmsBean("otdOpicalOutputPower", "光发射机输出功率", otdOpicalOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mW"));
            param.Add(parm.nameEN, parm);

            // otdTecCurrent is the only entry that uses 10 and "F0". The other current entries use
            // 1 and "F1", except otdLaserCurrent, which uses 0.1f.
            parm = new CDataBasePropery.ParmsBean("otdTecCurrent", "光发射机制冷电流", otdTecCurrent, new CDataBasePropery.paramInfor(true, 10,"F0","mA"));
            param.Add(parm.nameEN, parm);

            // otdDriveLevel pairs a second argument of 1 with offset 1087, while the other two
            // 1087 entries use 0.1f.
            parm = new CDataBasePropery.ParmsBean("otdDriveLevel", "光模块激励电平", otdDriveLevel, new CDataBasePropery.paramInfor(true, 1, "F1", "dBuV"));
            parm.offset = 1087;
            param.Add(parm.nameEN, parm);

            parm = new CDataBasePropery.ParmsBean("otdConfigurationDriveLevel", "", otdConfigurationDriveLevel, new CDataBasePropery.paramInfor(true, 0.1f,"F1","dB"));
            param.Add(parm.nameEN, parm);

            parm = new CDataBasePropery.ParmsBean("otdConfigurationRFAttenuation", "", otdConfigurationRFAttenuation, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            param.Add(parm.nameEN, parm);

            #endregion


            // The A5KED entries sit outside any region and use their static OIDs. Their unit is
            // mW, as with otdOpicalOutputPower, rather than the dBm used by the optical power
            // entries resolved from the MIB.
            parm = new CDataBasePropery.ParmsBean("A5KEDInputPower", "A5KED输入光功率", A5KEDInputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mW"));
            param.Add(parm.nameEN, parm);

            parm = new CDataBasePropery.ParmsBean("A5KEDOutputPower", "A5KED输出光功率", A5KEDOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mW"));
            param.Add(parm.nameEN, parm);


            // The caller receives the only reference to the new table; initData keeps none.
            return param;
        }
        #endregion

    }
}
