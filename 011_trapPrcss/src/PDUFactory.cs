/*
 * Fills SNMP PDUs supplied by the caller with the variables to request when checking a device
 * online, with one set for the SCTE MIBs and one for the GB MIBs. Each method appends null-valued
 * varbinds and returns the same PDU it received.
 */
using adventnet.snmp.snmp2;
using quarania.solviza.common;

namespace quarania.solviza.trap
{
    public class PDUFactory
    {
        #region "create online pdu"

        public static SnmpPDU createOnlinePDU_SCTE(SnmpPDU boutpdu)
        {
            // Resolves sysObjectID and sysName through MibProcess.MibOperObj, so initMibOperObj
            // must already have run. Appending ".0" turns each object OID into its scalar
            // instance.
            boutpdu.AddNull(new SnmpOID(MibProcess.MibOperObj.getSnmpOID("sysObjectID").ToString() + ".0"));
            boutpdu.AddNull(new SnmpOID(MibProcess.MibOperObj.getSnmpOID("sysName").ToString() + ".0"));
            boutpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.5591.1.3.1.3.0"));
            boutpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.5591.1.3.1.5.0"));
            return boutpdu;
        }
        public static SnmpPDU createOnlinePDU_GB(SnmpPDU outpdu)
        {
            // Uses literal OIDs only: .1.3.6.1.2.1.1.2.0 is sysObjectID.0 and .1.3.6.1.2.1.1.5.0
            // is sysName.0, so no MIB tree is needed.
            outpdu.AddNull(new SnmpOID(".1.3.6.1.2.1.1.2.0"));
            outpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.1.0"));
            outpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.3.0"));
            outpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.4.0"));
            outpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.18.0"));
            outpdu.AddNull(new SnmpOID(".1.3.6.1.2.1.1.5.0"));
            outpdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.19.0"));
            return outpdu;
        }
        #endregion
    }
}
