using System;
using System.IO;
using System.Net;

namespace Tests.Support
{
    /// <summary>Starts a device stand-in on a loopback address with the given OID table lines.</summary>
    public static class Devices
    {
        public static DeviceAgent Start(string ip, string community, params string[] table)
        {
            string file = Path.Combine(Path.GetTempPath(), "dev-" + ip + "-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, table);
            DeviceAgent agent = new DeviceAgent(IPAddress.Parse(ip), 161, file, community);
            agent.Start();
            return agent;
        }
    }
}
