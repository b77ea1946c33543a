/*
 * Exercises the history windows and the trap forwarding page by driving their controls as a user
 * would: filling text boxes, combo boxes and pickers, clicking buttons, then reading the list
 * views. The history facts write rows into the shared log database under a fresh name prefix and
 * compare only those rows, so rows from other runs cannot change the results. The forwarding fact
 * saves the page's settings into the copy of hconfig.xml beside the application. It then queues a
 * trap and catches the PDU the engine sends through an in-memory session.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using adventnet.snmp.snmp2;
using logDataEngine;
using quarania.solviza.BaseLog;
using quarania.solviza.common;
using quarania.solviza.log;
using quarania.solviza.trap;
using trapPrcss;
using Tests.Support;
using VDevs.Model;
using Xunit;
using Row = quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow;
using Oper = quarania.solviza.BaseLog.NlogType.dranorixOperLogTableRow;

namespace Tests
{
    /// <summary>
    /// The main manager's history windows (012 FLogHistroy, FOperLogHistroy) over the MariaDB log
    /// engine (005), and the trap forwarding page (011 Ftraptrans): saved to hconfig.xml and used
    /// by TrapTransmitEngine for the next forwarded trap.
    /// </summary>
    public class HistoryTests
    {
        /// <summary>
        /// The repository's configuration, found by walking up from the test binaries.
        /// </summary>
        static readonly string config = Path.Combine(Root(), "config", "hconfig.xml");
        /// <summary>
        /// Taken once, so the rows written and the date ranges queried in every fact share one
        /// instant.
        /// </summary>
        static readonly DateTime now = DateTime.Now;

        static string Root()
        {
            // BaseDirectory ends in a slash; trimming it lets GetDirectoryName climb one level on
            // each pass instead of only dropping the slash.
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "config", "hconfig.xml"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        static MysqlLogDatabaseEngine Log()
        {
            Display.Ensure();
            // Overwrites the copy beside the application, which the forwarding fact rewrites, so
            // every log engine starts from the repository settings.
            File.Copy(config, Path.Combine(Application.StartupPath, "hconfig.xml"), true);
            MysqlLogDatabaseEngine log = new MysqlLogDatabaseEngine();
            Assert.True(log.initlogAccess());
            return log;
        }

        /// <summary>
        /// Searches nested controls as well and takes the first match; a name that is not found
        /// throws IndexOutOfRangeException.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        /// <summary>
        /// Sorted so that assertions do not depend on the order in which the window lists its rows.
        /// </summary>
        static string[] Column(ListView list, int col) { return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[col].Text).OrderBy(t => t).ToArray(); }

        [Fact]
        public void AlarmHistoryShowsTheRowsTheFilterSelects()
        {
            MysqlLogDatabaseEngine log = Log();
            // A unique name per run narrows the name filter to this fact's rows in the shared
            // database.
            string ne = "hist-" + Guid.NewGuid().ToString("N");
            log.trapLogInsertRow(new Row(TrapLogTypes.SolvizaAlarmEventHiHi, "127.0.0.125", ne + "-edfa", "hihi", now, "", ""));
            log.trapLogInsertRow(new Row(TrapLogTypes.SolvizaAlarmEventHi, "127.0.0.125", ne + "-rx", "hi", now, "", ""));
            // This row is two days old, outside the window's default range, so the first query
            // returns only the two recent rows.
            log.trapLogInsertRow(new Row(TrapLogTypes.SolvizaAlarmEventHiHi, "127.0.0.125", ne + "-old", "hihi", now.AddDays(-2), "", ""));
            using (FLogHistroy f = new FLogHistroy(log, false))
            {
                f.Show();
                ListView list = Find<CViewTrapLog>(f, "CViewTrapLog").getListview();
                Find<TextBox>(f, "textBoxName").Text = ne;
                Find<Button>(f, "buttonQuery").PerformClick();
                Assert.Equal(new[] { ne + "-edfa", ne + "-rx" }, Column(list, 3));
                // Level index 3 keeps only the hihi row, so the rx row drops out of the second
                // query.
                Find<ComboBox>(f, "comboLevel").SelectedIndex = 3;
                Find<Button>(f, "buttonQuery").PerformClick();
                Assert.Equal(new[] { ne + "-edfa" }, Column(list, 3));
            }
            log.Dispose();
        }

        [Fact]
        public void OperationHistoryShowsTheRowsOfTheTimeRange()
        {
            MysqlLogDatabaseEngine log = Log();
            string ne = "hist-" + Guid.NewGuid().ToString("N");
            log.operLogInsertRow(new Oper(1, OperLogTypes.DeviceOpration, ne + " today", now, "admin"));
            log.operLogInsertRow(new Oper(1, OperLogTypes.DeviceOpration, ne + " before", now.AddDays(-2), "admin"));
            using (FOperLogHistroy f = new FOperLogHistroy(log, 1, ""))
            {
                f.Show();
                ListView list = Find<ListView>(f, "listView");
                // Only rows with this fact's prefix are compared, because other runs may leave
                // rows in today's range; the two-day-old row is missing under the default start.
                Assert.Equal(new[] { ne + " today" }, Column(list, 3).Where(c => c.StartsWith(ne)));
                // Moving the start three days back brings the older row into the result, sorted
                // before the newer one.
                Find<DateTimePicker>(f, "pickerBegin").Value = now.AddDays(-3);
                Find<Button>(f, "buttonQuery").PerformClick();
                Assert.Equal(new[] { ne + " before", ne + " today" }, Column(list, 3).Where(c => c.StartsWith(ne)));
            }
            log.Dispose();
        }

        [Fact]
        public void ForwardingSettingsAreSavedAndUsedForTheNextTrap()
        {
            Display.Ensure();
            ClsLanguageExmp.init(false, false);
            string saved = Path.Combine(Application.StartupPath, "hconfig.xml");
            File.Copy(config, saved, true);
            Capture sent = new Capture();
            TrapTransmitEngine engine = new TrapTransmitEngine(new TrapDecoder(), sent);
            try
            {
                // The page sits in a form with an OK button, so its settings are taken when that
                // dialog closes.
                Form host = new Form();
                Button ok = new Button { DialogResult = DialogResult.OK };
                Ftraptrans page = new Ftraptrans(engine);
                host.Controls.AddRange(new Control[] { page, ok });
                // Runs once the modal loop is up: it enters the address and picks version index 1,
                // then clicks OK, whose DialogResult closes the dialog so ShowDialog returns.
                host.Shown += delegate
                {
                    Find<TextBox>(page, "textBoxIP").Text = "127.0.0.125";
                    Find<ComboBox>(page, "comboVersion").SelectedIndex = 1;
                    ok.PerformClick();
                };
                host.ShowDialog();
                XmlDocument doc = new XmlDocument();
                doc.Load(saved);
                XmlNodeList nodes = doc.SelectSingleNode("msgConectConfig").ChildNodes;
                // Children 0, 1 and 3 of msgConectConfig must hold the entered address and the
                // value 1 twice.
                Assert.Equal(new[] { "127.0.0.125", "1", "1" }, new[] { nodes[0].InnerText, nodes[1].InnerText, nodes[3].InnerText });

                // A received trap is queued with its source address, and the engine forwards it
                // through Capture.
                engine.EnqueueCmd(new WiseCommand { Property1 = new SnmpPDU { Command = SnmpAPI.TRP_REQ_MSG, TrapType = 0, Address = IPAddress.Loopback }, Property2 = "newtrap" });
                // Waits up to five seconds; null means nothing was forwarded in that time.
                SnmpPDU f = sent.Next();
                UDPProtocolOptions to = (UDPProtocolOptions)f.ProtocolOptions;
                Assert.Equal("127.0.0.125:162", to.RemoteAddress + ":" + to.RemotePort);
                // The forwarded PDU leaves as TRP2_REQ_MSG although the queued one was
                // TRP_REQ_MSG.
                Assert.Equal(SnmpAPI.TRP2_REQ_MSG, f.Command);
            }
            finally { engine.stopThread(); }
        }

        /// <summary>The sending session of the forwarder: keeps what it is given.</summary>
        sealed class Capture : IPduCommunication
        {
            /// <summary>
            /// A thread-safe queue, because the engine sends from its own thread while the test
            /// waits in Next.
            /// </summary>
            readonly BlockingCollection<SnmpPDU> sent = new BlockingCollection<SnmpPDU>();
            public SnmpPDU Next() { SnmpPDU p; return sent.TryTake(out p, 5000) ? p : null; }
            /// <summary>
            /// Stores a Copy of each PDU so the captured values are those present at the moment of
            /// sending.
            /// </summary>
            public bool AyncSendSnmpPdu(SnmpPDU pdu) { sent.Add(pdu.Copy()); return true; }
            /// <summary>
            /// The other members answer with null or false.
            /// </summary>
            public SnmpPDU SyncSendSnmpPdu(SnmpPDU pdu) { return null; }
            public bool pushSendSnmpPdu(SnmpPDU pdu, string pName) { return false; }
            public Queue<PduCommand> PduHeatBeat() { return null; }
            public SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu) { return null; }
        }
    }
}
