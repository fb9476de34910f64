// Stand-in for System.Management (WMI): the Windows hosts. Each host is a plain text file that the
// user writes, <address>.wmi in the folder NODEWATCH_WMI_HOSTS (default ~/.local/share/nodewatch-wmi;
// the local machine is localhost.wmi). The file holds the host's WMI instances:
//     [root\cimv2:Win32_LogicalDisk]     one section per instance (namespace optional: root\cimv2)
//     DeviceID=C:                        a property as text
//     Size:uint64=107374182400           a property with its CIM type; arrays: IPAddress:string[]=a,b
// Lines starting with # are comments. The methods the program invokes change the instances in memory
// for the rest of the run (the file itself is not written); a changed file is read again.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management
{
    internal sealed class Property
    {
        public string Name;
        public CimType Type = CimType.String;
        public bool IsArray;
        public object Value;
    }

    internal sealed class Instance
    {
        public string Namespace, ClassName;
        public readonly List<Property> Properties = new List<Property>();

        public Property Find(string name)
        {
            return Properties.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void Set(string name, object value)
        {
            Property p = Find(name);
            if (p == null) Properties.Add(p = new Property { Name = name });
            p.Value = value;
        }

        public string Text(string name) { return Convert.ToString(Find(name)?.Value, CultureInfo.InvariantCulture) ?? ""; }
    }

    internal sealed class Host
    {
        private static readonly Dictionary<string, Host> hosts = new Dictionary<string, Host>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Instance> instances = new List<Instance>();
        private DateTime written;
        private bool down;

        public static string Folder
        {
            get
            {
                string f = Environment.GetEnvironmentVariable("NODEWATCH_WMI_HOSTS");
                return string.IsNullOrEmpty(f)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "nodewatch-wmi") : f;
            }
        }

        /// <summary>The host's data; a host without a file (or shut down in this run) is unreachable.</summary>
        public static Host Open(string server)
        {
            if (string.IsNullOrEmpty(server) || server == ".") server = "localhost";
            string file = Path.Combine(Folder, server + ".wmi");
            lock (hosts)
            {
                Host h;
                bool exists = server.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && File.Exists(file);
                if (!exists) hosts.Remove(file);
                else if (!hosts.TryGetValue(file, out h) || h.written != File.GetLastWriteTimeUtc(file)) hosts[file] = Read(file);
                if (!exists || hosts[file].down)
                    throw new COMException("Der RPC-Server ist nicht verfügbar. (Ausnahme von HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
                return hosts[file];
            }
        }

        private static Host Read(string file)
        {
            Host h = new Host { written = File.GetLastWriteTimeUtc(file) };
            Instance current = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string head = line.Substring(1, line.Length - 2).Trim();
                    int colon = head.LastIndexOf(':');
                    current = new Instance
                    {
                        Namespace = colon < 0 ? @"root\cimv2" : head.Substring(0, colon).Trim().Trim('\\'),
                        ClassName = head.Substring(colon + 1).Trim()
                    };
                    h.instances.Add(current);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current == null || eq < 1) throw new ManagementException(file + ": Zeile ohne Abschnitt oder ohne '=': " + line);
                string name = line.Substring(0, eq).Trim(), type = "string";
                int c = name.IndexOf(':');
                if (c > 0) { type = name.Substring(c + 1).Trim(); name = name.Substring(0, c).Trim(); }
                current.Properties.Add(Parse(name, type, line.Substring(eq + 1).Trim()));
            }
            return h;
        }

        private static Property Parse(string name, string type, string text)
        {
            Property p = new Property { Name = name, IsArray = type.EndsWith("[]") };
            if (p.IsArray) type = type.Substring(0, type.Length - 2);
            if (!Enum.TryParse(type, true, out p.Type) || !Enum.IsDefined(typeof(CimType), p.Type))
                throw new ManagementException("Unbekannter CIM-Typ: " + type);
            if (!p.IsArray) { p.Value = Convert(p.Type, text); return p; }
            string[] items = text == "" ? new string[0] : text.Split(',').Select(s => s.Trim()).ToArray();
            Array a = Array.CreateInstance(ClrType(p.Type), items.Length);
            for (int i = 0; i < items.Length; i++) a.SetValue(Convert(p.Type, items[i]), i);
            p.Value = a;
            return p;
        }

        internal static Type ClrType(CimType t)
        {
            switch (t)
            {
                case CimType.Boolean: return typeof(bool);
                case CimType.SInt8: return typeof(sbyte);
                case CimType.UInt8: return typeof(byte);
                case CimType.SInt16: return typeof(short);
                case CimType.UInt16: return typeof(ushort);
                case CimType.SInt32: return typeof(int);
                case CimType.UInt32: return typeof(uint);
                case CimType.SInt64: return typeof(long);
                case CimType.UInt64: return typeof(ulong);
                case CimType.Real32: return typeof(float);
                case CimType.Real64: return typeof(double);
                case CimType.Char16: return typeof(char);
                default: return typeof(string);
            }
        }

        private static object Convert(CimType t, string text)
        {
            if (text.Equals("null", StringComparison.OrdinalIgnoreCase) && t != CimType.String) return null;
            if (t == CimType.Boolean) return bool.Parse(text);
            return System.Convert.ChangeType(text, ClrType(t), CultureInfo.InvariantCulture);
        }

        /// <summary>Connecting to a namespace the file does not name fails as WMI's "Invalid namespace".</summary>
        public void CheckNamespace(string ns)
        {
            lock (this)
                if (!ns.Equals("root", StringComparison.OrdinalIgnoreCase) && !ns.Equals(@"root\cimv2", StringComparison.OrdinalIgnoreCase)
                    && !instances.Any(i => i.Namespace.Equals(ns, StringComparison.OrdinalIgnoreCase)))
                    throw new ManagementException("Ungültiger Namespace ");
        }

        /// <summary>The instances of a class in a namespace; __namespace lists the namespaces of the file one level below.</summary>
        public List<Instance> Instances(string ns, string className)
        {
            lock (this)
            {
                if (className.Equals("__namespace", StringComparison.OrdinalIgnoreCase))
                    return instances.Select(i => i.Namespace).Where(n => n.StartsWith(ns + @"\", StringComparison.OrdinalIgnoreCase))
                        .Select(n => n.Substring(ns.Length + 1).Split('\\')[0]).Distinct(StringComparer.OrdinalIgnoreCase)
                        .Select(n => { Instance i = new Instance { Namespace = ns, ClassName = "__NAMESPACE" }; i.Set("Name", n); return i; }).ToList();
                return instances.Where(i => i.Namespace.Equals(ns, StringComparison.OrdinalIgnoreCase) && i.ClassName.Equals(className, StringComparison.OrdinalIgnoreCase)).ToList();
            }
        }

        /// <summary>
        /// The methods the program invokes, with WMI's return values: Win32_Service StartService/StopService
        /// (0 done, 5 not running, 10 already running, 14 disabled), Win32_Process Terminate, Win32_OperatingSystem
        /// Reboot and Win32Shutdown (flags 0 log off, 1 shut down, 2 reboot, 8 power off, +4 forced).
        /// </summary>
        public uint Invoke(Instance i, string method, Func<string, object> arg)
        {
            lock (this)
            {
                string key = i.ClassName.ToLowerInvariant() + "." + method.ToLowerInvariant();
                switch (key)
                {
                    case "win32_service.startservice":
                        if (i.Text("StartMode").Equals("Disabled", StringComparison.OrdinalIgnoreCase)) return 14;
                        if (i.Text("State").Equals("Running", StringComparison.OrdinalIgnoreCase)) return 10;
                        i.Set("State", "Running"); i.Set("Started", true);
                        return 0;
                    case "win32_service.stopservice":
                        if (!i.Text("State").Equals("Running", StringComparison.OrdinalIgnoreCase)) return 5;
                        i.Set("State", "Stopped"); i.Set("Started", false);
                        return 0;
                    case "win32_process.terminate":
                        instances.Remove(i);
                        return 0;
                    case "win32_operatingsystem.reboot":
                        i.Set("LastBootUpTime", ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now));
                        return 0;
                    case "win32_operatingsystem.win32shutdown":
                        int flags = System.Convert.ToInt32(arg("Flags") ?? 0) & ~4;
                        if (flags == 2) i.Set("LastBootUpTime", ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now));
                        else if (flags == 1 || flags == 8) down = true;
                        return 0;
                }
                throw new ManagementException("Ungültige Methode ");
            }
        }
    }
}
