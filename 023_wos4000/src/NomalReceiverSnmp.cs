using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using static quarania.solviza.common.CDataBasePropery;

namespace wos4000
{
    /// <summary>
    /// The forward receiver of FNormalReceiver: ReceiverSnmp with the RF output level, and its alarm
    /// status, as the second of four output columns (RF on/off, RF level, ALC, MLC).
    /// </summary>
    public class NomalReceiverSnmp : ReceiverSnmp, Dsnmp
    {
        SnmpTableInfo outputTable;
        public static new NomalReceiverSnmp me;

        public NomalReceiverSnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            dranorixParmsTableRow level = (dranorixParmsTableRow)trapData.paramNamesHash["heOpRxOutputPower"];
            level.ParamMibOID = level.ParamOrignalOID + physicalIndex1;
            cOutputVariables = new VariableSnmpVar[] { cOutputVariables[0],
                new VariableSnmpVar(level, physicalIndex2, VariableSnmpVar.ToValueModes.OpEnum, true), cOutputVariables[1], cOutputVariables[2] };
            me = this;
        }

        /// <summary>
        /// ReceiverSnmp reads the scalars and the input table; the output table is read again here
        /// with all four columns and the status of the RF level (the first two columns hold one
        /// status column between them).
        /// </summary>
        public new CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            ValtaRiaaram pm = (ValtaRiaaram)base.getPmWithModelNumber(mDel);
            if (mDel == BaseInfo.paramModel.Normal)
            {
                outputTable = SnmpEngine.ParseTableVars(SnmpEngine.creatTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion), outputTable, sver);
                SnmpPDU revPdu = sver.SyncSendSnmpPdu(SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion, outputTable.RowNum, 2));
                outputTable.StatusTableCells = revPdu.VariableBindings;
            }
            thisDev.Pm = new ValtaRiaaram(mjVariables, pm.table0, outputTable, null);
            return thisDev.Pm;
        }

        public new CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            return getPmWithModelNumber(BaseInfo.paramModel.Normal);
        }
    }
}
