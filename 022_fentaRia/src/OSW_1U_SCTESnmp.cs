/*
 * Reads one 1U SCTE optical switch over SNMP. The constructor builds three sets of variables: six
 * single values fetched together in one GET PDU, a two-column input table and a two-column
 * power-supply table. getPmWithModelNumber sends these requests, parses the replies into those
 * same variable objects and wraps them in a DevParams stored on thisDev. The variables are bound
 * once per instance, so each poll only sends and parses. A call for any model other than
 * SilverStar returns the last values read without touching the network. Every construction sets
 * the static me to the new instance.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using ParmsBean = quarania.solviza.common.CDataBasePropery.ParmsBean;

namespace fentaRia
{
    /// <summary>
    /// The 1U SCTE optical switch that FOSW_1USCTE shows: serial number, temperature, mode,
    /// priority (heOpSwitchState), path and wavelength at instance ".1", the input table and the
    /// power-supply table.
    /// </summary>
    public class OSW_1U_SCTESnmp : WosBaseSnmp
    {
        public static OSW_1U_SCTESnmp me;
        /// <summary>
        /// The order of construction fixes the index: 0 serial number, 1 temperature, 2 mode, 3
        /// state, 4 control, 5 wavelength. The array holds exactly six, so adding a value needs a
        /// larger array.
        /// </summary>
        public VarSnmpVar[] mjVariables = new VarSnmpVar[6];
        public VarSnmpVar[] cInputVariables = new VarSnmpVar[2];
        public VarSnmpVar[] DCVariables = new VarSnmpVar[2];
        private SnmpTableInfo InputTableInfo, DCTableInfo;
        /// <summary>
        /// Holds null bindings in the same order as mjVariables, so one request fetches all six
        /// values.
        /// </summary>
        private SnmpPDU majorVarPdu = new SnmpPDU();
        private static string hePsOutputName = ".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.1";

        public OSW_1U_SCTESnmp(string phsicIndex, int pSlotIndex) : base(phsicIndex, pSlotIndex)
        {
            string[] labels = { "heOpSwitchMode", "heOpSwitchState", "heOpSwitchControl" };
            int i = 0;
            mjVariables[i] = new VarSnmpVar(new ParmsBean(WosBaseSnmp.entPhysicalSerialNum), ".1");
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            ParmsBean pb = (ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            // The bean comes from the shared pHash, so its OID is rebuilt from the original on
            // every construction instead of being appended to. This keeps repeated constructions
            // from stacking suffixes.
            pb.ParamMibOID = pb.ParamOrignalOID;
            mjVariables[i] = new VarSnmpVar(pb, ".1", VarSnmpVar.ToValueModes.Default, true);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            foreach (string label in labels)
            {
                mjVariables[i] = new VarSnmpVar(new ParmsBean(label, wos4kpSnmp.myMibTree.getSnmpOID(label).ToString()), ".1");
                majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            }
            mjVariables[i] = new VarSnmpVar(new ParmsBean(wos4kpSnmp.myMibTree.getSnmpOID("heOpSwitchSelectWavelength").ToString(), true, 0.01F, "F0", "nm"), ".1");
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            pb = (ParmsBean)wos4kpSnmp.pHash["heOpSwitchInputOpticalLevel"];
            // Both input columns carry an extra ".1" under their table OIDs; the threshold column
            // built next adds it the same way.
            pb.ParamMibOID = pb.ParamOrignalOID + ".1";
            cInputVariables[0] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Default, true);
            cInputVariables[1] = new VarSnmpVar(new ParmsBean("heOpSwitchSetInputPowerThreshold", wos4kpSnmp.myMibTree.getSnmpOID("heOpSwitchSetInputPowerThreshold") + ".1", true, 0.1F, "F1", "dBm"), oidEndChar);

            // Supply names are read as strings and output voltages as floats, giving one row per
            // supply.
            DCVariables[0] = new VarSnmpVar(new ParmsBean(hePsOutputName), oidEndChar, VarSnmpVar.ToValueModes.String, false);
            pb = (ParmsBean)wos4kpSnmp.pHash["hePsOutputVoltage"];
            pb.ParamMibOID = pb.ParamOrignalOID;
            DCVariables[1] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Float, true);
            me = this;
        }

        /// <summary>
        /// SilverStar reads the unit; any other model returns the values last read.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            if (mDel == ParamModel.SilverStar)
            {
                // One GET covers all six values. A missing reply throws before the tables are
                // read, so the table results from the previous poll stay in place.
                SnmpPDU resultPdu = sver.SyncSendSnmpPdu(SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion));
                if (resultPdu == null)
                {
                    throw new Exception("paramGetException,Failed!");
                }
                SnmpEngine.ParseBasicVars(mjVariables, resultPdu);
                // By construction order, mjVariables[1] is the temperature variable.
                getSubVarsWithTagInfo(mjVariables[1]);
                InputTableInfo = readTable(cInputVariables);
                DCTableInfo = readTable(DCVariables);
            }
            // The table fields are null until the first SilverStar read. The third table is always
            // passed as null here.
            DevParams pm = new DevParams(mjVariables, InputTableInfo, null, DCTableInfo);
            pm.Type = SOLVIZATypes.WOS4K_SCTE_1USW;
            thisDev.Pm = pm;
            return pm;
        }

        private SnmpTableInfo readTable(VarSnmpVar[] columns)
        {
            // Reading a table takes two round trips: the table walk gives the row count, which
            // sizes the status request. A failed status request leaves StatusTableCells unset, but
            // the rows are still returned.
            SnmpTableInfo info = SnmpEngine.ParseTableVars(SnmpEngine.creatTablePDU(thisDev.mNetAddress, columns, thisDev.ROCommunity, snmpVersion), null, sver);
            SnmpPDU status = sver.SyncSendSnmpPdu(SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, columns, thisDev.ROCommunity, snmpVersion, info.RowNum));
            if (status != null)
            {
                info.StatusTableCells = status.VariableBindings;
            }
            return info;
        }

        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            // tabIndex is ignored, so every tab triggers a full read of the unit.
            return getPmWithModelNumber(ParamModel.SilverStar);
        }
    }
}
