using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using VDevs.Model;

namespace Tests.Support
{
    /// <summary>
    /// The main manager's kernel, started in-process, points the device views' statics at its own
    /// session, tree and decoder; this puts back what the other tests set.
    /// </summary>
    sealed class KernelStatics : System.IDisposable
    {
        readonly pduItfc.PduSevr pdu = CViewDevBase.pduSever, tablePdu = CTableView.pduSever;
        readonly ICnmsPduSevr cnms = CViewDevBase.cnmsPduServer;
        readonly IDdevNote note = CViewDevBase.iDdevNote;
        readonly IWin32Window owner = CViewDevBase.amppMAIN;
        readonly quarania.solviza.trap.TrapDecoder rows = CViewDevBase.trapDecoder;

        public void Dispose()
        {
            CViewDevBase.pduSever = pdu;
            CTableView.pduSever = tablePdu;
            CViewDevBase.cnmsPduServer = cnms;
            CViewDevBase.iDdevNote = note;
            CViewDevBase.amppMAIN = owner;
            CViewDevBase.trapDecoder = rows;
        }
    }
}
