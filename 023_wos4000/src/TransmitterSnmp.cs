/*
 * Reads one optical transmitter unit over SNMP into a ValtaRiaaram stored on thisDev.Pm. The
 * constructor prepares four scalar major variables, which are queued as null bindings in
 * majorVarPdu and, except for the serial number, registered by name in paramHashTable. It also
 * prepares six output-table columns for the laser and two input-table columns.
 * getPmWithModelNumber fetches the scalars, then the output table with its status cells, then the
 * input table, all through sver with the read-only community; getPmWithTabIndex maps UI tabs onto
 * it. The constructor also publishes the instance in the static me.
 */
using System;

using pdu=adventnet.snmp.snmp2;
using quarania.solviza.common;
using static quarania.solviza.common.CDataBasePropery;
using quarania.solviza.devBase;

using item = pduItfc;
namespace wos4000
{
    public class TransmitterSnmp : WosBaseSnmp, Dsnmp
    {

        private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";
        private static string heOpTxUnitStatusControl = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.33";
        private static string heOpTxUnitRFLevelDriveStatus = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.34";

        //tableInputVars
        private static string inputADC = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.33";
        private static string inputMDC = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.34";
        

        //tableOutVars

        private static string oaPumpTEC = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.5";
        private static string heOpTxLaserWavelength = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.7";
        private static string heOpTxLaserOnOffControl = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.9";

        //输出表在光发射机中主要显示光模块的激光器状态参数


        #region 属性

        public VariableSnmpVar[] mjVariables = new VariableSnmpVar[4];

        public VariableSnmpVar[] cTbInputVariables = new VariableSnmpVar[2];

        public VariableSnmpVar[] cTbOutputVariables = new VariableSnmpVar[6];

        SnmpTableInfo InputTableInfo;
        SnmpTableInfo outputTableInfo;

        #endregion
        
        public TransmitterSnmp(string phsicIndex, int pSlotIndex)
            :base(phsicIndex, pSlotIndex)
        {    
            #region major prepare

                // index advances after each AddNull, keeping the order of mjVariables equal to the
                // binding order in majorVarPdu.
                int index = 0;
                mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(entPhysicalSerialNum), physicalIndex1, VariableSnmpVar.ToValueModes.None, false);
                majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

                dranorixParmsTableRow temp=(dranorixParmsTableRow)trapData.paramNamesHash["heCommonTemperature"];
                // The shared temperature row takes its original OID with no index suffix, whereas
                // the table rows below append physicalIndex1.
                temp.ParamMibOID = temp.ParamOrignalOID ;

                mjVariables[index]= new VariableSnmpVar(temp, physicalIndex1, VariableSnmpVar.ToValueModes.OpEnum, true);
                // Three of the four major variables are stored in paramHashTable under their
                // parameter names; the serial number at index 0 is not.
                paramHashTable.Add("heCommonTemperature",mjVariables[index]); //获取温度标记
                majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);



                mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(heOpTxUnitStatusControl), physicalIndex1, VariableSnmpVar.ToValueModes.OpEnum, true);
                paramHashTable.Add("heOpTxUnitStatusControl", mjVariables[index]); //获取控制状态标记    
                majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

                mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(heOpTxUnitRFLevelDriveStatus), physicalIndex1, VariableSnmpVar.ToValueModes.OpEnum, true);
                paramHashTable.Add("heOpTxUnitRFLevelDriveStatus", mjVariables[index]);
                majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid); 


            #endregion


            #region tables prepare
                //根据snmp 的组合读取方式定义数组向量
                index = 0;

                // Three laser columns come from trapData.paramNamesHash; each OID is recomputed
                // from ParamOrignalOID plus physicalIndex1, so building another instance does not
                // stack suffixes.
                temp = (dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserTemp"];
                temp.ParamMibOID = temp.ParamOrignalOID + physicalIndex1; 
                cTbOutputVariables[index++] = new VariableSnmpVar(temp,physicalIndex2,VariableSnmpVar.ToValueModes.OpEnum,true); //激光温度


                temp = (dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserBiasCurrent"];
                temp.ParamMibOID = temp.ParamOrignalOID + physicalIndex1; 
                cTbOutputVariables[index++] = new VariableSnmpVar(temp, physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, true);  //偏置电流

                temp = (dranorixParmsTableRow)trapData.paramNamesHash["heOpTxLaserOutputPower"];
                temp.ParamMibOID = temp.ParamOrignalOID + physicalIndex1; 
                cTbOutputVariables[index++] = new VariableSnmpVar(temp, physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, true);



                // The remaining three columns are built here: the pump column with factor 1.0 and
                // unit "mA", the wavelength with factor 0.01 and unit "nm", both formatted "F1",
                // and the on/off control with no scaling arguments.
                cTbOutputVariables[index++] = new VariableSnmpVar(new dranorixParmsTableRow(oaPumpTEC + physicalIndex1,true,1.0f,"F1","mA"), physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, false); 

                cTbOutputVariables[index++] = new VariableSnmpVar(new dranorixParmsTableRow(heOpTxLaserWavelength + physicalIndex1,true,0.01f,"F1","nm"), physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, false);

                cTbOutputVariables[index++] = new VariableSnmpVar(new dranorixParmsTableRow(heOpTxLaserOnOffControl + physicalIndex1), physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, false);


                index = 0;
                // Both input columns pass factor 0.1, format "F1" and unit "dB"; with a
                // physicalIndex1 of ".2", for example, the first OID would end in ".2.1.33.2".
                cTbInputVariables[index++] = new VariableSnmpVar(new dranorixParmsTableRow(inputADC + physicalIndex1, true, 0.1f, "F1", "dB"), physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, true);

                cTbInputVariables[index++] = new VariableSnmpVar(new dranorixParmsTableRow(inputMDC + physicalIndex1, true, 0.1f, "F1", "dB"), physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, true);

            #endregion

            me = this;
        }

        #region Dsnmp成员

        /// <summary>
        /// Initialized before the constructor body runs, which is why the constructor can call
        /// AddNull on it.
        /// </summary>
        pdu.SnmpPDU majorVarPdu = new pdu.SnmpPDU();

        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
                try
                {
                   pdu.SnmpPDU   snmpPdu;
                   pdu.SnmpPDU revPdu;

                    // Normal is the only handled mode; Detail, Tables and Rows send nothing and
                    // rebuild the result from the fields as the last Normal fetch left them.
                    switch (mDel)
                    {
                        case BaseInfo.paramModel.Normal:
                            

                            
                            snmpPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);
                            revPdu = sver.SyncSendSnmpPdu(snmpPdu);
                            // A missing reply throws, and the catch rethrows it, so thisDev.Pm is
                            // left unchanged.
                            if (revPdu == null)
                            {
                                throw new Exception("paramGetException,Failed!");
                            }

                            SnmpEngine.ParseBasicVars(mjVariables, revPdu);
                           // Parsed variables flagged withNoThreashold are passed to
                           // getSubVarsWithTagInfo.
                           for (int i = 0; i < mjVariables.Length; i++)
                              {
                                 if (mjVariables[i].withNoThreashold)
                                     getSubVarsWithTagInfo(mjVariables[i]);
                              }
                     

                            //获取输出表
                              snmpPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress,0, 5, cTbOutputVariables, thisDev.ROCommunity, snmpVersion);

                                outputTableInfo = SnmpEngine.ParseTableVars(snmpPdu, outputTableInfo, sver);

                                //获取输出表状态
                                int row1Num = outputTableInfo.RowNum;
                                // The status request is sized by RowNum from the output-table walk
                                // just parsed, so these steps cannot be reordered; the reply's
                                // bindings become StatusTableCells.
                                snmpPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, snmpVersion, row1Num, 3);
                                revPdu = sver.SyncSendSnmpPdu(snmpPdu);
                                outputTableInfo.StatusTableCells = revPdu.VariableBindings;
 

                            //获取输入表
                            snmpPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, 0,1, cTbInputVariables, thisDev.ROCommunity, snmpVersion);
                            // The input table is walked without a status request, the reverse of
                            // the receiver, which requests status for its input table only.
                            InputTableInfo = SnmpEngine.ParseTableVars(snmpPdu, InputTableInfo, sver);

                            
                            break;
                    }

                }
                catch (Exception ex)
                {

                    throw ex;
                }


                // Reached only when nothing was thrown; a new ValtaRiaaram replaces thisDev.Pm
                // each time, with null as its last argument.
                thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, outputTableInfo, null);

                return thisDev.Pm;
       
        }

 
        /// <summary>
        /// 根据table 选项卡切换
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            // Tab 0 and unknown indexes fetch with Normal; tab 1 uses Detail; tab 2 calls Tables
            // and then Rows and keeps only the second result, and both calls replace thisDev.Pm.
            CDeviceParam cdp;
            switch (tabIndex)
            {
                case 0:
                    cdp = this.getPmWithModelNumber(BaseInfo.paramModel.Normal);
                    break;
                case 1:
                    cdp = this.getPmWithModelNumber(BaseInfo.paramModel.Detail);
                    break;
                case 2:
                    cdp = this.getPmWithModelNumber(BaseInfo.paramModel.Tables);
                    cdp = this.getPmWithModelNumber(BaseInfo.paramModel.Rows); 
                    break;
                default:
                    cdp = this.getPmWithModelNumber(BaseInfo.paramModel.Normal);
                    break;
            }
            return cdp;

        }

        /// <summary>
        /// Set at the end of the constructor, so it holds the most recently constructed
        /// transmitter.
        /// </summary>
        public static TransmitterSnmp me;


        #endregion

    }
}
