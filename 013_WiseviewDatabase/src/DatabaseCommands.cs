using System;
using System.Collections.Generic;
using quarania.solviza.common;
using quarania.solviza.BaseLog;

namespace WiseviewDatabase
{
    /// <summary>
    /// A device was deleted (CMDType.主窗口用FTrapLog): its alarms are closed and the command passed on.
    /// </summary>
    public class DevOpCmd : WiseCommand
    {
        public CDataBasePropery.dranorixDeviceTableRow mDeviceTableRow;
    }

    /// <summary>
    /// An operator-log row to store (CMDType.主窗口用FOpLog).
    /// </summary>
    public class OpLogCmd : WiseCommand
    {
        public NlogType.dranorixOperLogTableRow mUserRow;
    }

    /// <summary>
    /// A query of the stored alarms (CMDType.查询数据库中的告警告警); the rows found go back in Property1.
    /// The filters are those of ILogDatabaseEngine.getTrapRowsWithTime (type222 is its type).
    /// </summary>
    public class TrapInDataBaseCmd : WiseCommand
    {
        public DateTime beginTime, endTime;
        public string ip = string.Empty, neName = string.Empty;
        public int level = 99, type222, status;
    }

    /// <summary>
    /// Asks for the open alarms (CMDType.更新当前告警全部为默认已处理状态); they come back in TrapUndoInfor.
    /// </summary>
    public class TrapUndoCmd : WiseCommand
    {
        public List<NlogType.dranorixTrapLogTableRow> TrapUndoInfor;
    }
}
