/*
 * Keeps an Access database's operation log and trap log in an in-memory DataSet, appends and edits
 * rows there, and writes each change straight back through OleDb data adapters. The constructor
 * opens the database file and calls initLogData, which fills OperLogTable as Tables[0] and
 * TrapLogTable as Tables[1] and seeds their ID columns to continue after the highest stored ID.
 * Insert and edit methods change the shared DataSet under datasetLocker and then call the matching
 * persis method, which saves the pending rows with Update. Query and backup methods filter the
 * in-memory tables with DataTable.Select; the backup methods write one month of rows to a text
 * file named after the current day. reflashLogTb reloads both tables from the database and
 * rebuilds everything if an earlier load left logDataModel null.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using static quarania.solviza.BaseLog.NlogType;
using quarania.solviza.BaseLog;
using System.Data;
using log4net;
using quarania.solviza.common;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;


namespace logDataEngine
{
    public class ParamcollectDatabaseEngine : IDisposable, ILogDatabaseEngine
    {
        /// <summary>
        /// Default database path under the startup folder. The constructor opens this path, so
        /// wlogDatabaseFile must be set before the engine is constructed to take effect.
        /// </summary>
        private static string logDatabaseFile = Application.StartupPath + "\\paramLog.mdb";
        private static string tmpDatabaseFile = Application.StartupPath + "\\tempMdb\\WiseView_Log.mdb";
        /// <summary>
        /// Folder for the monthly text dumps; moveTrapLogTableToTextFile and
        /// MoveOperLogTableToTextFile create it if it does not exist.
        /// </summary>
        private static string backupDatabaseFile = Application.StartupPath + "\\DBbackup\\";
        private static string logConnectingString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=YOUR_DB_PASSWORD; Data Source=";

        /// <summary>
        /// Set at the end of each constructor, so it holds the most recently constructed instance.
        /// It is not set when construction throws, and Dispose does not clear it.
        /// </summary>
        public static ParamcollectDatabaseEngine me;
        /// <summary>
        /// Per-instance lock around every read or change of logDataModel in loading, refreshing,
        /// inserting, editing, querying and backup. The persis methods and getAlllogRows do not
        /// take it themselves.
        /// </summary>
        private Object datasetLocker;
        /// <summary>
        /// Row cap for the trap table only: trapLogInsertRow deletes the first trap row once
        /// Tables[1] holds this many rows. Operation log rows are never capped.
        /// </summary>
        private int MAXlogNumber = 10000;//Max log number
        public static string wlogDatabaseFile
        {
            set { logDatabaseFile = value; }
        }


        public static string wtmpDatabaseFile
        {
            set { tmpDatabaseFile = value; }
        }


        public static string wbackupDatabaseFile
        {
            get { return backupDatabaseFile; }
            set { backupDatabaseFile = value; }
        }



        /// <summary>
        /// Makes Dispose run its body once; later calls return at once.
        /// </summary>
        bool IsDisposed;


        OleDbConnection log_Connection;
        OleDbDataAdapter operAdapter;
        OleDbDataAdapter trapAdapter;
        DataSet logDataModel;


        /// <summary>
        /// Opens the file at logDatabaseFile, loads both tables and then publishes the instance
        /// through me. If the file is missing or loading fails, the exception leaves this
        /// constructor and me keeps its old value.
        /// </summary>
        public ParamcollectDatabaseEngine()
        {
            log4net.LogManager.GetLogger("prgLog").Info("LogDatabaseEngine once time test");
            datasetLocker = new Object();
            //--------------mdb
            initlogAccess(logDatabaseFile);

            initLogData();

            int mytest = logDataModel.Tables[0].Rows.Count;

            me = this;
        }

        public ParamcollectDatabaseEngine(Boolean isSql)
        {
            log4net.LogManager.GetLogger("prgLog").Info("LogDatabaseEngine once time test");
            datasetLocker = new Object();
            initSqllogAccess();

            initLogData();

            me = this;
        }

        /// <summary>
        /// Closes only the connection; the adapters and the loaded DataSet stay in place.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            if (log_Connection != null)
                log_Connection.Close();
        }


        /// <summary>
        /// Throws when the database file does not exist. Otherwise, if the file has any attribute
        /// other than Normal, such as ReadOnly or Archive, it is reset to Normal before the
        /// connection is opened.
        /// </summary>
        private void initlogAccess(string logDatabaseFile)
        {
            if (!File.Exists(logDatabaseFile))
            {
                throw new Exception("No log data was found,Exit!");
            }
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
       

        /// <summary>
        /// Builds a new DataSet, fills it and assigns it to logDataModel. Each adapter maps its
        /// default result name "Table" to a named table, so Fill puts each query's rows into the
        /// table added for it. Because the tables are added in this order, index 0 is always
        /// OperLogTable and index 1 is always TrapLogTable.
        /// </summary>
        private void initLogData()
        {
            lock (datasetLocker)
            {
                DataSet myds = new DataSet();
                operAdapter = new OleDbDataAdapter();
                trapAdapter = new OleDbDataAdapter();
                operAdapter.TableMappings.Add("Table", "OperLogTable");
                trapAdapter.TableMappings.Add("Table", "TrapLogTable");
                myds.Tables.Add("OperLogTable");
                myds.Tables.Add("TrapLogTable");


                try
                {
                    OleDbCommand myCmd = new OleDbCommand("SELECT OperLogTable.*" +
                                                          "FROM OperLogTable;", log_Connection);
                    operAdapter.SelectCommand = myCmd;
                    operAdapter.Fill(myds);

                    //load nejuTrapTable Data
                    myCmd = new OleDbCommand("SELECT TrapLogTable.*" +
                                             "FROM TrapLogTable;", log_Connection);
                    trapAdapter.SelectCommand = myCmd;
                    trapAdapter.Fill(myds);

                    // Assigned before keys and seeds are set. If a later step throws, the catch
                    // block sets it back to null.
                    logDataModel = myds;


                    string condition = "";
                    // The primary key lets trapLogEditRow use Rows.Find and gives the command
                    // builder a key for its UPDATE and DELETE commands. Column 0 is taken to be
                    // the ID column that the key names.
                    myds.Tables[1].PrimaryKey = new DataColumn[1] { myds.Tables[1].Columns["TrapLogID"] };
                    myds.Tables[1].Columns[0].AutoIncrement = true;
                    myds.Tables[0].PrimaryKey = new DataColumn[1] { myds.Tables[0].Columns["OperLogID"] };
                    myds.Tables[0].Columns[0].AutoIncrement = true;
                    if (myds.Tables[0].Rows.Count == 0)
                    {
                        myds.Tables[0].Columns[0].AutoIncrementSeed = 1;

                    }
                    else
                    {
                        // Seeds the next in-memory ID after the stored maximum. If the highest
                        // OperLogID is 57, the seed is 58, so new rows get 58, 59 and so on. The
                        // cast needs the ID column to hold integers.
                        int max = (int)myds.Tables[0].Compute("max(OperLogID)", condition);
                        myds.Tables[0].Columns[0].AutoIncrementSeed = max + 1;
                    }

                    if (myds.Tables[1].Rows.Count == 0)
                    {
                        myds.Tables[1].Columns[0].AutoIncrementSeed = 1;
                    }
                    else
                    {
                        int max = (int)myds.Tables[1].Compute("max(TrapLogID)", condition);
                        myds.Tables[1].Columns[0].AutoIncrementSeed = max + 1;
                    }
                }
                catch (Exception e)
                {
                    // Leaving logDataModel null makes the next reflashLogTb or getLogDataSet call
                    // run initLogData again.
                    logDataModel = null;
                    log4net.LogManager.GetLogger("prgLog").Info(e + e.Message);
                    throw new Exception("初始化日志数据失败");

                }
            }
        }


        /// <summary>
        /// Reloads both tables from the database first, so each call runs both SELECTs. The caller
        /// gets the shared DataSet instance that the other methods also use.
        /// </summary>
        public DataSet getLogDataSet()
        {
            reflashLogTb();
            return logDataModel;
        }


        /// <summary>
        /// Creating the OleDbCommandBuilder attaches it to trapAdapter. It then builds INSERT,
        /// UPDATE and DELETE commands from the adapter's SelectCommand, so the local variable is
        /// never read. Update sends the added, changed and deleted trap rows and, on success,
        /// accepts those changes. Failures are logged and rethrown to the caller, which is still
        /// inside the lock.
        /// </summary>
        public void persisTrapLog()
        {

            OleDbCommandBuilder operBuilder = new OleDbCommandBuilder(trapAdapter);

            try
            {
                trapAdapter.Update(logDataModel, "TrapLogTable");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger("prgLog").Info(e + e.Message);
                throw;
            }
        }


        /// <summary>
        /// Does for OperLogTable what persisTrapLog does for TrapLogTable, through operAdapter and
        /// its own command builder.
        /// </summary>
        public void persisOperLog()
        {
            OleDbCommandBuilder operBuilder = new OleDbCommandBuilder(operAdapter);

            try
            {
                operAdapter.Update(logDataModel, "OperLogTable");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger("prgLog").Info(e + e.Message);
                throw;
            }

        }


        /// <summary>
        /// When no DataSet is loaded, a full initLogData runs in place of a reload. Otherwise Clear
        /// empties both tables but keeps their columns, keys and the AutoIncrement seeds set in
        /// initLogData. Both are then refilled through the same adapters. On failure the DataSet is
        /// dropped so that the next call rebuilds it.
        /// </summary>
        public void reflashLogTb()
        {
            if (logDataModel == null)
            {
                initLogData();
                return;
            }
            lock (datasetLocker)
            {
               
                logDataModel.Clear();
                try
                {
                    // load nejuOperTable Data
                    OleDbCommand myCmd = new OleDbCommand("SELECT OperLogTable.*" +
                                                          "FROM OperLogTable;", log_Connection);
                    operAdapter.SelectCommand = myCmd;
                    operAdapter.Fill(logDataModel);
                    //load nejuTrapTable Data
                    myCmd = new OleDbCommand("SELECT TrapLogTable.*" +
                                             "FROM TrapLogTable;", log_Connection);
                    trapAdapter.SelectCommand = myCmd;
                    trapAdapter.Fill(logDataModel);

                }
                catch (Exception e)
                {
                    logDataModel = null; throw e;
                }
            }
        }


        /// <summary>
        /// Wraps a freshly reloaded DataSet in a dsModel of type singleTable.
        /// </summary>
        public dsModel logDt()
        {
            dsModel myLogDt = new dsModel(quarania.solviza.BaseLog.dsModel.dsModelTypes.singleTable, getLogDataSet());
            return myLogDt;
        }


        //compress memory database
        private void compressDB()
        {
            JRO.JetEngineClass jro = new JRO.JetEngineClass();
            if (File.Exists(tmpDatabaseFile))
                File.Delete(tmpDatabaseFile);
            jro.CompactDatabase(logConnectingString + logDatabaseFile, logConnectingString + tmpDatabaseFile);
            File.Copy(tmpDatabaseFile, logDatabaseFile, true);
            File.Delete(tmpDatabaseFile);
        }


       

        /// <summary>
        /// Column 0 is left to AutoIncrement, and ret serves first as the column index: it steps
        /// from 1 to 8, filling type code, type name, device address, neName, content, time,
        /// treatment and treated flag. Once persisted, ret is reused to return the row's ID from
        /// column 0.
        /// </summary>
        public int trapLogInsertRow(dranorixTrapLogTableRow row)
        {
            int ret;
            lock (datasetLocker)
            {
                ret = 0;
                // Delete only marks the oldest row as deleted. The Update in persisTrapLog removes
                // it from both the database and the table together with saving the new row.
                if (logDataModel.Tables[1].Rows.Count >= MAXlogNumber)
                {
                    logDataModel.Tables[1].Rows[0].Delete();
                }

                DataRow t_row = logDataModel.Tables[1].NewRow();

                // TrapLogID ,			autoincreament!!
                ret++;
                t_row[ret++] = (int)row.TrapLogType;  //TrapLogType
                t_row[ret++] = row.TrapLogType.ToString();
                t_row[ret++] = row.TrapDevAddress;   //neip
                t_row[ret++] = row.neName;
                t_row[ret++] = row.content;   //content
                t_row[ret++] = row.TrapLogTime;   //mytime
                t_row[ret++] = row.TrapTreatMent;   //trapTreatMent
                t_row[ret++] = row.isTreated;   //istraptreatmented
                logDataModel.Tables[1].Rows.Add(t_row);

                persisTrapLog();
                ret = (int)t_row[0];
            }


           

            return ret;

        }

        /// <summary>
        /// Sets the treatment text and stamps IsTreatMent with the current local time as text, then
        /// saves. An ID not in the table makes Find return null, so the next line throws. Because
        /// every other path either throws or sets ret to true, the method never returns false.
        /// </summary>
        public Boolean trapLogEditRow(int TrapLogID, String treatment)
        {
            Boolean ret;
            lock (datasetLocker)
            {
                DataRow rowToEdit;

                ret = false;
                rowToEdit = logDataModel.Tables[1].Rows.Find(TrapLogID);
                rowToEdit["TrapTreatMent"] = treatment;
                rowToEdit["IsTreatMent"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                persisTrapLog();
                ret = true;
            }



            return ret;
        }


        /// <summary>
        /// Builds a DataTable.Select filter in which both bounds are exclusive. The DateTime values
        /// are turned into text with the current culture's format, and the rows are sorted newest
        /// ID first.
        /// </summary>
        private DataRow[] getTrapRowsWithDayIteval(DateTime beginTime, DateTime endTime)
        {
            string expression, sortExp;
            DataRow[] foundRows = null;
            expression = "TrapLogTime < '" + endTime + " ' and TrapLogTime > '" + beginTime + " '";
            sortExp = "TrapLogID DESC";
            foundRows = logDataModel.Tables[1].Select(expression, sortExp);
            return foundRows;
        }


        public List<dranorixTrapLogTableRow> getLastRows(int num)
        {
            List<dranorixTrapLogTableRow> ret = new List<dranorixTrapLogTableRow>();
            return ret;
        }

        /// <summary>
        /// Column 1 holds the type as an int and is cast back to TrapLogTypes; the type name in
        /// column 2 is not read. Columns 3 to 6 go to the constructor, which gets empty strings for
        /// its last two arguments, and columns 7 and 8 fill treatment and treated flag. A DBNull in
        /// any of these cells makes its cast throw.
        /// </summary>
        public List<dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime)
        {
            List<dranorixTrapLogTableRow> ret = new List<dranorixTrapLogTableRow>();
           
            lock (datasetLocker)
            {
                DataRow[] foundRows;
                foundRows = getTrapRowsWithDayIteval(beginTime, endTime);

                foreach (DataRow rowx in foundRows)
                {
                    TrapLogTypes myT;
                    myT = (TrapLogTypes)rowx[1];
                    dranorixTrapLogTableRow newtrap = new dranorixTrapLogTableRow(myT, (string)rowx[3], (string)rowx[4], (string)rowx[5], (DateTime)rowx[6], string.Empty, string.Empty);
                    newtrap.TrapLogID = (int)rowx[0];
                    newtrap.TrapTreatMent = (String)rowx[7];
                    newtrap.isTreated = (String)rowx[8];
                    ret.Add(newtrap);
                }
            }

          
            return ret;
        }


        public List<dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime, string ip, int typ)
        {
            List<dranorixTrapLogTableRow> ret = new List<dranorixTrapLogTableRow>();
            return ret;
        }

        public List<dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime beginTime, DateTime endTime, string ip, int typ, int type, int status, string neName)
        {
            List<dranorixTrapLogTableRow> ret = new List<dranorixTrapLogTableRow>();

            return ret;
        }


        /// <summary>
        /// Works like trapLogInsertRow, without the row cap. Columns 1 to 5 get level, type name,
        /// content, time and user. The ID from AutoIncrement column 0 is returned once the row is
        /// saved.
        /// </summary>
        public int operLogInsertRow(dranorixOperLogTableRow row)
        {
            int ret;

            lock (datasetLocker)
            {
                ret = 0;
                DataRow t_row = logDataModel.Tables[0].NewRow();

                // operLogID,			autoincreament!!
                ret++;
                t_row[ret++] = row.OperLogTypeLevel;           //type
                t_row[ret++] = row.OperLogType.ToString();           //type
                t_row[ret++] = row.OperLogContent;   //content
                t_row[ret++] = row.OperLogTime;   //mytime
                t_row[ret++] = row.OperLogUser;   //user

                logDataModel.Tables[0].Rows.Add(t_row);

                
                persisOperLog();
                ret = (int)t_row[0];
            }
            return ret;
        }


        /// <summary>
        /// Returns the live row collection of OperLogTable without reloading it and without taking
        /// datasetLocker.
        /// </summary>
        public DataRowCollection getAlllogRows()
        {

            return logDataModel.Tables[0].Rows;
        }


        private DataRow[] getOperRowsWithDayIteval(DateTime beginTime, DateTime endTime)
        {
            string expression, sortExp;
            DataRow[] foundRows = null;
            expression = "OperLogTime < '" + endTime + " ' and OperLogTime > '" + beginTime + " '";
            sortExp = "OperLogID DESC";
            foundRows = logDataModel.Tables[0].Select(expression, sortExp);
            return foundRows;
        }


        /// <summary>
        /// Enum.Parse throws if column 2 holds a name that OperLogTypes does not define.
        /// </summary>
        public List<dranorixOperLogTableRow> getOperRowsWithTime(DateTime beginTime, DateTime endTime)
        {
            List<dranorixOperLogTableRow> ret = new List<dranorixOperLogTableRow>();
            lock (datasetLocker)
            {
                DataRow[] foundRows;
                foundRows = getOperRowsWithDayIteval(beginTime, endTime);
                foreach (DataRow rowx in foundRows)
                {
                    // Column 1 is the integer level; the type is read back from its name in column 2.
                    dranorixOperLogTableRow newOper = new dranorixOperLogTableRow((int)rowx[1], (OperLogTypes)Enum.Parse(typeof(OperLogTypes), (string)rowx[2]), (string)rowx[3], (DateTime)rowx[4], (string)rowx[5]);
                    newOper.OperLogID = (int)rowx[0];
                    ret.Add(newOper);
                }
            }
            return ret;
        }
        //参数操作日志
        public List<dranorixTrapLogTableRow> getParamsRowsWithTime(DateTime beginTime, DateTime endTime)
        {
            List<dranorixTrapLogTableRow> ret = new List<dranorixTrapLogTableRow>();
           

            return ret;
        }

        /// <summary>
        /// The range is one month back from occurTime up to occurTime. Both ends are cut to
        /// midnight by subtracting hours, minutes and seconds, but the milliseconds stay. For
        /// example, 13:45:20.5 on day 15 gives day 15 of the previous month at 00:00:00.5 through
        /// day 15 at 00:00:00.5. AddMonths clamps the day, so day 31 becomes day 30 when the
        /// previous month has 30 days.
        /// </summary>
        public void backupMonthTrapLog(System.DateTime occurTime)
        {
            System.DateTime preTime = occurTime.AddMonths(-1);
            System.DateTime toTime = occurTime;


            if (preTime.Hour != 0)
            {
                preTime = preTime.AddHours(-preTime.Hour);
            }
            if (preTime.Minute != 0)
            {
                preTime = preTime.AddMinutes(-preTime.Minute);
            }
            if (preTime.Second != 0)
            {
                preTime = preTime.AddSeconds(-preTime.Second);
            }

            if (toTime.Hour != 0)
            {
                toTime = toTime.AddHours(-toTime.Hour);
            }
            if (toTime.Minute != 0)
            {
                toTime = toTime.AddMinutes(-toTime.Minute);
            }
            if (toTime.Second != 0)
            {
                toTime = toTime.AddSeconds(-toTime.Second);
            }




            lock (datasetLocker)
            {
                DataRow[] foundRows;
                string condition;
                string sortExp;

                // Both bounds are exclusive, so rows stamped exactly at either boundary are left
                // out. The matching rows stay in the table; they are only written to the file.
                condition = "TrapLogTime > '" + preTime + " ' and TrapLogTime < '" + toTime + " '";
                sortExp = "TrapLogID DESC";
                foundRows = logDataModel.Tables[1].Select(condition, sortExp);
                moveTrapLogTableToTextFile(backupDatabaseFile, foundRows, preTime, toTime);
            }
        }

        /// <summary>
        /// Uses the same month range as backupMonthTrapLog, applied to OperLogTable and written
        /// through MoveOperLogTableToTextFile.
        /// </summary>
        public void backupMonthOrapLog(System.DateTime occurTime)
        {
            System.DateTime preTime = occurTime.AddMonths(-1);
            System.DateTime toTime = occurTime;


            if (preTime.Hour != 0)
            {
                preTime = preTime.AddHours(-preTime.Hour);
            }
            if (preTime.Minute != 0)
            {
                preTime = preTime.AddMinutes(-preTime.Minute);
            }
            if (preTime.Second != 0)
            {
                preTime = preTime.AddSeconds(-preTime.Second);
            }

            if (toTime.Hour != 0)
            {
                toTime = toTime.AddHours(-toTime.Hour);
            }
            if (toTime.Minute != 0)
            {
                toTime = toTime.AddMinutes(-toTime.Minute);
            }
            if (toTime.Second != 0)
            {
                toTime = toTime.AddSeconds(-toTime.Second);
            }



            lock (datasetLocker)
            {
                DataRow[] foundRows;
                string condition;
                string sortExp;

                condition = "OperLogTime > '" + preTime + " ' and OperLogTime < '" + toTime + " '";
                sortExp = "OperLogID DESC";
                foundRows = logDataModel.Tables[0].Select(condition, sortExp);
                MoveOperLogTableToTextFile(backupDatabaseFile, foundRows, preTime, toTime);
            }
        }

        //update trap log table
        private void moveTrapLogTableToTextFile(string filepath, DataRow[] foundRows, DateTime beginTime, DateTime endTime)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            string mySplit = ",";
            if (!Directory.Exists(filepath))
                Directory.CreateDirectory(filepath);
            string condition = DateTime.Now.Date.ToString("yyyy-MM-dd");
            filepath = filepath + "\\" + condition + "AlarmLogList" + ".txt";
            if (File.Exists(filepath) == true)
            {
                return;
            }
            try
            {
                fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs);
                sw.WriteLine("From  " + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "  to  " + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                foreach (DataRow row in foundRows)
                {
                    int index = 0;
                    sw.WriteLine('[' + row[index++].ToString() + ']');
                    sw.WriteLine(
                                 row[index++].ToString() + mySplit
                                + row[index++].ToString() + mySplit
                                + row[index++].ToString() + mySplit
                                + row[index++].ToString() + mySplit
                                + row[index++].ToString() + mySplit
                                + row[index++].ToString()
                    );
                }
            }
            catch (Exception e)
            {
                // Only the exception source goes to the console. A partly written file stays on
                // disk and causes later calls on the same day to return early.
                Console.Write(e.Source);
            }
            finally
            {
                // Closing the writer also closes the stream under it, so the following fs.Close
                // has nothing left to release.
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
        /// Matches moveTrapLogTableToTextFile but names the file EventLogList and writes all five
        /// operation log columns after the bracketed ID. The same once-a-day rule and error
        /// handling apply.
        /// </summary>
        private void MoveOperLogTableToTextFile(string filepath, DataRow[] foundRows, DateTime beginTime, DateTime endTime)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            string mySplit = ",";
            if (!Directory.Exists(filepath))
                Directory.CreateDirectory(filepath);
            string condition = DateTime.Now.Date.ToString("yyyy-MM-dd");
            filepath = filepath + "\\" + condition + "EventLogList" + ".txt";
            if (File.Exists(filepath) == true)
            {
                return;
            }
            try
            {
                fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs);
                sw.WriteLine("From  " + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "  to  " + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                foreach (DataRow row in foundRows)
                {
                    int index = 0;
                    sw.WriteLine('[' + row[index++].ToString() + ']');
                    sw.WriteLine(
                                row[index++].ToString() + mySplit
                                + row[index++].ToString() + mySplit
                                + row[index++].ToString() + mySplit
                                + row[index++].ToString() + mySplit
                                + row[index++].ToString()
                    );
                }
            }
            catch (Exception e)
            {
                Console.Write(e.Source);
            }
            finally
            {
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
 
    }
}
