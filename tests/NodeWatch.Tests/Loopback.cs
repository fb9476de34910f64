using System.Net;
using System.Net.Sockets;

namespace NodeWatch.Tests
{
    internal static class Loopback
    {
        /// <summary>A TCP port on 127.0.0.1 that was free a moment ago and has no listener now.</summary>
        public static int ClosedPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
