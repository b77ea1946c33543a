/*
 * Main inserts 200000 randomly generated trap log rows into the MySQL log database. It then writes
 * a one-row ListView to test1.xls beside the executable. No window is ever opened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Remoting.Contexts;

using quarania.solviza.BaseLog;
using logDataEngine;

using alarmLog;

namespace alarmLog
{
    static class Program
    {

        /// <summary>
        /// Each row gets a random trap type, a four-part dotted device address, a place name and a
        /// parameter tag. The rows are inserted one at a time after initlogAccess.
        /// </summary>
        public static void addMountTraplogs()
        {
            Random ran = new Random();
            MysqlLogDatabaseEngine meng = new MysqlLogDatabaseEngine();
            meng.initlogAccess();


            string[] guancao = new string[] { "光功率", "制冷电流", "温度", "inputlelevel", "输出电平", "wavelength", "agc", "att", "mgc" };
            string[] addrls = new string[] { "绍兴", "root", "浙江", "瓜沥2", "瓜沥3", "泸州", "japan", "newyork", "korea", "tailand"};


            for (int firstaddrs = 0; firstaddrs < 200000; firstaddrs++)
            {


                // Random.Next excludes its upper bound, so the type value runs from 1 to 10.
                // Likewise, the first address part runs from 1 to 49 and the other parts from 1 to
                // 19.
                TrapLogTypes tp = (TrapLogTypes)ran.Next(1, 11);

              

                string devip = ran.Next(1, 50) + "." + ran.Next(1, 20) + "." + ran.Next(1, 20) + "." + ran.Next(1, 20);

                string dtest = "a test trap";

             
                DateTime t = DateTime.Now;
                string firstaddrss = addrls[ran.Next(0, addrls.Length)];

                string tag = guancao[ran.Next(0, guancao.Length)];


                NlogType.dranorixTrapLogTableRow rw = new NlogType.dranorixTrapLogTableRow(tp, devip, firstaddrss, dtest, t, tag, string.Empty);
                rw.TrapTreatMent = "无需处理";
                meng.trapLogInsertRow(rw);
            }
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Generation runs to completion before the Excel export starts.
            Program.addMountTraplogs();

            System.Windows.Forms.ListView list1 = new ListView();
            System.Windows.Forms.ListViewItem itm1 = new ListViewItem(new string[] { "22", "33", "xxl" });
            list1.Items.Add(itm1);
            Excel.ExcelEngine.WriteExcel(Application.StartupPath+"\\test1.xls", list1, new List<NlogType.dranorixTrapLogTableRow>());

        }




      








        





       
    }
}
