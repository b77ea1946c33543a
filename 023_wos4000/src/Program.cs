/*
 * Builds the device object from the deviceIP app setting, hosts the FWos4000 panel docked in a
 * plain 900 by 560 form centred on screen, attaches a productParamFillter to the panel and
 * theSnmp, starts its refresh thread, then runs the message loop.
 */
using System;
using System.Windows.Forms;
using System.Threading; using System.Diagnostics;
using quarania.solviza.common;
using static quarania.solviza.common.CDataBasePropery;
using quarania.solviza.devBase;  
using pdu = adventnet.snmp.snmp2;
namespace wos4000
{
    /// <summary>
    /// Startup wires the device named by deviceIP in the configuration file to the panel and starts
    /// the periodic refresh thread before the message loop.
    /// </summary>
    static class Program
    {
 
        private static Mutex appMutex;  //声明Mutex
        public static Mutex AppMutex { get { return Program.appMutex; } }
          

        public static productParamFillter  filter { set; get; }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        { new trapData(); 
   
            Wos4000Snmp theSnmp = new Wos4000Snmp("1", 0);
            // Both community strings are "PUBLIC"; if the deviceIP key is missing, AppSettings
            // returns null for the address.
            Wos4000Snmp.me.thisDev = new CDevice("PUBLIC", "PUBLIC", System.Configuration.ConfigurationManager.AppSettings["deviceIP"], NetTypes.ip); 
            Wos4000Snmp.me.sver = new quarania.snmp.pduLib.PDUServerForOneDev(1);
            Wos4000Snmp.me.isAdmin = true;


            FWos4000 fm = new FWos4000(Wos4000Snmp.me, new pduItfc.VtrLogSvr());
            Form form = new Form();
            form.Controls.Add(fm);
            fm.Dock = DockStyle.Fill;

            form.StartPosition = FormStartPosition.CenterScreen;
            form.Size = new System.Drawing.Size(900, 560);

            filter = new productParamFillter();
            filter.setTarget(fm, theSnmp);
            // The thread is launched before Application.Run, which blocks until the form is
            // closed.
            filter.launchLastViewThread(5000); 
            Application.Run(form);


        }
    }
}
