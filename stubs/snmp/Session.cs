// Stand-in for the AdventNet SNMP API: the session. SNMP v1/v2c over UDP with sync and async
// sends, timeouts and retries, and client callbacks for responses, traps and informs.
// Safety net for this project: requests go only to loopback addresses unless the environment
// variable SNMP_STUB_ALLOW_ANY=1 is set (used only inside a network namespace made for a test).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace adventnet.snmp.snmp2
{
    public partial class SnmpSession
    {
        class Pending
        {
            public byte[] Data;
            public IPEndPoint Dest;
            public int Left, ClientID;
            public bool Sync, Broadcast, Answered;
            public SnmpPDU Response;
            public ManualResetEvent Done;
            public Timer Timer;
        }

        static int lastReqid = new Random().Next(1, 1 << 24);
        readonly List<KeyValuePair<int, SnmpClient>> clients = new List<KeyValuePair<int, SnmpClient>>();
        readonly Dictionary<int, Pending> pending = new Dictionary<int, Pending>();
        int lastClientId;
        UdpClient sock;
        BlockingCollection<Action> callbacks;

        public void AddSnmpClient(SnmpClient c) { AddSnmpClientWithID(c); }
        public int AddSnmpClientWithID(SnmpClient c)
        {
            lock (clients)
            {
                // A client registered again keeps its id and is called back once.
                foreach (KeyValuePair<int, SnmpClient> k in clients) if (k.Value == c) return k.Key;
                clients.Add(new KeyValuePair<int, SnmpClient>(++lastClientId, c)); return lastClientId;
            }
        }
        public void RemoveAllSnmpClients() { lock (clients) clients.Clear(); }

        public void Open()
        {
            UDPProtocolOptions o = ProtocolOptions as UDPProtocolOptions;
            UdpClient s = new UdpClient(new IPEndPoint(o?.LocalAddress ?? IPAddress.Any, o?.LocalPort ?? 0));
            s.EnableBroadcast = BroadcastFeatureEnable;
            if (PacketBufferSize > 0) s.Client.ReceiveBufferSize = PacketBufferSize;
            sock = s;
            BlockingCollection<Action> q = callbacks = new BlockingCollection<Action>();
            new Thread(() => Receive(s)) { IsBackground = true, Name = "snmp-receive" }.Start();
            new Thread(() => { foreach (Action a in q.GetConsumingEnumerable()) a(); }) { IsBackground = true, Name = "snmp-callback" }.Start();
        }

        public void Close()
        {
            UdpClient s = sock;
            sock = null;
            if (s != null) s.Close();
            if (callbacks != null) callbacks.CompleteAdding();
            lock (pending)
            {
                foreach (Pending p in pending.Values) { if (p.Timer != null) p.Timer.Dispose(); if (p.Done != null) p.Done.Set(); }
                pending.Clear();
            }
        }

        /// <summary>Sends without waiting; the response or a timeout (pdu null) goes to the clients.</summary>
        public int Send(SnmpPDU pdu)
        {
            Pending p = Start(pdu, false);
            int reqid = pdu.Reqid;
            if (NoReply(pdu)) { Transmit(p); return reqid; }
            p.Timer = new Timer(_ => Expire(reqid, p), null, Math.Max(Timeout, 1), Math.Max(Timeout, 1));
            Transmit(p);
            return reqid;
        }

        /// <summary>Sends and waits for the response; null after Timeout ms and Retries resends.</summary>
        public SnmpPDU SyncSend(SnmpPDU pdu)
        {
            Pending p = Start(pdu, true);
            int reqid = pdu.Reqid;
            if (NoReply(pdu)) { Transmit(p); return null; }
            try
            {
                for (int i = 0; i <= Math.Max(Retries, 0) && sock != null; i++)
                {
                    Transmit(p);
                    if (p.Done.WaitOne(Math.Max(Timeout, 1))) return p.Response;
                }
                return null;
            }
            finally { lock (pending) pending.Remove(reqid); }
        }

        Pending Start(SnmpPDU pdu, bool sync)
        {
            if (sock == null) throw new InvalidOperationException("SNMP session is not open");
            if (pdu.Reqid == 0) pdu.Reqid = NewReqid();
            SnmpPDU m = pdu.Copy();
            m.Version = pdu.Version >= 0 ? pdu.Version : Version;
            string community = !string.IsNullOrEmpty(pdu.Community) ? pdu.Community : Community;
            if (pdu.Command == SnmpAPI.SET_REQ_MSG)
                m.Community = !string.IsNullOrEmpty(pdu.WriteCommunity) ? pdu.WriteCommunity : !string.IsNullOrEmpty(WriteCommunity) ? WriteCommunity : community;
            else m.Community = community;
            UDPProtocolOptions o = pdu.ProtocolOptions as UDPProtocolOptions;
            if (o == null || o.RemoteAddress == null)
                o = pdu.Address != null ? new UDPProtocolOptions(pdu.Address, 161) : ProtocolOptions as UDPProtocolOptions;
            if (o == null || o.RemoteAddress == null) throw new ArgumentException("SNMP PDU has no remote address");
            Pending p = new Pending { Data = SnmpCodec.Encode(m), Dest = new IPEndPoint(o.RemoteAddress, o.RemotePort > 0 ? o.RemotePort : 161),
                Left = Math.Max(Retries, 0), ClientID = pdu.ClientID, Sync = sync, Broadcast = pdu.BroadCastEnable && !sync };
            if (sync) p.Done = new ManualResetEvent(false);
            if (!NoReply(pdu)) lock (pending) pending[pdu.Reqid] = p;
            return p;
        }

        /// <summary>Traps and responses are sent once; nothing waits for an answer.</summary>
        static bool NoReply(SnmpPDU pdu)
        {
            return pdu.Command == SnmpAPI.TRP_REQ_MSG || pdu.Command == SnmpAPI.TRP2_REQ_MSG || pdu.Command == SnmpAPI.GET_RSP_MSG || pdu.Command == SnmpAPI.REPORT_MSG;
        }

        static int NewReqid()
        {
            int id = Interlocked.Increment(ref lastReqid) & 0x7FFFFFFF;
            return id == 0 ? NewReqid() : id;
        }

        void Transmit(Pending p)
        {
            // A refused address is only logged, so Send and SyncSend go on as if the packet had
            // left: the retries run out and the caller gets a timeout (a null response) instead of
            // an error, unlike the real library, which sends to any address.
            if (!IPAddress.IsLoopback(p.Dest.Address) && Environment.GetEnvironmentVariable("SNMP_STUB_ALLOW_ANY") != "1")
            {
                Console.Error.WriteLine("SNMP stand-in: not sending to non-loopback address " + p.Dest);
                return;
            }
            UdpClient s = sock;
            try { if (s != null) s.Send(p.Data, p.Data.Length, p.Dest); }
            catch (Exception e) { Console.Error.WriteLine("SNMP stand-in: send to " + p.Dest + " failed: " + e.Message); }
        }

        void Expire(int reqid, Pending p)
        {
            lock (pending)
            {
                Pending cur;
                if (!pending.TryGetValue(reqid, out cur) || cur != p) { p.Timer?.Dispose(); return; }
                if (p.Left-- > 0 && !p.Answered) { Transmit(p); return; }
                pending.Remove(reqid);
                p.Timer?.Dispose();
            }
            if (!p.Answered) Dispatch(null, reqid, p.ClientID);
        }

        void Receive(UdpClient s)
        {
            while (sock == s)
            {
                IPEndPoint from = null;
                SnmpPDU pdu;
                try { pdu = SnmpCodec.Decode(s.Receive(ref from), from); }
                catch (Exception) { continue; } // closed socket (loop ends) or a bad packet (dropped)
                if (pdu.Command == SnmpAPI.GET_RSP_MSG || pdu.Command == SnmpAPI.REPORT_MSG)
                {
                    Pending p;
                    lock (pending)
                    {
                        if (!pending.TryGetValue(pdu.Reqid, out p)) continue; // late or unknown response
                        p.Answered = true;
                        if (!p.Broadcast) { pending.Remove(pdu.Reqid); if (p.Timer != null) p.Timer.Dispose(); }
                    }
                    if (p.Sync) { p.Response = pdu; p.Done.Set(); }
                    else Dispatch(pdu, pdu.Reqid, p.ClientID);
                    continue;
                }
                if (pdu.Command == SnmpAPI.INFORM_REQ_MSG && AutoInformResponse)
                {
                    SnmpPDU r = pdu.Copy();
                    r.Command = SnmpAPI.GET_RSP_MSG;
                    r.Errstat = r.Errindex = 0;
                    byte[] d = SnmpCodec.Encode(r);
                    try { s.Send(d, d.Length, from); } catch (Exception) { }
                }
                Dispatch(pdu, pdu.Reqid, 0);
            }
        }

        /// <summary>Runs the client callbacks on the callback thread (so a callback may SyncSend).</summary>
        void Dispatch(SnmpPDU pdu, int reqid, int clientId)
        {
            BlockingCollection<Action> q = callbacks;
            try
            {
                q.Add(() =>
                {
                    List<KeyValuePair<int, SnmpClient>> list;
                    lock (clients) list = new List<KeyValuePair<int, SnmpClient>>(clients);
                    foreach (KeyValuePair<int, SnmpClient> c in list)
                    {
                        if (clientId != 0 && c.Key != clientId) continue;
                        try { if (c.Value.Authenticate(pdu, Community)) c.Value.Callback(this, pdu, reqid); }
                        catch (Exception e) { Console.Error.WriteLine("SNMP client callback failed: " + e); }
                    }
                });
            }
            catch (InvalidOperationException) { } // session closed
        }
    }
}
