using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.commonComponent;
using quarania.solviza.common;
using quarania.solviza.find;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>Device IP manager (001) and device search tool (019) against device stand-ins on 127.0.0.30-39.</summary>
    public class FinderTests
    {
        /// <summary>The programs' PDU server (it binds local UDP 163, so one serves every test).</summary>
        static readonly PDUServerSearch client = new PDUServerSearch();
        /// <summary>
        /// The order is address, gateway, mask: the setters take the three values in that order,
        /// and the reads are compared with this array position by position.
        /// </summary>
        static readonly string[] Net = { ".1.3.6.1.4.1.17409.1.100.1.0", ".1.3.6.1.4.1.17409.1.100.2.0", ".1.3.6.1.4.1.17409.1.100.3.0" };
        /// <summary>
        /// A restart writes 1 here, and agents start at 0, so reading 1 shows that the restart
        /// reached the device.
        /// </summary>
        const string ResetOid = ".1.3.6.1.4.1.17409.1.3.3.1.2.0";

        static DeviceAgent NetDevice(string ip)
        {
            // Whatever address the agent listens on, it reports the same seeded network values and
            // a restart value of 0.
            return Devices.Start(ip, "public", Net[0] + " HEX 7f:00:00:21", Net[1] + " HEX 7f:00:00:01", Net[2] + " HEX ff:00:00:00", ResetOid + " INTEGER 0");
        }

        static string Ip(DeviceAgent dev, string oid)
        {
            // Converts each element of the agent's raw value to a byte and builds an IPAddress
            // from them, so a four-byte value prints as a dotted quad; this checks the agent
            // itself without going through the programs.
            return new IPAddress(Array.ConvertAll(dev.Get(oid).ToBytes(), b => (byte)b)).ToString();
        }

        /// <summary>
        /// The list shows a device type by this string, so expected rows are built from it.
        /// </summary>
        static string Type(SOLVIZATypes t) { return OidToSOLVIZAType.GetSOLVIZATypeString(t); }

        /// <summary>A search as the window runs it: the replies reach the device list through the session callback.</summary>
        static List<string> Search(int destiType)
        {
            Display.Ensure();
            // The main manager's search window, once closed, stays behind in me.
            FSearchView view = FSearchView.me == null || FSearchView.me.IsDisposed ? new FSearchView(true) : FSearchView.me;
            // The window is created only when none exists or the last one was disposed; otherwise
            // the same window and list are shown again.
            view.Show();
            ListView list = view.Controls.OfType<ListView>().First();
            // A reused window still holds the previous search's rows, so they are removed before
            // the new search fills the list.
            list.Items.Clear();
            // Set on the static Searcher, so every search in this class sends through the one
            // session bound to local UDP 163.
            Searcher.iPduCommunication = client;
            Searcher.Search(new SearchIpInfo { community = "public", ipStart = IPAddress.Parse("127.0.0.30"), ipEnd = IPAddress.Parse("127.0.0.32"), destiType = destiType });
            // Replies arrive through callbacks; pumping the message loop twenty times with 100 ms
            // pauses, about two seconds, lets them add their rows before the list is read.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(100); }
            return list.Items.Cast<ListViewItem>().Select(it => string.Join(" ", it.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))).ToList();
        }

        [Fact]
        public void RangeSearchListsTheDevicesThatAnswerEachRequestType()
        {
            // Agent .30 holds only the first request type's objects, .31 only the second's, and
            // .32 only the two objects of the third, so each search over .30 to .32 lists at most
            // one device.
            DeviceAgent gb = Devices.Start("127.0.0.30", "public",
                ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.17409.1", ".1.3.6.1.2.1.1.5.0 STRING amp-a",
                ".1.3.6.1.4.1.17409.1.3.1.1.0 STRING LID-30", ".1.3.6.1.4.1.17409.1.3.1.3.0 STRING WE-1550",
                ".1.3.6.1.4.1.17409.1.3.1.4.0 STRING SN30", ".1.3.6.1.4.1.17409.1.3.1.18.0 OID .1.3.6.1.4.1.17409.1.11",
                ".1.3.6.1.4.1.17409.1.3.1.19.0 STRING EDFA-22");
            DeviceAgent scte = Devices.Start("127.0.0.31", "public",
                ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.5591.1.11.1.3", ".1.3.6.1.2.1.1.5.0 STRING amp-b",
                ".1.3.6.1.4.1.5591.1.3.1.3.0 STRING HT-16", ".1.3.6.1.4.1.5591.1.3.1.5.0 STRING SCTE EDFA");
            DeviceAgent wos = Devices.Start("127.0.0.32", "public",
                ".1.3.6.1.4.1.17409.1.3.1.3.0 STRING AOB01SMM", ".1.3.6.1.4.1.17409.1.3.1.19.0 STRING WOS-32");
            // The logo version is program-wide static state; it is saved here and restored in
            // finally so later facts see the build they expect.
            EnumLogoVersion logo = CommonHardCoding.logoVersion;
            try
            {
                // Devices that do not know a request answer with an error or empty values: their
                // type is Unknown, so they are not listed.
                Assert.Equal(new[] { "127.0.0.30 " + Type(SOLVIZATypes.EDFA) + " LID-30 WE-1550 SN30" }, Search(0));
                Assert.Equal(new[] { "127.0.0.31 " + Type(SOLVIZATypes.EDFA_SCTE) + " amp-b HT-16 SCTE EDFA" }, Search(1));
                // The two-OID reply names a type only in the otec build (AOB01SMM chassis).
                Assert.Empty(Search(2));
                // With the build switched, the same two-object reply from .32 now names a type, so
                // the third search lists it.
                CommonHardCoding.logoVersion = EnumLogoVersion.otec;
                Assert.Equal(new[] { "127.0.0.32 " + Type(SOLVIZATypes.OTECWos) + "   " }, Search(2));
            }
            finally { CommonHardCoding.logoVersion = logo; gb.Stop(); scte.Stop(); wos.Stop(); }
        }

        [Fact]
        public void BothProgramsReadAndSetIpGatewayAndMask()
        {
            DeviceAgent dev = NetDevice("127.0.0.33");
            try
            {
                IPSetEngne manager = new IPSetEngne { pduSevr = client };
                // Reads the three objects one at a time through the manager and expects the seeded
                // values in array order.
                Assert.Equal(new[] { "127.0.0.33", "127.0.0.1", "255.0.0.0" }, Net.Select(oid => manager.getNetInfor("127.0.0.33", "public", oid)).ToArray());
                manager.setNMSNetInfo(IPAddress.Parse("127.0.0.34"), IPAddress.Parse("127.0.0.254"), IPAddress.Parse("255.255.0.0"), "127.0.0.33", "public");
                // The set is checked on the agent rather than through the program that wrote it.
                Assert.Equal(new[] { "127.0.0.34", "127.0.0.254", "255.255.0.0" }, Net.Select(oid => Ip(dev, oid)).ToArray());

                IpService finder = new IpService { iPduCommunication = client };
                // The finder reads back the address the manager just wrote, which shows that both
                // programs use the same object.
                Assert.Equal("127.0.0.34", finder.getNetInfor("127.0.0.33", "public", IpService.ipOid));
                finder.set(IPAddress.Parse("127.0.0.35"), IPAddress.Parse("127.0.0.1"), IPAddress.Parse("255.255.255.0"), "127.0.0.33", "public");
                Assert.Equal(new[] { "127.0.0.35", "127.0.0.1", "255.255.255.0" }, Net.Select(oid => Ip(dev, oid)).ToArray());

                // A device that does not answer fails the set, so the programs do not log it.
                Assert.ThrowsAny<Exception>(() => manager.setNMSNetInfo(IPAddress.Parse("127.0.0.34"), IPAddress.Parse("127.0.0.254"), IPAddress.Parse("255.255.0.0"), "127.0.0.39", "public"));
                Assert.ThrowsAny<Exception>(() => finder.set(IPAddress.Parse("127.0.0.35"), IPAddress.Parse("127.0.0.1"), IPAddress.Parse("255.255.255.0"), "127.0.0.39", "public"));
            }
            finally { dev.Stop(); }
        }

        [Fact]
        public void BothProgramsRestartTheDevice()
        {
            DeviceAgent dev = NetDevice("127.0.0.36");
            try
            {
                new IPSetEngne { pduSevr = client }.resetNmsCell("127.0.0.36", "public");
                Assert.Equal("1", dev.Get(ResetOid).ToString());
                // Putting the value back to 0 means the next check can only pass if the second
                // program wrote it.
                dev.Set(ResetOid, new SnmpInt(0));
                new IpService { iPduCommunication = client }.reset("127.0.0.36", "public");
                Assert.Equal("1", dev.Get(ResetOid).ToString());
            }
            finally { dev.Stop(); }
        }

        [Fact]
        public void SilentOrUnreadableDeviceGivesNoAddress()
        {
            // Program.setIP shows its error box when a read gives null, and sets nothing.
            DeviceAgent other = Devices.Start("127.0.0.37", "public", ".1.3.6.1.2.1.1.5.0 STRING no-net-objects");
            try
            {
                // The silent address gives the manager a null read.
                Assert.Null(new IPSetEngne { pduSevr = client }.getNetInfor("127.0.0.39", "public", IPSetEngne.IPAdddressStrOid));
                // The agent on .37 answers but holds only a system name, so the finder's read of
                // the address object gives null as well.
                Assert.Null(new IpService { iPduCommunication = client }.getNetInfor("127.0.0.37", "public", IpService.ipOid));
            }
            finally { other.Stop(); }
        }
    }
}
