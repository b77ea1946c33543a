/*
 * Reads an optical amplifier card's status over SNMP and packages it as a CDeviceParam. The
 * constructor prepares three scalar variables, requested together through majorVarPdu, and three
 * column sets for the input power, pump laser and output power tables, whose OIDs get this card's
 * physicalIndex1 appended. getPmWithModelNumber sends the scalar request, walks each table, and
 * sends a status request for the input and output tables sized by their parsed row counts. It then
 * wraps the results in a new ValtaRiaaram stored on thisDev.Pm. getPmWithTabIndex maps a tab
 * number onto that method.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
namespace wos4000
{
    public class EDFASnmp : WosBaseSnmp, Dsnmp
    {
        /// <summary>
        /// The constructor adds each entry's OID to majorVarPdu in this same index order: serial
        /// number, temperature, on/off control.
        /// </summary>
        public VariableSnmpVar[] mjVariables = new VariableSnmpVar[3];
        private static string heOpAmpUnitOnOffControl = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.1.1.2";//001通道开关ID
        public VariableSnmpVar[] cTbInputVariables = new VariableSnmpVar[1];//输入功率
        public VariableSnmpVar[] cTbLaserVariables = new VariableSnmpVar[3];//泵浦激光器
        public VariableSnmpVar[] cTbOutputVariables = new VariableSnmpVar[2];//输出功率Power
        /// <summary>
        /// Kept between calls and passed back into ParseTableVars; until a header read succeeds
        /// they are null, and that null is what ValtaRiaaram receives.
        /// </summary>
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo pumpTableInfo;
        private SnmpTableInfo outputTableInfo;
        /// <summary>
        /// Holds one null binding per mjVariables entry; it is built once and reused by every
        /// basic-parameter read through createMajorPDU.
        /// </summary>
        private SnmpPDU majorVarPdu = new SnmpPDU();
        /// <summary>
        /// Set at the end of the constructor, so it refers to the most recently constructed
        /// instance.
        /// </summary>
        public static EDFASnmp me;
        public EDFASnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex) {           
            // Index walks each array as it is filled and is reset to 0 before each table array;
            // the array sizes above equal the number of entries written here.
            int Index = 0;
            // Built from the bare entPhysicalSerialNum OID rather than a trap-data row, and the
            // only entry here created with ValueToString and a false last argument.
            mjVariables[Index] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(WosBaseSnmp.entPhysicalSerialNum), this.physicalIndex1, VariableSnmpVar.ToValueModes.ValueToString, false);
            majorVarPdu.AddNull((mjVariables[Index++].FullSnmpOid));
            CDataBasePropery.dranorixParmsTableRow pList;
            pList = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heCommonTemperature"];
            // A scalar keeps its original OID without the physicalIndex1 suffix that the table
            // columns get below.
            pList.ParamMibOID = pList.ParamOrignalOID;
            mjVariables[Index] = new VariableSnmpVar(pList, this.physicalIndex1, VariableSnmpVar.ToValueModes.ConstToString,true);
            base.paramHashTable.Add("heCommonTemperature", mjVariables[Index]);
            majorVarPdu.AddNull((mjVariables[Index++].FullSnmpOid));
            mjVariables[Index] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpAmpUnitOnOffControl), this.physicalIndex1, VariableSnmpVar.ToValueModes.ConstToString,true);
            base.paramHashTable.Add("heOpAmpUnitOnOffControl", mjVariables[Index]);
            majorVarPdu.AddNull((mjVariables[Index++].FullSnmpOid));
            Index = 0;
            pList = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpInputPower"];
            // Each table column OID is the original OID followed by physicalIndex1, and
            // VariableSnmpVar receives physicalIndex2 instead of the physicalIndex1 used for the
            // scalars.
            pList.ParamMibOID = pList.ParamOrignalOID + this.physicalIndex1;
            cTbInputVariables[Index++] = new VariableSnmpVar(pList, this.physicalIndex2, VariableSnmpVar.ToValueModes.ConstToString,true);
            Index = 0;
            pList = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpLaserTemp"];
            pList.ParamMibOID = pList.ParamOrignalOID + this.physicalIndex1;
            cTbLaserVariables[Index++] = new VariableSnmpVar(pList, this.physicalIndex2, VariableSnmpVar.ToValueModes.ConstToString,true);
            pList = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpLaserBiasCurrent"];
            pList.ParamMibOID = pList.ParamOrignalOID + this.physicalIndex1;
            cTbLaserVariables[Index++] = new VariableSnmpVar(pList, this.physicalIndex2, VariableSnmpVar.ToValueModes.ConstToString,true);
            pList = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpLaserTECCurrent"];
            pList.ParamMibOID = pList.ParamOrignalOID + this.physicalIndex1;
            cTbLaserVariables[Index++] = new VariableSnmpVar(pList, this.physicalIndex2, VariableSnmpVar.ToValueModes.ConstToString,true);
            Index = 0;
            pList = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpSetOpticalOutputPower"];
            pList.ParamMibOID = pList.ParamOrignalOID + this.physicalIndex1;
            cTbOutputVariables[Index++] = new VariableSnmpVar(pList, this.physicalIndex2, VariableSnmpVar.ToValueModes.ConstToString,true);
            pList = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpOutputPower"];
            pList.ParamMibOID = pList.ParamOrignalOID + this.physicalIndex1;
            cTbOutputVariables[Index++] = new VariableSnmpVar(pList, this.physicalIndex2, VariableSnmpVar.ToValueModes.ConstToString,true);
            me = this;
        }
        /// <summary>
        /// Only ecHeaderWosEdfa sends SNMP requests; any other model takes the default case and
        /// returns a new ValtaRiaaram built from the values the fields already hold.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel) {
            try {
                switch (mDel) {
                    case BaseInfo.paramModel.ecHeaderWosEdfa:
                        //mjVariables part
                        SnmpPDU thisPDU = SnmpEngine.createMajorPDU(this.thisDev.mNetAddress, majorVarPdu, this.thisDev.ROCommunity, this.snmpVersion);
                        // A null response stops the read before any table work, so thisDev.Pm
                        // keeps its previous value.
                        SnmpPDU theRes = sver.SyncSendSnmpPdu(thisPDU);
                        if (theRes == null) {
                            throw new Exception("paramGetException,Failed!");
                        }
                        SnmpEngine.ParseBasicVars(mjVariables, theRes);
                        for (int i = 0; i < mjVariables.Length; i++) {
                            if (mjVariables[i].withNoThreashold)
                                this.getSubVarsWithTagInfo(mjVariables[i]);
                        }
                        //input Table part
                        thisPDU = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, 0, 0, cTbInputVariables, this.thisDev.ROCommunity, this.snmpVersion);
                        // The walk fills RowNum, which sizes the status request that follows; for
                        // example, a walk returning 4 rows gives nChannels = 4.
                        InputTableInfo = SnmpEngine.ParseTableVars(thisPDU, InputTableInfo, sver);
                        int nChannels = InputTableInfo.RowNum;//parsed row count
                        thisPDU = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, cTbInputVariables, this.thisDev.ROCommunity, this.snmpVersion, nChannels, 1);//get inputTable state pdu
                        theRes = sver.SyncSendSnmpPdu(thisPDU);
                        InputTableInfo.StatusTableCells = theRes.VariableBindings;//fill inputTable state data
                        // The pump table is only walked, with no status request, so this method
                        // never sets its StatusTableCells.
                        thisPDU = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, 0, 2, cTbLaserVariables, this.thisDev.ROCommunity, this.snmpVersion);
                        pumpTableInfo = SnmpEngine.ParseTableVars(thisPDU, pumpTableInfo, sver);
                        thisPDU = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, 0, 1, cTbOutputVariables, this.thisDev.ROCommunity, this.snmpVersion);
                        outputTableInfo = SnmpEngine.ParseTableVars(thisPDU, outputTableInfo, sver);
                        //output Table state Parsing
                        nChannels = outputTableInfo.RowNum;//parsed row count
                        thisPDU = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, cTbOutputVariables, this.thisDev.ROCommunity, this.snmpVersion, nChannels, 1);//get outputTable state pdu
                        theRes = sver.SyncSendSnmpPdu(thisPDU);
                        outputTableInfo.StatusTableCells = theRes.VariableBindings;//fill outputTable state data
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                // The exception reaches the caller, so the lines after the switch run only when
                // every request in the chosen case has completed.
                throw ex;
            }
            // Stored on the device as well as returned, so thisDev holds the latest snapshot.
            this.thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, pumpTableInfo, outputTableInfo);
            return this.thisDev.Pm;
        }
        public CDeviceParam getPmWithTabIndex(int tabIndex) {
            CDeviceParam _Pm;
            switch (tabIndex) {
                case 0://基本参数
                    _Pm = getPmWithModelNumber(BaseInfo.paramModel.ecHeaderWosEdfa);
                    break;
                case 1://加载模式
                    // ecAPC has no case in getPmWithModelNumber, so this tab only rewraps the
                    // cached values without a new request.
                    _Pm = getPmWithModelNumber(BaseInfo.paramModel.ecAPC);
                    break;
                case 2://手动参数
                    // Neither model has a case, so both calls return cached data; the second
                    // result overwrites the first and is the one returned.
                    _Pm = getPmWithModelNumber(BaseInfo.paramModel.ecPumpTemperature);
                    _Pm = getPmWithModelNumber(BaseInfo.paramModel.ecPumpCurrent);
                    break;
                default:
                    // Any other tab number, negatives included, gets the full basic read.
                    _Pm = getPmWithModelNumber(BaseInfo.paramModel.ecHeaderWosEdfa);
                    break;
            }
            return _Pm;
        }
    }
}
