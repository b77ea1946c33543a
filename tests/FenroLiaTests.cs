/*
 * Starts the main manager the way the program starts it, with a device group seeded directly in
 * the database. It then checks how polling treats three addresses: an agent answering the GB
 * identity objects, an address with no agent, and an agent answering the SCTE chassis objects. The
 * tree is built on a separate STA thread, and the test thread then polls node state and the alarm
 * log for up to 30 s per step. Stopping and restarting the first agent drives the offline alarm
 * open and then closed. The application kernel is disposed at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenroLia;
using quarania.solviza.common;
using Tests.Support;
using VDevs.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main manager from its start: the tree from MariaDB, the online polling (a GB device, a
    /// WOS-3000 SCTE chassis, a silent address), an offline alarm closed when the device comes back.
    /// </summary>
    public class FenroLiaTests
    {
        [Fact]
        public void TreeLoadsFromDatabaseAndPollingMarksOnlineAndOffline()
        {
            // Deletes rows left by an earlier run, then creates the group with ParentGroupID -1
            // and three devices in it. The cross join with usergrouptable supplies the new group's
            // ID, and each device's name is its address.
            MainManager.Sql("DELETE FROM devicetable WHERE NetAddress IN ('127.0.0.40','127.0.0.41','127.0.0.42'); DELETE FROM usergrouptable WHERE UserGroupName='test group';"
                + "INSERT INTO usergrouptable(UserGroupName,ParentGroupID) VALUES ('test group',-1);"
                + "INSERT INTO devicetable(NetAddress,NetType,UserGroupID,Name) SELECT a, 9, UserGroupID, a FROM usergrouptable, (SELECT '127.0.0.40' a UNION SELECT '127.0.0.41' UNION SELECT '127.0.0.42') x WHERE UserGroupName='test group'");
            // .40 answers sysObjectID and the identity objects, while .41 gets no agent, so it can
            // only show offline.
            DeviceAgent dev = Devices.Start("127.0.0.40", "public", ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.17409.1",
                ".1.3.6.1.4.1.17409.1.3.1.1.0 STRING LID-40", ".1.3.6.1.4.1.17409.1.3.1.3.0 STRING WE-1550",
                ".1.3.6.1.4.1.17409.1.3.1.4.0 STRING SN40", ".1.3.6.1.4.1.17409.1.3.1.18.0 OID .1.3.6.1.4.1.17409.1.11",
                ".1.3.6.1.2.1.1.5.0 STRING edfa", ".1.3.6.1.4.1.17409.1.3.1.19.0 STRING EDFA-22");
            DeviceAgent chassis = Devices.Start("127.0.0.42", "public", ".1.3.6.1.2.1.1.2.0 OID .1.3.6.1.4.1.5591.1.11",
                ".1.3.6.1.2.1.1.5.0 STRING wos", ".1.3.6.1.4.1.5591.1.3.1.3.0 STRING WOS3000", ".1.3.6.1.4.1.5591.1.3.1.5.0 STRING chassis");
            try
            {
                using (new KernelStatics())
                {
                    // What Program.Main sets up before the main window; the login is the automatic one.
                    MainManager.Prepare(true);
                    CDeviceBase online = null, silent = null, scte = null;
                    string group = null;
                    Exception error = null;
                    // Windows Forms controls need an STA thread. Exceptions are carried out
                    // through error, because an unhandled one on this thread would end the process
                    // rather than fail the test.
                    Thread ui = new Thread(() =>
                    {
                        try
                        {
                            UTree tree = MainManager.Find<UTree>(new CViewAppMain());
                            online = tree["127.0.0.40"];
                            silent = tree["127.0.0.41"];
                            scte = tree["127.0.0.42"];
                            // The node's parent is its group node in the tree, so its text must
                            // equal the seeded group name.
                            group = online.Parent.Text;
                        }
                        catch (Exception e) { error = e; }
                    });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    ui.Join();
                    Assert.Null(error);
                    Assert.Equal("test group", group);
                    // Waits up to 100 × 200 ms for a poll round to reach .40.
                    for (int i = 0; i < 100 && !online.IsOnline; i++) Thread.Sleep(200);
                    Assert.True(online.IsOnline);
                    Assert.Equal(SOLVIZATypes.EDFA, online.SOLVIZAType);
                    Assert.False(silent.IsOnline);
                    // The SCTE chassis stays online round after round, probed with the SCTE request only.
                    for (int i = 0; i < 100 && !scte.IsOnline; i++) Thread.Sleep(200);
                    // Checks every 200 ms for 30 s that the chassis is never dropped between
                    // rounds.
                    for (int i = 0; i < 150; i++) { Assert.True(scte.IsOnline); Thread.Sleep(200); }
                    Assert.Equal(SOLVIZATypes.wos3000SCTE, scte.SOLVIZAType);
                    // Going offline writes an open alarm row; coming online again (the device-online
                    // command of CDevNode) closes it as recovered.
                    dev.Stop();
                    for (int i = 0; i < 150 && online.IsOnline; i++) Thread.Sleep(200);
                    // Gets the newest alarm row for .40 on the online-status parameter. It is
                    // re-read on every call, so later updates to the data set are seen.
                    Func<DataRow> offline = () => Program.logDatabaseEngine.getLogDataSet().Tables["TrapLogTable"]
                        .Select("TrapDevAddress='127.0.0.40' AND parmName='在线状态'", "TrapLogID DESC").FirstOrDefault();
                    // An empty IsTreatMent marks the row as still open.
                    for (int i = 0; i < 100 && (offline() == null || (string)offline()["IsTreatMent"] != ""); i++) Thread.Sleep(200);
                    Assert.Equal("", offline()["IsTreatMent"]);
                    dev.Start();
                    for (int i = 0; i < 150 && (string)offline()["TrapTreatMent"] != "自动恢复"; i++) Thread.Sleep(200);
                    Assert.True(online.IsOnline);
                    Assert.Equal("自动恢复", offline()["TrapTreatMent"]);
                    ((IDisposable)typeof(CViewAppMain).Assembly.GetType("FenroLia.CAppKernel").GetProperty("AppKernel").GetValue(null)).Dispose();
                }
            }
            finally { dev.Stop(); chassis.Stop(); }
        }
    }
}
