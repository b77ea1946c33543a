/*
 * Starts the single-instance search tool and carries the two device actions the search window
 * triggers: editing IP settings and restarting. Main wires one SearchClient into both IpService
 * and Searcher, so every SNMP request shares one session. It then registers setIP and resetNmsCell
 * as the window's handlers and runs the window. The static fields hold that shared state, with
 * isEn choosing English or Chinese for every message and log line.
 */
using System;
using System.Net;
using System.Windows.Forms;
using quarania.solviza.common;
using System.Threading;

namespace quarania.solviza.find
{
    static class Program
    {
        /// <summary>
        /// The main window, which is also the target of every log line written here.
        /// </summary>
        public static FSearchView logAppender;
        public static bool isEn = true;
        public static int searchDefiType = 0;
        public static bool isStartLogEngine = false;

        /// <summary>
        /// Named mutex held for the life of the process, so a second start can detect the first.
        /// </summary>
        static Mutex appMutex = null;
        public static Mutex AppMutex
        {
            get { return Program.appMutex; }
        }
        public static IpService ipSetEngne;//调用中层

        /// <summary>
        /// Uses community public and writes the log line unconditionally. reset reports no outcome,
        /// so the entry records that a restart was requested, not that it happened.
        /// </summary>
        public static void resetNmsCell(string destDeviceIP)
        {
            ipSetEngne.reset(destDeviceIP, "public");
            if (isEn)
                logAppender.appearOneLog("Restart device       Time： " + DateTime.Now.ToString() + "    Destination：" + destDeviceIP);
            else
                logAppender.appearOneLog("重启应答器记录      时间： " + DateTime.Now.ToString() + "    目标：" + destDeviceIP);
        }

        public static void setIP(string destDeviceIP)
        {
            // The same community is used for the reads and for the writes.
            string RWComm = "public";
            DgBkNetInfo dB = new DgBkNetInfo();
            dB.isAuthSuccess = false;
            // Any null from getNetInfor makes IPAddress.Parse throw. One failed read of the three
            // therefore aborts the whole edit with an error box, and nothing is shown or written.
            try
            {
                dB.IP = IPAddress.Parse(ipSetEngne.getNetInfor(destDeviceIP, RWComm, IpService.ipOid));
                dB.GW = IPAddress.Parse(ipSetEngne.getNetInfor(destDeviceIP, RWComm, IpService.getwayOid));
                dB.SBT = IPAddress.Parse(ipSetEngne.getNetInfor(destDeviceIP, RWComm, IpService.subnetOid));
            }
            catch (Exception ex)
            {
                if (isEn)
                    MessageBox.Show("Failed to get IP Parameter values！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("获取IP信息失败！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The old values are captured as text now because dB itself goes to the dialog. The
            // log line below compares these strings with dB's fields after the dialog closes.
            string ipo = dB.IP.ToString();
            string gwo = dB.GW.ToString();
            string sbto = dB.SBT.ToString();

            // ShowDialog blocks until the dialog closes. The dialog reports the user's choice
            // through dB.isAuthSuccess and dB.isResetDevice, and both stay false unless it sets
            // them.
            FNetView fNetView = new FNetView(dB, true);
            fNetView.ShowDialog();

            if (dB.isAuthSuccess)
            {
                string comma = ",";
                // set throws when the device gives no reply or refuses the SET, so the log line
                // is written only for a change the device accepted.
                try
                {
                    ipSetEngne.set(dB.IP, dB.GW, dB.SBT, destDeviceIP, RWComm);
                    if (isEn)
                        logAppender.appearOneLog("Set IP parameters      Time： " + DateTime.Now.ToString() + "    Destination：" + destDeviceIP + "   "
                                + "Content：" + ipo + comma + gwo + comma + sbto + "---->" + dB.IP + comma + dB.GW + comma + dB.SBT);
                    else
                        logAppender.appearOneLog("设置IP信息      时间： " + DateTime.Now.ToString() + "    目标：" + destDeviceIP + "   "
                                + "内容：" + ipo + comma + gwo + comma + sbto + "---->" + dB.IP + comma + dB.GW + comma + dB.SBT);
                }
                catch (Exception)
                {
                    if (isEn)
                        MessageBox.Show("Failed to set IP Parameter values！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("设置IP信息失败！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The restart runs after the write. It also runs when the write failed or was skipped,
            // since it depends only on isResetDevice.
            if (dB.isResetDevice)
            {
                ipSetEngne.reset(destDeviceIP, RWComm);
                if (isEn)
                    logAppender.appearOneLog("Restart device       Time： " + DateTime.Now.ToString() + "    Destination：" + destDeviceIP);
                else
                    logAppender.appearOneLog("重启应答器记录      时间： " + DateTime.Now.ToString() + "    目标：" + destDeviceIP);
            }
        }

        /// <summary>
        /// dB.SBT is filled here from the subnet OID, so dB.SBT.ToString() below and the set call
        /// have a value.
        /// </summary>
        public static void setIDDDDDD(string destDeviceIP)
        {
            string RWComm = "public";
            DgBkNetInfo dB = new DgBkNetInfo();
            dB.isAuthSuccess = false;
            try
            {  
                // IP and gateway come from two other objects, the same pair a type 2 search asks
                // for, while the mask uses the usual subnet object.
                dB.IP = IPAddress.Parse(ipSetEngne.getNetInfor(destDeviceIP, RWComm, ".1.3.6.1.4.1.17409.1.3.1.3.0"));
                dB.GW = IPAddress.Parse(ipSetEngne.getNetInfor(destDeviceIP, RWComm, ".1.3.6.1.4.1.17409.1.3.1.19.0"));
                dB.SBT = IPAddress.Parse(ipSetEngne.getNetInfor(destDeviceIP, RWComm, IpService.subnetOid));
            }
            catch (Exception ex)
            {
                if (isEn)
                    MessageBox.Show("Failed to get IP Parameter values！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("获取信息失败！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            string ipo = dB.IP.ToString();
            string gwo = dB.GW.ToString();
            string sbto = dB.SBT.ToString();

            FNetView fNetView = new FNetView(dB, isEn);
            fNetView.ShowDialog();

            // Here set is not wrapped in a try, so a failed write throws to the caller, and
            // nothing is logged.
            if (dB.isAuthSuccess)
            {
                ipSetEngne.set(dB.IP, dB.GW, dB.SBT, destDeviceIP, RWComm);
            }
        }


        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool ret;
            // initiallyOwned is false, so ret reports only whether this call created the mutex.
            // False means another process already has it, and the process exits right after the
            // message.
            appMutex = new Mutex(false, "Device IP Manager", out ret);
            if (!ret)
            {
                if (isEn)
                    MessageBox.Show("The program has already been started!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("系统已经运行了另外一个实例","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Environment.Exit(0);
            }

            // Turns off the cross-thread check, so background threads can touch controls without
            // an exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            ClsLanguageExmp.init(isEn,true);

            // Reads log4net settings from the application configuration file.
            log4net.Config.XmlConfigurator.Configure();
            ipSetEngne = new IpService();
            ipSetEngne.iPduCommunication = new SearchClient();
            // Searcher gets the same object, so search requests and IP reads and writes all go
            // through one session. Search replies reach SearchClient's callback.
            Searcher.iPduCommunication = ipSetEngne.iPduCommunication;
            // The window's set-IP and restart buttons run these for the selected address.
            FSearchView.setIPHandler = setIP;
            FSearchView.resetHandler = resetNmsCell;

            // Whether the window closes normally or throws, the process ends with exit code 0.
            try
            {
                logAppender = new FSearchView(isEn);
                Application.Run(logAppender);
            }
            catch (Exception) { Environment.Exit(0); }
            finally {  Environment.Exit(0); }

        }
    }
}
