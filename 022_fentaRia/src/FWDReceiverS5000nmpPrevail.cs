/*
 * Polls a forward optical receiver module over SNMP and packages its readings as device
 * parameters. The constructor builds six scalar variables and queues each as a null binding in one
 * reusable request PDU. It also builds two input-table and two output-table variables whose OIDs
 * end in the module's physical index. getPmWithTabIndex maps a tab number to a parameter model and
 * calls getPmWithModelNumber. That method sends the scalar request, walks both tables, fetches
 * their status cells, keeps the results in fields and wraps them into thisDev.Pm.
 */
using System;

using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using System.Windows.Forms;
using ParmsBean = quarania.solviza.common.CDataBasePropery.ParmsBean;
namespace fentaRia
{
    public class FWDReceiverS5000nmpPrevail : WosBaseSnmp
    {
        
        /// <summary>
        /// Base OIDs for the receiver unit. Scalar ones get phyIndex_Mdule passed to VarSnmpVar,
        /// while the table ones below have phyIndex_Mdule appended directly and oidEndChar passed
        /// instead.
        /// </summary>
        private static string heOpRxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.6";
        private static string heOpRxOutputAGC = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.105";
        private static string heOpRxInputAgcValidPower = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.102";
        private static string heOpRxUnitSwitchMode = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.3";
        private static string heOpRxUnitCurChan = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.4";
        private static string heOpRxUnitoOpticalThreshold = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.1";
        public VarSnmpVar[] mjVariables;
      
        public VarSnmpVar[] cInputVariables;
        public VarSnmpVar[] cOutputVariables;
       
        SnmpTableInfo InputTableInfo;
        SnmpTableInfo outputTable;
     
        /// <summary>
        /// Built once in the constructor and reused on every tab-0 poll, so the set and order of
        /// scalar OIDs never changes after construction.
        /// </summary>
        private SnmpPDU majorVarPdu = new SnmpPDU();

       

        public FWDReceiverS5000nmpPrevail(String phsicIndex, int pSlotIndex) :
            base(phsicIndex, pSlotIndex)
        {
            mjVariables = new VarSnmpVar[6];
         
            cInputVariables = new VarSnmpVar[2];
            cOutputVariables = new VarSnmpVar[2];
            // The i-th variable and its null binding are added together, so array order and
            // binding order in majorVarPdu stay the same.
            int i = 0;
            mjVariables[i] = new VarSnmpVar(new ParmsBean(WosBaseSnmp.entPhysicalSerialNum), phyIndex_Mdule, VarSnmpVar.ToValueModes.KEEP, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            // The temperature bean comes from the shared wos4kpSnmp.pHash lookup, and its MIB OID
            // is reset to the original OID before use.
            ParmsBean bean = (ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            bean.ParamMibOID = bean.ParamOrignalOID;
            mjVariables[i] = new VarSnmpVar(bean, phyIndex_Mdule, VarSnmpVar.ToValueModes.FLOAT_WITHOUT_TAG, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpRxUnitChannelNo), phyIndex_Mdule, VarSnmpVar.ToValueModes.KEEP, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpRxUnitSwitchMode), phyIndex_Mdule, VarSnmpVar.ToValueModes.KEEP, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpRxUnitCurChan), phyIndex_Mdule, VarSnmpVar.ToValueModes.KEEP, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpRxUnitoOpticalThreshold, true, 0.1F, "F1", "dBm"), phyIndex_Mdule, VarSnmpVar.ToValueModes.FLOAT_WITHOUT_TAG, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            
            i = 0;
            cOutputVariables[i++] = new VarSnmpVar(new ParmsBean("heOpRxOutputAGC",heOpRxOutputAGC +phyIndex_Mdule, true, 0.1F, "F1", "dB"), oidEndChar, VarSnmpVar.ToValueModes.FLOAT_WITHOUT_TAG, false);
            bean = (ParmsBean)wos4kpSnmp.pHash["heOpRxOutputRFPadLevel"];
            // The index is appended to ParamOrignalOID rather than to the current ParamMibOID, so
            // building another instance does not stack suffixes.
            bean.ParamMibOID = bean.ParamOrignalOID + phyIndex_Mdule;
            cOutputVariables[i++] = new VarSnmpVar(bean, oidEndChar, VarSnmpVar.ToValueModes.FLOAT_WITHOUT_TAG, false);


            i = 0;
            bean = (ParmsBean)wos4kpSnmp.pHash["heOpRxInputPower"];
            bean.ParamMibOID = bean.ParamOrignalOID + phyIndex_Mdule;
            cInputVariables[i++] = new VarSnmpVar(bean, oidEndChar, VarSnmpVar.ToValueModes.FLOAT_WITHOUT_TAG, true);

            cInputVariables[i] = new VarSnmpVar(new ParmsBean("heOpRxInputAgcValidPower",heOpRxInputAgcValidPower + phyIndex_Mdule, true, 0.1F, "F1", "dBm"), oidEndChar, VarSnmpVar.ToValueModes.FLOAT_WITHOUT_TAG, false);
            // Sets the limits for the valid AGC input power to -60 through -40, in the same units
            // as that parameter.
            cInputVariables[i].maxValue = -40;
            cInputVariables[i++].minValue = -60;


            // The static field holds the most recently constructed instance.
            me = this;

        }



        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                SnmpPDU createPDU;
                SnmpPDU responsePDU;
                // Only PARAM_WITH_CUSTOM_VAR_OO has a case here. Any other model skips straight to
                // building thisDev.Pm from whatever variables and tables the fields currently
                // hold.
                switch (mDel)
                {
                    case ParamModel.PARAM_WITH_CUSTOM_VAR_OO:
                       
                        createPDU = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);
                        responsePDU = sver.SyncSendSnmpPdu(createPDU);
                       
                        // A null reply to the scalar request aborts the whole poll, so neither
                        // table is read.
                        if (null == responsePDU)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }

                        SnmpEngine.ParseBasicVars(mjVariables, responsePDU);
                       
                        for (int i = 0; i < mjVariables.Length; i++)
                        {
                            // Extra tag information is fetched through the base class only for
                            // variables flagged withNoThreashold.
                            if (mjVariables[i].withNoThreashold == true)
                            {
                                base.getSubVarsWithTagInfo(mjVariables[i]);
                            }
                        }
                        createPDU = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion);
                        // The table walk supplies RowNum, which sizes the follow-up status
                        // request. The input request passes an extra argument of 1 that the output
                        // request below omits.
                        InputTableInfo = SnmpEngine.ParseTableVars(createPDU, InputTableInfo, sver);
                        int rowNum = InputTableInfo.RowNum;
                        createPDU = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion, rowNum, 1);
                        responsePDU = sver.SyncSendSnmpPdu(createPDU);
                        InputTableInfo.StatusTableCells = responsePDU.VariableBindings;

                        createPDU = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion);
                        outputTable = SnmpEngine.ParseTableVars(createPDU, outputTable, sver);
                        rowNum = outputTable.RowNum;
                        createPDU = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion, rowNum);
                        responsePDU = sver.SyncSendSnmpPdu(createPDU);
                        outputTable.StatusTableCells = responsePDU.VariableBindings;
                        break;
                    
                }
            }

            catch (Exception e)
            {
                throw e;
            }

            // The device's parameter snapshot is replaced on each call, including calls whose
            // model had no case above.
            thisDev.Pm = new quarania.solviza.common.DevParams(mjVariables,InputTableInfo,outputTable,null);

            return thisDev.Pm;
        }


        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            BaseParam result;
            switch (tabIndex)
            {
                // Tab 0 and any unknown tab both use the full custom-variable poll.
                case 0:
                
                    result = getPmWithModelNumber(ParamModel.PARAM_WITH_CUSTOM_VAR_OO);
                    break;
                case 1:
                    result = getPmWithModelNumber(ParamModel.PARAM_WITH_RF_INPUT_POWER);
                    break;
                case 2:
                    result = getPmWithModelNumber(ParamModel.PARAM_WITH_RF_OUTPUT_POWER);
                    // Tab 2 makes two calls, and only the second call's result is returned.
                    result = getPmWithModelNumber(ParamModel.PARAM_WITH_RF_OUTPUT_POWER_Out2);
                    break;
                default:
                    result = getPmWithModelNumber(ParamModel.PARAM_WITH_CUSTOM_VAR_OO);
                    break;
            }
            return result;
        }
        public static FWDReceiverS5000nmpPrevail me;
    }
}
