namespace quarania.solviza.BaseLog
{
    /// <summary>
    /// 操作日志类型
    /// </summary>
    public enum OperLogTypes
    {
        /// <summary>
        /// These numeric values are what gets stored in the log, so changing one breaks how
        /// existing records are read.
        /// </summary>
        Unknown = 0x00,
        System = 0x01,
        UserOpration = 0x02,
        UserGroupOpration = 0x03,
        DeviceOpration = 0x04,
        BackupLog = 0x05,
        SearchDevice = 0x06,
        SetDeviceParam=0x07,  //设备参数配置
        BackupParamShelf = 0x08,//参数备份
        RestoreParamShelf = 0x09,//恢复参数
        NTP_Sync = 0x0A,//时间同步
        Acknowledge = 0x0B,//报告确认
        ClearAcknowledge = 0x0C,//清除单次报警确认
        ClearAllAcknowledge = 0x0D,//清除所以报警确认
        SetSystemSounder = 0x0E,//设置系统声音
        SetMsgConfig = 0x0F,//设置报警信息接收参数
        
    }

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
    }
}
