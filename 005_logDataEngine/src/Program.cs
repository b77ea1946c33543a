/*
 * Entry point that only creates a ParamcollectDatabaseEngine and then returns.
 */
using System;
using System.Windows.Forms;

namespace logDataEngine
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            ParamcollectDatabaseEngine databaseEngine = new ParamcollectDatabaseEngine();
        }
    }
}
