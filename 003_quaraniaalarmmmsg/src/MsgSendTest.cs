/*
 * Reads five connection settings from msgIni.xml through XmlTester.xmlTest into public fields,
 * then uses them to start and log in to the native SMEntry.dll interface. xmlConfigMsgTest has to
 * run before loginMsgItfc; otherwise the native calls receive the "unknow" placeholder values.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace quarania.alarm.mmsg
{
    public class MsgSendTest
    {
        public String DBName = "unknow";
        public String DBAccount = "unknow";
        public String DBPassword = "unknow";
        public String loginName = "unknow";
        public String loginPasswd = "unknow";
        public void xmlConfigMsgTest()
        {
            int cnt = 0;
            try
            {
                List<string> xmlArr = XmlTester.xmlTest();
                // All five values are taken only when exactly five child nodes exist, in the order
                // name, account, password, login name, login password; any other count leaves
                // every field at its default.
                if (xmlArr.Count == 5)
                {
                    DBName = xmlArr[cnt++];
                    DBAccount = xmlArr[cnt++];
                    DBPassword = xmlArr[cnt++];
                    loginName = xmlArr[cnt++];
                    loginPasswd = xmlArr[cnt++];
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                return;
            }

        }

        [DllImport("SMEntry.dll")]
        public extern static int SP_Startup(string DBName, string Account, string Password);
        [DllImport("SMEntry.dll")]
        public extern static int SP_Login(string Operator, string Password);
        [DllImport("SMEntry.dll")]
        public extern static int SubmitShortMessage(string AtTime, string SourceAddr, string DestAddr, string Content, uint ContentLen, byte NeedStateReport, string ServiceID, string FeeType, string FeeCode);
        [DllImport("SMEntry.dll")]
        public extern static void SP_Cleanup();
        [DllImport("SMEntry.dll")]
        public extern static void SP_Logout();
        public void loginMsgItfc()
        {
            // Startup must succeed before login is attempted, and any non-zero return code aborts
            // with an exception that carries the code.
            int lnRet = SP_Startup(DBName, DBAccount, DBPassword);
            if (lnRet != 0)
            {
                throw new Exception("接口初始化失败，错误码=" + lnRet);
            }

            lnRet = SP_Login(loginName, loginPasswd);
            if (lnRet != 0)
            {
                throw new Exception("短信接口登录失败，错误码=" + lnRet);
            }
            else 
            { 
                
                return; 
            }
        }
    }
}
