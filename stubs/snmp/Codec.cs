// Stand-in for the AdventNet SNMP API: BER encoding and decoding of SNMP v1/v2c messages
// (used by SnmpSession and by the device stand-in in stubs/device).
using System;
using System.IO;
using System.Net;
using System.Text;

namespace adventnet.snmp.snmp2
{
    public static class SnmpCodec
    {
        /// <summary>Message = SEQUENCE { version, community, PDU }. Version below 0 is sent as v1.</summary>
        public static byte[] Encode(SnmpPDU pdu)
        {
            MemoryStream body = new MemoryStream();
            if (pdu.Command == SnmpAPI.TRP_REQ_MSG)
            {
                Tlv(body, SnmpAPI.OBJID, Oid(pdu.Enterprise ?? new SnmpOID("0.0")));
                IPAddress a = pdu.AgentAddress;
                Tlv(body, SnmpAPI.IPADDRESS, a != null && a.GetAddressBytes().Length == 4 ? a.GetAddressBytes() : new byte[4]);
                Tlv(body, SnmpAPI.INTEGER, Int(pdu.TrapType));
                Tlv(body, SnmpAPI.INTEGER, Int(pdu.SpecificType));
                Tlv(body, SnmpAPI.TIMETICKS, UInt((ulong)pdu.UpTime & 0xFFFFFFFF));
            }
            else
            {
                Tlv(body, SnmpAPI.INTEGER, Int(pdu.Reqid));
                Tlv(body, SnmpAPI.INTEGER, Int(pdu.Errstat));
                Tlv(body, SnmpAPI.INTEGER, Int(pdu.Errindex));
            }
            MemoryStream list = new MemoryStream();
            foreach (SnmpVarBind vb in pdu.VariableBindings)
            {
                MemoryStream one = new MemoryStream();
                Tlv(one, SnmpAPI.OBJID, Oid(vb.ObjectID));
                SnmpVar v = vb.Variable ?? new SnmpNull();
                Tlv(one, v.GetType(), EncodeValue(v));
                Tlv(list, 0x30, one.ToArray());
            }
            Tlv(body, 0x30, list.ToArray());
            MemoryStream msg = new MemoryStream();
            Tlv(msg, SnmpAPI.INTEGER, Int(Math.Max(pdu.Version, 0)));
            Tlv(msg, SnmpAPI.STRING, Encoding.Default.GetBytes(pdu.Community ?? "public"));
            Tlv(msg, pdu.Command, body.ToArray());
            MemoryStream all = new MemoryStream();
            Tlv(all, 0x30, msg.ToArray());
            return all.ToArray();
        }

        /// <summary>Decodes a message; Address and ProtocolOptions are set from the sender if given.</summary>
        public static SnmpPDU Decode(byte[] data, IPEndPoint from)
        {
            byte tag;
            Reader msg = new Reader(data, 0, data.Length).Enter(0x30);
            SnmpPDU pdu = new SnmpPDU();
            pdu.Version = (int)Signed(msg.Read(SnmpAPI.INTEGER));
            pdu.Community = Encoding.Default.GetString(msg.Read(SnmpAPI.STRING));
            Reader body = msg.EnterAny(out tag);
            pdu.Command = tag;
            if (tag == SnmpAPI.TRP_REQ_MSG)
            {
                pdu.Enterprise = DecodeOid(body.Read(SnmpAPI.OBJID));
                pdu.AgentAddress = new IPAddress(body.Read(SnmpAPI.IPADDRESS));
                pdu.TrapType = (int)Signed(body.Read(SnmpAPI.INTEGER));
                pdu.SpecificType = (int)Signed(body.Read(SnmpAPI.INTEGER));
                pdu.UpTime = (long)Unsigned(body.Read(SnmpAPI.TIMETICKS));
            }
            else
            {
                pdu.Reqid = (int)Signed(body.Read(SnmpAPI.INTEGER));
                pdu.Errstat = (int)Signed(body.Read(SnmpAPI.INTEGER));
                pdu.Errindex = (int)Signed(body.Read(SnmpAPI.INTEGER));
            }
            Reader list = body.Enter(0x30);
            while (!list.End)
            {
                Reader vb = list.Enter(0x30);
                SnmpOID oid = DecodeOid(vb.Read(SnmpAPI.OBJID));
                byte[] c = vb.ReadAny(out tag);
                pdu.AddVariableBinding(new SnmpVarBind(oid, DecodeValue(tag, c)));
            }
            if (from != null)
            {
                pdu.Address = from.Address;
                pdu.ProtocolOptions = new UDPProtocolOptions(from.Address, from.Port);
            }
            return pdu;
        }

        internal static byte[] EncodeValue(SnmpVar v)
        {
            switch (v.GetType())
            {
                case SnmpAPI.INTEGER: return Int(Convert.ToInt64(v.ToValue()));
                case SnmpAPI.OBJID: return Oid((SnmpOID)v.ToValue());
                case SnmpAPI.COUNTER: case SnmpAPI.GAUGE: case SnmpAPI.TIMETICKS: case 0x47:
                    return UInt((ulong)Convert.ToInt64(v.ToValue()) & 0xFFFFFFFF);
                case SnmpAPI.COUNTER64: return UInt(Convert.ToUInt64(v.ToValue()));
                case SnmpAPI.STRING: case SnmpAPI.IPADDRESS: case SnmpAPI.OPAQUE:
                    return SnmpVar.ToUBytes(v.ToBytes());
                default: return new byte[0]; // NULL and the v2 exceptions
            }
        }

        internal static SnmpVar DecodeValue(byte tag, byte[] c)
        {
            switch (tag)
            {
                case SnmpAPI.INTEGER: return new SnmpInt((int)Signed(c));
                case SnmpAPI.STRING: return new SnmpString(c);
                case SnmpAPI.OBJID: return new SnmpOIDVar(DecodeOid(c));
                case SnmpAPI.IPADDRESS: return new SnmpIpAddress(c);
                case SnmpAPI.COUNTER: case SnmpAPI.GAUGE: case 0x47:
                    return new SnmpUnsignedInt((long)(Unsigned(c) & 0xFFFFFFFF), tag);
                case SnmpAPI.TIMETICKS: return new SnmpTimeticks((long)(Unsigned(c) & 0xFFFFFFFF));
                case SnmpAPI.OPAQUE: return new SnmpOpaque(c);
                case SnmpAPI.COUNTER64: return new SnmpCounter64(Unsigned(c));
                case SnmpAPI.NULLOBJ: case SnmpAPI.NOSUCHOBJECTEXP: case SnmpAPI.NOSUCHINSTANCEEXP: case SnmpAPI.ENDOFMIBVIEWEXP:
                    return new SnmpNull(tag);
                default: throw new FormatException("unknown SNMP value tag 0x" + tag.ToString("x2"));
            }
        }

        static void Tlv(MemoryStream s, byte tag, byte[] content)
        {
            s.WriteByte(tag);
            int n = content.Length;
            if (n < 0x80) s.WriteByte((byte)n);
            else
            {
                int k = n > 0xFFFFFF ? 4 : n > 0xFFFF ? 3 : n > 0xFF ? 2 : 1;
                s.WriteByte((byte)(0x80 | k));
                for (int i = k - 1; i >= 0; i--) s.WriteByte((byte)(n >> (8 * i)));
            }
            s.Write(content, 0, n);
        }

        static byte[] Int(long v)
        {
            byte[] b = new byte[8];
            for (int i = 0; i < 8; i++) b[i] = (byte)(v >> (8 * (7 - i)));
            int start = 0;
            while (start < 7 && ((b[start] == 0 && b[start + 1] < 0x80) || (b[start] == 0xFF && b[start + 1] >= 0x80))) start++;
            byte[] r = new byte[8 - start];
            Array.Copy(b, start, r, 0, r.Length);
            return r;
        }

        static byte[] UInt(ulong v)
        {
            byte[] b = new byte[9];
            for (int i = 0; i < 8; i++) b[i + 1] = (byte)(v >> (8 * (7 - i)));
            int start = 0;
            while (start < 8 && b[start] == 0 && b[start + 1] < 0x80) start++;
            byte[] r = new byte[9 - start];
            Array.Copy(b, start, r, 0, r.Length);
            return r;
        }

        static byte[] Oid(SnmpOID oid)
        {
            int[] p = oid == null ? new int[0] : oid.ToIntArray();
            MemoryStream s = new MemoryStream();
            Arc(s, p.Length == 0 ? 0 : (uint)p[0] * 40 + (p.Length > 1 ? (uint)p[1] : 0));
            for (int i = 2; i < p.Length; i++) Arc(s, (uint)p[i]);
            return s.ToArray();
        }

        static void Arc(MemoryStream s, uint v)
        {
            for (int shift = 28; shift > 0; shift -= 7)
                if (v >> shift != 0) s.WriteByte((byte)(0x80 | ((v >> shift) & 0x7F)));
            s.WriteByte((byte)(v & 0x7F));
        }

        static SnmpOID DecodeOid(byte[] c)
        {
            System.Collections.Generic.List<int> p = new System.Collections.Generic.List<int>();
            uint v = 0;
            foreach (byte b in c)
            {
                v = (v << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) != 0) continue;
                if (p.Count == 0) { uint x = Math.Min(v / 40, 2); p.Add((int)x); p.Add((int)(v - 40 * x)); }
                else p.Add((int)v);
                v = 0;
            }
            return new SnmpOID(p.ToArray());
        }

        static long Signed(byte[] c)
        {
            long v = c.Length > 0 && c[0] >= 0x80 ? -1 : 0;
            foreach (byte b in c) v = (v << 8) | b;
            return v;
        }

        static ulong Unsigned(byte[] c)
        {
            ulong v = 0;
            foreach (byte b in c) v = (v << 8) | b;
            return v;
        }

        /// <summary>Walks the TLVs inside one part of a message.</summary>
        class Reader
        {
            readonly byte[] d;
            int pos;
            readonly int end;
            public Reader(byte[] d, int pos, int end) { this.d = d; this.pos = pos; this.end = end; }
            public bool End { get { return pos >= end; } }

            int Next(out byte tag)
            {
                if (pos + 2 > end) throw new FormatException("truncated SNMP message");
                tag = d[pos++];
                int n = d[pos++];
                if (n >= 0x80)
                {
                    int k = n & 0x7F;
                    if (k == 0 || k > 4 || pos + k > end) throw new FormatException("bad BER length");
                    n = 0;
                    for (int i = 0; i < k; i++) n = (n << 8) | d[pos++];
                }
                if (n < 0 || pos + n > end) throw new FormatException("bad BER length");
                int start = pos;
                pos += n;
                return start;
            }

            public Reader EnterAny(out byte tag) { int s = Next(out tag); return new Reader(d, s, pos); }
            public Reader Enter(byte want)
            {
                byte tag;
                Reader r = EnterAny(out tag);
                if (tag != want) throw new FormatException("expected tag 0x" + want.ToString("x2"));
                return r;
            }
            public byte[] ReadAny(out byte tag)
            {
                int s = Next(out tag);
                byte[] c = new byte[pos - s];
                Array.Copy(d, s, c, 0, c.Length);
                return c;
            }
            public byte[] Read(byte want)
            {
                byte tag;
                byte[] c = ReadAny(out tag);
                if (tag != want) throw new FormatException("expected tag 0x" + want.ToString("x2"));
                return c;
            }
        }
    }
}
