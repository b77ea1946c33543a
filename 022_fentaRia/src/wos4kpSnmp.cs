using System.Collections;
using adventnet.snmp.mibs;
using quarania.solviza.devBase;

namespace fentaRia
{
    /// <summary>
    /// The WOS-4000 chassis as the 022 module classes name it: the chassis reader fentaRiaSnmp,
    /// plus the MIB tree and parameter rows (TrapData.paramHash) those classes take their OIDs from,
    /// and the serial-number and MAC OIDs the 1U boxes read.
    /// </summary>
    public class wos4kpSnmp : fentaRiaSnmp
    {
        public static new wos4kpSnmp me;
        public static MibOperations myMibTree;
        public static Hashtable pHash;
        public static string snn = WosBaseSnmp.entPhysicalSerialNum;
        public static string mac = MACOid + ".0";

        public wos4kpSnmp(string phsicIndex, int pSlotIndex) : base(phsicIndex, pSlotIndex)
        {
            me = this;
        }
    }
}
