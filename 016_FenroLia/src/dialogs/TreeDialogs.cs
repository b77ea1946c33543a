/*
 * Builds the device tree's small modal dialogs on one base form that stacks label-and-control rows
 * downward and ends with OK and Cancel. Each subclass adds its rows in its constructor, calls
 * AddButtons last, and overrides Accept. OK closes the dialog only when Accept returns true, so
 * rejected input keeps it open. Results go back through an info object the caller passes in, or
 * through public fields, and IsValid is set only on success. The IP dialog writes the three
 * addresses either through IpService or as one SNMP SET to the given OIDs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.find;
using VDevs.Model;

namespace FenroLia
{
    /// <summary>
    /// The tree's small dialogs: a form of labelled text boxes (or a group list) with OK and Cancel.
    /// </summary>
    public class CTreeDialog : Form
    {
        /// <summary>
        /// Top of the next row in pixels. Each AddRow moves it down 28, and AddButtons uses it to
        /// place the buttons and size the form.
        /// </summary>
        private int rowTop = 12;

        protected CTreeDialog(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Puts the label at x=12 and the control at x=115 on the current row. For example, the
        /// third row's control sits at 12+2*28=68, and its label is 3 pixels lower so the text
        /// lines up.
        /// </summary>
        protected T AddRow<T>(string label, T box) where T : Control
        {
            Label l = new Label();
            l.SetBounds(12, rowTop + 3, 100, 20);
            l.Text = label;
            box.SetBounds(115, rowTop, 200, 20);
            Controls.Add(l);
            Controls.Add(box);
            rowTop += 28;
            return box;
        }

        protected TextBox AddText(string label, string text)
        {
            TextBox box = AddRow(label, new TextBox());
            box.Text = text;
            return box;
        }

        /// <summary>
        /// Must come after the last row, because the button positions and the client height come
        /// from rowTop. With four rows, rowTop is 124, the buttons sit at 130 and the form is 166
        /// high.
        /// </summary>
        protected void AddButtons()
        {
            Button ok = new Button(), cancel = new Button();
            ok.Text = ClsLanguageExmp.formGet("确定");
            cancel.Text = ClsLanguageExmp.formGet("取消");
            ok.SetBounds(155, rowTop + 6, 75, 24);
            cancel.SetBounds(240, rowTop + 6, 75, 24);
            cancel.DialogResult = DialogResult.Cancel;
            // Cancel closes through its DialogResult alone. OK has none, so it closes the form
            // only when this handler sets DialogResult after Accept succeeds.
            ok.Click += delegate { if (Accept()) DialogResult = DialogResult.OK; };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(330, rowTop + 42);
        }

        /// <summary>
        /// The base accepts anything. Subclasses return false to keep the dialog open for
        /// correction.
        /// </summary>
        protected virtual bool Accept()
        {
            return true;
        }

        /// <summary>
        /// Trims the text before parsing. On failure it shows an error box and returns null, which
        /// every caller treats as a rejection.
        /// </summary>
        protected static IPAddress ParseIP(TextBox box)
        {
            IPAddress ip;
            if (IPAddress.TryParse(box.Text.Trim(), out ip))
                return ip;
            MessageBox.Show(ClsLanguageExmp.isEn ? "Invalid IP" : "无效IP!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
    }

    /// <summary>
    /// 创建IP设备: the new device's name, address and communities.
    /// </summary>
    public class CDiaglogRegIPDev : CTreeDialog
    {
        /// <summary>
        /// Filled by Accept. DeviceBase is assigned only on the path that also sets IsValid to
        /// true.
        /// </summary>
        public class CRegIPDevInfo
        {
            public CDeviceBase DeviceBase;
            public bool IsValid;
        }

        private readonly CRegIPDevInfo info;
        private readonly TextBox name, address, ro, rw;

        public CDiaglogRegIPDev(CRegIPDevInfo info)
            : base(ClsLanguageExmp.formGet("创建IP设备"))
        {
            this.info = info;
            // Cleared first, so closing with Cancel leaves IsValid false even if the info object
            // held an earlier success.
            info.IsValid = false;
            name = AddText(ClsLanguageExmp.formGet("设备名称"), string.Empty);
            address = AddText("IP", string.Empty);
            ro = AddText(ClsLanguageExmp.formGet("只读团体名"), "public");
            rw = AddText(ClsLanguageExmp.formGet("读写团体名"), "public");
            AddButtons();
        }

        protected override bool Accept()
        {
            IPAddress ip = ParseIP(address);
            // An empty name rejects without any message, leaving the dialog open.
            if (ip == null || name.Text.Trim().Length == 0)
                return false;
            info.DeviceBase = new CDeviceBase(ip.ToString(), NetTypes.BROADBAND);
            info.DeviceBase.Name = name.Text.Trim();
            // Unlike the name, the community strings are taken untrimmed.
            info.DeviceBase.ROCommunity = ro.Text;
            info.DeviceBase.RWCommunity = rw.Text;
            info.IsValid = true;
            return true;
        }
    }

    /// <summary>
    /// 手动创建I类设备: a class-I device, known by its MAC address (XX-XX-XX-XX-XX-XX), and its name.
    /// </summary>
    public class CDiaglogRegMACDev : CTreeDialog
    {
        public class CRegMACDevInfo
        {
            public CDeviceBase DeviceBase;
            public bool IsValid;
        }

        private readonly CRegMACDevInfo info;
        private readonly TextBox name, address;

        public CDiaglogRegMACDev(CRegMACDevInfo info)
            : base(ClsLanguageExmp.formGet("手动创建I类设备"))
        {
            this.info = info;
            info.IsValid = false;
            name = AddText(ClsLanguageExmp.formGet("设备名称"), string.Empty);
            address = AddText("MAC", string.Empty);
            AddButtons();
        }

        protected override bool Accept()
        {
            // Normalizes before matching: "aa:bb:cc:dd:ee:ff" becomes "AA-BB-CC-DD-EE-FF", which
            // the pattern accepts. Forms without separators or with dots fail and show the error.
            string mac = address.Text.Trim().ToUpper().Replace(':', '-');
            if (!System.Text.RegularExpressions.Regex.IsMatch(mac, "^[0-9A-F]{2}(-[0-9A-F]{2}){5}$"))
            {
                MessageBox.Show(ClsLanguageExmp.isEn ? "Invalid MAC" : "无效MAC!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (name.Text.Trim().Length == 0)
                return false;
            // The normalized MAC text takes the place of the network address.
            info.DeviceBase = new CDeviceBase(mac, NetTypes.Repeater);
            info.DeviceBase.Name = name.Text.Trim();
            info.IsValid = true;
            return true;
        }
    }

    /// <summary>
    /// 注册该设备: a device found by the search is given a name and a group.
    /// </summary>
    public class FNewDev : CTreeDialog
    {
        public class CMoveUnregDevInfo
        {
            public readonly CDeviceBase Device;
            public bool IsValid;

            /// <summary>
            /// Device is null unless node is a CDeviceBase. FNewDev reads Device.Name in its
            /// constructor, so it needs such a node.
            /// </summary>
            public CMoveUnregDevInfo(object node)
            {
                Device = node as CDeviceBase;
            }
        }

        private readonly CMoveUnregDevInfo info;
        private readonly TextBox name;
        private readonly ComboBox groups;
        /// <summary>
        /// The group rows are read once when the dialog is built. The combo items are added in the
        /// same order, so the combo's selected index also indexes this list in Accept.
        /// </summary>
        private readonly List<CDataBasePropery.UserGroupTableRow> rows = CAppKernel.getMainRepository.UserGroupTableGetAllRows();

        public FNewDev(CMoveUnregDevInfo info)
            : base(ClsLanguageExmp.formGet("注册该设备"))
        {
            this.info = info;
            info.IsValid = false;
            name = AddText(ClsLanguageExmp.formGet("设备名称"), info.Device.Name);
            groups = AddRow(ClsLanguageExmp.formGet("分组"), new ComboBox());
            groups.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (CDataBasePropery.UserGroupTableRow r in rows)
                groups.Items.Add(r.UserGroupName);
            AddButtons();
        }

        protected override bool Accept()
        {
            if (groups.SelectedIndex < 0 || name.Text.Trim().Length == 0)
                return false;
            info.Device.Name = name.Text.Trim();
            info.Device.UserGroupID = rows[groups.SelectedIndex].UserGroupID;
            info.IsValid = true;
            return true;
        }
    }

    /// <summary>
    /// 修改设备IP: sets the device's address, mask and gateway at the OIDs its type uses, or
    /// through the search tool's IP service (17409.1.100) when the caller names none.
    /// </summary>
    public class CDiaglogChangeIP : CTreeDialog
    {
        public bool IsValid;
        public string NewIPaddress, NewGetway;
        private readonly CDeviceBase dev;
        /// <summary>
        /// When all three are null, Accept uses IpService. Accept tests only oidIp, so the three
        /// OIDs are given together.
        /// </summary>
        private readonly string oidIp, oidMask, oidGw;
        private readonly TextBox ip, mask, gw;

        public CDiaglogChangeIP(object dev)
            : this(dev, null, null, null)
        {
        }

        public CDiaglogChangeIP(object dev, string oidIp, string oidMask, string oidGw)
            : base(ClsLanguageExmp.formGet("修改设备IP"))
        {
            this.dev = (CDeviceBase)dev;
            this.oidIp = oidIp;
            this.oidMask = oidMask;
            this.oidGw = oidGw;
            ip = AddText("IP", this.dev.NetAddress);
            mask = AddText(ClsLanguageExmp.formGet("子网掩码"), "255.255.255.0");
            // The gateway starts empty, and ParseIP rejects empty text, so the user must fill it
            // in.
            gw = AddText(ClsLanguageExmp.formGet("网关"), string.Empty);
            AddButtons();
        }

        protected override bool Accept()
        {
            // All three are parsed before the null test, so each invalid field shows its own error
            // box.
            IPAddress a = ParseIP(ip), m = ParseIP(mask), g = ParseIP(gw);
            if (a == null || m == null || g == null)
                return false;
            if (oidIp == null)
            {
                IpService service = new IpService();
                // The service sends its PDUs through the application kernel.
                service.iPduCommunication = CAppKernel.getMe;
                // set throws when the device gives no reply or refuses the SET.
                try
                {
                    service.set(a, g, m, dev.NetAddress, dev.RWCommunity);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                SnmpPDU pdu = new SnmpPDU();
                // The SET goes to the device's current address on UDP port 161, the standard SNMP
                // agent port.
                pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(dev.NetAddress), 161);
                pdu.Command = SnmpAPI.SET_REQ_MSG;
                pdu.WriteCommunity = dev.RWCommunity;
                pdu.AddVariableBinding(new SnmpVarBind(new SnmpOID(oidIp), new SnmpIpAddress(a.ToString())));
                pdu.AddVariableBinding(new SnmpVarBind(new SnmpOID(oidMask), new SnmpIpAddress(m.ToString())));
                pdu.AddVariableBinding(new SnmpVarBind(new SnmpOID(oidGw), new SnmpIpAddress(g.ToString())));
                // The three bindings travel in one PDU, so the device receives address, mask and
                // gateway together. A null reply counts as failure and keeps the dialog open.
                if (CAppKernel.getMe.SyncSendSnmpPdu(pdu) == null)
                    return false;
            }
            // Stored only after the device accepted the change.
            NewIPaddress = a.ToString();
            NewGetway = g.ToString();
            IsValid = true;
            return true;
        }
    }
}
