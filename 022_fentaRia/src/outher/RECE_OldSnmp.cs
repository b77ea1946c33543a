/*
 * Reads a single SNMP table for a receiver module and publishes it as the device's parameters. The
 * constructor builds the one column from TrapDecoder's fnOutputRFleveleq entry. Every tab index
 * and model performs the same table read, and the result becomes the input-table slot of DevParams
 * with the other slots null.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.find;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
using quarania.solviza.trap;
using AdventNet.Mibs;
namespace outher
{
    public class RECE_OldSnmp : WosBaseSnmp
    {
        /// <summary>
        /// Points to the most recently constructed instance.
        /// </summary>
        public static RECE_OldSnmp me;
        public VarSnmpVar[] tbVars;
        SnmpTableInfo tbInfo;

        public RECE_OldSnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            tbVars = new VarSnmpVar[1];
            int idx = 0;
            // The column's description comes from TrapDecoder.me, so it must exist before this
            // constructor runs.
            CDataBasePropery.ParmsBean aBean = TrapDecoder.me.GetParamInfo("fnOutputRFleveleq");
            tbVars[idx++] = new VarSnmpVar(true,aBean, oidEndChar, VarSnmpVar.ToValueModes.SignConvertModeTable,true);

            me = this;

        }
        /// <summary>
        /// The model argument is ignored; every call issues the same table request.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                SnmpPDU spdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, tbVars, thisDev.ROCommunity, snmpVersion);
                tbInfo = SnmpEngine.ParseTableVars(spdu, tbInfo, sver);
            }
            catch (Exception e)
            {
                // Errors are printed and passed on to the caller, so no parameters are published.
                Console.WriteLine(e);
                throw;
            }
            // Only reached when the read succeeds, so a failed poll leaves thisDev.Pm as it was.
            thisDev.Pm = new DevParams(null, tbInfo, null, null);
            return thisDev.Pm;
        }
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            switch (tabIndex)
            {
                case 0:
                    return getPmWithModelNumber(ParamModel.BASIC);
                case 1:
                    return getPmWithModelNumber(ParamModel.OPTICMPNF);
      
                case 2:
                    getPmWithModelNumber(ParamModel.PORT_INFO);
                    return getPmWithModelNumber(ParamModel.SLOTINFO); ;
                default:
                    return getPmWithModelNumber(ParamModel.BASIC);
            }
        }
    }
}
