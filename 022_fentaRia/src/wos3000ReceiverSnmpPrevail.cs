/*
 * Polls one receiver module over SNMP and turns the replies into a device parameter set. The
 * constructor builds three groups of variable descriptors: eight scalar major values, three
 * output-table columns and one input entry. It also preloads the major OIDs as null bindings into
 * one reusable request PDU. getPmWithTabIndex maps a tab index to a model number, and
 * getPmWithModelNumber sends the major request, parses the reply, reads the output table and
 * stores the result on thisDev.Pm.
 */
using System;

using adventnet.snmp.snmp2;

using quarania.solviza.common;
using quarania.solviza.devBase;


namespace fentaRia
{
    public class wos3000ReceiverSnmpPrevail : WosBaseSnmp
    {
        #region private parameters
        /// <summary>
        /// Bare OID prefixes without an instance suffix; the constructor adds phyIndex_Mdule either
        /// by appending it to the OID or by passing it to VarSnmpVar.
        /// </summary>
        private static string dblRecvEQ = ".1.3.6.1.4.1.2000.1.3000.1.10.1.23";
        private static string dblRecvAAtt = ".1.3.6.1.4.1.2000.1.3000.1.10.1.14";
        private static string dblRecvChanNum = ".1.3.6.1.4.1.2000.1.3000.1.10.1.31";
        private static string heOpRxUnitSwitchMode = ".1.3.6.1.4.1.2000.1.3000.1.10.1.26";
        private static string heOpRxUnitCurChan = ".1.3.6.1.4.1.2000.1.3000.1.10.1.27";
        private static string heOpRxUnitoOpticalThreshold = ".1.3.6.1.4.1.2000.1.3000.1.10.1.28";
        /// <summary>
        /// High and low alarm OIDs, passed only alongside the A and B receive-power descriptors.
        /// </summary>
        private static string dblRecvARecvPowerAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.3";
        private static string dblRecvARecvPowerAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.4";
        private static string dblRecvBRecvPowerAlarmHi = ".1.3.6.1.4.1.2000.1.3000.1.10.1.6";
        private static string dblRecvBRecvPowerAlarmLo = ".1.3.6.1.4.1.2000.1.3000.1.10.1.7";

        #endregion

        /// <summary>
        /// Filled in the same order as their OIDs are added to majorVarPdu, which is the PDU whose
        /// reply ParseBasicVars reads into this array.
        /// </summary>
        public VarSnmpVar[] mjVariables;
        public VarSnmpVar[] cInputVariables;
        public VarSnmpVar[] cOutputVariables;
        SnmpTableInfo outputTable;
        SnmpPDU majorVarPdu;
        /// <summary>
        /// Overwritten by every construction, so it holds the most recently created instance.
        /// </summary>
        public static wos3000ReceiverSnmpPrevail me;
        public wos3000ReceiverSnmpPrevail(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            mjVariables = new VarSnmpVar[8];
            cInputVariables = new VarSnmpVar[2];
            cOutputVariables = new VarSnmpVar[3];
            // Built once here and passed to SnmpEngine.createMajorPDU on each poll, so the OID
            // list is not rebuilt per request.
            majorVarPdu = new SnmpPDU();
            int index = 0;
            mjVariables[index] = new VarSnmpVar(new ParmsBean(dblRecvChanNum), phyIndex_Mdule);
            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

            mjVariables[index] = new VarSnmpVar(new ParmsBean(heOpRxUnitSwitchMode), phyIndex_Mdule);
            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

            mjVariables[index] = new VarSnmpVar(new ParmsBean(heOpRxUnitCurChan), phyIndex_Mdule);
            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

            mjVariables[index] = new VarSnmpVar(new ParmsBean(heOpRxUnitoOpticalThreshold, true, 0.1f, "F1", "dBm"), phyIndex_Mdule, VarSnmpVar.ToValueModes.division, false);
            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

            // Parameters from the trap table get ParamMibOID reset to ParamOrignalOID without a
            // suffix, because phyIndex_Mdule is passed to VarSnmpVar separately for these major
            // variables.
            ParmsBean p1 = (ParmsBean)TrapDataWos3k.paramNamesHash["dblRecvARecvPower"];
            p1.ParamMibOID = p1.ParamOrignalOID;

            mjVariables[index] = new VarSnmpVar(true, p1, phyIndex_Mdule, VarSnmpVar.ToValueModes.division, true, dblRecvARecvPowerAlarmHi, dblRecvARecvPowerAlarmLo);
            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);


            ParmsBean p2 = (ParmsBean)TrapDataWos3k.paramNamesHash["dblRecvBRecvPower"];
            p2.ParamMibOID = p2.ParamOrignalOID;

            mjVariables[index] = new VarSnmpVar(true, p2, phyIndex_Mdule, VarSnmpVar.ToValueModes.division, true, dblRecvBRecvPowerAlarmHi, dblRecvBRecvPowerAlarmLo);
            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

            ParmsBean p3 = (ParmsBean)TrapDataWos3k.paramNamesHash["dblRecvAOptAGCValidPower"];
            p3.ParamMibOID = p3.ParamOrignalOID;

            mjVariables[index] = new VarSnmpVar(p3, phyIndex_Mdule, VarSnmpVar.ToValueModes.division, false);
            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

            ParmsBean p4 = (ParmsBean)TrapDataWos3k.paramNamesHash["dblRecvBOptAGCValidPower"];
            p4.ParamMibOID = p4.ParamOrignalOID;

            mjVariables[index] = new VarSnmpVar(p4, phyIndex_Mdule, VarSnmpVar.ToValueModes.division, false);
            majorVarPdu.AddNull(mjVariables[index++].FullSnmpOid);

            // The index is reset so the same counter can fill the output and input arrays from
            // slot zero.
            index = 0;
            //cOutputVariables pdu
            ParmsBean p5 = (ParmsBean)TrapDataWos3k.paramNamesHash["dblRecvOutRFLevel"];
            // Table-style entries work the other way from the major ones: phyIndex_Mdule is
            // appended to the OID itself and oidEndChar is given as the instance argument.
            p5.ParamMibOID = p5.ParamOrignalOID + phyIndex_Mdule;
            cOutputVariables[index++] = new VarSnmpVar(p5, oidEndChar, VarSnmpVar.ToValueModes.multiplyAndString, true, true);
            cOutputVariables[index++] = new VarSnmpVar(new ParmsBean("dblRecvEQ", dblRecvEQ + phyIndex_Mdule, true, 0.1f, "F1", "dB"), oidEndChar, VarSnmpVar.ToValueModes.division, false);
            cOutputVariables[index++] = new VarSnmpVar(new ParmsBean("dblRecvAAtt", dblRecvAAtt + phyIndex_Mdule, true, 0.1f, "F1", "dB"), oidEndChar, VarSnmpVar.ToValueModes.division, false);

            index = 0;
            //cInputVariables pdu
            ParmsBean p6 = (ParmsBean)wos4kpSnmp.pHash["heOpRxInputPower"];
            p6.ParamMibOID = p6.ParamOrignalOID + phyIndex_Mdule;
            cInputVariables[index++] = new VarSnmpVar(p6, oidEndChar, VarSnmpVar.ToValueModes.division, true);

            me = this;
        }
        /// <summary>
        /// Only ParamModel.model0 issues requests. Any other model leaves the switch without action
        /// but still rebuilds thisDev.Pm from the current mjVariables and outputTable, which stays
        /// null until a model0 poll has run.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    case ParamModel.model0:
                        {
                            //get the major variables
                            SnmpPDU pdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);
                            // The request is synchronous; a null reply is turned into an
                            // exception, so no partial parse happens.
                            SnmpPDU outpdu = sver.SyncSendSnmpPdu(pdu);

                            if (outpdu == null)
                                throw new Exception("paramGetException,Failed!");
                            SnmpEngine.ParseBasicVars(mjVariables, outpdu);

                            // Descriptors flagged withNoThreashold need a follow-up fetch through
                            // getSubVarsWithTagInfo after the basic values are parsed.
                            for (int i = 0; i < mjVariables.Length; i++)
                            {
                                if (mjVariables[i].withNoThreashold)
                                    this.getSubVarsWithTagInfo(mjVariables[i]);
                            }

                            pdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion);
                            // The previous outputTable is handed in and replaced by the returned
                            // table.
                            outputTable = SnmpEngine.ParseTableVarsWithoutNext(pdu, outputTable, sver);
                            break;

                        }
                }
            }
            catch (Exception ex) { throw ex; }
            // Only the major values and the output table go into DevParams. cInputVariables is not
            // included, and the second and fourth slots are null.
            thisDev.Pm = new DevParams(mjVariables, null, outputTable, null);
            return thisDev.Pm;
        }

        /// <summary>
        /// Tab 0 and any unlisted index both give model0. Tab 2 runs model3 and then model4, and
        /// only the second result is returned.
        /// </summary>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            BaseParam returnPm = null;
            switch(tabIndex)
            {
                case 0:
                    returnPm = getPmWithModelNumber(ParamModel.model0);
                    break;
                case 1:
                    returnPm = getPmWithModelNumber(ParamModel.model1);
                    break;
                case 2:
                    returnPm = getPmWithModelNumber(ParamModel.model3);
                    returnPm = getPmWithModelNumber(ParamModel.model4);
                    break;
                default:
                    returnPm = getPmWithModelNumber(ParamModel.model0);
                    break;
            }
            return returnPm;
        }
    }
}
