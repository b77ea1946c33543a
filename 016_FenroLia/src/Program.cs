using System;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.db;
using quarania.solviza.sauth;
using quarania.solviza.trap;
using quarania.solviza.BaseLog;
using logDataEngine;
using alarmLog;

namespace FenroLia
{
    /// <summary>
    /// The main network manager's start: the logs, the alarm model and the MIBs the kernel reads,
    /// then the main window, whose constructor creates the kernel (login, tree, polling).
    /// </summary>
    public static class Program
    {
        public static log4net.ILog logger = log4net.LogManager.GetLogger("FenroLia");
        public static DBLogAccess dBLogAccess;
        public static ILogDatabaseEngine logDatabaseEngine;
        public static IalarmLogEngine iAlarmLogEngine;
        public static bool isStartLogEngine = true;
        /// <summary>
        /// The kernel logs in by ZonfigHardCoding.isAutoLogin; the user management reads it here.
        /// </summary>
        public static bool isAutoLogin { get { return ZonfigHardCoding.isAutoLogin; } }
        public static EnumLogoVersion logoVersion = EnumLogoVersion.维视;
        public static int OnlineInterval = 5;

        /// <summary>
        /// 操作日志视图; the 014 files call it _ViewOperLog.
        /// </summary>
        public static CViewOperLog cViewOperLog;
        public static CViewOperLog _ViewOperLog
        {
            get { return cViewOperLog; }
        }

        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            ClsLanguageExmp.init(ZonfigHardCoding.pisEn, ZonfigHardCoding.pisEn);
            MibProcess.initMibOperObj(Application.StartupPath);
            // The MySQL account of hfctraplogs (the device tree) is hconfig.xml's [6] and [7].
            System.Xml.XmlDocument config = new System.Xml.XmlDocument();
            config.Load(Application.StartupPath + "\\hconfig.xml");
            System.Xml.XmlNodeList cfg = config.SelectSingleNode("msgConectConfig").ChildNodes;
            MysqlConnectInfor.userID = cfg[6].InnerText;
            MysqlConnectInfor.passwd = cfg[7].InnerText;
            dBLogAccess = new DBLogAccess();
            logDatabaseEngine = new LogDatabaseEngine();
            iAlarmLogEngine = new CurrentAlarmModel(logDatabaseEngine, false, false);
            Application.Run(new CViewAppMain());
            // The alarm model's worker is a foreground thread: the process ends with the window.
            Environment.Exit(0);
        }
    }
}
