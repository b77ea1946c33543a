/*
 * Starts a single-instance device IP manager and supplies the handlers its search window calls for
 * a chosen device. Main builds one IPSetEngne and gives its PDU server to DeviceSearchEngine as
 * well. It then wires setIP and resetNmsCell into CDialogSearchDev and runs that window, which
 * also serves as the on-screen log. setIP reads a device's three network values, lets the user
 * edit them through a shared DgBkNetInfo, then writes and logs them and may restart the device.
 * isEnglishiVersion picks English or Chinese text for every message and log line.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Net;
using quarania.solviza.common;
using System.Threading;

namespace quarania.commonComponent
{
    internal static class Program
    {
        /// <summary>
        /// This is the main window and the target of appearOneLog, so it must exist before either
        /// handler runs.
        /// </summary>
        public static CDialogSearchDev logAppender;
        public static IPSetEngne ipSetEngne;
        /// <summary>
        /// Main also passes this flag to ClsLanguageExmp.init and to the main window's constructor.
        /// </summary>
        public static bool isEnglishiVersion = true;

        public static bool isStartLogEngine = false;
        //控制句柄，确保只有一个程序实例存在
        private static Mutex appMutex = null;
        public static Mutex AppMutex
        {
            get { return Program.appMutex; }
        }
        //日志记录器
        private static ILog log;
        public static ILog SysLog
        {
            get { return Program.log; }
        }
        //错误日志记录器
        private static ILog log2;
        public static ILog ErrorLog
        {
            get { return Program.log2; }
        }


        /// <summary>
        /// The restart is logged whatever the outcome, because IPSetEngne.resetNmsCell swallows
        /// errors. The community is fixed at "public".
        /// </summary>
        public static void resetNmsCell(string destDeviceIP)
        {
            ipSetEngne.resetNmsCell(destDeviceIP,"public");
            if (isEnglishiVersion)
            {
                logAppender.appearOneLog("Restart device       Time： " + System.DateTime.Now.ToString() + "    Destination：" + destDeviceIP);
            }
            else
            {
                logAppender.appearOneLog("重启应答器记录      时间： " + System.DateTime.Now.ToString() + "    目标：" + destDeviceIP);
            }

        }

        public static void setIP(string destDeviceIP)
        {
            // This is the read community for all three GETs; the SET below also writes with
            // "public".
            string eroCommunity = "public";

            DgBkNetInfo tmpNetInfo = new DgBkNetInfo();
            tmpNetInfo.isAuthSuccess = false;

            try
            {
                // getNetInfor returns null on failure, and IPAddress.Parse(null) throws. Any
                // failed read therefore lands in the catch, and no dialog is shown.
                tmpNetInfo.IP = IPAddress.Parse(Program.ipSetEngne.getNetInfor(destDeviceIP, eroCommunity, IPSetEngne.IPAdddressStrOid));
                tmpNetInfo.GW = IPAddress.Parse(Program.ipSetEngne.getNetInfor(destDeviceIP, eroCommunity, IPSetEngne.GetwayStrOid));
                tmpNetInfo.SBT = IPAddress.Parse(Program.ipSetEngne.getNetInfor(destDeviceIP, eroCommunity, IPSetEngne.SubnetStrOid));
            }
            catch (Exception)
            {
                if (isEnglishiVersion)
                {
                    MessageBox.Show("Failed to get IP Parameter values！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("获取IP信息失败！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // These are kept as text before the dialog, so the log line can show the values read
            // from the device beside those in tmpNetInfo afterwards.
            string _oldIp = tmpNetInfo.IP.ToString();
            string _oldGw = tmpNetInfo.GW.ToString();
            string _oldSBT = tmpNetInfo.SBT.ToString();

            var frm = new FNewNetParam(tmpNetInfo,true);
            frm.ShowDialog();

            // Only an isAuthSuccess of true leads to the write. isResetDevice is checked
            // separately below.
            if (tmpNetInfo.isAuthSuccess)
            {
                string MAC = ",";

                // setNMSNetInfo throws when the device gives no reply or refuses the SET, so the
                // log line is written only for a change the device accepted.
                try
                {
                    ipSetEngne.setNMSNetInfo(tmpNetInfo.IP,tmpNetInfo.GW,tmpNetInfo.SBT,destDeviceIP,"public");


                    if (isEnglishiVersion)
                    {
                        logAppender.appearOneLog("Set IP parameters      Time： " + System.DateTime.Now.ToString() + "    Destination：" + destDeviceIP + "   Content：" + _oldIp + MAC + _oldGw + MAC + _oldSBT + "---->" + tmpNetInfo.IP + MAC + tmpNetInfo.GW + MAC + tmpNetInfo.SBT);
                    }
                    else
                    {
                        logAppender.appearOneLog("设置IP信息      时间： " + System.DateTime.Now.ToString() + "    目标：" + destDeviceIP + "   内容：" + _oldIp + MAC + _oldGw + MAC + _oldSBT + "---->" + tmpNetInfo.IP + MAC + tmpNetInfo.GW + MAC + tmpNetInfo.SBT);
                    }
                }
                catch (Exception)
                {
                    if (isEnglishiVersion)
                    {
                        MessageBox.Show("Failed to set IP Parameter values！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("设置IP信息失败！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }




            // Runs whether the write succeeded, failed or was never attempted because
            // isAuthSuccess was false.
            if (tmpNetInfo.isResetDevice)
            {
                ipSetEngne.resetNmsCell(destDeviceIP, "public");
                if (isEnglishiVersion)
                {
                    logAppender.appearOneLog("Restart device       Time： " + System.DateTime.Now.ToString() + "    Destination：" + destDeviceIP);
                }
                else
                {
                    logAppender.appearOneLog("重启应答器记录      时间： " + System.DateTime.Now.ToString() + "    目标：" + destDeviceIP);
                }
            }   
        }
       /// <summary>
       /// SBT is read here with the address and gateway, so setNMSNetInfo gets all three.
       /// </summary>
       public static void setIDDDDDD(string destDeviceIP)
        {
            string eroCommunity = "public";

            DgBkNetInfo tmpNetInfo = new DgBkNetInfo();
            tmpNetInfo.isAuthSuccess = false;

            try
            {
                // The address and gateway come from other object IDs than setIP uses, while the
                // mask read and the write use the IPSetEngne IDs.
                tmpNetInfo.IP = IPAddress.Parse(Program.ipSetEngne.getNetInfor(destDeviceIP, eroCommunity, ".1.3.6.1.4.1.17409.1.3.1.3.0"));
                tmpNetInfo.GW = IPAddress.Parse(Program.ipSetEngne.getNetInfor(destDeviceIP, eroCommunity, ".1.3.6.1.4.1.17409.1.3.1.19.0"));
                tmpNetInfo.SBT = IPAddress.Parse(Program.ipSetEngne.getNetInfor(destDeviceIP, eroCommunity, IPSetEngne.SubnetStrOid));
            }
            catch (Exception)
            {
                if (isEnglishiVersion)
                {
                    MessageBox.Show("Failed to get IP Parameter values！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("获取信息失败！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            var frm = new FNewNetParam(tmpNetInfo,isEnglishiVersion);
            frm.ShowDialog();

            if (tmpNetInfo.isAuthSuccess)
            {
                // With no try here, a failed SET propagates to the caller, and no log line is
                // written.
                ipSetEngne.setNMSNetInfo(tmpNetInfo.IP, tmpNetInfo.GW, tmpNetInfo.SBT, destDeviceIP, "public");
            }
        }

        /// <summary>
        /// 设置文化特性
        /// </summary>
        public static void SetCurrentCulture(string name)
        {
            // A null or empty name falls back to English. An unknown name makes the CultureInfo
            // constructor throw.
            if (string.IsNullOrEmpty(name))
            {
                name = "en";
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool ret;
            // ret is true only when this call created the named mutex, so a second running copy
            // sees false and exits. Holding the mutex in a static field keeps it alive for the
            // whole process.
            appMutex = new Mutex(false, "Device IP Manager", out ret);
            if (!ret)
            {
                if (isEnglishiVersion)
                {
                    MessageBox.Show("The program has already been started!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("系统已经运行了另外一个实例", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Environment.Exit(0);
            }
            // Turns off the check that throws when controls are used from a thread other than the
            // one that created them.
            Control.CheckForIllegalCrossThreadCalls = false;
            ClsLanguageExmp.init(isEnglishiVersion, true);
            // Loads the log4net settings from the application configuration before the two loggers
            // are looked up by name.
            log4net.Config.XmlConfigurator.Configure();
            log = log4net.LogManager.GetLogger("loginfo");
            log2 = log4net.LogManager.GetLogger("logerror");

            ipSetEngne = new IPSetEngne();
            ipSetEngne.pduSevr = new PDUServerSearch();
            // The search engine and the IP engine share one PDU server instance.
            DeviceSearchEngine.searcher = ipSetEngne.pduSevr;
            // The window's set-IP and restart buttons run these for the selected address.
            CDialogSearchDev.setIPHandler = setIP;
            CDialogSearchDev.resetHandler = resetNmsCell;

            try
            {

                logAppender = new CDialogSearchDev(isEnglishiVersion);
                // Blocks until the main window closes.
                Application.Run(logAppender);



            }
            catch (Exception ex)
            {
                Program.ErrorLog.InfoFormat("{0}{1}", ex, ex.ToString());
                Environment.Exit(0);
            }
            finally
            {
                // Runs after Application.Run returns and also after the catch, ending the process
                // with exit code 0 in both cases.
                Environment.Exit(0);
            }
        }
    }


    /// <summary>
    /// Mutable carrier passed to FNewNetParam. setIP fills IP, GW and SBT from the device and reads
    /// the dialog's results back from the same object.
    /// </summary>
    public class DgBkNetInfo
    {
        public IPAddress IP;
        public IPAddress GW;
        public IPAddress SBT;
        /// <summary>
        /// Read after the dialog closes; true makes setIP restart the device.
        /// </summary>
        public bool isResetDevice;
        public bool isAuthSuccess;

        public DgBkNetInfo()
        {
        }
    }
}
