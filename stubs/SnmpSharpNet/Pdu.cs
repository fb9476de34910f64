// Stand-in for the SnmpSharpNet library, written for this project from its callers in src/.
// Not the original library: only the members the project uses. This file: PDUs, the v1/v2c/v3
// and v1 trap packets (RFC 1157, RFC 3416, RFC 3412) and the community parameters.
using System;
using System.IO;

namespace SnmpSharpNet
{
    public class Pdu
    {
        public Pdu() : this(PduType.Get) { }
        public Pdu(PduType type) { Type = type; VbList = new VbCollection(); }

        public PduType Type { get; set; }
        public VbCollection VbList { get; private set; }
        public int VbCount { get { return VbList.Count; } }
        public int ErrorStatus { get; internal set; }
        public int ErrorIndex { get; internal set; }
        /// <summary>max-repetitions of a GetBulk request.</summary>
        public int MaxRepetitions { get; set; }
        internal int RequestId;

        internal byte[] Encode(int requestId)
        {
            byte[][] vbs = new byte[VbList.Count][];
            for (int i = 0; i < vbs.Length; i++) vbs[i] = Ber.Seq(VbList[i].Oid.Encode(), VbList[i].Value.Encode());
            bool bulk = Type == PduType.GetBulk;
            return Ber.Tlv((byte)Type, Ber.Cat(Ber.Int(requestId), Ber.Int(bulk ? 0 : ErrorStatus),
                Ber.Int(bulk ? MaxRepetitions : ErrorIndex), Ber.Seq(vbs)));
        }

        /// <summary>Reads a PDU (any type but the v1 trap) into this object.</summary>
        internal void Decode(BerReader r)
        {
            byte tag;
            int len = r.Header(out tag);
            if (tag < 0xA0 || tag > 0xA8 || tag == 0xA4) throw new InvalidDataException("SNMP: not a PDU");
            Type = (PduType)tag;
            BerReader p = new BerReader(r.Buf, r.Pos, r.Pos + len);
            r.Pos += len;
            RequestId = (int)p.Int();
            ErrorStatus = (int)p.Int();
            ErrorIndex = (int)p.Int();
            ReadVarBinds(p, VbList);
        }

        internal static void ReadVarBinds(BerReader p, VbCollection list)
        {
            BerReader l = p.Sub(0x30);
            while (l.More)
            {
                BerReader vb = l.Sub(0x30);
                Oid oid = vb.Oid();
                list.Add(new Vb(oid, vb.Value()));
            }
        }
    }

    /// <summary>The PDU of a v3 message together with its context.</summary>
    public class ScopedPdu : Pdu { }

    /// <summary>SNMPv1 Trap-PDU (RFC 1157).</summary>
    public class TrapPdu
    {
        public TrapPdu() { VbList = new VbCollection(); }
        public IpAddress AgentAddress { get; private set; }
        public int Generic { get; private set; }
        public int Specific { get; private set; }
        public TimeTicks TimeStamp { get; private set; }
        public VbCollection VbList { get; private set; }

        internal void Decode(BerReader r)
        {
            BerReader p = r.Sub(0xA4);
            p.Oid();   // enterprise
            AgentAddress = p.Value() as IpAddress;
            if (AgentAddress == null) throw new InvalidDataException("SNMP: agent-addr expected");
            Generic = (int)p.Int();
            Specific = (int)p.Int();
            TimeStamp = p.Value() as TimeTicks;
            if (TimeStamp == null) throw new InvalidDataException("SNMP: time-stamp expected");
            Pdu.ReadVarBinds(p, VbList);
        }
    }

    public abstract class SnmpPacket
    {
        /// <summary>The version field of a received message (0 = v1, 1 = v2c, 3 = v3).</summary>
        public static int GetProtocolVersion(byte[] buffer, int length)
        {
            try { return (int)new BerReader(buffer, 0, length).Sub(0x30).Int(); }
            catch (InvalidDataException e) { throw new SnmpException(SnmpException.None, "Invalid SNMP packet: " + e.Message, e); }
        }

        /// <summary>Reads version and community of a v1/v2c message and hands the reader at the PDU to decodePdu.</summary>
        internal static void DecodeCommunityMessage(byte[] buffer, int length, int version, Action<BerReader> decodePdu)
        {
            try
            {
                BerReader msg = new BerReader(buffer, 0, length).Sub(0x30);
                if (msg.Int() != version) throw new InvalidDataException("SNMP: wrong version");
                msg.Octets();   // community
                decodePdu(msg);
            }
            catch (InvalidDataException e) { throw new SnmpException(SnmpException.None, "Invalid SNMP packet: " + e.Message, e); }
        }
    }

    public class SnmpV1Packet : SnmpPacket
    {
        public SnmpV1Packet() { Pdu = new Pdu(); }
        public Pdu Pdu { get; private set; }
        public int decode(byte[] buffer, int length)
        {
            DecodeCommunityMessage(buffer, length, 0, Pdu.Decode);
            return length;
        }
    }

    public class SnmpV2Packet : SnmpPacket
    {
        public SnmpV2Packet() { Pdu = new Pdu(); }
        public Pdu Pdu { get; private set; }
        public int decode(byte[] buffer, int length)
        {
            DecodeCommunityMessage(buffer, length, 1, Pdu.Decode);
            return length;
        }
    }

    public class SnmpV1TrapPacket : SnmpPacket
    {
        public SnmpV1TrapPacket() { Pdu = new TrapPdu(); }
        public TrapPdu Pdu { get; private set; }
        public int decode(byte[] buffer, int length)
        {
            DecodeCommunityMessage(buffer, length, 0, Pdu.Decode);
            return length;
        }
    }

    /// <summary>A v3 reply; built by UdpTarget (see SecureAgentParameters for the USM part).</summary>
    public class SnmpV3Packet : SnmpPacket
    {
        public SnmpV3Packet() { ScopedPdu = new ScopedPdu(); }
        public ScopedPdu ScopedPdu { get; internal set; }
        public Pdu Pdu { get { return ScopedPdu; } }
        internal byte Flags;
        internal byte[] EngineId;
        internal int EngineBoots, EngineTime;
    }

    public interface IAgentParameters
    {
        SnmpVersion Version { get; }
    }

    /// <summary>Community based parameters for v1 and v2c.</summary>
    public class AgentParameters : IAgentParameters
    {
        public AgentParameters(OctetString community) { Community = community; Version = SnmpVersion.Ver1; }
        internal OctetString Community;
        public SnmpVersion Version { get; set; }
    }
}
