/*
 * Reads a device's scalar values and three SNMP tables, and turns the replies into a DevParams.
 * The constructor builds descriptors for seven scalars, a four-column input table, a six-column
 * laser output table and a two-column power supply table. It also queues the scalars as null
 * bindings in one reusable request PDU. getPmWithModelNumber sends that PDU and parses the reply,
 * then walks each table to learn its row count and fetches its status cells, storing the combined
 * result on thisDev.Pm. getPmWithTabIndex maps a tab number onto that refresh, which depends on
 * the arrays, OIDs and PDU the constructor must fill first.
 */
using System;
using System.Collections.Generic;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;

namespace fentaRia
{
    /// <summary>
    /// Holds one module's SNMP descriptors and the table results of its latest refresh.
    /// </summary>
    public class TransEM_1U_SCTESnmp : WosBaseSnmp
    {
        /// <summary>
        /// Set as the constructor's last step, so it refers to the most recently built instance; an
        /// earlier instance is no longer reachable through it.
        /// </summary>
        public static TransEM_1U_SCTESnmp me;
        /// <summary>
        /// Length of cTbInputVariables; it must match the four columns the constructor fills (AGC
        /// mode, RF power, AGC offset or OMI, MGC attenuation), or the last assignment indexes past
        /// the end.
        /// </summary>
        private int inputParamsNum = 4;     // of input table variables
        /// <summary>
        /// Must equal the seven scalars the constructor adds to mjVariables and majorVarPdu:
        /// physical name, temperature, channel number and the four unit OIDs ending .11 to .14.
        /// </summary>
        private int majorParamsNum = 7;		//主页面上参数的个数
        public VarSnmpVar[] mjVariables;
        public VarSnmpVar[] cTbInputVariables;
        public VarSnmpVar[] cTbOutputVariables;
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo outputTableInfo;
        public VarSnmpVar[] DCVariables;
        private SnmpTableInfo DCTableInfo;
        /// <summary>
        /// Built once in the constructor with one null binding per scalar, in the same order as
        /// mjVariables, and used as the template for every scalar request.
        /// </summary>
        private SnmpPDU majorVarPdu;
        private static string hePsOutputIndex;
        private static string heOpTxUnitSSBuChang = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.11";  //opAdmin.newOpTxMibs.heOpTx.heOpTxUnit.heOpTxUnitSSBuChang 数值: F0 单位: km 
        private static string heOpTxUnitSSBRange = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.12";
        private static string heOpTxUnitChannelDistance = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.13"; //opAdmin.newOpTxMibs.heOpTx.heOpTxUnit.heOpTxUnitChannelDistance     数值: F0 单位: MHz 
        private static string heOpTxUnitITU = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.14"; //opAdmin.newOpTxMibs.heOpTx.heOpTxUnit.heOpTxUnitITU     数值: F0 单位:   
        /// <summary>
        /// Unlike the literal OIDs above, these statics are assigned in the constructor, so each
        /// construction overwrites the values shared by all instances.
        /// </summary>
        private static string heOpTxUnitChannelNo;
        /*   input Control varables   **/
        private static string heOpTxInputRFAGCOffset;//.heOpTxInputRow.heOpTxInputRFAGCOffset
        private static string heOpTxInputRFMGCAtt;
        private static string heOpTxLaserWavelength;
        private static string heOpTxLaserOnOffControl;
        public static string heOpTxInputAGCMode;
        /// <summary>
        /// Thirteen OMI labels, read only through tvbsOmi.
        /// </summary>
        private static List<string> slist = new List<string>() { "13.73%", "14.54%", "15.40%", "16.32%", "17.29%", "18.31%", "19.39%", "20.54%", "21.76%", "23.05%", "24.42%", "25.87%", "27.40%" };

		/// <summary>
		/// Fills every descriptor array in a fixed order; i is reset before each table, so column
		/// order inside each array is the order of the assignments below. Table columns get
		/// phyIndex_Mdule appended to their column OID, while the scalars and power supply entries
		/// do not.
		/// </summary>
		public TransEM_1U_SCTESnmp(string phsicIndex, int pSlotIndex,string discrForRSW) : base(phsicIndex, pSlotIndex)
		{
            // Instance suffix for every scalar descriptor; table descriptors use oidEndChar
            // instead.
            string orignalDotString = ".1";

            #region 文本节点初始化
            heOpTxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.10";
            heOpTxInputRFAGCOffset = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.7";
            heOpTxInputRFMGCAtt = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.6";
            // These four OIDs are looked up by name in wos4kpSnmp.myMibTree, while the three above
            // are fixed literals.
            heOpTxLaserWavelength = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserWavelength").ToString();
            heOpTxLaserOnOffControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOnOffControl").ToString();
            heOpTxInputAGCMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputAGCMode").ToString();
            hePsOutputIndex = wos4kpSnmp.myMibTree.getSnmpOID("hePsOutputIndex").ToString();
            #endregion

            // Array sizes must match the assignments in each block below: 2 power supply, 7
            // scalar, 4 input and 6 output entries.
            DCVariables = new VarSnmpVar[2];
            mjVariables = new VarSnmpVar[majorParamsNum];
            cTbInputVariables = new VarSnmpVar[inputParamsNum];
            cTbOutputVariables = new VarSnmpVar[6];
            majorVarPdu = new SnmpPDU();


            // i is post-incremented after each null binding is queued, so PDU bindings stay in
            // mjVariables order; it ends at 7, the array length.
            int i = 0;
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean(entPhysicalName), orignalDotString, VarSnmpVar.ToValueModes.original, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            // Shared definitions come from wos4kpSnmp.pHash by name and are cast to ParmsBean.
            CDataBasePropery.ParmsBean pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            pBean.ParamMibOID = pBean.ParamOrignalOID;
            mjVariables[i] = new VarSnmpVar(pBean, orignalDotString, VarSnmpVar.ToValueModes.fixedByte, true);
            // Kept both in mjVariables and in pmsHashTb under its name.
            pmsHashTb.Add("heCommonTemperature", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            /************************** Input  Parts****************/
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heOpTxUnitChannelNo), orignalDotString, VarSnmpVar.ToValueModes.fixedByte, false); pmsHashTb.Add("heOpTxUnitChannelNo", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxUnitSSBuChang", heOpTxUnitSSBuChang, true, 1, "F0", "km"), orignalDotString, VarSnmpVar.ToValueModes.fixedByte, false); pmsHashTb.Add("heOpTxUnitSSBuChang", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxUnitSSBRange", heOpTxUnitSSBRange, true, (float)0.1, "F1", "dBm"), orignalDotString, VarSnmpVar.ToValueModes.fixedByte, false); pmsHashTb.Add("heOpTxUnitSSBRange", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxUnitChannelDistance", heOpTxUnitChannelDistance, true, 1, "F0", "MHz"), orignalDotString, VarSnmpVar.ToValueModes.fixedByte, false); pmsHashTb.Add("heOpTxUnitChannelDistance", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxUnitITU", heOpTxUnitITU, true, 1, "F0", ""), orignalDotString, VarSnmpVar.ToValueModes.fixedByte, false); pmsHashTb.Add("heOpTxUnitITU", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            /**************input table parms********/
            i = 0;

            // Column 0 of the input table, using the OID resolved from the MIB tree plus
            // phyIndex_Mdule.
            cTbInputVariables[i] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxInputAGCMode", heOpTxInputAGCMode + phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.fixedByte, false);
            cTbInputVariables[i].VarInfo.setPText("RF控制模式");
            i++;

            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxInputRFPower"];
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            pBean.setPText("RF输入电平");
            // RF input power is the only input column converted as a signed byte.
            cTbInputVariables[i++] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.fixedByteSigned, true, true);

            // For CYRATRA the same AGC offset OID is shown as an OMI percentage through tvbsOmi,
            // without the ±50 limits set in the other branch.
            if (CommonHardCoding.logoVersion != EnumLogoVersion.CYRATRA)
            {
                pBean = new CDataBasePropery.ParmsBean("heOpTxInputRFAGCOffset", string.Empty, heOpTxInputRFAGCOffset, new CDataBasePropery.paramInfor(true, (float)0.1, "F0", "dB"));
                pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
                pBean.setPText("AGC偏移量");
                cTbInputVariables[i] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.fixedByte, false);
                // Raw limits for the AGC offset are -50 to 50 here; the MGC attenuation below gets
                // 0 to 200.
                cTbInputVariables[i].maxValue = 50; cTbInputVariables[i].minValue = -50;
                i++;
            }
            else
            {
                pBean = new CDataBasePropery.ParmsBean("heOpTxInputRFAGCOffset", string.Empty, heOpTxInputRFAGCOffset, new CDataBasePropery.paramInfor(true, (float)0.1, "F0", "dB"));
                pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
                pBean.setPText("OMI");
                // Formatter mode passes the raw value through tvbsOmi, so the displayed text is
                // one of the slist labels.
                cTbInputVariables[i] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.byFormatter, false);
                cTbInputVariables[i].StringFormatter = new Formatter(tvbsOmi);
                i++;
            }
            pBean = new CDataBasePropery.ParmsBean("heOpTxInputRFMGCAtt", string.Empty, heOpTxInputRFMGCAtt, new CDataBasePropery.paramInfor(true, (float)0.1, "F0", "dB"));
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            pBean.setPText("MGC衰减量");
            cTbInputVariables[i] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.fixedByte, false);
            cTbInputVariables[i].maxValue = 200; cTbInputVariables[i].minValue = 0;
            i++;

            /*************output  table parms  *************/
            i = 0;

            // Output columns in order: temperature, bias current, output power and TEC current
            // from shared pHash definitions, then wavelength and on/off control built here; all
            // six get phyIndex_Mdule appended.
            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTemp"];
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[i++] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.fixedByte, true);
            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserBiasCurrent"];
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[i++] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.fixedByte, true);
            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserOutputPower"];
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[i++] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.fixedByte, true);
            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTECCurrent"];
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[i++] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.fixedByte, true);
            cTbOutputVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserWavelength", heOpTxLaserWavelength + phyIndex_Mdule, true, (float)0.01, "F1", "nm"), oidEndChar, VarSnmpVar.ToValueModes.fixedByte, false);
            cTbOutputVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserOnOffControl", heOpTxLaserOnOffControl + phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.fixedByte, false);
            /************Major Power Supply Output table parms ******************/
            i = 0;
            // Power supply table: column 0 is the output index kept unconverted, column 1 the
            // voltage; neither OID gets phyIndex_Mdule.
            DCVariables[i++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(hePsOutputIndex), oidEndChar, VarSnmpVar.ToValueModes.original, false);
            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["hePsOutputVoltage"];
            pBean.ParamMibOID = pBean.ParamOrignalOID;
            DCVariables[i++] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.fixedByte, true);
            me = this;

		}
        /// <summary>
        /// Every ParamModel value takes the same path, since RefreshM shares its case with default:
        /// scalars first, then the input, output and power supply tables. An exception from any
        /// step reaches the caller before thisDev.Pm is assigned, so the previous DevParams stays
        /// in place.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                SnmpPDU reqPdu;
                SnmpPDU respPdu;
                int i;

                switch (mDel)
                {
                    case ParamModel.RefreshM:
                    default:
                        {
                            // A fresh request is built from majorVarPdu each time, with the device
                            // address, read community and SNMP version.
                            reqPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu,
                                  thisDev.ROCommunity, snmpVersion);
                            respPdu = sver.SyncSendSnmpPdu(reqPdu);//gets the PDU for the device address.
                            // A null reply stops the refresh with an exception before any table is
                            // read.
                            if (respPdu == null)
                            {
                                throw new Exception("paramGetException,Failed!");
                            }
                            SnmpEngine.ParseBasicVars(mjVariables, respPdu);
                            // Runs after ParseBasicVars, so getSubVarsWithTagInfo sees the newly
                            // parsed values of flagged variables.
                            for (i = 0; i < mjVariables.Length; i++)
                            {
                                if (mjVariables[i].withNoThreashold)
                                {
                                    getSubVarsWithTagInfo(mjVariables[i]);
                                }
                            }

                            // Each table takes two steps. ParseTableVars walks the columns and
                            // returns updated table info, taking the previous info as input. Its
                            // RowNum then sizes the status request, and that request's reply
                            // bindings become StatusTableCells.
                            reqPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity, snmpVersion);
                            InputTableInfo = SnmpEngine.ParseTableVars(reqPdu, InputTableInfo, sver);

                            // Reused for all three tables; it holds only the row count of the
                            // table just walked, so it must be read after that walk.
                            int rowsOfCRoutput = InputTableInfo.RowNum;
                            reqPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbInputVariables,
                                   thisDev.ROCommunity, snmpVersion, rowsOfCRoutput);

                            respPdu = sver.SyncSendSnmpPdu(reqPdu);
                            InputTableInfo.StatusTableCells = respPdu.VariableBindings;

                            /* Used for getting port control tableVars  */
                            reqPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, snmpVersion);
                            outputTableInfo = SnmpEngine.ParseTableVars(reqPdu, outputTableInfo, sver);

                            rowsOfCRoutput = outputTableInfo.RowNum;
                            reqPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbOutputVariables,
                                   thisDev.ROCommunity, snmpVersion, rowsOfCRoutput);

                            respPdu = sver.SyncSendSnmpPdu(reqPdu);
                            outputTableInfo.StatusTableCells = respPdu.VariableBindings;

                            /* Used for getting power supply output tableVars */
                            reqPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, DCVariables, thisDev.ROCommunity, snmpVersion);
                            // Same two-step pattern for the power supply table, sized by its own
                            // walk.
                            DCTableInfo = SnmpEngine.ParseTableVars(reqPdu, DCTableInfo, sver);

                            rowsOfCRoutput = DCTableInfo.RowNum;
                            reqPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, DCVariables,
                                   thisDev.ROCommunity, snmpVersion, rowsOfCRoutput);

                            respPdu = sver.SyncSendSnmpPdu(reqPdu);
                            DCTableInfo.StatusTableCells = respPdu.VariableBindings;


                        }//for ModelM
                        break;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The four results are passed in scalar, input, output and power supply order; the
            // same object is stored on thisDev and returned.
            thisDev.Pm = new DevParams(mjVariables, InputTableInfo, outputTableInfo, DCTableInfo);
            return thisDev.Pm;
        }

        /// <summary>
        /// Because getPmWithModelNumber treats every ParamModel alike, each case runs the full
        /// scalar and table read. Tab 2 runs it twice and returns the second result.
        /// </summary>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            BaseParam consequence;
            switch (tabIndex)
            {
                case 0:
                    consequence = getPmWithModelNumber(ParamModel.RefreshM);
                    break;
                case 1:
                    consequence = getPmWithModelNumber(ParamModel.RefreshOutPupDCVoltVariablesPart);
                    break;
                case 2:
                    consequence = getPmWithModelNumber(ParamModel.RefreshB_F);
                    consequence = getPmWithModelNumber(ParamModel.RefreshC_P);
                    break;
                default:
                    consequence = getPmWithModelNumber(ParamModel.RefreshM);
                    break;
            }
            return consequence;
        }

        /// <summary>
        /// Computes the label index as (value + 30) / 5 with integer division. For example, 0 gives
        /// index 6, "19.39%"; -30 gives 0, "13.73%"; 30 gives 12, "27.40%". Division truncates
        /// toward zero, so -34 to 34 land inside the list, while -35 gives -1 and 35 gives 13, and
        /// the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        private static string tvbsOmi(int value)
        {
            return slist[(value + 30) / 5];
        }
    }
}
