/*
 * Sets up, in the test process, the static state the main manager reads at start, and gives tests
 * plain access to its MariaDB database. Root climbs from the test host's folder to the folder
 * holding config/hconfig.xml. Prepare copies the built program's data files next to the test host
 * and makes the two .mdb files. It then fills the Program and config statics, building the log
 * engine before the alarm model that takes it. Sql and Scalar open a new connection on each call,
 * and Find searches a control tree for the first control of a given type.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenroLia;
using MySql.Data.MySqlClient;
using quarania.solviza.common;
using quarania.solviza.db;
using quarania.solviza.sauth;
using quarania.solviza.trap;

namespace Tests.Support
{
    /// <summary>
    /// The main manager (014 + 016) in the tests' process: what Program.Main sets up before its main
    /// window, with the files its build puts beside the exe, and its MariaDB rows.
    /// </summary>
    static class MainManager
    {
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            // Trimming the trailing '/' makes GetDirectoryName drop one folder per pass; if no
            // folder above holds the file, the path runs out and the loop fails.
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "config", "hconfig.xml"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        public static void Prepare(bool autoLogin)
        {
            Display.Ensure();
            string exe = Path.Combine(Root, "build", "FenroLia", "bin", "Debug");
            // The fixed files plus every file in the build's alarmwavs folder, each given as a
            // path relative to both folders.
            foreach (string f in new[] { "db/phs.wspb", "db/phsen.wspb", "db/auth.sql", "db/WiseView_Log.sql", "hconfig.xml" }
                .Concat(Directory.GetFiles(Path.Combine(exe, "alarmwavs")).Select(w => "alarmwavs/" + Path.GetFileName(w))))
            {
                // Creates db and alarmwavs under the start-up folder before copying into them;
                // existing copies are overwritten.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Application.StartupPath, f)));
                File.Copy(Path.Combine(exe, f), Path.Combine(Application.StartupPath, f), true);
            }
            // The OleDb stand-in makes each .mdb from its .sql on the first open, as the program does at its start.
            Type ole = typeof(DBLogAccess).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            foreach (string f in new[] { "auth.mdb", "WiseView_Log.mdb" })
                using (IDbConnection c = (IDbConnection)Activator.CreateInstance(ole, "Data Source=" + Path.Combine(Application.StartupPath, "db", f))) c.Open();
            ZonfigHardCoding.isAutoLogin = autoLogin;
            ClsLanguageExmp.init(ZonfigHardCoding.pisEn, ZonfigHardCoding.pisEn);
            // The MIB tree is static and loaded only once per process, even if Prepare runs again.
            if (MibProcess.MibOperObj == null) MibProcess.initMibOperObj(Root);
            MysqlConnectInfor.userID = MysqlConnectInfor.passwd = "nms";
            Program.dBLogAccess = new DBLogAccess();
            // The log engine is built before the alarm model, which is constructed with it.
            Program.logDatabaseEngine = new logDataEngine.LogDatabaseEngine();
            Program.iAlarmLogEngine = new alarmLog.CurrentAlarmModel(Program.logDatabaseEngine, false, false);
        }

        /// <summary>
        /// The parameter rows as the kernel loads them at its start: db\phs.wspb and db\phsen.wspb,
        /// which the main manager's build makes from db/BaseDB.sql and db/WiseView_NMS_EN.sql.
        /// </summary>
        public static TrapDecoder ShippedRows()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "db"));
            foreach (string f in new[] { "phs.wspb", "phsen.wspb" })
                File.Copy(Path.Combine(Root, "build", "FenroLia", "bin", "Debug", "db", f), Path.Combine(Application.StartupPath, "db", f), true);
            CParamRows rows = new CParamRows();
            TrapDecoder decoder = new TrapDecoder();
            rows.ParmsTableAllRows.ForEach(decoder.AddParamInfo);
            rows.ENParmsTableAllRows.ForEach(decoder.AddENParamInfo);
            rows.zalraliaParmsTableAllRows.ForEach(decoder.AddlytbParamInfo);
            return decoder;
        }

        static MySqlCommand Command(MySqlConnection c, string text, object[] values)
        {
            // Opens the caller's connection and binds the values by position as @0, @1 and so on;
            // the caller disposes the connection.
            c.Open();
            MySqlCommand command = new MySqlCommand(text, c);
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@" + i, values[i]);
            return command;
        }

        public static void Sql(string text, params object[] values)
        {
            // Each call opens and disposes its own connection to hfctraplogs on localhost with the
            // nms account.
            using (MySqlConnection c = new MySqlConnection("database=hfctraplogs;User ID=nms;Password=nms;server=localhost"))
                Command(c, text, values).ExecuteNonQuery();
        }

        public static object Scalar(string text, params object[] values)
        {
            // ExecuteScalar gives the first column of the first row, or null when there are no
            // rows.
            using (MySqlConnection c = new MySqlConnection("database=hfctraplogs;User ID=nms;Password=nms;server=localhost"))
                return Command(c, text, values).ExecuteScalar();
        }

        public static T Find<T>(Control c) where T : Control
        {
            // Depth first, parent before children, with c itself included; null if no control in
            // the tree has type T.
            if (c is T) return (T)c;
            foreach (Control child in c.Controls)
            {
                T t = Find<T>(child);
                if (t != null) return t;
            }
            return null;
        }
    }
}
