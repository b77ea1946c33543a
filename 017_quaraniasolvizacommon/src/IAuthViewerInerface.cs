/*
 * Declares small callback contracts between views and the rest of the workstation. They cover
 * connection-status notice, login display, alarm and name updates, trap positioning, node-kind
 * queries, view switching and note saving. Each interface holds one to eight members and no state,
 * so every behaviour comes from the implementer.
 */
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
        void notifyConStatus(bool isConect);
    }
    public interface IhasBeenLogin
    {
        void showBarUser();
    }
    public interface IisNewTypeDev
    {
        DevGroupTabPage isNewTp();
    }
    public interface ItrapPostion
    {
        void positionTrap(NlogType.dranorixTrapLogTableRow row);

    }
    public interface IappenAlarm
    {
        void setAlarm(bool isAlarm);
        void setName(string pName);
        void setHfctype(SOLVIZATypes hftype, string DEVICEID, string MD, string StartupPath);

    }
    public interface InodeType
    {
        bool isGroup();
        bool isPropety();
    }
    /// <summary>
    /// Views are addressed in two ways: devices by an IP string and groups by an integer ID. The
    /// overloads of UpdateDatabaseForTpview and getIt differ only in that key type.
    /// </summary>
    public interface IshowView
    {
        void UpdateDatabaseForTpview(string IP, string newName);
        void UpdateDatabaseForTpview(int grpID, string newName);
        void showTpView(int grpID);
        void showdevView(string ip);
        DevTopd getIt(string ip);
        DevGroup getIt(int grpID);
        void showAreaTraps(int grpID);
        void showDevTraps(string pAddr);
        
    }
    public interface IDdevNote
    {
        bool saveNote(string content, string devIP);
        bool save4waysReceNote(string content, int slotIndex);
        void removeDevView();
    }
}
