// Stand-in for a managed device (the real ones are HFC optical transmitters, receivers, ...):
// a small SNMP v1/v2c agent bound to a loopback address (127.0.0.x, one per simulated device)
// that serves an OID table from a text file, takes SETs and sends traps on request.
//   DeviceAgent.exe <ip> <port> <oid-table-file> [community] [--save]
// Table file: one "<oid> <type> <value>" per line, '#' starts a comment; types INTEGER, STRING,
// HEX (octets as 00:1a:..), IPADDRESS, GAUGE, COUNTER, COUNTER64, TIMETICKS, OID.
// Standard input lines send traps (only to 127.x addresses):
//   trap1 <dest-ip> <port> <enterprise-oid> <generic> <specific> [<oid> <type> <value>]...
//   trap2 <dest-ip> <port> <trap-oid> [<oid> <type> <value>]...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using adventnet.snmp.snmp2;

public class DeviceAgent
{
    class OidOrder : IComparer<SnmpOID>
    {
        public int Compare(SnmpOID x, SnmpOID y)
        {
            int[] a = x.ToIntArray(), b = y.ToIntArray();
            for (int i = 0; i < a.Length && i < b.Length; i++)
                if (a[i] != b[i]) return ((uint)a[i]).CompareTo((uint)b[i]);
            return a.Length.CompareTo(b.Length);
        }
    }

    static readonly OidOrder Order = new OidOrder();
    readonly SortedDictionary<SnmpOID, SnmpVar> table = new SortedDictionary<SnmpOID, SnmpVar>(Order);
    readonly Dictionary<SnmpOID, string> types = new Dictionary<SnmpOID, string>();
    readonly IPAddress ip;
    readonly int port;
    readonly string tableFile, community;
    readonly DateTime started = DateTime.Now;
    UdpClient sock;

    /// <summary>Write applied SETs back to the table file.</summary>
    public bool Save;

    public DeviceAgent(IPAddress ip, int port, string tableFile, string community = "public")
    {
        this.ip = ip; this.port = port; this.tableFile = tableFile; this.community = community ?? "public";
        foreach (string line in File.ReadAllLines(tableFile))
        {
            string[] f = ParseLine(line);
            if (f == null) continue;
            SnmpOID oid = new SnmpOID(f[0]);
            table[oid] = Parse(f[1], f[2]);
            types[oid] = f[1].ToUpperInvariant();
        }
    }

    public void Start()
    {
        UdpClient s = sock = new UdpClient(new IPEndPoint(ip, port));
        new Thread(() => Serve(s)) { IsBackground = true, Name = "device-agent " + ip }.Start();
    }

    public void Stop() { UdpClient s = sock; sock = null; if (s != null) s.Close(); }

    public SnmpVar Get(string oid) { SnmpVar v; lock (table) return table.TryGetValue(new SnmpOID(oid), out v) ? v : null; }

    public void Set(string oid, SnmpVar v) { lock (table) table[new SnmpOID(oid)] = v; }

    /// <summary>Sends a v1 trap from the agent's address and port.</summary>
    public void SendTrap1(IPEndPoint dest, string enterprise, int generic, int specific, params SnmpVarBind[] binds)
    {
        SnmpPDU pdu = new SnmpPDU { Command = SnmpAPI.TRP_REQ_MSG, Version = SnmpAPI.SNMP_VERSION_1, Community = community,
            Enterprise = new SnmpOID(enterprise), AgentAddress = ip, TrapType = generic, SpecificType = specific, UpTime = UpTime() };
        foreach (SnmpVarBind vb in binds) pdu.AddVariableBinding(vb);
        SendTo(pdu, dest);
    }

    /// <summary>Sends a v2c trap: sysUpTime.0, snmpTrapOID.0, then the given bindings.</summary>
    public void SendTrap2(IPEndPoint dest, string trapOid, params SnmpVarBind[] binds)
    {
        SnmpPDU pdu = new SnmpPDU { Command = SnmpAPI.TRP2_REQ_MSG, Version = SnmpAPI.SNMP_VERSION_2, Community = community,
            Reqid = new Random().Next(1, int.MaxValue) };
        pdu.AddVariableBinding(new SnmpVarBind(new SnmpOID("1.3.6.1.2.1.1.3.0"), new SnmpTimeticks(UpTime())));
        pdu.AddVariableBinding(new SnmpVarBind(new SnmpOID("1.3.6.1.6.3.1.1.4.1.0"), new SnmpOIDVar(new SnmpOID(trapOid))));
        foreach (SnmpVarBind vb in binds) pdu.AddVariableBinding(vb);
        SendTo(pdu, dest);
    }

    /// <summary>Runs one "trap1 ..." or "trap2 ..." line (see the top of this file).</summary>
    public void Command(string line)
    {
        List<string> w = Regex.Matches(line, "\"[^\"]*\"|\\S+").Cast<Match>().Select(m => m.Value.Trim('"')).ToList();
        if (w.Count == 0) return;
        int first = w[0] == "trap1" ? 6 : w[0] == "trap2" ? 4 : -1;
        if (first < 0 || w.Count < first || (w.Count - first) % 3 != 0) throw new FormatException("usage: trap1 <ip> <port> <enterprise> <generic> <specific> [<oid> <type> <value>]... | trap2 <ip> <port> <trap-oid> [<oid> <type> <value>]...");
        IPEndPoint dest = new IPEndPoint(IPAddress.Parse(w[1]), int.Parse(w[2]));
        List<SnmpVarBind> binds = new List<SnmpVarBind>();
        for (int i = first; i < w.Count; i += 3) binds.Add(new SnmpVarBind(new SnmpOID(w[i]), Parse(w[i + 1], w[i + 2])));
        if (first == 6) SendTrap1(dest, w[3], int.Parse(w[4]), int.Parse(w[5]), binds.ToArray());
        else SendTrap2(dest, w[3], binds.ToArray());
        Print("trap sent: " + line.Trim());
    }

    public static SnmpVar Parse(string type, string value)
    {
        switch (type.ToUpperInvariant())
        {
            case "INTEGER": case "INTEGER32": return new SnmpInt(int.Parse(value));
            case "STRING": return new SnmpString(value);
            case "HEX": return new SnmpString(value.Split(new[] { ':', ' ', '-' }, StringSplitOptions.RemoveEmptyEntries).Select(h => Convert.ToByte(h, 16)).ToArray());
            case "IPADDRESS": return new SnmpIpAddress(value);
            case "GAUGE": case "GAUGE32": case "UNSIGNED32": return new SnmpUnsignedInt(uint.Parse(value), SnmpAPI.GAUGE);
            case "COUNTER": case "COUNTER32": return new SnmpUnsignedInt(uint.Parse(value), SnmpAPI.COUNTER);
            case "COUNTER64": return new SnmpCounter64(ulong.Parse(value));
            case "TIMETICKS": return new SnmpTimeticks(uint.Parse(value));
            case "OID": return new SnmpOIDVar(new SnmpOID(value));
            default: throw new FormatException("unknown type " + type);
        }
    }

    static string[] ParseLine(string line)
    {
        Match m = Regex.Match(line, @"^\s*([.\d]+)\s+(\S+)\s*(.*?)\s*$");
        if (line.TrimStart().StartsWith("#") || !m.Success) return null;
        string v = m.Groups[3].Value;
        if (v.Length >= 2 && v[0] == '"' && v[v.Length - 1] == '"') v = v.Substring(1, v.Length - 2);
        return new[] { m.Groups[1].Value, m.Groups[2].Value, v };
    }

    long UpTime() { return (long)(DateTime.Now - started).TotalMilliseconds / 10; }

    static void Print(string s) { Console.Out.WriteLine(s); Console.Out.Flush(); }

    void SendTo(SnmpPDU pdu, IPEndPoint dest)
    {
        // A real device sends traps to any manager, but here any destination outside 127.x throws.
        if (dest.Address.AddressFamily != AddressFamily.InterNetwork || dest.Address.GetAddressBytes()[0] != 127)
            throw new ArgumentException("traps go only to 127.x addresses");
        byte[] d = SnmpCodec.Encode(pdu);
        sock.Send(d, d.Length, dest);
    }

    void Serve(UdpClient s)
    {
        while (sock == s)
        {
            IPEndPoint from = null;
            SnmpPDU req;
            try { req = SnmpCodec.Decode(s.Receive(ref from), from); }
            catch (Exception) { continue; }
            // Besides the configured community, "public" and "private" are always accepted,
            // whereas a standard SNMP agent answers only its configured communities.
            if (req.Community != community && req.Community != "public" && req.Community != "private")
            {
                Print(from + " dropped: community " + req.Community);
                continue;
            }
            Print(from + " " + (req.Command == SnmpAPI.GET_REQ_MSG ? "GET" : req.Command == SnmpAPI.GETNEXT_REQ_MSG ? "GETNEXT" :
                req.Command == SnmpAPI.GETBULK_REQ_MSG ? "GETBULK" : req.Command == SnmpAPI.SET_REQ_MSG ? "SET" : "PDU 0x" + req.Command.ToString("x2"))
                + " v" + (req.Version == 0 ? "1" : "2c") + " " + string.Join(" ", req.VariableBindings.Cast<SnmpVarBind>().Select(b => b.ObjectID)));
            SnmpPDU resp = Answer(req);
            if (resp == null) continue;
            byte[] d = SnmpCodec.Encode(resp);
            try { s.Send(d, d.Length, from); } catch (Exception) { }
        }
    }

    SnmpPDU Answer(SnmpPDU req)
    {
        bool v1 = req.Version == SnmpAPI.SNMP_VERSION_1;
        SnmpPDU resp = new SnmpPDU { Command = SnmpAPI.GET_RSP_MSG, Version = req.Version, Community = req.Community, Reqid = req.Reqid };
        List<SnmpVarBind> binds = req.VariableBindings.Cast<SnmpVarBind>().ToList();
        lock (table)
        {
            if (req.Command == SnmpAPI.GET_REQ_MSG || req.Command == SnmpAPI.GETNEXT_REQ_MSG)
            {
                bool next = req.Command == SnmpAPI.GETNEXT_REQ_MSG;
                for (int i = 0; i < binds.Count; i++)
                {
                    SnmpVarBind r = next ? Next(binds[i].ObjectID) : Lookup(binds[i].ObjectID);
                    if (r == null && v1) return Error(req, resp, 2, i + 1); // noSuchName
                    // In v2c every missing object in a GET is answered with noSuchObject. A
                    // standard agent answers noSuchInstance when the object exists but the
                    // instance does not.
                    resp.AddVariableBinding(r ?? new SnmpVarBind(binds[i].ObjectID, new SnmpNull(next ? SnmpAPI.ENDOFMIBVIEWEXP : SnmpAPI.NOSUCHOBJECTEXP)));
                }
            }
            else if (req.Command == SnmpAPI.GETBULK_REQ_MSG && !v1)
            {
                int nonRep = Math.Max(0, Math.Min(req.Errstat, binds.Count)), reps = Math.Max(0, req.Errindex);
                for (int i = 0; i < nonRep; i++)
                    resp.AddVariableBinding(Next(binds[i].ObjectID) ?? new SnmpVarBind(binds[i].ObjectID, new SnmpNull(SnmpAPI.ENDOFMIBVIEWEXP)));
                List<SnmpOID> cursor = binds.Skip(nonRep).Select(b => b.ObjectID).ToList();
                bool more = true;
                // Repetitions stop once 1000 bindings have been added, rather than at the
                // message-size limit a standard agent uses.
                for (int r = 0; r < reps && more && resp.VariableBindings.Count < 1000; r++)
                {
                    more = false; // stop after a repetition that is all endOfMibView
                    for (int i = 0; i < cursor.Count; i++)
                    {
                        SnmpVarBind n = Next(cursor[i]);
                        more |= n != null;
                        resp.AddVariableBinding(n ?? new SnmpVarBind(cursor[i], new SnmpNull(SnmpAPI.ENDOFMIBVIEWEXP)));
                        if (n != null) cursor[i] = n.ObjectID;
                    }
                }
            }
            else if (req.Command == SnmpAPI.SET_REQ_MSG)
            {
                List<SnmpVar> values = new List<SnmpVar>();
                for (int i = 0; i < binds.Count; i++)
                {
                    SnmpVar old;
                    if (!table.TryGetValue(binds[i].ObjectID, out old)) return Error(req, resp, v1 ? 2 : 17, i + 1); // noSuchName / notWritable
                    SnmpVar v = binds[i].Variable;
                    // A value of another type is not rejected outright: its text is parsed with
                    // the cell's table type. So a STRING "7" set on an INTEGER cell is stored as
                    // 7, where a standard agent answers wrongType (badValue in v1).
                    if (v.GetType() != old.GetType())
                        try { v = Parse(types[binds[i].ObjectID], v.ToString()); } catch (Exception) { v = null; }
                    if (v == null) return Error(req, resp, v1 ? 3 : 7, i + 1); // badValue / wrongType
                    values.Add(v);
                }
                for (int i = 0; i < binds.Count; i++)
                {
                    table[binds[i].ObjectID] = values[i];
                    resp.AddVariableBinding(new SnmpVarBind(binds[i].ObjectID, values[i]));
                    Print("SET " + binds[i].ObjectID + " = " + values[i]);
                }
                if (Save) SaveTable();
            }
            else return null; // responses, traps and the like are not answered
        }
        return resp;
    }

    SnmpPDU Error(SnmpPDU req, SnmpPDU resp, int status, int index)
    {
        resp.VariableBindings.Clear();
        foreach (SnmpVarBind b in req.VariableBindings) resp.AddVariableBinding(b);
        resp.Errstat = status;
        resp.Errindex = index;
        return resp;
    }

    SnmpVarBind Lookup(SnmpOID oid) { SnmpVar v; return table.TryGetValue(oid, out v) ? new SnmpVarBind(oid, v) : null; }

    SnmpVarBind Next(SnmpOID oid)
    {
        foreach (KeyValuePair<SnmpOID, SnmpVar> e in table)
            if (Order.Compare(e.Key, oid) > 0) return new SnmpVarBind(e.Key, e.Value);
        return null;
    }

    void SaveTable()
    {
        string[] lines = File.ReadAllLines(tableFile);
        for (int i = 0; i < lines.Length; i++)
        {
            string[] f = ParseLine(lines[i]);
            SnmpVar v;
            if (f == null || !table.TryGetValue(new SnmpOID(f[0]), out v)) continue;
            string text = f[1].ToUpperInvariant() == "HEX" ? BitConverter.ToString(Array.ConvertAll(v.ToBytes(), b => (byte)b)).Replace('-', ':') : v.ToString();
            lines[i] = f[0] + " " + f[1] + " " + (f[1].ToUpperInvariant() == "STRING" ? "\"" + text + "\"" : text);
        }
        File.WriteAllLines(tableFile, lines);
    }

    public static int Main(string[] args)
    {
        List<string> a = args.Where(x => x != "--save").ToList();
        if (a.Count < 3)
        {
            Console.Error.WriteLine("usage: DeviceAgent.exe <ip> <port> <oid-table-file> [community] [--save]");
            return 2;
        }
        DeviceAgent agent = new DeviceAgent(IPAddress.Parse(a[0]), int.Parse(a[1]), a[2], a.Count > 3 ? a[3] : "public");
        agent.Save = args.Contains("--save");
        agent.Start();
        Print("device agent on " + a[0] + ":" + a[1] + " serving " + agent.table.Count + " objects from " + a[2]);
        string line;
        while ((line = Console.In.ReadLine()) != null)
            try { agent.Command(line); } catch (Exception e) { Print("error: " + e.Message); }
        Thread.Sleep(Timeout.Infinite); // standard input closed: keep serving
        return 0;
    }
}
