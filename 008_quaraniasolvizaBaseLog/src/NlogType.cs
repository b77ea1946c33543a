/*
 * Maps raw trap codes and trap and operation types to severity levels and display text, and
 * defines the serializable trap and operation log rows that the log engines pass around.
 * GetTrapLogType turns a trap byte into a TrapLogTypes value, and getAlarmLevel turns that value
 * into a numeric level. The row constructor that takes no level calls getAlarmLevel, so that row's
 * level follows its type. Labels come from ClsLanguageExmp, either looked up by key or chosen by
 * its isEn flag.
 */
using System;

using quarania.solviza.common;

namespace quarania.solviza.BaseLog
{
    /// <summary> 
    /// HFC日志处理类, 包括报警日志、操作日志等类型
    /// </summary> 
    public class NlogType 
    {
        #region 类型及类型转换


        /// <summary>
        /// Only codes 1 to 6 map onto severity types; for example, 0x03 gives SolvizaAlarmEventHi.
        /// Any other byte, such as 0x00 or 0x07, falls to GenericInfor, so an unknown code becomes
        /// a plain information trap rather than being rejected.
        /// </summary>
        public static TrapLogTypes GetTrapLogType(byte num)
        {
            switch (num)
            {
                case 0x01:
                    return TrapLogTypes.SolvizaAlarmEventNormal;
                case 0x02:
                    return TrapLogTypes.SolvizaAlarmEventHiHi;
                case 0x03:
                    return TrapLogTypes.SolvizaAlarmEventHi;
                case 0x04:
                    return TrapLogTypes.SolvizaAlarmEventLo;
                case 0x05:
                    return TrapLogTypes.SolvizaAlarmEventLoLo;
                case 0x06:
                    return TrapLogTypes.SolvizaAlarmEventMajor;
                default:
                    return TrapLogTypes.GenericInfor;
            }
        }

        //0 信息 --连蓝色  1普通 2紧急  
        public static int getAlarmLevel(TrapLogTypes type)
        {
            // 99 is the level for any type without a severity case, such as GenericInfor, Default,
            // linkDown or the WosTrap types. It is the same number the trap query takes to mean
            // all levels.
            int nLevel=99;

            switch (type)
            {
                case TrapLogTypes.SolvizaAlarmEventNormal:
                case TrapLogTypes.TestOnline:
                    nLevel = 0;
                    break;
                case TrapLogTypes.TestOffline:
                case TrapLogTypes.SolvizaAlarmEventHi:
                case TrapLogTypes.SolvizaAlarmEventLo:
                    nLevel = 1;
                    break;
                case TrapLogTypes.SolvizaAlarmEventHiHi:
                case TrapLogTypes.SolvizaAlarmEventLoLo:
                case TrapLogTypes.SolvizaAlarmEventMajor:
                    nLevel = 2;
                    break;
                default:
                    break;
            }
            return nLevel;
        }

        /// <summary>
        /// The severity here does not match getAlarmLevel: SolvizaAlarmEventMajor is level 2 there but
        /// gets the important label here, not the urgent one.
        /// </summary>
        public static string getAlarmString(TrapLogTypes type)
        {
            string strResult=string.Empty;

            switch (type)
            {
                case TrapLogTypes.SolvizaAlarmEventNormal:
                    // Falls out of the switch to the final return, so a normal event gets the same
                    // plain information label as TestOnline and every unlisted type.
                    break;
                // Only these two types get the urgent label; for example, HiHi is urgent, while
                // Hi, Lo and TestOffline are important.
                case TrapLogTypes.SolvizaAlarmEventHiHi:
                case TrapLogTypes.SolvizaAlarmEventLoLo:
                    return ClsLanguageExmp.commonGet("紧急告警");
                case TrapLogTypes.TestOffline:
                case TrapLogTypes.SolvizaAlarmEventHi:
                case TrapLogTypes.SolvizaAlarmEventLo:
                case TrapLogTypes.SolvizaAlarmEventMajor:
                    return ClsLanguageExmp.commonGet("重要告警");
                case TrapLogTypes.TestOnline:
                default:
                    return ClsLanguageExmp.commonGet("普通信息");
            }

            return ClsLanguageExmp.commonGet("普通信息");
        }

        public static string getOPString(OperLogTypes type)
        {
            string strResult = string.Empty;
            // The English branch returns fixed text, and the Chinese branch below also uses fixed
            // strings rather than commonGet. In both branches the nine parameter, sync,
            // acknowledge, sounder and message-config types share one common label, and any type
            // without a case comes out as unknown.
            if (ClsLanguageExmp.isEn)
            {
                switch (type)
                {
                    case OperLogTypes.Unknown :
                        return "Unknown";
                    case OperLogTypes.System :
                        return "System";
                    case OperLogTypes.UserOpration :
                        return "User Opration";
                    case OperLogTypes.UserGroupOpration :
                        return "UserGroup Opration";
                    case OperLogTypes.DeviceOpration :
                        return "Device Opration";
                    case OperLogTypes.BackupLog :
                        return "Backup Log";
                    case OperLogTypes.SearchDevice:
                        return "Search Device";
                    case OperLogTypes.SetDeviceParam :
                    case OperLogTypes.BackupParamShelf:
                    case OperLogTypes.RestoreParamShelf:
                    case OperLogTypes.NTP_Sync:
                    case OperLogTypes.Acknowledge:
                    case OperLogTypes.ClearAcknowledge:
                    case OperLogTypes.ClearAllAcknowledge:
                    case OperLogTypes.SetSystemSounder:
                    case OperLogTypes.SetMsgConfig:
                        return "Common";
                    default:
                        return "Unknown";
                }
            }
            else
            {
                switch (type)
                {
                    case OperLogTypes.Unknown:
                        return "未知";
                    case OperLogTypes.System:
                        return "系统";
                    case OperLogTypes.UserOpration:
                        return "用户管理";
                    case OperLogTypes.UserGroupOpration:
                        return "设备组操作";
                    case OperLogTypes.DeviceOpration:
                        return "设备操作";
                    case OperLogTypes.BackupLog:
                        return "日志备份";
                    case OperLogTypes.SearchDevice:
                        return "设备搜索";
                    case OperLogTypes.SetDeviceParam:
                    case OperLogTypes.BackupParamShelf:
                    case OperLogTypes.RestoreParamShelf:
                    case OperLogTypes.NTP_Sync:
                    case OperLogTypes.Acknowledge:
                    case OperLogTypes.ClearAcknowledge:
                    case OperLogTypes.ClearAllAcknowledge:
                    case OperLogTypes.SetSystemSounder:
                    case OperLogTypes.SetMsgConfig:
                        return "普通";
                    default:
                        return "未知";
                }
            }
        }
        #endregion

        #region 日志记录

        /// <summary>
        /// 操作日志记录
        /// </summary>
        [Serializable()]
        public class dranorixOperLogTableRow
        {
            /// <summary>
            /// The constructor always sets this to 0, and nothing in this class assigns any other
            /// value.
            /// </summary>
            public int OperLogID;

            /// <summary>
            /// Taken as given by the caller and not derived from OperLogType.
            /// </summary>
            public int OperLogTypeLevel;

            public OperLogTypes OperLogType;

            public string OperLogContent;

            public DateTime OperLogTime;

            public string OperLogUser;

            public dranorixOperLogTableRow(int pOperLogTypeLevel, OperLogTypes type, string content, DateTime time, string logUser)
            {
                this.OperLogID = 0;
                this.OperLogTypeLevel = pOperLogTypeLevel;
                this.OperLogType = type;
                this.OperLogUser = logUser;
                this.OperLogContent = content;
                this.OperLogTime = time;
            }
        }

        /// <summary>
        /// 报警日志记录
        /// </summary>
        [Serializable()]
        public class dranorixTrapLogTableRow
        {
            public bool isSended;

            public int TrapLogID;

            /// <summary>
            /// The scale is 0 for information, 1 for common, 2 for urgent and 99 for unlisted, as
            /// getAlarmLevel produces it. Two constructors take the level straight from the caller
            /// instead, so on those rows it can disagree with TrapLogType.
            /// </summary>
            public int level;

            public TrapLogTypes TrapLogType;

            public string TrapDevAddress;

            public string content;

            public DateTime TrapLogTime;

            public string neName;

            /// <summary>
            /// Only the constructor taking pSlotIndex sets this; on every other row it stays 0.
            /// </summary>
            public int slotIndex { get; set; }

            /// <summary>
            /// TrapTreatMent is the treatment text; isTreated stays empty while the alarm is open and
            /// holds the time it was handled after (the engines, filters and views test it so).
            /// </summary>
            public string TrapTreatMent = "未处理";

            public string isTreated = string.Empty;

            /// <summary>
            /// Set only by the two constructors that take a parameter name; otherwise it stays
            /// empty.
            /// </summary>
            public string parmName = string.Empty;

            public string paramValue = string.Empty;

            /// <summary>
            /// Set once the SMS round has looked at this alarm, so it is not summed up again.
            /// </summary>
            public bool isPassSMSsendLogic;

            /// <summary>
            /// A trap decoder clears it for a trap it cannot read; such rows are not logged.
            /// </summary>
            public bool isValid = true;

            /// <summary>
            /// Every other constructor chains to this one. It leaves TrapTreatMent, isTreated,
            /// parmName and paramValue at their field defaults, so a new row reads as untreated.
            /// </summary>
            public dranorixTrapLogTableRow(int level, TrapLogTypes type, string addr, string neName, string content, DateTime time)
            {
                this.TrapLogID = 0;
                this.level = level;
                this.TrapLogType = type;
                this.TrapDevAddress = addr;
                this.content = content;
                this.TrapLogTime = time;
                this.neName = neName;
            }

            /// <summary>
            /// Replaces the untreated defaults with the given treatment text and handled marker; a
            /// non-empty isTreatMent makes the row count as handled.
            /// </summary>
            public dranorixTrapLogTableRow(int level, TrapLogTypes type, string addr, string neName, string content, DateTime time, string tMent, string isTreatMent)
                : this(level, type, addr, neName, content, time)
            {
                this.TrapTreatMent = tMent;
                this.isTreated = isTreatMent;
            }

            /// <summary>
            /// The row as the log engines and trap decoders build it: the level follows the type.
            /// </summary>
            public dranorixTrapLogTableRow(TrapLogTypes type, string addr, string neName, string content, DateTime time, string paramName, string pValue)
                : this(getAlarmLevel(type), type, addr, neName, content, time)
            {
                // slotIndex is left at 0. For example, a SolvizaAlarmEventLoLo row has already
                // received level 2 from getAlarmLevel before these fields are set.
                this.parmName = paramName;
                this.paramValue = pValue;
            }

            /// <summary>
            /// Sets slotIndex but not paramValue, which stays empty. The level comes from the
            /// caller, not from the type.
            /// </summary>
            public dranorixTrapLogTableRow(int level, TrapLogTypes type, string addr, string neName, string content, DateTime time, string paramName, int pSlotIndex)
                : this(level, type, addr, neName, content, time)
            {
                this.parmName = paramName;
                this.slotIndex = pSlotIndex;
            }
        }
        #endregion
    }
}
