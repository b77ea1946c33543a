using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using quarania.solviza.common;

namespace quarania.solviza.find
{
    /// <summary>
    /// The IP dialog (also 001's FNewNetParam): shows a device's IP address, gateway and mask from
    /// the DgBkNetInfo and edits them in place. OK with three valid addresses sets isAuthSuccess
    /// (and isResetDevice when Restart is ticked) and closes; an address that does not parse shows
    /// its message and changes nothing. Texts follow ClsLanguageExmp, set up with the same isEn.
    /// </summary>
    public class FNetView : Form
    {
        readonly DgBkNetInfo db;
        readonly TextBox txtIP, txtGW, txtSBT;
        readonly CheckBox chkReset = new CheckBox { AutoSize = true };

        public FNetView(DgBkNetInfo db, bool isEn)
        {
            this.db = db;
            Text = ClsLanguageExmp.formGet("修改设备IP");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel grid = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            txtIP = Row(grid, "IP地址", db.IP);
            txtGW = Row(grid, "网关", db.GW);
            txtSBT = Row(grid, "子网掩码", db.SBT);
            chkReset.Text = ClsLanguageExmp.commonGet("重启");
            grid.Controls.Add(chkReset);
            grid.SetColumnSpan(chkReset, 2);

            Button ok = new Button { Text = ClsLanguageExmp.viewGet("确定") }, cancel = new Button { Text = ClsLanguageExmp.viewGet("取消"), DialogResult = DialogResult.Cancel };
            ok.Click += ok_Click;
            grid.Controls.Add(ok);
            grid.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(grid);
        }

        static TextBox Row(TableLayoutPanel grid, string zh, IPAddress value)
        {
            TextBox box = new TextBox { Width = 160, Text = Convert.ToString(value) };
            grid.Controls.Add(new Label { Text = ClsLanguageExmp.viewGet(zh), AutoSize = true, Anchor = AnchorStyles.Left });
            grid.Controls.Add(box);
            return box;
        }

        static bool ParseIPv4(TextBox box, string invalidMessage, out IPAddress ip)
        {
            if (IPAddress.TryParse(box.Text.Trim(), out ip) && ip.AddressFamily == AddressFamily.InterNetwork)
                return true;
            MessageBox.Show(ClsLanguageExmp.commonGet(invalidMessage), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            box.Focus();
            return false;
        }

        void ok_Click(object sender, EventArgs e)
        {
            IPAddress ip, gw, sbt;
            if (!ParseIPv4(txtIP, "无效IP", out ip) || !ParseIPv4(txtGW, "无效网关", out gw) || !ParseIPv4(txtSBT, "无效子网掩码", out sbt))
                return;
            db.IP = ip;
            db.GW = gw;
            db.SBT = sbt;
            db.isResetDevice = chkReset.Checked;
            db.isAuthSuccess = true;
            DialogResult = DialogResult.OK;
        }
    }
}
