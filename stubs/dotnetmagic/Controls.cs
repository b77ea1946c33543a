// Stand-in for the DotNetMagic WinForms UI library (commercial, not available here).
// Written from the calls the project makes; only the members that the code uses.
// This file: TabbedGroups, a tabbed document area with one leaf (a WinForms TabControl); a page
// is closed through the "x" button at the right of the tab strip or the tab's context menu.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>One page of a TabbedGroups: a panel that holds the page's controls.</summary>
    public class TabPage : Panel
    {
        private string title = string.Empty;
        internal System.Windows.Forms.TabPage Host;

        public TabPage() { }
        public TabPage(string title) { Title = title; }

        public string Title
        {
            get { return title; }
            set { title = value ?? string.Empty; if (Host != null) Host.Text = title; }
        }
    }

    /// <summary>The pages of a leaf; adding or removing a page adds or removes its tab.</summary>
    public class TabPageCollection : CollectionBase
    {
        private readonly System.Windows.Forms.TabControl strip;

        internal TabPageCollection(System.Windows.Forms.TabControl strip) { this.strip = strip; }

        public TabPage this[int index] { get { return (TabPage)List[index]; } }
        public TabPage Add(TabPage page) { List.Add(page); return page; }
        public void Remove(TabPage page) { List.Remove(page); }
        public bool Contains(TabPage page) { return List.Contains(page); }
        public int IndexOf(TabPage page) { return List.IndexOf(page); }

        protected override void OnInsertComplete(int index, object value)
        {
            TabPage page = (TabPage)value;
            page.Host = new System.Windows.Forms.TabPage(page.Title);
            page.Dock = DockStyle.Fill;
            page.Host.Controls.Add(page);
            strip.TabPages.Insert(index, page.Host);
            if (strip.SelectedIndex < 0) strip.SelectedIndex = 0;
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            TabPage page = (TabPage)value;
            strip.TabPages.Remove(page.Host);
            page.Host.Controls.Remove(page);
            page.Host = null;
        }

        protected override void OnClear()
        {
            foreach (TabPage page in InnerList)
            {
                page.Host.Controls.Remove(page);
                page.Host = null;
            }
            strip.TabPages.Clear();
        }
    }

    /// <summary>A group of tabbed pages inside a TabbedGroups.</summary>
    public class TabGroupLeaf
    {
        internal readonly System.Windows.Forms.TabControl Strip = new System.Windows.Forms.TabControl();
        private readonly TabPageCollection pages;

        internal TabGroupLeaf() { pages = new TabPageCollection(Strip); Strip.Dock = DockStyle.Fill; }

        public TabPageCollection TabPages { get { return pages; } }

        internal TabPage Selected
        {
            get
            {
                if (pages.Count == 0) return null;
                int i = Strip.SelectedIndex;
                return i >= 0 && i < pages.Count ? pages[i] : pages[0];
            }
        }
    }

    /// <summary>Raised before a page's context menu is shown; Cancel keeps it hidden.</summary>
    public class TGContextMenuEventArgs : CancelEventArgs
    {
        public TGContextMenuEventArgs(TabPage page, ContextMenuStrip menu) { TabPage = page; ContextMenu = menu; }
        public TabPage TabPage { get; private set; }
        public ContextMenuStrip ContextMenu { get; private set; }
    }

    /// <summary>Raised when a page is asked to close; Cancel keeps the page.</summary>
    public class TGCloseRequestEventArgs : CancelEventArgs
    {
        public TGCloseRequestEventArgs(TabPage page) { TabPage = page; }
        public TabPage TabPage { get; private set; }
    }

    /// <summary>A tabbed document area with a single leaf.</summary>
    public class TabbedGroups : UserControl
    {
        private readonly TabGroupLeaf leaf = new TabGroupLeaf();
        private readonly Label closeButton = new Label();

        public TabbedGroups(VisualStyle style)
        {
            closeButton.Text = "x";
            closeButton.Size = new Size(18, 18);
            closeButton.TextAlign = ContentAlignment.MiddleCenter;
            closeButton.BorderStyle = BorderStyle.FixedSingle;
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            closeButton.Location = new Point(Width - closeButton.Width - 2, 1);
            closeButton.Click += delegate { RequestClose(ActiveTabPage); };
            leaf.Strip.MouseUp += StripMouseUp;
            Controls.Add(leaf.Strip);
            Controls.Add(closeButton);
            closeButton.BringToFront();
        }

        public TabGroupLeaf ActiveLeaf { get { return leaf; } }
        public TabPage ActiveTabPage { get { return leaf.Selected; } }
        public bool LayoutLock { get; set; }
        public bool AtLeastOneLeaf { get; set; }

        public virtual void OnPageContextMenu(TGContextMenuEventArgs e) { }
        public virtual void OnPageCloseRequested(TGCloseRequestEventArgs e) { }

        private void RequestClose(TabPage page)
        {
            if (page == null) return;
            TGCloseRequestEventArgs e = new TGCloseRequestEventArgs(page);
            OnPageCloseRequested(e);
            if (!e.Cancel) leaf.TabPages.Remove(page);
        }

        private void StripMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            for (int i = 0; i < leaf.Strip.TabCount; i++)
            {
                if (!leaf.Strip.GetTabRect(i).Contains(e.Location)) continue;
                leaf.Strip.SelectedIndex = i;
                TabPage page = leaf.TabPages[i];
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add("Close", null, delegate { RequestClose(page); });
                TGContextMenuEventArgs args = new TGContextMenuEventArgs(page, menu);
                OnPageContextMenu(args);
                if (!args.Cancel) menu.Show(leaf.Strip, e.Location);
                return;
            }
        }
    }
}
