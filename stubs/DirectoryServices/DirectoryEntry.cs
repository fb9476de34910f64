// Replacement of System.DirectoryServices (ADSI), written for this project from its callers in src/:
// DirectoryEntry with its property cache, Children, Parent, Invoke and InvokeGet, over LDAP (Ldap.cs),
// and the part of the WinNT provider that the program reads (a domain's password policy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Novell.Directory.Ldap;

namespace System.DirectoryServices
{
    [Flags]
    public enum AuthenticationTypes { None = 0, Secure = 1, Encryption = 2, SecureSocketsLayer = 2, ReadonlyServer = 4, Anonymous = 16, FastBind = 32, Signing = 64, Sealing = 128, Delegation = 256, ServerBind = 512 }

    public class DirectoryEntry : IDisposable
    {
        private string path = "";
        private AdsPath ads;
        private PropertyCollection properties;
        private string dn;               // the entry's distinguished name once bound
        private string winNtUser;        // WinNT://domain/user: the user's sAMAccountName

        public DirectoryEntry() { }
        public DirectoryEntry(string path) { Path = path; }
        public DirectoryEntry(string path, string username, string password) : this(path) { Username = username; Password = password; }
        public DirectoryEntry(string path, string username, string password, AuthenticationTypes authenticationType) : this(path, username, password) { AuthenticationType = authenticationType; }

        /// <summary>An ADSI object handed out by Invoke("members"): here a DirectoryEntry.</summary>
        public DirectoryEntry(object adsObject)
        {
            DirectoryEntry other = (DirectoryEntry)adsObject;
            Path = other.Path; Username = other.Username; Password = other.Password; AuthenticationType = other.AuthenticationType;
        }

        public string Path
        {
            get { return path; }
            set { path = value ?? ""; ads = null; properties = null; dn = null; }
        }

        public string Username { get; set; }
        public string Password { get; set; }
        public AuthenticationTypes AuthenticationType { get; set; } = AuthenticationTypes.Secure;

        internal bool IsWinNT { get { return path.StartsWith("WinNT://", StringComparison.OrdinalIgnoreCase); } }

        internal AdsPath Ads { get { return ads ?? (ads = AdsPath.Parse(path)); } }

        internal LdapConnection Connection
        {
            get { AdsPath p = Ads; return Ldap.Connect(p.Server, p.Port, Username, Password); }
        }

        /// <summary>The distinguished name, read from the server (the path may name the object by GUID or SID).</summary>
        internal string DistinguishedName
        {
            get
            {
                if (dn == null)
                {
                    if (Ads.RootDse) return dn = "";
                    if (Ads.Dn == null)
                        dn = Ldap.Search(Connection, "", LdapConnection.SCOPE_BASE, "(objectClass=*)", new[] { "defaultNamingContext" })[0].getAttribute("defaultNamingContext").StringValue;
                    else
                    {
                        List<LdapEntry> found = Ldap.Search(Connection, Ads.Dn, LdapConnection.SCOPE_BASE, "(objectClass=*)", new[] { "1.1" });
                        if (found.Count == 0) throw new COMException("Auf dem Server ist kein solches Objekt vorhanden.", unchecked((int)0x80072030));
                        dn = found[0].DN;
                    }
                }
                return dn;
            }
        }

        public PropertyCollection Properties
        {
            get
            {
                if (properties == null) { properties = new PropertyCollection(this); RefreshCache(); }
                return properties;
            }
        }

        /// <summary>Loads the object's attributes (all of them, as ADSI's GetInfo) into the property cache.</summary>
        public void RefreshCache()
        {
            if (properties == null) properties = new PropertyCollection(this);
            properties.Clear();
            if (IsWinNT) { LoadWinNT(); return; }
            LdapEntry e = Read(new[] { "*", "nTSecurityDescriptor" });
            properties.Load(e, Ads.RootDse);
        }

        public void RefreshCache(string[] propertyNames)
        {
            if (properties == null) RefreshCache();
            else if (!IsWinNT) properties.Load(Read(propertyNames), Ads.RootDse);
        }

        internal LdapEntry Read(string[] attrs)
        {
            string baseDn = Ads.RootDse ? "" : Ads.Dn ?? DistinguishedName;
            List<LdapEntry> found = Ldap.Search(Connection, baseDn, LdapConnection.SCOPE_BASE, "(objectClass=*)", attrs);
            if (found.Count == 0) throw new COMException("Auf dem Server ist kein solches Objekt vorhanden.", unchecked((int)0x80072030));
            if (!Ads.RootDse) dn = found[0].DN;
            return found[0];
        }

        internal Dictionary<string, string> Syntaxes { get { return Ads.RootDse ? null : Ldap.Syntaxes(Connection, Ads.Server); } }

        /// <summary>The relative name, e.g. "CN=alice".</summary>
        public string Name
        {
            get
            {
                if (IsWinNT) return winNtUser ?? path.Substring(path.LastIndexOf('/') + 1);
                if (Ads.RootDse) return "RootDSE";
                return SplitDn(DistinguishedName)[0];
            }
        }

        /// <summary>The object's class: the most specific value of objectClass.</summary>
        public string SchemaClassName
        {
            get
            {
                if (IsWinNT) return "User";
                PropertyValueCollection oc = Properties["objectClass"];
                return oc.Count == 0 ? "top" : (string)oc[oc.Count - 1];
            }
        }

        /// <summary>The objectGUID as 32 hex digits in the byte order of the directory, as in &lt;GUID=…&gt;.</summary>
        public string NativeGuid
        {
            get
            {
                byte[] guid = Ldap.Bytes(Read(new[] { "objectGUID" }).getAttribute("objectGUID").ByteValue);
                return string.Concat(guid.Select(b => b.ToString("x2")));
            }
        }

        public Guid Guid
        {
            get { return new Guid(Ldap.Bytes(Read(new[] { "objectGUID" }).getAttribute("objectGUID").ByteValue)); }
        }

        public DirectoryEntry Parent
        {
            get
            {
                string[] parts = SplitDn(DistinguishedName);
                return new DirectoryEntry(Ads.Format(string.Join(",", parts.Skip(1))), Username, Password, AuthenticationType);
            }
        }

        public DirectoryEntries Children { get { return new DirectoryEntries(this); } }

        internal DirectoryEntry Child(string childDn)
        {
            return new DirectoryEntry(Ads.Format(childDn), Username, Password, AuthenticationType) { dn = childDn };
        }

        /// <summary>Writes the changed properties (replace, or delete when emptied).</summary>
        public void CommitChanges()
        {
            if (properties == null) return;
            List<LdapModification> mods = new List<LdapModification>();
            bool sd = false;
            foreach (PropertyValueCollection p in properties.Changed)
            {
                LdapAttribute a = new LdapAttribute(p.PropertyName);
                foreach (object v in p) a.addValue(Ldap.Encode(v));
                mods.Add(new LdapModification(p.Count == 0 ? LdapModification.DELETE : LdapModification.REPLACE, a));
                sd |= p.PropertyName.Equals("nTSecurityDescriptor", StringComparison.OrdinalIgnoreCase);
            }
            if (mods.Count == 0) return;
            Ldap.Modify(Connection, DistinguishedName, mods.ToArray(), sd);
            properties = null;
        }

        /// <summary>The ADSI methods the program calls: SetPassword and Members.</summary>
        public object Invoke(string methodName, params object[] args)
        {
            switch (methodName.ToLowerInvariant())
            {
                case "setpassword":
                    // AD takes a new password as unicodePwd: the quoted password in UTF-16LE
                    LdapAttribute pw = new LdapAttribute("unicodePwd", Ldap.Ber(Encoding.Unicode.GetBytes("\"" + args[0] + "\"")));
                    Ldap.Modify(Connection, DistinguishedName, new[] { new LdapModification(LdapModification.REPLACE, pw) }, false);
                    return null;
                case "members":
                    List<DirectoryEntry> members = new List<DirectoryEntry>();
                    foreach (object m in Properties["member"]) members.Add(Child((string)m));
                    return members;
                default:
                    throw new NotSupportedException("ADSI-Methode " + methodName);
            }
        }

        /// <summary>The ADSI property the program reads: IsAccountLocked (from msDS-User-Account-Control-Computed).</summary>
        public object InvokeGet(string propertyName)
        {
            if (propertyName.Equals("IsAccountLocked", StringComparison.OrdinalIgnoreCase))
            {
                LdapAttribute a = Read(new[] { "msDS-User-Account-Control-Computed" }).getAttribute("msDS-User-Account-Control-Computed");
                return a != null && (int.Parse(a.StringValue) & 0x10) != 0;
            }
            PropertyValueCollection p = Properties[propertyName];
            return p.Value;
        }

        public void InvokeSet(string propertyName, params object[] args)
        {
            if (propertyName.Equals("IsAccountLocked", StringComparison.OrdinalIgnoreCase))
            {
                if (!(bool)args[0]) Properties["lockoutTime"].Value = 0;
                return;
            }
            Properties[propertyName].Value = args.Length == 1 ? args[0] : args;
        }

        public static bool Exists(string path)
        {
            try { new DirectoryEntry(path).RefreshCache(); return true; }
            catch (COMException ex) when (ex.ErrorCode == unchecked((int)0x80072030)) { return false; }
        }

        public void Close() { }
        public void Dispose() { }

        internal static string[] SplitDn(string dn)
        {
            List<string> parts = new List<string>();
            int start = 0;
            for (int i = 0; i < dn.Length; i++)
            {
                if (dn[i] == '\\') { i++; continue; }
                if (dn[i] == ',') { parts.Add(dn.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(dn.Substring(start));
            return parts.ToArray();
        }

        // WinNT://domain/user: the user's account and the domain's password policy in the WinNT units (seconds).
        private void LoadWinNT()
        {
            string[] parts = path.Substring(8).Split('/');
            string domain = Environment.GetEnvironmentVariable("USERDOMAIN") ?? "";
            if (parts.Length != 2 || !parts[0].Equals(domain, StringComparison.OrdinalIgnoreCase) || domain == "")
                throw new COMException("Der Netzwerkpfad wurde nicht gefunden.", unchecked((int)0x80070035));
            LdapConnection c = Ldap.Connect(Ldap.DomainController(), 389, Username, Password);
            string nc = Ldap.Search(c, "", LdapConnection.SCOPE_BASE, "(objectClass=*)", new[] { "defaultNamingContext" })[0].getAttribute("defaultNamingContext").StringValue;
            string account = parts[1].Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29");
            List<LdapEntry> user = Ldap.Search(c, nc, LdapConnection.SCOPE_SUB, "(sAMAccountName=" + account + ")", new[] { "sAMAccountName" });
            if (user.Count == 0) throw new COMException("Der Benutzername konnte nicht gefunden werden.", unchecked((int)0x800708AD));
            winNtUser = user[0].getAttribute("sAMAccountName").StringValue;
            LdapEntry d = Ldap.Search(c, nc, LdapConnection.SCOPE_BASE, "(objectClass=*)", new[] { "maxPwdAge", "minPwdAge", "lockoutThreshold", "lockoutDuration", "lockOutObservationWindow", "pwdHistoryLength", "minPwdLength" })[0];
            Func<string, long> get = n => d.getAttribute(n) == null ? 0 : long.Parse(d.getAttribute(n).StringValue);
            Func<string, int> seconds = n => get(n) == long.MinValue ? -1 : (int)(-get(n) / 10000000);
            properties.Set("MaxPasswordAge", seconds("maxPwdAge"));
            properties.Set("MinPasswordAge", seconds("minPwdAge"));
            properties.Set("MaxBadPasswordsAllowed", (int)get("lockoutThreshold"));
            properties.Set("AutoUnlockInterval", seconds("lockoutDuration"));
            properties.Set("LockoutObservationInterval", seconds("lockOutObservationWindow"));
            properties.Set("PasswordHistoryLength", (int)get("pwdHistoryLength"));
            properties.Set("MinPasswordLength", (int)get("minPwdLength"));
        }
    }

    public class PropertyCollection : IEnumerable
    {
        private readonly DirectoryEntry entry;
        private readonly Dictionary<string, PropertyValueCollection> values = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> asked = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal PropertyCollection(DirectoryEntry entry) { this.entry = entry; }

        internal void Clear() { values.Clear(); asked.Clear(); }

        internal void Load(LdapEntry e, bool rootDse)
        {
            Dictionary<string, string> syntaxes = entry.Syntaxes;
            foreach (LdapAttribute a in e.getAttributeSet())
            {
                string syntax = null;
                if (syntaxes != null) syntaxes.TryGetValue(a.Name, out syntax);
                values[a.Name] = new PropertyValueCollection(a.Name, Ldap.Values(a, rootDse ? null : syntax, false));
            }
        }

        internal void Set(string name, object value) { values[name] = new PropertyValueCollection(name, new List<object> { value }); }

        internal IEnumerable<PropertyValueCollection> Changed { get { return values.Values.Where(v => v.Changed); } }

        /// <summary>
        /// A property of the object; one not in the cache is asked for by name once (constructed attributes
        /// such as msDS-User-Account-Control-Computed come only so, as with ADSI's GetInfoEx).
        /// </summary>
        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                if (!values.TryGetValue(propertyName, out PropertyValueCollection p))
                {
                    if (!entry.IsWinNT && asked.Add(propertyName)) Load(entry.Read(new[] { propertyName }), entry.Ads.RootDse);
                    if (!values.TryGetValue(propertyName, out p)) values[propertyName] = p = new PropertyValueCollection(propertyName, new List<object>());
                }
                return p;
            }
        }

        public bool Contains(string propertyName) { return values.TryGetValue(propertyName, out PropertyValueCollection p) && p.Count > 0; }

        public int Count { get { return values.Values.Count(v => v.Count > 0); } }

        public ICollection PropertyNames { get { return values.Where(v => v.Value.Count > 0).Select(v => v.Key).ToList(); } }

        public IEnumerator GetEnumerator() { return values.Values.Where(v => v.Count > 0).GetEnumerator(); }
    }

    public class PropertyValueCollection : CollectionBase
    {
        internal bool Changed;

        internal PropertyValueCollection(string name, List<object> values)
        {
            PropertyName = name;
            foreach (object v in values) InnerList.Add(v);
        }

        public string PropertyName { get; }

        /// <summary>null without values, the value when there is one, else all values as object[].</summary>
        public object Value
        {
            get { return Count == 0 ? null : Count == 1 ? InnerList[0] : InnerList.ToArray(); }
            set
            {
                InnerList.Clear();
                if (value is object[] many) InnerList.AddRange(many);
                else if (value != null) InnerList.Add(value);
                Changed = true;
            }
        }

        public object this[int index] { get { return InnerList[index]; } set { InnerList[index] = value; Changed = true; } }

        public int Add(object value) { Changed = true; return InnerList.Add(value); }

        public void Remove(object value) { Changed = true; InnerList.Remove(value); }

        public bool Contains(object value) { return InnerList.Contains(value); }

        protected override void OnClearComplete() { Changed = true; }
    }

    /// <summary>The children of an entry (one-level search), of the classes in SchemaFilter when it has any.</summary>
    public class DirectoryEntries : IEnumerable
    {
        private readonly DirectoryEntry parent;

        internal DirectoryEntries(DirectoryEntry parent) { this.parent = parent; }

        public SchemaNameCollection SchemaFilter { get; } = new SchemaNameCollection();

        public IEnumerator GetEnumerator()
        {
            string filter = SchemaFilter.Count == 0 ? "(objectClass=*)"
                : "(|" + string.Concat(SchemaFilter.Cast<string>().Select(c => "(objectClass=" + c + ")")) + ")";
            return Ldap.Search(parent.Connection, parent.DistinguishedName, LdapConnection.SCOPE_ONE, filter, new[] { "1.1" }, 1000)
                .Select(e => parent.Child(e.DN)).GetEnumerator();
        }
    }

    public class SchemaNameCollection : IEnumerable
    {
        private readonly List<string> names = new List<string>();
        public int Count { get { return names.Count; } }
        public int Add(string value) { names.Add(value); return names.Count - 1; }
        public IEnumerator GetEnumerator() { return names.GetEnumerator(); }
    }
}
namespace System.DirectoryServices.ActiveDirectory
{
    // FormADEExeptionList, FormBasisConfig and Mailactions name this namespace and use none of its types.
    internal static class NamespacePresent { }
}
