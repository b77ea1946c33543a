/*
 * Owns the single SNMP session the tool uses and exposes it through IPduCommunication for both
 * blocking and fire-and-forget sends. The constructor opens the session once, on local UDP port
 * 163 with broadcast enabled. A nested client registered on the session passes every GET response
 * to TestOnlineMessageCallback. That callback turns each reply into a device record through
 * Searcher and posts it to the search window, so replies to asynchronous searches appear there
 * instead of returning to the sender.
 */
using System;
using System.Collections.Generic;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
namespace quarania.solviza.find
{
    public class SearchClient : SnmpClient, IPduCommunication
    {
        /// <summary>
        /// Created and opened by initSnmpAPI. Every send in this class goes through it.
        /// </summary>
        private SnmpSession session;
        private readonly int TestOnlineClientID;
        private TestOnlineClient myTestOnlineClient;

        public SearchClient()
        {
            initSnmpAPI();
        }

        private void initSnmpAPI()
        {
            SnmpAPI api = new SnmpAPI();
            session = new SnmpSession(api);
            UDPProtocolOptions udp = new UDPProtocolOptions();
            // Requests leave from this fixed local port, and replies come back to it.
            udp.LocalPort = 163;
            session.ProtocolOptions = udp;
            session.IsBackground = true;
            session.Callbackthread = true;
            session.PacketBufferSize = 262144;
            session.TimeToWait = 0;
            // A blocking request waits up to this timeout and is retried twice, so an unanswered
            // device costs about three timeouts before SyncSend returns.
            session.Timeout = 300;
            session.Retries = 2;
            session.Community = "public";
            session.WriteCommunity = "public";
            session.AutoInformResponse = true;
            // Needed for the broadcast search, which Searcher sends to 255.255.255.255.
            session.BroadcastFeatureEnable = true;

            myTestOnlineClient = new TestOnlineClient();
            myTestOnlineClient.TestOnlineMessageHandler = new TestOnlineMessage(TestOnlineMessageCallback);
            // Every PDU the session receives is offered to this client.
            session.AddSnmpClient(myTestOnlineClient);

            try
            {
                session.Open();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blocks until the reply arrives. Any thrown error is written to the console as its source
        /// and turned into null, so callers cannot tell a timeout from a send error.
        /// </summary>
        public SnmpPDU SyncSendSnmpPdu(SnmpPDU outpdu)
        {
            SnmpPDU inpdu = null;
            try
            {
                outpdu.Reqid = 0;
                inpdu = session.SyncSend(outpdu);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Source);
                return null;
            }
            return inpdu;
        }

        /// <summary>
        /// Returns true once the session accepts the request. The reply, if any, arrives later
        /// through the registered callback.
        /// </summary>
        public bool AyncSendSnmpPdu(SnmpPDU outpdu)
        {
            try
            {
                session.Send(outpdu);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        public delegate void TestOnlineMessage(SnmpPDU pdu, int requestID);

        public class TestOnlineClient : SnmpClient
        {
            public TestOnlineMessage TestOnlineMessageHandler;

            public TestOnlineClient() { }

            public bool Authenticate(SnmpPDU pdu, string community)
            {
                return true;
            }

            /// <summary>
            /// Only GET responses are forwarded. Other PDUs, and responses that arrive while no
            /// handler is set, go no further. A null PDU returns false.
            /// </summary>
            public bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
            {
                if (pdu == null)
                    return false;
                if (pdu.Command == SnmpAPI.GET_RSP_MSG && TestOnlineMessageHandler != null)
                {
                    TestOnlineMessageHandler(pdu, requestID);
                }
                return true;
            }

            public void DebugPrint(string debugOutput)
            {
            }
        }

        /// <summary>
        /// Any community is accepted.
        /// </summary>
        public new bool Authenticate(SnmpPDU pdu, string community)
        {
            return true;
        }

        public new virtual bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
        {
            return true;
        }

        public new virtual void DebugPrint(string debugOutput)
        {
            Console.Out.WriteLine(debugOutput);
        }

        /// <summary>
        /// Runs on the session callback thread, not the UI thread, so the form update is posted to
        /// the UI thread. Replies that cannot be parsed are dropped without notice.
        /// </summary>
        private void TestOnlineMessageCallback(SnmpPDU pdu, int requestID)
        {
            try
            {
                // An unknown device type makes parseSearchResonse throw into the outer catch, so
                // such replies never reach the window.
                CDevForCMD msg = Searcher.parseSearchResonse(pdu);
                // FSearchView.me must already exist. If it does not, the error is caught below and
                // the reply is dropped.
                FSearchView.me.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        FSearchView.me.appearOneDevice(msg);
                    }
                    catch (Exception)
                    {
                    }
                }));
            }
            catch (Exception ex)
            {
            }
        }

        public SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu)
        {
            SnmpTableInfo tb = new SnmpTableInfo();
            return tb;
        }

        public bool pushSendSnmpPdu(SnmpPDU pdu, string pName)
        {
            return true;
        }


        public Queue<PduCommand> PduHeatBeat()
        {
            return new Queue<PduCommand>();
        }
    }
}
