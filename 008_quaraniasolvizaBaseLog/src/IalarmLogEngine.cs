using System;

using System.Collections.Generic;

namespace quarania.solviza.BaseLog
{
    /// <summary>
    /// The short message carries only the address, the trap type and the parameter name, not the
    /// full log content.
    /// </summary>
    public interface ImsgSender
    {
         void SendShortMessage(string addr, TrapLogTypes type, string paramName);
    }

    /// <summary>
    /// ItrapNotify 由ISOCXControl或是主窗口进行实现
    /// </summary>
    public interface ItrapNotify
    {
        /// <summary>
        /// Takes the untreated alarms as a batch, matching withUndoTrapsDevs on the engine, so
        /// pending alarms can be shown when the form starts.
        /// </summary>
        void appendTRAP(List<NlogType.dranorixTrapLogTableRow> withUndoTrapsDevs);

        void TreatedTrap(NlogType.dranorixTrapLogTableRow deledTrap);

        void appendOneTrap(NlogType.dranorixTrapLogTableRow newTrap);

        void appendOneInvalidTrap(NlogType.dranorixTrapLogTableRow iinvalidTrap);

        void appendOneOperLog(NlogType.dranorixOperLogTableRow newTrap);

        /// <summary>
        /// This replaces an alarm that is already shown instead of adding a new entry.
        /// </summary>
        void coverOneTrap(NlogType.dranorixTrapLogTableRow newTrap);

        /// <summary>
        /// 执行委托命令，包括各种委托参数。
        /// 这样保证ILogDbEngine只和数据库层进行交互。如果没有执行该命令，则委托没有执行。
        /// 委托参数由ItrapNotify实现类自己定义
        /// </summary>
        void EnqueueCmd(object cmd); 

    }

    /// <summary>
    /// 告警实体引擎方式
    /// </summary>
   public interface IalarmLogEngine
   {
       /// <summary>
       /// IalarmLogEngine, 返回trapid，返回框架保存到报警类型中以便后续使用
       /// </summary>
       NlogType.dranorixTrapLogTableRow insertTrapLog(TrapLogTypes type, string addr, string neName, string content, DateTime time);

       /// <summary>
       /// IalarmLogEngine, 返回trapid，返回框架保存到报警类型中以便后续使用
       /// </summary>
       NlogType.dranorixTrapLogTableRow insertTrapLog(TrapLogTypes type, string addr, string neName, string content, DateTime time, string paramName, int slotIndex);

       /// <summary>
       /// A trap with its parameter value, as a device's online state (012 CDevNode) gives it.
       /// </summary>
       NlogType.dranorixTrapLogTableRow insertTrapLog(TrapLogTypes type, string addr, string neName, string content, DateTime time, string paramName, string pValue, int slotIndex);

       /// <summary>
       /// A decoded trap, as the kernel (016 CAppKernel) gives it.
       /// </summary>
       void addTrap(TrapLogTypes type, string addr, string neName, string content, DateTime time, string paramName, string pValue, int slotIndex);

       /// <summary>
       /// IalarmLogEngine
       /// </summary>
       void setMsgSender(ImsgSender imsgSender);

       /// <summary>
       /// IalarmLogEngine, 主窗口调用，如果静音，启动系统时也要报告
       /// </summary>
       bool getIsNoWarns();

       /// <summary>
       /// IalarmLogEngine
       /// </summary>
       void EnqueueCmd(object cmd);


       /// <summary>
       /// Form启动时，需要打开当前未处理Trap
       /// </summary>
       List<NlogType.dranorixTrapLogTableRow> withUndoTrapsDevs();

       
   }
}
