/*
 * Polls one optical transmitter card over SNMP and packages the readings as the device's current
 * parameter set. The constructor builds three fixed-size variable lists: main variables, an
 * input-status table and an output-status table. It also builds a reusable GET PDU for the main
 * variables. getPmWithTabIndex maps a UI tab to a parameter model and calls getPmWithModelNumber.
 * For the basic group, that method sends the batch GET and then fetches both status tables in two
 * steps each: first the row count, then the cells. The results are then stored in thisDev.Pm.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;

using quarania.solviza.devBase;
using quarania.solviza.common;
using adventnet.snmp.snmp2;

namespace fentaRia
{
    /// <summary>
    /// Summary description for TransmitterSnmp.
    /// </summary>
    public  class TransmitterSnmpPrevail : WosBaseSnmp, Dsnmp
    {
        #region 变量定义
        /// <summary>
        /// 主变量   -->   主变量表格（型号）
        /// </summary>
        public VariableSnmpVar[] mjVariables;

        /// <summary>
        /// 输入状态变量
        /// </summary>
        public VariableSnmpVar[] cTbInputVariables;
        /// <summary>
        /// 输出状态变量
        /// </summary>
        public VariableSnmpVar[] cTbOutputVariables;
        #endregion

        /// <summary>
        /// Table layouts and cells from the latest poll; they persist between calls and are handed
        /// back to ParseTableVars on the next poll.
        /// </summary>
        SnmpTableInfo InputTableInfo;
        SnmpTableInfo outputTableInfo;
        /// <summary>
        /// Built once in the constructor and reused on every basic-group poll.
        /// </summary>
        SnmpPDU majorVarPdu;
        /// <summary>
        /// Points to the most recently constructed instance, because the constructor sets it as its
        /// last step.
        /// </summary>
        public static TransmitterSnmpPrevail me;
        public TransmitterSnmpPrevail(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            
            #region 主变量表格定义
            // Each array length equals the number of entries the constructor fills: 3, 4 and 6.
            // Adding an entry without enlarging its array throws IndexOutOfRangeException.
            mjVariables = new VariableSnmpVar[3];
            cTbInputVariables = new VariableSnmpVar[4];
            cTbOutputVariables = new VariableSnmpVar[6];
            // 批量查询 的pdu
            int i = 0;
            // Serial number is the first main variable; AddNull puts each main OID into the batch
            // PDU with an empty value, as a GET request needs.
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(WosBaseSnmp.entPhysicalSerialNum), physicalIndex1);
            majorVarPdu = new SnmpPDU();
            majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);

            // 温度
            CDataBasePropery.dranorixParmsTableRow pr = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heCommonTemperature"];
            // The row object is shared through trapData.paramNamesHash and is changed in place.
            // Rebuilding ParamMibOID from ParamOrignalOID keeps repeated construction from
            // stacking suffixes. Here no index is appended, because the index is passed separately
            // as physicalIndex1.
            pr.ParamMibOID = pr.ParamOrignalOID;
            mjVariables[i] = new VariableSnmpVar(pr, physicalIndex1, VariableSnmpVar.ToValueModes.NoMatter, true);
            paramHashTable.Add("heCommonTemperature", mjVariables[i]);
            majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);

            //渠道号
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpTxUnitChannelNo), physicalIndex1, VariableSnmpVar.ToValueModes.NoMatter);
            // Registers the variable by name so other code can find it in paramHashTable.
            paramHashTable.Add("heOpTxUnitChannelNo", mjVariables[i]);
            majorVarPdu.AddNull(this.mjVariables[i++].FullSnmpOid);
            #endregion

            #region 状态变量表格定义
            i = 0;
            // Table cells are addressed by the column OID with physicalIndex1 appended, plus
            // physicalIndex2 as the row-level index. Every input and output entry follows this
            // pattern.
            cTbInputVariables[i++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpTxInputAGCMode", trapData.heOpTxInputAGCMode + physicalIndex1), physicalIndex2, VariableSnmpVar.ToValueModes.NoMatter);
            pr = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxInputRFPower"];
            pr.ParamMibOID = pr.ParamOrignalOID + physicalIndex1;
            // Uses ToValueModes.DivideBy10, unlike the other input entries, which use NoMatter.
            cTbInputVariables[i++] = new VariableSnmpVar(pr, physicalIndex2, VariableSnmpVar.ToValueModes.DivideBy10, true, true);

            pr = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxInputRFAGCOffset"];
            pr.ParamMibOID = pr.ParamOrignalOID + physicalIndex1;
            cTbInputVariables[i] = new VariableSnmpVar(pr, physicalIndex2, VariableSnmpVar.ToValueModes.NoMatter);
            // Sets maxValue 50 and minValue -50 on the AGC offset entry only.
            cTbInputVariables[i].maxValue = 50;
            cTbInputVariables[i++].minValue = -50;

            pr = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxInputRFMGCAtt"];
            pr.ParamMibOID = pr.ParamOrignalOID + physicalIndex1;
            cTbInputVariables[i] = new VariableSnmpVar(pr, physicalIndex2, VariableSnmpVar.ToValueModes.NoMatter);
            // Sets maxValue 200 and minValue 0 on the MGC attenuation entry.
            cTbInputVariables[i].maxValue = 200;
            cTbInputVariables[i++].minValue = 0;



            // Reuses the counter for the output table, which is filled from index 0.
            i = 0;
            pr = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserTemp"];
            pr.ParamMibOID = pr.ParamOrignalOID + physicalIndex1;
            cTbOutputVariables[i++] = new VariableSnmpVar(pr, physicalIndex2, VariableSnmpVar.ToValueModes.NoMatter, true);

            pr = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserBiasCurrent"];
            pr.ParamMibOID = pr.ParamOrignalOID + physicalIndex1;
            cTbOutputVariables[i++] = new VariableSnmpVar(pr, physicalIndex2, VariableSnmpVar.ToValueModes.NoMatter, true);

            pr = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserOutputPower"];
            pr.ParamMibOID = pr.ParamOrignalOID + physicalIndex1;
            cTbOutputVariables[i++] = new VariableSnmpVar(pr, physicalIndex2, VariableSnmpVar.ToValueModes.NoMatter, true);

            pr = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserTECCurrent"];
            pr.ParamMibOID = pr.ParamOrignalOID + physicalIndex1;
            cTbOutputVariables[i++] = new VariableSnmpVar(pr, physicalIndex2, VariableSnmpVar.ToValueModes.NoMatter, true);

            // Built directly rather than taken from trapData.paramNamesHash. It is also given the
            // extra arguments true, 0.01f, "F1" and "nm", which the other output rows lack.
            cTbOutputVariables[i++] = new VariableSnmpVar(
                new CDataBasePropery.dranorixParmsTableRow(
                    "heOpTxLaserWavelength", 
                    TransmitterSnmpPrevail.heOpTxLaserWavelength + physicalIndex1,
                    true,0.01f,"F1","nm"), 
                physicalIndex2,
                VariableSnmpVar.ToValueModes.NoMatter);

            cTbOutputVariables[i++] = new VariableSnmpVar(
                new CDataBasePropery.dranorixParmsTableRow(
                    "heOpTxLaserOnOffControl", 
                    heOpTxLaserOnOffControl + physicalIndex1),
                physicalIndex2,
                VariableSnmpVar.ToValueModes.NoMatter);
            #endregion
            // Set only after every array is filled, so the static reference never exposes a
            // half-built instance.
            me = this;
        }

        #region 轮循性能函数

        /// <summary>
        /// Only BasicGroup sends SNMP requests. For any other model the switch does nothing, and Pm
        /// is rebuilt from the variables and table infos left by the last poll. Before the first
        /// BasicGroup poll, those table infos are null.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {
                //使用轮寻模式的单个或批量查询
                switch (mDel)
                {
                    case BaseInfo.paramModel.BasicGroup: // 主页面变量轮询 3个变量
                        {
                            SnmpPDU pdu1, ret;
                            int row1;

                            // Addresses the prebuilt main-variable PDU to the device, using its
                            // read community and this instance's SNMP version.
                            pdu1 = SnmpEngine.createMajorPDU(thisDev.mNetAddress, this.majorVarPdu, thisDev.ROCommunity, this.snmpVersion);
                            ret = sver.SyncSendSnmpPdu(pdu1);
                            // A null reply counts as a failed collection, so the method aborts
                            // before parsing anything.
                            if (ret == null)
                            {
                                //无返回数据，此次采集失败
                                throw new System.Exception("paramGetException,Failed!");
                            }
                            SnmpEngine.ParseBasicVars(mjVariables, ret);

                            // Only variables flagged withNoThreashold get extra sub-variable and
                            // tag processing from the base class.
                            for (int m = 0; m < mjVariables.Length; m++)
                            {
                                if (mjVariables[m].withNoThreashold)
                                {
                                    base.getSubVarsWithTagInfo(mjVariables[m]);
                                }
                            }

                            //构造 请求 状态变量表格 多行 的pdu （1Index+n个组号）
                            pdu1 = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity, this.snmpVersion);
                            // First step of the table fetch. ParseTableVars receives the previous
                            // table info and the session, and it returns the info carrying RowNum.
                            // That row count sizes the status request that follows.
                            InputTableInfo = SnmpEngine.ParseTableVars(pdu1, InputTableInfo, sver);

                            // 状态变量表格，配置  Oid的行数
                            row1 = InputTableInfo.RowNum;

                            //构造pdu,请求实际的 状态 变量表格Status
                            pdu1 = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity, this.snmpVersion, row1);
                            // Second step: one request covers the number of rows just found, and
                            // its bindings become the table's cells.
                            ret = sver.SyncSendSnmpPdu(pdu1);
                            InputTableInfo.StatusTableCells = ret.VariableBindings;



                            // Same two-step sequence for the output table, which keeps its own
                            // table info.
                            pdu1 = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, this.snmpVersion);
                            outputTableInfo = SnmpEngine.ParseTableVars(pdu1, outputTableInfo, sver);

                            // 状态变量表格，配置  Oid的行数
                            row1 = outputTableInfo.RowNum;

                            //构造pdu,请求实际的 状态 变量表格Status
                            pdu1 = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, this.snmpVersion, row1);
                            ret = sver.SyncSendSnmpPdu(pdu1);
                            outputTableInfo.StatusTableCells = ret.VariableBindings;

                        }
                        break;


                }
            }
            catch (System.Exception ex1)
            {
                //转抛异常，因为没拿到数据后面不能用
                throw ex1;

            }


            // Assembled after the switch, so it also runs for models that fetched nothing. The
            // fourth argument is always null here.
            thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, outputTableInfo, null);
            return thisDev.Pm;
        }


        //表格模式（当前Tab时查询）
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam ret;
            // Tab 0 and any unknown tab both map to BasicGroup.
            switch (tabIndex)
            {
                case 0: //BasicGroup
                    ret = getPmWithModelNumber(BaseInfo.paramModel.BasicGroup);
                    break;
                case 1: //ADC_FOR_HONET
                    ret = getPmWithModelNumber(BaseInfo.paramModel.ADC_For_HONET);
                    break;
                case 2: //MDC_FOR_HONET
                    // Two models are requested in sequence, and only the second result is
                    // returned; with the code shown, both only rebuild Pm from cached data.
                    ret = getPmWithModelNumber(BaseInfo.paramModel.MDCInput_For_HONET);
                    ret = getPmWithModelNumber(BaseInfo.paramModel.MDC_For_HONET);
                    break;

                default:
                    ret = getPmWithModelNumber(BaseInfo.paramModel.BasicGroup);
                    break;
            }
            return ret;
        }
        #endregion
        #region  变量定义

        // 公共

        // Common
        private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2"; // Snmp气候环境温度
        
        // Unit Operation 
        private static string heOpTxUnitStatusControl = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.33";
        private static string heOpTxUnitRFLevelDriveStatus = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.34";
        /// <summary>
        /// Used by the constructor for the third main variable.
        /// </summary>
        private static string heOpTxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.102"; // 渠道号
        private static string inputADC = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.33";
        private static string inputMDC = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.34";
        // LASER
        private static string heOpTxLaserType = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.6";
        /// <summary>
        /// Used as the base for the wavelength and on/off-control output rows, with physicalIndex1
        /// appended.
        /// </summary>
        private static string heOpTxLaserWavelength = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.7";
        private static string heOpTxLaserOutputStatus = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.8";
        private static string heOpTxLaserOnOffControl = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.9";
        private static string heOpTxLaserOMI = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.101";
        private static string heOpTxLaserCtrlMode = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.102";
        private static string heOpTxLaserOutputPowerAfterAtt = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.103";
        private static string heOpTxLaserOptAttCtrlMode = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.104";
        private static string heOpTxLaserOptAttValue = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.105";// UNSIGNED
        private static string heOpTxLaserOtoIPowerDef = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.106";// UNSIGNED
        #endregion
    }
}
