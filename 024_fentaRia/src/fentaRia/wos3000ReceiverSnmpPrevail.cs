/*
 * Reads a receiver module's parameters over SNMP and packages them as one parameter set for the
 * device. The constructor fills three arrays of variable descriptors and builds a request PDU for
 * the major variables once, with one null entry per major descriptor in the same order.
 * getPmWithTabIndex maps a tab number to one or two calls of getPmWithModelNumber. That method
 * sends the request for the chosen group and stores the parsed tables in fields. It then wraps all
 * three groups in a new parameter object. The table fields persist between calls, so each returned
 * set mixes fresh values with those left by earlier reads.
 */
namespace fentaRia
{
    using System;
    using quarania.solviza.common;
    using quarania.solviza.devBase;
    using adventnet.snmp.snmp2;
    using System.Windows.Forms;

    public class wos3000ReceiverSnmpPrevail : WosBaseSnmp, Dsnmp
    {
        /// <summary>
        /// Eight entries, each filled at the same position as its null entry in majorVarPdu, so
        /// request order and array order match.
        /// </summary>
        public VariableSnmpVar[] mjVariables;  //主要变量组
        public VariableSnmpVar[] cInputVariables;  //配置变量 输入
        public VariableSnmpVar[] cOutputVariables;  //配置变量 输出
        /// <summary>
        /// Not set by the constructor, so it stays null until the first input read. Each read
        /// passes the current value to ParseTableVarsWithoutNext and replaces it with the result.
        /// </summary>
        private SnmpTableInfo InputTableInfo;  //表格变量 输入
        private SnmpTableInfo outputTable;    //表格变量 输出
        /// <summary>
        /// Built once in the constructor and reused for every major read. It holds only the OIDs,
        /// each with a null value.
        /// </summary>
        private SnmpPDU majorVarPdu; //主要变量的PDU
        //MIB
        private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2"; //模块表中的温度                
        private static string heOpRxUnitWorkSetting = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.33.1.1"; //Table                
        private static string heOpRxUnitDriveSetting = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.33.1.2"; //Table               

        private static string heOpRxOutputIndex = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.1"; //Table               
        private static string heOpRxOutputControl = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.2"; //Table    
           
        /// <summary>
        /// Column OIDs that the constructor extends with physicalIndex1 to build the output
        /// descriptors.
        /// </summary>
        private static string dblRecvEQ  = ".1.3.6.1.4.1.2000.1.3000.1.10.1.23";//台标的均衡衰减
        private static string dblRecvAAtt = ".1.3.6.1.4.1.2000.1.3000.1.10.1.14";//A输入衰减
                
        private static string dblRecvChanNum = ".1.3.6.1.4.1.2000.1.3000.1.10.1.31"; //选择接收的通路
        private static string heOpRxUnitSwitchMode = ".1.3.6.1.4.1.2000.1.3000.1.10.1.26";//光开关切换

        private static string heOpRxUnitCurChan = ".1.3.6.1.4.1.2000.1.3000.1.10.1.27";//当前接收的通路

        private static string heOpRxUnitoOpticalThreshold = ".1.3.6.1.4.1.2000.1.3000.1.10.1.28"; //光开关切换门限

        /// <summary>
        /// High and low alarm OIDs, paired in the constructor with the A and B receive power
        /// descriptors.
        /// </summary>
        private static string dblRecvARecvPowerAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.3"; // 光A输入高告警门限

        private static string dblRecvARecvPowerAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.4"; //光A输入低告警门限

        private static string dblRecvBRecvPowerAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.6";  //光B输入高告警门限

        private static string dblRecvBRecvPowerAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.7";  //光B输入低告警门限

        /// <summary>
        /// Static, so it is shared by all instances. Every construction overwrites it, leaving it
        /// pointing at the most recently built receiver.
        /// </summary>
        public static wos3000ReceiverSnmpPrevail me;  //自身实例
        public wos3000ReceiverSnmpPrevail(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            #region 初始化变量
            mjVariables = new VariableSnmpVar[8];
            cInputVariables = new VariableSnmpVar[2];
            cOutputVariables = new VariableSnmpVar[3];
            majorVarPdu = new SnmpPDU();
            // Running slot index: each block builds mjVariables[i] and then adds its OID with i++.
            // The first block fills slot 0 and leaves i at 1, and after eight blocks i is 8.
            int i = 0;
            mjVariables[i] = new VariableSnmpVar(new trapData3000.dranorixParmsTableRow(dblRecvChanNum), physicalIndex1, VariableSnmpVar.ToValueModes.prevailCastEnumText1, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VariableSnmpVar(new trapData3000.dranorixParmsTableRow(heOpRxUnitSwitchMode), physicalIndex1, VariableSnmpVar.ToValueModes.prevailCastEnumText1, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VariableSnmpVar(new trapData3000.dranorixParmsTableRow(heOpRxUnitCurChan), physicalIndex1, VariableSnmpVar.ToValueModes.prevailCastEnumText1, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VariableSnmpVar(new trapData3000.dranorixParmsTableRow(heOpRxUnitoOpticalThreshold, true, 0.1f, "F1", "dBm"), physicalIndex1, VariableSnmpVar.ToValueModes.prevailCastDouble, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            #region aoutoswith alarm
            // The row object comes from a shared static table, so its ParamMibOID is reset from
            // ParamOrignalOID before use. A missing key yields null and makes the next line throw.
            trapData3000.dranorixParmsTableRow tmpNt = (trapData3000.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvARecvPower"];
            tmpNt.ParamMibOID = tmpNt.ParamOrignalOID;
            // This overload takes a leading true flag and the high and low alarm OIDs for A input
            // power.
            mjVariables[i] = new VariableSnmpVar(true, tmpNt, physicalIndex1, VariableSnmpVar.ToValueModes.prevailCastDouble, true, dblRecvARecvPowerAlarmHi, dblRecvARecvPowerAlarmLo);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            tmpNt = (trapData3000.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvBRecvPower"];
            tmpNt.ParamMibOID = tmpNt.ParamOrignalOID;
            mjVariables[i] = new VariableSnmpVar(true, tmpNt, physicalIndex1, VariableSnmpVar.ToValueModes.prevailCastDouble, true, dblRecvBRecvPowerAlarmHi, dblRecvBRecvPowerAlarmLo);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            #endregion
            #region aoutoswith status
            tmpNt = (trapData3000.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvAOptAGCValidPower"];
            tmpNt.ParamMibOID = tmpNt.ParamOrignalOID;
            mjVariables[i] = new VariableSnmpVar(tmpNt, physicalIndex1, VariableSnmpVar.ToValueModes.prevailCastDouble, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            tmpNt = (trapData3000.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvBOptAGCValidPower"];
            tmpNt.ParamMibOID = tmpNt.ParamOrignalOID;
            mjVariables[i] = new VariableSnmpVar(tmpNt, physicalIndex1, VariableSnmpVar.ToValueModes.prevailCastDouble, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid); 
            #endregion
            #region 输出variable
            // Reset because i now indexes cOutputVariables instead of mjVariables.
            i = 0;
            tmpNt = (trapData3000.dranorixParmsTableRow)trapData3000.paramNamesHash["dblRecvOutRFLevel"];
            // Built from ParamOrignalOID rather than the current ParamMibOID, so repeated
            // constructions don't stack suffixes on the shared row. physicalIndex1 goes into the
            // OID and physicalIndex2 goes to VariableSnmpVar.
            tmpNt.ParamMibOID = tmpNt.ParamOrignalOID + physicalIndex1;
            cOutputVariables[i++] = new VariableSnmpVar(tmpNt, physicalIndex2, VariableSnmpVar.ToValueModes.prevailCastInt, true, true);
            cOutputVariables[i++] = new VariableSnmpVar(new trapData3000.dranorixParmsTableRow("dblRecvEQ", dblRecvEQ + physicalIndex1, true, 0.1f, "F1", "dB"), physicalIndex2, VariableSnmpVar.ToValueModes.prevailCastDouble, false);
            cOutputVariables[i++] = new VariableSnmpVar(new trapData3000.dranorixParmsTableRow("dblRecvAAtt", dblRecvAAtt + physicalIndex1, true, 0.1f, "F1", "dB"), physicalIndex2, VariableSnmpVar.ToValueModes.prevailCastDouble, false);
            
            #endregion   
            
            #region input variables

            i = 0;

            // This row is looked up in trapData.paramNamesHash, and the cast needs the stored
            // object to be a trapData3000.dranorixParmsTableRow.
            tmpNt = (trapData3000.dranorixParmsTableRow)trapData.paramNamesHash["heOpRxInputPower"];
            tmpNt.ParamMibOID = tmpNt.ParamOrignalOID + physicalIndex1;
            cInputVariables[i++] = new VariableSnmpVar(tmpNt, physicalIndex2, VariableSnmpVar.ToValueModes.prevailCastDouble, true);

            #endregion
          


            #endregion
            // Assigned last, after every descriptor array and the PDU are complete.
            me = this;

        }


        #region Dsnmp 成员

        /// <summary>
        /// Sends the request or requests for the chosen group and stores the parsed results in the
        /// instance fields. It then builds a new ValtaRiaaram from all three groups and stores it
        /// in thisDev.Pm before returning it.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {
                SnmpPDU requestPdu, resultPdu;
                int i;
                // The major, input and output models send requests. Any other model leaves the
                // switch without reading and gets a parameter set built from the values left by
                // the last reads.
                switch (mDel)
                {
                    case BaseInfo.paramModel.major: //返回主要的点

                        #region 主要部分 1
                        // Reuses the prebuilt major PDU with the read-only community.
                        requestPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress,
                                                            majorVarPdu,
                                                            thisDev.ROCommunity,
                                                            snmpVersion
                                                            );
                        resultPdu = sver.SyncSendSnmpPdu(requestPdu);
                        // A null reply throws before any parsing, so the stored arrays, the table
                        // fields and thisDev.Pm keep their previous values.
                        if (resultPdu == null)
                        {
                            //串口读取已经写在函数里面，这个exception是抛给处理上层的
                            throw new Exception("paramGetException,Failed!");
                        }
                        #endregion
                        SnmpEngine.ParseBasicVars(mjVariables, resultPdu);
                        for (i = 0; i < mjVariables.Length; i++)
                        {
                            // Entries whose withNoThreashold flag is set get a further
                            // getSubVarsWithTagInfo call after the whole reply has been parsed.
                            if (mjVariables[i].withNoThreashold)
                            {
                                getSubVarsWithTagInfo(mjVariables[i]);
                            }
                        }
                        // A major read also refreshes the output table with the same request that
                        // the output case sends, so tab 0 updates both groups.
                        requestPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress,
                                                              cOutputVariables,
                                                              thisDev.ROCommunity,
                                                              snmpVersion
                                                              );
                        // The previous outputTable is passed in and replaced by the result.
                        outputTable = SnmpEngine.ParseTableVarsWithoutNext(requestPdu, outputTable, sver);
                        break;
                    case BaseInfo.paramModel.input:
                        requestPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress,
                                                              cInputVariables,
                                                              thisDev.ROCommunity,
                                                              snmpVersion
                                                              );
                        InputTableInfo = SnmpEngine.ParseTableVarsWithoutNext(requestPdu, InputTableInfo, sver);
                        break;
                    case BaseInfo.paramModel.output:
                        requestPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress,
                                                              cOutputVariables,
                                                              thisDev.ROCommunity,
                                                              snmpVersion
                                                              );
                        outputTable = SnmpEngine.ParseTableVarsWithoutNext(requestPdu, outputTable, sver);
                        break;
 
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            // Reached for every model that does not throw. Input or output may be null if that
            // group was never read, or may hold values from an earlier call.
            thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, outputTable,null);
            //无论怎么样返回都是效的
            return thisDev.Pm;
        }

        /// <summary>
        /// Maps a tab number to parameter groups. Tabs 0 and any unlisted number read the major
        /// group, tab 1 reads nothing new, and tab 2 reads input and then output.
        /// </summary>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam retParam;
            switch (tabIndex)
            {
                case 0:
                    retParam = getPmWithModelNumber(BaseInfo.paramModel.major);
                    break;
                case 1:
                    
                    // rsCommon has no case in getPmWithModelNumber, so this returns a set rebuilt
                    // from the stored values.
                    retParam = getPmWithModelNumber(BaseInfo.paramModel.rsCommon);
                    break;
                case 2:
                    retParam = getPmWithModelNumber(BaseInfo.paramModel.input);
                    // Replaces the first result, but that call has already stored InputTableInfo.
                    // The parameter set built here therefore holds both the new input and the new
                    // output tables.
                    retParam = getPmWithModelNumber(BaseInfo.paramModel.output);
                    break;
 
                default:
                    retParam = getPmWithModelNumber(BaseInfo.paramModel.major);
                     break;
            }
            return retParam;
                
        }

        #endregion

       




    }
}
