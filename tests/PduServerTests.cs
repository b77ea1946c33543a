/*
 * Checks the single-device PDU server against an SNMP agent started per test on a loopback
 * address. Request builds the outgoing PDU, which both the synchronous get/set and the table walk
 * take. The walk returns its cells row by row. A second test targets an address with no agent and
 * expects a null reply and a table flagged as a network error.
 */
using System.Net;
using adventnet.snmp.snmp2;
using quarania.snmp.pduLib;
using SnmpTableInfo = quarania.solviza.common.SnmpTableInfo;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>The PDU server for one device (015) against the device stand-in.</summary>
    public class PduServerTests
    {
        // The server binds a fixed local port, so one instance serves every test here.
        internal static readonly PDUServerForOneDev server = new PDUServerForOneDev(SnmpAPI.SNMP_VERSION_2);

        /// <summary>
        /// Targets port 161 of ip and adds one binding with a null value per OID, as a get request
        /// expects; a set adds its own bindings afterwards.
        /// </summary>
        static SnmpPDU Request(string ip, byte command, params string[] oids)
        {
            SnmpPDU pdu = new SnmpPDU();
            pdu.Command = command;
            pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(ip), 161);
            foreach (string oid in oids) pdu.AddNull(new SnmpOID(oid));
            return pdu;
        }

        [Fact]
        public void GetSetAndTableWalkReachTheDevice()
        {
            DeviceAgent dev = Devices.Start("127.0.0.2", "PUBLIC",
                ".1.3.6.1.2.1.1.5.0 STRING node-a",
                ".1.3.6.1.4.1.17409.1.3.1.1.0 IPADDRESS 10.0.0.7",
                ".1.3.6.1.4.1.5591.1.3.1.1.1 INTEGER 11",
                ".1.3.6.1.4.1.5591.1.3.1.1.2 INTEGER 12",
                ".1.3.6.1.4.1.5591.1.3.1.2.1 STRING first",
                ".1.3.6.1.4.1.5591.1.3.1.2.2 STRING second",
                ".1.3.6.1.4.1.5591.1.3.2.0 INTEGER 99");
            try
            {
                SnmpPDU rsp = server.SyncSendSnmpPdu(Request("127.0.0.2", SnmpAPI.GET_REQ_MSG, ".1.3.6.1.2.1.1.5.0", ".1.3.6.1.4.1.17409.1.3.1.1.0"));
                Assert.Equal("node-a", rsp.GetVariable(0).ToString());
                Assert.Equal("10.0.0.7", rsp.GetVariable(1).ToString());

                SnmpPDU set = Request("127.0.0.2", SnmpAPI.SET_REQ_MSG);
                set.AddVariableBinding(new SnmpVarBind(new SnmpOID(".1.3.6.1.2.1.1.5.0"), new SnmpString("renamed")));
                Assert.Equal(SnmpAPI.NOERROR, server.SyncSendSnmpPdu(set).Errstat);
                Assert.Equal("renamed", dev.Get(".1.3.6.1.2.1.1.5.0").ToString());

                // The two column OIDs are the table's columns; the scalar holding 99, just after
                // them, must not be read as a further row.
                SnmpTableInfo table = server.GetMibTableVariables(Request("127.0.0.2", SnmpAPI.GET_REQ_MSG, ".1.3.6.1.4.1.5591.1.3.1.1", ".1.3.6.1.4.1.5591.1.3.1.2"));
                Assert.False(table.IsNetErr);
                Assert.Equal(2, table.RowNum);
                Assert.Equal(2, table.ColNum);
                // Cells run row by row: row 1 gives 11 and first, row 2 gives 12 and second.
                Assert.Equal(new[] { "11", "first", "12", "second" }, table.TableCells.ConvertAll(vb => vb.Variable.ToString()).ToArray());
            }
            finally { dev.Stop(); }
        }

        [Fact]
        public void UnreachableDeviceTimesOut()
        {
            Assert.Null(server.SyncSendSnmpPdu(Request("127.0.0.9", SnmpAPI.GET_REQ_MSG, ".1.3.6.1.2.1.1.5.0")));
            SnmpTableInfo table = server.GetMibTableVariables(Request("127.0.0.9", SnmpAPI.GET_REQ_MSG, ".1.3.6.1.2.1.1.5"));
            Assert.True(table.IsNetErr);
            Assert.Equal(0, table.RowNum);
        }
    }
}
