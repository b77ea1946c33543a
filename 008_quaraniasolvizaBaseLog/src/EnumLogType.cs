namespace quarania.solviza.BaseLog
{
    /// <summary>
    /// Trap日志类型
    /// </summary>
    public enum TrapLogTypes { 
        /// <summary>
        /// The members after SolvizaColdStart number themselves in order, so inserting or reordering a
        /// member shifts every later value, including those already stored.
        /// </summary>
        SolvizaColdStart=0,
        SolvizaWarmStart,
        linkDown,
        linkUp,
        TestOffline,
        SolvizaAlarmEventNormal,
        SolvizaAlarmEventHi,
        SolvizaAlarmEventLo,
        SolvizaAlarmEventHiHi,
        SolvizaAlarmEventLoLo,

        WosTrapRestart,
        WosTrapDeviceUp,
        WosTrapDeviceDown,
        WosTrapDeviceEvent,
        WosTrapDeviceNormal,
        WosTrapDeviceEventLo,

        GenericInfor,
        SolvizaAlarmEventMajor,
        Default,
        SolvizaAlarmEventMinor,
        SolvizaOptSwitch,

        TestOnline,
        IFE,
        Param,
    }
}
