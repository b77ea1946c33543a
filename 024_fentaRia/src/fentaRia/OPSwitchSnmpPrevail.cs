/*
 * Holds the SNMP variable definitions for one optical switch module and fetches their values from
 * the device. The constructor builds seven major variables in a fixed order, together with one
 * prebuilt GET PDU over them, plus a one-column input table. It then publishes itself in the
 * static me that the switch form reads. getPmWithModelNumber sends the requests synchronously,
 * parses the replies back into those same variable objects, and wraps them in a ValtaRiaaram
 * stored as thisDev.Pm.
 */
namespace fentaRia
{
    using adventnet.snmp.snmp2;
    using System;
    using quarania.solviza.common;
    using quarania.solviza.devBase;

    public class OPSwitchSnmpPrevail : WosBaseSnmp, Dsnmp
    {
        private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";
        private static string heOpSwitchMode = ".1.3.6.1.4.1.5591.1.11.1.4.1.1.1.1.1";
        private static string heOpSwitchState = ".1.3.6.1.4.1.5591.1.11.1.4.1.1.1.1.4";
        private static string heOpSwitchControl = ".1.3.6.1.4.1.5591.1.11.1.4.1.1.1.1.2";
        private static string heOpSwitchSelectWavelength = ".1.3.6.1.4.1.5591.1.11.1.4.1.1.1.1.7";
        private static string heOpSwitchSetInputPowerThreshold = ".1.3.6.1.4.1.5591.1.11.1.4.1.1.2.1.3";
        /// <summary>
        /// The order is fixed from 0 to 6: serial number, temperature, mode, state, control,
        /// wavelength and input power threshold. The form's Tag assignments rely on this order.
        /// </summary>
        public VariableSnmpVar[] mjVariables;
        public VariableSnmpVar[] cInputVariables;
        public VariableSnmpVar[] cOutputVariables;
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo outputTable;
        private SnmpPDU majorVarPdu;
        /// <summary>
        /// Overwritten by every construction, so the form always sees the most recently built
        /// instance.
        /// </summary>
        public static OPSwitchSnmpPrevail me;

        public OPSwitchSnmpPrevail(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            this.mjVariables = new VariableSnmpVar[7];
            this.cInputVariables = new VariableSnmpVar[1];
            this.majorVarPdu = new SnmpPDU();
            int imsg = 0;
            // Each AddNull appends the new variable's OID, with a null value, to majorVarPdu, so
            // the PDU order matches mjVariables.
            this.mjVariables[imsg] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(WosBaseSnmp.entPhysicalSerialNum), base.physicalIndex1, VariableSnmpVar.ToValueModes.kNN, false);
            this.majorVarPdu.AddNull(this.mjVariables[imsg++].FullSnmpOid);
            CDataBasePropery.dranorixParmsTableRow tmpRow = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heCommonTemperature"];
            // The row comes from a shared hash, so its OID is reset to the stored original before
            // use.
            tmpRow.ParamMibOID = tmpRow.ParamOrignalOID;
            this.mjVariables[imsg] = new VariableSnmpVar(tmpRow, base.physicalIndex1, VariableSnmpVar.ToValueModes.KNe2, true);
            this.majorVarPdu.AddNull(this.mjVariables[imsg++].FullSnmpOid);
            this.mjVariables[imsg] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpSwitchMode), base.physicalIndex1, VariableSnmpVar.ToValueModes.KNe2, false);
            this.majorVarPdu.AddNull(this.mjVariables[imsg++].FullSnmpOid);
            this.mjVariables[imsg] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpSwitchState), base.physicalIndex1, VariableSnmpVar.ToValueModes.KNe2, false);
            this.majorVarPdu.AddNull(this.mjVariables[imsg++].FullSnmpOid);
            this.mjVariables[imsg] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpSwitchControl), base.physicalIndex1, VariableSnmpVar.ToValueModes.KNe2, false);
            this.majorVarPdu.AddNull(this.mjVariables[imsg++].FullSnmpOid);
            this.mjVariables[imsg] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpSwitchSelectWavelength, true, 0.01f, "F0", "nm"), base.physicalIndex1, VariableSnmpVar.ToValueModes.KNe2, false);
            this.majorVarPdu.AddNull(this.mjVariables[imsg++].FullSnmpOid);
            // Unlike the other major rows, this one is indexed by physicalIndex1 with '.1'
            // appended.
            this.mjVariables[imsg] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpSwitchSetInputPowerThreshold", heOpSwitchSetInputPowerThreshold, true, 0.1f, "F1", "dBm"), base.physicalIndex1 + ".1", VariableSnmpVar.ToValueModes.KNe2, false);
            this.majorVarPdu.AddNull(this.mjVariables[imsg++].FullSnmpOid);
            imsg = 0;
            tmpRow = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpSwitchInputOpticalLevel"];
            // Here physicalIndex1 goes into the column OID itself, and physicalIndex2 becomes the
            // instance part.
            tmpRow.ParamMibOID = tmpRow.ParamOrignalOID + base.physicalIndex1;
            this.cInputVariables[imsg++] = new VariableSnmpVar(tmpRow, base.physicalIndex2, VariableSnmpVar.ToValueModes.KNe2, true);
            me = this;
        }

        /// <summary>
        /// Only CMD_SET_MD_WOSOPSEST1 queries the device. Any other model skips straight to
        /// wrapping whatever the fields hold from the last fetch. A null reply to either
        /// synchronous send throws, and myinit turns that into an error box.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            SnmpPDU vp;
            SnmpPDU vpdu;
            if (mDel == BaseInfo.paramModel.CMD_SET_MD_WOSOPSEST1)
            {
                vp = SnmpEngine.createMajorPDU(base.thisDev.mNetAddress, this.majorVarPdu, base.thisDev.ROCommunity, base.snmpVersion);
                vpdu = base.sver.SyncSendSnmpPdu(vp);
                if (vpdu == null)
                {
                    throw new Exception("paramGetException,Failed!");
                }
                SnmpEngine.ParseBasicVars(this.mjVariables, vpdu);
                for (int i = 0; i < this.mjVariables.Length; i++)
                {
                    // For flagged variables, the base fetches extra sub-variables after the main
                    // values are parsed.
                    if (this.mjVariables[i].withNoThreashold)
                    {
                        base.getSubVarsWithTagInfo(this.mjVariables[i]);
                    }
                }
                vp = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, this.cInputVariables, base.thisDev.ROCommunity, base.snmpVersion);
                // The table walk sets RowNum, which sizes the following status request.
                this.InputTableInfo = SnmpEngine.ParseTableVars(vp, this.InputTableInfo, base.sver);
                int rowNum = this.InputTableInfo.RowNum;
                vp = SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, this.cInputVariables, base.thisDev.ROCommunity, base.snmpVersion, rowNum);
                vpdu = base.sver.SyncSendSnmpPdu(vp);
                if (vpdu == null)
                {
                    throw new Exception("paramGetException,Failed!");
                }
                // Keeps the status cells as the raw bindings of the reply.
                this.InputTableInfo.StatusTableCells = vpdu.VariableBindings;
            }
            base.thisDev.Pm = new ValtaRiaaram(this.mjVariables, this.InputTableInfo, this.outputTable, null);
            return base.thisDev.Pm;
        }

        /// <summary>
        /// Tab 0 and the default case use WOSOPSEST1. Tab 2 calls TxTAP and then RxTAP and returns
        /// only the second result. Under the method above, these other models re-wrap cached values
        /// without sending a request.
        /// </summary>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam param1;
            switch (tabIndex)
            {
                case 0:
                    return this.getPmWithModelNumber(BaseInfo.paramModel.CMD_SET_MD_WOSOPSEST1);

                case 1:
                    return this.getPmWithModelNumber(BaseInfo.paramModel.CMD_SW_MD_OPAMP_EDFA);

                case 2:
                    this.getPmWithModelNumber(BaseInfo.paramModel.CMD_SW_MD_TxTAP);
                    param1 = this.getPmWithModelNumber(BaseInfo.paramModel.CMD_SW_MD_RxTAP);
                    break;

                default:
                    return this.getPmWithModelNumber(BaseInfo.paramModel.CMD_SET_MD_WOSOPSEST1);
            }
            return param1;
        }
    }
}
