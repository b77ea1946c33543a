/*
 * Describes an optical switch's SNMP parameters and polls them. The constructor resolves the
 * switch's OIDs from the MIB tree, fills seven scalar variables and a one-column input-level table
 * descriptor, and adds each scalar OID as a null varbind to one prepared PDU. getPmWithTabIndex
 * routes to getPmWithModelNumber, where only DETAIL sends requests: a get of the scalars, then a
 * table walk whose row count sizes a status request. For other modes, the result wraps whatever
 * the last DETAIL poll left in mjVariables and InputTableInfo, and is stored in thisDev.Pm.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
using ParmsBean = quarania.solviza.common.CDataBasePropery.ParmsBean;

namespace fentaRia
{
    public class OPSwitchSnmpPrevail : WosBaseSnmp
    {
        /// <summary>
        /// Filled by the constructor in the same order as the OIDs added to majorVarPdu, which
        /// ParseBasicVars reads back.
        /// </summary>
        public VarSnmpVar[] mjVariables = new VarSnmpVar[7];
        public VarSnmpVar[] cInputVariables = new VarSnmpVar[1];
        public VarSnmpVar[] cOutputVariables;

        private SnmpTableInfo InputTableInfo;
        private SnmpPDU majorVarPdu = new SnmpPDU();

        public static OPSwitchSnmpPrevail me;
        public bool isMoudle;

        /// <summary>
        /// These static OID strings are rewritten by every construction, so all instances share the
        /// values from the MIB tree.
        /// </summary>
        private static String heOpSwitchMode;
        private static String heOpSwitchState;
        private static String heOpSwitchControl;
        private static String heOpSwitchSelectWavelength;
        private static String heOpSwitchSetInputPowerThreshold;
        public OPSwitchSnmpPrevail(String phsicIndex, bool pIsMoudle, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            isMoudle = pIsMoudle;

            heOpSwitchMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpSwitchMode").ToString();
            heOpSwitchState = wos4kpSnmp.myMibTree.getSnmpOID("heOpSwitchState").ToString();
            heOpSwitchControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpSwitchControl").ToString();
            heOpSwitchSelectWavelength = wos4kpSnmp.myMibTree.getSnmpOID("heOpSwitchSelectWavelength").ToString();
            heOpSwitchSetInputPowerThreshold = wos4kpSnmp.myMibTree.getSnmpOID("heOpSwitchSetInputPowerThreshold").ToString();


            String paraIndex;
            // A standalone device reads instance ".1", while a module uses its physical module
            // index as the suffix.
            if (!isMoudle)
            {
                paraIndex = ".1";
            }
            else
            {
                paraIndex = phyIndex_Mdule;
            }

            int i = 0;
            mjVariables[i] = new VarSnmpVar(new ParmsBean(WosBaseSnmp.entPhysicalSerialNum), paraIndex);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            ParmsBean para = (ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            // The bean comes from the shared pHash and is mutated, so its OID is reset from
            // ParamOrignalOID rather than reused. This stops a suffix set by an earlier
            // construction from piling up.
            para.ParamMibOID = para.ParamOrignalOID;
            mjVariables[i] = new VarSnmpVar(para, paraIndex, VarSnmpVar.ToValueModes.TMV_INT_TSTATUS, true);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpSwitchMode), paraIndex, VarSnmpVar.ToValueModes.TMV_INT_TSTATUS);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpSwitchState), paraIndex, VarSnmpVar.ToValueModes.TMV_INT_TSTATUS);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpSwitchControl), paraIndex, VarSnmpVar.ToValueModes.TMV_INT_TSTATUS);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpSwitchSelectWavelength, true, 0.01F, "F0", "nm"), paraIndex, VarSnmpVar.ToValueModes.TMV_INT_TSTATUS);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            // The threshold adds another ".1" after the index, so a standalone device queries
            // instance ".1.1".
            mjVariables[i] = new VarSnmpVar(new ParmsBean("heOpSwitchSetInputPowerThreshold", heOpSwitchSetInputPowerThreshold, true, 0.1F, "F1", "dBm"), paraIndex + ".1", VarSnmpVar.ToValueModes.TMV_INT_TSTATUS);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            i = 0;
            para = (ParmsBean)wos4kpSnmp.pHash["heOpSwitchInputOpticalLevel"];
            // The table column OID ends with the module index, and oidEndChar supplies the row
            // suffix.
            para.ParamMibOID = para.ParamOrignalOID + phyIndex_Mdule;
            cInputVariables[i++] = new VarSnmpVar(para, oidEndChar, VarSnmpVar.ToValueModes.TMV_INT_TSTATUS, true);


            // me always points to the most recently constructed instance.
            me = this;
        }
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            SnmpPDU tPdu, resultPdu;
            int i, j;
            switch (mDel)
            {
                case ParamModel.DETAIL:

                    tPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);
                    resultPdu = sver.SyncSendSnmpPdu(tPdu);
                    // With no response, the method throws before parsing, so neither the variables
                    // nor thisDev.Pm change.
                    if (resultPdu == null)
                    {
                        throw new Exception("paramGetException,Failed!");
                    }

                    SnmpEngine.ParseBasicVars(mjVariables, resultPdu);
                    for (i = 0; i < mjVariables.Length; i++)
                    {
                        // Only variables with withNoThreashold set get the extra
                        // getSubVarsWithTagInfo lookup.
                        if (mjVariables[i].withNoThreashold)
                        {
                            getSubVarsWithTagInfo(mjVariables[i]);
                        }
                    }
                    // The table walk has to come first, because its RowNum decides how many rows
                    // the status request covers.
                    tPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion);
                    InputTableInfo = SnmpEngine.ParseTableVars(tPdu, InputTableInfo, sver);
                    j = InputTableInfo.RowNum;
                    tPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion, j);
                    resultPdu = sver.SyncSendSnmpPdu(tPdu);
                    InputTableInfo.StatusTableCells = resultPdu.VariableBindings;
                    break;
                default:
                    break;
            }
            thisDev.Pm = new DevParams(mjVariables, InputTableInfo, null, null);
            return thisDev.Pm;
        }
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {

            BaseParam tr;
            switch (tabIndex)
            {
                case 0:
                    tr = getPmWithModelNumber(ParamModel.DETAIL);
                    break;
                case 1:
                    tr = getPmWithModelNumber(ParamModel.PRIMARY);
                    break;
                case 2:
                    tr = getPmWithModelNumber(ParamModel.VICE);
                    // The second call replaces the first, so tr holds the AUTOSWITCH call's
                    // result.
                    tr = getPmWithModelNumber(ParamModel.AUTOSWITCH);
                    break;
                // Any other index, including negative ones, falls back to a full DETAIL poll.
                default:
                    tr = getPmWithModelNumber(ParamModel.DETAIL);
                    break;
            }
            return tr;
        }

    }
}
