using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenroLia;
using MySql.Data.MySqlClient;
using quarania.solviza.common;
using quarania.solviza.db;
using quarania.solviza.sauth;
using quarania.solviza.trap;
using Tests.Support;
using VDevs.Model;
using Xunit;

namespace Tests
{
    /// <summary>The main manager from its start: the tree from MariaDB, the online polling.</summary>
    public class FenroLiaTests
    {
        static void Sql(string text)
        {
            using (MySqlConnection c = new MySqlConnection("database=hfctraplogs;User ID=nms;Password=nms;server=localhost"))
            {
                c.Open();
                new MySqlCommand(text, c).ExecuteNonQuery();
            }
        }

        [Fact]
        public void TreeLoadsFromDatabaseAndPollingMarksOnlineAndOffline()
        {
            Display.Ensure();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "config", "hconfig.xml"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            string exe = Path.Combine(root, "build", "FenroLia", "bin", "Debug");
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "db"));
            foreach (string f in new[] { "db/phs.wspb", "db/phsen.wspb", "db/auth.sql", "db/WiseView_Log.sql", "hconfig.xml" })
                File.Copy(Path.Combine(exe, f), Path.Combine(Application.StartupPath, f), true);
            // The OleDb stand-in makes each .mdb from its .sql on the first open, as the program does at its start.
            Type ole = typeof(DBLogAccess).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            foreach (string f in new[] { "auth.mdb", "WiseView_Log.mdb" })
                using (System.Data.IDbConnection c = (System.Data.IDbConnection)Activator.CreateInstance(ole, "Data Source=" + Path.Combine(Application.StartupPath, "db", f))) c.Open();
            Sql("DELETE FROM devicetable WHERE NetAddress IN ('127.0.0.40','127.0.0.41'); DELETE FROM usergrouptable WHERE UserGroupName='test group';"
                + "INSERT INTO usergrouptable(UserGroupName,ParentGroupID) VALUES ('test group',-1);"
                + "INSERT INTO devicetable(NetAddress,NetType,UserGroupID,Name) SELECT a, 9, UserGroupID, a FROM usergrouptable, (SELECT '127.0.0.40' a UNION SELECT '127.0.0.41') x WHERE UserGroupName='test group'");
            DeviceAgent dev = Devices.Start("127.0.0.40", "public", ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.17409.1",
                ".1.3.6.1.4.1.17409.1.3.1.1.0 STRING LID-40", ".1.3.6.1.4.1.17409.1.3.1.3.0 STRING WE-1550",
                ".1.3.6.1.4.1.17409.1.3.1.4.0 STRING SN40", ".1.3.6.1.4.1.17409.1.3.1.18.0 OID .1.3.6.1.4.1.17409.1.11",
                ".1.3.6.1.2.1.1.5.0 STRING edfa", ".1.3.6.1.4.1.17409.1.3.1.19.0 STRING EDFA-22");
            try
            {
                using (new KernelStatics())
                {
                // What Program.Main sets up before the main window; the login is the automatic one.
                ZonfigHardCoding.isAutoLogin = true;
                MibProcess.initMibOperObj(root);
                MysqlConnectInfor.userID = MysqlConnectInfor.passwd = "nms";
                Program.dBLogAccess = new DBLogAccess();
                Program.logDatabaseEngine = new logDataEngine.LogDatabaseEngine();
                Program.iAlarmLogEngine = new alarmLog.CurrentAlarmModel(Program.logDatabaseEngine, false, false);
                CDeviceBase online = null, silent = null;
                string group = null;
                Exception error = null;
                Thread ui = new Thread(() =>
                {
                    try {
                    CViewAppMain main = new CViewAppMain();
                    UTree tree = FindTree(main);
                    online = tree["127.0.0.40"];
                    silent = tree["127.0.0.41"];
                    group = online.Parent.Text;
                    } catch (Exception e) { error = e; }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ui.Join();
                Assert.Null(error);
                Assert.Equal("test group", group);
                for (int i = 0; i < 100 && !online.IsOnline; i++) Thread.Sleep(200);
                Assert.True(online.IsOnline);
                Assert.Equal(SOLVIZATypes.EDFA, online.SOLVIZAType);
                Assert.False(silent.IsOnline);
                ((IDisposable)typeof(CViewAppMain).Assembly.GetType("FenroLia.CAppKernel").GetProperty("AppKernel").GetValue(null)).Dispose();
                }
            }
            finally { dev.Stop(); }
        }

        static UTree FindTree(Control c)
        {
            if (c is UTree) return (UTree)c;
            foreach (Control child in c.Controls)
            {
                UTree t = FindTree(child);
                if (t != null) return t;
            }
            return null;
        }
    }
}
