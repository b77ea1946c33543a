/*
 * Stores and reads trap logs and operation logs in a local MySQL database through one static
 * connection shared by every instance. The constructor loads the user name and password from
 * hconfig.xml, and initlogAccess then builds the connection string and opens the connection. It
 * also tells an optional listener of the result. startConnMonitor runs freshConn on a timer to
 * detect a lost connection, and that path only closes the connection and reports it. The insert,
 * edit and query methods take datasetLocker and run parameterized commands on the shared
 * connection, reading result columns by position into row objects. They need initlogAccess to have
 * succeeded first, or conn is null or closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using log4net; // Import log4net classes.
using quarania.solviza.BaseLog;
using static quarania.solviza.BaseLog.NlogType;
using MySql.Data.MySqlClient;
using quarania.solviza.common;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace logDataEngine
{
    /// <summary>
    /// Dispose closes the static connection, so disposing any instance also closes the connection
    /// the others use.
    /// </summary>
    public class MysqlLogDatabaseEngine : System.IDisposable, ILogDatabaseEngine
    {
        /// <summary>
        /// Lets initlogAccess enqueue the "Server_isMYSQLConnectSUCD" command once per instance, on
        /// the first successful open while a listener is set; later reconnects only call
        /// notifyConStatus.
        /// </summary>
        private bool isFirstTimeSucedCnt = true;

        //for log4
        ILog logger = LogManager.GetLogger(typeof(MysqlLogDatabaseEngine));

        /// <summary>
        /// Points at the most recently constructed instance, since each constructor overwrites it.
        /// </summary>
        public static MysqlLogDatabaseEngine me;

        /// <summary>
        /// Static, so initlogAccess on any instance replaces the connection that every instance's
        /// queries then use.
        /// </summary>
        public static MySqlConnection conn;

        /// <summary>
        /// Static lock that keeps the timer thread's ping in freshConn and callers' commands from
        /// using conn at the same time.
        /// </summary>
        public static object datasetLocker = new object();//用于操做datset的锁，polling的过程中需要lock这个资源
        /// <summary>
        /// System.Timers.Timer raises Elapsed on thread-pool threads, so freshConn can run
        /// concurrently with caller threads.
        /// </summary>
        private System.Timers.Timer aTimer ;
        /// <summary>
        /// Set true by a successful open in initlogAccess and false by a failed open or failed
        /// ping; a successful ping leaves it unchanged.
        /// </summary>
        public bool isMYSQLConnectSUCD;
        /// <summary>
        /// Optional listener; while it is null, no status is reported and the first-connect command
        /// is not enqueued.
        /// </summary>
        public IConisConect iConisConect1;

        /// <summary>
        /// Makes a second Dispose call return without closing anything again.
        /// </summary>
        bool IsDisposed;

        private MySqlDataAdapter operAdapter = null;
        private MySqlDataAdapter trapAdapter = null;

        private DataSet logDataModel;

        /// <summary>
        /// Must be set whenever iConisConect1 is set, because the first successful open calls
        /// EnqueueCmd on it unguarded.
        /// </summary>
        public IEnqueueCmd devGrpModelCPR{get;set;}

        //构造函数
        public MysqlLogDatabaseEngine()
        {
            logger.Info("construct MysqlLogDatabaseEngine");
            // Credentials have to be loaded before initlogAccess builds the connection string from
            // MysqlConnectInfor.
            initConfigData();
            me = this;
        }
        
        /// <summary>
        /// 在这里释放掉所有的非托管资源
        /// </summary>
        public void Dispose()
        {
            // Marks disposal before closing, so a repeated call returns at once.
            if (IsDisposed) return;
            IsDisposed = true;
            if (conn != null)
            {
                conn.Close();	//conn
            }
        }

        /// <summary>
        /// Reads hconfig.xml from the application's startup folder and takes settings by child
        /// position under the msgConectConfig root: index 4 must parse as an integer or Int32.Parse
        /// throws, index 6 is the user ID and index 7 the password.
        /// </summary>
        public void initConfigData()
        {
            //1. log engine config.
            string configFilePath = Application.StartupPath + "\\hconfig.xml";
            XmlDocument myXml = new XmlDocument();
            myXml.Load(configFilePath);
            // ChildNodes counts comment nodes as well as elements, so a comment inside
            // msgConectConfig shifts every positional index used below.
            XmlNodeList cl = myXml.SelectSingleNode("msgConectConfig").ChildNodes;
            int increaseID = Int32.Parse(cl[4].InnerText);

            MysqlConnectInfor.userID = cl[6].InnerText;
            MysqlConnectInfor.passwd = cl[7].InnerText;
        }
        
        /// <summary>
        /// 初始化连接
        /// </summary>
        public bool initlogAccess()
        {
            //创建连接 
            string databaseInfor = "database=hfctraplogs;"
                                    +"Password="+MysqlConnectInfor.passwd
                                    +";User ID="+MysqlConnectInfor.userID
                                    +";server=localhost;"
                                    + "Charset=utf8";

            // Targets the hfctraplogs database on localhost with the current MysqlConnectInfor
            // credentials; only MySqlException is caught, so other failures propagate to the
            // caller.
            try
            {
                // Calling this again to reconnect first closes the old connection, then replaces
                // it with a new object.
                if (conn != null)
                {
                    conn.Close();
                }
                conn = new MySqlConnection(databaseInfor);

                // A failed Open throws MySqlException, which skips the notification and leaves the
                // flag false.
                conn.Open();
                isMYSQLConnectSUCD = true;
                if (iConisConect1 != null)
                {
                    // On the first success the command is enqueued before the listener is told;
                    // later successes only notify.
                    if (isFirstTimeSucedCnt)
                    {
                        WiseCommand wcmd = new WiseCommand();
                        wcmd.orderName = "Server_isMYSQLConnectSUCD";
                        devGrpModelCPR.EnqueueCmd(wcmd);
                        isFirstTimeSucedCnt = false;
                    }
                    // Sent on every successful open while a listener is set.
                    iConisConect1.notifyConStatus(isMYSQLConnectSUCD);
                }
                
            }
            catch (MySqlException)
            {
                // A failed open is not reported to the listener here; only the return value
                // carries it.
                isMYSQLConnectSUCD = false;
            }

            return isMYSQLConnectSUCD;
        }

        //保持一个和数据库的永久通道
        bool freshConn()
        {
            // Runs a cheap count query as a liveness probe, under the lock so it cannot interleave
            // with a caller's reader on the same connection.
            lock (datasetLocker)
            {
                try
                {
                    string sql = "SELECT count( * ) FROM information_schema.tables WHERE TABLE_SCHEMA = 'hfctraplogs'";
                    MySqlCommand comd4 = new MySqlCommand(sql, conn);
                    // The count is discarded; only whether the command throws matters.
                    comd4.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // The connection is closed but not reopened, so every later tick fails and
                    // notifies false again until initlogAccess is called.
                    conn.Close();
                    isMYSQLConnectSUCD = false;
                    if (iConisConect1 != null)
                    {
                        iConisConect1.notifyConStatus(isMYSQLConnectSUCD);
                    }
                }
                // The timer handler ignores this return value.
                return isMYSQLConnectSUCD;
            }
        }
        /// <summary>
        /// pInterval is in milliseconds; AutoReset defaults to true, so freshConn repeats every
        /// interval, and each call starts another timer.
        /// </summary>
        public void startConnMonitor(int pInterval)
        {
            aTimer = new System.Timers.Timer(pInterval);
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            aTimer.Enabled = true;
            GC.KeepAlive(aTimer);
        }
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread each time the interval elapses.
            freshConn();
        }
        /// <summary>
        /// Hands back a new empty DataSet on every call, not a stored model.
        /// </summary>
        public DataSet getLogDataSet()
        {
            return new DataSet();
        }

        /// <summary>
        /// 把日志table中的数据持久化到表中
        /// </summary>
        public void persisTrapLog()
        {
            // A batch size of 1 sends each changed row as its own statement.
            trapAdapter.UpdateBatchSize = 1;
            // Attaching the builder lets the adapter derive insert, update and delete commands
            // from its select command when Update runs.
            MySqlCommandBuilder t = new MySqlCommandBuilder(trapAdapter);
            // (MySql.Data 8's builder returns no generated identifiers.)
            try
            {
                // Writes pending changes in the "TrapLogTable" table of logDataModel; any failure
                // is logged to the "prgLog" logger and is not rethrown.
                trapAdapter.Update(logDataModel, "TrapLogTable");
            }
            catch (Exception e)
            {
                LogManager.GetLogger("prgLog").Info(e + e.Message);
            }
        }

        public void persisOperLog()
        {
        }

        public dsModel logDt()
        {
            // Wraps a fresh empty DataSet with the undefined type.
            dsModel ds = new dsModel(dsModel.dsModelTypes.LOG_DATABASE_TYPE_UNDEF, this.getLogDataSet());
            return ds;
        }

        private void compressDB()
        {

        }
        #region 读取历史
        /*-------trap log-------*/

        /*---------log trap+oper-------*/
        public int trapLogInsertRow(dranorixTrapLogTableRow row)
        {
            // The leading null lets the auto-increment column assign the ID; the values are
            // positional, so their order must match the table's columns.
            lock (datasetLocker) { 
                string sql = "insert into traplogtable values (null,@trapLogTypeLevel"
                                               + ",@trapLogTypeName"
                                               + ",@trapDevAddress"
                                               + ",@neName"
                                               + ",@content"
                                               + ",@trapLogTime"
                                               + ",@trapTreatMent"
                                               + ",@isTreated"
                                               + ",@parmName"
                                               + ",@paramValue"
                                               + ")";
                // Runs in the same batch, so ExecuteScalar returns the ID generated by this
                // connection's insert.
                sql += ";select @@IDENTITY";

                MySqlCommand comd4 = new MySqlCommand(sql, conn);
                // The log type is stored twice, as its numeric value and as its enum name.
                comd4.Parameters.AddWithValue("@trapLogTypeLevel", (int)row.TrapLogType);
                comd4.Parameters.AddWithValue("@trapLogTypeName", row.TrapLogType.ToString());
                // Null strings are stored as empty strings rather than SQL NULL, so readers can
                // cast those columns straight to string.
                comd4.Parameters.AddWithValue("@trapDevAddress", row.TrapDevAddress ?? string.Empty);
                comd4.Parameters.AddWithValue("@neName", row.neName ?? string.Empty);
                comd4.Parameters.AddWithValue("@content", row.content ?? string.Empty);
                comd4.Parameters.AddWithValue("@trapLogTime", row.TrapLogTime);
                comd4.Parameters.AddWithValue("@trapTreatMent", row.TrapTreatMent ?? string.Empty);
                comd4.Parameters.AddWithValue("@isTreated", row.isTreated ?? string.Empty);
                comd4.Parameters.AddWithValue("@parmName", row.parmName ?? string.Empty);
                comd4.Parameters.AddWithValue("@paramValue", row.paramValue ?? string.Empty);
                // Going through text accepts whatever numeric type the driver returns, e.g. 42
                // becomes "42" and then 42; this method has no catch, so database errors reach the
                // caller.
                int rowRes = int.Parse(comd4.ExecuteScalar().ToString());
                return rowRes;
            }
             
        }
        
        /// <summary>
        /// Records a treatment for one log ID; IsTreatMent gets the current local time as
        /// yyyy-MM-dd HH:mm:ss text.
        /// </summary>
        public bool trapLogEditRow(int TrapLogID, string treatment)
        {
            lock (datasetLocker)
            {
                DateTime dt = DateTime.Now;
                string isTreated = dt.ToString("yyyy-MM-dd HH:mm:ss");

                String update = "UPDATE TrapLogTable SET TrapTreatMent=@treatment"
                    + ", IsTreatMent=@isTreated"
                    + " WHERE TrapLogID=@trapLogID";

                MySqlCommand cmd = new MySqlCommand(update, conn);
                cmd.Parameters.AddWithValue("@treatment", treatment ?? string.Empty);
                cmd.Parameters.AddWithValue("@isTreated", isTreated);
                cmd.Parameters.AddWithValue("@trapLogID", TrapLogID);

                try
                {
                    // True when at least one row is affected; zero rows or any exception is logged
                    // as a warning and returns false.
                    int numberOfRows = cmd.ExecuteNonQuery();
                    if (numberOfRows > 0)
                    {
                        return true;
                    }
                    else
                    {
                        logger.Warn(" The number of rows affected is 0");
                        return false;
                    }
                }
                catch (Exception e)
                {
                    logger.Warn(e);
                    return false;
                }

            }
        }
        
        /// <summary>
        /// Returns an empty list whatever num is.
        /// </summary>
        public List<dranorixTrapLogTableRow> getLastRows(int num)
        {
            List<dranorixTrapLogTableRow> eventListRows = new List<dranorixTrapLogTableRow>();
            return eventListRows;
        }
        

        /// <summary>
        /// get trapLogTable rows.
        /// </summary>
        public List<dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime, string ip, int typ) { 
            // Bounds are exclusive on both ends; an empty ip means no address filter, and a null
            // ip throws inside the try, so the result is an empty list.
            List<dranorixTrapLogTableRow> trLogRows = new List<dranorixTrapLogTableRow>();
            lock (datasetLocker) { 
            try
            {
                using (MySqlCommand comd = conn.CreateCommand())
                {
                    if (ip.Equals(string.Empty))
                    {
                        comd.CommandText = "SELECT TrapLogTable.*" 
                                         + "FROM TrapLogTable "
                                         + "WHERE TrapLogTime>@beginTime"
                                         + " AND TrapLogTime<@endTime;";
                    }
                    else
                    {
                        comd.CommandText = "SELECT TrapLogTable.*"
                                         + "FROM TrapLogTable "
                                         + "WHERE TrapLogTime>@beginTime"
                                         + " AND TrapLogTime<@endTime"
                                         + " AND TrapDevAddress=@ip;";
                        // The address parameter is only added when the query text uses it.
                        comd.Parameters.AddWithValue("@ip", ip);
                    }
                    comd.Parameters.AddWithValue("@beginTime", beginTime);
                    comd.Parameters.AddWithValue("@endTime", endTime);


                    using (MySqlDataReader rd = comd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            // Columns are read by position: 0 ID, 1 level cast to the enum, 3
                            // address, 4 NE name, 5 content, 6 time, 7 treatment, 8 treated mark,
                            // 9 and 10 parameter name and value; column 2, the type name, is not
                            // read.
                            TrapLogTypes typ1 = (TrapLogTypes)rd[1];
                            dranorixTrapLogTableRow row = new dranorixTrapLogTableRow(
                            (TrapLogTypes)rd[1], (string)rd[3], (string)rd[4], (string)rd[5], (System.DateTime)rd[6], (string)rd[9], (string)rd[10]);
                            row.TrapLogID = (int)rd[0];
                            row.TrapTreatMent = (string)rd[7];
                            row.isTreated = (string)rd[8];
                            // A NULL or differently typed column makes a cast throw, which stops
                            // the loop and returns the rows read so far.
                            trLogRows.Add(row);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures only reach the console, so callers cannot tell an error from an empty
                // range.
                string s = e.Message;
                Console.WriteLine("获取历史trap日志数据失败了！" + s);
            }
            }
            return trLogRows;
        }

        public bool clearTrapLogTable() { 
            try
            {
                // TRUNCATE removes every row and resets the auto-increment counter; any failure
                // returns false without logging.
                string sql = "truncate table TrapLogTable";
                MySqlCommand comd4 = new MySqlCommand(sql, conn);
                comd4.ExecuteNonQuery();
                return true;
            }
            catch (Exception){ }
            return false;
        }

        public bool newTrapLogTable()
        {
            try
            {
                // Copies the structure of TrapLogTable with no rows; returns false if
                // traplogtable2 already exists or the command fails.
                string sql = "create table traplogtable2 like TrapLogTable";
                MySqlCommand comd4 = new MySqlCommand(sql, conn);
                comd4.ExecuteNonQuery();
                return true;
            }
            catch (Exception) { }
            return false;
        }
        

        /*---------log oper-------*/
        public int operLogInsertRow(dranorixOperLogTableRow row)
        {
            lock (datasetLocker) { 
                // Same insert-then-@@IDENTITY pattern as trapLogInsertRow, with positional values:
                // level, type name, content, time, user.
                string sql = "insert into operlogtable values (null,@operLogTypeLevel"
                                               + ",@operLogTypeName"
                                               + ",@operLogContent"
                                               + ",@operLogTime"
                                               + ",@operLogUser"
                                               + ")";
                sql += ";select @@IDENTITY";
                MySqlCommand comd4 = new MySqlCommand(sql, conn);
                comd4.Parameters.AddWithValue("@operLogTypeLevel", row.OperLogTypeLevel);
                comd4.Parameters.AddWithValue("@operLogTypeName", row.OperLogType.ToString());
                comd4.Parameters.AddWithValue("@operLogContent", row.OperLogContent ?? string.Empty);
                comd4.Parameters.AddWithValue("@operLogTime", row.OperLogTime);
                comd4.Parameters.AddWithValue("@operLogUser", row.OperLogUser ?? string.Empty);
                // Only execution and parsing are guarded, so a failed insert returns -1 instead of
                // throwing.
                try
                {
                    //get the row id of the inserted row [suc]
                    int rowRes = int.Parse(comd4.ExecuteScalar().ToString());
                    return rowRes;
                }
                catch (Exception ex) {
                    string s = ex.Message;
                    Console.WriteLine("插入数据失败了！" + s);

                    return -1;
                }
                 
            }
        }
        
        public List<dranorixOperLogTableRow> getOperRowsWithTime(DateTime beginTime, DateTime endTime)
        {
            lock (datasetLocker)
            {
                List<dranorixOperLogTableRow> operLogRows = new List<dranorixOperLogTableRow>();
                try
                {
                    using (MySqlCommand comd = conn.CreateCommand())
                    {

                        // BETWEEN includes both bounds, unlike the strict comparisons in the trap
                        // queries.
                        comd.CommandText = "SELECT operLogTable.*"
                                         + "FROM operLogTable "
                                         + "WHERE operLogTime BETWEEN @beginTime"
                                         + " AND @endTime;";
                        comd.Parameters.AddWithValue("@beginTime", beginTime);
                        comd.Parameters.AddWithValue("@endTime", endTime);

                        using (MySqlDataReader rd = comd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                dranorixOperLogTableRow row = new dranorixOperLogTableRow(
                                    (int)rd[1], (OperLogTypes)Enum.Parse(typeof(OperLogTypes), (string)rd[2]), (string)rd[3], (System.DateTime)rd[4], (string)rd[5]);
                                row.OperLogID = (int)rd[0];
                                operLogRows.Add(row);
                            }
                        }
                    }
                }
                catch (Exception e) { 
                    string  str = e.Message;
                    Console.WriteLine("获取历史操作日志数据失败了！" + str);
                }
                return operLogRows;
            }
        }

        public List<dranorixTrapLogTableRow> getParamsRowsWithTime(DateTime beginTime, DateTime endTime)
        {

            // Returns an empty list whatever range is passed.
            List<dranorixTrapLogTableRow> trLogRows = new List<dranorixTrapLogTableRow>();
            
            return trLogRows;
        }
        #endregion

        //for history messages process
        public List<dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime, string ip, int level, int type, int status, string NEname){
            // Uses the same query as the four-argument overload, with the address filtered in SQL.
            List<dranorixTrapLogTableRow> trLogRows = new List<dranorixTrapLogTableRow>();
            lock (datasetLocker)
            {
                try
                {
                    using (MySqlCommand comd = conn.CreateCommand())
                    {
                        if (ip.Equals(string.Empty))
                        {
                            comd.CommandText = "SELECT TrapLogTable.*"
                                             + "FROM TrapLogTable "
                                             + "WHERE TrapLogTime>@beginTime"
                                             + " AND TrapLogTime<@endTime;";
                        }
                        else
                        {
                            comd.CommandText = "SELECT TrapLogTable.*"
                                             + "FROM TrapLogTable "
                                             + "WHERE TrapLogTime>@beginTime"
                                             + " AND TrapLogTime<@endTime"
                                             + " AND TrapDevAddress=@ip;";
                            comd.Parameters.AddWithValue("@ip", ip);
                        }
                        comd.Parameters.AddWithValue("@beginTime", beginTime);
                        comd.Parameters.AddWithValue("@endTime", endTime);


                        using (MySqlDataReader rd = comd.ExecuteReader())
                        {
                            while (rd.Read())
                            {
                                TrapLogTypes typ1 = (TrapLogTypes)rd[1];
                                dranorixTrapLogTableRow row = new dranorixTrapLogTableRow(
                                (TrapLogTypes)rd[1], (string)rd[3], (string)rd[4], (string)rd[5], (System.DateTime)rd[6], (string)rd[9], (string)rd[10]);
                                row.TrapLogID = (int)rd[0];
                                row.TrapTreatMent = (string)rd[7];
                                row.isTreated = (string)rd[8];
                                // Level, type, status and NE-name filters are applied in memory by
                                // these static checks, in this order; the first one that rejects
                                // the row stops the rest, and the row is skipped.
                                if (LogDatabaseEngine.passLevel(level, row) && LogDatabaseEngine.passType(type, row) && LogDatabaseEngine.passStatus(status, row) && LogDatabaseEngine.passNename(NEname, row))
                                trLogRows.Add(row);
                                
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    string s = e.Message;
                    Console.WriteLine("获取历史trap日志数据失败了！" + s);
                }
            }
            return trLogRows;
        }

        //for mysql back up
        public void backupMonthTrapLog(DateTime occurTime) { 
            
        }

        public void backupMonthOrapLog(DateTime occurTime)
        {
            
        }
    
        private void moveTrapLogTableToTextFile(string filepath, DataRow[] foundRows, DateTime beginTime, DateTime endTime) {
        
        }

        /// <summary>
        /// filepath is a folder, created if missing; the file is named after today's date plus
        /// "EventLogList.txt".
        /// </summary>
        private void MoveOperLogTableToTextFile(string filepath, DataRow[] foundRows, DateTime beginTime, DateTime endTime)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            string delimiter = ",";

            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            string date = DateTime.Now.Date.ToString("yyyy-MM-dd");
            filepath += "\\" + date + "EventLogList.txt";

            // An existing file for today stops the method, so it writes at most one file per
            // folder per day.
            if (File.Exists(filepath))
            {
                return;
            }

            try
            {
                fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs);
                // First line holds the range, with each bound in yyyy-MM-dd HH:mm:ss form.
                sw.WriteLine("From  " + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "  to  " + endTime.ToString("yyyy-MM-dd HH:mm:ss"));

                //output each row values        
                foreach (DataRow selectedRow in foundRows)
                {
                    // The column index restarts for each row.
                    int i=0;         
                    // Each row gives two lines: column 0 in brackets, then columns 1 to 5 joined
                    // by commas, e.g. a row 7, 2, Login, text, time, admin gives "[7]" and
                    // "2,Login,text,time,admin"; a row with fewer than six columns throws.
                    sw.WriteLine('[' + selectedRow[i++].ToString() + ']');
                    sw.WriteLine(selectedRow[i++].ToString() + delimiter
                                        + selectedRow[i++].ToString() + delimiter
                                        + selectedRow[i++].ToString() + delimiter
                                        + selectedRow[i++].ToString() + delimiter
                                        + selectedRow[i++].ToString());
                }
            }
            catch (Exception ex)
            {
                // Only the exception's Source is printed, not its message.
                Console.Write(ex.Source);
            }
            finally
            {
                // The writers are flushed and closed even after an exception, so a partly written
                // file stays and blocks later calls the same day.
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// Writes the new credentials to child positions 6 and 7 of hconfig.xml; the open
        /// connection is kept, and they take effect on the next initlogAccess.
        /// </summary>
        public bool setInfro(string pUser, string pwd) {
            try
            {

                //1. log engine config.
                string configFilePath = Application.StartupPath + "\\hconfig.xml";
                XmlDocument myXml = new XmlDocument();
                myXml.Load(configFilePath);
                XmlNodeList cl = myXml.SelectSingleNode("msgConectConfig").ChildNodes;

                // Memory is updated before saving, so a failed save leaves the new credentials in
                // use but not in the file; a failed load changes neither.
                MysqlConnectInfor.userID = pUser;
                MysqlConnectInfor.passwd = pwd;

                cl[6].InnerText = MysqlConnectInfor.userID;
                cl[7].InnerText = MysqlConnectInfor.passwd;

                myXml.Save(Application.StartupPath + "\\hconfig.xml");
                return true;
            }
            catch (Exception Oe)
            {
                // Errors are shown in a message box, so this expects to run where a window can be
                // shown.
                MessageBox.Show(Oe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }   
        }

        public List<dranorixOperLogTableRow> testOperRows(){
            List<dranorixOperLogTableRow> operLogRows = new List<dranorixOperLogTableRow>();
            lock (datasetLocker)
            {
                using (MySqlCommand comd = conn.CreateCommand())
                {

                    // LIMIT 0,1 reads at most the first row; there is no catch here, so a closed
                    // connection or bad column throws to the caller.
                    comd.CommandText = "SELECT operLogTable.*"
                                     + "FROM operLogTable "
                                     + "limit 0,1;";

                    using (MySqlDataReader rd = comd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            dranorixOperLogTableRow row = new dranorixOperLogTableRow(
                                (int)rd[1], (OperLogTypes)Enum.Parse(typeof(OperLogTypes), (string)rd[2]), (string)rd[3], (System.DateTime)rd[4], (string)rd[5]);
                            row.OperLogID = (int)rd[0];
                            operLogRows.Add(row);
                        }
                    }
                }
            }
            return operLogRows;
        }

        public List<dranorixTrapLogTableRow> testTrapRows(){
            List<dranorixTrapLogTableRow> trLogRows = new List<dranorixTrapLogTableRow>();
            lock (datasetLocker)
            {
                using (MySqlCommand comd = conn.CreateCommand())
                {

                    // Reads at most one row, with the same column positions as the time queries,
                    // but the parameter name and value are set to empty instead of columns 9 and
                    // 10.
                    comd.CommandText = "SELECT TrapLogTable.*"
                                     + "FROM TrapLogTable "
                                     + "limit 0,1;";

                    using (MySqlDataReader rd = comd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            TrapLogTypes typ1 = (TrapLogTypes)rd[1];
                            dranorixTrapLogTableRow row = new dranorixTrapLogTableRow(
                            (TrapLogTypes)rd[1], (string)rd[3], (string)rd[4], (string)rd[5], (System.DateTime)rd[6], string.Empty, string.Empty);
                            row.TrapLogID = (int)rd[0];
                            row.TrapTreatMent = (string)rd[7];
                            row.isTreated = (string)rd[8];
                            trLogRows.Add(row);
                        }
                    }
                }
            }
            return trLogRows;
        }
    }
}
