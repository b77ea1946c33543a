/*
 * Keeps an Access log database, with an operation log table and a trap log table, in memory as a
 * DataSet and writes changes back through OleDb adapters. The constructor opens the file and loads
 * both tables. If the operation table already holds 30000 rows or more, it copies the file into
 * the backup folder under today's date, replaces it with the file at the temp path and reloads.
 * Insert and edit methods change the cached tables under one lock and then push the change to the
 * file with command builders. Query methods filter the cached rows with DataTable.Select and the
 * static pass predicates, and the monthly backup methods dump a one-month slice of either table to
 * a dated text file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using JRO;
using quarania.solviza.common;
using quarania.solviza.BaseLog;
using static quarania.solviza.BaseLog.NlogType;
using log4net;

namespace logDataEngine
{
    /// <summary>
    ///数据库
    /// </summary>
    public class LogDatabaseEngine : IDisposable, ILogDatabaseEngine
    {
        /// <summary>
        /// Set to the instance only after construction finishes, so it stays at its previous value
        /// if the constructor throws.
        /// </summary>
        public static LogDatabaseEngine me;
        /// <summary>
        /// These paths are built from the startup folder when the class is first used. The setters
        /// below must run before an instance is built, because the constructor reads them at once.
        /// </summary>
        private static string logDatabaseFile = Application.StartupPath + "\\db\\WiseView_Log.mdb";
        private static string tmpDatabaseFile = Application.StartupPath + "\\tempMdb\\WiseView_Log.mdb";
        /// <summary>
        /// Ends with a backslash because the constructor appends the backup file name directly. The
        /// text-file dumps add a further "\\" of their own.
        /// </summary>
        private static string backupDatabaseFile = Application.StartupPath + "\\DBbackup\\";
        /// <summary>
        /// The data source path is appended at each use, both when opening the connection and when
        /// compacting.
        /// </summary>
        private static string logConnectingString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD; Data Source=";
        public static string wlogDatabaseFile { set { logDatabaseFile = value; } }
        public static string wtmpDatabaseFile { set { tmpDatabaseFile = value; } }
        public static string wbackupDatabaseFile { get { return backupDatabaseFile; } set { backupDatabaseFile = value; } }

        /// <summary>
        /// The single lock that guards logDataModel and both adapters. Loading, refreshing,
        /// inserting, editing, querying and monthly backups all take it.
        /// </summary>
        private object datasetLocker;
        /// <summary>
        /// Row count of the operation table at which the constructor rolls the database file over.
        /// </summary>
        private readonly int MAXlogNumber = 30000;
        private Boolean IsDisposed;
        ILog logger = LogManager.GetLogger(typeof(LogDatabaseEngine));
        private OleDbConnection log_Connection;
        /// <summary>
        /// Kept between calls so that command builders can derive insert and update commands from
        /// each adapter's select command when Update runs.
        /// </summary>
        private OleDbDataAdapter operAdapter, trapAdapter;
        /// <summary>
        /// Tables[0] is OperLogTable and Tables[1] is TrapLogTable. The field is set to null when a
        /// load fails, and reflashLogTb treats null as the signal to load again.
        /// </summary>
        private DataSet logDataModel;

        /// <summary>
        /// 构造函数，根据数据库文件的大小，决定是否
        /// </summary>
        public LogDatabaseEngine()
        {
            logger.Info("construct LogDatabaseEngine");
            datasetLocker = new Object();
            initlogAccess(logDatabaseFile);
            initLogData();
            // Only the operation table decides the rollover; the trap table's size is not checked.
            int orgRecordNum = logDataModel.Tables[0].Rows.Count;
            if (orgRecordNum >= MAXlogNumber)
            {
                if (!Directory.Exists(backupDatabaseFile))
                {
                    Directory.CreateDirectory(backupDatabaseFile);
                }
                // The copy is named mdbBkup, then today's date as yyyy-MM-dd, then .mdb. Overwrite
                // is true, so a second rollover on the same day replaces that day's copy.
                File.Copy(logDatabaseFile, backupDatabaseFile + "mdbBkup" + DateTime.Now.Date.ToString("yyyy-MM-dd") + ".mdb", true);
                // The connection is closed before the delete because an open Jet connection holds
                // the file.
                log_Connection.Close();
                File.Delete(logDatabaseFile);
                // The file at the temp path becomes the new database, and File.Copy throws if it
                // does not exist.
                File.Copy(tmpDatabaseFile, logDatabaseFile, true);
                // Reopening and reloading makes the connection, the adapters and the
                // auto-increment seeds match the replacement file.
                initlogAccess(logDatabaseFile);
                initLogData();
            }
            me = this;
        }
        /// <summary>
        /// A second call returns at once. Only the connection is closed; the DataSet and the
        /// adapters are left as they are.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed == true) return;
            IsDisposed = true;
            if (log_Connection != null)
                log_Connection.Close();
        }

        private void initlogAccess(String logDatabaseFile)
        {
            // The attributes are compared with Normal exactly, so any other combination, such as
            // ReadOnly or Archive, is reset to Normal before Jet opens the file.
            if (File.GetAttributes(logDatabaseFile) != FileAttributes.Normal)
            {
                File.SetAttributes(logDatabaseFile, FileAttributes.Normal);
            }
            log_Connection = new OleDbConnection(logConnectingString + logDatabaseFile);
            log_Connection.Open();
        }

        private void initSqllogAccess()
        {
        }

        /**
         * 初始化日志数据：OperLogTable 与 TrapLogTable
         * */
        private void initLogData()
        {
            DataSet dataset;
            OleDbCommand selectCommand;
            String filter;
            int MAX;
            // The whole rebuild runs under the lock, so readers never see a half-filled DataSet.
            lock (datasetLocker)
            {
                dataset = new DataSet();
                operAdapter = new OleDbDataAdapter();
                trapAdapter = new OleDbDataAdapter();
                // The mappings send each adapter's default "Table" result into its named table, so
                // both Fill calls can share one DataSet.
                operAdapter.TableMappings.Add("Table", "OperLogTable");
                trapAdapter.TableMappings.Add("Table", "TrapLogTable");
                // The tables are added in advance, so index 0 and index 1 stay fixed whatever the
                // fill order.
                dataset.Tables.Add("OperLogTable");//[0]
                dataset.Tables.Add("TrapLogTable");//[1]
                try
                {
                    selectCommand = new OleDbCommand("SELECT OperLogTable.*"
                                 + "FROM OperLogTable;", log_Connection);
                    operAdapter.SelectCommand = selectCommand;
                    operAdapter.Fill(dataset);
                    selectCommand = new OleDbCommand("SELECT TrapLogTable.*"
                             + "FROM TrapLogTable;", log_Connection);
                    trapAdapter.SelectCommand = selectCommand;
                    trapAdapter.Fill(dataset);
                    logDataModel = dataset;
                    filter = "";
                    // A primary key on the ID is needed for Rows.Find in trapLogEditRow and lets
                    // the command builder generate update commands.
                    logDataModel.Tables[1].PrimaryKey = new DataColumn[] { logDataModel.Tables[1].Columns["TrapLogID"] };
                    // Column 0 is taken to be the ID column. AutoIncrement gives a new row a local
                    // ID before Update runs.
                    logDataModel.Tables[1].Columns[0].AutoIncrement = true;
                    //对列表的值作一些预处理
                    logDataModel.Tables[0].PrimaryKey = new DataColumn[] { logDataModel.Tables[0].Columns["OperLogID"] };
                    logDataModel.Tables[0].Columns[0].AutoIncrement = true;
                    if (logDataModel.Tables[0].Rows.Count == 0)
                    {
                        logDataModel.Tables[0].Columns[0].AutoIncrementSeed = 1;
                    }
                    else
                    {
                        // The seed becomes the current maximum plus one, so locally generated IDs
                        // continue past the loaded rows. For example, a maximum OperLogID of 41
                        // makes the next new row 42. The cast needs the column to be Int32.
                        MAX = (int)logDataModel.Tables[0].Compute("max(OperLogID)", filter);
                        logDataModel.Tables[0].Columns[0].AutoIncrementSeed = MAX + 1;
                    }
                    if (logDataModel.Tables[1].Rows.Count == 0)
                    {
                        logDataModel.Tables[1].Columns[0].AutoIncrementSeed = 1;
                    }
                    else
                    {
                        MAX = (int)logDataModel.Tables[1].Compute("max(TrapLogID)", filter);
                        logDataModel.Tables[1].Columns[0].AutoIncrementSeed = MAX + 1;
                    }
                }
                catch (Exception ee)
                {
                    // Null marks the failed load, so the next getLogDataSet or reflashLogTb call
                    // runs initLogData again.
                    logDataModel = null;
                    LogManager.GetLogger("prgLog").Info(ee + ee.Message);
                    // The caught exception is only logged; callers receive a new exception with a
                    // fixed message.
                    throw new Exception("初始化日志数据失败");
                }
            }
        }
        /// <summary>
        /// Reloads both tables from the file on every call and then returns the shared DataSet
        /// itself. Callers therefore read it without the lock and see later changes to it.
        /// </summary>
        public DataSet getLogDataSet()
        {
            reflashLogTb();
            return logDataModel;
        }
        /// <summary>
        /// Creating the builder attaches it to operAdapter, so Update can generate the insert and
        /// update commands. Any failure is logged and swallowed. The method takes no lock itself;
        /// operLogInsertRow calls it while holding the lock.
        /// </summary>
        public void persisOperLog()
        {
            OleDbCommandBuilder builder = new OleDbCommandBuilder(operAdapter);
            try
            {
                operAdapter.Update(logDataModel, "OperLogTable");            
            }
            catch (Exception ee)
            {
                LogManager.GetLogger("prgLog").Info(ee + ee.Message);
            }
        }
        /**
         * 更新数据库中的Log信息
         * */
        public void reflashLogTb()
        {
            // When there is no cached DataSet, whether on first use or after a failed load, a full
            // initLogData replaces the refresh.
            if (logDataModel == null)
            {
                initLogData();
                return;
            }
            OleDbCommand selectCommand;
            lock (datasetLocker)
            {
                // Clear removes the rows but keeps the schema, keys and auto-increment settings.
                // The seeds are not recomputed here, so they keep the values set by the last
                // initLogData.
                logDataModel.Clear();
                try
                {
                    selectCommand = new OleDbCommand("SELECT OperLogTable.*"
                                 + "FROM OperLogTable;", log_Connection);
                    operAdapter.SelectCommand = selectCommand;
                    operAdapter.Fill(logDataModel);
                    selectCommand = new OleDbCommand("SELECT TrapLogTable.*"
                             + "FROM TrapLogTable;", log_Connection);
                    trapAdapter.SelectCommand = selectCommand;
                    trapAdapter.Fill(logDataModel);
                }
                catch (Exception ee)
                {
                    // The DataSet is dropped so that the next call runs a full initLogData, and
                    // then the exception is rethrown.
                    logDataModel = null;
                    throw ee;
                }
            }//lock
        }
        /// <summary>
        /// Wraps a freshly reloaded DataSet in a dsModel tagged as LogDatabaseTable.
        /// </summary>
        public dsModel logDt()
        {
            dsModel dt = new dsModel(dsModel.dsModelTypes.LogDatabaseTable, getLogDataSet());
            return dt;
        }
        /*压缩数据库部分*/
        private void compressDB()
        {
            // Compacts the database into the temp file and then copies the result over the
            // original. Any old temp file is deleted first because CompactDatabase needs a
            // destination that does not exist yet.
            JetEngineClass JRO = new JetEngineClass();
            //如果临时压缩文件存在，删除
            if (File.Exists(tmpDatabaseFile)) { File.Delete(tmpDatabaseFile); }
            //压缩日志数据库
            JRO.CompactDatabase(logConnectingString + logDatabaseFile, logConnectingString + tmpDatabaseFile);
            //用压缩后的文件替换原数据库文件
            File.Copy(tmpDatabaseFile, logDatabaseFile, true);
            File.Delete(tmpDatabaseFile);
        }
        /*添加一行到Trap表*/
        public int trapLogInsertRow(dranorixTrapLogTableRow row)
        {
            int index;
            DataRow newRow;
            int r;
            lock (datasetLocker)
            {
                // The index starts past 0 to skip the auto-increment ID. The following writes fill
                // columns 1 to 10 in this order: type number, type name, device address, NE name,
                // content, time, treatment, treated mark, parameter name, parameter value.
                // getTrapRowsWithTime reads the columns back in the same positions.
                index = 0;
                newRow = logDataModel.Tables[1].NewRow();
                index++;
                newRow[index++] = (int)row.TrapLogType;
                newRow[index++] = row.TrapLogType.ToString();
                newRow[index++] = row.TrapDevAddress;
                newRow[index++] = row.neName;
                newRow[index++] = row.content;
                newRow[index++] = row.TrapLogTime;
                newRow[index++] = row.TrapTreatMent;
                newRow[index++] = row.isTreated;
                newRow[index++] = row.parmName;
                newRow[index++] = row.paramValue;
                logDataModel.Tables[1].Rows.Add(newRow);
                OleDbCommandBuilder oleDbBuilder = new OleDbCommandBuilder(trapAdapter);
                // Update sends the pending insert. Exceptions are not caught here, so they leave
                // the new row in the cached table and propagate to the caller.
                trapAdapter.Update(logDataModel, "TrapLogTable");//没有对参数值作特殊处理
                // Returns whatever column 0 holds after Update, which starts as the locally seeded
                // auto-increment ID.
                r = (int)newRow[0];
            }
            return r;
        }
        public Boolean trapLogEditRow(int TrapLogID, string treatment)
        {
            DataRow findRow;
            int si;
            lock (datasetLocker)
            {
                // Find relies on the TrapLogID primary key set in initLogData.
                findRow = logDataModel.Tables[1].Rows.Find(TrapLogID);
                findRow["TrapTreatMent"] = treatment;
                // Writes the current time as text into the IsTreatMent column. A non-empty value
                // in that column is what passStatus counts as confirmed.
                findRow["IsTreatMent"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                try
                {
                    OleDbCommandBuilder oleDbBuilder = new OleDbCommandBuilder(trapAdapter);
                    // Update returns the number of rows it wrote. Zero is reported as a failure
                    // and logged as a warning.
                    si = trapAdapter.Update(logDataModel, "TrapLogTable");
                    if (si > 0) return true;
                    else
                    {
                        logger.Warn(" The number of rows affected is 0");
                        return false;
                    }
                }
                catch (Exception ee)
                {
                    logger.Warn(ee);
                    return false;
                }
            }
        }
        /// <summary>
        /// 从数据集中的Trap表中，获取指定时间段的日志
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        private DataRow[] getTrapRowsWithDayIteval(DateTime beginTime, DateTime endTime, String ip)
        {
            String filter;
            // An empty ip means no address filter. Otherwise single quotes in the ip are doubled
            // so that the Select expression stays valid.
            if (ip.Equals(String.Empty))
            {
                // The DateTime bounds are turned into text with the current culture's default
                // format, and the Select expression parses that text back. Both ends of the range
                // are exclusive.
                filter = "TrapLogTime < '" + endTime + " ' and TrapLogTime > '" + beginTime + "'";
            }
            else
                filter = "TrapLogTime < '" + endTime + " ' and TrapLogTime > '" + beginTime + "'"
                        + " AND TrapDevAddress='" + ip.Replace("'", "''") + "'";
            // Sorts newest first by ID.
            String sort = "TrapLogID DESC";
            DataRow[] foundRows = logDataModel.Tables[1].Select(filter, sort);
            return foundRows;
        }

        /// <summary>
        /// Returns trap rows strictly between the two times, optionally for one device address,
        /// keeping only rows whose level matches. A level of 99 keeps every level.
        /// </summary>
        public List<dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime, String ip, int level)
        {
            List<dranorixTrapLogTableRow> rows = new List<dranorixTrapLogTableRow>();
            DataRow[] foundRows;
            TrapLogTypes logType;
            dranorixTrapLogTableRow aRow;
            lock (datasetLocker)
            {
                foundRows = getTrapRowsWithDayIteval(beginTime, endTime, ip);
                foreach (DataRow dr in foundRows)
                {
                    // Column 1 holds the numeric type written by trapLogInsertRow. Column 2, the
                    // type name, is not read back.
                    logType = (TrapLogTypes)dr[1];//0 未知 /1 Trap  /3 IFE
                    // The casts throw if a column holds DBNull. The treatment and treated mark are
                    // set after construction from columns 7 and 8.
                    aRow = new dranorixTrapLogTableRow(logType, (String)dr[3], (string)dr[4], (string)dr[5], (DateTime)dr[6], (string)dr[9], (string)dr[10]);
                    aRow.TrapLogID = (int)dr[0];
                    aRow.TrapTreatMent = (string)dr[7];
                    aRow.isTreated = (string)dr[8];
                    if (passLevel(level, aRow))
                    {
                        rows.Add(aRow);
                    }
                }
            }
            return rows;
        }
        /// <summary>
        /// Adds filters to the level filter. Type 0 keeps all rows, 1 keeps non-IFE rows and 2
        /// keeps IFE rows. Status uses 0 for all, 1 for confirmed and 2 for unconfirmed. NEname
        /// keeps rows whose NE name contains it.
        /// </summary>
        public List<dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime, String ip, int level, int type, int status, string NEname)
        {
            List<dranorixTrapLogTableRow> rows = new List<dranorixTrapLogTableRow>();
            DataRow[] foundRows;
            TrapLogTypes logType;
            dranorixTrapLogTableRow aRow;
            lock (datasetLocker)
            {
                foundRows = getTrapRowsWithDayIteval(beginTime, endTime, ip);
                foreach (DataRow dr in foundRows)
                {
                    logType = (TrapLogTypes)dr[1];//0 未知 /1 Trap  /3 IFE
                    aRow = new dranorixTrapLogTableRow(logType, (String)dr[3], (string)dr[4], (string)dr[5], (DateTime)dr[6], (string)dr[9], (string)dr[10]);
                    aRow.TrapLogID = (int)dr[0];
                    aRow.TrapTreatMent = (string)dr[7];
                    aRow.isTreated = (string)dr[8];
                    if (passLevel(level, aRow) & passType(type, aRow) && passStatus(status, aRow) && passNename(NEname, aRow))
                    {
                        rows.Add(aRow);
                    }
                }
            }
            return rows;
        }
        /// <summary>
        /// 获取最近100个记录中未确认的记录
        /// </summary>
        /// <returns></returns>
        public List<dranorixTrapLogTableRow> getLastRows(int num)
        {
            List<dranorixTrapLogTableRow> rows = new List<dranorixTrapLogTableRow>();
            String filter;
            String sort = "TrapLogID DESC";
            if (logDataModel.Tables[1].Rows.Count > 0)
            {
                lock (datasetLocker)
                {
                    int maxTrapLogID = (int)logDataModel.Tables[1].Compute("Max(TrapLogID)", null);
                    // The IDs are written as quoted text, and the Select expression converts them
                    // back to numbers for the comparison.
                    filter = "TrapLogID <= '" + maxTrapLogID + " ' and TrapLogID > '" + (maxTrapLogID - 100).ToString() + "'";
                    DataRow[] foundRows = logDataModel.Tables[1].Select(filter, sort);
                    TrapLogTypes logType;
                    dranorixTrapLogTableRow aRow;
                    foreach (DataRow dr in foundRows)
                    {
                        logType = (TrapLogTypes)dr[1];//0 未知 /1 Trap  /3 IFE
                        aRow = new dranorixTrapLogTableRow(logType, (String)dr[3], (string)dr[4], (string)dr[5], (DateTime)dr[6], (string)dr[9], (string)dr[10]);
                        aRow.TrapLogID = (int)dr[0];
                        aRow.TrapTreatMent = (string)dr[7];
                        aRow.isTreated = (string)dr[8];
                        if (passStatus(2, aRow))
                            rows.Add(aRow);
                    }
                }
            }
            return rows;
        }
        /// <summary>
        /// A level of 99 is the wildcard; any other level must equal the row's level exactly.
        /// </summary>
        public static bool passLevel(int level, dranorixTrapLogTableRow pRow)
        {
            if (level == 99) return true;
            if (level == pRow.level) return true;
            return false;
        }
        /// <summary>
        /// Type 0 keeps everything, 2 keeps only IFE rows and 1 keeps everything except IFE. Any
        /// other value keeps nothing.
        /// </summary>
        public static bool passType(int type, dranorixTrapLogTableRow pRow)
        {
            if (type == 0) return true;
            if (type == 2 && pRow.TrapLogType == TrapLogTypes.IFE) return true;
            if (type == 1 && pRow.TrapLogType != TrapLogTypes.IFE) return true;
            return false;
        }
        /// <summary>
        /// 0 所有
        /// 1 表示已经确认
        /// 2 表示未确认
        /// </summary>
        /// <param name="status"></param>
        /// <param name="pRow"></param>
        /// <returns></returns>
        public static bool passStatus(int status, dranorixTrapLogTableRow pRow)
        {
            // Any status other than 0, 1 or 2 rejects every row. A null isTreated throws.
            if (status == 0) return true;
            if (status == 1 && !pRow.isTreated.Equals(String.Empty)) return true;
            if (status == 2 && pRow.isTreated.Equals(String.Empty)) return true;
            return false;
        }
        public static bool passNename(string neName, dranorixTrapLogTableRow pRow)
        {
            // An empty name matches every row. Otherwise the match is a case-sensitive substring
            // search in the row's NE name.
            if (neName.Equals(String.Empty)) return true;
            if (pRow.neName.Contains(neName)) return true;
            return false;
        }
        /*添加一行到Log表*/
        public int operLogInsertRow(dranorixOperLogTableRow row)
        {
            // The index again skips ID column 0. Columns 1 to 5 receive level, type name, content,
            // time and user, which is the order getOperRowsWithTime parses back, including the
            // type name through Enum.Parse.
            int index;
            DataRow newRow;
            int result;
            lock (datasetLocker)
            {
                index = 0;
                newRow = logDataModel.Tables[0].NewRow();
                index++;
                newRow[index++] = row.OperLogTypeLevel;
                newRow[index++] = row.OperLogType.ToString();
                newRow[index++] = row.OperLogContent;
                newRow[index++] = row.OperLogTime;
                newRow[index++] = row.OperLogUser;
                logDataModel.Tables[0].Rows.Add(newRow);
                // The row is written inside the lock. Because persisOperLog swallows its errors, a
                // failed write still returns the locally assigned ID, and the row stays in memory.
                persisOperLog();
                result = (int)newRow[0];
            }
            return result;
        }
        /// <summary>
        /// Returns the live row collection of the operation table without taking the lock.
        /// </summary>
        public DataRowCollection getAlllogRows()
        {
            return logDataModel.Tables[0].Rows;
        }
        /*从数据集 获得时间段
         * */
        private DataRow[] getOperRowsWithDayIteval(DateTime beginTime, DateTime endTime)
        {
            // Both bounds are exclusive and are formatted with the current culture before Select
            // parses them.
            String filter = "OperLogTime < '" + endTime + " ' and OperLogTime > '" + beginTime + " '";
            String sort = "OperLogID DESC";
            DataRow[] foundRows = logDataModel.Tables[0].Select(filter, sort);
            return foundRows;
        }
        public List<dranorixOperLogTableRow> getOperRowsWithTime(DateTime beginTime, DateTime endTime)
        {
            List<dranorixOperLogTableRow> rows = new List<dranorixOperLogTableRow>();
            DataRow[] foundRows;
            dranorixOperLogTableRow aRow;
            lock (datasetLocker)
            {
                foundRows = getOperRowsWithDayIteval(beginTime, endTime);
                // Rows arrive newest first. A stored type name that is not an OperLogTypes member
                // makes Enum.Parse throw, which ends the whole call.
                foreach (DataRow dr in foundRows)
                {
                    //0 未知 /1紧急 2不重要 3重要
                    aRow = new dranorixOperLogTableRow((int)dr[1], (OperLogTypes)Enum.Parse(typeof(OperLogTypes), (string)dr[2]), (String)dr[3], (DateTime)dr[4], (string)dr[5]);
                    aRow.OperLogID = (int)dr[0];
                    rows.Add(aRow);
                }
            }
            return rows;
        }
        /*获得时间段*/
        public List<dranorixTrapLogTableRow> getParamsRowsWithTime(DateTime beginTime, DateTime endTime)
        {
            List<dranorixTrapLogTableRow> rows = new List<dranorixTrapLogTableRow>();
            return rows;
        }
        /// <summary>
        /// 月末工作 当前时间 减去一个月，取TrapLogTable表中这一个月的数据，写入备份目录下的文本文件中
        /// 一整月输在一起
        /// </summary>
        /// <param name="occurTime">截止时间 文件名为 yyyy-MM-ddAlarmLogList.txt</param>
        public void backupMonthTrapLog(DateTime occurTime)
        {
            // The window runs from one month before occurTime to occurTime, with hours, minutes
            // and seconds trimmed to midnight. For example, a call at 15:42:10 on day 20 gives a
            // range from 00:00:00 on day 20 of the previous month to 00:00:00 on day 20. AddMonths
            // clamps to the last day when the earlier month is shorter.
            DateTime beginTime = occurTime.AddMonths(-1);
            DateTime endTime = occurTime;
            if (beginTime.Hour != 0) beginTime = beginTime.AddHours(-beginTime.Hour);
            if (beginTime.Minute != 0) beginTime = beginTime.AddMinutes(-beginTime.Minute);
            if (beginTime.Second != 0) beginTime = beginTime.AddSeconds(-beginTime.Second);
            if (endTime.Hour != 0) endTime = endTime.AddHours(-endTime.Hour);
            if (endTime.Minute != 0) endTime = endTime.AddMinutes(-endTime.Minute);
            if (endTime.Second != 0) endTime = endTime.AddSeconds(-endTime.Second);
            DataRow[] foundRows;
            String filter;
            String sort;
            lock (datasetLocker)
            {
                filter = "TrapLogTime > '" + beginTime + " ' and TrapLogTime < '" + endTime + " '";
                sort = "TrapLogID DESC";
                foundRows = logDataModel.Tables[1].Select(filter, sort);
                // Selecting and writing both happen under the lock, so inserts wait until the file
                // is written.
                moveTrapLogTableToTextFile(backupDatabaseFile, foundRows, beginTime, endTime);
            }
        }
        /// <summary>
        /// Works the same way as backupMonthTrapLog, but on the operation table, and writes the
        /// EventLogList file.
        /// </summary>
        public void backupMonthOrapLog(DateTime occurTime)
        {
            DateTime beginTime = occurTime.AddMonths(-1);
            DateTime endTime = occurTime;
            if (beginTime.Hour != 0) beginTime = beginTime.AddHours(-beginTime.Hour);
            if (beginTime.Minute != 0) beginTime = beginTime.AddMinutes(-beginTime.Minute);
            if (beginTime.Second != 0) beginTime = beginTime.AddSeconds(-beginTime.Second);
            if (endTime.Hour != 0) endTime = endTime.AddHours(-endTime.Hour);
            if (endTime.Minute != 0) endTime = endTime.AddMinutes(-endTime.Minute);
            if (endTime.Second != 0) endTime = endTime.AddSeconds(-endTime.Second);
            DataRow[] foundRows;
            String filter;
            String sort;
            lock (datasetLocker)
            {
                filter = "OperLogTime > '" + beginTime + " ' and OperLogTime < '" + endTime + " '";
                sort = "OperLogID DESC";
                foundRows = logDataModel.Tables[0].Select(filter, sort);
                MoveOperLogTableToTextFile(backupDatabaseFile, foundRows, beginTime, endTime);
            }
        }
        /// <summary>
        /// 将数据转储到文件方法
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="foundRows"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        private void moveTrapLogTableToTextFile(string filepath, DataRow[] foundRows,
                                                    DateTime beginTime, DateTime endTime)
        {
            FileStream fs = null;
            StreamWriter wr = null;
            String split = ",";
            if (!Directory.Exists(filepath)) { Directory.CreateDirectory(filepath); }
            // The file name comes from today's date, not from occurTime. If that file already
            // exists the method returns without writing, which limits the dump to one per day.
            filepath = filepath + "\\" + DateTime.Now.Date.ToString("yyyy-MM-dd") + "AlarmLogList.txt";
            if (File.Exists(filepath)) { return; }
            try
            {
                // I/O errors are caught and only their Source is written to the console. The
                // finally block still flushes and closes whatever was opened.
                fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                wr = new StreamWriter(fs);
                wr.WriteLine("From  " + beginTime.ToString("yyyy-MM-dd HH:mm:ss")
                    + "  to  " + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                int i;
                foreach (DataRow dr in foundRows)
                {
                    i = 0;
                    // Each row takes two lines: its ID in brackets, then columns 1 to 6 joined by
                    // commas. For the trap table those are type number, type name, address, NE
                    // name, content and time; treatment and the later columns are not written.
                    wr.WriteLine('[' + dr[i++].ToString() + ']');
                    wr.WriteLine(dr[i++].ToString() + split + dr[i++].ToString() + split + dr[i++].ToString() + split +
                                    dr[i++].ToString() + split + dr[i++].ToString() + split + dr[i++].ToString());
                }
            }
            catch (Exception e) { Console.Write(e.Source); }
            finally
            {
                if (wr != null)
                {
                    wr.Flush();
                    wr.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        private void MoveOperLogTableToTextFile(string filepath, DataRow[] foundRows, 
                                                DateTime beginTime, DateTime endTime)
        {
            FileStream fs = null;
            StreamWriter wr = null;
            String split = ",";
            if (!Directory.Exists(filepath)) { Directory.CreateDirectory(filepath); }
            // Same layout as the trap dump, but named EventLogList.
            filepath = filepath + "\\" + DateTime.Now.Date.ToString("yyyy-MM-dd") + "EventLogList.txt";
            if (File.Exists(filepath)) { return; }
            try
            {
                fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                wr = new StreamWriter(fs);
                wr.WriteLine("From  " + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + 
                    "  to  " + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                int i;
                foreach (DataRow dr in foundRows)
                {
                    i = 0;
                    // For operation rows the second line holds level, type name, content, time and
                    // user.
                    wr.WriteLine('[' + dr[i++].ToString() + ']');
                    wr.WriteLine(dr[i++].ToString() + split + dr[i++].ToString() + split + dr[i++].ToString() + 
                                    split + dr[i++].ToString() + split + dr[i++].ToString());
                }
            }
            catch (Exception e) { Console.Write(e.Source); }
            finally
            {
                if (wr != null)
                {
                    wr.Flush();
                    wr.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
