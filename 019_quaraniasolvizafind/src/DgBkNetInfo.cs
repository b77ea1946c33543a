/*
 * Carries one device's address, gateway and mask, plus two flags, between the edit dialog and its
 * caller.
 */
using System.Windows.Forms;
using quarania.solviza.common;
using System.Net;

namespace quarania.solviza.find
{
    public class DgBkNetInfo
    {
        public IPAddress IP;
        public IPAddress GW;
        public IPAddress SBT;
        public bool isResetDevice;
        public bool isAuthSuccess;
    }
}
