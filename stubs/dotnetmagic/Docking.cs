// Stand-in for the DotNetMagic WinForms UI library (commercial, not available here).
// Written from the calls the project makes; only the members that the code uses.
// This file: the docking manager. Each Zone is a panel docked to one side of the host with a
// Splitter; it stacks its WindowContents, and a WindowContent shows one Content's control, or a
// TabControl when several share it, under a caption bar (title, close button; a right click on
// the caption opens the show/hide menu). The inner control fills the rest of the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Docking
{
    public enum State { DockLeft, DockRight, DockBottom }

    public enum DragFeedbackStyle { Squares }

    public delegate void ContentHandler(Content c, EventArgs cea);
    public delegate void ContentHidingHandler(Content c, CancelEventArgs cea);
    public delegate void ContextMenuHandler(ContentCollection cc, ContextMenuStrip cms, CancelEventArgs cea);
    public delegate void SaveCustomConfigHandler(XmlTextWriter xmlOut);
    public delegate void LoadCustomConfigHandler(XmlTextReader xmlIn);

    /// <summary>One dockable pane: a control with a title.</summary>
    public class Content
    {
        private readonly DockingManager manager;
        internal bool Shown;

        internal Content(DockingManager manager, Control control, string title, ImageList imageList, int imageIndex)
        {
            this.manager = manager;
            Control = control;
            Title = title;
            ImageList = imageList;
            ImageIndex = imageIndex;
            CaptionBar = true;
            CloseButton = true;
        }

        public Control Control { get; private set; }
        public string Title { get; private set; }
        public ImageList ImageList { get; private set; }
        public int ImageIndex { get; private set; }
        public bool CaptionBar { get; set; }
        public bool CloseButton { get; set; }
        public bool HideButton { get; set; }
        public Size DisplaySize { get; set; }
        public object Tag { get; set; }
        public WindowContent ParentWindowContent { get; internal set; }

        public bool Visible
        {
            get { return Shown; }
            set { if (value) manager.ShowContent(this); else manager.HideContent(this); }
        }
    }

    public class ContentCollection : CollectionBase
    {
        private readonly DockingManager manager;

        internal ContentCollection(DockingManager manager) { this.manager = manager; }

        public Content this[int index] { get { return (Content)List[index]; } }

        public Content Add(Control control, string title, ImageList imageList, int imageIndex)
        {
            Content c = new Content(manager, control, title, imageList, imageIndex);
            List.Add(c);
            return c;
        }
    }

    /// <summary>A side of the host: stacks its windows and is resized through its splitter.</summary>
    public class Zone : Panel
    {
        internal readonly List<WindowContent> Windows = new List<WindowContent>();
        internal readonly Splitter Splitter = new Splitter();
        internal readonly State State;

        internal Zone(State state, Size size, int bar)
        {
            State = state;
            Dock = Splitter.Dock = state == State.DockLeft ? DockStyle.Left : state == State.DockRight ? DockStyle.Right : DockStyle.Bottom;
            if (state == State.DockBottom) { Height = size.Height > 0 ? size.Height : 150; Splitter.Height = bar; }
            else { Width = size.Width > 0 ? size.Width : 150; Splitter.Width = bar; }
        }

        internal void Insert(WindowContent w, int index)
        {
            Windows.Insert(Math.Max(0, Math.Min(index, Windows.Count)), w);
            Controls.Add(w);
        }

        internal void UpdateShown()
        {
            Visible = Splitter.Visible = Windows.Exists(w => w.Shown.Count > 0);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            List<WindowContent> shown = Windows.FindAll(w => w.Shown.Count > 0);
            Size s = ClientSize;
            for (int i = 0; i < shown.Count; i++)
            {
                if (State == State.DockBottom)
                    shown[i].SetBounds(s.Width * i / shown.Count, 0, s.Width / shown.Count, s.Height);
                else
                    shown[i].SetBounds(0, s.Height * i / shown.Count, s.Width, s.Height / shown.Count);
            }
        }
    }

    /// <summary>A window in a zone: a caption bar over one content, or tabs when it holds several.</summary>
    public class WindowContent : Panel
    {
        private readonly DockingManager manager;
        private readonly List<Content> contents = new List<Content>();
        internal readonly List<Content> Shown = new List<Content>();
        private readonly Panel caption = new Panel();
        private readonly Label title = new Label();
        private readonly Label close = new Label();
        private readonly Panel body = new Panel();
        private readonly TabControl tabs = new TabControl();

        internal WindowContent(DockingManager manager, Zone zone)
        {
            this.manager = manager;
            ParentZone = zone;
            BorderStyle = BorderStyle.FixedSingle;
            caption.Height = 20;
            caption.Dock = DockStyle.Top;
            caption.BackColor = SystemColors.ActiveCaption;
            title.Dock = DockStyle.Fill;
            title.ForeColor = SystemColors.ActiveCaptionText;
            title.TextAlign = ContentAlignment.MiddleLeft;
            close.Text = "x";
            close.Width = 20;
            close.Dock = DockStyle.Right;
            close.TextAlign = ContentAlignment.MiddleCenter;
            close.ForeColor = SystemColors.ActiveCaptionText;
            close.Click += delegate { if (Active != null) manager.HideContent(Active); };
            caption.Controls.Add(title);
            caption.Controls.Add(close);
            title.MouseUp += CaptionMouseUp;
            caption.MouseUp += CaptionMouseUp;
            body.Dock = DockStyle.Fill;
            tabs.Dock = DockStyle.Fill;
            tabs.SelectedIndexChanged += delegate { UpdateCaption(); };
            Controls.Add(body);
            Controls.Add(caption);
        }

        public Zone ParentZone { get; private set; }

        private Content Active
        {
            get
            {
                if (Shown.Count == 1) return Shown[0];
                return tabs.SelectedIndex >= 0 && tabs.SelectedIndex < Shown.Count ? Shown[tabs.SelectedIndex] : null;
            }
        }

        internal void Add(Content c)
        {
            contents.Add(c);
            c.ParentWindowContent = this;
            c.Shown = true;
            Rebuild();
        }

        /// <summary>Puts the shown contents' controls back into the body after a show or hide.</summary>
        internal void Rebuild()
        {
            foreach (Content c in contents)
                if (c.Control.Parent != null) c.Control.Parent.Controls.Remove(c.Control);
            foreach (System.Windows.Forms.TabPage p in new ArrayList(tabs.TabPages)) { tabs.TabPages.Remove(p); p.Dispose(); }
            body.Controls.Clear();
            Shown.Clear();
            Shown.AddRange(contents.FindAll(c => c.Shown));
            if (Shown.Count == 1)
            {
                Shown[0].Control.Dock = DockStyle.Fill;
                body.Controls.Add(Shown[0].Control);
            }
            else if (Shown.Count > 1)
            {
                tabs.ImageList = Shown[0].ImageList;
                foreach (Content c in Shown)
                {
                    System.Windows.Forms.TabPage p = new System.Windows.Forms.TabPage(c.Title);
                    p.ImageIndex = c.ImageIndex;
                    c.Control.Dock = DockStyle.Fill;
                    p.Controls.Add(c.Control);
                    tabs.TabPages.Add(p);
                }
                body.Controls.Add(tabs);
            }
            Visible = Shown.Count > 0;
            UpdateCaption();
            ParentZone.UpdateShown();
        }

        private void UpdateCaption()
        {
            Content a = Active;
            caption.Visible = a != null && a.CaptionBar;
            close.Visible = a != null && a.CloseButton;
            title.Text = a != null ? a.Title : string.Empty;
        }

        private void CaptionMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                manager.ShowPaneMenu((Control)sender, e.Location);
        }
    }

    /// <summary>Docks contents to the sides of a host control; the inner control fills the rest.</summary>
    public class DockingManager
    {
        private readonly ScrollableControl host;
        private readonly List<Zone> zones = new List<Zone>();
        private Control inner;

        /// <summary>
        /// The VisualStyle argument is ignored, and every window here uses plain system colours,
        /// whereas DotNetMagic paints its docking windows in the style passed in.
        /// </summary>
        public DockingManager(ScrollableControl host, VisualStyle style)
        {
            this.host = host;
            Contents = new ContentCollection(this);
            ResizeBarVector = 4;
        }

        /// <summary>
        /// Nothing in this stub raises SaveCustomConfig or LoadCustomConfig, because it has no
        /// layout saving or loading; DotNetMagic raises them while it writes or reads its XML
        /// layout, so the host can add or read its own elements.
        /// </summary>
        public event SaveCustomConfigHandler SaveCustomConfig;
        public event LoadCustomConfigHandler LoadCustomConfig;
        public event ContextMenuHandler ContextMenu;
        public event ContentHandler ContentShown;
        public event ContentHandler ContentHidden;
        public event ContentHidingHandler ContentHiding;

        public ContentCollection Contents { get; private set; }
        public bool AutoResize { get; set; }
        /// <summary>
        /// Windows cannot be dragged in this stub, so FeedbackStyle is only stored; DotNetMagic
        /// uses it to choose the drop indicators drawn while a window is dragged.
        /// </summary>
        public DragFeedbackStyle FeedbackStyle { get; set; }
        public int ResizeBarVector { get; set; }

        public Control InnerControl
        {
            get { return inner; }
            set
            {
                if (inner != null) host.Controls.Remove(inner);
                inner = value;
                if (inner != null) { inner.Dock = DockStyle.Fill; host.Controls.Add(inner); }
                Reorder();
            }
        }

        public WindowContent AddContentWithState(Content c, State state)
        {
            Zone zone = new Zone(state, c.DisplaySize, ResizeBarVector);
            zones.Add(zone);
            host.Controls.Add(zone);
            host.Controls.Add(zone.Splitter);
            Reorder();
            WindowContent w = new WindowContent(this, zone);
            zone.Insert(w, 0);
            w.Add(c);
            return w;
        }

        public void AddContentToWindowContent(Content c, WindowContent w)
        {
            w.Add(c);
        }

        public void AddContentToZone(Content c, Zone zone, int index)
        {
            WindowContent w = new WindowContent(this, zone);
            zone.Insert(w, index);
            w.Add(c);
        }

        public void ShowContent(Content c)
        {
            if (c.Shown || c.ParentWindowContent == null) return;
            c.Shown = true;
            c.ParentWindowContent.Rebuild();
            if (ContentShown != null) ContentShown(c, EventArgs.Empty);
        }

        public void HideContent(Content c)
        {
            if (!c.Shown) return;
            CancelEventArgs e = new CancelEventArgs();
            if (ContentHiding != null) ContentHiding(c, e);
            if (e.Cancel) return;
            c.Shown = false;
            if (c.ParentWindowContent != null) c.ParentWindowContent.Rebuild();
            if (ContentHidden != null) ContentHidden(c, EventArgs.Empty);
        }

        public void ShowAllContents()
        {
            foreach (Content c in Contents) ShowContent(c);
        }

        public void HideAllContents()
        {
            foreach (Content c in Contents) HideContent(c);
        }

        /// <summary>Menu on a pane caption: one checked item per content, then show all and hide all last.</summary>
        internal void ShowPaneMenu(Control at, Point p)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (Content c in Contents)
            {
                Content content = c;
                ToolStripMenuItem item = new ToolStripMenuItem(c.Title, null, delegate { content.Visible = !content.Visible; });
                item.Checked = c.Shown;
                menu.Items.Add(item);
            }
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Show All", null, delegate { ShowAllContents(); });
            menu.Items.Add("Hide All", null, delegate { HideAllContents(); });
            CancelEventArgs e = new CancelEventArgs();
            if (ContextMenu != null) ContextMenu(Contents, menu, e);
            if (!e.Cancel) menu.Show(at, p);
        }

        /// <summary>Z-order for docking: zones in the order added, each followed by its splitter, fill controls last.</summary>
        private void Reorder()
        {
            foreach (Zone z in zones) { z.BringToFront(); z.Splitter.BringToFront(); }
            foreach (Control ctl in new ArrayList(host.Controls))
                if (ctl.Dock == DockStyle.Fill) ctl.BringToFront();
        }
    }
}
