/*
 * Reads an optical amplifier's status over SNMP and packages it as a device parameter object. The
 * constructor prepares one request with four scalar values and three tables (input, pump, output),
 * and registers most of the values in paramHashTable by name. getPmWithModelNumber sends the
 * scalar request first, then for each table finds the row count before fetching the status cells.
 * Finally it wraps all results into thisDev.Pm. getPmWithTabIndex maps a tab number onto a model
 * value and delegates to it.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using dranorixParmsTableRow = quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow;


namespace fentaRia
{
   public class EDFAPrevailSnmp : WosBaseSnmp, Dsnmp
    {
        
        #region 变量定义
        /// <summary>
        /// Scalar OIDs used without a parameter entry from trapData; they are wrapped in new rows
        /// in the constructor.
        /// </summary>
        private static string heOpAmpUnitOnOffControl = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.1.1.2";

        private static string heOpAmpUnitOptAtt = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.1.1.102";

        /// <summary>
        /// The four scalar variables; their order matches the order of null bindings in
        /// majorVarPdu, so one GET answers them all.
        /// </summary>
        public VariableSnmpVar[] mjVariables;
        public VariableSnmpVar[] cTbInputVariables;
        public VariableSnmpVar[] cTbPumpVariables;
        public VariableSnmpVar[] cTbOutputVariables;

        /// <summary>
        /// Table state, replaced on each fetch by the result of SnmpEngine.ParseTableVars, which
        /// also receives the previous value.
        /// </summary>
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo pumpTableInfo;
        private SnmpTableInfo outputTableInfo;

        /// <summary>
        /// Request template holding one null binding per mjVariables entry, built once in the
        /// constructor.
        /// </summary>
        private adventnet.snmp.snmp2.SnmpPDU majorVarPdu;
        #endregion

        public EDFAPrevailSnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {

            mjVariables = new VariableSnmpVar[4];
            cTbInputVariables = new VariableSnmpVar[1];
            cTbPumpVariables = new VariableSnmpVar[3];
            cTbOutputVariables = new VariableSnmpVar[1];
            majorVarPdu = new adventnet.snmp.snmp2.SnmpPDU();
            // index is reused as a fill cursor for each array and reset to 0 before each one.
            int index = 0;

           

            // Serial number is read as is and, unlike the other scalars, is built with false as
            // the last argument, so the withNoThreashold loop skips it.
            mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(entPhysicalSerialNum), physicalIndex1, VariableSnmpVar.ToValueModes.DirectRead, false);

            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

            dranorixParmsTableRow heCommonTempera = (dranorixParmsTableRow)(trapData.paramNamesHash["heCommonTemperature"]);

            // The scalar temperature uses the row's original OID unchanged, while the table rows
            // below get physicalIndex1 appended.
            heCommonTempera.ParamMibOID = heCommonTempera.ParamOrignalOID;

            mjVariables[index] = new VariableSnmpVar(heCommonTempera, physicalIndex1, VariableSnmpVar.ToValueModes.FloatTrunc2DivideByTen, true);

            // Registering the variable by name lets other code find it through paramHashTable; the
            // serial number is not registered.
            this.paramHashTable.Add("heCommonTemperature", mjVariables[index]);

            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);


            mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(heOpAmpUnitOnOffControl), physicalIndex1, VariableSnmpVar.ToValueModes.DirectRead, true);

            this.paramHashTable.Add("heOpAmpUnitOnOffControl", mjVariables[index]);

            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);


            // The extra row arguments give this attenuation value a 0.1 factor, an "F1" format and
            // a "dB" unit.
            mjVariables[index] = new VariableSnmpVar(new dranorixParmsTableRow(heOpAmpUnitOptAtt, true, 0.1F, "F1", "dB"), physicalIndex1, VariableSnmpVar.ToValueModes.FloatTrunc2DivideByTen, true);

            this.paramHashTable.Add("heOpAmpUnitOptAtt", mjVariables[index]);

            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);



            index = 0;

            dranorixParmsTableRow heOpAmpInputPower = (dranorixParmsTableRow)(trapData.paramNamesHash["heOpAmpInputPower"]);

            // The column OID gets physicalIndex1 appended, and physicalIndex2 is passed to
            // VariableSnmpVar. The final OID therefore depends on both indexes.
            heOpAmpInputPower.ParamMibOID = heOpAmpInputPower.ParamOrignalOID + physicalIndex1;

            cTbInputVariables[index++] = new VariableSnmpVar(heOpAmpInputPower, physicalIndex2, VariableSnmpVar.ToValueModes.FloatTrunc2DivideByTen, true);


            index = 0;

            dranorixParmsTableRow heOpAmpLaserTemp = (dranorixParmsTableRow)(trapData.paramNamesHash["heOpAmpLaserTemp"]);

            heOpAmpLaserTemp.ParamMibOID = heOpAmpLaserTemp.ParamOrignalOID + physicalIndex1;

            // The pump table has three columns filled through index 0, 1 and 2, matching the array
            // size of 3.
            cTbPumpVariables[index++] = new VariableSnmpVar(heOpAmpLaserTemp, physicalIndex2, VariableSnmpVar.ToValueModes.FloatTrunc2DivideByTen, true);






            dranorixParmsTableRow heOpAmpLaserBiasCurrent = (dranorixParmsTableRow)(trapData.paramNamesHash["heOpAmpLaserBiasCurrent"]);

            heOpAmpLaserBiasCurrent.ParamMibOID = heOpAmpLaserBiasCurrent.ParamOrignalOID + physicalIndex1;

            cTbPumpVariables[index++] = new VariableSnmpVar(heOpAmpLaserBiasCurrent, physicalIndex2, VariableSnmpVar.ToValueModes.FloatTrunc2DivideByTen, true);




            dranorixParmsTableRow heOpAmpLaserTECCurrent = (dranorixParmsTableRow)(trapData.paramNamesHash["heOpAmpLaserTECCurrent"]);

            heOpAmpLaserTECCurrent.ParamMibOID = heOpAmpLaserTECCurrent.ParamOrignalOID + physicalIndex1;

            cTbPumpVariables[index++] = new VariableSnmpVar(heOpAmpLaserTECCurrent, physicalIndex2, VariableSnmpVar.ToValueModes.FloatTrunc2DivideByTen, true);

           






            index = 0;

            dranorixParmsTableRow heOpAmpOutputPower = (dranorixParmsTableRow)(trapData.paramNamesHash["heOpAmpOutputPower"]);

            heOpAmpOutputPower.ParamMibOID = heOpAmpOutputPower.ParamOrignalOID + physicalIndex1;

            cTbOutputVariables[index++] = new VariableSnmpVar(heOpAmpOutputPower, physicalIndex2, VariableSnmpVar.ToValueModes.FloatTrunc2DivideByTen, true);

            

            // The static me field ends up referring to the most recently constructed instance.
            me = this;
        }

        public  static EDFAPrevailSnmp me;

        /// <summary>
        /// Only WOS4000_PREVAIL triggers network reads. With any other model the method skips
        /// straight to building Pm from the table state and variables left by earlier calls.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {

                if (mDel == BaseInfo.paramModel.WOS4000_PREVAIL)
                {
                    SnmpPDU repPDU;
                    SnmpPDU repSnmpPdu;

                    // A single GET carries all four scalar bindings, addressed with the device's
                    // read-only community.
                    repPDU = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, this.snmpVersion);

                    repSnmpPdu = this.sver.SyncSendSnmpPdu(repPDU);

                    // A missing reply to the scalar request aborts the whole read before any table
                    // is queried.
                    if (repSnmpPdu == null)
                    {
                        throw new Exception("paramGetException,Failed!");
                    }

                    SnmpEngine.ParseBasicVars(this.mjVariables, repSnmpPdu);

                    // Only entries built with true as their last argument are followed up here:
                    // indexes 1 to 3, not the serial number at 0.
                    for (int i = 0; i < mjVariables.Length; i++)
                    {
                        if (mjVariables[i].withNoThreashold)
                        {
                            getSubVarsWithTagInfo(mjVariables[i]);
                        }
                    }






                    // Each table takes two round trips. ParseTableVars works out RowNum through
                    // sver, then a second request sized by that row count fetches the status
                    // cells.
                    repPDU = SnmpEngine.creatTablePDU(thisDev.mNetAddress, this.cTbInputVariables, thisDev.ROCommunity, this.snmpVersion);

                    this.InputTableInfo = SnmpEngine.ParseTableVars(repPDU, this.InputTableInfo, this.sver);

                    int tableRows = this.InputTableInfo.RowNum;

                    repPDU = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, this.cTbInputVariables, thisDev.ROCommunity, this.snmpVersion, tableRows);
                    repSnmpPdu = this.sver.SyncSendSnmpPdu(repPDU);

                    // The raw variable bindings are kept as the table's cells without further
                    // parsing here.
                    this.InputTableInfo.StatusTableCells = repSnmpPdu.VariableBindings;






                    repPDU = SnmpEngine.creatTablePDU(thisDev.mNetAddress, this.cTbPumpVariables, thisDev.ROCommunity, this.snmpVersion);

                    this.pumpTableInfo = SnmpEngine.ParseTableVars(repPDU, this.pumpTableInfo, this.sver);

                    tableRows = this.pumpTableInfo.RowNum;

                    repPDU = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, this.cTbPumpVariables, thisDev.ROCommunity, this.snmpVersion, tableRows);
                    repSnmpPdu = this.sver.SyncSendSnmpPdu(repPDU);

                    this.pumpTableInfo.StatusTableCells = repSnmpPdu.VariableBindings;

                    



                    repPDU = SnmpEngine.creatTablePDU(thisDev.mNetAddress, this.cTbOutputVariables, thisDev.ROCommunity, this.snmpVersion);

                    this.outputTableInfo = SnmpEngine.ParseTableVars(repPDU, this.outputTableInfo, this.sver);

                    tableRows = this.outputTableInfo.RowNum;

                    repPDU = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, this.cTbOutputVariables, thisDev.ROCommunity, this.snmpVersion, tableRows);
                    repSnmpPdu = this.sver.SyncSendSnmpPdu(repPDU);

                    this.outputTableInfo.StatusTableCells = repSnmpPdu.VariableBindings;


                }
            }
            catch (Exception os)
            {
                throw os;
            }
            // Pm is rebuilt from the current fields and also stored on thisDev, so callers and
            // thisDev share the same object.
            thisDev.Pm = new ValtaRiaaram(mjVariables, this.InputTableInfo, this.pumpTableInfo, this.outputTableInfo);
            return thisDev.Pm;

        }

        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam ret;
            // Tab 0 and any unknown tab do a full read. Tabs 1 and 2 pass models that
            // getPmWithModelNumber does not query, so they only repackage the data already held.
            switch (tabIndex)
            {
                case 0:
                    ret = getPmWithModelNumber(BaseInfo.paramModel.WOS4000_PREVAIL);
                    break;

                case 1:
                    ret = getPmWithModelNumber(BaseInfo.paramModel.WLAC_OPAMP_INPUT);
                    break;

                case 2:
                    ret = getPmWithModelNumber(BaseInfo.paramModel.WLAC_OPAMP_PUMP);
                    // The second call overwrites ret, so tab 2 returns the object built for
                    // WLAC_OPAMP_OUTPUT.
                    ret = getPmWithModelNumber(BaseInfo.paramModel.WLAC_OPAMP_OUTPUT);
  
                    break;
                default:
                    ret = getPmWithModelNumber(BaseInfo.paramModel.WOS4000_PREVAIL);
                    break;

            }        
            return ret;        
        }
       
    }

}
