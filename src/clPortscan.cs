using System;
using System.Net.Sockets;

namespace NodeWatch
{
    /// <summary>
    /// Tests one port of a host. TCP: open when a connection is accepted within the timeout.
    /// UDP: a one-byte datagram is sent; the port counts as closed only when the host rejects it
    /// (ICMP port unreachable), an answer or silence counts as open.
    /// </summary>
    public class clPortscan
    {
        public const int DefaultTimeout = 1000;            // ms

        public bool Scan(string Host, int Port, ProtocolType Protocol)
        {
            return Scan(Host, Port, DefaultTimeout, Protocol);
        }

        public bool Scan(string Host, int Port, int Timeout, ProtocolType Protocol)
        {
            try
            {
                if (Protocol == ProtocolType.Udp) return ScanUdp(Host, Port, Timeout);
                using (TcpClient client = new TcpClient())
                {
                    var connect = client.ConnectAsync(Host, Port);
                    // A timed-out attempt is ended by disposing the client.
                    return connect.Wait(Timeout) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool ScanUdp(string Host, int Port, int Timeout)
        {
            using (UdpClient client = new UdpClient())
            {
                client.Client.ReceiveTimeout = Timeout;
                client.Connect(Host, Port);
                // One zero byte: an empty datagram is not sent under Mono.
                client.Send(new byte[1], 1);
                try
                {
                    System.Net.IPEndPoint remote = null;
                    client.Receive(ref remote);
                    return true;
                }
                catch (SocketException ex)
                {
                    return ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock;
                }
            }
        }
    }
}
