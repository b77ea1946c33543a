using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace VDevs.Model
{
    /// <summary>
    /// The view of the device types that have no layout of their own: every object the device
    /// serves under the enterprises subtree, named and shown as its row in the parameter table
    /// (tpPrcss) says, or by its OID and raw value where the table has no row for it. The list is
    /// read again each second while the tab page is active. A double-click or "set value" writes
    /// the value typed (in the row's units), "on/off" writes 1 for off and 2 for on, "alarm
    /// thresholds" opens the NSCRTV threshold dialog. The alarm property tables themselves are
    /// not listed; their cells are what the threshold dialog shows.
    /// </summary>
    public partial class CViewDevBase
    {
        private const string ParamsRoot = ".1.3.6.1.4.1";
        private static readonly string[] AlarmPropertyTables = { ".1.3.6.1.4.1.17409.1.1.1.1.", ".1.3.6.1.4.1.5591.1.1.1.1." };

        private Label labelParamsState;
        private ListView listViewParams;

        public CViewDevBase()
        {
        }

        /// <summary>
        /// With paramsView the view is the parameter list described above.
        /// </summary>
        protected CViewDevBase(bool paramsView)
        {
            if (!paramsView) return;
            bool en = ClsLanguageExmp.isEn;
            this.listViewParams = new ListView();
            this.listViewParams.Dock = DockStyle.Fill;
            this.listViewParams.View = View.Details;
            this.listViewParams.FullRowSelect = true;
            this.listViewParams.GridLines = true;
            this.listViewParams.MultiSelect = false;
            this.listViewParams.HideSelection = false;
            this.listViewParams.Columns.Add(en ? "Parameter" : "参数", 260);
            this.listViewParams.Columns.Add(en ? "Value" : "值", 160);
            this.listViewParams.Columns.Add("OID", 320);
            this.listViewParams.DoubleClick += (s, e) => SetParamValue();
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(en ? "Set value" : "设置参数值", null, (s, e) => SetParamValue());
            menu.Items.Add(en ? "On/Off" : "开/关", null, (s, e) => SetParamOnOff());
            menu.Items.Add(en ? "Alarm thresholds" : "告警门限", null, (s, e) => SetParamThresholds());
            this.listViewParams.ContextMenuStrip = menu;
            this.labelParamsState = new Label();
            this.labelParamsState.Dock = DockStyle.Top;
            this.labelParamsState.Height = 24;
            this.labelParamsState.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(this.listViewParams);
            this.Controls.Add(this.labelParamsState);
            this.Size = new Size(760, 480);
        }

        /// <summary>
        /// The poll of the parameter list; the views with a layout of their own override it.
        /// </summary>
        protected virtual void DeviceViewThread()
        {
            while (listViewParams != null && isDeviceViewThreadRun)
            {
                CDeviceBase dev = DeviceBaseRef;
                // No device, a device the application finds offline, or one that does not answer
                // is shown offline.
                List<SnmpVarBind> vbs = dev != null && dev.IsOnline ? WalkParams(dev) : null;
                if (!isDeviceViewThreadRun || IsDisposed) return;
                ShowParams(vbs);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The objects of the device under ParamsRoot (GETNEXT one by one); null without an answer.
        /// </summary>
        private List<SnmpVarBind> WalkParams(CDeviceBase dev)
        {
            List<SnmpVarBind> vbs = new List<SnmpVarBind>();
            SnmpOID oid = new SnmpOID(ParamsRoot);
            while (isDeviceViewThreadRun)
            {
                SnmpPDU pdu = new SnmpPDU();
                pdu.Command = SnmpAPI.GETNEXT_REQ_MSG;
                pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(dev.NetAddress), 161);
                pdu.Community = dev.ROCommunity;
                pdu.AddNull(oid);
                SnmpPDU rsp = pduSever.SyncSendSnmpPdu(pdu);
                if (rsp == null) return null;
                // An error (noSuchName in v1) or endOfMibView ends the walk.
                if (rsp.Errstat != SnmpAPI.NOERROR || rsp.VariableBindings.Count != 1) break;
                SnmpVarBind vb = rsp.GetVariableBinding(0);
                string s = vb.ObjectID.ToString();
                if (!s.StartsWith(ParamsRoot + ".") || vb.Variable.GetType() == SnmpAPI.ENDOFMIBVIEWEXP) break;
                if (!Array.Exists(AlarmPropertyTables, p => s.StartsWith(p))) vbs.Add(vb);
                oid = vb.ObjectID;
            }
            return vbs;
        }

        private void ShowParams(List<SnmpVarBind> vbs)
        {
            if (InvokeRequired)
            {
                try { Invoke(new Action<List<SnmpVarBind>>(ShowParams), vbs); }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
                return;
            }
            bool en = ClsLanguageExmp.isEn;
            labelParamsState.ForeColor = vbs == null ? Color.Red : Color.Green;
            labelParamsState.Text = vbs == null ? (en ? "Offline" : "设备下线") : (en ? "Online" : "设备在线");
            if (vbs == null) return;
            listViewParams.BeginUpdate();
            HashSet<string> seen = new HashSet<string>();
            foreach (SnmpVarBind vb in vbs)
            {
                string key = vb.ObjectID.ToString();
                seen.Add(key);
                ListViewItem item = listViewParams.Items[key];
                if (item == null)
                {
                    string name;
                    item = new ListViewItem(new string[] { string.Empty, string.Empty, key });
                    item.Name = key;
                    item.Tag = ParamVar(vb, out name);
                    item.Text = name;
                    listViewParams.Items.Add(item);
                }
                VariableSnmpVar tag = (VariableSnmpVar)item.Tag;
                tag.CurrentVarBind = vb;
                item.SubItems[1].Text = tag.ToDispString(vb);
            }
            for (int i = listViewParams.Items.Count - 1; i >= 0; i--)
                if (!seen.Contains(listViewParams.Items[i].Name)) listViewParams.Items.RemoveAt(i);
            listViewParams.EndUpdate();
        }

        /// <summary>
        /// The variable of an object: its parameter row (the row whose OID is the longest prefix
        /// of the object's, as the trap decoder finds it; the lytb rows after the others) with the
        /// rest as instance, or a row of its own OID. name is the row's text in the UI language
        /// with the instance, or the OID.
        /// </summary>
        private static VariableSnmpVar ParamVar(SnmpVarBind vb, out string name)
        {
            string oid = vb.ObjectID.ToString();
            CDataBasePropery.ParmsBean row = null;
            string rowOid = string.Empty;
            if (tpPrcss != null)
                foreach (System.Collections.Hashtable rows in new System.Collections.Hashtable[] { tpPrcss.ParamsHash, tpPrcss.zalraliaParamsHash })
                {
                    foreach (CDataBasePropery.ParmsBean pb in rows.Values)
                    {
                        if (string.IsNullOrEmpty(pb.ParamMibOID)) continue;
                        string p = new SnmpOID(pb.ParamMibOID).ToString();
                        if ((oid + ".").StartsWith(p + ".") && p.Length > rowOid.Length) { row = pb; rowOid = p; }
                    }
                    if (row != null) break;
                }
            VariableSnmpVar var;
            if (row == null)
            {
                name = oid;
                var = new VariableSnmpVar(new CDataBasePropery.ParmsBean(oid));
            }
            else
            {
                string extra = oid.Substring(rowOid.Length);
                CDataBasePropery.ParmsBean shown = row.ParamMibLabel == null ? row : (tpPrcss.GetParamInfo(row.ParamMibLabel) ?? row);
                name = string.IsNullOrEmpty(shown.ParamDispText) ? (row.ParamMibLabel ?? rowOid) : shown.ParamDispText;
                if (extra != ".0" && extra != string.Empty) name += " " + extra;
                var = new VariableSnmpVar(row, extra);
            }
            // Octet strings that are no text (MAC addresses and the like) are shown as hex bytes.
            if (vb.Variable.GetType() == SnmpAPI.STRING && Array.Exists(vb.Variable.ToBytes(), b => b >= 0 && b < 0x20))
                var.ToValueMode = VariableSnmpVar.ToValueModes.PhysAddress;
            return var;
        }

        /// <summary>
        /// The variable of the selected row, when the device is online.
        /// </summary>
        private VariableSnmpVar SelectedParam()
        {
            CDeviceBase dev = DeviceBaseRef;
            if (dev == null || !dev.IsOnline || listViewParams.SelectedItems.Count == 0) return null;
            VariableSnmpVar tag = listViewParams.SelectedItems[0].Tag as VariableSnmpVar;
            return tag == null || tag.CurrentVarBind == null ? null : tag;
        }

        private void SetParamValue()
        {
            VariableSnmpVar tag = SelectedParam();
            if (tag == null || setDeviceAuth == 0) return;
            CDeviceBase dev = DeviceBaseRef;
            CDialogInputString.CInputStringValue input = new CDialogInputString.CInputStringValue(tag.ToFmtdIntWithoutUnit(tag.CurrentVarBind));
            using (CDialogInputString dialog = new CDialogInputString(listViewParams.SelectedItems[0].Text, tag.VarInfo.FormatUnit ?? " ", input))
            {
                dialog.ShowDialog(amppMAIN);
            }
            if (!input.IsValid) return;
            SnmpVar value;
            try
            {
                value = ParamValue(tag, input.InputString);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, ClsLanguageExmp.isEn ? "Input error" : "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            SetAgentVariables(new SnmpVarBind[] { new SnmpVarBind(tag.CurrentVarBind.ObjectID, value) }, IPAddress.Parse(dev.NetAddress), dev.RWCommunity);
        }

        /// <summary>
        /// The value typed for the object's type: text, an IPv4 address, or a number in the row's
        /// units (divided by its coefficient). Throws on text that is no address or number.
        /// </summary>
        private static SnmpVar ParamValue(VariableSnmpVar tag, string text)
        {
            byte type = tag.CurrentVarBind.Variable.GetType();
            if (type == SnmpAPI.STRING) return new SnmpString(text);
            if (type == SnmpAPI.IPADDRESS) return new SnmpIpAddress(AdventNetUtil.ToSByteArray(IPAddress.Parse(text).GetAddressBytes()));
            double d = Convert.ToDouble(text);
            if (tag.VarInfo.IsFormatEnable) d /= tag.VarInfo.FormatCoff;
            long raw = (long)Math.Round(d);
            return type == SnmpAPI.INTEGER ? (SnmpVar)new SnmpInt((int)raw) : new SnmpUnsignedInt(raw, type);
        }

        private void SetParamOnOff()
        {
            VariableSnmpVar tag = SelectedParam();
            if (tag == null || tag.CurrentVarBind.Variable.GetType() != SnmpAPI.INTEGER) return;
            object[] items = { ClsLanguageExmp.isEn ? "Off" : "关", ClsLanguageExmp.isEn ? "On" : "开" };
            int current = Convert.ToInt32(tag.CurrentVarBind.Variable.ToValue());
            setONOFFValue(current == 1 || current == 2 ? (string)items[current - 1] : string.Empty, tag, items);
        }

        private void SetParamThresholds()
        {
            VariableSnmpVar tag = SelectedParam();
            if (tag == null || tag.CurrentVarBind.Variable.GetType() != SnmpAPI.INTEGER) return;
            using (CDialogVarAlarmForMINOTO dialog = new CDialogVarAlarmForMINOTO(DeviceBaseRef, tag, listViewParams.SelectedItems[0].Text, true, setDeviceAuth))
            {
                dialog.ShowDialog(amppMAIN);
            }
        }
    }
}
