/*
 * Wraps a native short-message library loaded from SMEntry.dll. xmlConfigMsgTest fills the
 * database and login fields from msgIni.xml, and loginMsgItfc then starts the library with the
 * database values and logs in with the login values. Any non-zero return code becomes an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace quarania.solviza.mmsg
{
    public class MsgSendTest
    {

        /// <summary>
        /// These fields stay "unknow" unless msgIni.xml has exactly five child elements.
        /// </summary>
        public String DBName = "unknow";
        public String DBAccount = "unknow";
        public String DBPassword = "unknow";
        public String loginName = "unknow";
        public String loginPasswd = "unknow";

      
        /// <summary>
        /// Each import binds by entry-point name, strings are marshalled as ANSI by default, and
        /// loginMsgItfc treats an int result of 0 as success.
        /// </summary>
        [DllImport("SMEntry.dll", EntryPoint = "SP_Startup")]
        public static extern int SP_Startup(string DBName, string Account, string Password);

        [DllImport("SMEntry.dll", EntryPoint = "SP_Login")]
        public static extern int SP_Login(string Operator, string Password);

        [DllImport("SMEntry.dll", EntryPoint = "SubmitShortMessage")]
        public static extern int SubmitShortMessage(string AtTime, string SourceAddr, string DestAddr, string Content, uint ContentLen, byte NeedStateReport, string ServiceID, string FeeType, string FeeCode);


        [DllImport("SMEntry.dll", EntryPoint = "SP_Cleanup")]
        public static  extern void SP_Cleanup();

        [DllImport("SMEntry.dll", EntryPoint = "SP_Logout")]
        public static  extern void SP_Logout();


        public void xmlConfigMsgTest()
        {

            int i = 0;
            try
            {
                // 加载资源文件。转换成List
                List<String> thList = XmlTester.xmlTest();
        
                //获取有用加载参数。
                if (thList.Count == 5)
                {
                    // The file order is database name, account, password, login name, login
                    // password.
                    DBName = thList[i++];
                    DBAccount = thList[i++];
                    DBPassword = thList[i++];
                    loginName = thList[i++];
                    loginPasswd = thList[i++];
                }
            }
            catch (System.IO.FileNotFoundException)
            {

            }
        }

        /// <summary>
        /// Call xmlConfigMsgTest first; otherwise the default "unknow" values are passed to the
        /// library.
        /// </summary>
        public void loginMsgItfc()
        {
            // Login is tried only after startup returns 0, and each exception message carries the
            // failing code.
            int returnCode = SP_Startup(DBName, DBAccount, DBPassword);
            if (returnCode != 0)
            {
                throw new Exception("接口初始化失败，错误码=" + returnCode);
            }

            returnCode = SP_Login(loginName, loginPasswd);
            if (returnCode != 0)
            {
                throw new Exception("短信接口登录失败，错误码=" + returnCode);
            }
        }
        
    }
}
