// Stand-in for the AdventNet SNMP API for .NET (commercial library, not available here).
// Written from the calls the project makes; only the members that the code uses.
// This file: the value types (OID, variables, bindings, PDU), the constants and the client interface.
using System;
using System.Collections;
using System.Net;
using System.Text;

namespace adventnet.snmp.snmp2
{
    public class SnmpAPI
    {
        public const byte GET_REQ_MSG = 0xA0;
        public const byte GETNEXT_REQ_MSG = 0xA1;
        public const byte GET_RSP_MSG = 0xA2;
        public const byte SET_REQ_MSG = 0xA3;
        public const byte TRP_REQ_MSG = 0xA4;
        public const byte GETBULK_REQ_MSG = 0xA5;
        public const byte INFORM_REQ_MSG = 0xA6;
        public const byte TRP2_REQ_MSG = 0xA7;
        public const byte REPORT_MSG = 0xA8;
        public const int SNMP_VERSION_1 = 0;
        public const int SNMP_VERSION_2 = 1;
        public const int NOERROR = 0;
        public const int NO_ERROR = 0;
        public const byte INTEGER = 2;
        public const byte STRING = 4;
        public const byte NULLOBJ = 5;
        public const byte OBJID = 6;
        public const byte IPADDRESS = 0x40;
        public const byte COUNTER = 0x41;
        public const byte GAUGE = 0x42;
        public const byte TIMETICKS = 0x43;
        public const byte OPAQUE = 0x44;
        public const byte COUNTER64 = 0x46;
        public const byte NOSUCHOBJECTEXP = 0x80;
        public const byte NOSUCHINSTANCEEXP = 0x81;
        public const byte ENDOFMIBVIEWEXP = 0x82;

        public SnmpAPI() { }
        public SnmpAPI(bool start) { }
        public void Close() { }
    }

    /// <summary>Called back by a session for each PDU it receives.</summary>
    public interface SnmpClient
    {
        bool Authenticate(SnmpPDU pdu, string community);
        bool Callback(SnmpSession session, SnmpPDU pdu, int requestID);
        void DebugPrint(string debugOutput);
    }

    public class ProtocolOptions { }

    public class UDPProtocolOptions : ProtocolOptions
    {
        public UDPProtocolOptions() { }
        public UDPProtocolOptions(IPAddress remoteAddress, int remotePort)
        {
            RemoteAddress = remoteAddress;
            RemotePort = remotePort;
        }
        public IPAddress RemoteAddress { get; set; }
        public int RemotePort { get; set; } = 161;
        public int LocalPort { get; set; }
        public IPAddress LocalAddress { get; set; }
    }

    public class SnmpOID
    {
        private readonly int[] parts;
        public SnmpOID(string oid)
        {
            string s = (oid ?? "").Trim().TrimStart('.');
            if (s.Length == 0) { parts = new int[0]; return; }
            string[] items = s.Split('.');
            parts = new int[items.Length];
            for (int i = 0; i < items.Length; i++)
                parts[i] = (int)uint.Parse(items[i]);
        }
        public SnmpOID(int[] oid) { parts = (int[])oid.Clone(); }
        public int[] ToIntArray() { return (int[])parts.Clone(); }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (int p in parts) sb.Append('.').Append((uint)p);
            return sb.ToString();
        }
        public override bool Equals(object obj)
        {
            SnmpOID o = obj as SnmpOID;
            return o != null && o.ToString() == ToString();
        }
        public override int GetHashCode() { return ToString().GetHashCode(); }
    }

    /// <summary>An SNMP value. GetType() gives the ASN.1 tag, as the code compares it.</summary>
    public abstract class SnmpVar
    {
        public new abstract byte GetType();
        public abstract object ToValue();
        public virtual sbyte[] ToBytes() { return ToSBytes(Encoding.UTF8.GetBytes(ToString())); }
        public object VarObject { get { return ToValue(); } }
        internal static sbyte[] ToSBytes(byte[] b) { sbyte[] s = new sbyte[b.Length]; Buffer.BlockCopy(b, 0, s, 0, b.Length); return s; }
        internal static byte[] ToUBytes(sbyte[] s) { byte[] b = new byte[s.Length]; Buffer.BlockCopy(s, 0, b, 0, s.Length); return b; }
    }

    public class SnmpInt : SnmpVar
    {
        private readonly int value;
        public SnmpInt(int v) { value = v; }
        public override byte GetType() { return SnmpAPI.INTEGER; }
        public override object ToValue() { return value; }
        public override sbyte[] ToBytes() { return ToSBytes(BitConverter.GetBytes(value)); }
        public override string ToString() { return value.ToString(); }
    }

    /// <summary>Unsigned 32-bit kinds: Counter, Gauge (also Unsigned32).</summary>
    public class SnmpUnsignedInt : SnmpVar
    {
        private readonly long value;
        private readonly byte tag;
        public SnmpUnsignedInt(long v) : this(v, SnmpAPI.GAUGE) { }
        public SnmpUnsignedInt(long v, byte tag) { value = v; this.tag = tag; }
        public override byte GetType() { return tag; }
        public override object ToValue() { return value; }
        public override string ToString() { return value.ToString(); }
    }

    public class SnmpCounter64 : SnmpVar
    {
        private readonly ulong value;
        public SnmpCounter64(ulong v) { value = v; }
        public override byte GetType() { return SnmpAPI.COUNTER64; }
        public override object ToValue() { return value; }
        public override string ToString() { return value.ToString(); }
    }

    public class SnmpTimeticks : SnmpVar
    {
        private readonly long value;
        public SnmpTimeticks(long v) { value = v; }
        public override byte GetType() { return SnmpAPI.TIMETICKS; }
        public override object ToValue() { return value; }
        public override string ToString() { return value.ToString(); }
    }

    public class SnmpString : SnmpVar
    {
        private readonly byte[] value;
        public SnmpString(string v) { value = Encoding.Default.GetBytes(v ?? ""); }
        public SnmpString(sbyte[] v) { value = ToUBytes(v); }
        public SnmpString(byte[] v) { value = (byte[])v.Clone(); }
        public override byte GetType() { return SnmpAPI.STRING; }
        public override object ToValue() { return ToString(); }
        public override sbyte[] ToBytes() { return ToSBytes(value); }
        internal byte[] Raw { get { return value; } }
        public override string ToString() { return Encoding.Default.GetString(value); }
    }

    public class SnmpIpAddress : SnmpVar
    {
        private readonly byte[] value;
        public SnmpIpAddress(string v) { value = IPAddress.Parse(v).GetAddressBytes(); }
        public SnmpIpAddress(sbyte[] v) { value = ToUBytes(v); }
        public SnmpIpAddress(byte[] v) { value = (byte[])v.Clone(); }
        public override byte GetType() { return SnmpAPI.IPADDRESS; }
        public override object ToValue() { return ToString(); }
        public override sbyte[] ToBytes() { return ToSBytes(value); }
        internal byte[] Raw { get { return value; } }
        public override string ToString() { return value.Length == 4 ? new IPAddress(value).ToString() : BitConverter.ToString(value); }
    }

    public class SnmpOIDVar : SnmpVar
    {
        private readonly SnmpOID value;
        public SnmpOIDVar(SnmpOID v) { value = v; }
        public override byte GetType() { return SnmpAPI.OBJID; }
        public override object ToValue() { return value; }
        public override string ToString() { return value.ToString(); }
    }

    public class SnmpOpaque : SnmpVar
    {
        private readonly byte[] value;
        public SnmpOpaque(byte[] v) { value = v; }
        public override byte GetType() { return SnmpAPI.OPAQUE; }
        public override object ToValue() { return ToSBytes(value); }
        public override sbyte[] ToBytes() { return ToSBytes(value); }
        internal byte[] Raw { get { return value; } }
    }

    /// <summary>NULL, and the v2 exceptions noSuchObject, noSuchInstance, endOfMibView.</summary>
    public class SnmpNull : SnmpVar
    {
        private readonly byte tag;
        public SnmpNull() : this(SnmpAPI.NULLOBJ) { }
        public SnmpNull(byte tag) { this.tag = tag; }
        public override byte GetType() { return tag; }
        public override object ToValue() { return null; }
        public override sbyte[] ToBytes() { return new sbyte[0]; }
        public override string ToString() { return tag == SnmpAPI.NULLOBJ ? "NULL" : tag == SnmpAPI.NOSUCHOBJECTEXP ? "noSuchObject" : tag == SnmpAPI.NOSUCHINSTANCEEXP ? "noSuchInstance" : "endOfMibView"; }
    }

    public class SnmpVarBind
    {
        public SnmpVarBind() { }
        public SnmpVarBind(SnmpOID oid, SnmpVar variable) { ObjectID = oid; Variable = variable; }
        public SnmpOID ObjectID { get; set; }
        public SnmpVar Variable { get; set; }
        public override string ToString() { return ObjectID + ": " + Variable; }
    }

    public class SnmpPDU
    {
        private readonly ArrayList varBinds = new ArrayList();
        public byte Command { get; set; } = SnmpAPI.GET_REQ_MSG;
        public string Community { get; set; }
        public string WriteCommunity { get; set; }
        public int Reqid { get; set; }
        public int Errstat { get; set; }
        public int Errindex { get; set; }
        public int Version { get; set; } = -1;
        public int ClientID { get; set; }
        public bool BroadCastEnable { get; set; }
        public ProtocolOptions ProtocolOptions { get; set; }
        public IPAddress Address { get; set; }
        public IPAddress AgentAddress { get; set; }
        public SnmpOID Enterprise { get; set; }
        public int TrapType { get; set; }
        public int SpecificType { get; set; }
        public long UpTime { get; set; }
        public ArrayList VariableBindings { get { return varBinds; } }

        public void AddNull(SnmpOID oid) { varBinds.Add(new SnmpVarBind(oid, new SnmpNull())); }
        public void AddVariableBinding(SnmpVarBind vb) { varBinds.Add(vb); }
        public SnmpVar GetVariable(int index)
        {
            return index >= 0 && index < varBinds.Count ? ((SnmpVarBind)varBinds[index]).Variable : null;
        }
        public SnmpVar GetVariable(SnmpOID oid)
        {
            foreach (SnmpVarBind vb in varBinds)
                if (vb.ObjectID != null && vb.ObjectID.Equals(oid)) return vb.Variable;
            return null;
        }
        public SnmpVarBind GetVariableBinding(int index)
        {
            return index >= 0 && index < varBinds.Count ? (SnmpVarBind)varBinds[index] : null;
        }
        public SnmpPDU Copy()
        {
            SnmpPDU p = (SnmpPDU)MemberwiseClone();
            typeof(SnmpPDU).GetField("varBinds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(p, new ArrayList(varBinds));
            return p;
        }
    }

    /// <summary>An SNMP session over UDP (implementation: Session.cs).</summary>
    public partial class SnmpSession
    {
        public SnmpSession(SnmpAPI api) { SnmpAPI = api; }
        public SnmpAPI SnmpAPI { get; private set; }
        public bool AutoInformResponse { get; set; }
        public bool BroadcastFeatureEnable { get; set; }
        public bool Callbackthread { get; set; }
        public bool IsBackground { get; set; }
        public string Community { get; set; } = "public";
        public string WriteCommunity { get; set; }
        public int PacketBufferSize { get; set; } = 65535;
        public int Retries { get; set; }
        public int Timeout { get; set; } = 5000;
        public int TimeToWait { get; set; }
        public int Version { get; set; } = SnmpAPI.SNMP_VERSION_1;
        public ProtocolOptions ProtocolOptions { get; set; }
    }
}

namespace adventnet.snmp.mibs { }
// The code imports these namespaces without using a type from them. A namespace with no type
// does not reach the compiled assembly, so each holds one internal marker that makes the using work.
namespace adventnet.snmp.beans { internal class NamespaceMarker { } }
namespace adventnet.snmp.syntax { internal class NamespaceMarker { } }
namespace adventnet.snmp.snmp2.usm { internal class NamespaceMarker { } }
namespace AdventNet.Mibs { internal class NamespaceMarker { } }
namespace AdventNet.Snmp.Beans { internal class NamespaceMarker { } }
namespace AdventNetSnmp.Agent { internal class NamespaceMarker { } }
