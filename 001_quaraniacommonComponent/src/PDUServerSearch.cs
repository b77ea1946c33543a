using quarania.solviza.find;

namespace quarania.commonComponent
{
    /// <summary>
    /// 001's PDU server: 019's SearchClient, one SNMP session (local UDP 163) for the sync GETs
    /// and SETs of IPSetEngne and the search requests, whose answers go to the search window.
    /// </summary>
    public class PDUServerSearch : SearchClient
    {
    }
}
