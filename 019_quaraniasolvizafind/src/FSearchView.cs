/*
 * Runs a device search from a window. The top bar collects a range or the broadcast choice, the
 * community and the protocol type, and Search hands them to Searcher on a background thread. Found
 * devices and log lines arrive through appearOneDevice and appearOneLog, which may be called from
 * any thread and re-post themselves to the UI thread. Each device row is keyed by its address, so
 * a repeated answer updates its row rather than adding one. That key is what the IP and restart
 * handlers receive. The static me points at the latest window.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.common;

namespace quarania.solviza.find
{
    /// <summary>
    /// The search window (also 001's and the main manager's CDialogSearchDev). It searches an
    /// address range or by broadcast through Searcher and lists the devices that answer
    /// (appearOneDevice); the selected address goes to the program's IP dialog or restart
    /// (setIPHandler, resetHandler); the program's log lines appear at the bottom (appearOneLog).
    /// Texts follow ClsLanguageExmp, which the program sets up with the same isEn.
    /// </summary>
    public class FSearchView : Form
    {
        public static FSearchView me;
        /// <summary>Set by the program; while null the matching button stays hidden.</summary>
        public static Action<string> setIPHandler, resetHandler;

        readonly TextBox txtStart = new TextBox(), txtEnd = new TextBox(), txtCommunity = new TextBox { Text = "public" };
        readonly ComboBox cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly CheckBox chkBroadcast = new CheckBox { AutoSize = true };
        readonly Button btnSearch = new Button();
        readonly ListView lvDevices = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        readonly ListBox lbLog = new ListBox { Dock = DockStyle.Bottom, Height = 120, HorizontalScrollbar = true };

        public FSearchView(bool isEn)
        {
            me = this;
            Text = ClsLanguageExmp.formGet("地址段搜索II类设备");
            Width = 800;
            Height = 560;
            StartPosition = FormStartPosition.CenterScreen;

            // The selected index is what Searcher receives as destiType, so the order of these
            // entries matters.
            cmbType.Items.AddRange(new object[] { "GB", "SCTE", "GB (2 OID)" });
            cmbType.SelectedIndex = 0;
            chkBroadcast.Text = ClsLanguageExmp.formGet("广播搜索设备");
            btnSearch.Text = ClsLanguageExmp.viewGet("搜索");
            btnSearch.Click += search_Click;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { Caption("起始IP"), txtStart, Caption("结束IP"), txtEnd, Caption("团体名"), txtCommunity,
                Caption("类型"), cmbType, chkBroadcast, btnSearch });

            foreach (string col in new[] { "IP地址", "类型", "逻辑ID", "型号", "序列号" })
                lvDevices.Columns.Add(ClsLanguageExmp.viewGet(col), 140);
            lvDevices.DoubleClick += (s, e) => RunOnSelected(setIPHandler);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            // Button visibility is decided once here, so handlers set after construction leave
            // their buttons hidden. Double-click reads setIPHandler at click time and still works.
            buttons.Controls.Add(Command(ClsLanguageExmp.formGet("修改设备IP"), (s, e) => RunOnSelected(setIPHandler), setIPHandler != null));
            buttons.Controls.Add(Command(ClsLanguageExmp.commonGet("重启"), (s, e) => RunOnSelected(resetHandler), resetHandler != null));
            buttons.Controls.Add(Command(ClsLanguageExmp.viewGet("清空"), (s, e) => lvDevices.Items.Clear(), true));

            // The fill list is added first because docking is applied from the last added control
            // backwards. The top bar takes the top edge, the log, its caption and the buttons
            // stack up from the bottom, and the list fills what is left.
            Controls.Add(lvDevices);
            Controls.Add(buttons);
            Controls.Add(new Label { Text = ClsLanguageExmp.formGet("日志"), Dock = DockStyle.Bottom, AutoSize = true });
            Controls.Add(lbLog);
            Controls.Add(top);
        }

        static Label Caption(string zh)
        {
            return new Label { Text = ClsLanguageExmp.viewGet(zh), AutoSize = true, Anchor = AnchorStyles.Left };
        }

        static Button Command(string text, EventHandler click, bool visible)
        {
            Button b = new Button { Text = text, AutoSize = true, Visible = visible };
            b.Click += click;
            return b;
        }

        /// <summary>
        /// Passes the row's Name, which appearOneDevice sets to the device address.
        /// </summary>
        void RunOnSelected(Action<string> handler)
        {
            if (handler != null && lvDevices.SelectedItems.Count > 0)
                handler(lvDevices.SelectedItems[0].Name);
        }

        static bool ParseIPv4(string text, out IPAddress ip)
        {
            // Only IPv4 is accepted. An IPv6 text parses but is refused.
            return IPAddress.TryParse(text.Trim(), out ip) && ip.AddressFamily == AddressFamily.InterNetwork;
        }

        /// <summary>Checks the range, then searches on a worker thread (Searcher waits 20 ms per address).</summary>
        void search_Click(object sender, EventArgs e)
        {
            SearchIpInfo info = new SearchIpInfo { community = txtCommunity.Text, destiType = cmbType.SelectedIndex, isBroadCast = chkBroadcast.Checked };
            // With broadcast on, the range boxes are neither parsed nor checked.
            if (!info.isBroadCast && !(ParseIPv4(txtStart.Text, out info.ipStart) && ParseIPv4(txtEnd.Text, out info.ipEnd)))
            {
                MessageBox.Show(ClsLanguageExmp.commonGet("无效IP"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Stays disabled until the worker ends, so this window runs one search at a time.
            btnSearch.Enabled = false;
            // A background thread, so a running search does not keep the process alive once the
            // foreground threads end.
            new Thread(() =>
            {
                try { Searcher.Search(info); }
                catch (Exception ex) { appearOneLog(ex.Message); }
                finally { if (!IsDisposed) BeginInvoke(new Action(() => btnSearch.Enabled = true)); }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Adds a found device (a CDevForCMD), or refreshes the row of its address.</summary>
        public void appearOneDevice(object msg)
        {
            // Calls from other threads are re-posted to the UI thread and return at once.
            if (InvokeRequired) { BeginInvoke(new Action<object>(appearOneDevice), msg); return; }
            CDevForCMD dev = (CDevForCMD)msg;
            string[] cells = { dev.mNetAddress, OidToSOLVIZAType.GetSOLVIZATypeString(dev.SOLVIZAType1), dev.ID, dev.MD, dev.SN };
            // The key indexer returns null when no row has this address as its Name.
            ListViewItem item = lvDevices.Items[dev.mNetAddress];
            if (item == null)
                lvDevices.Items.Add(new ListViewItem(cells) { Name = dev.mNetAddress });
            else
                for (int i = 0; i < cells.Length; i++) item.SubItems[i].Text = cells[i];
        }

        public void appearOneLog(string s)
        {
            if (InvokeRequired) { BeginInvoke(new Action<string>(appearOneLog), s); return; }
            lbLog.Items.Add(s);
            lbLog.TopIndex = lbLog.Items.Count - 1;
        }
    }
}
