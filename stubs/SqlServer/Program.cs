// Stand-in for Microsoft SQL Server (replaces the SQL Server that NodeWatch's System.Data.SqlClient talks to).
// A small TDS 7.4 server on 127.0.0.1 that hands the SQL on to SQLite: one SQLite file per database in the
// data folder, the SQL Server dialect translated by Sql.cs, an "msdb" database with the SQL Server Agent
// tables that SQLTasks.cs reads. Start: dotnet run --project stubs/SqlServer -- --port 1433 --data <folder>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;
using SQLitePCL;

/// <summary>
/// Serves SQL Server's TDS protocol over TCP and runs the received T-SQL against one SQLite file
/// per database in the data folder. Main creates master and msdb when they are missing, then gives
/// each accepted connection its own Session on a background thread. A Session reads a whole
/// request, writes its answer to login, batches, sp_executesql calls or transaction requests into a
/// buffer, and Send splits that buffer into reply packets. Tds turns RPC parameters into .NET
/// values and result columns into TDS types, and W writes the little-endian bytes.
/// </summary>
static class Program
{
    public static string DataDir;
    static int spid = 50;

    static int Main(string[] args)
    {
        int port = 1433; DataDir = "data";
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--data") DataDir = args[++i];
        }
        Directory.CreateDirectory(DataDir);
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        CreateDatabase("master", false);
        if (DbFile("msdb") == null) Msdb();
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port + ", data in " + Path.GetFullPath(DataDir));
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var s = new Session(client, Interlocked.Increment(ref spid));
            new Thread(s.Run) { IsBackground = true }.Start();
        }
    }

    /// <summary>File of a database (names compare case-insensitively), or null.</summary>
    public static string DbFile(string name)
    {
        foreach (var f in Directory.GetFiles(DataDir, "*.sqlite"))
            if (Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase)) return f;
        return null;
    }

    public static List<string> Databases()
    {
        var l = Directory.GetFiles(DataDir, "*.sqlite").Select(Path.GetFileNameWithoutExtension).ToList();
        string[] sys = { "master", "tempdb", "model", "msdb" };
        return l.OrderBy(n => Array.FindIndex(sys, x => x.Equals(n, StringComparison.OrdinalIgnoreCase)) is int k && k >= 0 ? k : 9).ThenBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
    }

    public static void CreateDatabase(string name, bool mustBeNew)
    {
        lock (DataDir)
        {
            if (DbFile(name) != null) { if (mustBeNew) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name."); return; }
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
            using var c = new SqliteConnection("Data Source=" + Path.Combine(DataDir, name + ".sqlite") + ";Pooling=False");
            c.Open();
            using var cmd = c.CreateCommand(); cmd.CommandText = "PRAGMA journal_mode=WAL"; cmd.ExecuteNonQuery();
        }
    }

    /// <summary>msdb with the SQL Server Agent tables and the view SQLTasks.cs reads, empty.</summary>
    static void Msdb()
    {
        CreateDatabase("msdb", false);
        var s = new Session(null, 0);
        s.Open("msdb");
        if (!s.Batch(@"CREATE TABLE sysjobs (job_id uniqueidentifier NOT NULL PRIMARY KEY, originating_server_id int NOT NULL DEFAULT 0,
  name sysname NOT NULL, enabled tinyint NOT NULL DEFAULT 1, description nvarchar(512) NULL, start_step_id int NOT NULL DEFAULT 1,
  category_id int NOT NULL DEFAULT 0, owner_sid varbinary(85) NULL, notify_level_eventlog int NOT NULL DEFAULT 2,
  notify_level_email int NOT NULL DEFAULT 0, notify_level_netsend int NOT NULL DEFAULT 0, notify_level_page int NOT NULL DEFAULT 0,
  notify_email_operator_id int NOT NULL DEFAULT 0, notify_netsend_operator_id int NOT NULL DEFAULT 0, notify_page_operator_id int NOT NULL DEFAULT 0,
  delete_level int NOT NULL DEFAULT 0, date_created datetime NOT NULL DEFAULT (getdate()), date_modified datetime NOT NULL DEFAULT (getdate()),
  version_number int NOT NULL DEFAULT 1);
CREATE VIEW sysjobs_view AS SELECT job_id, '(local)' AS originating_server, name, enabled, description, start_step_id, category_id, owner_sid,
  notify_level_eventlog, notify_level_email, notify_level_netsend, notify_level_page, notify_email_operator_id, notify_netsend_operator_id,
  notify_page_operator_id, delete_level, date_created, date_modified, version_number, originating_server_id, 0 AS master_server FROM sysjobs;
CREATE TABLE sysjobhistory (instance_id int IDENTITY(1,1) NOT NULL PRIMARY KEY, job_id uniqueidentifier NOT NULL, step_id int NOT NULL,
  step_name sysname NOT NULL, sql_message_id int NOT NULL DEFAULT 0, sql_severity int NOT NULL DEFAULT 0, message nvarchar(4000) NULL,
  run_status int NOT NULL, run_date int NOT NULL, run_time int NOT NULL, run_duration int NOT NULL, operator_id_emailed int NOT NULL DEFAULT 0,
  operator_id_netsent int NOT NULL DEFAULT 0, operator_id_paged int NOT NULL DEFAULT 0, retries_attempted int NOT NULL DEFAULT 0, server sysname NOT NULL DEFAULT '(local)');
CREATE TABLE sysjobschedules (schedule_id int NOT NULL, job_id uniqueidentifier NOT NULL, next_run_date int NOT NULL DEFAULT 0, next_run_time int NOT NULL DEFAULT 0);
CREATE TABLE sysjobactivity (session_id int NOT NULL, job_id uniqueidentifier NOT NULL, run_requested_date datetime NULL, run_requested_source sysname NULL,
  queued_date datetime NULL, start_execution_date datetime NULL, last_executed_step_id int NULL, last_executed_step_date datetime NULL,
  stop_execution_date datetime NULL, job_history_id int NULL, next_scheduled_run_date datetime NULL, PRIMARY KEY (session_id, job_id));
CREATE TABLE syscategories (category_id int IDENTITY(1,1) NOT NULL PRIMARY KEY, category_class int NOT NULL DEFAULT 1, category_type tinyint NOT NULL DEFAULT 1, name sysname NOT NULL)", null, false))
            throw new Exception("msdb could not be created");
        s.Close();
    }
}

/// <summary>One client connection: TDS in and out, SQL on the connection's SQLite database.</summary>
class Session
{
    readonly TcpClient client; readonly Stream net; readonly int spid;
    int packetSize = 4096;
    string db, loginDb;
    SqliteConnection con;
    sqlite3 h;
    bool nocount, inTran; long tranId;
    Dictionary<string, object> pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    Sql.Ctx ctx;
    W o = new W();
    int lastDone = -1;

    public Session(TcpClient c, int spid)
    {
        client = c; net = c?.GetStream(); this.spid = spid;
        ctx = new Sql.Ctx { Attach = Attach, Databases = Program.Databases, Param = p => pars.Keys.FirstOrDefault(k => k.Equals(p, StringComparison.OrdinalIgnoreCase)) ?? p };
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, d) = Read();
                if (d == null) break;
                o = new W(); lastDone = -1;
                if (type == 0x12) PreLogin();
                else if (type == 0x10) { if (!Login(d)) { Send(); break; } }
                else if (type == 0x06) Done(0xFD, 0x20, 0, 0);
                else
                {
                    if ((status & 0x18) != 0) Reset((status & 0x10) != 0);
                    if (type == 0x01) SqlBatch(d);
                    else if (type == 0x03) Rpc(d);
                    else if (type == 0x0E) TranRequest(d);
                    else Error(new SqlError(4002, "The incoming tabular data stream (TDS) protocol stream is incorrect."), 0xFD);
                }
                Send();
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception e) { Console.Error.WriteLine("session " + spid + ": " + e); }
        finally { Close(); client?.Close(); }
    }

    // ---------------------------------------------------------------- packets

    (byte, byte, byte[]) Read()
    {
        var ms = new MemoryStream(); byte type = 0, status0 = 0; bool first = true;
        var hdr = new byte[8];
        while (true)
        {
            if (!Fill(hdr, 8)) return (0, 0, null);
            int len = hdr[2] << 8 | hdr[3];
            var body = new byte[len - 8];
            if (!Fill(body, body.Length)) return (0, 0, null);
            if (first) { type = hdr[0]; status0 = hdr[1]; first = false; }
            ms.Write(body);
            if ((hdr[1] & 1) != 0) return (type, status0, ms.ToArray());
        }
    }

    bool Fill(byte[] b, int n)
    {
        for (int r = 0; r < n;) { int k = net.Read(b, r, n - r); if (k <= 0) return false; r += k; }
        return true;
    }

    void Send()
    {
        var data = o.Buf.ToArray(); int max = packetSize - 8, id = 1, p = 0;
        if (lastDone >= 0) data[lastDone] &= 0xFE;   // the final DONE carries no DONE_MORE
        do
        {
            int n = Math.Min(max, data.Length - p);
            var pk = new byte[n + 8];
            pk[0] = 0x04; pk[1] = (byte)(p + n >= data.Length ? 1 : 0); pk[2] = (byte)((n + 8) >> 8); pk[3] = (byte)(n + 8);
            pk[4] = (byte)(spid >> 8); pk[5] = (byte)spid; pk[6] = (byte)id++;
            Array.Copy(data, p, pk, 8, n); net.Write(pk); p += n;
        } while (p < data.Length);
        net.Flush();
    }

    // ---------------------------------------------------------------- login

    void PreLogin()
    {
        // VERSION 15.0.2000, ENCRYPTION NOT_SUP (no TLS), INSTOPT 0, THREADID, MARS off
        byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++) { o.U8((byte)i); o.U16BE(off); o.U16BE(opts[i].Length); off += opts[i].Length; }
        o.U8(0xFF);
        foreach (var b in opts) o.Bytes(b);
    }

    bool Login(byte[] d)
    {
        string Str(int at) { int off = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, off, n * 2); }
        packetSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        string user = Str(40), database = Str(68);
        if (database.Length == 0) database = "master";
        // Integrated authentication is always refused and no password is ever read, so any SQL
        // login name succeeds when the database file exists, whereas SQL Server accepts both kinds
        // of login and verifies the credentials.
        if ((d[25] & 0x80) != 0) { Error(new SqlError(18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication."), 0xFD, 14); return false; }
        if (Program.DbFile(database) == null)
        {
            ErrorToken(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            Error(new SqlError(18456, "Login failed for user '" + user + "'."), 0xFD, 14);
            return false;
        }
        Open(database); loginDb = db;
        EnvStr(1, db, "master");
        o.U8(0xAB); var inf = InfoBody(5701, 0, "Changed database context to '" + db + "'."); o.U16(inf.Length); o.Bytes(inf);
        Env(7, new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[0]);   // SQL_Latin1_General_CP1_CI_AS
        var ack = new W(); ack.U8(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 }); ack.BVar("Microsoft SQL Server"); ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        o.U8(0xAD); o.U16((int)ack.Buf.Length); o.Bytes(ack.Buf.ToArray());
        EnvStr(4, packetSize.ToString(), "4096");
        Done(0xFD, 0, 0, 0);
        return true;
    }

    void Reset(bool keepTran)
    {
        if (!keepTran) AbortTran();
        if (!db.Equals(loginDb, StringComparison.OrdinalIgnoreCase)) { Close(); Open(loginDb); }
        // Only the transaction, the current database and NOCOUNT are reset here, while SQL
        // Server's connection reset also clears other SET options, temporary tables and the rest
        // of the session state.
        nocount = false;
        Env(18, new byte[0], new byte[0]);
    }

    // ---------------------------------------------------------------- SQLite connection

    public void Open(string name)
    {
        string f = Program.DbFile(name) ?? throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
        Close();
        con = new SqliteConnection("Data Source=" + f + ";Pooling=False");
        con.Open();
        h = con.Handle;
        // A locked database is waited on for at most 30 seconds and then fails as error 1222
        // through Map, whereas SQL Server's default lock timeout waits without limit.
        raw.sqlite3_busy_timeout(h, 30000);
        db = Path.GetFileNameWithoutExtension(f); ctx.Db = db;
        con.CreateFunction("getdate", () => Fmt(DateTime.Now), false);
        con.CreateFunction("getutcdate", () => Fmt(DateTime.UtcNow), false);
        con.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        con.CreateFunction("right", (string s, long? n) => s == null || n == null ? null : s.Substring(Math.Max(0, s.Length - (int)Math.Max(0, n.Value))), true);
        con.CreateFunction("left", (string s, long? n) => s == null || n == null ? null : s.Substring(0, (int)Math.Clamp(n.Value, 0, s.Length)), true);
        con.CreateFunction("len", (string s) => s == null ? (long?)null : s.TrimEnd(' ').Length, true);
        con.CreateFunction("db_id", (string n) => { int i = Program.Databases().FindIndex(x => x.Equals(n, StringComparison.OrdinalIgnoreCase)); return i < 0 ? (long?)null : i + 1; }, false);
        con.CreateFunction("db_name", () => db, false);
        con.CreateFunction("objname", (string n) => n == null ? null : Sql.Lex(n).Where(t => t.Name).Select(t => t.V).LastOrDefault(), true);
    }

    public void Close() { con?.Dispose(); con = null; inTran = false; }

    string Attach(string name)
    {
        string f = Program.DbFile(name) ?? throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
        name = Path.GetFileNameWithoutExtension(f);
        if (!Query("PRAGMA database_list").Any(r => name.Equals(r[1] as string, StringComparison.OrdinalIgnoreCase)))
            Exec("ATTACH DATABASE " + "'" + f.Replace("'", "''") + "' AS " + Sql.Q(name));
        return name;
    }

    void Exec(string sql) { using var c = con.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }
    List<object[]> Query(string sql, params object[] args)
    {
        using var c = con.CreateCommand(); c.CommandText = sql;
        for (int i = 0; i < args.Length; i++) c.Parameters.AddWithValue("@p" + i, args[i]);
        using var r = c.ExecuteReader(); var l = new List<object[]>();
        while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); l.Add(v); }
        return l;
    }

    // ---------------------------------------------------------------- requests

    static int SkipHeaders(byte[] d) => d.Length >= 4 && BitConverter.ToInt32(d, 0) is int n && n >= 4 && n <= d.Length && (n == 4 || BitConverter.ToInt32(d, 4) <= n) ? n : 0;

    void SqlBatch(byte[] d)
    {
        int p = SkipHeaders(d);
        pars.Clear();
        Batch(Encoding.Unicode.GetString(d, p, d.Length - p), null, false);
    }

    /// <summary>Runs the T-SQL statements of a batch; stops at the first error.</summary>
    public bool Batch(string tsql, Dictionary<string, object> p, bool inProc)
    {
        if (p != null) pars = p;
        var t = Sql.Lex(tsql);
        try
        {
            // The first failing statement ends the whole batch, while SQL Server goes on to the
            // next statement after statement-level errors such as a duplicate key, unless
            // XACT_ABORT is on.
            foreach (var r in Sql.Statements(t)) Statement(t, r.a, r.b, inProc);
            return true;
        }
        catch (Exception e) { Error(e, inProc ? (byte)0xFF : (byte)0xFD); }
        return false;
    }

    void Rpc(byte[] d)
    {
        var r = new BinaryReader(new MemoryStream(d)); r.BaseStream.Position = SkipHeaders(d);
        // Only procedure id 10, sp_executesql, is recognised; any other system procedure id
        // becomes '?' and fails with error 2812 below, where SQL Server would run that procedure.
        int nl = r.ReadUInt16(); string proc = nl == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.ReadBytes(nl * 2));
        r.ReadUInt16();
        var args = new List<(string, object)>();
        bool ok = true;
        try
        {
            while (r.BaseStream.Position < d.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                if ((r.ReadByte() & 1) != 0) throw new SqlError(8009, "Output parameters are not supported (" + name + ").");
                args.Add((name, Tds.ReadParam(r)));
            }
        }
        catch (Exception e) { Error(e, 0xFF); ok = false; }
        if (!ok) { }
        else if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0)
        {
            var p = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var (n, v) in args.Skip(2)) p[n.StartsWith("@") ? n : "@" + n] = v;
            ok = Batch(args[0].Item2 as string ?? "", p, true);
        }
        else { Error(new SqlError(2812, "Could not find stored procedure '" + proc + "'."), 0xFF); ok = false; }
        o.U8(0x79); o.U32(ok ? 0 : 1);
        Done(0xFE, ok ? 0 : 2, 0, 0);
    }

    void TranRequest(byte[] d)
    {
        int p = SkipHeaders(d), req = BitConverter.ToUInt16(d, p);
        try
        {
            // Only begin, commit and rollback are handled; a save point and the other transaction
            // manager requests that SQL Server accepts all end in error 4002.
            if (req == 5) Begin(); else if (req == 7) Commit(); else if (req == 8) Rollback();
            else throw new SqlError(4002, "Unsupported transaction manager request " + req + ".");
            Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) { Error(e, 0xFD); }
    }

    void Begin()
    {
        // A second BEGIN is an error here, whereas SQL Server nests transactions by raising
        // @@TRANCOUNT and commits only at the outermost COMMIT.
        if (inTran) throw new SqlError(8509, "A transaction is already active on this connection.");
        // BEGIN IMMEDIATE takes SQLite's write lock on the whole database file at once, so another
        // connection's writes wait until this transaction ends, unlike SQL Server's row and page
        // locks.
        Exec("BEGIN IMMEDIATE"); inTran = true; tranId++;
        Env(8, BitConverter.GetBytes(tranId), new byte[0]);
    }
    void Commit()
    {
        if (!inTran) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        Exec("COMMIT"); inTran = false; Env(9, new byte[0], BitConverter.GetBytes(tranId));
    }
    void Rollback()
    {
        if (!inTran) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        AbortTran();
        Env(10, new byte[0], BitConverter.GetBytes(tranId));
    }
    /// <summary>Rolls back what SQLite still holds open (it may have ended the transaction itself).</summary>
    void AbortTran()
    {
        if (raw.sqlite3_get_autocommit(h) == 0) Exec("ROLLBACK");
        inTran = false;
    }

    // ---------------------------------------------------------------- statements

    void Statement(List<Tok> t, int a, int b, bool inProc)
    {
        byte done = inProc ? (byte)0xFF : (byte)0xFD;
        string w0 = t[a].V.ToUpperInvariant();
        int i1 = Sql.Nx(t, a + 1, b);
        string w1 = i1 < b ? t[i1].V.ToUpperInvariant() : "";
        int i2 = Sql.Nx(t, i1 + 1, b);
        if (w0 == "USE")
        {
            string old = db; if (inTran) throw new SqlError(226, "USE statement not allowed within multi-statement transaction.");
            Open(t[i1].V); EnvStr(1, db, old); Done(done, 0, 0, 0);
        }
        else if (w0 == "CREATE" && w1 == "DATABASE") { Program.CreateDatabase(t[i2].V, true); Done(done, 0, 0, 0); }
        else if (w0 == "SET")
        {
            if (t[i1].K == K.Par) throw new SqlError(137, "Must declare the scalar variable \"" + t[i1].V + "\".");
            // Every other SET option, such as XACT_ABORT or a transaction isolation level, is
            // accepted and ignored, while SQL Server applies it to the session.
            if (w1 == "NOCOUNT") nocount = t[i2].Is("on");
            Done(done, 0, 0, 0);
        }
        else if (w0 == "BEGIN" && w1.StartsWith("TRAN")) { Begin(); Done(done, 0, 0, 0); }
        else if (w0 == "COMMIT") { Commit(); Done(done, 0, 0, 0); }
        else if (w0 == "ROLLBACK") { Rollback(); Done(done, 0, 0, 0); }
        else if (w0 == "CREATE" && w1 == "TABLE")
        {
            var l = Sql.CreateTable(t, i2, b, ctx);
            Run(l[0], done, 0);
            foreach (var q in l.Skip(1)) Exec(q);
        }
        else if (w0 == "ALTER" && w1 == "TABLE") AlterTable(t, i2, b, done);
        else
        {
            var sb = new StringBuilder();
            if (w0 == "TRUNCATE") { sb.Append("DELETE FROM "); Sql.Emit(sb, t, i2, b, ctx); w0 = "DELETE"; }
            else if (w0 == "DELETE" && !t[i1].Is("from")) { sb.Append("DELETE FROM "); Sql.Emit(sb, t, i1, b, ctx); }
            else if (w0 == "CREATE" && (w1 == "VIEW" || w1 == "INDEX" || w1 == "UNIQUE" || w1.EndsWith("CLUSTERED")))
            {
                int e = b;   // index options WITH (...) / ON [PRIMARY] are left off
                if (w1 != "VIEW") e = t.FindIndex(a, x => x.Is("(")) is int op && op >= 0 && op < b ? Sql.Close(t, op, b) + 1 : b;
                var u = t.Skip(a).Take(e - a).Where(x => !(x.Is("clustered") || x.Is("nonclustered"))).ToList();
                Sql.Emit(sb, u, 0, u.Count, ctx);
            }
            else Sql.Emit(sb, t, a, b, ctx);
            Run(sb.ToString(), done, w0 == "SELECT" ? 0xC1 : w0 == "INSERT" ? 0xC3 : w0 == "DELETE" ? 0xC4 : w0 == "UPDATE" ? 0xC5 : 0);
        }
    }

    /// <summary>ALTER TABLE t ADD c1 ..., c2 ... / ALTER COLUMN / DROP COLUMN.</summary>
    void AlterTable(List<Tok> t, int a, int b, byte done)
    {
        var nm = new StringBuilder(); Sql.Emit(nm, t, a, a + 1, ctx);
        int i = Sql.Nx(t, a + 1, b);
        while (i < b && t[i].Is(".")) { nm.Clear(); int n = Sql.Nx(t, i + 1, b); Sql.Emit(nm, t, n, n + 1, ctx); i = Sql.Nx(t, n + 1, b); }
        string table = nm.ToString(), tname = Sql.Lex(table)[0].V;
        var act = t[i]; int j = Sql.Nx(t, i + 1, b);
        Exec("SAVEPOINT alter_table");
        try
        {
            if (act.Is("add") && !t[j].Is("constraint"))
            {
                if (t[j].Is("column")) j = Sql.Nx(t, j + 1, b);
                foreach (var r in Sql.Split(t, j, b, ","))
                {
                    int s = Sql.Nx(t, r.a, r.b); if (s >= r.b) continue;
                    var cd = Sql.Column(t, s, r.b, ctx);
                    // SQL Server can add an IDENTITY column to a table that already holds rows;
                    // here IDENTITY and PRIMARY KEY columns are always refused with error 4901.
                    if (cd.Identity || cd.Pk) throw new SqlError(4901, "ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified.");
                    bool constant = cd.Default == null || !Sql.Lex(cd.Default).Any(x => x.K == K.Id && !x.Is("null"));
                    if (constant) { Exec("ALTER TABLE " + table + " ADD COLUMN " + Sql.ColumnSql(cd, false)); continue; }
                    // SQLite adds no column with a default like getdate(): add it plain, fill it as SQL Server
                    // would (NULL, or the default when NOT NULL), then write the full definition into the schema.
                    Exec("ALTER TABLE " + table + " ADD COLUMN " + Sql.Q(cd.Name) + " " + cd.Type);
                    if (cd.NotNull) Exec("UPDATE " + table + " SET " + Sql.Q(cd.Name) + " = (" + cd.Default + ")");
                    PatchColumn(tname, cd.Name, Sql.ColumnSql(cd, false));
                }
            }
            else if (act.Is("alter") && t[j].Is("column"))
            {
                int s = Sql.Nx(t, j + 1, b); var cd = Sql.Column(t, s, b, ctx);
                var old = Query("SELECT dflt_value FROM pragma_table_info(@p0) WHERE name = @p1 COLLATE NOCASE", tname, cd.Name);
                if (old.Count == 0) throw new SqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + cd.Name + "' does not exist in table '" + tname + "'.");
                cd.Default = old[0][0] as string;
                if (cd.NotNull && Query("SELECT 1 FROM " + table + " WHERE " + Sql.Q(cd.Name) + " IS NULL LIMIT 1").Count > 0)
                    throw new SqlError(515, "Cannot insert the value NULL into column '" + cd.Name + "', table '" + tname + "'; column does not allow nulls. UPDATE fails.");
                PatchColumn(tname, cd.Name, Sql.ColumnSql(cd, false));
            }
            else
            {
                var sb = new StringBuilder("ALTER TABLE " + table + " "); Sql.Emit(sb, t, i, b, ctx);
                Exec(sb.ToString());
            }
            Exec("RELEASE alter_table");
        }
        catch { Exec("ROLLBACK TO alter_table"); Exec("RELEASE alter_table"); throw; }
        Done(done, 0, 0, 0);
    }

    /// <summary>Replaces one column definition in the CREATE TABLE text SQLite keeps (types and defaults only;
    /// the stored rows stay as they are).</summary>
    void PatchColumn(string table, string col, string def)
    {
        var sql = Query("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", table).Select(r => (string)r[0]).FirstOrDefault()
            ?? throw new SqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
        var t = Sql.Lex(sql);
        int open = t.FindIndex(x => x.Is("(")), close = Sql.Close(t, open, t.Count);
        foreach (var r in Sql.Split(t, open + 1, close, ","))
        {
            int s = Sql.Nx(t, r.a, r.b);
            if (!t[s].Name || !t[s].V.Equals(col, StringComparison.OrdinalIgnoreCase)) continue;
            int e = r.b; while (t[e - 1].K == K.WS) e--;
            if (t.Skip(s).Take(e - s).Any(x => x.Is("primary") || x.Is("unique")))
                throw new SqlError(5074, "The object 'PK_" + table + "' is dependent on column '" + col + "'.");
            string nsql = sql.Substring(0, t[s].P) + def + sql.Substring(t[e - 1].P + t[e - 1].L);
            long v = (long)Query("PRAGMA schema_version")[0][0];
            Exec("PRAGMA writable_schema = ON");
            Query("UPDATE sqlite_master SET sql = @p0 WHERE type = 'table' AND name = @p1 COLLATE NOCASE", nsql, table);
            Exec("PRAGMA schema_version = " + (v + 1));
            Exec("PRAGMA writable_schema = OFF");
            return;
        }
        throw new SqlError(4924, "Column '" + col + "' does not exist in table '" + table + "'.");
    }

    /// <summary>Runs one SQLite statement and writes its result set and DONE token.</summary>
    void Run(string sql, byte done, int cmd)
    {
        int rc = raw.sqlite3_prepare_v2(h, sql, out sqlite3_stmt st, out string tail);
        if (rc != raw.SQLITE_OK) throw Map(raw.sqlite3_errmsg(h).utf8_to_string());
        using (st)
        {
            for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
            {
                string n = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                if (n == null || !pars.TryGetValue(n, out object v)) throw new SqlError(137, "Must declare the scalar variable \"" + n + "\".");
                Bind(st, i, v);
            }
            int nc = raw.sqlite3_column_count(st);
            var names = new string[nc]; var decl = new string[nc];
            for (int i = 0; i < nc; i++) { names[i] = raw.sqlite3_column_name(st, i).utf8_to_string(); decl[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string(); }
            var rows = new List<object[]>();
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var row = new object[nc];
                for (int i = 0; i < nc; i++)
                    switch (raw.sqlite3_column_type(st, i))
                    {
                        case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(st, i); break;
                        case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(st, i); break;
                        case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                        case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                        default: row[i] = null; break;
                    }
                rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw Map(raw.sqlite3_errmsg(h).utf8_to_string());
            if (nc > 0)
            {
                var cols = Enumerable.Range(0, nc).Select(i => Tds.Column(names[i], decl[i], rows, i)).ToArray();
                var res = new W();
                Tds.ColMetaData(res, cols);
                foreach (var row in rows) Tds.Row(res, cols, row);
                o.Bytes(res.Buf.ToArray());
                Done(done, nocount ? 0 : 0x10, 0xC1, rows.Count);
            }
            else if (cmd != 0) Done(done, nocount ? 0 : 0x10, cmd, raw.sqlite3_changes(h));
            else Done(done, 0, 0, 0);
        }
    }

    static void Bind(sqlite3_stmt st, int i, object v)
    {
        switch (v)
        {
            case null: raw.sqlite3_bind_null(st, i); break;
            case bool x: raw.sqlite3_bind_int64(st, i, x ? 1 : 0); break;
            case long x: raw.sqlite3_bind_int64(st, i, x); break;
            case double x: raw.sqlite3_bind_double(st, i, x); break;
            case decimal x: raw.sqlite3_bind_double(st, i, (double)x); break;
            case DateTime x: raw.sqlite3_bind_text(st, i, Fmt(x)); break;
            case Date x: raw.sqlite3_bind_text(st, i, x.D.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)); break;
            case Guid x: raw.sqlite3_bind_text(st, i, x.ToString().ToUpperInvariant()); break;
            case byte[] x: raw.sqlite3_bind_blob(st, i, x); break;
            default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
        }
    }

    /// <summary>datetime as stored: rounded to SQL Server's 1/300 s, so that values read back compare equal.</summary>
    public static string Fmt(DateTime d)
    {
        return d.Date.AddMilliseconds(Tds.T300ToMs(Tds.ToT300(d.TimeOfDay))).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }

    static SqlError Map(string m)
    {
        // Error numbers are chosen from words in SQLite's English message, anything unmatched
        // becomes 50000, and the text stays SQLite's wording rather than SQL Server's message.
        int n = m.Contains("no such table") || m.Contains("no such view") ? 208 : m.Contains("no such column") ? 207 : m.Contains("UNIQUE constraint") ? 2627
            : m.Contains("NOT NULL constraint") ? 515 : m.Contains("already exists") ? 2714 : m.Contains("syntax error") ? 102 : m.Contains("ambiguous column") ? 209
            : m.Contains("duplicate column") ? 2705 : m.Contains("database is locked") ? 1222 : 50000;
        return new SqlError(n, m);
    }

    // ---------------------------------------------------------------- tokens

    void Done(byte token, int status, int cmd, long count)
    {
        o.U8(token); lastDone = (int)o.Buf.Length; o.U16(status | 1); o.U16(cmd); o.U64((ulong)count);
    }

    void Error(Exception x, byte done, byte cls = 16)
    {
        var e = x as SqlError ?? (x is SqliteException q ? Map(q.Message) : x is FormatException || x is InvalidCastException || x is OverflowException
            ? new SqlError(245, "Conversion failed: " + x.Message) : new SqlError(50000, x.Message));
        Console.Error.WriteLine("error " + e.Number + ": " + e.Message);
        ErrorToken(e.Number, cls, e.Message);
        Done(done, 2, 0, 0);
    }

    void ErrorToken(int number, byte cls, string msg)
    {
        var b = InfoBody(number, cls, msg); o.U8(0xAA); o.U16(b.Length); o.Bytes(b);
    }

    static byte[] InfoBody(int number, byte cls, string msg)
    {
        var w = new W(); w.U32(number); w.U8(1); w.U8(cls);
        // The server name is fixed, the procedure name empty and the line number always 1, while
        // SQL Server reports its instance name and the line within the batch.
        w.U16(msg.Length); w.Bytes(Encoding.Unicode.GetBytes(msg)); w.BVar("NODEWATCH-SQL"); w.BVar(""); w.U32(1);
        return w.Buf.ToArray();
    }

    void EnvStr(byte type, string nv, string ov)
    {
        var w = new W(); w.U8(type); w.BVar(nv); w.BVar(ov);
        o.U8(0xE3); o.U16((int)w.Buf.Length); o.Bytes(w.Buf.ToArray());
    }

    void Env(byte type, byte[] nv, byte[] ov)
    {
        o.U8(0xE3); o.U16(3 + nv.Length + ov.Length); o.U8(type);
        o.U8((byte)nv.Length); o.Bytes(nv); o.U8((byte)ov.Length); o.Bytes(ov);
    }
}

/// <summary>Value of a DATE parameter (kept apart from datetime so that it is stored without time).</summary>
record Date(DateTime D);

/// <summary>Little-endian writer of TDS data.</summary>
class W
{
    public MemoryStream Buf = new MemoryStream();
    public void U8(byte v) => Buf.WriteByte(v);
    public void U16(int v) { U8((byte)v); U8((byte)(v >> 8)); }
    public void U16BE(int v) { U8((byte)(v >> 8)); U8((byte)v); }
    public void U32(long v) { U16((int)(v & 0xFFFF)); U16((int)(v >> 16 & 0xFFFF)); }
    public void U64(ulong v) { U32((long)(v & 0xFFFFFFFF)); U32((long)(v >> 32)); }
    public void Bytes(byte[] b) => Buf.Write(b);
    public void BVar(string s) { U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
}

/// <summary>Column of a result set as sent in COLMETADATA.</summary>
class Col { public string Name; public byte Type; public int Len, Prec, Scale; public bool Plp; }

/// <summary>TDS data types: parameters in, result sets out.</summary>
static class Tds
{
    /// <summary>Time of day in SQL Server's datetime unit, 1/300 s, rounded.</summary>
    internal static long ToT300(TimeSpan timeOfDay) { return (timeOfDay.Ticks * 3 + 50000) / 100000; }
    internal static long T300ToMs(long t300) { return (t300 * 10 + 1) / 3; }

    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    /// <summary>Reads TYPE_INFO and value of an RPC parameter.</summary>
    public static object ReadParam(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:   // INTN BITN FLTN MONEYN DATETIMN GUID
                {
                    int max = r.ReadByte(), n = r.ReadByte();
                    if (n == 0) return null;
                    var b = r.ReadBytes(n);
                    switch (type)
                    {
                        case 0x26: return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
                        case 0x68: return b[0] != 0;
                        case 0x6D: return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                        case 0x6E: return (n == 4 ? BitConverter.ToInt32(b) : (long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
                        case 0x6F:
                            if (n == 4) return Base1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2));
                            return Base1900.AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Tds.T300ToMs(BitConverter.ToUInt32(b, 4)));
                        default: return new Guid(b);
                    }
                }
            case 0x6A: case 0x6C:   // DECIMALN NUMERICN
                {
                    r.ReadByte(); r.ReadByte(); int scale = r.ReadByte(), n = r.ReadByte();
                    if (n == 0) return null;
                    bool pos = r.ReadByte() == 1; var m = new int[4];
                    for (int i = 0; i < (n - 1) / 4; i++) m[i] = r.ReadInt32();
                    return new decimal(m[0], m[1], m[2], !pos, (byte)scale);
                }
            case 0x28: { int n = r.ReadByte(); if (n == 0) return null; var b = r.ReadBytes(3); return new Date(DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16)); }
            case 0x29: case 0x2A: case 0x2B:   // TIMEN DATETIME2N DATETIMEOFFSETN
                {
                    int scale = r.ReadByte(), n = r.ReadByte();
                    if (n == 0) return null;
                    var b = r.ReadBytes(n); int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long tm = 0; for (int i = tl - 1; i >= 0; i--) tm = tm << 8 | b[i];
                    for (int i = scale; i < 7; i++) tm *= 10;
                    if (type == 0x29) return new TimeSpan(tm).ToString();
                    var d = DateTime.MinValue.AddDays(b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16).AddTicks(tm);
                    // A DATETIMEOFFSET parameter comes back as a plain DateTime and its offset is
                    // not kept, whereas SQL Server stores the offset together with the value.
                    if (type == 0x2B) d = d.AddMinutes(BitConverter.ToInt16(b, tl + 3)).ToLocalTime();
                    return d;
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:   // (N)VARCHAR (N)CHAR VARBINARY BINARY
                {
                    int max = r.ReadUInt16();
                    bool bin = type == 0xA5 || type == 0xAD, uni = type == 0xE7 || type == 0xEF;
                    if (!bin) r.ReadBytes(5);
                    byte[] b;
                    if (max == 0xFFFF) b = Plp(r);
                    else { int n = r.ReadUInt16(); b = n == 0xFFFF ? null : r.ReadBytes(n); }
                    if (b == null || bin) return b;
                    return uni ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
                }
            case 0x63: case 0x23: case 0x22:   // NTEXT TEXT IMAGE
                {
                    r.ReadInt32(); if (type != 0x22) r.ReadBytes(5);
                    int n = r.ReadInt32(); if (n < 0) return null;
                    var b = r.ReadBytes(n);
                    return type == 0x22 ? b : type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
                }
            default: throw new SqlError(8009, "The incoming TDS RPC protocol stream is incorrect: type 0x" + type.ToString("X2") + " is not supported.");
        }
    }

    static byte[] Plp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = r.ReadInt32()) != 0;) ms.Write(r.ReadBytes(n));
        return ms.ToArray();
    }

    /// <summary>TDS type of a result column: from the declared SQL Server type kept in SQLite, else from the values.</summary>
    public static Col Column(string name, string decl, List<object[]> rows, int i)
    {
        var c = new Col { Name = name ?? "" };
        var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
        string bt = null; int[] args = new int[0];
        if (decl != null)
        {
            int p = decl.IndexOf('(');
            bt = (p < 0 ? decl : decl.Substring(0, p)).Trim().ToLowerInvariant();
            if (p >= 0) args = decl.Substring(p + 1).TrimEnd(')').Split(',').Select(x => int.TryParse(x.Trim(), out int v) ? v : -1).ToArray();
        }
        // the longest value, measured only where the column's type depends on it
        int maxStr() => vals.Count == 0 ? 0 : vals.Max(v => v is byte[] b ? b.Length : Convert.ToString(v, CultureInfo.InvariantCulture).Length);
        switch (bt)
        {
            case "int": case "integer": c.Type = 0x26; c.Len = 4; break;
            case "bigint": c.Type = 0x26; c.Len = 8; break;
            case "smallint": c.Type = 0x26; c.Len = 2; break;
            case "tinyint": c.Type = 0x26; c.Len = 1; break;
            case "bit": c.Type = 0x68; c.Len = 1; break;
            case "float": c.Type = 0x6D; c.Len = args.Length > 0 && args[0] > 0 && args[0] <= 24 ? 4 : 8; break;
            case "real": c.Type = 0x6D; c.Len = 4; break;
            case "decimal": case "numeric": c.Type = 0x6A; c.Len = 17; c.Prec = args.Length > 0 && args[0] > 0 ? args[0] : 18; c.Scale = args.Length > 1 && args[1] >= 0 ? args[1] : 0; break;
            case "money": c.Type = 0x6E; c.Len = 8; break;
            case "smallmoney": c.Type = 0x6E; c.Len = 4; break;
            // datetime2 and datetimeoffset columns are sent as the 8-byte DATETIME type, so
            // precision finer than 1/300 s and any offset are lost; SQL Server sends them as
            // DATETIME2 and DATETIMEOFFSET.
            case "datetime": case "datetime2": case "datetimeoffset": c.Type = 0x6F; c.Len = 8; break;
            case "smalldatetime": c.Type = 0x6F; c.Len = 4; break;
            case "date": c.Type = 0x28; break;
            case "time": c.Type = 0x29; c.Len = 7; break;
            case "uniqueidentifier": c.Type = 0x24; c.Len = 16; break;
            case "binary": case "varbinary": case "image": case "timestamp": case "rowversion":
                c.Type = 0xA5; c.Plp = bt == "image" || args.Length > 0 && (args[0] < 0 || args[0] > 8000) || maxStr() > 8000;
                c.Len = Math.Max(1, args.Length > 0 ? Math.Min(args[0], 8000) : 8000); break;
            default:
                if (bt != null && Sql.IsCharType(bt))
                {
                    // Every character type, including varchar, char and text, is sent as NVARCHAR
                    // with the one fixed collation, whereas SQL Server sends non-Unicode columns
                    // as VARCHAR types.
                    c.Type = 0xE7; c.Plp = bt.Contains("text") || bt == "xml" || args.Length > 0 && (args[0] < 0 || args[0] > 4000) || maxStr() > 4000;
                    c.Len = bt == "sysname" ? 256 : Math.Max(2, Math.Min(8000, 2 * (args.Length > 0 && args[0] > 0 ? args[0] : 4000)));
                    break;
                }
                if (vals.Any(v => v is string))
                {
                    if (vals.All(v => v is string s && s.Length == 23 && DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))) { c.Type = 0x6F; c.Len = 8; }
                    else { c.Type = 0xE7; c.Plp = maxStr() > 4000; c.Len = 8000; }
                }
                else if (vals.Any(v => v is byte[])) { c.Type = 0xA5; c.Plp = maxStr() > 8000; c.Len = 8000; }
                else if (vals.Any(v => v is double)) { c.Type = 0x6D; c.Len = 8; }
                else { c.Type = 0x26; c.Len = vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 4 : 8; }
                break;
        }
        if (c.Plp) c.Len = 0xFFFF;
        return c;
    }

    public static void ColMetaData(W o, Col[] cols)
    {
        o.U8(0x81); o.U16(cols.Length);
        foreach (var c in cols)
        {
            o.U32(0); o.U16(0x0009);   // user type; nullable, updateable unknown
            o.U8(c.Type);
            switch (c.Type)
            {
                case 0x28: break;
                case 0x29: o.U8(7); break;
                case 0x6A: o.U8(17); o.U8((byte)c.Prec); o.U8((byte)c.Scale); break;
                case 0xE7: o.U16(c.Len); o.Bytes(Collation); break;
                case 0xA5: o.U16(c.Len); break;
                default: o.U8((byte)c.Len); break;
            }
            o.BVar(c.Name);
        }
    }

    public static void Row(W o, Col[] cols, object[] row)
    {
        o.U8(0xD1);
        for (int i = 0; i < cols.Length; i++)
        {
            var c = cols[i]; var v = row[i];
            if (v == null)
            {
                if (c.Plp) o.U64(ulong.MaxValue);
                else if (c.Type == 0xE7 || c.Type == 0xA5) o.U16(0xFFFF);
                else o.U8(0);
                continue;
            }
            var inv = CultureInfo.InvariantCulture;
            switch (c.Type)
            {
                case 0x26:
                    long l = v is string s0 ? long.Parse(s0, inv) : v is double d0 ? (long)d0 : Convert.ToInt64(v);
                    o.U8((byte)c.Len);
                    if (c.Len == 1) o.U8((byte)l); else if (c.Len == 2) o.U16((int)l); else if (c.Len == 4) o.U32((int)l & 0xFFFFFFFFL); else o.U64((ulong)l);
                    break;
                case 0x68:
                    o.U8(1); o.U8((byte)(v is string s1 ? (s1.Equals("true", StringComparison.OrdinalIgnoreCase) || double.TryParse(s1, NumberStyles.Float, inv, out double x1) && x1 != 0 ? 1 : 0) : Convert.ToDouble(v) != 0 ? 1 : 0));
                    break;
                case 0x6D:
                    double dv = Convert.ToDouble(v, inv);
                    o.U8((byte)c.Len); o.Bytes(c.Len == 4 ? BitConverter.GetBytes((float)dv) : BitConverter.GetBytes(dv));
                    break;
                case 0x6A:
                    {
                        decimal m = Math.Round(v is double d1 ? (decimal)d1 : Convert.ToDecimal(v, inv), c.Scale, MidpointRounding.AwayFromZero);
                        for (int k = 0; k < c.Scale; k++) m *= 10;
                        var bits = decimal.GetBits(decimal.Truncate(m));
                        o.U8(17); o.U8((byte)(m < 0 ? 0 : 1)); o.U32(bits[0] & 0xFFFFFFFFL); o.U32(bits[1] & 0xFFFFFFFFL); o.U32(bits[2] & 0xFFFFFFFFL); o.U32(0);
                        break;
                    }
                case 0x6E:
                    {
                        long m = (long)Math.Round((v is double d2 ? (decimal)d2 : Convert.ToDecimal(v, inv)) * 10000m);
                        o.U8((byte)c.Len);
                        if (c.Len == 4) o.U32((int)m & 0xFFFFFFFFL); else { o.U32((m >> 32) & 0xFFFFFFFFL); o.U32(m & 0xFFFFFFFFL); }
                        break;
                    }
                case 0x6F:
                    {
                        var d = ToDate(v);
                        int days = (d.Date - Base1900).Days;
                        if (c.Len == 4) { o.U8(4); o.U16(days); o.U16((int)d.TimeOfDay.TotalMinutes); break; }
                        long t300 = ToT300(d.TimeOfDay);
                        if (t300 >= 300L * 86400) { days++; t300 = 0; }
                        o.U8(8); o.U32(days & 0xFFFFFFFFL); o.U32(t300);
                        break;
                    }
                case 0x28:
                    {
                        int days = (ToDate(v).Date - DateTime.MinValue).Days;
                        o.U8(3); o.U8((byte)days); o.U8((byte)(days >> 8)); o.U8((byte)(days >> 16));
                        break;
                    }
                case 0x29:
                    {
                        long tk = (v is string s2 && TimeSpan.TryParse(s2, inv, out var ts) ? ts : ToDate(v).TimeOfDay).Ticks;
                        o.U8(5); for (int k = 0; k < 5; k++) o.U8((byte)(tk >> (8 * k)));
                        break;
                    }
                case 0x24:
                    o.U8(16); o.Bytes(v is byte[] g && g.Length == 16 ? g : Guid.Parse(Convert.ToString(v, inv)).ToByteArray());
                    break;
                default:
                    var b = c.Type == 0xA5 ? (v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, inv)))
                        : Encoding.Unicode.GetBytes(v is byte[] bb ? BitConverter.ToString(bb) : v is double d3 ? d3.ToString("R", inv) : Convert.ToString(v, inv));
                    if (!c.Plp) { o.U16(b.Length); o.Bytes(b); break; }
                    o.U64((ulong)b.Length);
                    if (b.Length > 0) { o.U32(b.Length); o.Bytes(b); }
                    o.U32(0);
                    break;
            }
        }
    }

    static DateTime ToDate(object v)
    {
        if (v is string s) return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.None);
        if (v is double d) return DateTime.FromOADate(d - 2);
        return Base1900.AddDays(Convert.ToDouble(v));
    }
}
