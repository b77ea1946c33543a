/*
 * Starts the trap process. It runs the parameter export and read-back, sets the language flags and
 * loads the MIB trees, then creates the trap server and trap data objects. It prints a check of
 * one name-to-OID lookup and finally enters the Windows message loop.
 */
using quarania.solviza.common;
using System;
using System.Windows.Forms;
using quarania.solviza.trap;
using adventnet.snmp.snmp2;


namespace trapPrcss
{
    static class Program
    { 
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            ParamRowsXML.dojob();

            ClsLanguageExmp.init(false, false);
            ClsLanguageExmp.istrapEn = false;
            
            MibProcess.initMibOperObj(Application.StartupPath);
            new TrapPduServer(); 
            new trapData();

            string str= ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.6";

            string ss = MibProcess.MibOperObj.getSnmpOID("heOpTxInputRFAGCOffset").ToString();
            Console.WriteLine(ss);
            if (ss.Equals(str))
                Console.WriteLine("ok");


            MibProcess.MibOperObj.getNearestNode(new SnmpOID(".1.3.6.1.4.1.5591.1.3.1.3"));

            // Application.Run without a form keeps the process alive in a message loop that has no
            // main window.
            Application.Run();
        }
   }
}
