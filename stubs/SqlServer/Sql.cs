// Part of the SQL Server stand-in (see Program.cs): turns the SQL Server dialect (T-SQL) that NodeWatch
// sends into SQLite SQL, one statement at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

enum K { WS, Id, QId, Str, Num, Par, Var, Op }

struct Tok
{
    public K K; public string V; public int P, L;
    public bool Is(string w) => (K == K.Id || K == K.Op) && string.Equals(V, w, StringComparison.OrdinalIgnoreCase);
    public bool Name => K == K.Id || K == K.QId;
}

/// <summary>Error that goes back to the client as an ERROR token.</summary>
class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string msg) : base(msg) { Number = number; }
}

static class Sql
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
            int st = i; K k; string v = null;
            if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; k = K.WS; }
            else if (c == '-' && n == '-') { while (i < s.Length && s[i] != '\n') i++; k = K.WS; }
            else if (c == '/' && n == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; k = K.WS; }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (i < s.Length) { if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                k = K.QId; v = sb.ToString();
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && n == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                k = K.Str; v = sb.ToString();
            }
            else if (c == '0' && (n == 'x' || n == 'X')) { i += 2; while (i < s.Length && Uri.IsHexDigit(s[i])) i++; k = K.Num; v = "X'" + s.Substring(st + 2, i - st - 2) + "'"; }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
            {
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < s.Length && (s[i] == 'e' || s[i] == 'E')) { i++; if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++; while (i < s.Length && char.IsDigit(s[i])) i++; }
                k = K.Num;
            }
            else if (char.IsLetter(c) || c == '_' || c == '#') { while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++; k = K.Id; }
            else if (c == '@') { i += n == '@' ? 2 : 1; while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++; k = n == '@' ? K.Var : K.Par; }
            else
            {
                string two = s.Substring(i, Math.Min(2, s.Length - i));
                i += two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" ? 2 : 1; k = K.Op;
            }
            r.Add(new Tok { K = k, V = v ?? s.Substring(st, i - st), P = st, L = i - st });
        }
        return r;
    }

    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    static string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";

    /// <summary>Index of the next token that is not whitespace, or b.</summary>
    public static int Nx(List<Tok> t, int i, int b) { while (i < b && t[i].K == K.WS) i++; return i; }
    static int Pv(List<Tok> t, int i, int a) { while (i >= a && t[i].K == K.WS) i--; return i; }
    /// <summary>Index of the ')' that closes the '(' at i.</summary>
    public static int Close(List<Tok> t, int i, int b)
    {
        int d = 0;
        for (; i < b; i++) { if (t[i].Is("(")) d++; else if (t[i].Is(")") && --d == 0) return i; }
        throw new SqlError(102, "Incorrect syntax: missing ')'.");
    }
    /// <summary>Splits [a,b) at top-level occurrences of sep.</summary>
    public static List<(int a, int b)> Split(List<Tok> t, int a, int b, string sep)
    {
        var r = new List<(int, int)>(); int d = 0, s = a;
        for (int i = a; i < b; i++)
        {
            if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
            else if (d == 0 && t[i].Is(sep)) { r.Add((s, i)); s = i + 1; }
        }
        r.Add((s, b));
        return r;
    }
    static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "select", "insert", "update", "delete", "create", "alter", "drop", "set", "use", "begin", "commit", "rollback", "truncate", "declare", "exec", "execute", "print", "if" };

    /// <summary>Statements of a batch: split at ';', at GO lines and where T-SQL starts a new statement without ';'.</summary>
    public static List<(int a, int b)> Statements(List<Tok> t)
    {
        var r = new List<(int, int)>(); int d = 0, s = -1; string w0 = null; bool values = false, set = false;
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (k.K == K.WS) continue;
            if (k.Is("(")) d++; else if (k.Is(")")) d--;
            if (d != 0 || k.K != K.Id && !k.Is(";")) continue;
            bool go = k.Is("go") && (i == 0 || t[i - 1].K == K.WS && t[i - 1].V.Contains('\n'));
            if (k.Is(";") || go) { if (s >= 0) r.Add((s, i)); s = -1; continue; }
            if (s < 0) { s = i; w0 = k.V.ToLowerInvariant(); values = set = false; continue; }
            if (w0 == "insert" && k.Is("values")) values = true;
            if (!Starters.Contains(k.V)) continue;
            int p = Pv(t, i - 1, s), n = Nx(t, i + 1, t.Count);
            string prev = t[p].V.ToLowerInvariant(), next = n < t.Count ? t[n].V.ToLowerInvariant() : "";
            bool owned = prev == "union" || prev == "all" || prev == "except" || prev == "intersect" || (prev == "on" || prev == "for") && (k.Is("delete") || k.Is("update"))
                || w0 == "create" && t[Nx(t, s + 1, t.Count)].Is("view")
                || w0 == "insert" && k.Is("select") && !values
                || w0 == "update" && k.Is("set") && !set
                || w0 == "alter" && (next == "column" || next == "constraint");
            if (w0 == "update" && k.Is("set")) set = true;
            if (owned) continue;
            r.Add((s, i)); s = i; w0 = k.V.ToLowerInvariant(); values = set = false;
        }
        if (s >= 0) r.Add((s, t.Count));
        return r;
    }

    static (int a, int b) Trim(List<Tok> t, (int a, int b) r)
    {
        int a = Nx(t, r.a, r.b), b = r.b; while (b > a && t[b - 1].K == K.WS) b--; return (a, b);
    }

    /// <summary>SQL Server type as written -> the declared type kept in SQLite (lower case, no blanks, MAX as -1).</summary>
    public static string TypeName(List<Tok> t, ref int i, int b)
    {
        string n = t[i].V.ToLowerInvariant(); i++;
        int j = Nx(t, i, b);
        if (j < b && t[j].Is("("))
        {
            int c = Close(t, j, b);
            n += "(" + string.Join(",", Split(t, j + 1, c, ",").Select(r => { var x = Trim(t, r); return x.b > x.a && t[x.a].Is("max") ? "-1" : string.Concat(t.Skip(x.a).Take(x.b - x.a).Select(q => q.V)); })) + ")";
            i = c + 1;
        }
        return n;
    }

    /// <summary>Type for CAST in SQLite.</summary>
    static string CastType(string n)
    {
        n = n.Split('(')[0];
        if (IsCharType(n) || n.StartsWith("date") || n.Contains("time")) return "TEXT";
        if (n.Contains("int") || n == "bit") return "INTEGER";
        if (n == "float" || n == "real") return "REAL";
        if (n.Contains("binary") || n == "image") return "BLOB";
        return "NUMERIC";
    }
    internal static bool IsCharType(string n) { n = n.Split('(')[0]; return n.Contains("char") || n.Contains("text") || n == "sysname" || n == "xml" || n == "uniqueidentifier"; }

    static readonly HashSet<string> StrFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "right", "left", "substring", "substr", "upper", "lower", "ltrim", "rtrim", "replace", "db_name", "newid" };
    static readonly HashSet<string> Catalogs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "sysobjects", "objects", "tables", "views", "columns", "databases", "sysdatabases", "database_files" };

    /// <summary>Is the operand that starts at j a string (for '+' as concatenation)?</summary>
    static bool StringAt(List<Tok> t, int j, int b)
    {
        if (j >= b) return false;
        if (t[j].K == K.Str) return true;
        if (t[j].K != K.Id) return false;
        int p = Nx(t, j + 1, b);
        if (p >= b || !t[p].Is("(")) return false;
        if (StrFuncs.Contains(t[j].V)) return true;
        if (t[j].Is("convert")) { int q = Nx(t, p + 1, b); return q < b && t[q].Name && CastType(t[q].V.ToLowerInvariant()) == "TEXT"; }
        if (t[j].Is("cast")) { int c = Close(t, p, b); var parts = Split(t, p + 1, c, "as"); var r = Trim(t, parts.Last()); return parts.Count > 1 && CastType(t[r.a].V.ToLowerInvariant()) == "TEXT"; }
        return false;
    }

    /// <summary>Context of one translation: the session's database and parameters.</summary>
    public class Ctx
    {
        public string Db;                                   // current database
        public Func<string, string> Attach;                 // other database -> schema name in SQLite
        public Func<string, string> Param = p => p;         // @name as written -> name as bound
        public Func<List<string>> Databases;
    }

    /// <summary>Translates the tokens [a,b) to SQLite SQL.</summary>
    public static void Emit(StringBuilder sb, List<Tok> t, int a, int b, Ctx c)
    {
        bool lastStr = false;
        for (int i = a; i < b; i++)
        {
            var k = t[i];
            if (k.K == K.WS) { sb.Append(' '); continue; }
            int nx = Nx(t, i + 1, b);
            bool call = nx < b && t[nx].Is("(");
            if (k.Is("select")) { i = Select(sb, t, i, b, c) - 1; lastStr = false; continue; }
            if (k.Name && nx < b && t[nx].Is(".") || k.Name && !call && Catalogs.Contains(k.V) && FromBefore(t, i, a))
            {
                i = Chain(sb, t, i, b, c) - 1; lastStr = false; continue;
            }
            if (k.K == K.Id && call)
            {
                int cl = Close(t, nx, b);
                if (k.Is("isnull")) { sb.Append("IFNULL"); continue; }
                if (k.Is("convert") || k.Is("cast"))
                {
                    var parts = k.Is("cast") ? Split(t, nx + 1, cl, "as") : Split(t, nx + 1, cl, ",");
                    var tr = Trim(t, k.Is("cast") ? parts.Last() : parts[0]); var ex = k.Is("cast") ? (parts[0].a, parts[parts.Count - 2].b) : parts[1];
                    int ti = tr.a; string tn = TypeName(t, ref ti, tr.b), ty = CastType(tn);
                    // date drops the time part: 'yyyy-MM-dd HH:mm:ss.fff' -> 'yyyy-MM-dd'
                    if (tn == "date") { sb.Append("date("); Emit(sb, t, ex.Item1, ex.Item2, c); sb.Append(')'); lastStr = true; i = cl; continue; }
                    // Only the storage class from CastType is emitted, so the length is dropped:
                    // CAST('abcdef' AS varchar(3)) keeps all six characters here, while SQL Server
                    // truncates the value to 'abc'.
                    sb.Append("CAST("); Emit(sb, t, ex.Item1, ex.Item2, c); sb.Append(" AS ").Append(ty).Append(')');
                    lastStr = ty == "TEXT"; i = cl; continue;
                }
                if (k.Is("object_id"))
                {
                    // Only the first argument is used. A second argument, which in SQL Server's
                    // OBJECT_ID limits the match to one object type, is ignored. The id returned
                    // is the sqlite_master rowid of any table or view of that name.
                    var arg = Split(t, nx + 1, cl, ",")[0];
                    sb.Append("(SELECT rowid FROM sqlite_master WHERE type IN ('table','view') AND name = objname("); Emit(sb, t, arg.a, arg.b, c); sb.Append(") COLLATE NOCASE)");
                    i = cl; lastStr = false; continue;
                }
                if (k.Is("fileproperty"))
                {
                    var pa = Split(t, nx + 1, cl, ",");
                    var prop = Trim(t, pa.Last());
                    // Only FILEPROPERTY(name, 'SpaceUsed') gets a value, the used pages of the
                    // whole database counted in 8 KB units. Any other property gives NULL, unlike
                    // SQL Server, which also answers properties such as IsReadOnly.
                    sb.Append(pa.Count == 2 && t[prop.a].K == K.Str && t[prop.a].V.Equals("SpaceUsed", StringComparison.OrdinalIgnoreCase)
                        ? "(SELECT ((p.page_count - f.freelist_count) * s.page_size + 8191) / 8192 FROM pragma_page_count() p, pragma_page_size() s, pragma_freelist_count() f)" : "NULL");
                    i = cl; lastStr = false; continue;
                }
                if (k.Is("scope_identity")) { sb.Append("last_insert_rowid()"); i = cl; lastStr = false; continue; }
                sb.Append(k.V); lastStr = StrFuncs.Contains(k.V);
                if (lastStr) { sb.Append('('); Emit(sb, t, nx + 1, cl, c); sb.Append(')'); i = cl; }
                continue;
            }
            switch (k.K)
            {
                case K.QId: sb.Append(Q(k.V)); lastStr = false; break;
                case K.Str: sb.Append(Lit(k.V)); lastStr = true; break;
                case K.Par: sb.Append(c.Param(k.V)); lastStr = false; break;
                // Only @@IDENTITY and @@ROWCOUNT are known; any other @@ name fails with error
                // 137, though SQL Server defines others such as @@ERROR and @@VERSION. @@ROWCOUNT
                // becomes changes(), which counts rows of the last INSERT, UPDATE or DELETE, while
                // SQL Server's also counts the rows a SELECT returned.
                case K.Var:
                    if (k.Is("@@identity")) sb.Append("last_insert_rowid()");
                    else if (k.Is("@@rowcount")) sb.Append("changes()");
                    else throw new SqlError(137, "Must declare the scalar variable \"" + k.V + "\".");
                    lastStr = false; break;
                case K.Op:
                    if (k.V == "+" && (lastStr || StringAt(t, nx, b))) { sb.Append("||"); break; }
                    sb.Append(k.V);
                    if (k.V != ")") lastStr = false;
                    break;
                default: sb.Append(k.V); lastStr = false; break;
            }
        }
    }

    static bool FromBefore(List<Tok> t, int i, int a)
    {
        int p = Pv(t, i - 1, a);
        return p >= a && (t[p].Is("from") || t[p].Is("join"));
    }

    /// <summary>Dotted names: [db].[dbo].[obj](.col), dbo.obj, sys.x / INFORMATION_SCHEMA.x catalogs.</summary>
    static int Chain(StringBuilder sb, List<Tok> t, int i, int b, Ctx c)
    {
        var parts = new List<string> { t[i].V };
        int j = i + 1;
        while (true)
        {
            int d = Nx(t, j, b);
            if (d >= b || !t[d].Is(".")) break;
            int n = Nx(t, d + 1, b);
            if (n < b && t[n].Is(".")) { parts.Add(""); j = n; continue; }        // db..obj
            if (n < b && (t[n].Name || t[n].Is("*"))) { parts.Add(t[n].V); j = n + 1; continue; }
            break;
        }
        bool schema(string s) => s == "" || s.Equals("dbo", StringComparison.OrdinalIgnoreCase);
        bool catalogSchema(string s) => s.Equals("sys", StringComparison.OrdinalIgnoreCase) || s.Equals("information_schema", StringComparison.OrdinalIgnoreCase) || schema(s);
        string db = null; int o;
        if (parts.Count >= 3 && catalogSchema(parts[1]) && !schema(parts[0])) { db = parts[0]; o = 2; }
        else if (parts.Count >= 2 && catalogSchema(parts[0])) o = 1;
        else o = 0;
        string obj = parts[o];
        bool fromCtx = FromBefore(t, i, 0);
        string sch = o > 0 ? parts[o - 1].ToLowerInvariant() : "";
        if (fromCtx && parts.Count == o + 1 && Catalogs.Contains(obj)
            && (sch == "sys" || sch == "information_schema" || schema(sch) && obj.StartsWith("sys", StringComparison.OrdinalIgnoreCase)))
        {
            sb.Append(Catalog(obj.ToLowerInvariant(), sch == "information_schema", c));
            int n = Nx(t, j, b);   // without an alias of its own the catalog keeps its name (sysobjects.name)
            if (!(n < b && (t[n].K == K.QId || t[n].K == K.Id && !new[] { "where", "join", "inner", "left", "right", "full", "outer", "cross", "on", "order", "group", "union", "having" }.Any(w => t[n].Is(w)))))
                sb.Append(" AS ").Append(Q(obj));
            return j;
        }
        // A two-part name whose first part is not dbo, sys or INFORMATION_SCHEMA is rejected with
        // error 208, so a user schema such as app.orders fails here although SQL Server accepts it
        // when that schema exists.
        if (o == 1 && !schema(parts[0])) throw new SqlError(208, "Invalid object name '" + string.Join(".", parts) + "'.");
        var outp = new List<string>();
        if (db != null && !db.Equals(c.Db, StringComparison.OrdinalIgnoreCase)) outp.Add(Q(c.Attach(db)));
        outp.AddRange(parts.Skip(o).Select(p => p == "*" ? p : Q(p)));
        sb.Append(string.Join(".", outp));
        return j;
    }

    const string Objects = "SELECT name COLLATE NOCASE AS name, rowid AS id, rowid AS object_id, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS xtype, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type, 1 AS uid, 1 AS schema_id FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%'";

    /// <summary>The catalog views the DB layer reads, as queries on sqlite_master / pragma_table_info / the data folder.</summary>
    static string Catalog(string obj, bool infoSchema, Ctx c)
    {
        string dbLit = Lit(c.Db);
        switch (obj)
        {
            case "sysobjects": case "objects": return "(" + Objects + ")";
            case "database_files":   // the database is one file; size in 8 KB pages
                return "(SELECT 1 AS file_id, 0 AS type, " + dbLit + " AS name, (p.page_count * s.page_size + 8191) / 8192 AS size FROM pragma_page_count() p, pragma_page_size() s)";
            case "tables" when !infoSchema: return "(" + Objects + " AND type = 'table')";
            case "views" when !infoSchema: return "(" + Objects + " AND type = 'view')";
            case "tables":
                return "(SELECT " + dbLit + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name COLLATE NOCASE AS TABLE_NAME, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%')";
            case "views":
                return "(SELECT " + dbLit + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name COLLATE NOCASE AS TABLE_NAME, sql AS VIEW_DEFINITION FROM sqlite_master WHERE type = 'view')";
            case "columns":
                string basetype = "CASE WHEN instr(p.type,'(') > 0 THEN substr(p.type, 1, instr(p.type,'(') - 1) ELSE p.type END";
                string size = "CASE WHEN instr(p.type,'(') > 0 THEN CAST(substr(p.type, instr(p.type,'(') + 1) AS INTEGER) END";
                if (infoSchema)
                    return "(SELECT " + dbLit + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, CASE p.\"notnull\" WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, lower(CASE " + basetype + " WHEN 'INTEGER' THEN 'int' ELSE " + basetype + " END) AS DATA_TYPE, CASE WHEN p.type LIKE '%char%' OR p.type LIKE '%binary%' THEN " + size + " END AS CHARACTER_MAXIMUM_LENGTH FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%')";
                return "(SELECT p.name COLLATE NOCASE AS name, m.rowid AS object_id, p.cid + 1 AS column_id, CASE p.\"notnull\" WHEN 0 THEN 1 ELSE 0 END AS is_nullable, " + size + " AS max_length FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%')";
            default: // databases, sysdatabases
                var dbs = c.Databases();
                return "(" + string.Join(" UNION ALL ", dbs.Select((d, n) => "SELECT " + Lit(d) + " COLLATE NOCASE AS name, " + (n + 1) + " AS database_id, " + (n + 1) + " AS dbid")) + ")";
        }
    }

    /// <summary>SELECT at i: TOP n becomes LIMIT n, bare qualified columns get their name as alias (ORDER BY uses it).</summary>
    static int Select(StringBuilder sb, List<Tok> t, int i, int b, Ctx c)
    {
        int end = i + 1, d = 0;
        for (; end < b; end++)
        {
            if (t[end].Is("(")) d++;
            else if (t[end].Is(")") && --d < 0) break;
        }
        sb.Append("SELECT ");
        int j = Nx(t, i + 1, end);
        if (j < end && (t[j].Is("distinct") || t[j].Is("all"))) { sb.Append(t[j].V).Append(' '); j = Nx(t, j + 1, end); }
        string limit = null;
        if (j < end && t[j].Is("top"))
        {
            j = Nx(t, j + 1, end);
            int e = j;
            if (t[j].Is("(")) { e = Close(t, j, end); var sb2 = new StringBuilder(); Emit(sb2, t, j + 1, e, c); limit = sb2.ToString(); }
            else limit = t[j].K == K.Par ? c.Param(t[j].V) : t[j].V;
            j = Nx(t, e + 1, end);
            // With PERCENT the limit is dropped entirely, so SELECT TOP 10 PERCENT returns every
            // row, unlike SQL Server, which returns that share of the rows.
            if (j < end && t[j].Is("percent")) { limit = null; j = Nx(t, j + 1, end); }
        }
        int from = j; d = 0;
        for (; from < end; from++)
        {
            if (t[from].Is("(")) d++; else if (t[from].Is(")")) d--;
            else if (d == 0 && (t[from].Is("from") || t[from].Is("where") || t[from].Is("order") || t[from].Is("group") || t[from].Is("union") || t[from].Is("into"))) break;
        }
        var items = Split(t, j, from, ",");
        for (int n = 0; n < items.Count; n++)
        {
            var it = Trim(t, items[n]);
            if (n > 0) sb.Append(", ");
            Emit(sb, t, it.a, it.b, c);
            bool qualified = it.b - it.a >= 3 && t[it.b - 1].Name && t[it.b - 2].Is(".");
            for (int q = it.a; q < it.b && qualified; q++) if (!(t[q].Name || t[q].Is(".")) || t[q].K == K.WS) qualified = false;
            if (qualified) sb.Append(" AS ").Append(Q(t[it.b - 1].V));
        }
        sb.Append(' ');
        Emit(sb, t, from, end, c);
        if (limit != null) sb.Append(" LIMIT ").Append(limit);
        return end;
    }

    /// <summary>Column definition of CREATE TABLE / ALTER TABLE ADD in SQLite form.</summary>
    public class ColDef { public string Name, Type, Default, Rest; public bool Identity, NotNull, Pk, Unique; public long Seed = 1; }

    public static ColDef Column(List<Tok> t, int a, int b, Ctx c)
    {
        var cd = new ColDef { Name = t[a].V };
        int i = Nx(t, a + 1, b);
        cd.Type = i < b && t[i].Name && !t[i].Is("identity") ? TypeName(t, ref i, b) : "int";
        var rest = new StringBuilder();
        string[] stop = { "not", "null", "primary", "unique", "constraint", "identity", "check", "references", "collate", "rowguidcol" };
        for (i = Nx(t, i, b); i < b; i = Nx(t, i, b))
        {
            if (t[i].Is("identity"))
            {
                cd.Identity = true; int p = Nx(t, i + 1, b);
                // Only the seed is read; the increment in IDENTITY(seed, increment) is ignored, so
                // values always grow by one here, while SQL Server steps by the given increment.
                if (p < b && t[p].Is("(")) { int q = Nx(t, p + 1, b); long.TryParse(t[q].V, out cd.Seed); i = Close(t, p, b) + 1; } else i++;
            }
            else if (t[i].Is("not") && t[Nx(t, i + 1, b)].Is("for")) i = Nx(t, Nx(t, i + 1, b) + 1, b) + 1;   // NOT FOR REPLICATION
            else if (t[i].Is("not")) { cd.NotNull = true; i = Nx(t, i + 1, b) + 1; }
            else if (t[i].Is("null") || t[i].Is("rowguidcol") || t[i].Is("clustered") || t[i].Is("nonclustered") || t[i].Is("asc") || t[i].Is("desc")) i++;
            else if (t[i].Is("primary")) { cd.Pk = true; i = Nx(t, i + 1, b) + 1; }
            else if (t[i].Is("unique")) { cd.Unique = true; i++; }
            else if (t[i].Is("constraint") || t[i].Is("collate")) i = Nx(t, i + 1, b) + 1;
            else if (t[i].Is("default") && t[Nx(t, i + 1, b)].Is("null")) { cd.Default = "NULL"; i = Nx(t, i + 1, b) + 1; }
            else if (t[i].Is("default"))
            {
                int s = i + 1, e = s, d = 0;
                for (; e < b; e++)
                {
                    if (t[e].Is("(")) d++; else if (t[e].Is(")")) d--;
                    else if (d == 0 && stop.Any(w => t[e].Is(w))) break;
                }
                var x = new StringBuilder(); Emit(x, t, s, e, c); cd.Default = x.ToString().Trim(); i = e;
            }
            else if (t[i].Is("check") || t[i].Is("references"))
            {
                int s = i, p = Nx(t, i + 1, b);
                if (t[i].Is("references")) p = Nx(t, Chain(new StringBuilder(), t, p, b, c), b);
                int e = p < b && t[p].Is("(") ? Close(t, p, b) + 1 : p;
                Emit(rest, t, s, e, c); i = e;
            }
            else throw new SqlError(102, "Incorrect syntax near '" + t[i].V + "'.");
        }
        cd.Rest = rest.ToString();
        if (cd.Type == "bit" && double.TryParse(cd.Default?.Trim('(', ')', ' '), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double bv))
            cd.Default = bv != 0 ? "1" : "0";   // bit keeps 0/1 (DEFAULT ((-1)) is 1)
        return cd;
    }

    public static string ColumnSql(ColDef cd, bool rowid)
    {
        var sb = new StringBuilder(Q(cd.Name)).Append(' ');
        if (cd.Identity && rowid) sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
        else { sb.Append(cd.Type); if (cd.Pk) sb.Append(" PRIMARY KEY"); }
        if (cd.NotNull) sb.Append(" NOT NULL");
        if (cd.Unique) sb.Append(" UNIQUE");
        if (cd.Default != null) sb.Append(" DEFAULT (").Append(cd.Default).Append(')');
        // Every character column is made case-insensitive whatever COLLATE it was declared with,
        // since the COLLATE clause is skipped in Column. SQL Server follows the declared or
        // database collation.
        if (IsCharType(cd.Type)) sb.Append(" COLLATE NOCASE");
        if (cd.Rest.Length > 0) sb.Append(' ').Append(cd.Rest);
        return sb.ToString();
    }

    /// <summary>CREATE TABLE name ( elements ) [ON ...]: IDENTITY becomes the rowid (INTEGER PRIMARY KEY AUTOINCREMENT),
    /// its seed the start value in sqlite_sequence.</summary>
    public static List<string> CreateTable(List<Tok> t, int a, int b, Ctx c)
    {
        var name = new StringBuilder();
        int i = Chain(name, t, a, b, c);
        int open = Nx(t, i, b), close = Close(t, open, b);
        var cols = new List<ColDef>(); var cons = new List<string>(); List<string> pk = null;
        foreach (var r0 in Split(t, open + 1, close, ","))
        {
            var r = Trim(t, r0);
            if (r.b <= r.a) continue;
            int j = r.a;
            if (t[j].Is("constraint")) j = Nx(t, Nx(t, j + 1, r.b) + 1, r.b);
            if (t[j].Is("primary") || t[j].Is("unique"))
            {
                bool isPk = t[j].Is("primary");
                int p = j; while (!t[p].Is("(")) p++;
                int e = Close(t, p, r.b);
                var names = Split(t, p + 1, e, ",").Select(x => t[Trim(t, x).a].V).ToList();
                if (isPk) pk = names; else cons.Add("UNIQUE (" + string.Join(", ", names.Select(Q)) + ")");
            }
            else if (t[j].Is("foreign") || t[j].Is("check"))
            {
                int e = r.b, w = j;
                for (; w < r.b; w++) if (t[w].Is("with")) { e = w; break; }
                var x = new StringBuilder(); Emit(x, t, j, e, c); cons.Add(x.ToString());
            }
            else cols.Add(Column(t, j, r.b, c));
        }
        var id = cols.FirstOrDefault(x => x.Identity);
        // SQLite allows one PRIMARY KEY and the identity column already takes it as the rowid, so
        // a different declared key is kept only as a UNIQUE constraint, not a second primary key
        // as SQL Server would define it.
        if (id != null && pk != null && !(pk.Count == 1 && pk[0].Equals(id.Name, StringComparison.OrdinalIgnoreCase)))
            cons.Add("UNIQUE (" + string.Join(", ", pk.Select(Q)) + ")");
        else if (pk != null && id == null) cons.Insert(0, "PRIMARY KEY (" + string.Join(", ", pk.Select(Q)) + ")");
        if (id != null) id.Pk = false;
        var res = new List<string> { "CREATE TABLE " + name + " (" + string.Join(", ", cols.Select(x => ColumnSql(x, true)).Concat(cons)) + ")" };
        // The seed goes into sqlite_sequence as seed minus one, so the first generated rowid
        // equals the seed: IDENTITY(100,1) stores 99 and the first insert gets 100. A seed of 1
        // needs no row, since SQLite starts at 1.
        if (id != null && id.Seed != 1) res.Add("INSERT INTO sqlite_sequence (name, seq) VALUES (" + Lit(Lex(name.ToString()).Last(x => x.Name).V) + ", " + (id.Seed - 1) + ")");
        return res;
    }
}
