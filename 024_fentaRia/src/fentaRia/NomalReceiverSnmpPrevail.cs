/*
 * Polls one optical receiver over SNMP and packages the readings as a device parameter object. The
 * constructor builds three variable lists: six scalar values, each pre-registered as a null
 * binding in one reusable request PDU, plus the input-table and output-table columns.
 * getPmWithModelNumber sends the scalar PDU, parses it, then walks the input and output tables in
 * two steps: column values first, then status cells sized by the row count found. The parsed
 * values and tables are kept in fields and wrapped into thisDev.Pm. getPmWithTabIndex maps a UI
 * tab number onto one of these requests.
 */
using System;
using System.Windows.Forms;
using adventnet.snmp.beans;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using dranorixParmsTableRow = quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow;

namespace fentaRia {
    /// <summary>
    /// NomalReceiverWithSnmp 的摘要说明。
    /// </summary>
    public class NomalReceiverSnmpPrevail : WosBaseSnmp, Dsnmp {

        #region 接收机含有的参数的OID

        /// <summary>
        /// Receiver temperature OID; the constructor reads the temperature row from
        /// trapData.paramNamesHash by this name.
        /// </summary>
        private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";                   //接收机温度

        private static string heOpRxUnitWorkSetting = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.33.1.1";                  //接收机的工作状态,内部或外部使用

        private static string heOpRxUnitDriveSetting = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.33.1.2";                //接收机接收工作方式，光功率调整，[eqm_agc_mode]
        private static string heOpRxOutputIndex = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.1";                      //接收机的射频输出索引
        private static string heOpRxOutputControl = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.2";                    //接收机射频输出打开和关闭

        private static string heOpRxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.6";                  //通道号，接收机输出之一

        private static string heOpRxOutputEQ = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.102";                       //射频的均衡，
        private static string heOpRxOutputAgcCtrlEn = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.103";                //射频的agc ［0代表关闭，1代表开启］

        private static string heOpRxInputAgcValidPower = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.102";            //光的输入agc有效值
        
        private static string heOpRxUnitSwitchMode = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.3";                 //如果接收机锁定，该状态返回锁定的光节点

        private static string heOpRxUnitCurChan = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.4";                    //如果接收机锁定，该状态返回当前的运作状态[采用Normal\FailOver\Yellow Cable]

        private static string heOpRxUnitoOpticalThreshold = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.1";          //如果接收机锁定，该状态返回输入阀值.

        #endregion

        /// <summary>
        /// Six scalar values, in the same order as their bindings in majorVarPdu, which
        /// ParseBasicVars fills from the response.
        /// </summary>
        public VariableSnmpVar[] mjVariables;

        public VariableSnmpVar[] cInputVariables;

        public VariableSnmpVar[] cOutputVariables;

        /// <summary>
        /// Built by ParseTableVars on each default query; the previous value is passed back in, so
        /// it is null before the first query.
        /// </summary>
        private SnmpTableInfo InputTableInfo;

        private SnmpTableInfo outputTable;

        /// <summary>
        /// Request PDU whose null bindings are added once in the constructor and reused for every
        /// default query.
        /// </summary>
        private SnmpPDU majorVarPdu;

        public NomalReceiverSnmpPrevail(string phsicIndex, int pSlotIndex): base(phsicIndex, pSlotIndex) {

            mjVariables = new VariableSnmpVar[6];

            cInputVariables = new VariableSnmpVar[2];

            cOutputVariables = new VariableSnmpVar[3];

            majorVarPdu = new SnmpPDU();
            // i indexes mjVariables and is advanced right after each binding is added, so array
            // slot and PDU binding stay aligned (slots 0 to 5).
            int i = 0;
            mjVariables[i] = new VariableSnmpVar(new dranorixParmsTableRow(entPhysicalSerialNum), physicalIndex1, VariableSnmpVar.ToValueModes.ToString, false);

            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            dranorixParmsTableRow tempInPmRow = (dranorixParmsTableRow)trapData.paramNamesHash["heCommonTemperature"];

            // The row's original OID is used unchanged here, while the table rows below get
            // physicalIndex1 appended to it.
            tempInPmRow.ParamMibOID = tempInPmRow.ParamOrignalOID;

            mjVariables[i] = new VariableSnmpVar(tempInPmRow,physicalIndex1 , VariableSnmpVar.ToValueModes.ToDouble, false);

            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            mjVariables[i] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxUnitChannelNo), physicalIndex1, VariableSnmpVar.ToValueModes.ToString, false);

            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            mjVariables[i] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxUnitSwitchMode), physicalIndex1, VariableSnmpVar.ToValueModes.ToString, false);

            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            mjVariables[i] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxUnitCurChan), physicalIndex1, VariableSnmpVar.ToValueModes.ToString, false);

            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            // The threshold row is given 0.1f, the F1 format (one decimal place in .NET) and the
            // dBm unit, and is read as a double.
            mjVariables[i] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxUnitoOpticalThreshold, true, 0.1f, "F1", "dBm"), physicalIndex1, VariableSnmpVar.ToValueModes.ToDouble, false);

            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            // The counter is reset so the output columns fill cOutputVariables from slot 0; the
            // array has exactly three slots.
            i = 0;

            //---------------------------------------------------------↑
            //输出
            dranorixParmsTableRow txop = (dranorixParmsTableRow)trapData.paramNamesHash["heOpRxOutputPower"];

            // physicalIndex1 is appended to the OID before the variable is built, and
            // physicalIndex2 is passed separately to the variable.
            txop.ParamMibOID = txop.ParamOrignalOID+physicalIndex1;

            cOutputVariables[i++] = new VariableSnmpVar(txop, physicalIndex2, VariableSnmpVar.ToValueModes.ToFrom10Enum, true, true);

            cOutputVariables[i++] = new VariableSnmpVar(new dranorixParmsTableRow("heOpRxOutputEQ", NomalReceiverSnmpPrevail.heOpRxOutputEQ + physicalIndex1, true, 0.1f, "F1", "dB"), physicalIndex2, VariableSnmpVar.ToValueModes.ToDouble, false);

            dranorixParmsTableRow thop = (dranorixParmsTableRow)trapData.paramNamesHash["heOpRxOutputRFPadLevel"];

            thop.ParamMibOID = thop.ParamOrignalOID + physicalIndex1;

            cOutputVariables[i++] = new VariableSnmpVar(thop, physicalIndex2, VariableSnmpVar.ToValueModes.ToDouble, true);



            // The counter is reset again for the two input columns.
            i = 0;

            //-----------------------------------------------------------↑
            //输入

            dranorixParmsTableRow ip = (dranorixParmsTableRow)trapData.paramNamesHash["heOpRxInputPower"];

            ip.ParamMibOID = ip.ParamOrignalOID+physicalIndex1;

            cInputVariables[i++] = new VariableSnmpVar(ip, physicalIndex2, VariableSnmpVar.ToValueModes.ToDouble, true);


            cInputVariables[i] = new VariableSnmpVar(new dranorixParmsTableRow("heOpRxInputAgcValidPower", NomalReceiverSnmpPrevail.heOpRxInputAgcValidPower + physicalIndex1, true, 0.1f, "F1", "dBm"), physicalIndex2, VariableSnmpVar.ToValueModes.ToDouble, false);

            // Gives the AGC valid-power column a range of -80 to -20.
            cInputVariables[i].maxValue = -20; cInputVariables[i++].minValue = -80;

            // The static field holds the most recently constructed instance; each new receiver
            // overwrites it.
            me = this;
        }

        public static NomalReceiverSnmpPrevail me;


        #region Dsnmp 成员

        /// <summary>
        /// Only PME_Optical_DEFAULT sends requests. For any other model the switch does nothing,
        /// and the result is built from the fields as the last default query left them, or null
        /// tables if none ran.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel) {

            try {
                switch (mDel) {
                   
                    case BaseInfo.paramModel.PME_Optical_DEFAULT: {

                            //发送请求

                            SnmpPDU majorPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);

                            // A synchronous send. A null response aborts the query with an
                            // exception before any field is updated.
                            SnmpPDU respPdu = sver.SyncSendSnmpPdu(majorPdu);



                            if (respPdu == null) {
                                throw new Exception("paramGetException,Failed!");
                            }
                            

                            SnmpEngine.ParseBasicVars(mjVariables, respPdu);//解析基本参数

                            for (int i = 0; i < mjVariables.Length; i++) {

                                // Only scalar values whose withNoThreashold flag is set get their
                                // sub-table fetched.
                                if (mjVariables[i].withNoThreashold) {
                                    getSubVarsWithTagInfo(mjVariables[i]);//基本参数，有子表的话，获取子表。

                                }
                            }

                            //请求输入参数

                            //输入端口信息

                            majorPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion);//创建表格PDU

                                // The table info returned here supplies RowNum, which sizes the
                                // status request that follows.
                                InputTableInfo = SnmpEngine.ParseTableVars(majorPdu, InputTableInfo, sver);

                            int rowNum = InputTableInfo.RowNum;

                            // Unlike the output request below, the input status request passes an
                            // extra argument of 1.
                            majorPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion, rowNum, 1);//创建状态参数表格PDU
                            respPdu = sver.SyncSendSnmpPdu(majorPdu);

                            // The status cells are stored on the table info as raw variable
                            // bindings from the response.
                            InputTableInfo.StatusTableCells = respPdu.VariableBindings;
                            



                            //请求输出端口信息
                            majorPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion);//创建表格PDU

                            

                            // The output table goes through the same two-step sequence as the
                            // input table.
                            outputTable = SnmpEngine.ParseTableVars(majorPdu, outputTable, sver);



                            rowNum = outputTable.RowNum;


                            majorPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion, rowNum);//创建状态参数表格PDU
                            respPdu = sver.SyncSendSnmpPdu(majorPdu);

                            outputTable.StatusTableCells = respPdu.VariableBindings;

                            
                            break;
                        }

                    default:
                        break;
                }
             }
            catch (Exception ex) {
                throw ex;
            }
           
            // Runs for every model that completes without an exception. It replaces thisDev.Pm
            // with the scalar values and both tables; the fourth argument is null.
            thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, outputTable, null);
            
            return thisDev.Pm;

        }

        /// <summary>
        /// Tab 0 and any unlisted tab run the full default query. Tab 1 runs the video-out model,
        /// which sends nothing.
        /// </summary>
        public CDeviceParam getPmWithTabIndex(int tabIndex) {
            CDeviceParam pm = null;
            switch (tabIndex) {
                case 0: {//测试点

                        pm = getPmWithModelNumber(BaseInfo.paramModel.PME_Optical_DEFAULT);
                        break;
                    }

                case 1: {
                        //输出端
                        //取配置参数
                        pm = getPmWithModelNumber(BaseInfo.paramModel.PME_VideoOut);
                        break;
                    }
                // Both calls hit the switch's default branch, so the second call's result replaces
                // the first and neither sends a request.
                case 2: {
                        //输入端
                        //先去配置值

                        pm = getPmWithModelNumber(BaseInfo.paramModel.PME_VideoIN);
                        //取状态值
                        pm = getPmWithModelNumber(BaseInfo.paramModel.PME_VideoInOIMT);


                        break;
                    }
                default:
                    pm = getPmWithModelNumber(BaseInfo.paramModel.PME_Optical_DEFAULT);
                    break;


            }

            return pm;
        }
        #endregion
    }
}
