using System;
using System.Net;

namespace quarania.solviza.common
{
    /// <summary>
    /// IPv4 helpers: the octets that the SNMP address objects take, and the steps of an address
    /// range search.
    /// </summary>
    public static class NetDataProcess
    {
        /// <summary>
        /// The four octets of a dotted address, as the octet-string value of a SET takes them. An
        /// address that does not parse throws FormatException.
        /// </summary>
        public static sbyte[] ParseIPAddress(string ip)
        {
            byte[] b = IPAddress.Parse(ip).GetAddressBytes();
            sbyte[] s = new sbyte[b.Length];
            Buffer.BlockCopy(b, 0, s, 0, b.Length);
            return s;
        }

        /// <summary>Orders two IPv4 addresses as numbers: below 0, 0 or above 0.</summary>
        public static int CompareIpAddress(IPAddress a, IPAddress b)
        {
            return ToNumber(a).CompareTo(ToNumber(b));
        }

        /// <summary>The next address (255.255.255.255 wraps to 0.0.0.0).</summary>
        public static IPAddress IncIpAddress(IPAddress ip)
        {
            uint n = unchecked(ToNumber(ip) + 1);
            return new IPAddress(new byte[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n });
        }

        static uint ToNumber(IPAddress ip)
        {
            byte[] b = ip.GetAddressBytes();
            return (uint)b[0] << 24 | (uint)b[1] << 16 | (uint)b[2] << 8 | b[3];
        }
    }
}
