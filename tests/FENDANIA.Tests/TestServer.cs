using System;
using System.Net;
using System.Net.Sockets;
using StandIn;

namespace FENDANIA.Tests
{
    /// <summary>
    /// Starts the stand-in application server on a free loopback port; each test gets its own,
    /// with the warehouse as the data file has it.
    /// </summary>
    internal static class TestServer
    {
        public static AppServer Start(double idleTimeoutSeconds = 600, string reinstallFolder = null)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            AppServer server = new AppServer(port, null, idleTimeoutSeconds, reinstallFolder);
            server.Start();
            return server;
        }
    }
}
