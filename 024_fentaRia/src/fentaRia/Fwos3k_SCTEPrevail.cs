using quarania.solviza.common;
using quarania.solviza.devBase;
using wosType = quarania.solviza.common.wosTypePrevail;

namespace fentaRia
{
    /// <summary>
    /// The WOS-3000 SCTE chassis (024 Program, main manager case WOS_3k_SCTE): its trap hosts, its
    /// slots and the 024 module panels.
    /// </summary>
    public class Fwos3k_SCTEPrevail : FChassisPrevail
    {
        public Fwos3k_SCTEPrevail(wos3k_SCTE_PrevailSnmp snmp, ILogSevr pLogSevr)
            : base(snmp, pLogSevr, DevGroupTabPage.Wos3k_SCTE, snmp.mjVariables,
                new string[] { ClsLanguageExmp.viewGet("Trap主机") + " 1", ClsLanguageExmp.viewGet("Trap主机") + " 2" }, snmp.setNMSNetInfoForWos400)
        {
        }

        protected override CompntDevBase newSlotView(wosType type, string phyIndex, int slot, string descr)
        {
            return newSlotView024(type, phyIndex, slot, descr);
        }
    }
}
