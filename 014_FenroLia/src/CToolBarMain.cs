/*
 * Builds the main toolbar from one designer-made image list. Each button's handler opens a log
 * dialog, toggles a program-wide flag, or calls the docking manager or kernel. InitializeComponent
 * runs first, because every button takes its icon by position in imageList1. The alarm-sound
 * button keeps its own check state and pushes it to AalarmSounder. The real-time analyser button
 * flips a static flag and restyles itself from that flag. buttonAdministor_Click is public so the
 * main menu can share it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Forms;

using quarania.solviza.sdb;
using quarania.solviza.common;
using alarmLog;
using quarania.commonComponent;

namespace FenroLia
{
    /// <summary>
    /// 自定义从中装载Toolbar
    /// </summary>
    internal class CToolBarMain : ToolStrip
    {
        /// <summary>
        /// Buttons are kept as fields so their handlers can change check state and caption after
        /// construction.
        /// </summary>
        internal ToolStripButton toolButtonAlarmSound;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        internal ToolStripButton toolButtonRTVars;
        internal ToolStripButton toolButtonHistroyAlarm;
        internal ToolStripButton toolButtonHistroyOperlog;
        internal ToolStripButton toolButtonShowAll;
        internal ToolStripButton toolButtonHideAll;
        internal ToolStripButton toolButtonAbout;
        internal ToolStripButton toolButtonExit;
        internal ToolStripButton toolAskIterval;

        public CToolBarMain(Control container)
        {
            InitializeComponent();
            container.Controls.Add(this);
            // Fills its row of the panel, so the buttons that do not fit go to the overflow menu
            // (Mono lays an unstretched strip out at its full width, past the window's edge); not
            // auto-sized, so Mono sizes the panel by this row's width and keeps it on a row of its
            // own under the menu in a wide window.
            Stretch = true;
            AutoSize = false;
            SuspendLayout();
            ImageList = imageList1;
            #region ToolBar Button Process
            // Icon indexes are slots named in InitializeComponent: 9 access_alarm, 10 journal, 7
            // Display_On, 8 display_off, 6 about, 5 exit. Reordering the image list changes which
            // icon each button gets.
            toolButtonHistroyAlarm = new ToolStripButton(ClsLanguageExmp.formGet("历史告警日志"), ImageList.Images[9], subMenuUserTrapView_Click);
            toolButtonHistroyOperlog = new ToolStripButton(ClsLanguageExmp.formGet("历史操作/事件日志"), ImageList.Images[10], subMenuUserOperView_Click);
            toolButtonShowAll = new ToolStripButton(ClsLanguageExmp.formGet("显示所有停靠视图"), ImageList.Images[7], subMenuViewShowAllContent_Click);
            toolButtonHideAll = new ToolStripButton(ClsLanguageExmp.formGet("隐藏所有停靠视图"), ImageList.Images[8], subMenuViewHideAllContent_Click);
            toolButtonAbout = new ToolStripButton(ClsLanguageExmp.formGet("关于"), ImageList.Images[6], subMenuAboutBoxApp_Click);
            toolButtonExit = new ToolStripButton(ClsLanguageExmp.formGet("退出系统"), ImageList.Images[5], subMenuExitSystem_Click);
            //声音告警控制
            toolButtonAlarmSound = new ToolStripButton(ClsLanguageExmp.isEn ? "Alarm voice On" : "声讯告警控制开", ImageList.Images[0]);
            // Checked is set before CheckedChanged is attached, so the initial on state does not
            // run the handler. After that, CheckOnClick toggles it and each toggle raises
            // CheckedChanged.
            toolButtonAlarmSound.Checked = true;
            toolButtonAlarmSound.CheckOnClick = true;
            toolButtonAlarmSound.CheckedChanged += buttonAlarmSound_Click;

            //实时参数分析器
            toolButtonRTVars = new ToolStripButton(ClsLanguageExmp.formGet("实时参数分析器") + (ClsLanguageExmp.isEn ? " Off" : "关"), ImageList.Images[1], buttonRTVals_Click);
            // The toolbar follows this array's order, with hide-all placed before show-all.
            Items.AddRange(new ToolStripItem[] { 
                new ToolStripButton(ClsLanguageExmp.formGet("地址段搜索设备"), ImageList.Images[2], buttonAddressSearch_Click),
                toolButtonAlarmSound,
                toolButtonRTVars,
                toolButtonHistroyAlarm,
                toolButtonHistroyOperlog,
                new ToolStripButton(ClsLanguageExmp.formGet("权限管理"), ImageList.Images[3], buttonAdministor_Click),
                toolButtonHideAll,
                toolButtonShowAll,
                toolButtonAbout,
                toolButtonExit 
            });
            #endregion
            ResumeLayout(false);
        }

        #region History Event-Processing for ToolBar Button
        private void subMenuUserTrapView_Click(System.Object sender, System.EventArgs e)
        {
            // As with the menu's log entries, nothing opens until the log engine has started.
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

        private void subMenuViewShowAllContent_Click(System.Object sender, System.EventArgs e)
        {
            CAppKernel.DockingMgr.ShowAllContents();
        }
        private void subMenuViewHideAllContent_Click(System.Object sender, System.EventArgs e)
        {
            CAppKernel.DockingMgr.HideAllContents();
        }
        private void subMenuAboutBoxApp_Click(System.Object sender, System.EventArgs e)
        {
            System.Reflection.Assembly asmb = System.Reflection.Assembly.GetExecutingAssembly();
            string tmpSfwVersion = asmb.GetName().Version.ToString();
            VDevs.Model.CFormAboutApp Dlg = new VDevs.Model.CFormAboutApp(Program.logoVersion, tmpSfwVersion, false);
            Dlg.ShowDialog(CAppKernel.ViewAppMain);
        }
        private void subMenuExitSystem_Click(System.Object sender, System.EventArgs e)
        {
            CAppKernel.ViewAppMain.Close();
        }
        #endregion

        #region Event-Processing for ToolBar Buttons
        // Button Event
        private void buttonRTVals_Click(object sender, EventArgs e)
        {
            // This is not a CheckOnClick button, so Checked is set explicitly from the flipped
            // flag. For example, a false RTVarsEn becomes true, the button turns checked and its
            // caption ends in On.
            VDevs.Model.CDialogRTVars.RTVarsEn = !VDevs.Model.CDialogRTVars.RTVarsEn;
            if (CAppKernel.ToolBarMain.toolButtonRTVars != null)
            {
                CAppKernel.ToolBarMain.toolButtonRTVars.Checked = VDevs.Model.CDialogRTVars.RTVarsEn;
                if (VDevs.Model.CDialogRTVars.RTVarsEn)
                    toolButtonRTVars.Text = ClsLanguageExmp.formGet("实时参数分析器") + (ClsLanguageExmp.isEn ? " On" : "开");
                else
                    toolButtonRTVars.Text = ClsLanguageExmp.formGet("实时参数分析器") + (ClsLanguageExmp.isEn ? " Off" : "关");
            }
        }
        private void buttonSMGConfig_Click(object sender, EventArgs e)
        {
        }
        public void buttonAdministor_Click(object sender, EventArgs e)
        {
            // Returns silently after an automatic login, or when AuthTotalApp is not 1. Otherwise
            // the user dialog opens modally, and any exception from building or showing it becomes
            // one message.
            if(Program.isAutoLogin)
                return;
            if (CAppKernel.ViewAppMain.AuthTotalApp != 1)
                return;
            try
            {
                using (quarania.solviza.sauth.FAuthUsr UsrDlg = new quarania.solviza.sauth.FAuthUsr(CAppKernel.AppKernel, quarania.solviza.sauth.AuthModel._me))
                    UsrDlg.ShowDialog(CAppKernel.ViewAppMain);
            }
            catch(System.Exception)
            {MessageBox.Show("Initialize user-account data failed!");}
        }
        private void buttonAlarmSound_Click(object sender, EventArgs e)
        {
            // Runs on every CheckedChanged and copies the new check state into the global enable
            // flag. Turning the flag off also stops a sound already playing.
            AalarmSounder.isAlarmSoundEnabled = toolButtonAlarmSound.Checked;
            if (AalarmSounder.isAlarmSoundEnabled)
                toolButtonAlarmSound.Text = ClsLanguageExmp.isEn ? "Alarm voice On" : "声讯告警控制开";
            else
            {
                AalarmSounder.StopAlarmSound();
                toolButtonAlarmSound.Text = ClsLanguageExmp.isEn ? "Alarm voice Off" : "声讯告警控制关";
            }
        }
        private void buttonAddressSearch_Click(object sender, EventArgs e)
        {
            CAppKernel.ViewDevTree.MainGroupUnregister.Expand();
            using (CDialogSearchDev dlg = new CDialogSearchDev())
                dlg.ShowDialog(CAppKernel.ViewAppMain);
        }
        private void buttonBroadcastSearch_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// The images come from the resource stream, and SetKeyName only names slots. The
        /// constructor's numeric indexes therefore depend on the stream's order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CToolBarMain));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "voice.png");
            this.imageList1.Images.SetKeyName(1, "chart.png");
            this.imageList1.Images.SetKeyName(2, "searchDev.png");
            this.imageList1.Images.SetKeyName(3, "userMng.png");
            this.imageList1.Images.SetKeyName(4, "email.png");
            this.imageList1.Images.SetKeyName(5, "exit.png");
            this.imageList1.Images.SetKeyName(6, "about.png");
            this.imageList1.Images.SetKeyName(7, "Display_On.png");
            this.imageList1.Images.SetKeyName(8, "display_off.png");
            this.imageList1.Images.SetKeyName(9, "access_alarm.png");
            this.imageList1.Images.SetKeyName(10, "journal_32px.png");
            this.imageList1.Images.SetKeyName(11, "Parameter_Review.png");
            this.ResumeLayout(false);

        }
    }
}
