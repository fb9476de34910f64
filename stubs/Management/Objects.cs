// Stand-in for System.Management (WMI): objects, classes, queries and searchers, written from the
// program's callers. A searcher evaluates the WQL it is given (Wql.cs) on the instances of the
// scope's host file (Hosts.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Management
{
    public class PropertyData
    {
        private readonly Property p;
        internal PropertyData(Property p) { this.p = p; }
        public string Name { get { return p.Name; } }
        public object Value { get { return p.Value; } set { p.Value = value; } }
        public CimType Type { get { return p.Type; } }
        public bool IsArray { get { return p.IsArray; } }
    }

    public class PropertyDataCollection : IEnumerable<PropertyData>
    {
        private readonly ManagementBaseObject owner;
        internal PropertyDataCollection(ManagementBaseObject owner) { this.owner = owner; }
        public PropertyData this[string propertyName] { get { return new PropertyData(owner.property(propertyName)); } }
        public IEnumerator<PropertyData> GetEnumerator() { return owner.visible().Select(p => new PropertyData(p)).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ManagementBaseObject : IDisposable
    {
        internal Instance instance;
        /// <summary>The select list of the query that gave this object; null: every property.</summary>
        internal string[] selected;

        internal ManagementBaseObject(Instance instance) { this.instance = instance; }

        public object this[string propertyName]
        {
            get { return property(propertyName).Value; }
            set { instance.Set(propertyName, value); }
        }

        public PropertyDataCollection Properties { get { return new PropertyDataCollection(this); } }

        public object GetPropertyValue(string propertyName) { return this[propertyName]; }

        /// <summary>A property the file does not give is null; one outside the query's select list is WMI's "Not found".</summary>
        internal Property property(string name)
        {
            if (selected != null && !selected.Any(s => s.Equals(name, StringComparison.OrdinalIgnoreCase)))
                throw new ManagementException("Nicht gefunden ");
            return instance.Find(name) ?? new Property { Name = name };
        }

        internal IEnumerable<Property> visible()
        {
            return selected == null ? instance.Properties : selected.Select(property);
        }

        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject
    {
        private readonly ManagementPath path;

        internal ManagementObject(Instance instance, ManagementScope scope) : base(instance) { Scope = scope; }

        /// <summary>\\host\namespace:Class=@, the single instance of a class.</summary>
        public ManagementObject(string path) : base(null)
        {
            this.path = new ManagementPath(path);
            Scope = new ManagementScope(new ManagementPath(path.Substring(0, Math.Max(path.IndexOf(':'), 0))), null);
        }

        public ManagementScope Scope { get; set; }

        private Instance bound()
        {
            if (instance == null)
            {
                if (!path.Path.EndsWith("=@")) throw new ManagementException("Ungültiger Objektpfad ");
                instance = Scope.Host.Instances(Scope.Namespace, path.ClassName).FirstOrDefault();
                if (instance == null) throw new ManagementException("Nicht gefunden ");
            }
            return instance;
        }

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            return new ManagementBaseObject(new Instance { ClassName = "__PARAMETERS" });
        }

        /// <summary>Returns the method's ReturnValue (uint).</summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            return Scope.Host.Invoke(bound(), methodName, name => null);
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            uint r = Scope.Host.Invoke(bound(), methodName, name => inParameters?.instance.Find(name)?.Value);
            Instance result = new Instance { ClassName = "__PARAMETERS" };
            result.Properties.Add(new Property { Name = "ReturnValue", Type = CimType.UInt32, Value = r });
            return new ManagementBaseObject(result);
        }
    }

    public class ManagementClass : ManagementObject
    {
        private readonly string className;

        public ManagementClass(string path) : this(new ManagementScope(new ManagementPath(path).NamespacePath == "" ? @"root\cimv2" : path), new ManagementPath(path), null) { }
        public ManagementClass(string scope, string path, ObjectGetOptions options) : this(new ManagementScope(scope), new ManagementPath(path), options) { }
        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options) : base(null, scope)
        {
            className = path.ClassName;
            Options = options ?? new ObjectGetOptions();
        }

        public ObjectGetOptions Options { get; set; }

        /// <summary>The class's properties: those its instances in the host file give, with their types.</summary>
        public new PropertyDataCollection Properties
        {
            get
            {
                Instance schema = new Instance { ClassName = className };
                foreach (Instance i in Scope.Host.Instances(Scope.Namespace, className))
                    foreach (Property p in i.Properties)
                        if (schema.Find(p.Name) == null) schema.Properties.Add(new Property { Name = p.Name, Type = p.Type, IsArray = p.IsArray });
                return new PropertyDataCollection(new ManagementBaseObject(schema));
            }
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Scope.Host.Instances(Scope.Namespace, className).Select(i => new ManagementObject(i, Scope)).ToList());
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery() { }
        public ObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; set; }
        public string QueryLanguage { get { return "WQL"; } }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;
        internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }

        public int Count { get { return objects.Count; } }

        public ManagementObjectEnumerator GetEnumerator() { return new ManagementObjectEnumerator(objects.GetEnumerator()); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public void Dispose() { }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private List<ManagementObject>.Enumerator e;
            internal ManagementObjectEnumerator(List<ManagementObject>.Enumerator e) { this.e = e; }
            public ManagementBaseObject Current { get { return e.Current; } }
            object IEnumerator.Current { get { return e.Current; } }
            public bool MoveNext() { return e.MoveNext(); }
            public void Reset() { throw new InvalidOperationException(); }
            public void Dispose() { e.Dispose(); }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher() : this(new ManagementScope(), new ObjectQuery()) { }
        public ManagementObjectSearcher(string scope, string queryString) : this(new ManagementScope(scope), new ObjectQuery(queryString)) { }
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) { Scope = scope; Query = query; }

        public ManagementScope Scope { get; set; }
        public ObjectQuery Query { get; set; }

        /// <summary>Connects the scope if needed and evaluates the WQL on the host's instances.</summary>
        public ManagementObjectCollection Get()
        {
            Wql q = Wql.Parse(Query.QueryString);
            Host host = Scope.Host;
            return new ManagementObjectCollection(host.Instances(Scope.Namespace, q.ClassName).Where(q.Matches)
                .Select(i => new ManagementObject(i, Scope) { selected = q.Select }).ToList());
        }

        public void Dispose() { }
    }
}
