// Replacement of System.DirectoryServices, written for this project from its callers in src/: DirectorySearcher
// over LDAP (Ldap.cs) with SearchRoot (the user's domain when none is given), Filter, PropertiesToLoad,
// PageSize, Sort and SearchScope, and its results.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Novell.Directory.Ldap;

namespace System.DirectoryServices
{
    public enum SearchScope { Base = 0, OneLevel = 1, Subtree = 2 }

    public enum SortDirection { Ascending = 0, Descending = 1 }

    public class SortOption
    {
        public SortOption() { }
        public SortOption(string propertyName, SortDirection direction) { PropertyName = propertyName; Direction = direction; }
        public string PropertyName { get; set; }
        public SortDirection Direction { get; set; }
    }

    public class DirectorySearcher : IDisposable
    {
        private DirectoryEntry searchRoot;

        public DirectorySearcher() { }
        public DirectorySearcher(DirectoryEntry searchRoot) { this.searchRoot = searchRoot; }
        public DirectorySearcher(string filter) { Filter = filter; }
        public DirectorySearcher(DirectoryEntry searchRoot, string filter) : this(searchRoot) { Filter = filter; }

        /// <summary>Where the search starts; without one, the domain of the logged-on user (serverless).</summary>
        public DirectoryEntry SearchRoot
        {
            get { return searchRoot ?? (searchRoot = new DirectoryEntry("LDAP://" + new DirectoryEntry("LDAP://RootDSE").Properties["defaultNamingContext"].Value)); }
            set { searchRoot = value; }
        }

        public string Filter { get; set; } = "(objectClass=*)";
        public StringCollection PropertiesToLoad { get; } = new StringCollection();
        public int PageSize { get; set; }
        public SearchScope SearchScope { get; set; } = SearchScope.Subtree;
        public SortOption Sort { get; set; } = new SortOption();

        public SearchResultCollection FindAll()
        {
            DirectoryEntry root = SearchRoot;
            string[] attrs = PropertiesToLoad.Count == 0 ? new[] { "*" } : PropertiesToLoad.Cast<string>().ToArray();
            string sortKey = string.IsNullOrEmpty(Sort.PropertyName) ? null : (Sort.Direction == SortDirection.Descending ? "-" : "") + Sort.PropertyName;
            string filter = Filter.Trim().StartsWith("(") ? Filter : "(" + Filter + ")";
            List<LdapEntry> found = Ldap.Search(root.Connection, root.DistinguishedName, (int)SearchScope, filter, attrs, PageSize, sortKey);
            Dictionary<string, string> syntaxes = root.Syntaxes;
            return new SearchResultCollection(found.Select(e => new SearchResult(root, e, syntaxes)).ToList());
        }

        public SearchResult FindOne()
        {
            SearchResultCollection all = FindAll();
            return all.Count == 0 ? null : all[0];
        }

        /// <summary>
        /// Does nothing in this stub, whereas the real DirectorySearcher also disposes a search
        /// root it created itself, as the SearchRoot getter does here when none was given.
        /// </summary>
        public void Dispose() { }
    }

    public class SearchResultCollection : IEnumerable, IDisposable
    {
        private readonly List<SearchResult> results;
        internal SearchResultCollection(List<SearchResult> results) { this.results = results; }
        public int Count { get { return results.Count; } }
        public SearchResult this[int index] { get { return results[index]; } }
        public IEnumerator GetEnumerator() { return results.GetEnumerator(); }
        public void Dispose() { }
    }

    public class SearchResult
    {
        private readonly DirectoryEntry root;

        internal SearchResult(DirectoryEntry root, LdapEntry e, Dictionary<string, string> syntaxes)
        {
            this.root = root;
            Path = root.Ads.Format(e.DN);
            Properties = new ResultPropertyCollection();
            foreach (LdapAttribute a in e.getAttributeSet())
            {
                string syntax = null;
                syntaxes?.TryGetValue(a.Name, out syntax);
                Properties.Add(a.Name.ToLowerInvariant(), Ldap.Values(a, syntax, true));
            }
            Properties.Add("adspath", new List<object> { Path });
        }

        public string Path { get; }
        public ResultPropertyCollection Properties { get; }

        public DirectoryEntry GetDirectoryEntry()
        {
            return new DirectoryEntry(Path, root.Username, root.Password, root.AuthenticationType);
        }
    }

    public class ResultPropertyCollection : IEnumerable
    {
        private readonly Dictionary<string, ResultPropertyValueCollection> values = new Dictionary<string, ResultPropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string name, List<object> v) { values[name] = new ResultPropertyValueCollection(v); }

        /// <summary>The values of a loaded property; an empty collection for one the object does not have.</summary>
        public ResultPropertyValueCollection this[string name]
        {
            get { return values.TryGetValue(name, out ResultPropertyValueCollection v) ? v : new ResultPropertyValueCollection(new List<object>()); }
        }

        public bool Contains(string propertyName) { return values.ContainsKey(propertyName); }
        public int Count { get { return values.Count; } }
        public ICollection PropertyNames { get { return values.Keys.ToList(); } }
        public ICollection Values { get { return values.Values.ToList(); } }
        /// <summary>
        /// Yields each property's ResultPropertyValueCollection in this stub, whereas the real
        /// ResultPropertyCollection is a dictionary whose enumerator yields DictionaryEntry pairs
        /// of name and values.
        /// </summary>
        public IEnumerator GetEnumerator() { return values.Values.GetEnumerator(); }
    }

    public class ResultPropertyValueCollection : ReadOnlyCollectionBase
    {
        internal ResultPropertyValueCollection(List<object> values) { foreach (object v in values) InnerList.Add(v); }
        public object this[int index] { get { return InnerList[index]; } }
        public bool Contains(object value) { return InnerList.Contains(value); }
    }
}
