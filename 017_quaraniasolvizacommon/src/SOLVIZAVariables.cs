/*
 * Defines the command codes and the operation-log categories shared across the workstation code.
 */
using System.Xml.Serialization;
using System.Data.SqlClient;
namespace quarania.solviza.common
{
    /// <summary>
    /// Members take implicit values from 0, so their order fixes their numbers: INSERT_DEV is 0 and
    /// 自动产生告警插入数据库序列 is 52. Adding a member anywhere but the end shifts every later value for any
    /// code that relies on the numbers.
    /// </summary>
    public enum CMDType
    {
        INSERT_DEV, DELETE_DEV, UPDATE_DEV, INSERT_DEVGRP, DELETE_DEVGRP, UPDATE_DEVGRP, LOGIN_CMD,
        GET_ALL_USERS, GET_USER, INSERT_USER, DELETE_USER, UPDATE_USER, HEARTBEAT, SET_USERDEVGRPINFO,
        NONE_CMD, INSERT_OPLOG,
        OLINE_INFO, TRAP_INFO,
        TrapRegisteCmd,
        SEARCH_DEVICE,

        PDU_ASK, PDU_HeatBeat,
        PARAM_STRING_CMD, GET_TOPDATA, GET_TOPDATAFORAUTHSET, TRAP_AREA_GRP,
         TRAP_AREA_DEV, Trap_WHOLE, TRAP_TREAT,
         newTrapLog, newInvalidTrapLog, DEL_TRAP_LOG, HISTORY_ALARMS_CMD,
         HISTORY_OPERS_CMD,

        OPER_LOG_CMD,
         CATCH_NEW_TRAP,
         CATCH_NEW_ONLINE, GET_CONFIG, SET_CONFIG,
         TP_VIEW,
         UPDATE_DevRemark,
         TRAP_SHIELD,
         SERVER_DB_STATUS,
        slotInfor,
        GET_DEVICE_DETAIL,
        ASKONLINE,
        smsSelfCmdINSendQueue,
        主窗口用FOpLog,
        主窗口用FTrapLog,
        更新当前告警全部为默认已处理状态,
        查询数据库中的告警告警,
        管理员处理告警,
        自动产生告警插入数据库序列,
        自动产生的其他严重告警,
        // The device-online row of 012 CDevNode: the same command as the one that inserts an alarm row.
        WISEVIEW_ALARM_TRAPLOG_INSERT = 自动产生告警插入数据库序列,
    };

    public enum OperLogTypes
    {
        Unknown,
        System,
        UserOpration,
        UserGroupOpration,
        DeviceOpration,
        BackupLog,
        SearchDevice,
        SetDeviceParam,
        BackupParamShelf,
        RestoreParamShelf,
        NTP_Sync,
        Acknowledge,
        ClearAcknowledge,
        ClearAllAcknowledge,
        SetSystemSounder,
        SetMsgConfig,
        INFORMATION,
        NODE_DATABASE,
        /// <summary>
        /// 信息 and BroadcastSearch are aliases equal to INFORMATION (16) and SearchDevice (6). A
        /// switch can't list an alias and its target as separate cases, and ToString may return
        /// either name.
        /// </summary>
        信息 = INFORMATION,
        BroadcastSearch = SearchDevice
    }
}
