using pduItfc;
using quarania.solviza.common;
using quarania.solviza.find;

namespace quarania.commonComponent
{
    /// <summary>
    /// 001's name for the range search, which is 019's Searcher: its searcher is the PDU server
    /// that Searcher sends through.
    /// </summary>
    public static class DeviceSearchEngine
    {
        public static PduSevr searcher
        {
            get { return Searcher.iPduCommunication; }
            set { Searcher.iPduCommunication = (IPduCommunication)value; }
        }
    }
}
