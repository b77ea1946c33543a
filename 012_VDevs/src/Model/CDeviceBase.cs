using quarania.solviza.common;

namespace VDevs.Model
{
    /// <summary>
    /// The device node under the name the device views and the 014 tree use; all of it is CDevNode.
    /// </summary>
    public class CDeviceBase : CDevNode
    {
        public CDeviceBase(string netaddr, NetTypes nettype)
            : base(netaddr, nettype)
        {
        }

        public CDeviceBase(CDataBasePropery.dranorixDeviceTableRow databaserow)
            : base(databaserow)
        {
        }

        public NetTypes NetType
        {
            get { return DatabaseInfo.NetType; }
        }
    }
}
