/*
 * Decodes SNMP traps the way the programs' listeners do, checks forwarding and resolves MIB names.
 * The static constructor loads the MIB tree, copies the parameter files from the trap program's
 * build and feeds their three row lists into one decoder that every test shares. Info encodes the
 * alarm information binding by hand in BER. Receive has an agent send a trap to a listener on a
 * test port and returns the PDU as received, which the decoder then reads. Each receiving test
 * uses its own port, and Capture takes the place of the forwarder's sending session, keeping each
 * PDU it is given.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using adventnet.snmp.snmp2;
using quarania.solviza.BaseLog;
using quarania.solviza.common;
using quarania.solviza.db;
using quarania.solviza.trap;
using trapPrcss;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Traps and MIBs (011, 021): traps from the device stand-in, received on a test port of
    /// 127.0.0.1 (the programs' listeners hold 162) and decoded as the listeners decode them;
    /// forwarding by TrapTransmitEngine; look-ups in the shipped MIB files. The decoder holds the
    /// parameter rows of db\phs.wspb and db\phsen.wspb that the build of the 011 program exports
    /// from db/BaseDB.sql and db/WiseView_NMS_EN.sql, read by CParamRows as the programs read them.
    /// </summary>
    public class TrapTests
    {
        /// <summary>
        /// Found the same way as the main manager's root: the nearest folder at or above the test
        /// host's folder that holds config/hconfig.xml.
        /// </summary>
        static readonly string root = Root();
        /// <summary>
        /// The OID that resolves to heOpRxInputPower once an instance such as .1 or .2 is added.
        /// </summary>
        const string RxInputPower = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.2";
        static readonly CParamRows paramRows;
        static readonly TrapDecoder decoder = new TrapDecoder();

        static TrapTests()
        {
            // With both flags false, the tests expect the decoded parameter names in Chinese.
            ClsLanguageExmp.init(false, false);
            MibProcess.initMibOperObj(root);
            // Only constructed, never kept; the v2 tests later read TrapData.paramHash.
            new TrapData();
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "db"));
            // The copies go to db under the start-up folder, where CParamRows reads them.
            foreach (string f in new[] { "phs.wspb", "phsen.wspb" })
                File.Copy(Path.Combine(root, "build", "TrapPrcss", "bin", "Debug", "db", f), Path.Combine(Application.StartupPath, "db", f), true);
            paramRows = new CParamRows();
            // The Chinese, English and third row lists each go to their own slot in the decoder.
            foreach (CDataBasePropery.ParmsBean pb in paramRows.ParmsTableAllRows) decoder.AddParamInfo(pb);
            foreach (CDataBasePropery.ParmsBean pb in paramRows.ENParmsTableAllRows) decoder.AddENParamInfo(pb);
            foreach (CDataBasePropery.ParmsBean pb in paramRows.zalraliaParmsTableAllRows) decoder.AddlytbParamInfo(pb);
        }

        static string Root()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "config", "hconfig.xml"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        /// <summary>Alarm log information: time, alarm type, then the BER OID and INTEGER value.</summary>
        static SnmpVarBind Info(byte type, string oid, int value)
        {
            // Splits the OID into its arcs; the first two are packed into one byte as first × 40 +
            // second, so .1.3 becomes 43.
            int[] a = new SnmpOID(oid).ToIntArray();
            List<byte> o = new List<byte> { (byte)(a[0] * 40 + a[1]) };
            for (int i = 2; i < a.Length; i++)
            {
                Stack<byte> s = new Stack<byte>();
                // Each arc is written in base 128: the low 7 bits are pushed first, and every
                // group but the lowest has its high bit set. Popping then gives big-endian order;
                // for example 5591 pushes 0x57, then 0xAB, and comes out as AB 57.
                for (int n = a[i], f = 0; ; n >>= 7, f = 0x80) { s.Push((byte)((n & 0x7F) | f)); if (n < 0x80) break; }
                o.AddRange(s);
            }
            // Four zero bytes for the time, then the alarm type, then tag 6 and a one-byte length,
            // so the encoded OID must stay under 128 bytes.
            List<byte> b = new List<byte> { 0, 0, 0, 0, type, 6, (byte)o.Count };
            b.AddRange(o);
            // Tag 2, length 4, then the value big-endian in two's complement: -35 becomes FF FF FF
            // DD.
            b.AddRange(new byte[] { 2, 4, (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
            // The whole block travels as an OCTET STRING under the alarm information OID.
            return new SnmpVarBind(new SnmpOID(".1.3.6.1.4.1.5591.1.2.3.1.2.1"), new SnmpString(b.ToArray()));
        }

        /// <summary>A trap the device stand-in on 127.0.0.100 sends to 127.0.0.1:port, as received there.</summary>
        static SnmpPDU Receive(int port, Action<DeviceAgent, IPEndPoint> send)
        {
            // The listener opens before the agent sends and is closed afterwards, whatever
            // happens.
            using (Listener l = new Listener(port))
            {
                DeviceAgent dev = Devices.Start("127.0.0.100", "public");
                try
                {
                    send(dev, new IPEndPoint(IPAddress.Loopback, port));
                    // Returns the first PDU that arrives within 5 seconds, or null if none does.
                    return l.Next();
                }
                finally { dev.Stop(); }
            }
        }

        static SnmpPDU V1Alarm(int port)
        {
            // Generic type 6 marks an enterprise-specific v1 trap, here with specific type 1. The
            // alarm type 2 and the value -35 on instance 1 are what the decoding tests expect as
            // HiHi and -3.5dBm.
            return Receive(port, (dev, to) => dev.SendTrap1(to, ".1.3.6.1.4.1.5591.1", 6, 1, Info(2, RxInputPower + ".1", -35)));
        }

        [Fact]
        public void ParameterFilesHoldTheShippedRowsInBothLanguages()
        {
            List<CDataBasePropery.ParmsBean> zh = paramRows.ParmsTableAllRows, en = paramRows.ENParmsTableAllRows;
            // The row text holds everything but the display text; the coefficient, text and unit
            // are joined with no separator.
            Converter<CDataBasePropery.ParmsBean, string> row = r => r.ParamMibLabel + " " + r.ParamMibOID + " " + r.IsFormatable + " " + r.FormatCoff + r.FormatText + r.FormatUnit;
            // the same rows apart from the display text
            Assert.Equal(zh.ConvertAll(row), en.ConvertAll(row));
            Assert.Equal("Input power", en.Find(r => r.ParamMibLabel == "heOpRxInputPower").ParamDispText);
            // sysName is not formatable, with coefficient 1 and an empty text and unit.
            Assert.Equal("sysName .1.3.6.1.2.1.1.5.0 False 1", row(zh.Find(r => r.ParamMibLabel == "sysName")));
        }

        [Fact]
        public void V1AlarmTrapIsDecoded()
        {
            // Port 16201 is used only here, so its listener binds alone.
            NlogType.dranorixTrapLogTableRow row = decoder.ProcessTrapRequestPduHandler(V1Alarm(16201), 0);
            Assert.True(row.isValid);
            Assert.Equal("127.0.0.100", row.TrapDevAddress);
            Assert.Equal("输入光功率", row.parmName);
            // The raw -35 is shown as -3.5dBm.
            Assert.Equal("-3.5dBm", row.paramValue);
            Assert.Equal(TrapLogTypes.SolvizaAlarmEventHiHi, row.TrapLogType);
            Assert.Equal(2, row.level);
        }

        [Fact]
        public void V2ChassisAlarmTrapIsDecodedWithItsSlot()
        {
            // Taken from the loaded MIB, so the test follows whatever OID the MIB gives this
            // label.
            string temperature = MibProcess.MibOperObj.getSnmpOID("heCommonTemperature").ToString();
            // Instance .3 becomes the slot index, and 452 with alarm type 4 is shown as 45.2℃ at
            // level 1.
            SnmpPDU pdu = Receive(16202, (dev, to) => dev.SendTrap2(to, ".1.3.6.1.4.1.5591.1.0.1", Info(4, temperature + ".3", 452)));
            NlogType.dranorixTrapLogTableRow row = decoder.Processwos4kTrapV2(pdu, TrapData.paramHash, MibProcess.MibOperObj);
            Assert.True(row.isValid);
            Assert.Equal("模块温度", row.parmName);
            Assert.Equal("45.2℃", row.paramValue);
            Assert.Equal(TrapLogTypes.SolvizaAlarmEventLo, row.TrapLogType);
            Assert.Equal(1, row.level);
            Assert.Equal(3, row.slotIndex);
        }

        [Fact]
        public void StandardTrapsAreNamedAndOthersAreMarkedInvalid()
        {
            // A v1 trap with generic type 0 and no bindings.
            SnmpPDU cold = new SnmpPDU { Command = SnmpAPI.TRP_REQ_MSG, TrapType = 0, Address = IPAddress.Loopback };
            Assert.Equal(TrapLogTypes.SolvizaColdStart, decoder.ProcessTrapRequestPduHandler(cold, 0).TrapLogType);
            SnmpPDU down = new SnmpPDU { Command = SnmpAPI.TRP2_REQ_MSG, Address = IPAddress.Loopback };
            // sysUpTime and snmpTrapOID lead every v2 trap; the trap OID given here is the
            // standard link-down trap.
            down.AddVariableBinding(new SnmpVarBind(new SnmpOID(".1.3.6.1.2.1.1.3.0"), new SnmpTimeticks(1)));
            down.AddVariableBinding(new SnmpVarBind(new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0"), new SnmpOIDVar(new SnmpOID(".1.3.6.1.6.3.1.1.5.3"))));
            Assert.Equal("标准连接断开", decoder.Processwos4kTrapV2(down, TrapData.paramHash, MibProcess.MibOperObj).content);

            // an enterprise trap without alarm information: not read, unless it names a known parameter
            SnmpPDU other = new SnmpPDU { Command = SnmpAPI.TRP_REQ_MSG, TrapType = 6, SpecificType = 9, Address = IPAddress.Loopback };
            // Only a plain input power value, -71 on instance 2, with no alarm information
            // binding.
            other.AddVariableBinding(new SnmpVarBind(new SnmpOID(RxInputPower + ".2"), new SnmpInt(-71)));
            Assert.False(decoder.ProcessTrapRequestPduHandler(other, 0).isValid);
            // This handler reads the parameter binding itself, so -71 is shown as -7.1dBm.
            NlogType.dranorixTrapLogTableRow row = decoder.ProcessOteCTrapHandler(other, 0);
            Assert.True(row.isValid);
            Assert.Equal("-7.1dBm", row.paramValue);
            other.VariableBindings.Clear();
            // With no bindings left there is nothing to read, and the row is invalid.
            Assert.False(decoder.ProcessOteCTrapHandler(other, 0).isValid);
        }

        [Fact]
        public void ReceivedTrapIsForwardedToTheConfiguredAddressAndTestTrapIsSent()
        {
            // The engine reads hconfig.xml from the start-up folder, so the project's config is
            // copied there first.
            File.Copy(Path.Combine(root, "config", "hconfig.xml"), Path.Combine(Application.StartupPath, "hconfig.xml"), true);
            Capture sent = new Capture();
            TrapTransmitEngine engine = new TrapTransmitEngine(decoder, sent);
            try
            {
                // Property1 carries the received PDU and Property2 the kind "newtrap".
                engine.EnqueueCmd(new WiseCommand { Property1 = V1Alarm(16203), Property2 = "newtrap" });
                SnmpPDU f = sent.Next();
                UDPProtocolOptions to = (UDPProtocolOptions)f.ProtocolOptions;
                // The forward goes to the address and port the copied config gives.
                Assert.Equal("127.0.0.1:162", to.RemoteAddress + ":" + to.RemotePort);
                Assert.Equal(SnmpAPI.TRP_REQ_MSG, f.Command);
                // The forward is a v1 trap whose text binding describes the alarm in English, with
                // the -35 shown as -3.5dBm.
                Assert.Equal("Parameter Alarm Parameter Name:Input power value:-3.5dBm", f.GetVariable(new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0")).ToString());
                // The source address of the original trap travels in its own binding.
                Assert.Equal("127.0.0.100", f.GetVariable(new SnmpOID(".1.3.6.1.4.1.36186.2")).ToString());

                engine.transmitTest();
                // transmitTest sends a trap whose text is just "test".
                Assert.Equal("test", sent.Next().GetVariable(new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0")).ToString());
            }
            finally { engine.stopThread(); }
        }

        [Fact]
        public void MibNameAndOidResolveBothWays()
        {
            // The same label resolves under two MIB trees to two enterprise numbers, 5591 and
            // 40146.
            Assert.Equal(".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.6", MibProcess.MibOperObj.getSnmpOID("heOpTxInputRFAGCOffset").ToString());
            Assert.Equal(".1.3.6.1.4.1.40146.1.11.1.2.1.1.101.1.6", MibProcess.ascentMibOperObj.getSnmpOID("heOpTxInputRFAGCOffset").ToString());
            // The .1 instance is dropped, and the column's label is returned.
            Assert.Equal("heOpRxInputPower", MibProcess.getLabel(new SnmpOID(RxInputPower + ".1"), MibProcess.MibOperObj));
        }

        [Fact]
        public void UnknownMibNameOrOidGivesWhatTheCodeMakesOfIt()
        {
            // An unknown label gives null rather than throwing.
            Assert.Null(MibProcess.MibOperObj.getSnmpOID("heNoSuchLabel"));
            // an unknown OID gives its nearest known node; by label only the tree loaded with nothing is asked
            Assert.Equal("enterprises", MibProcess.getLabel(new SnmpOID(".1.3.6.1.4.1.99999.1"), MibProcess.MibOperObj));
            Assert.Null(MibProcess.getOidByLabel("heOpRxInputPower", "SCTE-HMS-HE-OPTICAL-RECEIVER-MIB"));
        }

        /// <summary>Receives on 127.0.0.1:port, as the programs' trap listeners do on 162.</summary>
        sealed class Listener : SnmpClient, IDisposable
        {
            readonly SnmpSession session = new SnmpSession(new SnmpAPI());
            readonly BlockingCollection<SnmpPDU> got = new BlockingCollection<SnmpPDU>();
            public Listener(int port)
            {
                // Binds only loopback on the given port; received PDUs arrive through Callback.
                session.ProtocolOptions = new UDPProtocolOptions { LocalAddress = IPAddress.Loopback, LocalPort = port };
                session.AddSnmpClient(this);
                session.Open();
            }
            /// <summary>
            /// Waits up to 5 seconds for the next received PDU, or returns null.
            /// </summary>
            public SnmpPDU Next() { SnmpPDU p; return got.TryTake(out p, 5000) ? p : null; }
            /// <summary>
            /// Every community is accepted, so the agent's community does not matter.
            /// </summary>
            public bool Authenticate(SnmpPDU pdu, string community) { return true; }
            /// <summary>
            /// Null callbacks are dropped; PDUs are queued in arrival order.
            /// </summary>
            public bool Callback(SnmpSession s, SnmpPDU pdu, int requestID) { if (pdu != null) got.Add(pdu); return true; }
            public void DebugPrint(string debugOutput) { }
            public void Dispose() { session.Close(); }
        }

        /// <summary>The sending session of the forwarder (016 CAppKernel in the main program): keeps what it is given.</summary>
        sealed class Capture : IPduCommunication
        {
            readonly BlockingCollection<SnmpPDU> sent = new BlockingCollection<SnmpPDU>();
            public SnmpPDU Next() { SnmpPDU p; return sent.TryTake(out p, 5000) ? p : null; }
            /// <summary>
            /// Keeps pdu.Copy() rather than the object passed in, and reports success; the other
            /// members return null or false.
            /// </summary>
            public bool AyncSendSnmpPdu(SnmpPDU pdu) { sent.Add(pdu.Copy()); return true; }
            public SnmpPDU SyncSendSnmpPdu(SnmpPDU pdu) { return null; }
            public bool pushSendSnmpPdu(SnmpPDU pdu, string pName) { return false; }
            public Queue<PduCommand> PduHeatBeat() { return null; }
            public SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu) { return null; }
        }
    }
}
