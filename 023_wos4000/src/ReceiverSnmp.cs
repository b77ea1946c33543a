/*
 * Reads one optical receiver unit over SNMP and packs the results into a ValtaRiaaram stored on
 * thisDev.Pm. The constructor builds three variable sets once: four scalar major variables whose
 * OIDs are also queued as null bindings in majorVarPdu, one input-table column and three
 * output-table columns, each column OID suffixed with physicalIndex1. getPmWithModelNumber sends
 * those requests through sver with the read-only community, and getPmWithTabIndex maps a UI tab
 * number onto it. The last constructed instance is published in the static me.
 */
using System;

using pdu = adventnet.snmp.snmp2;
using quarania.solviza.common;
using static quarania.solviza.common.CDataBasePropery;
using quarania.solviza.devBase;

namespace wos4000
{
    public class ReceiverSnmp:WosBaseSnmp, Dsnmp
    {    
         private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";

        private static string heOpRxUnitWorkSetting = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.33.1.1";
        private static string heOpRxUnitDriveSetting = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.33.1.2";

        //outtable
        private static string heOpRxOutputIndex = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.1";
        private static string heOpRxOutputControl = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.2";
        private static string heOpRxOutputALCLevel = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.34";
        private static string heOpRxOutputMLCLevel = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.35";

        public VariableSnmpVar[] mjVariables = new VariableSnmpVar[4];
        
        public VariableSnmpVar[] cInputVariables = new VariableSnmpVar[ 1];

        public VariableSnmpVar[] cOutputVariables = new VariableSnmpVar[3];

        SnmpTableInfo  InputTableInfo;
        SnmpTableInfo outputTable;



        public ReceiverSnmp(string phsicIndex, int pSlotIndex)
            :base( phsicIndex, pSlotIndex)
        {
            #region major prepare

                // index advances after each AddNull, so the order of mjVariables matches the order
                // of bindings in majorVarPdu.
                int index = 0;
                mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(entPhysicalSerialNum), physicalIndex1, VariableSnmpVar.ToValueModes.None, false);
                majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

                dranorixParmsTableRow temp=(dranorixParmsTableRow)trapData.paramNamesHash["heCommonTemperature"];
                // The temperature row comes from the shared trapData.paramNamesHash and gets its
                // original OID with no index suffix, unlike the table columns, which append
                // physicalIndex1.
                temp.ParamMibOID = temp.ParamOrignalOID ;
                mjVariables[index]= new VariableSnmpVar(temp, physicalIndex1, VariableSnmpVar.ToValueModes.OpEnum, true);
                majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);



                mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxUnitWorkSetting), physicalIndex1, VariableSnmpVar.ToValueModes.OpEnum, true);
                majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

                mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxUnitDriveSetting), physicalIndex1, VariableSnmpVar.ToValueModes.OpEnum, true);
                majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);


            #endregion


            #region tables prepare

                index = 0;
                // Each column OID is the column prefix plus physicalIndex1, with physicalIndex2
                // passed alongside; if physicalIndex1 were ".3", for example, the control column
                // OID would end in ".2.1.2.3".
                cOutputVariables[index++] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxOutputControl + physicalIndex1), physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, false);

                // The ALC and MLC columns pass a factor of 0.1, the format "F1" and the unit "dB"
                // to the row.
                cOutputVariables[index++] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxOutputALCLevel + physicalIndex1, true, 0.1f, "F1", "dB"), physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, true);
                cOutputVariables[index++] = new VariableSnmpVar(new dranorixParmsTableRow(heOpRxOutputMLCLevel + physicalIndex1, true, 0.1f, "F1", "dB"), physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, true);


                index = 0;
                temp = (dranorixParmsTableRow)trapData.paramNamesHash["heOpRxInputPower"];
                // Built from ParamOrignalOID rather than ParamMibOID, so constructing another
                // instance recomputes the same suffix instead of appending a second one.
                temp.ParamMibOID = temp.ParamOrignalOID + physicalIndex1; 
                cInputVariables[index++] = new VariableSnmpVar(temp,physicalIndex2,VariableSnmpVar.ToValueModes.OpEnum,true);

            #endregion

            me = this;
        }
  
        
        #region Dsnmp成员

        /// <summary>
        /// As a field initializer this runs before the constructor body, so majorVarPdu already
        /// exists when the constructor calls AddNull on it.
        /// </summary>
        pdu.SnmpPDU majorVarPdu = new pdu.SnmpPDU();

        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
             try
             {
                pdu.SnmpPDU   snmpPdu;
                pdu.SnmpPDU revPdu;

                // Only Normal has a case; for Detail, Tables or Rows nothing is sent and the
                // result is rebuilt from whatever the fields hold after the last Normal fetch.
                switch (mDel)
                {
                    case BaseInfo.paramModel.Normal:
                         
                        snmpPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);
                        revPdu = sver.SyncSendSnmpPdu(snmpPdu);
                        // No reply from the synchronous send aborts the whole fetch; the exception
                        // reaches the caller and thisDev.Pm keeps its earlier value.
                        if (revPdu == null)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }

                        SnmpEngine.ParseBasicVars(mjVariables, revPdu);
                        for (int i = 0; i < mjVariables.Length; i++)
                        {
                          if (mjVariables[i].withNoThreashold)
                              getSubVarsWithTagInfo(mjVariables[i]);
                        }



                        //获取输入表
                        snmpPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, 0, 0, cInputVariables, thisDev.ROCommunity, snmpVersion);
                        InputTableInfo = SnmpEngine.ParseTableVars(snmpPdu, InputTableInfo, sver);
                        // RowNum from the table walk sizes the following status request, so that
                        // request must come after ParseTableVars; the reply's bindings become the
                        // table's StatusTableCells.
                        int row1Num = InputTableInfo.RowNum;

                        //获取输入表状态
                        snmpPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion, row1Num, 1);
                        revPdu = sver.SyncSendSnmpPdu(snmpPdu);
                        InputTableInfo.StatusTableCells = revPdu.VariableBindings;


      
                        //获取输出表
                        snmpPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress,0, 2, cOutputVariables, thisDev.ROCommunity, snmpVersion);

                        // Unlike the input table, the output table gets no status request.
                        outputTable = SnmpEngine.ParseTableVars(snmpPdu, outputTable, sver);

                       
                        break;
                }

             }
             catch (Exception ex)
             {

                 throw ex;
             }


             // A new ValtaRiaaram is built on every call; the last parameter is always null here.
             thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, outputTable, null);

             return thisDev.Pm; 
        }



        /// <summary>
        /// 根据table 选项卡切换
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            // Tab 0 and any unknown index use Normal, the only mode that queries the device; tab 2
            // calls twice, Tables then Rows, and returns the second result, each call replacing
            // thisDev.Pm.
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
        /// Assigned at the end of each constructor, so it refers to the most recently built
        /// receiver.
        /// </summary>
        public static ReceiverSnmp me; 

        #endregion

    }
}
