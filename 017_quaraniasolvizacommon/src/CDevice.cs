namespace quarania.solviza.common
{
    /// <summary>
    /// The device a chassis tool talks to: address, communities and parameters.
    /// The older name of CDevForCMD, which holds all of it.
    /// </summary>
    public class CDevice : CDevForCMD
    {
        public CDevice(string roCommunity, string rwCommunity, string netAddress, NetTypes netType)
            : base(roCommunity, rwCommunity, netAddress, netType)
        {
        }
    }
}
