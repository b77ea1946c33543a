/*
 * Tests the alarm and operator log engines, the current-alarm model and the alarm list view. The
 * Access-style facts give each engine a fresh database in a temporary folder of its own through
 * static path fields set before construction. The MariaDB fact shares one database and isolates
 * its rows by a unique name. Rows are inserted, then read back through the engines' filter methods
 * within a window of one hour either side of a fixed instant, where the level and treatment
 * arguments narrow the result. Marking a row treated moves it from the untreated filter to the
 * treated one. The list-view facts build a CViewTrapLog from numbered rows and check sorting,
 * Excel export and handing the selected row on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alarmLog;
using logDataEngine;
using NPOI.HSSF.UserModel;
using quarania.solviza.BaseLog;
using quarania.solviza.common;
using quarania.solviza.db;
using quarania.solviza.log;
using Tests.Support;
using Xunit;
using Row = quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow;
using Oper = quarania.solviza.BaseLog.NlogType.dranorixOperLogTableRow;

namespace Tests
{
    /// <summary>
    /// The alarm and operator logs: 005 LogDatabaseEngine and 018 DBLogAccess on the OleDb stand-in (SQLite),
    /// 005 MysqlLogDatabaseEngine on MariaDB (hfctraplogs, loaded by .ci/run), 007 CurrentAlarmModel, and the
    /// alarm list (020 CViewTrapLog) with its Excel export (007 ExcelEngine).
    /// </summary>
    public class LogTests
    {
        /// <summary>
        /// Found once and shared by the schema copy and the configuration copy.
        /// </summary>
        static readonly string root = Root();
        static readonly DateTime now = DateTime.Now;
        /// <summary>
        /// A two-hour window: rows a few minutes old fall inside it, and rows days old fall
        /// outside.
        /// </summary>
        static readonly DateTime from = now.AddHours(-1), to = now.AddHours(1);

        static string Root()
        {
            // BaseDirectory ends in a slash; trimming it lets GetDirectoryName climb one level on
            // each pass.
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "config", "hconfig.xml"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        /// <summary>An empty WiseView_Log.mdb, made by the OleDb stand-in from the shipped schema.</summary>
        static string NewMdb(string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Deleting first means the file is built anew from the schema instead of keeping rows
            // from an earlier run.
            File.Delete(file);
            // The schema is placed beside the database under the same base name with a .sql
            // extension.
            File.Copy(Path.Combine(root, "db", "WiseView_Log.sql"), Path.ChangeExtension(file, ".sql"), true);
            // The connection type is looked up by name in the engine's own assembly, so the class
            // the engine uses is the one that builds the file.
            Type ole = typeof(LogDatabaseEngine).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            // Opened and disposed at once; only the creation of the file matters here.
            using (IDbConnection c = (IDbConnection)Activator.CreateInstance(ole, "Data Source=" + file)) c.Open();
            return file;
        }

        /// <summary>The Access log engine on a log file, temp file and backup folder of its own.</summary>
        static LogDatabaseEngine AccessEngine(string dir)
        {
            // These paths are static, so they apply to every LogDatabaseEngine created afterwards,
            // including the second engine in the compaction fact.
            LogDatabaseEngine.wlogDatabaseFile = NewMdb(Path.Combine(dir, "WiseView_Log.mdb"));
            LogDatabaseEngine.wtmpDatabaseFile = Path.Combine(dir, "compact.mdb");
            LogDatabaseEngine.wbackupDatabaseFile = Path.Combine(dir, "DBbackup") + "/";
            return new LogDatabaseEngine();
        }

        static string TempDir() { return Path.Combine(Path.GetTempPath(), "logs-" + Guid.NewGuid().ToString("N")); }

        /// <summary>
        /// Content and parameter are derived from the NE name, so backup lines can be matched by
        /// name, and every row has the paramValue "1.5".
        /// </summary>
        static Row Trap(TrapLogTypes type, string ip, string ne, DateTime time) { return new Row(type, ip, ne, "content of " + ne, time, "param of " + ne, "1.5"); }

        /// <summary>
        /// Sorted so that comparisons do not depend on query order.
        /// </summary>
        static string[] Names(IEnumerable<Row> rows) { return rows.Select(r => r.neName).OrderBy(n => n).ToArray(); }

        [Fact]
        public void AccessLogKeepsFiltersAndTreatsRows()
        {
            LogDatabaseEngine log = AccessEngine(TempDir());
            // The returned id identifies this row for trapLogEditRow.
            int edfa = log.trapLogInsertRow(Trap(TrapLogTypes.SolvizaAlarmEventHiHi, "127.0.0.41", "edfa", now.AddMinutes(-5)));
            log.trapLogInsertRow(Trap(TrapLogTypes.TestOffline, "127.0.0.42", "rx", now.AddMinutes(-4)));
            log.operLogInsertRow(new Oper(1, OperLogTypes.DeviceOpration, "added rx", now, "admin"));

            // Level 2 keeps the HiHi alarm and leaves out the offline row.
            Assert.Equal(new[] { "edfa" }, Names(log.getTrapRowsWithTime(from, to, "", 2, 0, 0, "")));
            // Level 99 lets both rows through, so the address alone selects rx.
            Assert.Equal(new[] { "rx" }, Names(log.getTrapRowsWithTime(from, to, "127.0.0.42", 99, 0, 0, "")));
            Assert.True(log.trapLogEditRow(edfa, "replaced the pump"));
            // With level 99 the sixth argument decides: 2 keeps untreated rows, so only rx is left
            // after edfa was treated; 1 gives the treated edfa, and 0 gives both.
            Assert.Equal(new[] { "rx" }, Names(log.getTrapRowsWithTime(from, to, "", 99, 0, 2, "")));
            Row treated = log.getTrapRowsWithTime(from, to, "", 99, 0, 1, "").Single();
            // Editing stores the text as TrapTreatMent and leaves neName and paramValue as they
            // were.
            Assert.Equal(new object[] { "edfa", "replaced the pump", "1.5" }, new object[] { treated.neName, treated.TrapTreatMent, treated.paramValue });
            Oper oper = log.getOperRowsWithTime(from, to).Single();
            Assert.Equal(new object[] { OperLogTypes.DeviceOpration, 1, "admin" }, new object[] { oper.OperLogType, oper.OperLogTypeLevel, oper.OperLogUser });
        }

        [Fact]
        public void DBLogAccessKeepsFiltersAndTreatsRows()
        {
            // DBLogAccess works on a fixed file under the application's db folder, so the fresh
            // database is made there.
            NewMdb(Path.Combine(Application.StartupPath, "db", "WiseView_Log.mdb"));
            DBLogAccess log = new DBLogAccess();
            int tx = log.saveTrap(Trap(TrapLogTypes.SolvizaAlarmEventLo, "127.0.0.43", "tx", now.AddMinutes(-3)));
            log.saveTrap(Trap(TrapLogTypes.SolvizaAlarmEventHi, "127.0.0.43", "amp", now.AddMinutes(-2)));
            log.saveOper(new Oper(0, OperLogTypes.UserOpration, "login", now, "admin"));

            // Address, level 1 and name together select tx, the Lo alarm; amp at the same address
            // is a Hi alarm.
            Assert.Equal(new[] { "tx" }, Names(log.findTrapsWithNE(from, to, "127.0.0.43", 1, 0, 0, "tx")));
            Assert.True(log.editTrap(tx, "checked"));
            // With tx treated, the last-hundred list holds only the untreated amp.
            Assert.Equal(new[] { "amp" }, Names(log.findLastTrapsByNum(100)));
            Assert.Equal(new[] { "tx" }, Names(log.findTrapsWithNE(from, to, "", 99, 0, 1, "")));
            Assert.Equal(OperLogTypes.UserOpration, log.findOpers(from, to).Single().OperLogType);
            log.Dispose();
        }

        [Fact]
        public void MariaDbLogKeepsFiltersAndTreatsRows()
        {
            // Gives the engine the repository settings beside the application before initlogAccess
            // runs.
            File.Copy(Path.Combine(root, "config", "hconfig.xml"), Path.Combine(Application.StartupPath, "hconfig.xml"), true);
            MysqlLogDatabaseEngine log = new MysqlLogDatabaseEngine();
            Assert.True(log.initlogAccess());
            string ne = "node-" + Guid.NewGuid().ToString("N");
            int id = log.trapLogInsertRow(Trap(TrapLogTypes.SolvizaAlarmEventHi, "127.0.0.44", ne, now.AddMinutes(-2)));
            log.operLogInsertRow(new Oper(2, OperLogTypes.SetDeviceParam, ne, now, "admin"));

            // Level 1 with the untreated filter finds the new Hi row by address and unique name.
            Assert.Equal(new[] { ne }, Names(log.getTrapRowsWithTime(from, to, "127.0.0.44", 1, 0, 2, ne)));
            Assert.True(log.trapLogEditRow(id, "done"));
            // After the edit the untreated filter returns nothing for this name, and the treated
            // filter returns the row carrying the text.
            Assert.Empty(log.getTrapRowsWithTime(from, to, "127.0.0.44", 99, 0, 2, ne));
            Assert.Equal("done", log.getTrapRowsWithTime(from, to, "127.0.0.44", 99, 0, 1, ne).Single().TrapTreatMent);
            // Single takes a predicate because the shared database may hold other operator rows in
            // the window.
            Assert.Equal(OperLogTypes.SetDeviceParam, log.getOperRowsWithTime(from, to).Single(o => o.OperLogContent == ne).OperLogType);
            log.Dispose();
        }

        [Fact]
        public void MonthlyBackupWritesTheLastMonthAsText()
        {
            string dir = TempDir();
            LogDatabaseEngine log = AccessEngine(dir);
            log.trapLogInsertRow(Trap(TrapLogTypes.SolvizaAlarmEventLoLo, "127.0.0.45", "this month", now.AddDays(-3)));
            log.trapLogInsertRow(Trap(TrapLogTypes.SolvizaAlarmEventLoLo, "127.0.0.45", "last year", now.AddDays(-400)));
            log.operLogInsertRow(new Oper(1, OperLogTypes.BackupLog, "backup asked", now.AddDays(-1), "admin"));
            // With now plus one day as the reference, the three-day-old row falls in the month
            // written and the 400-day-old row does not.
            log.backupMonthTrapLog(now.AddDays(1));
            log.backupMonthOrapLog(now.AddDays(1));

            // Single needs exactly one matching file, which holds because the folder is new.
            string alarms = File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "DBbackup"), "*AlarmLogList.txt").Single());
            // Alarm lines are comma-separated and begin with address, NE name and content.
            Assert.Contains("127.0.0.45,this month,content of this month", alarms);
            Assert.DoesNotContain("last year", alarms);
            Assert.Contains("BackupLog,backup asked", File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "DBbackup"), "*EventLogList.txt").Single()));
        }

        [Fact]
        public void CompactionKeepsTheRows()
        {
            string dir = TempDir();
            LogDatabaseEngine log = AccessEngine(dir);
            log.trapLogInsertRow(Trap(TrapLogTypes.SolvizaAlarmEventHi, "127.0.0.46", "kept", now.AddMinutes(-1)));
            // Nothing in the tree calls compressDB; it is run here as it stands.
            typeof(LogDatabaseEngine).GetMethod("compressDB", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(log, null);
            log.Dispose();
            // After compaction and Dispose, the temporary compaction file no longer exists.
            Assert.False(File.Exists(Path.Combine(dir, "compact.mdb")));
            // A new engine on the same static paths still reads the row, so compaction kept it.
            Assert.Equal(new[] { "kept" }, Names(new LogDatabaseEngine().getTrapRowsWithTime(from, to, "", 99, 0, 0, "")));
        }

        [Fact]
        public void AlarmModelShowsAlarmsAndRecoversAnOfflineDevice()
        {
            Display.Ensure();
            LogDatabaseEngine log = AccessEngine(TempDir());
            CViewTrapLog view = new CViewTrapLog();
            // The model writes each alarm to the log engine and adds it to the view it is given.
            CurrentAlarmModel model = new CurrentAlarmModel(log, false, false) { cViewTrapLog = view };
            model.insertTrapLog(TrapLogTypes.TestOffline, "127.0.0.47", "rx", "offline", now.AddMinutes(-1), "", "", 0);
            Assert.Equal(1, view.getNum());
            // The online alarm for the same device is listed as well, which makes two rows.
            model.insertTrapLog(TrapLogTypes.TestOnline, "127.0.0.47", "rx", "online", now, "", "", 0);
            Assert.Equal(2, view.getNum());
            // No device is left with open alarms once it is back online.
            Assert.Empty(model.withUndoTrapsDevs());
            // The offline row is now treated and carries the treatment text the model writes on
            // recovery.
            Assert.Equal("自动恢复", log.getTrapRowsWithTime(from, to, "127.0.0.47", 99, 0, 1, "").Single().TrapTreatMent);
            // Stops the model's worker thread.
            model.stopThread();
        }

        static CViewTrapLog ListOf(params int[] ids)
        {
            Display.Ensure();
            CViewTrapLog view = new CViewTrapLog();
            // Row i gets address 127.0.0.(50+i) and i as both parameter and id; for i = 3 that is
            // 127.0.0.53.
            view.appendRows(ids.Select(i => new Row(TrapLogTypes.SolvizaAlarmEventHi, "127.0.0." + (50 + i), "ne" + i, "c", now, "p", i.ToString()) { TrapLogID = i }).ToList());
            _ = view.getListview().Handle;   // Mono's list view sorts and selects only once it has a window
            return view;
        }

        static string Column(CViewTrapLog view, int col) { return string.Join(",", view.getListview().Items.Cast<ListViewItem>().Select(i => i.SubItems[col].Text)); }

        [Fact]
        public void AlarmListSortsByTheClickedColumnAndClears()
        {
            CViewTrapLog view = ListOf(3, 10, 2);
            // Before any sort, rows appear in reverse order of appending, so 3,10,2 shows as
            // 2,10,3.
            Assert.Equal("2,10,3", Column(view, 0));
            ListViewHelper.ListView_ColumnClick(view.getListview(), new ColumnClickEventArgs(0));
            // The first click sorts numerically ascending, giving 2,3,10 and not the text order
            // 10,2,3; the second click reverses it.
            Assert.Equal("2,3,10", Column(view, 0));
            ListViewHelper.ListView_ColumnClick(view.getListview(), new ColumnClickEventArgs(0));
            Assert.Equal("10,3,2", Column(view, 0));
            ListViewHelper.ListView_ColumnClick(view.getListview(), new ColumnClickEventArgs(2));
            // Clicking the address column sorts the three addresses ascending.
            Assert.Equal("127.0.0.52,127.0.0.53,127.0.0.60", Column(view, 2));
            // Clearing empties the list, so the row count drops to 0.
            view.clearCotent();
            Assert.Equal(0, view.getNum());
        }

        [Fact]
        public void AlarmListIsWrittenToExcel()
        {
            CViewTrapLog view = ListOf(1, 2);
            string file = Path.Combine(Path.GetTempPath(), "logs-" + Guid.NewGuid().ToString("N") + ".xls");
            // Writes the list's column headers and its rows to the file.
            Excel.ExcelEngine.WriteExcel(file, view.getListview(), view.rowList);
            using (FileStream fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Row 0 holds the column headers, and cell 2 is the address column's header.
                Assert.Equal("来源", sheet.GetRow(0).GetCell(2).StringCellValue);
                // Row 1 is the first listed row; because rows appear in reverse order, that is id
                // 2 with address 127.0.0.52.
                Assert.Equal("127.0.0.52", sheet.GetRow(1).GetCell(2).StringCellValue);
                // LastRowNum is zero-based, so 2 means one header row and two data rows.
                Assert.Equal(2, sheet.LastRowNum);
            }
        }

        class Locator : ItrapPostion
        {
            /// <summary>
            /// Keeps the last row handed to positionTrap.
            /// </summary>
            public Row located;
            public void positionTrap(Row row) { located = row; }
        }

        [Fact]
        public void PositionHandsTheSelectedAlarmToTheTree()
        {
            CViewTrapLog view = ListOf(4, 5);
            Locator tree = new Locator();
            view.itrapPostion = tree;
            // The rows are listed as 5,4, so item 1 is row 4 with address 127.0.0.54.
            view.getListview().Items[1].Selected = true;
            // Called directly with no sender; it passes the selected row to itrapPostion.
            view.Postion(null, EventArgs.Empty);
            Assert.Equal("127.0.0.54", tree.located.TrapDevAddress);
        }
    }
}
