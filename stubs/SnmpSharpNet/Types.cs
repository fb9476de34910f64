// Stand-in for the SnmpSharpNet library, written for this project from its callers in src/
// (clSNMP, clAgent, FormSNMP, sc* lists). Not the original library: only the members the project
// uses. This file: enums, BER coding, the ASN.1 value types, variable bindings, errors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace SnmpSharpNet
{
    /// <summary>SNMP versions; the numbers are the version field on the wire.</summary>
    public enum SnmpVersion { Ver1 = 0, Ver2 = 1, Ver3 = 3 }

    public enum AuthenticationDigests { None = 0, MD5 = 1, SHA1 = 2 }

    public enum PrivacyProtocols { None = 0, DES = 1, AES128 = 2, AES192 = 3, AES256 = 4, TripleDES = 5 }

    /// <summary>PDU types; the numbers are the BER tags of the PDUs.</summary>
    public enum PduType
    {
        Get = 0xA0, GetNext = 0xA1, Response = 0xA2, Set = 0xA3, Trap = 0xA4,
        GetBulk = 0xA5, Inform = 0xA6, V2Trap = 0xA7, Report = 0xA8
    }

    public class SnmpException : Exception
    {
        public const int None = 0;
        public const int RequestTimedOut = 1;
        public const int InvalidIAgentParameters = 2;
        public const int UnsupportedSecurityModel = 3;
        public const int UnsupportedNoAuthPriv = 4;
        public const int UnsupportedPrivacyProtocol = 5;
        public const int InvalidAuthoritativeEngineId = 6;
        public const int InvalidEngineBoots = 7;
        public const int InvalidSecurityName = 8;
        public const int AuthenticationFailed = 9;
        public const int InvalidAuthenticationParameterLength = 10;
        public const int InvalidPrivacyParameterLength = 11;

        public int ErrorCode { get; private set; }

        public SnmpException(int errorCode, string message) : base(message) { ErrorCode = errorCode; }
        public SnmpException(int errorCode, string message, Exception inner) : base(message, inner) { ErrorCode = errorCode; }
    }

    public static class SnmpConstants
    {
        /// <summary>Name of an SMI value type tag, null for an unknown tag.</summary>
        public static string GetTypeName(byte type)
        {
            switch (type)
            {
                case 0x02: return "Integer32";
                case 0x04: return "OctetString";
                case 0x05: return "Null";
                case 0x06: return "ObjectId";
                case 0x30: return "Sequence";
                case 0x40: return "IPAddress";
                case 0x41: return "Counter32";
                case 0x42: return "Gauge32";
                case 0x43: return "TimeTicks";
                case 0x44: return "Opaque";
                case 0x46: return "Counter64";
                case 0x80: return "NoSuchObject";
                case 0x81: return "NoSuchInstance";
                case 0x82: return "EndOfMibView";
                default: return null;
            }
        }
    }

    public static class SnmpError
    {
        static readonly string[] texts = {
            "No error", "Request too big", "Object not found (noSuchName)", "Bad value", "Read only",
            "General error", "No access", "Wrong type", "Wrong length", "Wrong encoding", "Wrong value",
            "No creation", "Inconsistent value", "Resource unavailable", "Commit failed", "Undo failed",
            "Authorization error", "Not writable", "Inconsistent name" };

        /// <summary>Text of a PDU error-status (RFC 3416).</summary>
        public static string ErrorMessage(int errorCode)
        {
            return errorCode >= 0 && errorCode < texts.Length ? texts[errorCode] : "Unknown error (" + errorCode + ")";
        }
    }

    /// <summary>Base of all SNMP values. Type is the BER tag of the value.</summary>
    public abstract class AsnType
    {
        public byte Type { get; protected set; }
        internal abstract byte[] Encode();
    }

    public class OctetString : AsnType
    {
        internal byte[] Data;

        public OctetString(string value) : this(Encoding.UTF8.GetBytes(value ?? "")) { }
        internal OctetString(byte[] data) { Type = 0x04; Data = data ?? new byte[0]; }

        /// <summary>True when the data holds bytes that are not printable ASCII; ToString then gives hex text.</summary>
        public bool IsHex
        {
            get
            {
                foreach (byte b in Data)
                    if ((b < 0x20 && b != 0x09 && b != 0x0A && b != 0x0D) || b > 0x7E) return true;
                return false;
            }
        }

        /// <summary>The text, or for binary data the bytes as hex pairs separated by blanks ("80 00 1F").</summary>
        public override string ToString()
        {
            if (!IsHex) return Encoding.ASCII.GetString(Data);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Data) { if (sb.Length > 0) sb.Append(' '); sb.Append(b.ToString("X2")); }
            return sb.ToString();
        }

        internal override byte[] Encode() { return Ber.Tlv(Type, Data); }
    }

    public class IpAddress : AsnType
    {
        byte[] addr;

        public IpAddress(IPAddress address) { Type = 0x40; addr = address.GetAddressBytes(); }
        public IpAddress(string address) : this(IPAddress.Parse(address)) { }
        internal IpAddress(byte[] data) { Type = 0x40; addr = data; }

        public static explicit operator IPAddress(IpAddress a) { return new IPAddress(a.addr); }

        public override string ToString() { return addr.Length == 4 || addr.Length == 16 ? new IPAddress(addr).ToString() : ""; }

        internal override byte[] Encode() { return Ber.Tlv(Type, addr); }
    }

    public class Oid : AsnType
    {
        internal uint[] Arcs;

        /// <summary>Dotted text, a leading dot is allowed; empty text gives an empty OID.</summary>
        public Oid(string oid)
        {
            Type = 0x06;
            oid = (oid ?? "").Trim().Trim('.');
            if (oid.Length == 0) { Arcs = new uint[0]; return; }
            string[] parts = oid.Split('.');
            Arcs = new uint[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!uint.TryParse(parts[i], out Arcs[i]))
                    throw new ArgumentException("Invalid object identifier: " + oid);
            }
        }

        public Oid(int[] oid)
        {
            Type = 0x06;
            Arcs = new uint[oid.Length];
            for (int i = 0; i < oid.Length; i++) Arcs[i] = (uint)oid[i];
        }

        internal Oid(uint[] arcs) { Type = 0x06; Arcs = arcs; }

        public override string ToString() { return string.Join(".", Array.ConvertAll(Arcs, a => a.ToString())); }

        internal override byte[] Encode()
        {
            MemoryStream ms = new MemoryStream();
            // an empty OID is sent as 0.0
            EncodeArc(ms, Arcs.Length > 0 ? Arcs[0] * 40UL + (Arcs.Length > 1 ? Arcs[1] : 0) : 0);
            for (int i = 2; i < Arcs.Length; i++) EncodeArc(ms, Arcs[i]);
            return Ber.Tlv(Type, ms.ToArray());
        }

        static void EncodeArc(MemoryStream ms, ulong v)
        {
            byte[] tmp = new byte[10];
            int n = 0;
            do { tmp[n++] = (byte)(v & 0x7F); v >>= 7; } while (v != 0);
            for (int i = n - 1; i >= 0; i--) ms.WriteByte((byte)(tmp[i] | (i > 0 ? 0x80 : 0)));
        }

        internal static Oid Decode(byte[] b, int pos, int len)
        {
            List<uint> arcs = new List<uint>();
            ulong v = 0;
            bool first = true;
            for (int i = pos; i < pos + len; i++)
            {
                v = (v << 7) | (uint)(b[i] & 0x7F);
                if ((b[i] & 0x80) != 0) continue;
                if (first)
                {
                    uint x = v < 40 ? 0u : v < 80 ? 1u : 2u;
                    arcs.Add(x); arcs.Add((uint)(v - x * 40));
                    first = false;
                }
                else arcs.Add((uint)v);
                v = 0;
            }
            return new Oid(arcs.ToArray());
        }
    }

    public class TimeTicks : AsnType
    {
        uint ticks;
        internal TimeTicks(uint value) { Type = 0x43; ticks = value; }
        /// <summary>The hundredths of a second as a number, so numeric rules can use it.</summary>
        public override string ToString() { return ticks.ToString(); }
        internal override byte[] Encode() { return Ber.Tlv(Type, Ber.UIntContent(ticks)); }
    }

    /// <summary>Integer32, Counter32, Gauge32, Counter64, Null, Opaque and the v2 exception values.</summary>
    internal class AsnValue : AsnType
    {
        byte[] raw;
        string text;
        internal AsnValue(byte type, byte[] raw, string text) { Type = type; this.raw = raw; this.text = text; }
        public override string ToString() { return text; }
        internal override byte[] Encode() { return Ber.Tlv(Type, raw); }
    }

    public class Vb
    {
        public Oid Oid { get; set; }
        public AsnType Value { get; set; }
        internal Vb(Oid oid, AsnType value) { Oid = oid; Value = value; }
    }

    public class VbCollection : IEnumerable<Vb>
    {
        List<Vb> list = new List<Vb>();

        /// <summary>Adds the OID with a Null value, as used in requests.</summary>
        public void Add(string oid) { Add(new Oid(oid)); }
        public void Add(Oid oid) { list.Add(new Vb(oid, Ber.Null())); }
        internal void Add(Vb vb) { list.Add(vb); }
        public void Clear() { list.Clear(); }
        public int Count { get { return list.Count; } }
        public Vb this[int index] { get { return list[index]; } }
        public IEnumerator<Vb> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>BER (X.690) encoding helpers.</summary>
    internal static class Ber
    {
        internal static byte[] Len(int n)
        {
            if (n < 0x80) return new[] { (byte)n };
            if (n < 0x100) return new[] { (byte)0x81, (byte)n };
            if (n < 0x10000) return new[] { (byte)0x82, (byte)(n >> 8), (byte)n };
            return new[] { (byte)0x83, (byte)(n >> 16), (byte)(n >> 8), (byte)n };
        }

        internal static int HeaderLen(int contentLen) { return 1 + Len(contentLen).Length; }

        internal static byte[] Tlv(byte tag, byte[] content)
        {
            byte[] l = Len(content.Length);
            byte[] r = new byte[1 + l.Length + content.Length];
            r[0] = tag;
            Buffer.BlockCopy(l, 0, r, 1, l.Length);
            Buffer.BlockCopy(content, 0, r, 1 + l.Length, content.Length);
            return r;
        }

        internal static byte[] Cat(params byte[][] parts)
        {
            MemoryStream ms = new MemoryStream();
            foreach (byte[] p in parts) ms.Write(p, 0, p.Length);
            return ms.ToArray();
        }

        internal static byte[] Seq(params byte[][] parts) { return Tlv(0x30, Cat(parts)); }

        internal static byte[] Int(long v)
        {
            List<byte> b = new List<byte>();
            do { b.Insert(0, (byte)v); v >>= 8; }
            while (!((v == 0 && (b[0] & 0x80) == 0) || (v == -1 && (b[0] & 0x80) != 0)));
            return Tlv(0x02, b.ToArray());
        }

        internal static byte[] UIntContent(ulong v)
        {
            List<byte> b = new List<byte>();
            do { b.Insert(0, (byte)v); v >>= 8; } while (v != 0);
            if ((b[0] & 0x80) != 0) b.Insert(0, 0);
            return b.ToArray();
        }

        internal static byte[] Octets(byte[] data) { return Tlv(0x04, data); }

        internal static AsnType Null() { return new AsnValue(0x05, new byte[0], "Null"); }
    }

    /// <summary>Reads BER elements from a part of a buffer; malformed data throws InvalidDataException.</summary>
    internal class BerReader
    {
        internal readonly byte[] Buf;
        internal int Pos;
        readonly int end;

        internal BerReader(byte[] buf, int pos, int end) { Buf = buf; Pos = pos; this.end = end; }

        internal bool More { get { return Pos < end; } }

        /// <summary>Reads a tag and length; Pos is then at the content.</summary>
        internal int Header(out byte tag)
        {
            if (Pos + 2 > end) throw new InvalidDataException("BER: truncated");
            tag = Buf[Pos++];
            int len = Buf[Pos++];
            if (len > 0x80)
            {
                int n = len & 0x7F;
                if (n > 3 || Pos + n > end) throw new InvalidDataException("BER: bad length");
                len = 0;
                for (int i = 0; i < n; i++) len = (len << 8) | Buf[Pos++];
            }
            else if (len == 0x80) throw new InvalidDataException("BER: indefinite length");
            if (Pos + len > end) throw new InvalidDataException("BER: truncated");
            return len;
        }

        /// <summary>Reads a constructed element with the expected tag and returns a reader over its content.</summary>
        internal BerReader Sub(byte expected)
        {
            byte tag;
            int len = Header(out tag);
            if (tag != expected) throw new InvalidDataException("BER: unexpected tag " + tag.ToString("X2"));
            BerReader r = new BerReader(Buf, Pos, Pos + len);
            Pos += len;
            return r;
        }

        internal long Int()
        {
            byte tag;
            int len = Header(out tag);
            if (tag != 0x02 || len < 1 || len > 8) throw new InvalidDataException("BER: integer expected");
            long v = (sbyte)Buf[Pos];
            for (int i = 1; i < len; i++) v = (v << 8) | Buf[Pos + i];
            Pos += len;
            return v;
        }

        internal byte[] Octets() { int off; return Octets(out off); }

        internal byte[] Octets(out int contentOffset)
        {
            byte tag;
            int len = Header(out tag);
            if (tag != 0x04) throw new InvalidDataException("BER: octet string expected");
            contentOffset = Pos;
            byte[] r = new byte[len];
            Buffer.BlockCopy(Buf, Pos, r, 0, len);
            Pos += len;
            return r;
        }

        internal Oid Oid()
        {
            byte tag;
            int len = Header(out tag);
            if (tag != 0x06) throw new InvalidDataException("BER: object identifier expected");
            Oid o = SnmpSharpNet.Oid.Decode(Buf, Pos, len);
            Pos += len;
            return o;
        }

        /// <summary>Reads any SNMP value.</summary>
        internal AsnType Value()
        {
            byte tag;
            int len = Header(out tag);
            byte[] c = new byte[len];
            Buffer.BlockCopy(Buf, Pos, c, 0, len);
            int start = Pos;
            Pos += len;
            switch (tag)
            {
                case 0x02:
                    {
                        long v = len == 0 ? 0 : (sbyte)c[0];
                        for (int i = 1; i < len; i++) v = (v << 8) | c[i];
                        return new AsnValue(tag, c, v.ToString());
                    }
                case 0x04: return new OctetString(c);
                case 0x05: return new AsnValue(tag, c, "Null");
                case 0x06: return SnmpSharpNet.Oid.Decode(Buf, start, len);
                case 0x40: return new IpAddress(c);
                case 0x43: return new TimeTicks((uint)Unsigned(c));
                case 0x41:
                case 0x42:
                case 0x46:
                case 0x47: return new AsnValue(tag, c, Unsigned(c).ToString());
                case 0x80: return new AsnValue(tag, c, "SNMP No-Such-Object");
                case 0x81: return new AsnValue(tag, c, "SNMP No-Such-Instance");
                case 0x82: return new AsnValue(tag, c, "SNMP End-of-MIB-View");
                default: return new AsnValue(tag, c, Hex(c));
            }
        }

        static ulong Unsigned(byte[] c)
        {
            ulong v = 0;
            foreach (byte b in c) v = (v << 8) | b;
            return v;
        }

        static string Hex(byte[] c) { return BitConverter.ToString(c).Replace('-', ' '); }
    }
}
