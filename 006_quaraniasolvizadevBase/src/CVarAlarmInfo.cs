using quarania.solviza.common;

namespace quarania.solviza.devBase
{
    /// <summary>
    /// The alarm settings of one parameter as last read from the device, in raw device units: the
    /// value, the four thresholds, the dead band and the enable bits (0x01 LOLO, 0x02 LO, 0x04 HI,
    /// 0x08 HIHI). The alarm dialogs compare their input with it to send only what changed.
    /// </summary>
    public class CVarAlarmInfo
    {
        public VariableSnmpVar VarTagInfo;
        public sbyte AlarmEn;
        public int CurrVal;
        public int HIHI;
        public int HI;
        public int LO;
        public int LOLO;
        public int DeadB;

        public CVarAlarmInfo(VariableSnmpVar varinfo)
        {
            VarTagInfo = varinfo;
        }
    }
}
