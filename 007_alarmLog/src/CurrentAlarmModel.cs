/*
 * Keeps the in-memory list of open alarms, persists every alarm change through the log database
 * engine and fans each change out to the attached views, the device group model and the mail and
 * SMS engine. Alarms come in through insertTrapLog, either called directly or queued with
 * EnqueueCmd and replayed by a background worker thread that the constructor starts. Inserting an
 * alarm retires older alarms for the same address, and every retirement goes through
 * editTreatMent, which writes the database first and then moves the row from allRows to
 * invalidRows. The worker also runs SMSsendLogic on a slower cadence to batch SMS messages for
 * alarms that have stayed open long enough. allRows, allRowsTable and the two level counters are
 * guarded by allrowsLocker, and invalidRows and invalidRowsTable by invalidRowsLocker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using quarania.solviza.BaseLog;
using System.Threading;
using WiseviewDatabase;
using log4net;
using System.Linq;
using quarania.solviza.common;
using quarania.solviza.log;

namespace alarmLog
{
    /// <summary>
    /// Serves as both the alarm log engine and the current-alarm command processor, and the
    /// constructor publishes the newest instance through the static me property.
    /// </summary>
    public class CurrentAlarmModel : quarania.solviza.BaseLog.IalarmLogEngine, ICurrentAlarmProcess
    {
        /// <summary>
        /// Database engine for inserting and editing trap rows and operation log rows; an insert
        /// returns the new row ID, which becomes TrapLogID and the key in allRowsTable.
        /// </summary>
        public quarania.solviza.BaseLog.ILogDatabaseEngine logEngine;
        /// <summary>
        /// Optional view hooks; each one is null-checked before use, except fTrapLogRt inside
        /// clearAllTrapLogRows.
        /// </summary>
        public FAreaTraps fTrapLogRt = null;
        public CViewTrapLog cViewTrapLog = null;
        /// <summary>
        /// Gets one immediate message per inserted level 1 or 2 alarm through EnqueueCmd, and the
        /// batched SMS messages from SMSsendLogic through EnqueueSMSCmd; its smsMsgDelayTime sets
        /// how old an alarm must be before it is texted.
        /// </summary>
        public quarania.alarm.mmsg.SMTPandSMSEngine smtpEngine = new quarania.alarm.mmsg.SMTPandSMSEngine();
        public quarania.solviza.BaseLog.ItrapNotify view3 = null;
        /// <summary>
        /// Receives a command for every alarm raised, replayed or treated, and forwarded device
        /// commands; when it is null those notifications are skipped.
        /// </summary>
        public quarania.solviza.common.IEnqueueCmd viewDevGrpModel = null;
        private quarania.solviza.BaseLog.ImsgSender imsgSender = null;

        /// <summary>
        /// Assigned in the constructor, so it refers to the most recently constructed instance.
        /// </summary>
        public static CurrentAlarmModel me 
        {
            get;
            set;
        }
        public void setMsgSender(quarania.solviza.BaseLog.ImsgSender imsgSender)
        {
            this.imsgSender = imsgSender;
        }
        private static ILog logger = LogManager.GetLogger(typeof(CurrentAlarmModel));
        /// <summary>
        /// Number of worker-loop passes between SMSsendLogic runs; see the check in
        /// CurrentAlarmModelCommandPrccss for the exact cadence.
        /// </summary>
        private int wavetimes = 20;
        /// <summary>
        /// Source of the local negative IDs given to level-0 events; it is decremented before use,
        /// so the first event gets -2, the next -3, and so on.
        /// </summary>
        private int commonLogIns = -1;
        /// <summary>
        /// Storm threshold: more than this many qualifying alarms of one kind in a single SMS pass
        /// are sent as one summary message instead of one message each.
        /// </summary>
        private int StormNum = 5;

        /// <summary>
        /// 当前所有跟踪的trap数目
        /// </summary>
        private List<quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow> paramAlarmList = new List<quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow>();
        /// <summary>
        /// Scratch lists refilled by each SMSsendLogic run; they are only touched by the worker
        /// thread that runs it.
        /// </summary>
        private List<quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow> offLinedevlist = new List<quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow>();
        /// <summary>
        /// Maps a device address to the first parameter alarm picked for it in the current SMS
        /// pass, so each address yields at most one parameter message.
        /// </summary>
        private Hashtable markAnI = new Hashtable();

        //-------------------构造函数--------------------
        public CurrentAlarmModel(quarania.solviza.BaseLog.ILogDatabaseEngine dEngine, bool isMysql, bool isCsVersion)
        {
            logger.Info("construct CurrentAlarmModel");
            this.allrowsLocker = new Object();
            invalidRowsLocker = new Object();
            this.logEngine = dEngine;
            this.allRows = new List<NlogType.dranorixTrapLogTableRow>();
            this.allRowsTable = new Hashtable();
            this.allRows_HIHI_Numbe = 0;
            this.allRows_HI_Numbe = 0;
            this.invalidRows = new List<NlogType.dranorixTrapLogTableRow>();
            this.invalidRowsTable = new Hashtable();
            CurrentAlarmModel.me = this;
            allMeeages = new Queue<quarania.solviza.common.WiseCommand>();
            // The worker is started last, after the queue and all collections exist, because its
            // loop locks allMeeages immediately.
            this.ptd = new Thread(CurrentAlarmModelCommandPrccss);
            this.ptd.Start();
        }

        /// <summary>
        /// 初始化读取数据库
        /// </summary>
        public void initData()
        {
                   //----- 最后更新拓扑数据

            foreach (NlogType.dranorixTrapLogTableRow currentrow in this.allRows)
            {
                // Replays every loaded open alarm to the device group model so its state matches
                // allRows; this reads allRows without taking allrowsLocker, and it does nothing
                // while viewDevGrpModel is null, so it is meant to run after setallRows and after
                // the model is attached.
                if (viewDevGrpModel != null)
                {

                    WiseCommand AuxCmd4devstatechange = new WiseCommand(currentrow, CMDType.自动产生告警插入数据库序列);
                    AuxCmd4devstatechange.isNeedVistDatabase = false;
                    viewDevGrpModel.EnqueueCmd(AuxCmd4devstatechange);
                }
            }
        }

        /// <summary>
        /// 结束thread
        /// </summary>
        public void stopThread()
        {
            // Aborts the worker thread; queued commands that have not been processed are not
            // handled.
            this.ptd.Abort();
        }

        /// <summary>
        /// 校准事件， 踢出相同地址并且是OFFline 和退出的设备
        /// </summary>
        /// <param name="aCurrentrow"></param>
        private void kickOffLineTrap(NlogType.dranorixTrapLogTableRow aCurrentrow)
        {
            // Retires only the first open TestOffline alarm with the same address, using the
            // looked-up recovery text; the search runs before editTreatMent because editTreatMent
            // removes the row from allRows.
            int currentrowid = -1;
            foreach (NlogType.dranorixTrapLogTableRow row in this.allRows)
            {
                //----相同地址里面的offline and exit
                if (row.TrapDevAddress.Equals(aCurrentrow.TrapDevAddress) && row.TrapLogType == TrapLogTypes.TestOffline)
                {
                    currentrowid = row.TrapLogID;
                    break;
                }
            }
            if (currentrowid != -1)
            {
                this.editTreatMent(currentrowid, ClsLanguageExmp.commonGet("自动恢复"));
            }
        }

        /// <summary>
        /// 踢出和这个地址相同的告警
        /// </summary>
        /// <param name="aCurrentrow"></param>
        private void kickParamTrap(NlogType.dranorixTrapLogTableRow aCurrentrow)
        {
            // Retires the first open alarm whose address and parameter name both match, whatever
            // its type, again with the recovery text.
            int currentrowid = -1;
            foreach (NlogType.dranorixTrapLogTableRow row in this.allRows)
            {
                if (row.TrapDevAddress.Equals(aCurrentrow.TrapDevAddress) && row.parmName.Equals(aCurrentrow.parmName))
                {
                    currentrowid = row.TrapLogID;
                    break;
                }
            }
            if (currentrowid != -1)
            {
                this.editTreatMent(currentrowid, ClsLanguageExmp.commonGet("自动恢复"));
            }
        }

        /// <summary>
        /// 以后发生的离线告警覆盖以前同一地址的离线事件
        /// </summary>
        /// <param name="aCurrentrow"></param>
        private void coverOnlineTrap(NlogType.dranorixTrapLogTableRow aCurrentrow)
        {
            // Same search as kickOffLineTrap, but retires the match with the expired treatment
            // text; insertTrapLog calls it before the new offline row is added, so the new row
            // cannot match itself.
            int currentrowid = -1;
            foreach (NlogType.dranorixTrapLogTableRow row in this.allRows)
            {
                //----相同地址里面的offline 
                if (row.TrapDevAddress.Equals(aCurrentrow.TrapDevAddress) && row.TrapLogType == TrapLogTypes.TestOffline)
                {
                    currentrowid = row.TrapLogID;
                    break;
                }
                

            }
            if (currentrowid != -1)
            {
                this.editTreatMent(currentrowid, ClsLanguageExmp.commonGet("过时失效"));
            }
        }

        /// <summary>
        /// 以后发生的参数告警覆盖以前的事件---参数告警才覆盖
        /// </summary>
        /// <param name="aCurrentrow"></param>
        private void coverParamTrap(NlogType.dranorixTrapLogTableRow aCurrentrow)
        {
            // Same search as kickParamTrap but with the expired treatment text, and also run
            // before the new row joins allRows.
            int currentrowid = -1;
            foreach (NlogType.dranorixTrapLogTableRow row in this.allRows)
            {
                if (row.TrapDevAddress.Equals(aCurrentrow.TrapDevAddress)
                    && row.parmName.Equals(aCurrentrow.parmName))
                {
                    currentrowid = row.TrapLogID;
                    break;
                }
            }
            if (currentrowid != -1)
            {
                this.editTreatMent(currentrowid, ClsLanguageExmp.commonGet("过时失效"));    
            }
        }



        /// <summary>
        /// 当EMU-DLL.dll收到事件的时候，调用这个函数写入当前事件
        /// </summary>
        public NlogType.dranorixTrapLogTableRow insertTrapLog(TrapLogTypes type, String addr, String neName, String content, DateTime time, String paramName, String pValue, int pSlotIndex)
        {
            // The level from NlogType.getAlarmLevel picks the path: level 0 is logged as already
            // treated and never kept in allRows, levels 1 and 2 are written to the database and
            // tracked as open alarms, and any other level returns the unsaved row with no side
            // effects.
            NlogType.dranorixTrapLogTableRow aCurrentrow = new NlogType.dranorixTrapLogTableRow(type, addr, neName, content, time, paramName, pValue);
            aCurrentrow.slotIndex = pSlotIndex;
            if (NlogType.getAlarmLevel(type) == 0)   //---如果是普通事件。直接写库
            {
                aCurrentrow.TrapTreatMent = ClsLanguageExmp.commonGet("无需处理");
                aCurrentrow.isTreated = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                //0924 很多事件需要踢出
                if (aCurrentrow.TrapLogType == TrapLogTypes.TestOnline)
                {
                    // A TestOnline event is taken as recovery from an earlier TestOffline alarm at
                    // the same address; any other level-0 event retires the earlier alarm with the
                    // same address and parameter name.
                    this.kickOffLineTrap(aCurrentrow);
                }
                else
                {
                    this.kickParamTrap(aCurrentrow);
                }

                if (this.cViewTrapLog != null)
                {
                    // Level-0 rows are never inserted into the database, so they get a local
                    // negative ID that cannot collide with database IDs, and only when
                    // cViewTrapLog exists to show them.
                    commonLogIns--;
                    aCurrentrow.TrapLogID = commonLogIns; //临时确定了一个ID号，不对应数据库
                    this.cViewTrapLog.appendRow(aCurrentrow);
                }
            }
            else if (NlogType.getAlarmLevel(type) == 1 || NlogType.getAlarmLevel(type) == 2)//--严重事件和普通事件
            {
                // Empty treatment and treated fields mark the row as open until editTreatMent
                // fills them.
                aCurrentrow.TrapTreatMent = String.Empty;
                aCurrentrow.isTreated = String.Empty;
                try
                {
                    // On a database failure the method returns null before touching memory or any
                    // view, so callers see null and nothing is tracked.
                    aCurrentrow.TrapLogID = this.logEngine.trapLogInsertRow(aCurrentrow);
                }
                catch (Exception ex)
                {

                    logger.Warn(ex);
                    logger.Info("Insert trap row to database failed ");
                    return null;
                }

                #region  //当收到OFFLine Trap的时候，将这个设备之前的离线事件写成过时失效
                // A new offline alarm supersedes the previous offline alarm for the address; any
                // other alarm supersedes the earlier alarm with the same parameter name, except
                // when the name contains WOS3000, in which case the older alarms stay open beside
                // it.
                if (aCurrentrow.TrapLogType == TrapLogTypes.TestOffline)
                {
                    this.coverOnlineTrap(aCurrentrow);
                }
                else
                //此设备的之前产生的同样告警陷阱进行处理
                {
                    if (!aCurrentrow.parmName.Contains("WOS3000"))
                    {
                        this.coverParamTrap(aCurrentrow);
                    }
                }
                #endregion

                // Monitor locks are re-entrant, so the editTreatMent call below can take
                // allrowsLocker again on this thread.
                lock (this.allrowsLocker)
                {
                    this.allRows.Add(aCurrentrow);
                    if (aCurrentrow.level == 2) this.allRows_HIHI_Numbe++; 
                    else this.allRows_HI_Numbe++; //赋给0页面
                    // Hashtable.Add throws on an existing key, so each database-assigned TrapLogID
                    // has to be unique among open alarms.
                    allRowsTable.Add(aCurrentrow.TrapLogID, aCurrentrow);
                    // With MAX_TRAPNUMBER at 500, the 501st open alarm retires allRows[0], the
                    // oldest still open, so the list settles back to 500.
                    if (this.allRows.Count > MAX_TRAPNUMBER)  //---设置界面上显示的trap最大数目
                    {
                        this.editTreatMent(this.allRows[0].TrapLogID, ClsLanguageExmp.commonGet("超时默认失效"));
                    }
                }


                if (this.fTrapLogRt != null)
                {
                    this.fTrapLogRt.appendnewTrapLogRow(aCurrentrow);
                }
                if (this.cViewTrapLog != null)
                {
                    this.cViewTrapLog.appendRow(aCurrentrow);
                }
                if (this.view3 != null)
                {
                    this.view3.appendOneTrap(aCurrentrow);
                }

                // The raise command sent to the device group model has isNeedVistDatabase false
                // because the row is already stored.
                if (this.viewDevGrpModel != null)
                {
                    WiseCommand AuxCmd41 = new WiseCommand(aCurrentrow, CMDType.自动产生告警插入数据库序列);// 发送告警，显示拓扑变成黄色
                    AuxCmd41.isNeedVistDatabase = false;
                    viewDevGrpModel.EnqueueCmd(AuxCmd41);
                }

                // The immediate mail or SMS command carries the alarm text, with the device name
                // and address joined by two spaces in Property2.
                if (this.smtpEngine != null)
                {
                    WiseCommand cmd3 = new WiseCommand(aCurrentrow.content, CMDType.自动产生告警插入数据库序列);
                    cmd3.Property2 = aCurrentrow.neName + "  " + aCurrentrow.TrapDevAddress;
                    this.smtpEngine.EnqueueCmd(cmd3);
                }
            }
            // For a level outside 0 to 2 this is the bare row with default ID and no database
            // write.
            return aCurrentrow;
        }

        /// <summary>
        /// Same as insertTrapLog, but the resulting row, or the null returned on a failed insert,
        /// is discarded.
        /// </summary>
        public void addTrap(TrapLogTypes type, string addr, string neName, string content, DateTime time, string paramName, string pValue, int slotIndex)
        {
            insertTrapLog(type, addr, neName, content, time, paramName, pValue, slotIndex);
        }

        /// <summary>
        /// Convenience overloads; missing parameter name and value become empty strings and the
        /// slot index defaults to 0.
        /// </summary>
        public NlogType.dranorixTrapLogTableRow insertTrapLog(TrapLogTypes type, string addr, string neName, string content, DateTime time)
        {
            return insertTrapLog(type, addr, neName, content, time, string.Empty, string.Empty, 0);
        }

        public NlogType.dranorixTrapLogTableRow insertTrapLog(TrapLogTypes type, string addr, string neName, string content, DateTime time, string paramName, int slotIndex)
        {
            return insertTrapLog(type, addr, neName, content, time, paramName, string.Empty, slotIndex);
        }

        /// <summary>
        /// True while the alarm sound is switched off.
        /// </summary>
        public bool getIsNoWarns()
        {
            return !AalarmSounder.isAlarmSoundEnabled;
        }

        /// <summary>
        /// The open (untreated) alarms, for a view that starts later.
        /// </summary>
        public List<NlogType.dranorixTrapLogTableRow> withUndoTrapsDevs()
        {
            // Returns a copy taken under the lock, so the caller can enumerate it while the worker
            // keeps changing allRows.
            lock (this.allrowsLocker) return new List<NlogType.dranorixTrapLogTableRow>(this.allRows);
        }

        /// <summary>
        /// Writes the new treatment to the database first; only if that succeeds is the open row,
        /// when found, moved from allRows to invalidRows, stamped with the current time and the
        /// treatment text, and announced to view3 and the device group model. An ID with no open
        /// row, such as a negative level-0 ID, only gets the database edit.
        /// </summary>
        public void editTreatMent(int TrapLogID, String content)
        {
            //---写库
            try
            {
                // A failed edit logs and returns without changing memory, so the alarm stays open
                // in allRows and in every view.
                this.logEngine.trapLogEditRow(TrapLogID, content);
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                logger.Info("edit treatment of trap " + TrapLogID.ToString() + "  failed");
                return;
            }

            //---更新
            lock (this.allrowsLocker)
            {
            // The loop breaks right after removing the match, because continuing a foreach over a
            // List that has been modified throws InvalidOperationException.
            foreach (NlogType.dranorixTrapLogTableRow row in this.allRows)
            {
                //---找到TrapLogID，然后从目前的行里删除，然后修改。
                if (row.TrapLogID == TrapLogID)
                {
                    // The inner lock on the same object is already held by this thread and just
                    // re-enters.
                    lock (this.allrowsLocker)
                    {
                        this.allRows.Remove(row);
                        if (row.level == 2) this.allRows_HIHI_Numbe--;
                        else this.allRows_HI_Numbe--;
                        allRowsTable.Remove(row.TrapLogID);
                        if (view3 != null)//释放拓扑上告警
                        {
                            view3.TreatedTrap(row);
                        }

                        if (viewDevGrpModel != null)
                        {
                            WiseCommand AuxCmd4devstatechange = new WiseCommand(row, CMDType.管理员处理告警);
                            AuxCmd4devstatechange.isNeedVistDatabase = false;
                            viewDevGrpModel.EnqueueCmd(AuxCmd4devstatechange);
                        }
                    }

                    // invalidRows is kept in treatment order, so when more than MAX_TRAPNUMBER are
                    // held the one at index 0 is the oldest treated alarm and is dropped from both
                    // the list and its table.
                    lock (this.invalidRowsLocker)
                    {
                        this.invalidRows.Add(row);
                        this.invalidRowsTable.Add(row.TrapLogID, row);

                        //*******************************************
                        //这里是按照时间顺序进行的
                        if (this.invalidRowsTable.Count > MAX_TRAPNUMBER)
                        {
                            NlogType.dranorixTrapLogTableRow row2 = this.invalidRows[0];
                            this.invalidRows.Remove(row2);
                            this.invalidRowsTable.Remove(row2.TrapLogID);
                        }

                        //*******************************************
                        row.isTreated = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");      //更新状态为时间
                        // These updates happen after the row has left allRows, so the treatment
                        // text and time are set by the time view3 receives it as an invalid trap.
                        row.TrapTreatMent = content;          //更改为处理方式
                        if (this.view3 != null)
                        {
                            view3.appendOneInvalidTrap(row);
                        }
                    }
                    // Leaving the loop here is what keeps the enumeration valid after Remove.
                    break;
                }
            }
            }
        }

        /// <summary>
        /// Treats each ID in turn; each ID is handled on its own, so a database failure for one ID
        /// does not stop the others.
        /// </summary>
        public void editTreatMentss(Queue<int> trapIDss, String content)
        {
            foreach (int ID in trapIDss)
            {
                this.editTreatMent(ID, content);
            }
        }

        /// <summary>
        /// 设备删除后，清空此设备所有的告警
        /// </summary>
        /// <param name="addr"></param>
        public void editTreatMentByAddr(string addr)
        {
            // IDs are gathered first and treated afterwards, because editTreatMent removes rows
            // from allRows and cannot run inside this enumeration.
            Queue<int> idss = new Queue<int>();
            foreach (NlogType.dranorixTrapLogTableRow row in this.allRows)
            {
                if (row.TrapDevAddress.Equals(addr))
                {
                    idss.Enqueue(row.TrapLogID);
                }               
            }
            this.editTreatMentss(idss, ClsLanguageExmp.commonGet("设备被删除后清空"));
        }

        /// <summary>
        /// 得到当前日志目录
        /// </summary>
        /// <returns></returns>
        public String getPath()
        {
            // Always returns an empty string.
            return String.Empty;
        }

        /// <summary>
        /// 清楚内存中的告警和注销窗口上的告警
        /// </summary>
        public void clearAllTrapLogRows()
        {
            // Clears only memory and the fTrapLogRt view: the database rows and invalidRows are
            // untouched, and fTrapLogRt must be set, since it is called without a null check.
            lock (this.allrowsLocker)
            {
                allRows.Clear();
                this.allRows_HI_Numbe = 0;
                this.allRows_HIHI_Numbe = 0;
                allRowsTable.Clear();
                this.fTrapLogRt.deleteAllItems();
            }
            
            // Silences the alarm sound once no open alarm is kept in memory.
            alarmLog.AalarmSounder.StopAlarmSound();
        }


        #region fTrapLog中的函数
        public void showFTrapLogRt()
        {
        }

        public void showFTrapLogRt(int rowID)
        {
        }
        #endregion

        #region 初始化时
        public void setallRows(List<NlogType.dranorixTrapLogTableRow> pallRows)
        {
            lock (this.allrowsLocker)
            {
                // Takes over the caller's list itself rather than copying it, recounts level 2
                // against all other levels, and adds each row to allRowsTable without clearing it
                // first, so the IDs must not already be in the table.
                this.allRows = pallRows;
                this.allRows_HIHI_Numbe = 0;
                this.allRows_HI_Numbe = 0;
                foreach (NlogType.dranorixTrapLogTableRow tmp in this.allRows)
                {
                    if (tmp.level == 2) this.allRows_HIHI_Numbe++;
                    else this.allRows_HI_Numbe++;
                    allRowsTable.Add(tmp.TrapLogID, tmp);
                }
            } 
        }

        public Object getallrowsLocker()
        {
            return this.allrowsLocker;
        }

        /// <summary>
        /// Returns the live list; callers have to hold the object from getallrowsLocker while
        /// enumerating it.
        /// </summary>
        public List<NlogType.dranorixTrapLogTableRow> getallrows()
        {
            return this.allRows;
        }
        #endregion

        #region 命令

        /// <summary>
        /// Commands waiting for the worker; every access that changes it locks the queue object
        /// itself.
        /// </summary>
        public Queue<WiseCommand> allMeeages = null;
        public void EnqueueCmd(object cmdObject)
        {
            WiseCommand aCmd = (WiseCommand)cmdObject;
            // When more than 1000 commands are pending, new automatic alarm inserts are dropped,
            // and every other command type is still queued; the count is read before the lock, so
            // the limit is approximate under concurrent producers.
            if (allMeeages.Count > 1000 && aCmd.mCmdType == CMDType.自动产生告警插入数据库序列)
            {
                return; //---丢弃
            }

            // Producers only hold the lock long enough to enqueue; the worker drains the queue in
            // one step.
            lock (allMeeages)
            {
                allMeeages.Enqueue(aCmd);
            }
            
        }

        Thread ptd = null;

        private int timespan1 = 0;

        /// <summary>
        /// Runs forever on the thread started by the constructor; each pass drains the shared
        /// queue, handles each command, then sleeps 2 seconds. A failing command is logged and the
        /// loop continues with the next one.
        /// </summary>
        public void CurrentAlarmModelCommandPrccss()
        {
            logger.Info("start CurrentAlarmModelCommandPrccss");
            Queue<WiseCommand> newMsgs = new Queue<WiseCommand>();
            while (true)
            {
                
                // The local queue is reused on each pass; moving all messages into it releases the
                // shared lock before any slow database or view work starts.
                newMsgs.Clear();

                lock (allMeeages)
                {
                    while (allMeeages.Count > 0)//--拔走所有的消息
                    {
                        newMsgs.Enqueue(allMeeages.Dequeue());
                    }
                }

                //逐个处理队列中的内容
                while (newMsgs.Count > 0)
                {
                    // Each command waits 100 ms, so a drained batch of 50 commands takes at least
                    // 5 seconds before the 2-second pass delay.
                    Thread.Sleep(100);
                    WiseCommand aCmd = newMsgs.Dequeue();
                    
                    try
                    {
                        switch (aCmd.mCmdType)
                        {
                            case CMDType.主窗口用FTrapLog:
                                {
                                    // A device command: every open alarm at the device's network
                                    // address is retired, then the same command is passed on to
                                    // the device group model.
                                    WiseviewDatabase.DevOpCmd devOpCmd = (WiseviewDatabase.DevOpCmd)aCmd;
                                    editTreatMentByAddr(devOpCmd.mDeviceTableRow.NetAddress);
                                    if (viewDevGrpModel != null)
                                    {
                                        viewDevGrpModel.EnqueueCmd(devOpCmd);
                                    }

                                }
                                break;
                            case CMDType.主窗口用FOpLog:
                                {
                                    WiseviewDatabase.OpLogCmd opLogCmd = (WiseviewDatabase.OpLogCmd)aCmd;
                                    // Operation log entries are inserted into the database, and
                                    // the returned ID is set on the row before view3 shows it.
                                    NlogType.dranorixOperLogTableRow operLogrow = new NlogType.dranorixOperLogTableRow((int)opLogCmd.mUserRow.OperLogType, opLogCmd.mUserRow.OperLogType, opLogCmd.mUserRow.OperLogContent, System.DateTime.Now, opLogCmd.mUserRow.OperLogUser);
                                    operLogrow.OperLogID = this.logEngine.operLogInsertRow(operLogrow);
                                    if (this.view3 != null)
                                    {
                                        this.view3.appendOneOperLog(operLogrow);
                                    }
                                }

                                break;

                            case CMDType.自动产生告警插入数据库序列:
                                {
                                    // Replays a queued row through insertTrapLog, keeping its slot
                                    // index; the queued row object itself is not stored,
                                    // insertTrapLog builds a new one.
                                    NlogType.dranorixTrapLogTableRow traplogrow = (NlogType.dranorixTrapLogTableRow)aCmd.Property1;
                                    //------插入数据库***************
                                    insertTrapLog(traplogrow.TrapLogType, traplogrow.TrapDevAddress, traplogrow.neName, traplogrow.content, traplogrow.TrapLogTime, traplogrow.parmName, traplogrow.paramValue, traplogrow.slotIndex);

                                    break;
                                }

                            case CMDType.自动产生的其他严重告警:
                                {
                                    // Same replay as the case above, but the slot index is always
                                    // 0.
                                    NlogType.dranorixTrapLogTableRow traplogrow = (NlogType.dranorixTrapLogTableRow)aCmd.Property1;
                                    insertTrapLog(traplogrow.TrapLogType, traplogrow.TrapDevAddress, traplogrow.neName, traplogrow.content, traplogrow.TrapLogTime, traplogrow.parmName, traplogrow.paramValue, 0);

                                    break;

                                }

                            case CMDType.管理员处理告警:
                                {
                                    // Batch treatment requested by an operator; each ID goes
                                    // through editTreatMent with the same text.
                                    TrapTreatCmd treatCmd = (TrapTreatCmd)aCmd;
                                    //-----处理内存中的修改
                                    editTreatMentss(treatCmd.TrapIDlist, treatCmd.content);

                                    break;
                                }

                            case CMDType.查询数据库中的告警告警:
                                {
                                    WiseviewDatabase.TrapInDataBaseCmd inDataBaseCmd = (WiseviewDatabase.TrapInDataBaseCmd)aCmd;
                                    // The database query runs on the worker thread; the result
                                    // rides back in Property1, and if view3 is null the result is
                                    // not delivered.
                                    List<NlogType.dranorixTrapLogTableRow> table1 = this.logEngine.getTrapRowsWithTime(inDataBaseCmd.beginTime, inDataBaseCmd.endTime, inDataBaseCmd.ip, inDataBaseCmd.level, inDataBaseCmd.type222, inDataBaseCmd.status, inDataBaseCmd.neName);

                                    inDataBaseCmd.Property1 = table1;   //存放当前表格
                                    if (this.view3 != null)
                                    {
                                        this.view3.EnqueueCmd(inDataBaseCmd);
                                    }

                                    break;
                                }

                            #region 撤销
                            case CMDType.更新当前告警全部为默认已处理状态:
                                {
                                    WiseviewDatabase.TrapUndoCmd trapUndoCmd = (WiseviewDatabase.TrapUndoCmd)aCmd;
                                    // Hands view3 the live allRows list, not a copy, with the
                                    // non-HIHI count boxed in Property1 and the HIHI count in
                                    // Property2.
                                    trapUndoCmd.TrapUndoInfor = this.allRows;
                                    trapUndoCmd.Property1=(Object)this.allRows_HI_Numbe;
                                    trapUndoCmd.Property2 = (Object)this.allRows_HIHI_Numbe;

                                    if (this.view3 != null)
                                    {
                                        this.view3.EnqueueCmd(trapUndoCmd);
                                    }

                                    break;
                                }

                            #endregion   
                                   
                            //------sms
                            case CMDType.smsSelfCmdINSendQueue:
                                // SMS self commands are accepted and ignored here.
                                break;
                            default:
                                break;
                        }
                    }
                    catch (NetCotactException ex1)
                    {
                        // Contact errors and all other exceptions are logged the same way; both
                        // keep the worker alive.
                        logger.Warn(ex1);
                    }

                    catch (Exception ex)
                    {
                        logger.Warn(ex);
                    }
                }

                // timespan1 is checked before it is incremented, so SMSsendLogic first runs on
                // pass 22 and then every 21 passes, about every 42 seconds plus the per-command
                // delays.
                if (timespan1 > this.wavetimes)
                {
                    timespan1 = 0;
                    SMSsendLogic();
                }

                timespan1++;
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// 按短信延迟时间汇总当前告警并发送短信
        /// </summary>
        private void SMSsendLogic()
        {
            // Runs only on the worker thread, which is why the scratch lists need no lock of their
            // own; the scan itself holds allrowsLocker so the list cannot change underneath it.
            Console.WriteLine("SMSsendLogic ONE TIME ****");
            paramAlarmList.Clear();
            offLinedevlist.Clear();
            markAnI.Clear();
            lock (this.allrowsLocker)
            {
                DateTime now = DateTime.Now; //如果7分钟那么是7分钟
                try
                {
                    foreach (NlogType.dranorixTrapLogTableRow row in this.allRows)
                    {
                        // A row is considered by SMS logic once; after it qualifies it is flagged
                        // and skipped in every later pass.
                        if (row.isPassSMSsendLogic) continue;
                        TimeSpan span = now - row.TrapLogTime;
                       
                        // Example: with smsMsgDelayTime 420, an alarm raised at 10:00:00 qualifies
                        // in the first pass at or after 10:07:00.
                        if (span.TotalSeconds >= smtpEngine.smsMsgDelayTime)
                        {//--达到了需要发送的时间
                            if (row.TrapLogType == TrapLogTypes.TestOffline)
                            {//--离线告警
                                offLinedevlist.Add(row);
                            }
                            else
                            {//--参数类
                                // Offline alarms are all collected, but parameter alarms are
                                // collected once per address, and later qualifying alarms for that
                                // address are still flagged below, so they are never texted
                                // separately.
                                if (!markAnI.ContainsKey(row.TrapDevAddress))
                                {//---没有标记过
                                    paramAlarmList.Add(row);
                                    markAnI.Add(row.TrapDevAddress, row);
                                }
                            }
                            // Flagging happens for every qualifying row, including ones left out
                            // by the per-address check.
                            row.isPassSMSsendLogic = true;
                        }
                    }

                    #region 发送相应的短信
                    #region line---发送离线短信
                    // Example: seven qualifying offline alarms give one summary message with the
                    // count 7, while five give five separate messages.
                    if (offLinedevlist.Count > StormNum)
                    {
                        WiseCommand cmd2 = new WiseCommand("设备批量下线 总条数：" + offLinedevlist.Count.ToString(), CMDType.自动产生告警插入数据库序列);
                        cmd2.Property2 = string.Empty;

                        this.smtpEngine.EnqueueSMSCmd(cmd2);
                    }
                    else
                    {
                        foreach (NlogType.dranorixTrapLogTableRow row in offLinedevlist)
                        {
                            WiseCommand cmd3 = new WiseCommand(row.neName + " " + row.TrapDevAddress + " " + row.content, CMDType.自动产生告警插入数据库序列);
                            // Per-alarm SMS commands carry the address joined to the parameter
                            // name in Property2, while the summary sets it to an empty string.
                            cmd3.Property2 = row.TrapDevAddress + row.parmName;
                            this.smtpEngine.EnqueueSMSCmd(cmd3);
                        }
                    }
                    #endregion

                    #region param--发送参数短信
                    // Parameter alarms use the same storm threshold as offline ones, but the count
                    // here is of addresses, since each address added at most one row.
                    if (paramAlarmList.Count > StormNum)
                    {
                        WiseCommand cmd2 = new WiseCommand("参数批量告警 总条数：" + paramAlarmList.Count.ToString(), CMDType.自动产生告警插入数据库序列);
                        cmd2.Property2 = string.Empty;

                        this.smtpEngine.EnqueueSMSCmd(cmd2);
                    }
                    else
                    {
                        foreach (NlogType.dranorixTrapLogTableRow row in paramAlarmList)
                        {
                            WiseCommand cmd3 = new WiseCommand(row.neName + " " + row.TrapDevAddress + " " + row.content, CMDType.自动产生告警插入数据库序列);
                            cmd3.Property2 = row.TrapDevAddress + row.parmName;
                            this.smtpEngine.EnqueueSMSCmd(cmd3);
                        }
                    }
                    #endregion
                    #endregion
                }
                catch (Exception ex)
                {
                    logger.Info("CurrentAlarmModelCommandPrccss" + ex);
                }
                
            }
        }
      #endregion


        #region 0914
        /// <summary>
        /// 全局一个告警设备，同一个设备要保证告警一样
        /// </summary>
        public static int MAX_TRAPNUMBER = 500;


        //-------当前的trap列表
        public List<NlogType.dranorixTrapLogTableRow> allRows = null;  //这个应该私有，外部存取可以加上互斥信号量
        /// <summary>
        /// Maps TrapLogID to the open row; kept in step with allRows under allrowsLocker.
        /// </summary>
        public Hashtable allRowsTable = null;
        //----点击非处理状态看到的处理过的告警
        public Object invalidRowsLocker = null;
        /// <summary>
        /// Treated alarms kept for the view of handled alarms, oldest first, capped at
        /// MAX_TRAPNUMBER; invalidRowsTable maps their IDs to the same rows.
        /// </summary>
        public List<NlogType.dranorixTrapLogTableRow> invalidRows = null;  //这个应该私有，外部存取可以加上互斥信号量
        public Hashtable invalidRowsTable = null;

        //---分类统计
        private int allRows_HIHI_Numbe = 0;
        /// <summary>
        /// allRows_HIHI_Numbe counts open level-2 alarms and allRows_HI_Numbe counts all others;
        /// every add to or remove from allRows adjusts them by the row's level.
        /// </summary>
        private int allRows_HI_Numbe   = 0;
        #endregion





        //-----------------private instance

        #region all trap Rows----------------takecare
        public Object allrowsLocker = null; //得到列表的时候加锁
        #endregion
    }
}
