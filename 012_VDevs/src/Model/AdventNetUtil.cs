namespace VDevs.Model
{
    /// <summary>
    /// The SNMP library keeps octets as signed bytes; these convert them from and to the
    /// unsigned bytes of .NET (IP addresses, MAC addresses).
    /// </summary>
    public static class AdventNetUtil
    {
        public static sbyte[] ToSByteArray(byte[] b)
        {
            return System.Array.ConvertAll(b, x => unchecked((sbyte)x));
        }

        public static byte[] ToByteArray(sbyte[] b)
        {
            return System.Array.ConvertAll(b, x => unchecked((byte)x));
        }
    }
}
