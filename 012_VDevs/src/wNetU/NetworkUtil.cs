using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;

namespace wNetU
{
    /// <summary>
    /// The commands and replies between NetClientManager and the management server travel as
    /// serialized object graphs, one after the other on the stream.
    /// </summary>
    public static class NetworkUtil
    {
        public static void WriteToNetStream(NetworkStream stream, object cmd)
        {
            new BinaryFormatter().Serialize(stream, cmd);
        }

        public static object ReadFromNetStream(NetworkStream stream)
        {
            return new BinaryFormatter().Deserialize(stream);
        }
    }
}
