/*
 * Sets up the main window's docking manager and places the tool views around its inner control.
 * The device tree docks left, the operation log and alarm log share one bottom window, and the
 * common-property view docks right. The constructor sets drag and resize behaviour and hooks the
 * manager's events. The layout save and load handlers write and read one extra settings element,
 * and the show/hide handlers keep a linked menu item's check mark in step with each view. The Add
 * methods run after construction, and the order of the two log calls decides which one creates the
 * shared bottom window.
 */
using System;
using System.Drawing;

using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Forms;

using quarania.solviza.common;
using alarmLog;
using trapPrcss;
using quarania.solviza.log;

namespace FenroLia
{
    internal class CDockingMgr : DockingManager
    {
        /// <summary>
        /// These hold the Content handles that Contents.Add returns, so each view's docking options
        /// can be set after it is registered.
        /// </summary>
        private Content contentViewDevTree;  
        private Content contentViewOperLog;
        private Content contentViewTrapLog;
        private Crownwood.DotNetMagic.Docking.Content contentViewCommPrpty;
        private Crownwood.DotNetMagic.Docking.Content contentViewDevRemark;

        /// <summary>
        /// These hold the docked windows shared by more than one Add call. Each stays null until
        /// the first Add call that uses it creates it.
        /// </summary>
        private WindowContent windowContentTrapLog;
        private WindowContent windowContentDevRemark;

        public CDockingMgr(System.Windows.Forms.ScrollableControl slcon, System.Windows.Forms.Control innerControl, Crownwood.DotNetMagic.Common.VisualStyle style) 
            : base(slcon, style)
        {
            // The base manager's inner control is replaced only when one is passed; null leaves
            // the base setting as it is.
            if (innerControl != null)
                base.InnerControl = innerControl;

            base.FeedbackStyle = DragFeedbackStyle.Squares;
            base.ResizeBarVector = 2;
            base.AutoResize = false;

            // 停靠管理器的其他相关事件
            base.SaveCustomConfig += new SaveCustomConfigHandler(OnSaveConfig);
            // The save and load handlers must stay matched, because OnLoadConfig looks for the
            // element that OnSaveConfig writes by its name.
            base.LoadCustomConfig += new LoadCustomConfigHandler(OnLoadConfig);
            base.ContextMenu += new ContextMenuHandler(OnContextMenu);
            base.ContentShown += new ContentHandler(OnContentShown);
            base.ContentHidden += new ContentHandler(OnContentHidden);
            base.ContentHiding += new ContentHidingHandler(OnContentHiding);
        }

        #region dockingManager event system
        // 保存停靠设置相关
        private void OnSaveConfig(System.Xml.XmlTextWriter xmlOut)
        {
            // 添加其它自定义的停靠布局设置
            xmlOut.WriteStartElement("OtherUserSettings");
            // Both attributes are written as fixed literals rather than read from settings, so
            // every saved layout carries the same pair.
            xmlOut.WriteAttributeString("Company", "Contoso");
            xmlOut.WriteAttributeString("Contect", "555-0100");
            xmlOut.WriteEndElement();
        }
        /// <summary>
        /// Acts only when the reader is positioned on the element written by OnSaveConfig. It takes
        /// that element's two attributes, then moves the reader one node forward so reading
        /// continues past it.
        /// </summary>
        private void OnLoadConfig(System.Xml.XmlTextReader xmlIn)
        {
            // 判断是否为之前所保存的其它自定义的停靠布局设置
            if (xmlIn.Name == "OtherUserSettings")
            {
                string Company = xmlIn.GetAttribute("Company");
                string Contect = xmlIn.GetAttribute("Contect");
                xmlIn.Read();
            }
        }


        // 新建菜单显示状态更新
        private void OnContextMenu(Crownwood.DotNetMagic.Docking.ContentCollection cc, ContextMenuStrip pm, System.ComponentModel.CancelEventArgs cea)
        {
            // 菜单的最后两个选项，分别是全部显示和全部隐藏
            int cnt = pm.Items.Count;
            // Relies on the base manager's menu having at least two items, with the show-all and
            // hide-all entries last. Only their captions change, so their actions stay those of
            // the base menu.
            pm.Items[cnt - 2].Text = "显示所有停靠视图";
            pm.Items[cnt - 1].Text = "隐藏所有停靠视图";
        }

        // 视图显示/隐藏状态的响应事件
        private void OnContentShown(Content c, EventArgs cea)
        {
            // Each content's Tag is expected to hold its controlling menu item, and contents
            // without one are skipped. The check is copied from Visible, so it reflects the state
            // after the change.
            if (c.Tag == null) return;
            ToolStripMenuItem item = c.Tag as ToolStripMenuItem;
            item.Checked = c.Visible;
        }
        private void OnContentHidden(Content c, EventArgs cea)
        {
            // Same mirroring as OnContentShown, so a view hidden by any route also clears its menu
            // check.
            if (c.Tag == null) return;
            ToolStripMenuItem item = c.Tag as ToolStripMenuItem;
            item.Checked = c.Visible;
        }
        private void OnContentHiding(Content c, CancelEventArgs cea)
        {
        }

        #endregion

        #region DockingManager add Content
        /// <summary>
        /// Uses image index 0 of the shared 16x16 list and docks left. DisplaySize gives a
        /// 200-pixel width, the dimension that matters for a left-docked view.
        /// </summary>
        public void AddViewDevTree(UTree view)
        {
            contentViewDevTree = Contents.Add(view, ClsLanguageExmp.formGet("设备树形管理视图"), CAppKernel.ImgList16x16, 0);
            contentViewDevTree.HideButton = true;
            contentViewDevTree.CaptionBar = true;
            contentViewDevTree.CloseButton = true;
            contentViewDevTree.DisplaySize = new Size(200, 0);
            base.AddContentWithState(contentViewDevTree, State.DockLeft);
        }
        public void AddViewOperLog(CViewOperLog view)
        {
            contentViewOperLog = Contents.Add(view, ClsLanguageExmp.formGet("系统操作日志视图"), CAppKernel.ImgList16x16, 1);
            contentViewOperLog.HideButton = true;
            contentViewOperLog.CaptionBar = true;
            contentViewOperLog.CloseButton = true;
            contentViewOperLog.DisplaySize = new Size(0, 200);
            // This shares windowContentTrapLog with AddViewTrapLog. Whichever log view is added
            // first creates and stores the bottom window, and the second joins that same window.
            if (windowContentTrapLog == null)
                windowContentTrapLog = base.AddContentWithState(contentViewOperLog, State.DockBottom);
            else
                base.AddContentToWindowContent(contentViewOperLog, windowContentTrapLog);
        }
        public void AddViewTrapLog(CViewTrapLog view)
        {
            contentViewTrapLog = Contents.Add(view, ClsLanguageExmp.formGet("设备告警记录视图"), CAppKernel.ImgList16x16, 1);
            contentViewTrapLog.HideButton = true;
            contentViewTrapLog.CaptionBar = true;
            contentViewTrapLog.CloseButton = true;
            contentViewTrapLog.DisplaySize = new Size(0, 200);
            if (windowContentTrapLog == null)
                windowContentTrapLog = base.AddContentWithState(contentViewTrapLog, State.DockBottom);
            else
                base.AddContentToWindowContent(contentViewTrapLog, windowContentTrapLog);
        }
        public void AddViewCommPrpty(UCommPrpty view)
        {
            contentViewCommPrpty = Contents.Add(view, ClsLanguageExmp.formGet("设备公共属性视图"), CAppKernel.ImgList16x16, 2);
            contentViewCommPrpty.HideButton = true;
            contentViewCommPrpty.CaptionBar = true;
            contentViewCommPrpty.CloseButton = true;
            contentViewCommPrpty.DisplaySize = new Size(150, 0);
            // The first call docks right and keeps its window. A later call adds the view to that
            // window's zone at position 1 instead of opening another window.
            if (windowContentDevRemark == null)
                windowContentDevRemark = base.AddContentWithState(contentViewCommPrpty, State.DockRight);
            else
                base.AddContentToZone(contentViewCommPrpty, windowContentDevRemark.ParentZone, 1);
        }

        #endregion
    }
}
