/*
 * Reads one optical transmitter module over SNMP and turns the replies into a DevParams snapshot
 * for the device view. The constructor resolves the module's OIDs and builds three variable sets:
 * a major-parameter PDU, an input-table list and an output-table list. getPmWithTabIndex maps a UI
 * tab to a ParamModel, and getPmWithModelNumber sends the requests. For MajorVars it sends one
 * major GET, then a two-step table read for the input list and again for the output list. Every
 * call, including ones that send nothing, stores the result in thisDev.Pm built from the fields
 * these reads last filled.
 */
using System;
using quarania.solviza.devBase;
using quarania.solviza.common;
using quarania.solviza.find;
using System.Collections.Generic;
using adventnet.snmp.snmp2;
using System.Windows.Forms;

namespace fentaRia
{
    public class TransSnmpTwo : WosBaseSnmp
    {
        /// <summary>
        /// Set to the most recently constructed instance, so with several modules it refers only to
        /// the last one created.
        /// </summary>
        public static TransSnmpTwo me;
        /// <summary>
        /// Major parameters; the constructor sizes this from majorParamsNum after setting it to 2,
        /// so it holds the physical name and temperature.
        /// </summary>
        public VarSnmpVar[] mjVariables;
        public VarSnmpVar[] cTbInputVariables;
        public VarSnmpVar[] outVarss;
        SnmpTableInfo InputTableInfo;
        SnmpTableInfo outputTableInfo;
        SnmpPDU majorVarPdu;
        /// <summary>
        /// These OID strings are static, so each constructor call overwrites them for all
        /// instances; every instance appends its own phyIndex_Mdule when building variables.
        /// </summary>
        private static string heOpTxLaserWavelength;
        private static string heOpTxLaserOnOffControl;
        private static string heOpTxInputRFChannelNO;
        private static string heOpTxInputRFAGCOffset;
        private static string heOpTxInputRFMGCAtt;
        public static string heOpTxInputAGCMode;
        public static string heOpTxInputRFNCCAtt;
        public static string heOpTxInputRFBCCAtt;
        public static string heOpTxLaserSBSLength;
        public static string heOpTxUnitSBSVALUE;

        /// <summary>
        /// inputParamsNum matches the seven input variables the constructor fills; the starting
        /// value of majorParamsNum is replaced with 2 before any array is made.
        /// </summary>
        int inputParamsNum = 7, majorParamsNum = 3;
        public bool is1550;
        /// <summary>
        /// The order of entries in each array is fixed here, and the later table requests build
        /// their PDUs from these arrays.
        /// </summary>
        public TransSnmpTwo(string phsicIndex, int pSlotIndex, bool pIs1550)
            : base(phsicIndex, pSlotIndex)
        {
            this.is1550 = pIs1550;
            majorParamsNum = 2;

            string index_module = this.phyIndex_Mdule;

            heOpTxInputRFChannelNO = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFChannelNO").ToString();
            heOpTxInputRFAGCOffset = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFAGCOffset").ToString();
            heOpTxInputRFMGCAtt = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFMGCAtt").ToString();
            heOpTxLaserWavelength = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserWavelength").ToString();
            heOpTxLaserOnOffControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOnOffControl").ToString();
            heOpTxInputAGCMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputAGCMode").ToString();
            heOpTxInputRFNCCAtt = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFNCCAtt").ToString();
            heOpTxInputRFBCCAtt = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFBCCAtt").ToString();
            heOpTxLaserSBSLength = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserSBSLength").ToString();

            // Unlike the other OIDs this one is a fixed string rather than a lookup in myMibTree.
            heOpTxUnitSBSVALUE = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.108";

            mjVariables = new VarSnmpVar[majorParamsNum];
            cTbInputVariables = new VarSnmpVar[inputParamsNum];

            outVarss = new VarSnmpVar[8];
            // Collects a null binding for each major variable, so the major request can reuse one
            // prebuilt PDU.
            majorVarPdu = new SnmpPDU();

            //主参数
            int i = 0;
            //变量初始化
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalName), index_module, VarSnmpVar.ToValueModes.none);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            CDataBasePropery.ParmsBean pm = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            // The temperature entry is used with its bare original OID plus index_module, not the
            // module-suffixed form the table entries get.
            pm.ParamMibOID = pm.ParamOrignalOID;
            mjVariables[i] = new VarSnmpVar(pm, index_module, VarSnmpVar.ToValueModes.dbm, true);
            // Registers the temperature variable in pmsHashTb under its parameter name so it can
            // be found by name.
            pmsHashTb.Add("heCommonTemperature", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            //输入表格参数初始化
            i = 0;
            //变量初始化

            cTbInputVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxInputAGCMode", heOpTxInputAGCMode + this.phyIndex_Mdule));
            cTbInputVariables[i].VarInfo.setPText("RF控制模式");
            i++;


            pm = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxInputRFPower"];
            // Building from ParamOrignalOID rather than the current ParamMibOID gives the same OID
            // however many times a module is constructed.
            pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
            pm.setPText("RF输入电平");
            cTbInputVariables[i++] = new VarSnmpVar(pm, oidEndChar, VarSnmpVar.ToValueModes.dbuv, true, true);

            //偏置值
            if (CommonHardCoding.logoVersion == EnumLogoVersion.TRULife)
            {
                pm = new CDataBasePropery.ParmsBean("heOpTxInputRFAGCOffset", "", heOpTxInputRFAGCOffset, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
                pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
                pm.setPText("OMI");
                cTbInputVariables[i] = new VarSnmpVar(pm, oidEndChar, VarSnmpVar.ToValueModes.add);
                cTbInputVariables[i++].StringFormatter = turkeyOmi;
            }
            else
            {
                pm = new CDataBasePropery.ParmsBean("heOpTxInputRFAGCOffset", "", heOpTxInputRFAGCOffset, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
                pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
                pm.setPText("AGC偏移量");
                cTbInputVariables[i] = new VarSnmpVar(pm);
                cTbInputVariables[i].maxValue = 50;
                cTbInputVariables[i++].minValue = -50;
            }


            //mgc

            pm = new CDataBasePropery.ParmsBean("heOpTxInputRFMGCAtt", "", heOpTxInputRFMGCAtt, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
            pm.setPText("MGC衰减量");
            cTbInputVariables[i] = new VarSnmpVar(pm);
            // MGC, NCC and BCC attenuations all share the 0..200 limit.
            cTbInputVariables[i].maxValue = 200;
            cTbInputVariables[i++].minValue = 0;

            //ncc
            pm = new CDataBasePropery.ParmsBean("heOpTxInputRFNCCAtt", "", heOpTxInputRFNCCAtt, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
            // NCC and BCC labels switch between English and Chinese on ClsLanguageExmp.isEn; the
            // other labels here are fixed or go through viewGet.
            pm.setPText("NCC " + (ClsLanguageExmp.isEn ? "ATT" : "衰减"));
            cTbInputVariables[i] = new VarSnmpVar(pm);
            cTbInputVariables[i].maxValue = 200; cTbInputVariables[i].minValue = 0;
            i++;

            //bcc
            pm = new CDataBasePropery.ParmsBean("heOpTxInputRFBCCAtt", "", heOpTxInputRFBCCAtt, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
            pm.setPText("BCC " + (ClsLanguageExmp.isEn ? "ATT" : "衰减"));
            cTbInputVariables[i] = new VarSnmpVar(pm);
            cTbInputVariables[i].maxValue = 200; cTbInputVariables[i].minValue = 0;
            i++;

            //通道数
            pm = new CDataBasePropery.ParmsBean("heOpTxInputRFChannelNO", heOpTxInputRFChannelNO + this.phyIndex_Mdule);
            pm.setPText(ClsLanguageExmp.viewGet("频道数"));
            cTbInputVariables[i++] = new VarSnmpVar(pm);


            //输出参数初始化
            i = 0;
            // The first four output entries come from shared pHash beans and use the dbm value
            // mode; the last four are built here from the resolved OIDs.
            pm = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTemp"];
            pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
            outVarss[i++] = new VarSnmpVar(pm, oidEndChar, VarSnmpVar.ToValueModes.dbm, true);

            pm = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserBiasCurrent"];
            pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
            outVarss[i++] = new VarSnmpVar(pm, oidEndChar, VarSnmpVar.ToValueModes.dbm, true);

            pm = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserOutputPower"];
            pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
            outVarss[i++] = new VarSnmpVar(pm, oidEndChar, VarSnmpVar.ToValueModes.dbm, true);

            pm = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTECCurrent"];
            pm.ParamMibOID = pm.ParamOrignalOID + this.phyIndex_Mdule;
            outVarss[i++] = new VarSnmpVar(pm, oidEndChar, VarSnmpVar.ToValueModes.dbm, true);

            // Wavelength is scaled by 0.01 and shown with one decimal in nm.
            outVarss[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserWavelength", heOpTxLaserWavelength + this.phyIndex_Mdule, true, 0.01f, "F1", "nm"));

            outVarss[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserOnOffControl", heOpTxLaserOnOffControl + this.phyIndex_Mdule));
            // SBS length is limited to 0..50 km.
            outVarss[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserSBSLength", heOpTxLaserSBSLength + this.phyIndex_Mdule, true, 1f, "F0", "km"));
            outVarss[i].maxValue = 50; outVarss[i].minValue = 0; i++;
            // SBS value is limited to 130..180.
            outVarss[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxUnitSBSVALUE", heOpTxUnitSBSVALUE + this.phyIndex_Mdule, true, 0.1f, "F0", "dBm"));
            outVarss[i].maxValue = 180; outVarss[i].minValue = 130; i++;
            me = this;
        }

        /// <summary>
        /// Only MajorVars sends requests; any other model skips the switch body and returns a
        /// DevParams built from the tables already held.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    case ParamModel.MajorVars:
                        // Uses the read-only community and the PDU of null bindings built in the
                        // constructor.
                        SnmpPDU majorPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity,snmpVersion);
                        SnmpPDU majorRetPdu = sver.SyncSendSnmpPdu(majorPdu);
                        if (majorRetPdu == null)
                        {
                            // A missing reply aborts the whole refresh, so neither table is read
                            // and thisDev.Pm is left unchanged.
                            throw new Exception("paramGetException,Failed!");
                        }
                        SnmpEngine.ParseBasicVars(mjVariables, majorRetPdu);
                        for (int j = 0; j < mjVariables.Length; j++)
                        {
                            // Variables flagged withNoThreashold get their tag and sub-variable
                            // details fetched separately.
                            if (mjVariables[j].withNoThreashold)
                            {
                                getSubVarsWithTagInfo(mjVariables[j]);
                            }
                        }

                        // The table is read in two steps: ParseTableVars walks it to learn RowNum,
                        // then a status PDU asks for that many rows, so the second request depends
                        // on the first.
                        SnmpPDU retPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity,snmpVersion);
                        InputTableInfo = SnmpEngine.ParseTableVars(retPdu, InputTableInfo,sver);
                        int row = InputTableInfo.RowNum;
                        retPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity,snmpVersion, row);
                        SnmpPDU pdu = sver.SyncSendSnmpPdu(retPdu);

                        InputTableInfo.StatusTableCells = pdu.VariableBindings;

                        // The output table repeats the same two-step read with its own row count.
                        retPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, outVarss, thisDev.ROCommunity,snmpVersion);
                        outputTableInfo = SnmpEngine.ParseTableVars(retPdu, outputTableInfo,sver);
                        row = outputTableInfo.RowNum;
                        retPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, outVarss, thisDev.ROCommunity,snmpVersion, row);
                        pdu = sver.SyncSendSnmpPdu(retPdu);

                        outputTableInfo.StatusTableCells = pdu.VariableBindings;

                        break;

                }
            }
            catch (Exception ex) 
            {
                // Any failure reaches the caller before thisDev.Pm is reassigned.
                throw ex;
            }
            // The fourth DevParams argument is always null here.
            thisDev.Pm = new DevParams(mjVariables, InputTableInfo, outputTableInfo, null);
            return thisDev.Pm;
        }

        /// <summary>
        /// Tab 0 and unknown tabs refresh everything through MajorVars; ParamsTabInout, TreeParams
        /// and future1 have no case, so tabs 1 and 2 return the current tables without new
        /// requests.
        /// </summary>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            BaseParam ret;
            switch (tabIndex)
            {
                case 0:
                    ret = getPmWithModelNumber(ParamModel.MajorVars);
                    break;
                case 1:
                    ret = getPmWithModelNumber(ParamModel.ParamsTabInout);
                    break;
                case 2:
                    ret = getPmWithModelNumber(ParamModel.TreeParams);
                    // Only the second call's result is returned for tab 2.
                    ret = getPmWithModelNumber(ParamModel.future1);
                    break;
                default:
                    ret = getPmWithModelNumber(ParamModel.MajorVars);
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Twenty-one OMI labels, one per step of 5 in the offset value from -50 to 50.
        /// </summary>
        static List<string> slist = new List<string>() { "12.1%", "12.8%", "13.5%", "14.1%", "14.7%", "15.4%", "16.2%", "17.0%", "18.0%", "19.1%", "20.1%", "21.2%", "22.2%", "23.5%", "24.8%", "25.8%", "26.8%", "28.4%", "29.9%", "30.7%", "31.7%" };

        /// <summary>
        /// Index is (value + 50) / 5 with integer division: -50 gives 0 ("12.1%"), 0 gives 10
        /// ("20.1%"), 50 gives 20 ("31.7%"), and 3 gives 53 / 5 = 10 too. Because C# division
        /// truncates toward zero, -54 still gives 0, but values below -54 or above 54 give an index
        /// outside 0..20 and throw ArgumentOutOfRangeException.
        /// </summary>
        private static string turkeyOmi(int value)
        {
            string re = slist[(value + 50) / 5];
            return re;
        }
    }
}
