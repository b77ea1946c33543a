/*
 * Polls one device module over SNMP and packages the readings as a BaseParam. The constructor
 * builds the variable lists: one scalar on/off control and four tables (input, pump, output and
 * DC). Each table's OID is its base OID with the module index appended. For PM_ALL,
 * getPmWithModelNumber sends the scalar request first, then runs each table's two-step fetch of
 * row count followed by cell values. It stores the combined DevParams on thisDev.Pm.
 * getPmWithTabIndex maps a UI tab number to a ParamModel and delegates to it, and the static me
 * holds the most recently constructed instance.
 */
using System;
using quarania.solviza.devBase;
using quarania.solviza.common;
using static quarania.solviza.common.CDataBasePropery;
using adventnet.snmp.snmp2;
namespace fentaRia
{
    public class ZALRALIA_EDFASnmp : WosBaseSnmp
    {
        /// <summary>
        /// Base OID of the single scalar variable; its instance suffix is phyIndex_Mdule followed
        /// by ".1".
        /// </summary>
        private static  string heOpAmpUnitOnOffControl = ".1.3.6.1.4.1.10871.100.2000.4.2.1.1.2";
        public  VarSnmpVar[] mjVariables;
        public  VarSnmpVar[] DCVariables;
        #region 设备参数表
        
        //输入监控
        public VarSnmpVar[] cTbInputVariables;
        //泵浦监控
        public VarSnmpVar[] cTbPumpVariables; 
        //输出监控
        public VarSnmpVar[] cTbOutputVariables; 
        
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo pumpTableInfo;
        private SnmpTableInfo outputTableInfo;
        private SnmpTableInfo DCTableInfo;
        #endregion
        private SnmpPDU majorVarPdu;
        public ZALRALIA_EDFASnmp(String phsicIndex,
                             int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
          
            mjVariables = new VarSnmpVar[1];
            cTbInputVariables = new VarSnmpVar[1];
            // Three pump slots, filled below in this order: laser temperature, bias current, TEC
            // current.
            cTbPumpVariables = new VarSnmpVar[3];
            cTbOutputVariables = new VarSnmpVar[1];
            DCVariables = new VarSnmpVar[1];
            
            // Built once here with null bindings and reused unchanged on every PM_ALL poll, so the
            // scalar list is fixed at construction.
            majorVarPdu = new SnmpPDU();


            int in_i = 0;
            mjVariables[in_i] = new VarSnmpVar(new ParmsBean(heOpAmpUnitOnOffControl),phyIndex_Mdule + ".1", VarSnmpVar.ToValueModes.ToValueFromInteger, true);

            pmsHashTb.Add("heOpAmpUnitOnOffControl", mjVariables[in_i]);

            // The post-increment moves in_i past the slot just filled; it is reset to 0 before
            // each table below.
            majorVarPdu.AddNull(mjVariables[in_i++].FullSnmpOid);
            


            in_i = 0;
            
            ParmsBean pb=(ParmsBean)wos4kpSnmp.pHash["heOpAmpInputPower"];
            // Plain string concatenation with no separator added, so the module index is appended
            // to the OID exactly as phyIndex_Mdule is formatted.
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbInputVariables[in_i++] = new VarSnmpVar(pb,oidEndChar,VarSnmpVar.ToValueModes.ToValueFromInteger,true);

            in_i = 0;
             pb=(ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserTemp"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbPumpVariables[in_i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.ToValueFromInteger, true);

            pb=(ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserBiasCurrent"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbPumpVariables[in_i++] = new VarSnmpVar(pb,  oidEndChar, VarSnmpVar.ToValueModes.ToValueFromInteger, true);
            
            pb=(ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserTECCurrent"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbPumpVariables[in_i++] = new VarSnmpVar(pb,  oidEndChar, VarSnmpVar.ToValueModes.ToValueFromInteger, true);

            in_i = 0;
             pb=(ParmsBean)wos4kpSnmp.pHash["heOpAmpOutputPower"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[in_i++] = new VarSnmpVar(pb,  oidEndChar, VarSnmpVar.ToValueModes.ToValueFromInteger, true);


            in_i = 0;
            pb = (ParmsBean)wos4kpSnmp.pHash["hePsOutputVoltage"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            DCVariables[in_i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.ToValueFromInteger, true);


            // Each new instance replaces the previous one in this static field.
            me = this;
        }

       public static ZALRALIA_EDFASnmp me;
       public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            SnmpPDU sdu, resultPdu;

            int cNum;
            try
            {
                // Only PM_ALL has a case, so any other model skips all SNMP traffic and falls
                // through to build DevParams from the fields left by an earlier poll, which are
                // null before the first one.
                switch (mDel)
                {
                    case ParamModel.PM_ALL:

                         sdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress,majorVarPdu,thisDev.ROCommunity,snmpVersion);
                       resultPdu=  sver.SyncSendSnmpPdu(sdu);
                       // A null reply aborts the poll here, before any variable is parsed or any
                       // table is requested.
                       if (resultPdu == null)
                       {
                           throw new Exception("paramGetException,Failed!");

                       }
                       SnmpEngine.ParseBasicVars(mjVariables, resultPdu);

//输入监控
                         
                      
                        sdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity, snmpVersion);
                        // The table PDU is walked to learn the row count (RowNum); the previous
                        // SnmpTableInfo is passed back in. The status request below then asks for
                        // exactly cNum rows and stores the raw bindings.
                        InputTableInfo = SnmpEngine.ParseTableVars(sdu, InputTableInfo, sver);
                        cNum = InputTableInfo.RowNum;
                        sdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity,
                            snmpVersion, cNum);
                        resultPdu = sver.SyncSendSnmpPdu(sdu);
                        InputTableInfo.StatusTableCells = resultPdu.VariableBindings;
//泵浦监控
                        
                         sdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbPumpVariables, thisDev.ROCommunity, snmpVersion);
                        // Same two-step fetch for the three pump columns.
                        pumpTableInfo = SnmpEngine.ParseTableVars(sdu, pumpTableInfo, sver);
                        cNum = pumpTableInfo.RowNum;
                        sdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbPumpVariables, thisDev.ROCommunity,
                            snmpVersion, cNum);
                        resultPdu = sver.SyncSendSnmpPdu(sdu);
                        pumpTableInfo.StatusTableCells = resultPdu.VariableBindings;

//输出监控
                         
                         sdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, snmpVersion);
                        // Same two-step fetch for the output-power column.
                        outputTableInfo = SnmpEngine.ParseTableVars(sdu , outputTableInfo, sver);
                        cNum = outputTableInfo.RowNum;
                        sdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity,
                            snmpVersion, cNum);
                        resultPdu = sver.SyncSendSnmpPdu(sdu);
                        outputTableInfo.StatusTableCells = resultPdu.VariableBindings;

                        
                        // The DC table follows the same pattern, but it is not passed to the
                        // DevParams constructor below.
                        sdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress,DCVariables, thisDev.ROCommunity, snmpVersion);
                        DCTableInfo = SnmpEngine.ParseTableVars(sdu,DCTableInfo, sver);
                        cNum = DCTableInfo.RowNum;
                        sdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, DCVariables, thisDev.ROCommunity,
                            snmpVersion, cNum);
                        resultPdu = sver.SyncSendSnmpPdu(sdu);
                        DCTableInfo.StatusTableCells = resultPdu.VariableBindings;

                        break;
                }

            }
            catch (Exception ex)
            {
                // Rethrows to the caller, so a failed poll never reaches the DevParams
                // construction and thisDev.Pm keeps its old value.
                throw ex;
            }
            DevParams pmNow = new DevParams(mjVariables, InputTableInfo, pumpTableInfo, outputTableInfo);
            // The DC readings are attached separately through table11.
            pmNow.table11 = DCTableInfo;
            // The result is cached on the device and also returned.
            thisDev.Pm = pmNow;
            return thisDev.Pm;
        }
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            BaseParam bp;
            switch (tabIndex)
            {
                case 0:
                    bp = getPmWithModelNumber(ParamModel.PM_ALL);
                    break;
                case 1:
                    bp = getPmWithModelNumber(ParamModel.PM_BASE);
                    break;
                // Tab 2 makes two calls in a row, and the second result overwrites bp; with the
                // switch above, neither model triggers a new SNMP fetch.
                case 2:
                    bp = getPmWithModelNumber(ParamModel.PM_PON_OPRM);

                    bp = getPmWithModelNumber(ParamModel.PM_PON_RFRM);
                    break;
                // Any other tab number behaves like tab 0 and does a full poll.
                default:
                    bp = getPmWithModelNumber(ParamModel.PM_ALL);
                    break;
            }

            return bp;

        }
    }
}
