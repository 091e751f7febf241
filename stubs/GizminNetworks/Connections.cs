// Stand-in for the outside library GizminNetworks, which no package registry serves. It holds only
// the members the integrator calls: Server.ListeningServer opens the two local TCP listeners,
// Connection reports them and lists this machine's listeners. Real sockets, nothing else.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GizminNetworks.Connections
{
    public enum ConnectionType
    {
        Collector,
        Dist
    }

    public static class Server
    {
        internal static readonly Dictionary<ConnectionType, TcpListener> Listeners = new Dictionary<ConnectionType, TcpListener>();

        /// <summary>
        /// Starts the Collector and Dist listeners. An empty address means loopback; an empty port
        /// lets the system pick a free one.
        /// </summary>
        public static void ListeningServer(string address, string port)
        {
            var ip = string.IsNullOrEmpty(address) ? IPAddress.Loopback : IPAddress.Parse(address);
            var number = string.IsNullOrEmpty(port) ? 0 : int.Parse(port);
            lock (Listeners)
            {
                foreach (ConnectionType type in new[] { ConnectionType.Collector, ConnectionType.Dist })
                {
                    if (Listeners.ContainsKey(type))
                        continue;
                    var listener = new TcpListener(ip, type == ConnectionType.Collector ? number : 0);
                    listener.Start();
                    Listeners[type] = listener;
                }
            }
        }
    }

    public static class Connection
    {
        public static bool Listening(ConnectionType type)
        {
            lock (Server.Listeners)
                return Server.Listeners.ContainsKey(type);
        }

        /// <summary>
        /// Every TCP endpoint that listens on this machine, this process's own listeners included.
        /// </summary>
        public static List<object> AllExistingLocalListeners()
        {
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Cast<object>().ToList();
        }
    }
}
