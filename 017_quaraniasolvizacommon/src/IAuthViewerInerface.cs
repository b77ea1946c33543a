using System;
using NlogType = quarania.solviza.BaseLog.NlogType;


namespace quarania.solviza.common
{
    /// <summary>
    /// 数据库状态接口
    /// </summary>
    public interface IConisConect
    {
        /// <summary>
        /// 监视连接状态
        /// </summary>
        /// <param name="isConect">是否连接正常</param>
        void isConnect(bool isConect);
    }
    public interface IhasBeenLogin
    {
        void showBarUser();
    }
    public interface IisNewTypeDev
    {
        DevGroupTabPage isNewTp();
    }
    public interface IalarmLogEngine
    {
        /// <summary>
        /// slotIndex identifies the module slot for chassis devices; paramName and pValue record
        /// the parameter that raised the trap.
        /// </summary>
        void addTrap(TrapLogTypes type, string addr, string neName, string content, DateTime time, string paramName, string pValue, int slotIndex);
        /// <summary>
        /// The sender is set after construction; SMS notices depend on it being assigned.
        /// </summary>
        void setMsgSender(ImsgSender imsgSender);
        void EnqueueCmd(object cmd);
    }
    /// <summary>
    /// Moves the view to the device or position of the given trap row.
    /// </summary>
    public interface ItrapPostion
    {
        void positionTrap(NlogType.dranorixTrapLogTableRow row);

    }
    public interface IappenAlarm
    {
        void setAlarm(bool isAlarm);
        void setName(string pName);
        /// <summary>
        /// DEVICEID, MD and StartupPath are passed on as they stand.
        /// </summary>
        void setHfctype(SOLVIZATypes hftype, string DEVICEID, string MD, string StartupPath);

    }
    /// <summary>
    /// The view side gets trap, invalid trap and operation log rows one at a time.
    /// </summary>
    public interface ItrapNotify
    {
        void TreatedTrap(NlogType.dranorixTrapLogTableRow deledTrap);
        void appendOneTrap(NlogType.dranorixTrapLogTableRow newTrap);
        void appendOneInvalidTrap(NlogType.dranorixTrapLogTableRow iinvalidTrap);
        void appendOneOperLog(NlogType.dranorixOperLogTableRow newTrap);
        void EnqueueCmd(object cmd);
    }
    public interface ImsgSender
    {
        /// <summary>
        /// Sends a short message for one trap type on one device address.
        /// </summary>
        void SendShortMessage(string addr, TrapLogTypes type, string paramName);
    }
    public interface InodeType
    {
        bool isGroup();
        bool isPropety();
    }
    /// <summary>
    /// Topology items are addressed by group ID or by device IP; the overloads depend on that
    /// split.
    /// </summary>
    public interface IshowView
    {
        void UpdateDatabaseForTpview(string IP, string newName);
        void UpdateDatabaseForTpview(int grpID, string newName);
        void showTpView(int grpID);
        void showdevView(string ip);
        /// <summary>
        /// getIt by IP returns a device; by group ID it returns a group.
        /// </summary>
        DevTopd getIt(string ip);
        DevGroup getIt(int grpID);
        void showAreaTraps(int grpID);
        void showDevTraps(string pAddr);
        
    }
    public interface IDdevNote
    {
        bool saveNote(string content, string devIP);
        /// <summary>
        /// Notes for the four-way receiver are kept per slot, not per device IP.
        /// </summary>
        bool save4waysReceNote(string content, int slotIndex);
        void removeDevView();
    }
}
