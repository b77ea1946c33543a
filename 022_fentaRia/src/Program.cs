/*
 * Reads a default device IP from hconfig.xml beside the executable, lets the user confirm or edit
 * it in an FVarValue dialog, and saves the parsed address back to the file. With a valid address
 * it fills the static wos4kpSnmp state that the prevail classes read in their constructors. It
 * then hosts an FfentaRia control in a plain form and starts a ProductParamFillter on it. A
 * failure to read, parse or save ends Main with a message box.
 */
using System;
using System.Windows.Forms;
using quarania.solviza.trap;
using System.Xml;
using adventnet.snmp.mibs;
using quarania.solviza.common;
using System.Net;
using quarania.solviza.devBase;

namespace fentaRia
{
    static class Program
    {
        static bool isEn = true;

        public static ProductParamFillter filter
        {
            get;
            set;
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            ClsLanguageExmp.init(isEn, isEn);
            string configXML;
            XmlDocument xDoc;
            XmlNodeList nl;
            string defDiscr;
            try{
                configXML = Application.StartupPath + "\\hconfig.xml";
                xDoc = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external DTDs or entities
                // referenced by the file.
                xDoc.XmlResolver = null;
                xDoc.Load(configXML);
                // A missing file, a missing msgConectConfig root or a root with no children ends
                // in an exception caught below. Only the first child's text is used as the
                // default.
                nl = xDoc.SelectSingleNode("msgConectConfig").ChildNodes;
                defDiscr = nl[0].InnerText;
            }
            catch (Exception exp) {
                MessageBox.Show(exp.Message, "读取IP配置失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            } 
            IntBackInfo ipsw = new IntBackInfo();
            using (FVarValue frmIPsw = new FVarValue(ipsw, "EDFA IP：", defDiscr))
            {
                frmIPsw.ShowDialog();
            }
            // isOked is a static flag read after the dialog is disposed. Any value other than 1
            // returns without opening the main window.
            if (FVarValue.isOked == 1) {
                IPAddress ip;
                try{

                    ip = IPAddress.Parse(ipsw.rString);  
                }catch(Exception ){
                    MessageBox.Show("无效IP!", "警告");
                    return;
                }
                try
                {
                    // The normalized text from ip.ToString() is saved, not the raw typed text, so
                    // the next start offers it as the default.
                    nl[0].InnerText = ip.ToString();
                    xDoc.Save(configXML);
                }
                catch (Exception exp) {
                    MessageBox.Show(exp.Message, "IP写入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CommonHardCoding.logoVersion = EnumLogoVersion.VERSION_NULL;
                CompntDevBase.myEnumLogoVersion = CommonHardCoding.logoVersion;
                TrapDecoder trd = new TrapDecoder();
                TrapData td = new TrapData();
                wos4kpSnmp keeper = new wos4kpSnmp(".1",0);
                wos4kpSnmp.me.thisDev = new CDevForCMD("public", "private", ip.ToString(), NetTypes.DIRECT);
                wos4kpSnmp.me.sver =new PDUServerForOneDev(0);
                wos4kpSnmp.me.isAdmin = true; 
                // myMibTree and pHash must be assigned before any RTNReceiverSnmpPrevail or
                // TransSnmpPrevail is built, because their constructors resolve OIDs and parameter
                // beans through them.
                wos4kpSnmp.myMibTree = MibProcess.MibOperObj;
                wos4kpSnmp.pHash = TrapData.paramHash;
                MibProcess.backET();
                string discr = "";
                discr = string.Empty;
                FfentaRia fp = new FfentaRia(wos4kpSnmp.me, new VtrLogSvr(), discr, CommonHardCoding.logoVersion);
                Form fm = new Form();
                fm.Controls.Add(fp);
                fp.Dock = DockStyle.Fill;
                fm.StartPosition = FormStartPosition.CenterScreen;
                fm.Size = new System.Drawing.Size(1300, 900);

                ProductParamFillter paramFilter = new ProductParamFillter();
                paramFilter.setTarget(fp, keeper);
                // launchLastViewThread is called with 3000 before Application.Run, which blocks
                // until the form closes.
                paramFilter.launchLastViewThread(3000);
                Application.Run(fm);
              
            }
        }

    }
}
