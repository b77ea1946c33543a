using System;
using System.IO;
using System.Net;

// The tests share fixed ports (the PDU servers' local ports, SMTP 25, traps) and a display: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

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
