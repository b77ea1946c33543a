/*
 * Wraps one SNMP session from the adventnet library for talking to a single device, and serves as
 * both an SnmpClient and a PduSevr. The constructor configures and opens the session on a fixed
 * local UDP port and registers a nested client that passes GET responses to a delegate. It also
 * builds a GET request for device identity values. Requests go out through a synchronous or an
 * asynchronous send, and GetMibTableVariables uses the synchronous send to walk a table row by
 * row.
 */
using System;
using adventnet.snmp.snmp2;
using System.Collections.Generic;
using quarania.solviza.common;
using pduItfc;
using System.Threading;

namespace quarania.snmp.pduLib
{
	////////////////////////////////////////////////////////////////
	//Snmp Server and Pdu Sever for one device
	///////////////////////////////////////////////////////////////
	public class PDUServerForOneDev:SnmpClient,PduSevr
	{
        /// <summary>
        /// Assigned at the end of the constructor, so it refers to the most recently constructed
        /// instance; building a second one replaces it.
        /// </summary>
        public static PDUServerForOneDev me;
        SnmpSession _session = null;
		private int ClientID=0;
		private SnmpPDU OnlineAskPDU=null;
        readonly int TestOnlineClientID;
		TestOnlineClient myTestOnlineClient;
        Thread TestThreadObj;
        public PDUServerForOneDev(int snmpVersion)
        {
            initSnmpAPI(snmpVersion);
            initOnlineAskPDU();
            me = this;
        }

		/// <summary>
		/// Binds the session to local UDP port 6545. If Open throws, the exception is written to
		/// standard error and the constructor still completes with the session unopened.
		/// </summary>
		public void initSnmpAPI(int snmpVersion){
            SnmpAPI snmpApi = new SnmpAPI();

            _session = new SnmpSession(snmpApi);
			UDPProtocolOptions udpProtocolOptions=new UDPProtocolOptions();
			udpProtocolOptions.LocalPort=6545;
			_session.ProtocolOptions=udpProtocolOptions;
            _session.IsBackground = true;
			_session.Callbackthread=true;
			_session.PacketBufferSize=262144;
			_session.TimeToWait=0;
			_session.Timeout=200;
			_session.Retries=2;
			_session.Community="PUBLIC";
			_session.WriteCommunity="PUBLIC";
			_session.AutoInformResponse=true;
			_session.BroadcastFeatureEnable=true;
			_session.Version=snmpVersion;
            // The nested client is registered before Open, so GET responses that arrive on the
            // session can reach TestOnlineMessageCallback.
            myTestOnlineClient = new TestOnlineClient();
            myTestOnlineClient.TestOnlineMessageHandler = new TestOnlineMessage(TestOnlineMessageCallback);
            _session.AddSnmpClient(myTestOnlineClient);
			try
			{
				_session.Open();
			}
			catch (Exception ee)
			{	
				Console.Error.WriteLine(ee);
			}

        }
		/// <summary>
		/// Resets Reqid to 0 before each send so one PDU object can be sent repeatedly, as
		/// GetMibTableVariables does. Any exception is reduced to a null result, with only its
		/// Source printed.
		/// </summary>
		public SnmpPDU SyncSendSnmpPdu(SnmpPDU outpdu)
		{
		    SnmpPDU pdu = null;
			try
			{
				outpdu.Reqid = 0;
                pdu = _session.SyncSend( outpdu);
			}
			catch (Exception e)
			{		
				Console.Write(e.Source);
				return null;
			}
            return pdu;
        }
        /// <summary>
        /// True only means Send did not throw; it says nothing about whether a reply arrived.
        /// </summary>
        public bool AyncSendSnmpPdu(SnmpPDU outpdu)
        {
            try
            {
                _session.Send(outpdu);
            }
            catch (Exception e)
            {
                Console.Write(e.Source);
                return false;
            }
            return true;
        }
        public bool pushSendSnmpPdu(SnmpPDU pdu,string pName)
        {
            return true;
        }
        public Queue<quarania.solviza.common.PduCommand> PduHeatBeat()
        {
            return new Queue<quarania.solviza.common.PduCommand>();
        }

		public void sendOnlineAsk(quarania.solviza.common.CDevice dev,SnmpPDU outpdu)
		{
		}
		public  void sendParamAsk(quarania.solviza.common.VariableSnmpVar[] vList,SnmpPDU outpdu)
		{
			
		}
		public  void sendCommProptyAsk(quarania.solviza.common.CDevice dev)
        {
        }

		public bool Authenticate(SnmpPDU pdu, String community)
		{
		    return true;
        }
        /// <summary>
        /// Rejects a null PDU and accepts every other PDU without inspecting it.
        /// </summary>
        public virtual bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
        {
            if (pdu == null)
                return false;

            return true;
        }
        
        public virtual void DebugPrint(String debugOutput)
        {	
			Console.Out.WriteLine(debugOutput);
		}

        /// <summary>
        /// Builds a GET request with null-valued bindings for six OIDs, in this order: the standard
        /// sysObjectID, four enterprise values (IP, subnet mask, gateway, MAC), and the standard
        /// sysName. The request is stored in OnlineAskPDU with ClientID 0.
        /// </summary>
        SnmpPDU initOnlineAskPDU()
        {
            SnmpPDU pdu = new SnmpPDU();
            pdu.ClientID = ClientID;
            pdu.Command = SnmpAPI.GET_REQ_MSG;
            pdu.AddNull(new SnmpOID(".1.3.6.1.2.1.1.2.0"));
            pdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.1.0"));//IP
            pdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.3.0"));//子网掩码
            pdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.4.0"));//网关
            pdu.AddNull(new SnmpOID(".1.3.6.1.4.1.17409.1.3.1.18.0"));//MAC
            pdu.AddNull(new SnmpOID(".1.3.6.1.2.1.1.5.0"));
            OnlineAskPDU = pdu;
            return pdu;
        }
        public delegate void TestOnlineMessage(SnmpPDU pdu,int requestID);
        void TestOnlineMessageCallback(SnmpPDU pdu, int requestID)
        {
        }
        /// <summary>
        /// Returns false for a null PDU. Only GET_RSP_MSG PDUs are passed to the handler, and only
        /// when one is set; every other non-null PDU is accepted and dropped.
        /// </summary>
        public class TestOnlineClient : SnmpClient
        {
            public TestOnlineMessage TestOnlineMessageHandler;
            public bool Authenticate(SnmpPDU pdu, String community)
            {
                return true;
            }
            public bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
            {
                if (pdu == null)
                    return false;
                if (pdu.Command == SnmpAPI.GET_RSP_MSG)
                {
                    if (TestOnlineMessageHandler != null)
                        TestOnlineMessageHandler(pdu, requestID);
                }
                return true;
            }
            public void DebugPrint(String debugOutput){}
        }
        /// <summary>
        /// Walks a table with repeated GETNEXT requests. The OID of binding 0 is the root prefix,
        /// and binding 1's OID, if present, is a second prefix. The caller's PDU is changed: its
        /// command becomes GETNEXT and its bindings are replaced on each row.
        /// </summary>
        public SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu)
        {
            SnmpTableInfo tbl = new SnmpTableInfo();
            int[] colBaseOid=null;
            if (outpdu.VariableBindings.Count <= 0)
                return tbl;
            tbl.ColNum = outpdu.VariableBindings.Count;
            int[] rootOid = outpdu.GetVariableBinding(0).ObjectID.ToIntArray();
            if (outpdu.VariableBindings.Count > 1)
            {
                colBaseOid = outpdu.GetVariableBinding(1).ObjectID.ToIntArray();
            }
            outpdu.Command = SnmpAPI.GETNEXT_REQ_MSG;
            int[] tempInts;
            SnmpPDU pdu;
            while (true)
            {
                outpdu.Reqid = 0;
                pdu=SyncSendSnmpPdu(outpdu);
                if (pdu == null)
                {
                    tbl.IsNetErr = true;
                    break;
                }
                // A reply with a different number of bindings or a nonzero error status ends the
                // walk and keeps the rows gathered so far.
                if (pdu.VariableBindings.Count != tbl.ColNum || pdu.Errstat != SnmpAPI.NO_ERROR)
                {
                    break;
                }
                tempInts = pdu.GetVariableBinding(0).ObjectID.ToIntArray();
                if (tempInts.Length <= rootOid.Length)
                    break;
                // Compares from the last element backward. For example, root 1.3.6.1.2.1.2.2.1.2
                // against the reply 1.3.6.1.2.1.2.2.1.3.1 differs at index 9 (3 versus 2), so the
                // walk returns as soon as the reply leaves the column.
                for (int i = rootOid.Length - 1; i >= 0; i--)
                {
                    if (tempInts[i] != rootOid[i])
                        return tbl;
                }
                // Only the first two bindings are prefix-checked; any further columns are added
                // without a check.
                if (outpdu.VariableBindings.Count > 1)
                {
                    tempInts = pdu.GetVariableBinding(1).ObjectID.ToIntArray();
                    if (tempInts.Length <= colBaseOid.Length)
                        break;
                    for (int i = colBaseOid.Length - 1; i >= 0; i--)
                    {
                        if (tempInts[i] != colBaseOid[i])
                            return tbl;
                    }
                }
                for (int i = 0; i < pdu.VariableBindings.Count; i++)
                {
                    tbl.TableCells.Add(pdu.GetVariableBinding(i));
                }
                tbl.RowNum++;
                // The next GETNEXT starts from the OIDs just returned, which advances every column
                // by one row.
                outpdu.VariableBindings.Clear();
                for (int i = 0; i < tbl.ColNum; i++)
                {
                    outpdu.AddNull(pdu.GetVariableBinding(i).ObjectID);
                }
            }

            return tbl;
        }
    }
}
