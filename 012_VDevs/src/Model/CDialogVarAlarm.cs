using quarania.solviza.devBase;
using quarania.solviza.common;

namespace VDevs.Model
{
    /// <summary>
    /// The alarm dialog of the NSCRTV devices (property table under .1.3.6.1.4.1.17409.1.1.1.1):
    /// reads and sets a parameter's thresholds, dead band and enable bits. All of it is
    /// CDialogVarAlarmForMINOTO's.
    /// </summary>
    public class CDialogVarAlarm : CDialogVarAlarmForMINOTO
    {
        public CDialogVarAlarm(CDeviceBase dev, VariableSnmpVar varinfo, string title, bool isVarRO)
            : base(dev, varinfo, title, isVarRO)
        {
        }

        /// <summary>
        /// The alarm settings of one parameter together with the device they are read from.
        /// </summary>
        public class CnmsVarAlarmInfo : quarania.solviza.devBase.CVarAlarmInfo
        {
            public CDeviceBase Devbase;

            public CnmsVarAlarmInfo(CDeviceBase dev, VariableSnmpVar varinfo)
                : base(varinfo)
            {
                Devbase = dev;
            }

            public string NetAddress { get { return Devbase.NetAddress; } }
            public string ROCommunity { get { return Devbase.ROCommunity; } }
            public string RWCommunity { get { return Devbase.RWCommunity; } }
        }
    }
}
