/*
 * Starts the desktop client by setting the alarm OID strings on a shared static holder,
 * initialising language support, and reading a saved IP address from hconfig.xml next to the
 * executable. The user confirms or edits that address in a dialog. A valid address is written back
 * to the file, and SNMP device objects are built around it. A form hosting the device panel is
 * then run. If reading, parsing or saving fails, or the dialog does not set its OK flag to 1, Main
 * returns before any form is shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.snmp.pduLib;
using System.Xml;

namespace fentaRia
{
    static class Program
    {
        static Mutex appMutex = null;
        public static Mutex AppMutex
        {
            get { return Program.appMutex; }
        }

        /// <summary>
        /// Static so that code outside Main can reach the filter. It stays null until Main assigns
        /// it just before the message loop starts.
        /// </summary>
        public static productParamFillter filter { get; set; }
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These assignments come first so that any later code reading VariableSnmpVar sees
            // these OIDs.
            VariableSnmpVar.analogAlarmHIHI = ".1.3.6.1.4.1.5591.1.1.1.1.4.18";
            VariableSnmpVar.analogAlarmHI = ".1.3.6.1.4.1.5591.1.1.1.1.5.18";
            VariableSnmpVar.analogAlarmLo = ".1.3.6.1.4.1.5591.1.1.1.1.6.18";
            VariableSnmpVar.analogAlarmLoLo = ".1.3.6.1.4.1.5591.1.1.1.1.7.18";
            VariableSnmpVar.analogAlarmDeadband = ".1.3.6.1.4.1.5591.1.1.1.1.9.18";
            VariableSnmpVar.AlarmEnOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.2.18";
            VariableSnmpVar.AlarmSatOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.3.18";

            ClsLanguageExmp.init (true,true);//多语言初始化

            string filename = Application.StartupPath + @"\hconfig.xml";
            XmlNodeList xmlNds;
            XmlDocument xmlDoc;
            string tmdIp;
            try
            {
                xmlDoc = new XmlDocument();
                xmlDoc.Load(filename);
                // A missing file, a missing msgConectConfig root, or a root with no children all
                // end up throwing here. The catch below then exits the program.
                XmlNode mgmsgTest = xmlDoc.SelectSingleNode("msgConectConfig");
                xmlNds = mgmsgTest.ChildNodes;
                tmdIp = xmlNds[0].InnerText;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message,"读取IP配置失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            intBackInfo back = new intBackInfo();
            // The dialog stores the typed text in back. The static isOked flag is read only after
            // the dialog has closed.
            using (FVarValue fvar = new FVarValue(back, "EDFA IP：", tmdIp)) { fvar.ShowDialog(); }
            if (FVarValue.isOked == 1)
            {
                System.Net.IPAddress ip;
                try
                {
                    ip = System.Net.IPAddress.Parse(back.rString);
                }
                catch (Exception)
                {
                    MessageBox.Show("无效IP!","警告");
                    return;
                }
                

                try
                {
                    // The parsed address is saved in its normalised form, so the next launch
                    // pre-fills the dialog with it.
                    xmlNds[0].InnerText =  ip.ToString();
                    xmlDoc.Save(filename);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "IP写入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                trapData td = new trapData();
                wos3k_SCTE_PrevailSnmp snpSrvBs = new wos3k_SCTE_PrevailSnmp(".1", 0);
                // The device is configured through the static me instance, using UDP and the
                // community strings "public" and "private".
                wos3k_SCTE_PrevailSnmp.me.thisDev = new CDevice("public", "private", ip.ToString(), NetTypes.udp);
                wos3k_SCTE_PrevailSnmp.me.sver = new quarania.snmp.pduLib.PDUServerForOneDev(0);
                wos3k_SCTE_PrevailSnmp.me.isAdmin = true;
                Fwos3k_SCTEPrevail fSrvs= new Fwos3k_SCTEPrevail(wos3k_SCTE_PrevailSnmp.me, new pduItfc.VtrLogSvr());
                Form parentForm = new Form(); parentForm.Controls.Add(fSrvs);fSrvs.Dock=DockStyle.Fill; parentForm.StartPosition = FormStartPosition.CenterScreen;
                parentForm.Size = new System.Drawing.Size(1300, 900);
                filter = new productParamFillter();
                // The filter is bound to the panel and the SNMP object before its thread is
                // started with the 5000 argument.
                filter.setTarget(fSrvs, snpSrvBs);
                filter.launchLastViewThread(5000);
                // Blocks until parentForm closes.
                Application.Run(parentForm);
            }
        }
    }
}
