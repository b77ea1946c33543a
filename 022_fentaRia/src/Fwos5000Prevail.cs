using quarania.solviza.common;
using quarania.solviza.devBase;
using wosType = quarania.solviza.common.wosTypePrevail;

namespace fentaRia
{
    /// <summary>
    /// The WOS-5000 chassis (main manager case WOS_5k_SCTE): its address, mask, gateway, trap hosts
    /// and total attenuations, its slots, the 5000 transmitter panel and the 022 panels for the
    /// other modules.
    /// </summary>
    public class Fwos5000Prevail : FChassisPrevail
    {
        public Fwos5000Prevail(wos5000PrevailSnmp snmp, ILogSevr pLogSevr)
            : base(snmp, pLogSevr, DevGroupTabPage.Wos5k_SCTE, snmp.mjVariables, new string[] { ClsLanguageExmp.viewGet("IP地址"),
                ClsLanguageExmp.viewGet("子网掩码"), ClsLanguageExmp.viewGet("网关"), ClsLanguageExmp.viewGet("Trap主机") + " 1",
                ClsLanguageExmp.viewGet("Trap主机") + " 2", "attTotal1", "attTotal2" }, snmp.setNMSNetInfoForWos400)
        {
        }

        protected override CompntDevBase newSlotView(wosType type, string phyIndex, int slot, string descr)
        {
            switch (type)
            {
                case wosType.OPTICAL_TRANS:
                case wosType.OPTICAL_TRANS_PRO:
                case wosType.OPTICAL_TRANS_TWO:
                    loadMibTree();
                    new TransSnmpPrevail5k(phyIndex, slot, true, descr) { entPhysicalDescrIndex = descr };
                    return new FTransPrevail5k(logSvr, descr);
                default:
                    return newSlotView022(type, phyIndex, slot, descr);
            }
        }
    }
}
