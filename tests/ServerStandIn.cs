using System;
using System.Net;
using System.Net.Sockets;

namespace integradorcore.Tests
{
    /// <summary>
    /// The server stand-in, started once in the test process on a free port; the settings point
    /// the integrator's calls at it.
    /// </summary>
    internal static class ServerStandIn
    {
        internal static readonly string Url;

        static ServerStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BackendStandIn.Backend.Serve(port);
            Url = "http://127.0.0.1:" + port + "/";
            Environment.SetEnvironmentVariable("ServerRestUrl", Url);
            Environment.SetEnvironmentVariable("VirtualStore_Url", Url + "store");
        }

        internal static void Start()
        {
        }

        /// <summary>
        /// Runs the action with the server address pointing at a port where nothing listens.
        /// </summary>
        internal static void Down(Action action)
        {
            Environment.SetEnvironmentVariable("ServerRestUrl", "http://127.0.0.1:1/");
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ServerRestUrl", Url);
            }
        }
    }
}
