using quarania.solviza.common;
using quarania.solviza.devBase;
using wosType = quarania.solviza.common.wosTypePrevail;

namespace fentaRia
{
    /// <summary>
    /// The WOS-4000 "fentaRia" chassis (022 Program, main manager case WOS_4000): its address,
    /// mask, gateway and trap hosts, its slots and the 022 module panels.
    /// </summary>
    public class FfentaRia : FChassisPrevail
    {
        public FfentaRia(fentaRiaSnmp snmp, ILogSevr pLogSevr, string discr, EnumLogoVersion logoVersion)
            : base(snmp, pLogSevr, DevGroupTabPage.Wos4000, snmp.mjVariables, new string[] { ClsLanguageExmp.viewGet("IP地址"),
                ClsLanguageExmp.viewGet("子网掩码"), ClsLanguageExmp.viewGet("网关"), ClsLanguageExmp.viewGet("Trap主机") + " 1",
                ClsLanguageExmp.viewGet("Trap主机") + " 2" }, snmp.setNMSNetInfoForWos400)
        {
            myEnumLogoVersion = logoVersion;
        }

        protected override CompntDevBase newSlotView(wosType type, string phyIndex, int slot, string descr)
        {
            return newSlotView022(type, phyIndex, slot, descr);
        }
    }
}
