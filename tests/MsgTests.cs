/*
 * Runs the alarm mail and SMS engines end to end and checks what reaches one shared SMTP sink and
 * each test's own modem. The sink starts once, in the static constructor. Each test instance takes
 * the next COM number, writes SMTPconfig.xml naming it, and starts a modem on that name before any
 * engine is built. Helpers search the sink's and the modem's message lists by text, so a test
 * waits for delivery rather than for a fixed time. Dispose removes the per-test link name and the
 * config afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using alarmLog;
using quarania.alarm.mmsg;
using quarania.solviza.BaseLog;
using quarania.solviza.common;
using quarania.solviza.mmsg;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Alarm mail and SMS (003 SMTPandSMSEngine, fed by 007 CurrentAlarmModel; 009 MsgCenter) against
    /// the SMTP stand-in on 127.0.0.1:25, the port the code always uses, and an SMS modem stand-in per
    /// test, linked as COM12n in the working directory and left running (an engine reading a closed
    /// pty spins). The engines read SMTPconfig.xml from the test host's folder.
    /// </summary>
    public class MsgTests : IDisposable
    {
        /// <summary>
        /// The sink is static, so mail from every test collects in one list; each test tells its
        /// own mail apart by unique body text.
        /// </summary>
        static readonly SmtpSink smtp = new SmtpSink(25, Path.Combine(Path.GetTempPath(), "nms-msgtests-mail"));
        static MsgTests() { smtp.Start(); }
        static readonly string config = Path.Combine(Application.StartupPath, "SMTPconfig.xml");
        static int lastCom = 120;
        /// <summary>
        /// Interlocked keeps the numbers distinct when instances are built in parallel: the first
        /// test gets 121, the next 122, and so on, so each engine opens its own port name.
        /// </summary>
        readonly int com = Interlocked.Increment(ref lastCom);
        readonly SmsModem modem;

        public MsgTests()
        {
            // Written before any engine is created, as the engines read this file; the com element
            // names this test's modem.
            File.WriteAllText(config, "<msgConectConfig><host>127.0.0.1</host><user>nms</user><pwd>nms</pwd><from>nms@localhost</from>"
                + "<smtp>1</smtp><sms>1</sms><com>" + com + "</com><delay>0</delay><interval>5</interval></msgConectConfig>");
            modem = new SmsModem(new[] { "COM" + com });
            modem.Start();
        }

        /// <summary>
        /// Removes the link name COM&lt;com&gt; and the config the constructor wrote.
        /// </summary>
        public void Dispose() { File.Delete("COM" + com); File.Delete(config); }

        /// <summary>
        /// Calls found every 100 ms, at most seconds × 10 times, and returns its first non-null
        /// result, or null once the tries run out: for 20 seconds that is up to 200 tries. T is a
        /// class so that null can mean "not yet".
        /// </summary>
        static T Wait<T>(Func<T> found, int seconds) where T : class
        {
            T x = null;
            for (int i = 0; i < seconds * 10 && (x = found()) == null; i++) Thread.Sleep(100);
            return x;
        }

        /// <summary>
        /// Returns the first mail whose body contains text, or null; the list is read under a lock
        /// on itself.
        /// </summary>
        SmtpSink.Message Mail(string text) { lock (smtp.Messages) return smtp.Messages.FirstOrDefault(m => m.Body.Contains(text)); }

        /// <summary>
        /// Returns a new list of the matching texts, so callers can count and index it after the
        /// lock is released.
        /// </summary>
        List<SmsModem.Sms> Texts(string text) { lock (modem.Messages) return modem.Messages.Where(m => m.Text.Contains(text)).ToList(); }

        /// <summary>
        /// Builds the alarm command the SMS queue takes, with the device string in Property2.
        /// </summary>
        static WiseCommand Alarm(string text, string dev) { return new WiseCommand(text, CMDType.自动产生告警插入数据库序列) { Property2 = dev }; }

        /// <summary>The alarm model with a log database that only numbers the rows.</summary>
        static CurrentAlarmModel Model(params string[] recipients)
        {
            var model = new CurrentAlarmModel(new NoDb(), false, false);
            // One list holds phone numbers and mail addresses together; the tests below expect
            // mail to go only to the addresses and texts only to the numbers.
            model.smtpEngine.updateUserHash("smtpEngine", recipients.ToList());
            return model;
        }

        class NoDb : ILogDatabaseEngine
        {
            int id;
            /// <summary>
            /// Gives 1, 2, 3 and so on per instance, safely across threads; every other member
            /// returns a fixed default.
            /// </summary>
            public int trapLogInsertRow(NlogType.dranorixTrapLogTableRow row) { return Interlocked.Increment(ref id); }
            public bool trapLogEditRow(int id, string treatment) { return true; }
            public int operLogInsertRow(NlogType.dranorixOperLogTableRow row) { return 0; }
            public DataSet getLogDataSet() { return null; }
            public List<NlogType.dranorixTrapLogTableRow> getTrapRowsWithTime(DateTime b, DateTime e, string ip, int level, int type, int status, string neName) { return null; }
            public List<NlogType.dranorixOperLogTableRow> getOperRowsWithTime(DateTime b, DateTime e) { return null; }
            public List<NlogType.dranorixTrapLogTableRow> getParamsRowsWithTime(DateTime b, DateTime e) { return null; }
        }

        [Fact]
        public void AlarmIsMailedToTheMailEntries()
        {
            CurrentAlarmModel model = Model("13800000001", "ops@localhost");
            // The normal event goes in first; the last check shows it produced no mail, even
            // though the later alarm did.
            model.insertTrapLog(TrapLogTypes.SolvizaAlarmEventNormal, "127.0.0.121", "edfa-1", "输出光功率正常", DateTime.Now, "outPower", "10", 0);
            model.insertTrapLog(TrapLogTypes.SolvizaAlarmEventLo, "127.0.0.121", "edfa-1", "输入光功率过低", DateTime.Now, "inPower", "-9", 0);
            SmtpSink.Message mail = Wait(() => Mail("输入光功率过低"), 20);
            Assert.NotNull(mail);
            Assert.Equal(new[] { "ops@localhost" }, mail.To);
            // The expected body is the device, two spaces, the address, one space, then the alarm
            // text.
            Assert.Equal("edfa-1  127.0.0.121 输入光功率过低", mail.Body);
            Assert.Null(Mail("输出光功率正常"));
        }

        [Fact]
        public void OfflineAlarmIsTextedToEveryPhone()
        {
            CurrentAlarmModel model = Model("13800000001", "ops@localhost", "13800000002", "duty@localhost");
            // SMSsendLogic runs every wavetimes+1 passes (2 s each) of the model's worker: every other one here.
            typeof(CurrentAlarmModel).GetField("wavetimes", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(model, 0);
            model.insertTrapLog(TrapLogTypes.TestOffline, "127.0.0.122", "edfa-2", "设备离线", DateTime.Now, "", "", 0);
            // Wait needs a reference type, so the count check yields "" once two texts have
            // arrived and null before then; it waits up to 40 seconds.
            Assert.NotNull(Wait(() => Texts("edfa-2").Count >= 2 ? "" : null, 40));
            // The numbers come in the order they were listed, and the two mail addresses get no
            // text.
            Assert.Equal(new[] { "13800000001", "13800000002" }, Texts("edfa-2").Select(t => t.Number));
            Assert.Equal("edfa-2_127.0.0.122_设备离线", Texts("edfa-2")[0].Text);
        }

        [Fact]
        public void SetInfroAndSetSMTPConfigRewriteTheSettingsOfTheNextMail()
        {
            var engine = new SMTPandSMSEngine();
            Assert.True(engine.setInfro("127.0.0.1", "ops", "secret", "alarm@nms.local"));
            // The fifth value is the "1" from the smtp element the constructor wrote; setInfro
            // changes only the first four.
            Assert.Equal(new[] { "127.0.0.1", "ops", "secret", "alarm@nms.local", "1" }, XmlTester.xmlSMTP().Take(5));
            engine.send("after setInfro", "a@localhost");
            // Read without waiting, so this expects send to have delivered the mail before it
            // returns.
            SmtpSink.Message mail = Mail("after setInfro");
            Assert.Equal("alarm@nms.local", mail.From);
            Assert.Equal("ops", mail.AuthUser);

            var center = new MsgCenter();
            Assert.True(center.setSMTPConfig("127.0.0.1", "center", "pw", "center@nms.local"));
            Assert.Equal("center@nms.local", XmlTester.xmlSMTP()[3]);
            center.send("after setSMTPConfig", "b@localhost");
            Assert.Equal("center@nms.local", Mail("after setSMTPConfig").From);
        }

        [Fact]
        public void ConnectDtuNeedsTheModem()
        {
            var engine = new SMTPandSMSEngine();
            // Before any connect, the status reads true.
            Assert.True(engine.DTUConenectstatus);
            Assert.True(engine.connectDTU(com, false));
            // Nothing runs on COM<com+100>, so this connect fails.
            Assert.False(engine.connectDTU(com + 100, false));
        }

        [Fact]
        public void SmsWorkerGoesOnAfterMoreThanTenQueued()
        {
            var engine = new SMTPandSMSEngine();
            engine.updateUserHash("smtpEngine", new List<string> { "13800000003", "ops@localhost" });
            // Eleven commands, one more than ten, each with its own device string.
            for (int i = 0; i < 11; i++) engine.EnqueueSMSCmd(Alarm("storm " + i, "127.0.0.123storm" + i));
            // Gives the worker 12 seconds with the backlog before the last command is queued.
            Thread.Sleep(12000);
            engine.EnqueueSMSCmd(Alarm("after the storm", "127.0.0.123after"));
            // Spaces in the alarm text show up as underscores in the SMS, matching the offline
            // test's expected text.
            Assert.NotNull(Wait(() => Texts("after_the_storm").FirstOrDefault(), 30));
        }
    }
}
