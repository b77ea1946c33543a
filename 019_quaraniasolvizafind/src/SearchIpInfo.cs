using System.Net;

namespace quarania.solviza.find
{
    /// <summary>
    /// What Searcher.Search is asked to search: an address range with the request type
    /// (destiType 0 GB, 1 SCTE, 2 the two-OID form), or a broadcast.
    /// </summary>
    public class SearchIpInfo
    {
        public string community;
        public IPAddress ipStart;
        public IPAddress ipEnd;
        public int destiType;
        public bool isBroadCast;
    }
}
