/*
 * Keeps an in-memory DataSet copy of two tables from a Jet log database, OperLogTable as table 0
 * and TrapLogTable as table 1, and writes new or edited rows back through OleDb data adapters. The
 * constructor opens the connection, then initLogData fills both tables and seeds their ID columns.
 * Later reads, filters and saves work on that cached DataSet under datasetLocker. Query methods
 * rebuild log row objects from DataRows by fixed column positions, and the backup methods write a
 * month of rows to dated text files.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using quarania.solviza.common;
using log4net;
using dranorixTrapLogTableRow = quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow;
using dranorixOperLogTableRow = quarania.solviza.BaseLog.NlogType.dranorixOperLogTableRow;
using TrapLogTypes = quarania.solviza.BaseLog.TrapLogTypes;

namespace quarania.solviza.db
{
	public class DBLogAccess : IDisposable, ILogRepository
	{
		/// <summary>
		/// Refers to the most recently constructed instance; the constructor assigns it only after
		/// the data load succeeds.
		/// </summary>
		public static DBLogAccess me;
		static string logDatabaseFile = System.Windows.Forms.Application.StartupPath + "\\db\\WiseView_Log.mdb";
		static string backupDBPath = System.Windows.Forms.Application.StartupPath + "\\DBbackup\\";
		static string logConnectingString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>; Data Source=";

		ILog logger = LogManager.GetLogger(typeof(DBLogAccess));
		private OleDbConnection log_Connection = null;
		private OleDbDataAdapter operAdapter = null;
		private OleDbDataAdapter trapAdapter = null;
		private DataSet logDataModel = null;
		/// <summary>
		/// Guards logDataModel so a refresh cannot clear and refill the tables while another method
		/// adds or reads rows.
		/// </summary>
		private object datasetLocker = null;
		private bool IsDisposed = false;

		public DBLogAccess()
		{
			logger.Info("construct LogDatabaseEngine");
			datasetLocker = new object();
			initlogAccess(logDatabaseFile);
			initLogData();
			int num = logDataModel.Tables[0].Rows.Count;
			me = this;
		}

		/// <summary>
		/// Closes the connection once; the IsDisposed flag makes repeated calls do nothing.
		/// </summary>
		public void Dispose()
		{ if (IsDisposed) return; IsDisposed = true; if (this.log_Connection != null) this.log_Connection.Close(); }

		private void initlogAccess(string logDatabaseFile)
		{
				// Any attribute other than Normal, such as ReadOnly, is cleared so the database
				// can be written; GetAttributes throws if the file is missing.
				if (File.GetAttributes(logDatabaseFile) != FileAttributes.Normal)
				{ File.SetAttributes(logDatabaseFile, FileAttributes.Normal); }
				//建立连接
				this.log_Connection = new OleDbConnection(logConnectingString + logDatabaseFile);
				//打开连接           
				this.log_Connection.Open();
		}

		private void initSqllogAccess()
		{
		}
		/// <summary>
		/// 初始化加载日志数据
		/// </summary>

		private void initLogData()
		{
			lock (this.datasetLocker)
			{
				DataSet tables = new DataSet();
				operAdapter = new OleDbDataAdapter();
				// Mapping the adapter's default result name "Table" onto a named table makes Fill
				// load into the tables added below instead of creating new ones.
				operAdapter.TableMappings.Add("Table", "OperLogTable");
				trapAdapter = new OleDbDataAdapter();
				trapAdapter.TableMappings.Add("Table", "TrapLogTable");

				// Order matters: OperLogTable becomes Tables[0] and TrapLogTable Tables[1], the
				// indexes the rest of the class relies on.
				tables.Tables.Add("OperLogTable");
				tables.Tables.Add("TrapLogTable");
				try
				{
					//创建SQL Commond
					OleDbCommand cmd = new OleDbCommand("SELECT OperLogTable.*FROM OperLogTable;", log_Connection);
					operAdapter.SelectCommand = cmd;
					operAdapter.Fill(tables);

					cmd = new OleDbCommand("SELECT TrapLogTable.*FROM TrapLogTable;", log_Connection);
					trapAdapter.SelectCommand = cmd;
					trapAdapter.Fill(tables);

					logDataModel = tables;
					string foundCond = "";
					// The primary key lets editTrap find rows with Rows.Find; setting
					// auto-increment on column 0 assumes the ID is the first column.
					logDataModel.Tables[1].PrimaryKey = new DataColumn[1] { logDataModel.Tables[1].Columns["TrapLogID"] };
					logDataModel.Tables[1].Columns[0].AutoIncrement = true;

					logDataModel.Tables[0].PrimaryKey = new DataColumn[1] { logDataModel.Tables[0].Columns["OperLogID"] };
					logDataModel.Tables[0].Columns[0].AutoIncrement = true;

					// Max over an empty table yields DBNull, which the int cast cannot take, so an
					// empty table starts at 1. Otherwise the seed continues after the stored
					// maximum: with OperLogID values up to 57, the next NewRow gets 58.
					if (logDataModel.Tables[0].Rows.Count == 0)
						logDataModel.Tables[0].Columns[0].AutoIncrementSeed = 1;
					else
					{
						int maxID = (int)logDataModel.Tables[0].Compute("max(OperLogID)", foundCond);
						logDataModel.Tables[0].Columns[0].AutoIncrementSeed = maxID + 1;
					}
					if (logDataModel.Tables[1].Rows.Count == 0)
						logDataModel.Tables[1].Columns[0].AutoIncrementSeed = 1;
					else
					{
						int maxID = (int)logDataModel.Tables[1].Compute("max(TrapLogID)", foundCond);
						logDataModel.Tables[1].Columns[0].AutoIncrementSeed = maxID + 1;
					}
				}
				catch (Exception ex)
				{
					// Nulling the model makes the next reflashLogTb call rebuild it from scratch;
					// the original error is logged and replaced by a generic one.
					logDataModel = null;
					LogManager.GetLogger("prgLog").Info(ex +ex.Message);
					throw new Exception("初始化日志数据失败");
				}
			}
		}
		/// <summary>
		/// 得到日志数据库
		/// </summary>
		/// <returns></returns>

		public DataSet getLogDataSet()
		{
			// Refills first, so callers see current database contents, but they receive the same
			// DataSet instance the class keeps mutating.
			reflashLogTb();
			return logDataModel;
		}
		/// <summary>
		/// 持久化操作日志表
		/// </summary>
		public void persisOperLog()
		{
			// The builder attaches to the adapter and derives its insert, update and delete
			// commands from the select; errors from Update are logged and not rethrown.
			OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(this.operAdapter);
			try
			{ operAdapter.Update(logDataModel, "OperLogTable"); }
			catch (Exception ex)
			{
				LogManager.GetLogger("prgLog").Info(ex + ex.Message);
			}
		}
		/// <summary>
		/// 更新数据集Table
		/// </summary>
		public  void reflashLogTb()
		{
			if (logDataModel == null) initLogData();
			else
			{
				lock (datasetLocker)
				{
					// Clear drops the rows but keeps the schema set up by initLogData, including
					// primary keys and auto-increment settings; the seeds are not recomputed here.
					logDataModel.Clear();
					try
					{
						OleDbCommand cmd = new OleDbCommand("SELECT OperLogTable.*FROM OperLogTable;", log_Connection);
						operAdapter.SelectCommand = cmd;
						operAdapter.Fill(logDataModel);
						cmd = new OleDbCommand("SELECT TrapLogTable.*FROM TrapLogTable;", log_Connection);
						trapAdapter.SelectCommand = cmd;
						trapAdapter.Fill(logDataModel);
					}
					catch (Exception objError)
					{ logDataModel = null; throw objError; }

				}//end lock
			}
		}

		public DsModel logDt()
		{
			DsModel record = new DsModel(EdsModelType.Log, this.getLogDataSet());
			return record;
		}
		#region trapOP
		public int saveTrap(dranorixTrapLogTableRow row)
		{
			lock (this.datasetLocker)
			{
				// Column 0 is skipped because it fills itself from its auto-increment seed.
				// Columns 1 to 10 then take type number, type name, device address, element name,
				// content, time, treatment, treated mark, parameter name and value, in that order,
				// which the find methods read back by the same positions.
				int re = 0;
				DataRow newrow = logDataModel.Tables[1].NewRow();
				re++;
				newrow[re++] = (int)row.TrapLogType;
				newrow[re++] = ((TrapLogTypes)row.TrapLogType).ToString();
				newrow[re++] = row.TrapDevAddress;
				newrow[re++] = row.neName;
				newrow[re++] = row.content;
				newrow[re++] = row.TrapLogTime;
				newrow[re++] = row.TrapTreatMent;
				newrow[re++] = row.isTreated;
				newrow[re++] = row.parmName;
				newrow[re++] = row.paramValue;
				logDataModel.Tables[1].Rows.Add(newrow);
				OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(this.trapAdapter);
				trapAdapter.Update(logDataModel, "TrapLogTable");
				return (int)newrow[0];
			}
		}
		public bool editTrap(int TrapLogID, String treatment)
		{ lock (this.datasetLocker)
			{
				// The ID must be present in the cached trap table, since Find returns null for an
				// unknown ID.
				DataRow myrow = logDataModel.Tables[1].Rows.Find(TrapLogID);

				myrow["TrapTreatMent"] = treatment;
				myrow["IsTreatMent"] =DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				try
				{
					OleDbCommandBuilder MyBuilder = new OleDbCommandBuilder(this.trapAdapter);
					// Update returns the number of rows written; zero means no change reached the
					// database and is reported as false.
					int count = trapAdapter.Update(logDataModel, "TrapLogTable");
					if (count > 0) return true;
					logger.Warn(" The number of rows affected is 0");
					return false;
				}
				catch (Exception ex)
				{
					logger.Warn(ex); return false;
				}
			}
		}
		/// <summary>
		/// Trap表数据列
		/// </summary>
		/// <param name="beginTime">开始时间</param>
		/// <param name="endTime">结束时间</param>
		/// <param name="ip">网元设备地址</param>
		/// <returns></returns>

		private DataRow[] getTrapRowsWithDayIteval(DateTime beginTime, DateTime endTime, String ip)
		{
			// Builds a DataTable.Select filter with both time bounds exclusive; ip must not be
			// null, an empty ip matches every device, and otherwise the address must match
			// exactly. Dates are embedded through DateTime.ToString, so they follow the current
			// culture. Results come newest ID first.
			String foundCond;
			if (ip.Equals(String.Empty)) foundCond = "TrapLogTime < '" + endTime + " ' and TrapLogTime > '"
				+ beginTime + "'";
			else foundCond = "TrapLogTime < '" + endTime + " ' and TrapLogTime > '" + beginTime
				+ "' AND TrapDevAddress='" + ip + "'";
			String sortOrder = "TrapLogID DESC";
			DataRow[] foundRows = logDataModel.Tables[1].Select(foundCond, sortOrder);
			return foundRows;
		}
		/// <summary>
		/// 把符合条件的数据列 重建为列表
		/// </summary>
		/// <param name="beginTime"></param>
		/// <param name="endTime"></param>
		/// <param name="ip"></param>
		/// <returns></returns>
		public List<dranorixTrapLogTableRow> findTraps(DateTime beginTime, DateTime endTime, String ip, int level)
		{
			List<dranorixTrapLogTableRow> rowsresult = new List<dranorixTrapLogTableRow>();
			lock (this.datasetLocker)
			{
				dranorixTrapLogTableRow trap;
				DataRow[] foundRows = getTrapRowsWithDayIteval(beginTime, endTime, ip);
				foreach (DataRow row in foundRows)
				{
					// Positions follow saveTrap's layout: column 1 holds the type number, 3 to 6
					// address, element name, content and time, 7 and 8 treatment and treated mark,
					// 9 and 10 parameter name and value; column 2, the type name, is not read
					// back.
					TrapLogTypes type = (TrapLogTypes)row[1];
					trap = new dranorixTrapLogTableRow(type, (String)row[3], (String)row[4], (String)row[5], (DateTime)row[6], (String)row[9], (String)row[10]);
					trap.TrapLogID = (int)row[0];
					trap.TrapTreatMent = (String)row[7];
					trap.isTreated = (String)row[8];
					if (passLevel(level, trap)) rowsresult.Add(trap);
				}
			}//end lock
			return rowsresult;
		}
		//filter net element
		public List<dranorixTrapLogTableRow> findTrapsWithNE(DateTime beginTime, DateTime endTime, String ip,
			int level, int type, int status, String NEname)
		{
			List<dranorixTrapLogTableRow> rowsresult = new List<dranorixTrapLogTableRow>();
			lock (this.datasetLocker)
			{
				dranorixTrapLogTableRow trap;
				DataRow[] foundRows = getTrapRowsWithDayIteval(beginTime, endTime, ip);
				foreach (DataRow row in foundRows)
				{
					TrapLogTypes typerow = (TrapLogTypes)row[1];
					trap = new dranorixTrapLogTableRow(typerow, (String)row[3], (String)row[4], (String)row[5], (DateTime)row[6], (String)row[9], (String)row[10]);
					trap.TrapLogID = (int)row[0];
					trap.TrapTreatMent = (String)row[7];
					trap.isTreated = (String)row[8];
					
					// A row is kept only when the level, type, status and element-name filters all
					// pass; passing 99, 0, 0 and an empty name keeps every row in the time window.
					if (passLevel(level, trap)&passType(type,trap) && passStatus(status,trap) && passNename(NEname,trap)) rowsresult.Add(trap);
				}
			}//end lock
			return rowsresult;
		}
		public List<dranorixTrapLogTableRow> findLastTrapsByNum(int num)
		{
			List<dranorixTrapLogTableRow> rowsresult = new List<dranorixTrapLogTableRow>();

			String sortOrder = "TrapLogID DESC";
			// Checked first because Max over an empty table yields DBNull and the Int32 cast would
			// throw.
			if (logDataModel.Tables[1].Rows.Count > 0)
			{
				lock (this.datasetLocker)
				{
					dranorixTrapLogTableRow trap;
					//near to 100rows is too long,do not need provide it at certain time
					int maxID =(Int32) logDataModel.Tables[1].Compute("Max(TrapLogID)",null);
					// Selects by ID rather than by time: with a maximum ID of 250 the window is
					// 151 to 250, at most 100 rows, fewer if IDs have gaps.
					String foundCond = "TrapLogID <= '" + maxID + " ' and TrapLogID > '" + (maxID - 100).ToString() + "'";
					DataRow[] foundRows = logDataModel.Tables[1].Select(foundCond, sortOrder);
					foreach (DataRow row in foundRows)
					{
						TrapLogTypes type = (TrapLogTypes)row[1];
						trap = new dranorixTrapLogTableRow(type, (String)row[3], (String)row[4], (String)row[5], (DateTime)row[6], (String)row[9], (String)row[10]);
						trap.TrapLogID = (int)row[0];
						trap.TrapTreatMent = (String)row[7];
						trap.isTreated = (String)row[8];
						// Status 2 keeps only untreated traps, those with an empty treated mark.
						if (passStatus(2, trap)) rowsresult.Add(trap);
					}
				}//end lock
			}
			return rowsresult;
		}
		
		public static bool passLevel(int level, dranorixTrapLogTableRow pRow)
		{
			// Level 99 acts as a wildcard; otherwise the trap's level must equal the argument.
			if (level == 99) { return true; }
			if (level == pRow.level) return true;
			return false;
		}
		public static bool passType (int type, dranorixTrapLogTableRow pRow)
		{
			// Type 0 keeps all traps, 2 only parameter traps, 1 every non-parameter trap; any
			// other value rejects everything.
			if (type == 0) { return true; }
			if (type == 2 && pRow.TrapLogType == TrapLogTypes.Param) return true;
			if (type == 1 && pRow.TrapLogType != TrapLogTypes.Param) return true;
			return false;
		}
		public static bool passStatus(int status, dranorixTrapLogTableRow pRow)
		{
			// Status 0 keeps all, 1 only treated traps (non-empty treated mark), 2 only untreated
			// ones; other values reject every row.
			if (status == 0) { return true; }
			if (status == 1 && !pRow.isTreated.Equals(string.Empty)) return true;
			if (status == 2 && pRow.isTreated.Equals(string.Empty)) return true;
			return false;
		}
		public static bool passNename(string neName, dranorixTrapLogTableRow pRow)
		{
			// An empty name matches all; otherwise the match is a case-sensitive substring test,
			// so "ab" matches an element named "xaby".
			if (neName.Equals(string.Empty)) { return true; }
			if (pRow.neName.Contains(neName)) return true;
			return false;
		}
		#endregion trap
		#region operOP
		public int saveOper(dranorixOperLogTableRow row)
		{
			lock (this.datasetLocker)
			{
				// Column 0 is skipped for the auto-increment ID; columns 1 to 5 take level, type
				// name, content, time and user, the layout findOpers parses back.
				int re = 0;
				DataRow newrow = logDataModel.Tables[0].NewRow();
				re++;
				newrow[re++] = row.OperLogTypeLevel;
				newrow[re++] = ((OperLogTypes)row.OperLogType).ToString();
				newrow[re++] = row.OperLogContent;
				newrow[re++] = row.OperLogTime;
				newrow[re++] = row.OperLogUser;
				logDataModel.Tables[0].Rows.Add(newrow);
				// persisOperLog catches and logs database errors, so a failed write is not
				// reported here and the row stays in the cache.
				persisOperLog();
				return (int)newrow[0];
			}
		}
		#endregion oper
		public DataRowCollection getAlllogRows()
		{
			// Returns the live operation row collection without taking the lock, so its contents
			// change when the cache is refilled.
			return logDataModel.Tables[0].Rows;

		}
		/// <summary>
		/// Oper表数据列
		/// </summary>
		/// <param name="beginTime">开始时间</param>
		/// <param name="endTime">结束时间</param>
		/// <returns></returns>

		private DataRow[] getOperRowsWithDayIteval(DateTime beginTime, DateTime endTime)
		{

			// Both bounds are exclusive and dates are embedded via current-culture ToString;
			// newest IDs come first.
			String foundCond = "OperLogTime < '" + endTime + " ' and OperLogTime > '" + beginTime + " '";
			String sortOrder = "OperLogID DESC";
			DataRow[] foundRows = logDataModel.Tables[0].Select(foundCond, sortOrder);
			return foundRows;
		}
		/// <summary>
		/// 把符合条件的数据列 重建为列表
		/// </summary>
		/// <param name="beginTime"></param>
		/// <param name="endTime"></param>
		/// <returns></returns>

		public List<dranorixOperLogTableRow> findOpers(DateTime beginTime, DateTime endTime)
		{
			List<dranorixOperLogTableRow> rowsresult = new List<dranorixOperLogTableRow>();
			lock (this.datasetLocker)
			{
				dranorixOperLogTableRow oper;
				DataRow[] foundRows = getOperRowsWithDayIteval(beginTime, endTime);
				foreach (DataRow row in foundRows)
				{
					// The type is stored as its enum name, so Enum.Parse recovers it; a name that
					// is not an OperLogTypes member throws.
					oper = new dranorixOperLogTableRow((int)row[1], (OperLogTypes)Enum.Parse(typeof(OperLogTypes), (String)row[2]), (String)row[3], (DateTime)row[4], (String)row[5]);

					oper.OperLogID = (int)row[0];
					rowsresult.Add(oper);
				}
			}//end lock
			return rowsresult;
		}


		public List<dranorixTrapLogTableRow> findParams(DateTime beginTime, DateTime endTime)
		{
			return new List<dranorixTrapLogTableRow>();
		}
		/// <summary>
		/// 备份旧数据
		/// </summary>
		/// <param name="occurTime"></param>
		public void backupMonthTrapLog(DateTime occurTime)
		{
			// The window runs from one month before occurTime to occurTime, both cut back to
			// midnight by subtracting hours, minutes and seconds. A call at 14:30:20 on day 15
			// covers midnight of day 15 last month to midnight of day 15 now, exclusive at both
			// ends.
			DateTime startTIme = occurTime.AddMonths(-1);
			DateTime endTIme = occurTime;
			if (startTIme.Hour != 0)
			{ startTIme = startTIme.AddHours(-startTIme.Hour); }
			if (startTIme.Minute != 0)
			{ startTIme = startTIme.AddMinutes(-startTIme.Minute); }
			if (startTIme.Second != 0)
			{ startTIme = startTIme.AddSeconds(-startTIme.Second); }
			if (endTIme.Hour != 0)
			{ endTIme = endTIme.AddHours(-endTIme.Hour); }
			if (endTIme.Minute != 0)
			{ endTIme = endTIme.AddMinutes(-endTIme.Minute); }
			if (endTIme.Second != 0)
			{ endTIme = endTIme.AddSeconds(-endTIme.Second); }
			lock (this.datasetLocker)
			{
				String foundCond = "TrapLogTime > '" + startTIme + " ' and TrapLogTime < '" + endTIme + " '";
				String sortOrder = "TrapLogID DESC";
				DataRow[] foundRows = logDataModel.Tables[1].Select(foundCond, sortOrder);
				moveTrapLogTableToTextFile(backupDBPath, foundRows, startTIme, endTIme);
			}

		}
		public void backupMonthOrapLog(DateTime occurTime)
		{
			DateTime startTIme = occurTime.AddMonths(-1);
			DateTime endTIme = occurTime;
			if (startTIme.Hour != 0)
			{ startTIme = startTIme.AddHours(-startTIme.Hour); }
			if (startTIme.Minute != 0)
			{ startTIme = startTIme.AddMinutes(-startTIme.Minute); }
			if (startTIme.Second != 0)
			{ startTIme = startTIme.AddSeconds(-startTIme.Second); }
			if (endTIme.Hour != 0)
			{ endTIme = endTIme.AddHours(-endTIme.Hour); }
			if (endTIme.Minute != 0)
			{ endTIme = endTIme.AddMinutes(-endTIme.Minute); }
			if (endTIme.Second != 0)
			{ endTIme = endTIme.AddSeconds(-endTIme.Second); }
			lock (this.datasetLocker)
			{
				String foundCond = "OperLogTime > '" + startTIme + " ' and OperLogTime < '" + endTIme + " '";
				String sortOrder = "OperLogID DESC";
				DataRow[] foundRows = logDataModel.Tables[0].Select(foundCond, sortOrder);
				MoveOperLogTableToTextFile(backupDBPath, foundRows, startTIme, endTIme);
			}
		}
		/// <summary>
		/// 转移trap表
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="foundRows"></param>
		/// <param name="beginTime"></param>
		/// <param name="endTime"></param>

		private void moveTrapLogTableToTextFile(String filepath, DataRow[] foundRows, DateTime beginTime, DateTime endTime)
		{
			FileStream fs = null;
			StreamWriter sw = null;
			String spiltter = ",";
			// The file is named after today's date, not the window, and an existing file ends the
			// call, so at most one trap backup is written per day.
			if (!Directory.Exists(filepath))
			{
				Directory.CreateDirectory(filepath);
			}
			String filename = DateTime.Now.Date.ToString("yyyy-MM-dd");
			filepath = filepath + "\\" + filename + "AlarmLogList.txt";
			if (File.Exists(filepath))  //如果文件已存在不做备份操作，否则下面的Create操作会删除原来的内容
			{ return; }
			try
			{
				fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
				sw = new StreamWriter(fs);
				sw.WriteLine("From  " + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "  to  " + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
				int counterOfColumn;
				// Each row becomes two lines: its ID in brackets, then columns 1 to 6 joined by
				// commas. Later columns are not written, and the rows stay in the cached table.
				foreach (DataRow row in foundRows)
				{

					counterOfColumn = 0;
					// Write the Text to the File
					sw.WriteLine('[' + row[counterOfColumn++].ToString() + ']');
					sw.WriteLine(row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString());

				}
			}
			catch (Exception e)
			{ Console.Write(e.Source); }
			finally
			{ if (sw != null) { sw.Flush(); sw.Close(); } if (fs != null) fs.Close(); }
		}
		/// <summary>
		/// 转移Oper表
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="foundRows"></param>
		/// <param name="beginTime"></param>
		/// <param name="endTime"></param>

		private void MoveOperLogTableToTextFile(String filepath, DataRow[] foundRows, DateTime beginTime, DateTime endTime)
		{
			FileStream fs = null;
			StreamWriter sw = null;
			String spiltter = ",";
			if (!Directory.Exists(filepath))
			{
				Directory.CreateDirectory(filepath);
			}
			String filename = DateTime.Now.Date.ToString("yyyy-MM-dd");
			filepath = filepath + "\\" + filename + "EventLogList.txt";
			if (File.Exists(filepath))  //如果文件已存在不做备份操作，否则下面的Create操作会删除原来的内容
			{ return; }
			try
			{
				fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
				sw = new StreamWriter(fs);
				sw.WriteLine("From  " + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "  to  " + endTime.ToString("yyyy-MM-dd HH:mm:ss"));
				int counterOfColumn;
				// Writes the ID line, then columns 1 to 5, the same five columns saveOper fills.
				foreach (DataRow row in foundRows)
				{
					counterOfColumn = 0;
					// Write the Text to the File
					sw.WriteLine('[' + row[counterOfColumn++].ToString() + ']');
					sw.WriteLine(row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString() + spiltter
						+ row[counterOfColumn++].ToString());

				}
			}
			catch (Exception e)
			{ Console.Write(e.Source); }
			finally
			{ if (sw != null) { sw.Flush(); sw.Close(); } if (fs != null) fs.Close(); }
		}
	}
}
