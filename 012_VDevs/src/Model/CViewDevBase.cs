using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using pduItfc;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.trap;
using NlogType = quarania.solviza.BaseLog.NlogType;

namespace VDevs.Model
{
    /// <summary>
    /// Base of the device views of the main manager: the device shown (DeviceBaseRef), the poll
    /// thread that runs the view's DeviceViewThread while its tab page is active, the operator's
    /// right to change settings (setDeviceAuth, 0 = none) and the SET helpers. The statics are
    /// set once by the application: the PDU server, the parameter rows and the owner window.
    /// Like the chassis containers it reports its kind of panel (IisNewTypeDev), as an older one.
    /// </summary>
    public partial class CViewDevBase : UserControl, IisNewTypeDev
    {
        public static PduSevr pduSever;
        public static ICnmsPduSevr cnmsPduServer;
        public static IDdevNote iDdevNote;
        public static IWin32Window amppMAIN;
        /// <summary>
        /// The parameter rows by MIB label (GetParamInfo), set by the application as trapDecoder.
        /// </summary>
        public static TrapDecoder tpPrcss;
        public static TrapDecoder trapDecoder
        {
            get { return tpPrcss; }
            set { tpPrcss = value; }
        }

        public static SnmpVarBind SOLVIZAAgentResetVarBind
        {
            get { return CompntDevBase.SOLVIZAAgentResetVarBind; }
        }

        public CDeviceBase DeviceBaseRef { get; set; }
        public int setDeviceAuth { get; set; }
        protected volatile bool isDeviceViewThreadRun;
        private Thread deviceViewThread;
        private bool ifHaveActiveTabPage;

        public void SetDevicebase(CDeviceBase dev)
        {
            DeviceBaseRef = dev;
        }

        public DevGroupTabPage isNewTp()
        {
            return DevGroupTabPage.OldTypeDev;
        }

        /// <summary>
        /// True while the view's tab page is shown: starts the poll thread (DeviceViewThread),
        /// which runs until this is set false.
        /// </summary>
        public virtual bool IfHaveActiveTabPage
        {
            get { return ifHaveActiveTabPage; }
            set
            {
                ifHaveActiveTabPage = value;
                isDeviceViewThreadRun = value;
                if (value && (deviceViewThread == null || !deviceViewThread.IsAlive))
                {
                    deviceViewThread = new Thread(DeviceViewThread);
                    deviceViewThread.IsBackground = true;
                    deviceViewThread.Start();
                }
            }
        }

        /// <summary>
        /// New alarms of the device for the views that list them.
        /// </summary>
        public virtual void appendAlarm(List<NlogType.dranorixTrapLogTableRow> trapTotals)
        {
        }

        /// <summary>
        /// Writes the bindings to the device with the write community; true when the device
        /// accepted them.
        /// </summary>
        public bool SetAgentVariables(SnmpVarBind[] vbs, IPAddress addr, string rwCommunity)
        {
            SnmpPDU pdu = new SnmpPDU();
            pdu.Command = SnmpAPI.SET_REQ_MSG;
            pdu.ProtocolOptions = new UDPProtocolOptions(addr, 161);
            pdu.Community = rwCommunity;
            pdu.WriteCommunity = rwCommunity;
            foreach (SnmpVarBind vb in vbs) pdu.AddVariableBinding(vb);
            SnmpPDU rsp = pduSever.SyncSendSnmpPdu(pdu);
            return rsp != null && rsp.Errstat == SnmpAPI.NOERROR;
        }

        /// <summary>
        /// Offers items (the current text chosen) and writes the position of the choice, counted
        /// from 1, as in CompntDevBase.
        /// </summary>
        public void setONOFFValue(string txtValue, VariableSnmpVar tag, object[] items)
        {
            setChoice(txtValue, tag.FullSnmpOid, items, 1);
        }

        /// <summary>
        /// As setONOFFValue, but the first choice is written as beginOffset (the WOS-3000 AGC
        /// boxes write 0 for on and 1 for off).
        /// </summary>
        public void setONOFFValue(string txtValue, VariableSnmpVar tag, object[] items, int beginOffset)
        {
            setChoice(txtValue, tag.FullSnmpOid, items, beginOffset);
        }

        /// <summary>
        /// setONOFFValue for a table cell: tag is the column's variable with the cell read last
        /// (CTableView.GetGridCellTag), row the view row.
        /// </summary>
        public void setONOFFValueTable(string txtValue, VariableSnmpVar tag, object[] items, int row)
        {
            setChoice(txtValue, tag.CurrentVarBind != null ? tag.CurrentVarBind.ObjectID
                : new SnmpOID(tag.MibDefinedOid + "." + (row + 1)), items, 1);
        }

        private void setChoice(string txtValue, SnmpOID oid, object[] items, int beginOffset)
        {
            CDeviceBase dev = DeviceBaseRef;
            if (dev == null || setDeviceAuth == 0) return;
            IntBackInfo choice = new IntBackInfo();
            int current = System.Array.IndexOf(items, txtValue) + 1;
            using (FVarValueOnOff dialog = new FVarValueOnOff(choice, current > 0 ? current : 1, true, items))
            {
                dialog.ShowDialog(amppMAIN);
            }
            if (FVarValueOnOff.isOked != 1) return;
            SetAgentVariables(new SnmpVarBind[] { new SnmpVarBind(oid, new SnmpInt(choice.ch1 + beginOffset)) },
                IPAddress.Parse(dev.NetAddress), dev.RWCommunity);
        }

        protected override void Dispose(bool disposing)
        {
            isDeviceViewThreadRun = false;
            base.Dispose(disposing);
        }
    }
}
