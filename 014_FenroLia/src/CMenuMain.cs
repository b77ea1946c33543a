/*
 * Builds the main menu bar, attaches it to the given container and routes each command to the
 * shared application kernel, program-wide settings or a modal dialog. Top-level menus are created
 * and added first, then their drop-downs are filled while layout is suspended, each leaf item
 * carrying its click handler from this class. The handlers keep no state of their own: they read
 * and write static values on Program, CAppKernel and library classes. Several reuse the docking
 * manager or the toolbar, so a menu command and its matching toolbar button do the same thing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using System.Drawing.Design;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Forms;

using quarania.solviza.sdb;
using quarania.solviza.common;
using alarmLog;

using pduItfc;
using quarania.solviza.BaseLog;
using quarania.commonComponent;

namespace FenroLia
{
    internal class CMenuMain : MenuStrip
    {
        private ToolStripMenuItem mainMenuFile;
        private ToolStripMenuItem mainMenuManager;
        private ToolStripMenuItem mainMenuTools;
        private ToolStripMenuItem mainMenuView;
        private ToolStripMenuItem mainMenuHelp;

        public CMenuMain(Control container)
        {
            // The strip is added to the container before any items exist. Captions pass through
            // ClsLanguageExmp.formGet, except the Options entry below.
            container.Controls.Add(this);
            GripStyle = ToolStripGripStyle.Visible;
            mainMenuFile = new ToolStripMenuItem(ClsLanguageExmp.formGet("文件"));
            mainMenuTools = new ToolStripMenuItem(ClsLanguageExmp.formGet("配置"));
            mainMenuManager = new ToolStripMenuItem(ClsLanguageExmp.formGet("日志"));
            mainMenuView = new ToolStripMenuItem(ClsLanguageExmp.formGet("视图"));
            mainMenuHelp = new ToolStripMenuItem(ClsLanguageExmp.formGet("帮助"));

            // The menus appear in the order of this array. So the log menu, held in
            // mainMenuManager, sits before the configuration menu, held in mainMenuTools.
            Items.AddRange(new ToolStripItem[] {
                mainMenuFile, mainMenuManager, mainMenuTools, 
                mainMenuView, mainMenuHelp
            });

            // Layout is suspended only while the drop-downs are filled. ResumeLayout(false) skips
            // an immediate layout pass, so the strip is laid out on its next regular pass.
            SuspendLayout();
            #region FileMenu
            mainMenuFile.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem(ClsLanguageExmp.formGet("地址段搜索设备"), null, subMenuAddressSearch_Click)
            });
            #endregion
            #region SetMenu
            mainMenuTools.DropDownItems.AddRange(new ToolStripItem[] { 
                new ToolStripMenuItem(ClsLanguageExmp.isEn ? "Option" : "选项", null, subMenuTrapTransmitterBoxApp_Click),
                new ToolStripMenuItem(ClsLanguageExmp.formGet("权限管理"), null, subMenuViewMangerAuth_Click)
            });
            #endregion
            #region LogMenu
            mainMenuManager.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem(ClsLanguageExmp.formGet("历史告警日志"), null, subMenuUserTrapView_Click),
                new ToolStripMenuItem(ClsLanguageExmp.formGet("历史操作/事件日志"), null, subMenuUserOperView_Click)
            });
            #endregion
            #region ViewMenu
            mainMenuView.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem(ClsLanguageExmp.formGet("显示所有停靠视图"), null, subMenuViewShowAllContent_Click),
                new ToolStripMenuItem(ClsLanguageExmp.formGet("隐藏所有停靠视图"), null, subMenuViewHideAllContent_Click)
            });
            #endregion
            #region HelpMenu
            mainMenuHelp.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem(ClsLanguageExmp.formGet("关于"), null, subMenuAboutBoxApp_Click)
            });
            #endregion
            ResumeLayout(false);
        }

        #region FileMenu

        // FileMenu:Menu Event----------------------------------------
        private void subMenuExecTerminal_Click(System.Object sender, System.EventArgs e)
        {
            // Starts the named external program with no arguments through the kernel helper.
            CAppKernel.ExecNewProcess("hypertrm.exe", string.Empty);
        }
        private void subMenuExecCalculate_Click(System.Object sender, System.EventArgs e)
        {
            CAppKernel.ExecNewProcess("calc", string.Empty);
        }
        private void subMenuAddressSearch_Click(System.Object sender, System.EventArgs e)
        {
            // The unregistered-devices group is expanded first, so it is already open in the tree
            // when the modal search dialog shows.
            CAppKernel.ViewDevTree.MainGroupUnregister.Expand();
            using (CDialogSearchDev dlg = new CDialogSearchDev())
                dlg.ShowDialog(CAppKernel.ViewAppMain);
        }
        private void subMenuBroadcastSearch_Click(System.Object sender, System.EventArgs e)
        {
        }

        #endregion

        #region HelpMenu
        // HelpMenu:Menu Event--------------------------------------
        private void subMenuAboutBoxApp_Click(System.Object sender, System.EventArgs e)
        {
            System.Reflection.Assembly asmb = System.Reflection.Assembly.GetExecutingAssembly();
            // The version comes from the executing assembly, i.e. this program, and
            // Version.ToString gives all four parts, e.g. 2.1.0.0.
            string tmpSfwVersion = asmb.GetName().Version.ToString();
            VDevs.Model.CFormAboutApp Dlg = new VDevs.Model.CFormAboutApp(Program.logoVersion, tmpSfwVersion, false);
            Dlg.ShowDialog(CAppKernel.ViewAppMain);
        }

        #endregion

        #region SetMenu
        //设置菜单
        private void subMenuOnlineInterval_Click(object sender, EventArgs e)
        {
            string xmlfile;
            XmlDocument doc;
            XmlNodeList nodes;
            try
            {
                // Reads hconfig.xml from the program folder and parses the third child of its
                // msgConectConfig root as the current polling interval. Any failure shows the
                // exception message and returns before the dialog opens: a missing file, a missing
                // root or child node, or text that is not an integer.
                xmlfile = Application.StartupPath + "\\hconfig.xml";
                doc = new XmlDocument();
                doc.Load(xmlfile);
                XmlNodeList nodeList = doc.SelectSingleNode("msgConectConfig").ChildNodes;
                // The child list is kept so the same third node can be overwritten after the
                // dialog. The early return in the catch is what guarantees that nodes and doc are
                // set below.
                nodes = nodeList;
                Program.OnlineInterval = int.Parse(nodeList[2].InnerText);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            VDevs.Model.CDialogInputString.CInputStringValue val = new VDevs.Model.CDialogInputString.CInputStringValue(Program.OnlineInterval.ToString());
            using (VDevs.Model.CDialogInputString Dlg = new VDevs.Model.CDialogInputString("设置", "请在下面的框中输入轮询间隔，单位为秒：", val))
                Dlg.ShowDialog(VDevs.Model.CViewDevBase.amppMAIN);
            // IsValid is read from the value object after the dialog closes; if it is false,
            // nothing changes.
            if (val.IsValid)
            {
                int timeOut;
                try
                {
                    timeOut = int.Parse(val.InputString);
                    // The accepted range is 0 to 10 inclusive. For example, "5" is stored and
                    // saved, while "11" or "-1" shows the range message and writes nothing. Input
                    // such as "abc" throws FormatException, which is caught below.
                    if ((timeOut < 0) || (timeOut > 10))
                    {
                        MessageBox.Show(">=0 &&　<＝10", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The in-memory interval changes before the file is written. If Save throws,
                    // Program.OnlineInterval already holds the new value while the file keeps the
                    // old one.
                    Program.OnlineInterval = timeOut;
                    nodes[2].InnerText = Program.OnlineInterval.ToString();
                    doc.Save(xmlfile);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, "轮询间隔解析错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void subMenuTrapTransmitterBoxApp_Click(System.Object sender, System.EventArgs e)
        {
            using (Foption fopts = new Foption())
            {
                // The Ftraptrans panel, built on the static TrapTransmitEngine.me, is placed at
                // position 0 of the options dialog. The using block disposes the dialog after it
                // closes.
                fopts.addUserctrl(new trapPrcss.Ftraptrans(trapPrcss.TrapTransmitEngine.me), 0);
                fopts.StartPosition = FormStartPosition.CenterParent;
                fopts.ShowDialog();
            }
        }
        private void subMenuRegInfo_Click(System.Object sender, System.EventArgs e)
        {
            quarania.solviza.common.intBackInfo Bk = new quarania.solviza.common.intBackInfo();
            // The current check code goes in through Bk, and the RegInfor control may replace
            // Bk.rString. Comparing after the modal form closes shows whether a new code was
            // entered.
            Bk.rString = bll.rigist.RegistEngine.CheckCode;
            Form form = new Form();
            UserControl RegInfor = new sysRegg.RegInfor(Bk, bll.rigist.RegistEngine.IsRegistered);
            form.Controls.Add(RegInfor);

            RegInfor.Dock = DockStyle.Fill;

            form.StartPosition = FormStartPosition.CenterParent;
            form.Text = "详细";

            form.ShowDialog();
            // Only a changed string is written, as one line, to LICENSE in the program folder. Any
            // exception while writing is reduced to a single message.
            if (Bk.rString != bll.rigist.RegistEngine.CheckCode)
            {
                try
                {
                    FileStream fileStream;
                    string name = "\\LICENSE";
                    fileStream = new FileStream(Application.StartupPath + name, FileMode.OpenOrCreate, FileAccess.Write);
                    StreamWriter streamWriter = new StreamWriter(fileStream);
                    streamWriter.WriteLine(Bk.rString);
                    streamWriter.Flush();
                    streamWriter.Close();
                    fileStream.Close();
                }
                catch (Exception)
                {
                    MessageBox.Show("存储注册信息失败!");
                }
            }
        }
        #endregion
        #region ManagerMenu
        private void subMenuExitSystem_Click(System.Object sender, System.EventArgs e)
        {
            CAppKernel.ViewAppMain.Close();
        }
        private void subMenuUserTrapView_Click(System.Object sender, System.EventArgs e)
        {
            // When the log engine has not started, the click does nothing. Otherwise the history
            // dialog opens modally over Program.logDatabaseEngine.
            if (Program.isStartLogEngine)
            {
                new VDevs.Model.FLogHistroy(Program.logDatabaseEngine, false).ShowDialog();
            }
        }
        private void subMenuUserOperView_Click(System.Object sender, System.EventArgs e)
        {
            if (Program.isStartLogEngine)
            {
                new VDevs.Model.FOperLogHistroy(Program.logDatabaseEngine, 1, "").ShowDialog();
            }
        }


        #endregion

        #region ViewMenu
        // ViewMenu:Menu Event----------------------------------------
        private void subMenuViewContentControl_Click(System.Object sender, System.EventArgs e)
        {
            // Expects the item's Tag to hold the Content it controls, the reverse of the
            // Content.Tag link that CDockingMgr reads. The flipped check decides between show and
            // hide; with no Tag, only the check mark changes.
            ToolStripMenuItem menuitem = sender as ToolStripMenuItem;
            menuitem.Checked = !menuitem.Checked;
            if (menuitem.Tag != null)
            {
                if (menuitem.Checked)
                    CAppKernel.DockingMgr.ShowContent((Crownwood.DotNetMagic.Docking.Content)menuitem.Tag);
                else
                    CAppKernel.DockingMgr.HideContent((Crownwood.DotNetMagic.Docking.Content)menuitem.Tag);
            }
        }
        private void subMenuViewShowAllContent_Click(System.Object sender, System.EventArgs e)
        {
            CAppKernel.DockingMgr.ShowAllContents();
        }
        private void subMenuViewHideAllContent_Click(System.Object sender, System.EventArgs e)
        {
            CAppKernel.DockingMgr.HideAllContents();
        }

        private void subMenuViewMangerAuth_Click(object sender, EventArgs e)
        {
            // Reuses the toolbar's handler, so the menu entry passes through the same auto-login
            // and permission checks.
            CAppKernel.ToolBarMain.buttonAdministor_Click(sender, e);
        }
        #endregion
    }
}
