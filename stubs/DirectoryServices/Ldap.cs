// Replacement of System.DirectoryServices (ADSI's LDAP and WinNT providers), written for this project from
// its callers in src/: this file holds the LDAP side, over Mono's Novell.Directory.Ldap. It parses ADSI paths,
// finds the domain controller of a serverless path (LOGONSERVER, else the DNS name of USERDNSDOMAIN), keeps one
// connection per server and account, searches with paging, sorting and the SD_FLAGS control, and types the
// values by the attribute syntax read from the server's schema, as ADSI does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Novell.Directory.Ldap;
using Novell.Directory.Ldap.Controls;

namespace System.DirectoryServices
{
    /// <summary>An ADSI path: LDAP://[host[:port]/]dn, with RootDSE, &lt;GUID=…&gt; and &lt;SID=…&gt; as dn.</summary>
    internal sealed class AdsPath
    {
        public string Host;     // null: serverless
        public int Port = 389;
        public string Dn = "";  // "" with RootDSE
        public bool RootDse;

        public static AdsPath Parse(string path)
        {
            AdsPath p = new AdsPath();
            string rest = path ?? "";
            if (rest.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase)) rest = rest.Substring(7);
            else if (rest.Length > 0) throw new COMException("Unbekanntes Verzeichnisprotokoll: " + path, unchecked((int)0x80005000));
            // a host part ends at the first '/' that stands before any '=' or '<' of the DN
            int slash = rest.IndexOf('/');
            if (slash >= 0 && rest.IndexOfAny(new[] { '=', '<' }) is int first && (first < 0 || slash < first))
            {
                string host = rest.Substring(0, slash);
                rest = rest.Substring(slash + 1);
                int colon = host.LastIndexOf(':');
                if (colon > 0) { p.Port = int.Parse(host.Substring(colon + 1), CultureInfo.InvariantCulture); host = host.Substring(0, colon); }
                p.Host = host;
            }
            else if (rest.Length > 0 && rest.IndexOfAny(new[] { '=', '<' }) < 0 && !rest.Equals("RootDSE", StringComparison.OrdinalIgnoreCase))
            {
                // LDAP://host alone (e.g. LDAP://nodewatch.test): the server, bound at its domain
                p.Host = rest;
                rest = "";
                p.Dn = null;
            }
            if (rest.Equals("RootDSE", StringComparison.OrdinalIgnoreCase)) { p.RootDse = true; rest = ""; }
            if (p.Dn != null) p.Dn = rest;
            return p;
        }

        /// <summary>
        /// The server of this path: the named one, or a domain controller of the user's domain (also for the
        /// domain's NetBIOS name, USERDOMAIN, which Windows resolves to a domain controller as well).
        /// </summary>
        public string Server { get { return Host == null || Host.Equals(Environment.GetEnvironmentVariable("USERDOMAIN"), StringComparison.OrdinalIgnoreCase) ? Ldap.DomainController() : Host; } }

        public string Format(string dn)
        {
            return "LDAP://" + (Host == null ? "" : Host + (Port != 389 ? ":" + Port : "") + "/") + dn;
        }
    }

    internal static class Ldap
    {
        public const string SdFlagsOid = "1.2.840.113556.1.4.801";

        /// <summary>
        /// The domain controller a serverless path goes to, as Windows finds it for the logged-on user: the
        /// logon server (LOGONSERVER, "\\DC1"), else the DNS name of the user's domain (USERDNSDOMAIN), whose
        /// address records are those of its domain controllers.
        /// </summary>
        public static string DomainController()
        {
            string logon = (Environment.GetEnvironmentVariable("LOGONSERVER") ?? "").TrimStart('\\');
            string dns = Environment.GetEnvironmentVariable("USERDNSDOMAIN") ?? "";
            if (logon != "" && !logon.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return dns != "" && logon.IndexOf('.') < 0 ? logon + "." + dns : logon;
            if (dns != "") return dns;
            throw new COMException("Der Server ist nicht funktionsfähig. (Keine Domäne: USERDNSDOMAIN ist nicht gesetzt)", unchecked((int)0x8007203A));
        }

        private static readonly Dictionary<string, LdapConnection> connections = new Dictionary<string, LdapConnection>();

        /// <summary>A bound connection to the server, shared by all entries with the same account.</summary>
        public static LdapConnection Connect(string host, int port, string user, string password)
        {
            string key = host.ToLowerInvariant() + ":" + port + "|" + user + "|" + password;
            lock (connections)
            {
                if (connections.TryGetValue(key, out LdapConnection c) && c.Connected) return c;
                c = new LdapConnection();
                try
                {
                    c.Connect(host, port);
                    // a bare account name is one of the user's domain, as ADSI's secure bind takes it
                    if (!string.IsNullOrEmpty(user) && user.IndexOfAny(new[] { '\\', '@', '=' }) < 0 && !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("USERDOMAIN")))
                        user = Environment.GetEnvironmentVariable("USERDOMAIN") + "\\" + user;
                    // no credentials: on Windows the logged-on user's; here there is no domain logon, so anonymous
                    if (!string.IsNullOrEmpty(user)) c.Bind(3, user, password ?? "");
                }
                catch (LdapException ex) { throw Error(ex); }
                connections[key] = c;
                return c;
            }
        }

        public static COMException Error(LdapException ex)
        {
            int hr;
            switch (ex.ResultCode)
            {
                case 32: hr = unchecked((int)0x80072030); break;   // no such object
                case 49: hr = unchecked((int)0x8007052E); break;   // logon failure
                case 50: hr = unchecked((int)0x80070005); break;   // access denied
                case 91: case 81: hr = unchecked((int)0x8007203A); break; // server not operational
                default: hr = unchecked((int)0x80072000 + ex.ResultCode); break;
            }
            return new COMException(ex.LdapErrorMessage != null && ex.LdapErrorMessage != "" ? ex.Message + ": " + ex.LdapErrorMessage : ex.Message, hr);
        }

        /// <summary>
        /// Runs a search to its end (pages of pageSize when > 0, sorted by sortKey when given), asking for the
        /// owner, group and DACL of security descriptors as ADSI does. Continuation references are skipped.
        /// </summary>
        public static List<LdapEntry> Search(LdapConnection c, string dn, int scope, string filter, string[] attrs, int pageSize = 0, string sortKey = null)
        {
            List<LdapEntry> found = new List<LdapEntry>();
            sbyte[] cookie = new sbyte[0];
            do
            {
                List<LdapControl> controls = new List<LdapControl> { new LdapControl(SdFlagsOid, false, Ber(new byte[] { 0x30, 0x03, 0x02, 0x01, 0x07 })) };
                if (sortKey != null) controls.Add(new LdapSortControl(new LdapSortKey(sortKey), false));
                if (pageSize > 0) controls.Add(new LdapControl("1.2.840.113556.1.4.319", false, PagedRequest(pageSize, cookie)));
                LdapSearchConstraints cons = new LdapSearchConstraints { BatchSize = 0, ReferralFollowing = false, MaxResults = 0 };
                cons.setControls(controls.ToArray());
                LdapSearchResults results;
                lock (c)
                {
                    try
                    {
                        results = c.Search(dn, scope, filter, attrs, false, cons);
                        while (results.hasMore())
                        {
                            try { found.Add(results.next()); }
                            catch (LdapReferralException) { }
                        }
                    }
                    catch (LdapException ex) { throw Error(ex); }
                }
                cookie = null;
                if (pageSize > 0 && results.ResponseControls != null)
                    foreach (LdapControl rc in results.ResponseControls)
                        if (rc.ID == "1.2.840.113556.1.4.319") cookie = PagedCookie(rc.getValue());
            } while (cookie != null && cookie.Length > 0);
            return found;
        }

        public static void Modify(LdapConnection c, string dn, LdapModification[] mods, bool securityDescriptor)
        {
            LdapConstraints cons = new LdapConstraints();
            // a descriptor is written as its DACL alone (SD_FLAGS 4), as ADSI does by default
            if (securityDescriptor) cons.setControls(new LdapControl(SdFlagsOid, false, Ber(new byte[] { 0x30, 0x03, 0x02, 0x01, 0x04 })));
            lock (c)
            {
                try { c.Modify(dn, mods, cons); }
                catch (LdapException ex) { throw Error(ex); }
            }
        }

        // paged results control (RFC 2696): SEQUENCE { INTEGER size, OCTET STRING cookie }
        private static sbyte[] PagedRequest(int size, sbyte[] cookie)
        {
            List<byte> body = new List<byte> { 0x02, 0x04, (byte)(size >> 24), (byte)(size >> 16), (byte)(size >> 8), (byte)size };
            body.Add(0x04);
            body.AddRange(Length(cookie.Length));
            foreach (sbyte b in cookie) body.Add((byte)b);
            List<byte> seq = new List<byte> { 0x30 };
            seq.AddRange(Length(body.Count));
            seq.AddRange(body);
            return Ber(seq.ToArray());
        }

        private static sbyte[] PagedCookie(sbyte[] value)
        {
            byte[] v = Bytes(value);
            int i = 1;
            ReadLength(v, ref i);                 // SEQUENCE
            i++; int n = ReadLength(v, ref i); i += n;   // INTEGER
            i++; n = ReadLength(v, ref i);        // OCTET STRING
            sbyte[] cookie = new sbyte[n];
            Buffer.BlockCopy(v, i, cookie, 0, n);
            return cookie;
        }

        private static IEnumerable<byte> Length(int n)
        {
            if (n < 0x80) return new[] { (byte)n };
            return new byte[] { 0x84, (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n };
        }

        private static int ReadLength(byte[] v, ref int i)
        {
            int n = v[i++];
            if (n < 0x80) return n;
            int count = n & 0x7F; n = 0;
            while (count-- > 0) n = (n << 8) | v[i++];
            return n;
        }

        // copies, not casts: Mono checks the element type of an array cast between byte[] and sbyte[] in Array.Copy
        public static sbyte[] Ber(byte[] b) { sbyte[] s = new sbyte[b.Length]; Buffer.BlockCopy(b, 0, s, 0, b.Length); return s; }

        public static byte[] Bytes(sbyte[] s) { byte[] b = new byte[s.Length]; Buffer.BlockCopy(s, 0, b, 0, s.Length); return b; }

        // ---- attribute syntaxes from the schema, one table per server ----
        private static readonly Dictionary<string, Dictionary<string, string>> schemas = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>lDAPDisplayName (lower case) → attributeSyntax (e.g. 2.5.5.16), read once per server.</summary>
        public static Dictionary<string, string> Syntaxes(LdapConnection c, string host)
        {
            lock (schemas)
            {
                if (schemas.TryGetValue(host.ToLowerInvariant(), out Dictionary<string, string> s)) return s;
                s = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                LdapEntry root = Search(c, "", LdapConnection.SCOPE_BASE, "(objectClass=*)", new[] { "schemaNamingContext" })[0];
                string schema = root.getAttribute("schemaNamingContext").StringValue;
                foreach (LdapEntry a in Search(c, schema, LdapConnection.SCOPE_ONE, "(objectClass=attributeSchema)", new[] { "lDAPDisplayName", "attributeSyntax" }, 1000))
                    s[a.getAttribute("lDAPDisplayName").StringValue] = a.getAttribute("attributeSyntax").StringValue;
                schemas[host.ToLowerInvariant()] = s;
                return s;
            }
        }

        /// <summary>
        /// The values of an attribute typed as ADSI types them: byte[] for octet strings and SIDs, int for
        /// integers, bool, DateTime (UTC) for times, IADsLargeInteger (DirectoryEntry) or long (SearchResult)
        /// for 64-bit integers, IADsSecurityDescriptor for security descriptors, else string.
        /// </summary>
        public static List<object> Values(LdapAttribute a, string syntax, bool searchResult)
        {
            List<object> values = new List<object>();
            foreach (sbyte[] raw in a.ByteValueArray)
            {
                byte[] b = Bytes(raw);
                string text = Encoding.UTF8.GetString(b);
                switch (syntax)
                {
                    case "2.5.5.10": case "2.5.5.17": values.Add(b); break;
                    case "2.5.5.8": values.Add(text == "TRUE"); break;
                    case "2.5.5.9": values.Add(int.Parse(text, CultureInfo.InvariantCulture)); break;
                    case "2.5.5.16":
                        long l = long.Parse(text, CultureInfo.InvariantCulture);
                        if (searchResult) values.Add(l);
                        else values.Add(new ActiveDs.LargeInteger { HighPart = (int)(l >> 32), LowPart = unchecked((int)l) });
                        break;
                    case "2.5.5.11":
                        DateTime t = ParseTime(text);
                        values.Add(searchResult ? DateTime.SpecifyKind(t, DateTimeKind.Utc).ToLocalTime() : t);
                        break;
                    case "2.5.5.15": values.Add(new SecurityDescriptor(b)); break;
                    default: values.Add(text); break;
                }
            }
            return values;
        }

        private static DateTime ParseTime(string s)
        {
            // generalized time 20261213231058.0Z, or UTC time 261213231058Z
            string digits = s.TrimEnd('Z');
            int dot = digits.IndexOf('.');
            if (dot >= 0) digits = digits.Substring(0, dot);
            string format = digits.Length == 12 ? "yyMMddHHmmss" : "yyyyMMddHHmmss";
            return DateTime.ParseExact(digits, format, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        /// <summary>A value given to PropertyValueCollection as it is written over LDAP.</summary>
        public static sbyte[] Encode(object value)
        {
            byte[] b;
            switch (value)
            {
                case byte[] bytes: b = bytes; break;
                case bool flag: b = Encoding.UTF8.GetBytes(flag ? "TRUE" : "FALSE"); break;
                case DateTime t: b = Encoding.UTF8.GetBytes(t.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ".0Z"); break;
                case ActiveDs.IADsLargeInteger li: b = Encoding.UTF8.GetBytes((((long)li.HighPart << 32) + (uint)li.LowPart).ToString(CultureInfo.InvariantCulture)); break;
                case ActiveDs.IADsSecurityDescriptor sd: b = SecurityDescriptor.Encode(sd); break;
                case IFormattable f: b = Encoding.UTF8.GetBytes(f.ToString(null, CultureInfo.InvariantCulture)); break;
                default: b = Encoding.UTF8.GetBytes(value.ToString()); break;
            }
            return Ber(b);
        }
    }
}
