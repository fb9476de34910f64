// Stand-in for System.Management (WMI): connection options, paths and scopes, written from the
// program's callers (knoten, the clWMICheck* classes, cl_WMISelect, Form4, FormProtocol, NetScan).
// A scope's host is a data file (Hosts.cs); connecting to a host without one fails as an
// unreachable Windows host does.
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace System.Management
{
    public enum ImpersonationLevel { Default = 0, Anonymous = 1, Identify = 2, Impersonate = 3, Delegate = 4 }

    public enum CimType
    {
        None = 0, SInt16 = 2, SInt32 = 3, Real32 = 4, Real64 = 5, String = 8, Boolean = 11, Object = 13,
        SInt8 = 16, UInt8 = 17, UInt16 = 18, UInt32 = 19, SInt64 = 20, UInt64 = 21,
        DateTime = 101, Reference = 102, Char16 = 103
    }

    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { set { } }
        public SecureString SecurePassword { set { } }
        public string Authority { get; set; }
        public ImpersonationLevel Impersonation { get; set; } = ImpersonationLevel.Impersonate;
        public bool EnablePrivileges { get; set; }
        public TimeSpan Timeout { get; set; } = TimeSpan.MaxValue;
    }

    public class ObjectGetOptions
    {
        public ObjectGetOptions() { }
        public ObjectGetOptions(object context, TimeSpan timeout, bool useAmendedQualifiers) { Timeout = timeout; UseAmendedQualifiers = useAmendedQualifiers; }
        public TimeSpan Timeout { get; set; } = TimeSpan.MaxValue;
        public bool UseAmendedQualifiers { get; set; }
    }

    public class InvokeMethodOptions
    {
        public TimeSpan Timeout { get; set; } = TimeSpan.MaxValue;
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    /// <summary>A WMI path: \\server\namespace[:class[=@]]; without a server the local machine.</summary>
    public class ManagementPath
    {
        public ManagementPath() { Path = ""; }
        public ManagementPath(string path) { Path = path; }

        public string Path { get; set; }

        /// <summary>The host the path names ("." for the local machine).</summary>
        public string Server
        {
            get
            {
                string p = Path ?? "";
                if (!p.StartsWith(@"\\") && !p.StartsWith("//")) return ".";
                int end = p.IndexOfAny(new[] { '\\', '/' }, 2);
                return end < 0 ? p.Substring(2) : p.Substring(2, end - 2);
            }
        }

        /// <summary>The namespace part without the server; empty when the path names only a class.</summary>
        public string NamespacePath
        {
            get
            {
                string p = rest();
                int colon = p.IndexOf(':');
                if (colon >= 0) return p.Substring(0, colon);
                return p.StartsWith(@"\") || p.StartsWith("/") || p.StartsWith("root", StringComparison.OrdinalIgnoreCase) ? p : "";
            }
        }

        /// <summary>The class part (without a key); empty when the path names only a namespace.</summary>
        public string ClassName
        {
            get
            {
                string p = rest();
                int colon = p.IndexOf(':');
                string c = colon >= 0 ? p.Substring(colon + 1) : NamespacePath == "" ? p : "";
                int key = c.IndexOfAny(new[] { '=', '.' });
                return key < 0 ? c : c.Substring(0, key);
            }
        }

        private string rest()
        {
            string p = Path ?? "";
            if (!p.StartsWith(@"\\") && !p.StartsWith("//")) return p;
            int end = p.IndexOfAny(new[] { '\\', '/' }, 2);
            return end < 0 ? "" : p.Substring(end);
        }

        public override string ToString() { return Path; }
    }

    public class ManagementScope
    {
        private ConnectionOptions options;
        private string connectedTo;

        public ManagementScope() : this(new ManagementPath(@"root\cimv2"), null) { }
        public ManagementScope(string path) : this(new ManagementPath(path), null) { }
        public ManagementScope(string path, ConnectionOptions options) : this(new ManagementPath(path), options) { }
        public ManagementScope(ManagementPath path, ConnectionOptions options)
        {
            Path = path ?? new ManagementPath(@"root\cimv2");
            this.options = options;
        }

        public ManagementPath Path { get; set; }

        public ConnectionOptions Options
        {
            get { return options ?? (options = new ConnectionOptions()); }
            set { options = value; connectedTo = null; }
        }

        /// <summary>True after Connect, as long as the scope still names the host and namespace it connected to.</summary>
        public bool IsConnected { get { return connectedTo != null && connectedTo == target(); } }

        /// <summary>Reads the host's data file; a host without one fails as an unreachable host (RPC server unavailable).</summary>
        public void Connect()
        {
            connectedTo = null;
            Host.Open(Path.Server).CheckNamespace(Namespace);
            connectedTo = target();
        }

        internal string Namespace
        {
            get
            {
                string ns = Path.NamespacePath.Trim('\\', '/').Replace('/', '\\');
                return ns == "" ? @"root\cimv2" : ns;
            }
        }

        internal Host Host
        {
            get
            {
                if (!IsConnected) Connect();
                return Host.Open(Path.Server);
            }
        }

        private string target() { return Path.Server.ToLowerInvariant() + "|" + Namespace.ToLowerInvariant(); }
    }
}
