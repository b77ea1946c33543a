using System.Collections.Generic;
using quarania.solviza.common;

namespace alarmLog
{
    /// <summary>
    /// The alarm model as the views see it (CurrentAlarmModel).
    /// </summary>
    public interface ICurrentAlarmProcess
    {
    }

    /// <summary>
    /// The operator treats alarms (CMDType.管理员处理告警): each ID is closed with the treatment text.
    /// </summary>
    public class TrapTreatCmd : WiseCommand
    {
        public Queue<int> TrapIDlist = new Queue<int>();
        public string content;
    }

    /// <summary>
    /// Alarm levels as NlogType.getAlarmLevel gives them: 0 clear, 1 major, 2 critical.
    /// </summary>
    public enum LogLevEnum
    {
        CLR,
        MAJ,
        CRT,
    }
}
