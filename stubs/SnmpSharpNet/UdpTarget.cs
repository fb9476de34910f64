// Stand-in for the SnmpSharpNet library, written for this project from its callers in src/.
// Not the original library: only the members the project uses. This file: the UDP agent target
// with request ids, retries and timeouts, v3 engine discovery and USM report handling.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SnmpSharpNet
{
    public class UdpTarget : IDisposable
    {
        readonly IPEndPoint peer;
        readonly int timeout, retries;
        Socket socket;
        static int nextId = new Random().Next(1, 0x3FFFFFFF);

        /// <param name="timeout">milliseconds to wait for each try</param>
        /// <param name="retry">number of repeats after the first try</param>
        public UdpTarget(IPAddress peer, int port = 161, int timeout = 2000, int retry = 1)
        {
            this.peer = new IPEndPoint(peer, port);
            this.timeout = Math.Max(1, timeout);
            retries = Math.Max(0, retry);
        }

        static int NewId() { return Interlocked.Increment(ref nextId) & 0x7FFFFFFF; }

        /// <summary>
        /// Sends the request and waits for the reply. v1/v2c return SnmpV1Packet/SnmpV2Packet, v3
        /// SnmpV3Packet. No reply throws SnmpException RequestTimedOut; USM error reports throw
        /// the matching SnmpException code.
        /// </summary>
        public SnmpPacket Request(Pdu pdu, IAgentParameters param)
        {
            SecureAgentParameters sp = param as SecureAgentParameters;
            if (sp != null) return RequestV3(pdu, sp);
            AgentParameters ap = param as AgentParameters;
            if (ap == null || (ap.Version != SnmpVersion.Ver1 && ap.Version != SnmpVersion.Ver2))
                throw new SnmpException(SnmpException.InvalidIAgentParameters, "Invalid agent parameters");
            if (ap.Version == SnmpVersion.Ver1 && pdu.Type == PduType.GetBulk)
                throw new SnmpException(SnmpException.InvalidIAgentParameters, "GetBulk is not available in SNMP version 1");
            int version = ap.Version == SnmpVersion.Ver1 ? 0 : 1;
            int reqId = NewId();
            byte[] msg = Ber.Seq(Ber.Int(version), ap.Community.Encode(), pdu.Encode(reqId));
            return SendReceive(msg, (buf, len) =>
            {
                if (SnmpPacket.GetProtocolVersion(buf, len) != version) return null;
                if (version == 0)
                {
                    SnmpV1Packet p = new SnmpV1Packet();
                    p.decode(buf, len);
                    return p.Pdu.RequestId == reqId && p.Pdu.Type == PduType.Response ? p : null;
                }
                SnmpV2Packet p2 = new SnmpV2Packet();
                p2.decode(buf, len);
                return p2.Pdu.RequestId == reqId && p2.Pdu.Type == PduType.Response ? p2 : null;
            });
        }

        /// <summary>Asks the agent for its engine id, boots and time (RFC 3414 4) and stores them in param.</summary>
        public bool Discovery(SecureAgentParameters param)
        {
            try
            {
                int msgId = NewId();
                SnmpV3Packet rep = (SnmpV3Packet)SendReceive(SecureAgentParameters.DiscoveryMessage(msgId), (buf, len) => param.Decode(buf, len, msgId, true));
                if (rep.EngineId == null || rep.EngineId.Length == 0) return false;
                param.SetEngine(rep.EngineId, rep.EngineBoots, rep.EngineTime);
                return true;
            }
            catch (SnmpException)
            {
                return false;
            }
        }

        SnmpPacket RequestV3(Pdu pdu, SecureAgentParameters sp)
        {
            if (sp.EngineId.Length == 0 && !Discovery(sp))
                throw new SnmpException(SnmpException.InvalidAuthoritativeEngineId, "Engine discovery failed");
            for (int attempt = 0; ; attempt++)
            {
                int msgId = NewId();
                byte[] msg = sp.Message(pdu, msgId, NewId());
                SnmpV3Packet rep = (SnmpV3Packet)SendReceive(msg, (buf, len) => sp.Decode(buf, len, msgId, false));
                if ((rep.Flags & 1) != 0) sp.SetEngine(rep.EngineId, rep.EngineBoots, rep.EngineTime);
                if (rep.ScopedPdu.Type != PduType.Report || rep.ScopedPdu.VbCount == 0) return rep;
                string oid = rep.ScopedPdu.VbList[0].Oid.ToString();
                switch (oid)
                {
                    case "1.3.6.1.6.3.15.1.1.1.0":
                        throw new SnmpException(SnmpException.UnsupportedSecurityModel, "Security level not supported by the agent for this user");
                    case "1.3.6.1.6.3.15.1.1.2.0": // notInTimeWindows: take the agent's boots/time and try once more
                        if (attempt > 0) throw new SnmpException(SnmpException.InvalidEngineBoots, "Engine boots/time not in time window");
                        sp.SetEngine(rep.EngineId, rep.EngineBoots, rep.EngineTime);
                        continue;
                    case "1.3.6.1.6.3.15.1.1.3.0":
                        throw new SnmpException(SnmpException.InvalidSecurityName, "Unknown security name (user)");
                    case "1.3.6.1.6.3.15.1.1.4.0":
                        if (attempt > 0) throw new SnmpException(SnmpException.InvalidAuthoritativeEngineId, "Unknown authoritative engine id");
                        sp.SetEngine(rep.EngineId, rep.EngineBoots, rep.EngineTime);
                        continue;
                    case "1.3.6.1.6.3.15.1.1.5.0":
                        throw new SnmpException(SnmpException.AuthenticationFailed, "Authentication failed (wrong digest)");
                    case "1.3.6.1.6.3.15.1.1.6.0":
                        throw new SnmpException(SnmpException.AuthenticationFailed, "Decryption failed (wrong privacy password)");
                    default:
                        return rep;
                }
            }
        }

        /// <summary>
        /// Sends msg up to retries + 1 times and waits timeout ms each time for a datagram from the
        /// peer that match accepts (non-null). Malformed or foreign datagrams are ignored.
        /// </summary>
        SnmpPacket SendReceive(byte[] msg, Func<byte[], int, SnmpPacket> match)
        {
            byte[] buf = new byte[65536];
            try
            {
                if (socket == null)
                {
                    socket = new Socket(peer.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                    socket.Bind(new IPEndPoint(peer.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0));
                }
                for (int attempt = 0; attempt <= retries; attempt++)
                {
                    socket.SendTo(msg, peer);
                    DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout);
                    while (true)
                    {
                        int wait = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                        if (wait <= 0 || !socket.Poll(wait * 1000, SelectMode.SelectRead)) break;
                        EndPoint from = new IPEndPoint(peer.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
                        int len = socket.ReceiveFrom(buf, ref from);
                        IPEndPoint src = (IPEndPoint)from;
                        if (!src.Address.Equals(peer.Address) || src.Port != peer.Port) continue;
                        SnmpPacket p;
                        try { p = match(buf, len); }
                        catch (InvalidDataException) { continue; }
                        catch (SnmpException e) when (e.ErrorCode == SnmpException.None) { continue; }
                        if (p != null) return p;
                    }
                }
            }
            catch (SocketException e)
            {
                Close();
                throw new SnmpException(SnmpException.None, e.Message, e);
            }
            catch (ObjectDisposedException e)
            {
                throw new SnmpException(SnmpException.None, e.Message, e);
            }
            throw new SnmpException(SnmpException.RequestTimedOut, "Request has reached maximum retries.");
        }

        /// <summary>Closes the socket; a later request opens a new one.</summary>
        public void Close()
        {
            Socket s = socket;
            socket = null;
            if (s != null) s.Close();
        }

        public void Dispose() { Close(); }
    }
}
