// Stand-in for System.Management (WMI): the WQL of the program's queries, evaluated on a host's
// instances: SELECT list or *, FROM class, WHERE with =, <>, !=, <, >, <=, >=, LIKE (% _ [ ]),
// IS [NOT] NULL, AND, OR, NOT and parentheses. Comparisons are numeric where both sides are
// numbers, by time where both are DMTF dates, else text without regard to case (as WMI's).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    internal sealed class Wql
    {
        public string ClassName;
        public string[] Select;
        private Func<Instance, bool> where = i => true;
        private List<string> tokens;
        private int pos;

        public bool Matches(Instance i) { return where(i); }

        public static Wql Parse(string query)
        {
            Wql q = new Wql { tokens = Tokenize(query ?? "") };
            // Only the SELECT form is accepted, so other valid WQL forms such as ASSOCIATORS OF or
            // REFERENCES OF fail here as invalid queries.
            q.expect("SELECT");
            List<string> select = new List<string>();
            do select.Add(q.next()); while (q.accept(","));
            q.Select = select.Contains("*") ? null : select.ToArray();
            q.expect("FROM");
            q.ClassName = q.next();
            if (q.accept("WHERE")) q.where = q.or();
            if (q.pos < q.tokens.Count) throw invalid();
            return q;
        }

        private static ManagementException invalid() { return new ManagementException("Ungültige Abfrage "); }

        private static List<string> Tokenize(string s)
        {
            List<string> t = new List<string>();
            for (int i = 0; i < s.Length;)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '\'' || c == '"')
                {
                    StringBuilder b = new StringBuilder("'");
                    for (i++; i < s.Length && s[i] != c; i++) b.Append(s[i] == '\\' && i + 1 < s.Length ? s[++i] : s[i]);
                    if (i++ >= s.Length) throw invalid();
                    t.Add(b.ToString());
                    continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=") { t.Add(two); i += 2; continue; }
                if ("=<>(),*".IndexOf(c) >= 0) { t.Add(c.ToString()); i++; continue; }
                int start = i;
                while (i < s.Length && !char.IsWhiteSpace(s[i]) && "=<>!(),'\"".IndexOf(s[i]) < 0) i++;
                if (i == start) throw invalid();
                t.Add(s.Substring(start, i - start));
            }
            return t;
        }

        private string peek() { return pos < tokens.Count ? tokens[pos] : ""; }
        private string next() { if (pos >= tokens.Count) throw invalid(); return tokens[pos++]; }
        private bool accept(string word) { if (!peek().Equals(word, StringComparison.OrdinalIgnoreCase)) return false; pos++; return true; }
        private void expect(string word) { if (!accept(word)) throw invalid(); }

        private Func<Instance, bool> or()
        {
            Func<Instance, bool> l = and();
            while (accept("OR")) { Func<Instance, bool> a = l, b = and(); l = i => a(i) || b(i); }
            return l;
        }

        private Func<Instance, bool> and()
        {
            Func<Instance, bool> l = not();
            while (accept("AND")) { Func<Instance, bool> a = l, b = not(); l = i => a(i) && b(i); }
            return l;
        }

        private Func<Instance, bool> not()
        {
            if (accept("NOT")) { Func<Instance, bool> a = not(); return i => !a(i); }
            if (accept("(")) { Func<Instance, bool> e = or(); expect(")"); return e; }
            string name = next();
            if (accept("IS"))
            {
                bool negate = accept("NOT");
                expect("NULL");
                return i => (i.Find(name)?.Value == null) != negate;
            }
            string op = next().ToUpperInvariant();
            string literal = next();
            if (op == "LIKE")
            {
                Regex like = Like(literal.StartsWith("'") ? literal.Substring(1) : literal);
                return i => { object v = i.Find(name)?.Value; return v != null && !(v is Array) && like.IsMatch(Text(v)); };
            }
            Func<int, bool> test;
            switch (op)
            {
                case "=": test = c => c == 0; break;
                case "<>": case "!=": test = c => c != 0; break;
                case "<": test = c => c < 0; break;
                case ">": test = c => c > 0; break;
                case "<=": test = c => c <= 0; break;
                case ">=": test = c => c >= 0; break;
                // Any other operator, such as WQL's ISA, is rejected here as an invalid query.
                default: throw invalid();
            }
            return i => { object v = i.Find(name)?.Value; return v != null && !(v is Array) && test(Compare(v, literal)); };
        }

        private static string Text(object v) { return Convert.ToString(v, CultureInfo.InvariantCulture); }

        /// <summary>WQL's LIKE: % any text, _ one character, [a-z] / [^a-z] one of a set; without regard to case.</summary>
        private static Regex Like(string pattern)
        {
            StringBuilder r = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (c == '%') r.Append(".*");
                else if (c == '_') r.Append('.');
                else if (c == '[' && pattern.IndexOf(']', i) > i)
                {
                    int end = pattern.IndexOf(']', i);
                    r.Append('[').Append(pattern.Substring(i + 1, end - i - 1).Replace("\\", "\\\\")).Append(']');
                    i = end;
                }
                else r.Append(Regex.Escape(c.ToString()));
            }
            return new Regex(r.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>The property's value against the query's literal ('text, a number, TRUE or FALSE).</summary>
        private static int Compare(object value, string literal)
        {
            string lit = literal.StartsWith("'") ? literal.Substring(1) : literal;
            string text = value is bool b ? (b ? "TRUE" : "FALSE") : Text(value);
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal x)
                && decimal.TryParse(lit, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal y))
                return x.CompareTo(y);
            if (Dmtf(text, out DateTime t1) && Dmtf(lit, out DateTime t2)) return t1.CompareTo(t2);
            return string.Compare(text, lit, StringComparison.OrdinalIgnoreCase);
        }

        private static bool Dmtf(string s, out DateTime t)
        {
            t = default(DateTime);
            if (s.Length != 25 || s[14] != '.') return false;
            try { t = ManagementDateTimeConverter.ToDateTime(s).ToUniversalTime(); return true; }
            catch (ArgumentOutOfRangeException) { return false; }
        }
    }
}
