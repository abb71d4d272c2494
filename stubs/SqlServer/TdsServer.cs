// Stand-in for SQL Server: the TDS 7.4 protocol layer. It speaks what System.Data.SqlClient sends
// (PRELOGIN without encryption, LOGIN7, SQL batches, RPC calls, transaction-manager requests,
// ATTENTION) and hands the work to an ISession of the engine, which runs it on PostgreSQL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SqlServerStandIn
{
    /// <summary>Listens on 127.0.0.1 and serves each connection on a thread of its own.</summary>
    public sealed class TdsServer
    {
        readonly IEngine engine;
        readonly int port;
        readonly Action<string> log;
        int lastId;

        public TdsServer(IEngine engine, int port, Action<string> log)
        {
            this.engine = engine; this.port = port; this.log = log;
        }

        public void Run()
        {
            // Binds only to the loopback addresses: IPv4 always, and IPv6 when that socket can be
            // opened. Only clients on the same machine can therefore connect. SQL Server can also
            // listen on the machine's network addresses when TCP is enabled for them.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            try
            {
                var v6 = new TcpListener(IPAddress.IPv6Loopback, port);
                v6.Start();
                new Thread(() => Accept(v6)) { IsBackground = true }.Start();
            }
            catch (SocketException) { }
            log("listening on 127.0.0.1:" + port);
            Accept(listener);
        }

        void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                int id = Interlocked.Increment(ref lastId);
                new Thread(() => new TdsConnection(engine, client, id, log).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One client connection: one ISession.</summary>
    sealed class TdsConnection
    {
        const byte PktBatch = 1, PktRpc = 3, PktReply = 4, PktAttention = 6, PktTm = 14, PktLogin = 16, PktPrelogin = 18;
        const byte StatusEom = 0x01, StatusReset = 0x08;
        internal const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        internal const ushort CmdSelect = 0xC1, CmdInsert = 0xC3;
        // SQL_Latin1_General_CP1_CI_AS
        internal static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Encoding Ucs2 = Encoding.Unicode;

        readonly IEngine engine;
        readonly TcpClient tcp;
        readonly NetworkStream stream;
        readonly int id;
        readonly Action<string> log;
        readonly object stateLock = new object();
        int packetSize = 4096;
        byte packetId;
        ISession session;
        string loginDatabase = "master", clientDatabase = "master";
        long lastTransaction;
        byte[] transaction;
        bool requestActive;
        volatile bool attention;
        // The token stream of the response being built; sent in packets as it fills.
        readonly MemoryStream outBuf = new MemoryStream();
        readonly Dictionary<int, string[]> prepared = new Dictionary<int, string[]>();
        int lastHandle;

        public TdsConnection(IEngine engine, TcpClient tcp, int id, Action<string> log)
        {
            this.engine = engine; this.tcp = tcp; this.id = id; this.log = log;
            tcp.NoDelay = true;
            stream = tcp.GetStream();
        }

        void Log(string s) => log("c" + id + " " + s);

        public void Run()
        {
            Task running = null;
            try
            {
                while (true)
                {
                    byte type, status;
                    byte[] data = ReadMessage(out type, out status);
                    if (data == null) break;
                    if (type == PktAttention) { Attention(); continue; }
                    running?.Wait();
                    running = null;
                    switch (type)
                    {
                        case PktPrelogin: Prelogin(data); break;
                        case PktLogin: Login(data); break;
                        case PktBatch:
                        case PktRpc:
                        case PktTm:
                            lock (stateLock) { requestActive = true; attention = false; }
                            running = Task.Factory.StartNew(() => Request(type, status, data), TaskCreationOptions.LongRunning);
                            break;
                        default:
                            Log("unsupported packet type " + type);
                            return;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Log("connection error: " + e); }
            finally
            {
                // A client that goes away (its command timed out, or it closed) ends what its session runs, as SQL Server
                // does: a statement left waiting on a lock would otherwise keep its transaction's locks from the others.
                if (running != null && !running.IsCompleted)
                {
                    Log("client gone while a request runs: cancelled");
                    try { session?.Cancel(); } catch (Exception) { }
                }
                try { running?.Wait(); } catch (Exception) { }
                try { session?.Dispose(); } catch (Exception e) { Log("dispose: " + e.Message); }
                tcp.Close();
                Log("closed");
            }
        }

        // ---- packets ----

        byte[] ReadMessage(out byte type, out byte status)
        {
            var msg = new MemoryStream();
            type = 0; status = 0;
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadFull(header, 8)) return null;
                int len = (header[2] << 8) | header[3];
                if (first) { type = header[0]; status = header[1]; first = false; }
                var body = new byte[Math.Max(0, len - 8)];
                if (!ReadFull(body, body.Length)) return null;
                msg.Write(body, 0, body.Length);
                if ((header[1] & StatusEom) != 0) return msg.ToArray();
            }
        }

        bool ReadFull(byte[] buf, int count)
        {
            int off = 0;
            while (off < count)
            {
                int n = stream.Read(buf, off, count - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        /// <summary>Sends whole packets of what has been built; all of it, ending the message, when eom.</summary>
        void Send(bool eom)
        {
            int max = packetSize - 8;
            byte[] all = outBuf.ToArray();
            int off = 0;
            while (true)
            {
                int remaining = all.Length - off;
                if (!eom && remaining <= max) break;
                int n = Math.Min(max, remaining);
                bool last = eom && n == remaining;
                var pkt = new byte[n + 8];
                pkt[0] = PktReply; pkt[1] = last ? StatusEom : (byte)0;
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                // Byte 4 is always zero and byte 5 is the low byte of the connection number, so
                // the SPID a client reads repeats after 255 connections. SQL Server writes its
                // full session id across both bytes.
                pkt[4] = 0; pkt[5] = (byte)id;
                pkt[6] = ++packetId; pkt[7] = 0;
                Buffer.BlockCopy(all, off, pkt, 8, n);
                stream.Write(pkt, 0, pkt.Length);
                off += n;
                if (last) break;
            }
            outBuf.SetLength(0);
            if (eom) packetId = 0;
            else outBuf.Write(all, off, all.Length - off);
        }

        /// <summary>Adds one token to the response, unless an ATTENTION has stopped the request.</summary>
        internal void Token(byte[] token)
        {
            if (attention) return;
            outBuf.Write(token, 0, token.Length);
            if (outBuf.Length >= packetSize * 4) Send(false);
        }

        // ---- PRELOGIN and LOGIN7 ----

        void Prelogin(byte[] data)
        {
            // VERSION 15.0.2000, ENCRYPTION NOT_SUP, INSTOPT ok, THREADID empty, MARS off.
            var options = new List<(byte, byte[])>
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[0]),
                (4, new byte[] { 0 }),
            };
            int off = options.Count * 5 + 1;
            var head = new MemoryStream();
            var body = new MemoryStream();
            foreach (var (token, value) in options)
            {
                head.WriteByte(token);
                head.WriteByte((byte)(off >> 8)); head.WriteByte((byte)off);
                head.WriteByte((byte)(value.Length >> 8)); head.WriteByte((byte)value.Length);
                body.Write(value, 0, value.Length);
                off += value.Length;
            }
            head.WriteByte(0xFF);
            outBuf.Write(head.ToArray(), 0, (int)head.Length);
            outBuf.Write(body.ToArray(), 0, (int)body.Length);
            Send(true);
        }

        void Login(byte[] d)
        {
            int requested = BitConverter.ToInt32(d, 8);
            string Field(int at)
            {
                int o = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2);
                return n == 0 || o + n * 2 > d.Length ? "" : Ucs2.GetString(d, o, n * 2);
            }
            // Only the user, application and database fields are read; the password field is never
            // looked at. Any login name and password are accepted once the engine opens the
            // database, whereas SQL Server checks the credentials and refuses a wrong password
            // with error 18456.
            string user = Field(40), app = Field(48), database = Field(68);
            if (database == "") database = "master";
            var t = new TokenWriter();
            try
            {
                session = engine.Open(database);
            }
            catch (Exception e)
            {
                Log("login to " + database + " failed: " + e.Message);
                var err = e as SqlError ?? new SqlError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
                t.Error(err);
                t.Done(0xFD, DoneError, 0, 0);
                outBuf.Write(t.ToArray(), 0, t.Length);
                Send(true);
                return;
            }
            loginDatabase = clientDatabase = session.Database ?? database;
            Log("login " + user + " app '" + app + "' database " + loginDatabase);
            if (requested >= 512 && requested <= 32767 && requested != packetSize)
            {
                t.EnvChange(4, Ucs2Str(requested.ToString()), Ucs2Str(packetSize.ToString()));
            }
            t.EnvChange(1, Ucs2Str(loginDatabase), Ucs2Str("master"));
            t.Info(5701, 2, 0, "Changed database context to '" + loginDatabase + "'.", "");
            // The collation is always SQL_Latin1_General_CP1_CI_AS and the language is always
            // us_english, whatever the LOGIN7 request asks for. SQL Server takes the collation
            // from the database, and the language from the request or the login's default.
            t.EnvChange(7, Collation, new byte[0], true);
            t.EnvChange(2, Ucs2Str("us_english"), Ucs2Str(""));
            t.Info(5703, 1, 0, "Changed language setting to us_english.", "");
            // LOGINACK: interface SQL, TDS 7.4, program name, version 15.0.2000
            var ack = new TokenWriter();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            t.Byte(0xAD); t.UShort((ushort)ack.Length); t.Bytes(ack.ToArray());
            t.Done(0xFD, 0, 0, 0);
            outBuf.Write(t.ToArray(), 0, t.Length);
            Send(true);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
        }

        static byte[] Ucs2Str(string s)
        {
            return Ucs2.GetBytes(s);
        }

        // ---- ATTENTION ----

        void Attention()
        {
            lock (stateLock)
            {
                if (requestActive)
                {
                    Log("attention");
                    attention = true;
                    try { session?.Cancel(); } catch (Exception e) { Log("cancel: " + e.Message); }
                    return;
                }
                // Nothing runs: acknowledge at once.
                var t = new TokenWriter();
                t.Done(0xFD, DoneAttn, 0, 0);
                outBuf.SetLength(0);
                outBuf.Write(t.ToArray(), 0, t.Length);
                Send(true);
            }
        }

        // ---- requests ----

        void Request(byte type, byte status, byte[] data)
        {
            var client = new Response(this);
            bool committed = false;
            try
            {
                if ((status & StatusReset) != 0) Reset();
                var r = new Reader(data);
                // ALL_HEADERS
                if (data.Length >= 4)
                {
                    int total = r.Int();
                    if (total >= 4 && total <= data.Length) r.Pos = total; else r.Pos = 0;
                }
                if (type == PktBatch)
                {
                    string sql = Ucs2.GetString(data, r.Pos, data.Length - r.Pos);
                    Log("batch: " + Short(sql));
                    // Whether an ended transaction is later reported as committed (ENVCHANGE 9) or
                    // rolled back (10) depends only on whether the batch text contains commit as a
                    // whole word, in any case, even inside a string or a comment. SQL Server
                    // reports the way the transaction actually ended.
                    committed = ContainsWord(sql, "commit");
                    client.InProc = false;
                    Run(client, () => session.ExecuteBatch(sql, new Parameter[0], client));
                    client.End(0xFD);
                }
                else if (type == PktRpc)
                    Rpc(r, client);
                else
                    committed = Tm(r, client);
            }
            catch (Exception e)
            {
                Log("request failed: " + e);
                try { client.Fail(e as SqlError ?? new SqlError(50000, e.Message, 16), 0xFD); } catch (Exception) { }
            }
            lock (stateLock)
            {
                if (attention)
                {
                    // Tokens after the ATTENTION were dropped whole; what was built before it goes out.
                    attention = false;
                    var t = new TokenWriter();
                    t.Done(0xFD, DoneAttn, 0, 0);
                    outBuf.Write(t.ToArray(), 0, t.Length);
                }
                else
                {
                    var t = new TokenWriter();
                    EnvChanges(t, committed);
                    outBuf.Write(t.ToArray(), 0, t.Length);
                    client.WriteFinal();
                }
                try { Send(true); }
                catch (Exception e) { Log("send: " + e.Message); }
                requestActive = false;
            }
        }

        /// <summary>A pooled connection is reused: back to the state just after login.</summary>
        void Reset()
        {
            session?.Dispose();
            session = engine.Open(loginDatabase);
            clientDatabase = session.Database ?? loginDatabase;
            transaction = null;
            prepared.Clear();
        }

        /// <summary>ENVCHANGE for a transaction begun or ended and for a changed database.</summary>
        void EnvChanges(TokenWriter t, bool committed)
        {
            int depth;
            string db;
            try { depth = session.TransactionDepth; db = session.Database; }
            catch (Exception) { return; }
            if (depth == 0 && transaction != null)
            {
                t.EnvChange((byte)(committed ? 9 : 10), new byte[0], transaction, true);
                transaction = null;
            }
            else if (depth > 0 && transaction == null)
            {
                transaction = BitConverter.GetBytes(++lastTransaction + ((long)id << 32));
                t.EnvChange(8, transaction, new byte[0], true);
            }
            if (db != null && !string.Equals(db, clientDatabase, StringComparison.Ordinal))
            {
                t.EnvChange(1, Ucs2Str(db), Ucs2Str(clientDatabase));
                t.Info(5701, 1, 0, "Changed database context to '" + db + "'.", "");
                clientDatabase = db;
            }
        }

        /// <summary>Runs one statement or call; a thrown SqlError ends it with ERROR.</summary>
        bool Run(Response client, Action body)
        {
            try
            {
                body();
                return true;
            }
            catch (SqlError e)
            {
                Log("error " + e.Number + ": " + Short(e.Message));
                client.Failed(e);
            }
            catch (Exception e)
            {
                Log("engine failure: " + e);
                client.Failed(new SqlError(50000, e.Message, 16));
            }
            return false;
        }

        void Rpc(Reader r, Response client)
        {
            client.InProc = true;
            while (r.Pos < r.Data.Length)
            {
                string name;
                int nameLen = r.UShort();
                if (nameLen == 0xFFFF)
                {
                    int procId = r.UShort();
                    name = procId switch
                    {
                        10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec",
                        15 => "sp_unprepare", _ => "#proc" + procId
                    };
                }
                else name = r.UcsString(nameLen);
                // The option flags are read and dropped, so a request for recompilation or for no
                // metadata changes nothing here, unlike in SQL Server.
                r.UShort(); // option flags
                var ps = new List<RpcParameter>();
                while (r.Pos < r.Data.Length && r.Data[r.Pos] != 0x80 && r.Data[r.Pos] != 0xFF && r.Data[r.Pos] != 0xFE)
                    ps.Add(RpcParameter.Read(r));
                bool more = false;
                if (r.Pos < r.Data.Length) { r.Pos++; more = r.Pos < r.Data.Length; }
                Call(name, ps, client);
                client.EndProc(more);
            }
        }

        void Call(string name, List<RpcParameter> ps, Response client)
        {
            string lower = name.ToLowerInvariant();
            if (lower.StartsWith("dbo.")) lower = lower.Substring(4);
            if (lower.StartsWith("sys.")) lower = lower.Substring(4);
            int status = 0;
            List<RpcParameter> args = ps;
            bool ok;
            switch (lower)
            {
                case "sp_executesql":
                {
                    string sql = ps.Count > 0 ? ps[0].P.Value as string ?? "" : "";
                    args = ps.GetRange(Math.Min(2, ps.Count), ps.Count - Math.Min(2, ps.Count));
                    Log("sp_executesql: " + Short(sql) + Describe(args));
                    ok = Run(client, () => session.ExecuteBatch(sql, Params(args), client));
                    break;
                }
                case "sp_prepare":
                case "sp_prepexec":
                {
                    // @handle output, @params, @stmt [, values]
                    int handle = ++lastHandle;
                    string decl = ps.Count > 1 ? ps[1].P.Value as string ?? "" : "";
                    string sql = ps.Count > 2 ? ps[2].P.Value as string ?? "" : "";
                    // sp_prepare only stores the statement text and the declaration string under a
                    // new handle. The statement is not compiled or checked until sp_execute or
                    // sp_prepexec runs it, and the declaration is never used, so errors SQL Server
                    // reports at prepare time appear here only at execution.
                    prepared[handle] = new[] { sql, decl };
                    if (ps.Count > 0) ps[0].P.Value = handle;
                    args = ps.GetRange(Math.Min(3, ps.Count), ps.Count - Math.Min(3, ps.Count));
                    Log(lower + " " + handle + ": " + Short(sql) + Describe(args));
                    ok = lower == "sp_prepare" || Run(client, () => session.ExecuteBatch(sql, Params(args), client));
                    args = ps;
                    break;
                }
                case "sp_execute":
                {
                    int handle = ps.Count > 0 ? Convert.ToInt32(ps[0].P.Value) : 0;
                    args = ps.GetRange(Math.Min(1, ps.Count), ps.Count - Math.Min(1, ps.Count));
                    if (!prepared.TryGetValue(handle, out var stmt))
                    {
                        client.Failed(new SqlError(8179, "Could not find prepared statement with handle " + handle + "."));
                        ok = false;
                        break;
                    }
                    Log("sp_execute " + handle + Describe(args));
                    ok = Run(client, () => session.ExecuteBatch(stmt[0], Params(args), client));
                    args = ps;
                    break;
                }
                case "sp_unprepare":
                    if (ps.Count > 0 && ps[0].P.Value is int h) prepared.Remove(h);
                    ok = true;
                    break;
                default:
                    Log("rpc " + name + Describe(ps));
                    ok = Run(client, () => status = session.ExecuteProcedure(name, Params(ps), client));
                    break;
            }
            if (!ok) return;
            client.ReturnStatus(status);
            foreach (var p in args)
                if (p.P.IsOutput) client.ReturnValue(p);
        }

        static IReadOnlyList<Parameter> Params(List<RpcParameter> ps)
        {
            var list = new List<Parameter>(ps.Count);
            foreach (var p in ps) list.Add(p.P);
            return list;
        }

        static string Describe(List<RpcParameter> ps)
        {
            if (ps.Count == 0) return "";
            var sb = new StringBuilder(" [");
            foreach (var p in ps)
            {
                if (sb.Length > 2) sb.Append(", ");
                sb.Append(p.P.Name).Append('=');
                sb.Append(p.P.Value is DBNull ? "null" : p.P.Value is byte[] b ? "0x(" + b.Length + ")" : Short(Convert.ToString(p.P.Value, System.Globalization.CultureInfo.InvariantCulture), 40));
                if (p.P.IsOutput) sb.Append(" out");
            }
            return sb.Append(']').ToString();
        }

        /// <summary>Transaction-manager request; returns true for a commit.</summary>
        bool Tm(Reader r, Response client)
        {
            client.InProc = false;
            int kind = r.UShort();
            bool committed = false;
            switch (kind)
            {
                case 0: // TM_GET_DTC_ADDRESS: one row, one varbinary column
                    Log("tm get dtc address");
                    client.ResultSet(new[] { new Column { Name = "", Type = typeof(byte[]), MaxLength = 8000 } },
                        new[] { new object[] { new byte[0] } });
                    break;
                case 5: // TM_BEGIN_XACT
                {
                    r.Byte();
                    string name = r.TmName();
                    Log("tm begin " + name);
                    Run(client, () => session.BeginTransaction(name));
                    break;
                }
                case 7: // TM_COMMIT_XACT
                case 8: // TM_ROLLBACK_XACT
                {
                    string name = r.TmName();
                    int flags = r.Pos < r.Data.Length ? r.Byte() : 0;
                    Log((kind == 7 ? "tm commit " : "tm rollback ") + name);
                    if (kind == 7)
                        committed = Run(client, () => session.Commit());
                    else
                        Run(client, () => session.Rollback(name == "" ? null : name));
                    if ((flags & 1) != 0)
                    {
                        // fBeginXact: a new transaction follows at once.
                        var t = new TokenWriter();
                        EnvChanges(t, committed);
                        client.Raw(t.ToArray());
                        r.Byte();
                        string next = r.Pos < r.Data.Length ? r.TmName() : "";
                        Run(client, () => session.BeginTransaction(next));
                    }
                    break;
                }
                case 9: // TM_SAVE_XACT
                {
                    string name = r.TmName();
                    Log("tm save " + name);
                    Run(client, () => session.Save(name));
                    break;
                }
                // Every other kind of request, including the distributed-transaction ones, fails
                // with 8522, and the DTC address returned above is empty. SQL Server can take part
                // in distributed transactions through MSDTC.
                default:
                    Log("tm request " + kind + " not supported");
                    client.Failed(new SqlError(8522, "Distributed transactions are not supported."));
                    break;
            }
            client.End(0xFD);
            return committed;
        }

        internal static string Short(string s, int max = 160)
        {
            s = s.Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
            while (s.Contains("  ")) s = s.Replace("  ", " ");
            s = s.Trim();
            return s.Length > max ? s.Substring(0, max) + "..." : s;
        }

        static bool ContainsWord(string sql, string word)
        {
            int i = 0;
            while ((i = sql.IndexOf(word, i, StringComparison.OrdinalIgnoreCase)) >= 0)
            {
                bool before = i == 0 || !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_';
                int e = i + word.Length;
                bool after = e >= sql.Length || !char.IsLetterOrDigit(sql[e]) && sql[e] != '_';
                if (before && after) return true;
                i = e;
            }
            return false;
        }

        /// <summary>What the engine sends back, turned into tokens in order; the last DONE is held
        /// back until it is known whether more follows.</summary>
        sealed class Response : IClient
        {
            readonly TdsConnection c;
            public bool InProc;
            ushort pendingStatus, pendingCmd;
            long pendingCount;
            bool pending, failed, thrown;

            public Response(TdsConnection c) { this.c = c; }

            byte DoneToken => InProc ? (byte)0xFF : (byte)0xFD;

            void FlushPending()
            {
                if (!pending) return;
                var t = new TokenWriter();
                t.Done(DoneToken, (ushort)(pendingStatus | DoneMore), pendingCmd, pendingCount);
                c.Token(t.ToArray());
                pending = false;
            }

            public void Raw(byte[] tokens) { FlushPending(); c.Token(tokens); }

            public void ResultSet(IReadOnlyList<Column> columns, IReadOnlyList<object[]> rows)
            {
                if (columns == null || columns.Count == 0) return;
                columns = Fit(columns, rows);
                FlushPending();
                var t = new TokenWriter();
                t.ColMetadata(columns);
                c.Token(t.ToArray());
                foreach (var row in rows)
                {
                    if (c.attention) break;
                    t = new TokenWriter();
                    t.Row(columns, row);
                    c.Token(t.ToArray());
                }
                pending = true; pendingStatus = DoneCount; pendingCmd = CmdSelect; pendingCount = rows.Count;
            }

            /// <summary>Widens a column whose values do not fit what it declares (longer strings or
            /// binaries, decimals with more digits), so that the client can read every value.</summary>
            static IReadOnlyList<Column> Fit(IReadOnlyList<Column> columns, IReadOnlyList<object[]> rows)
            {
                Column[] fitted = null;
                for (int i = 0; i < columns.Count; i++)
                {
                    Column c = columns[i];
                    bool text = c.Type == typeof(string), binary = c.Type == typeof(byte[]);
                    bool number = c.Type == typeof(decimal) && !c.IsMoney;
                    if (!(text && c.MaxLength >= 0 && c.MaxLength <= 4000) && !(binary && c.MaxLength >= 0 && c.MaxLength <= 8000) && !number) continue;
                    int length = c.MaxLength, precision = c.Precision == 0 ? 18 : Math.Min((int)c.Precision, 38);
                    foreach (var row in rows)
                    {
                        object v = row != null && i < row.Length ? row[i] : null;
                        if (text && v != null && !(v is DBNull)) length = Math.Max(length, v is string str ? str.Length : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture).Length);
                        else if (binary && v is byte[] b) length = Math.Max(length, b.Length);
                        else if (number && v is decimal d)
                        {
                            int digits = Math.Truncate(Math.Abs(d)).ToString(System.Globalization.CultureInfo.InvariantCulture).TrimStart('0').Length;
                            precision = Math.Max(precision, Math.Min(38, digits + Math.Min((int)c.Scale, precision)));
                        }
                    }
                    if (length == c.MaxLength && precision == (c.Precision == 0 ? 18 : c.Precision)) continue;
                    fitted ??= new List<Column>(columns).ToArray();
                    fitted[i] = new Column { Name = c.Name, Type = c.Type, MaxLength = length, Precision = (byte)precision, Scale = c.Scale, IsMoney = c.IsMoney };
                }
                return fitted ?? columns;
            }

            public void RowCount(long count)
            {
                FlushPending();
                pending = true; pendingStatus = DoneCount; pendingCmd = CmdInsert; pendingCount = count;
            }

            public void Message(string text)
            {
                FlushPending();
                var t = new TokenWriter();
                t.Info(0, 1, 0, text ?? "", "");
                c.Token(t.ToArray());
            }

            public void Error(SqlError error)
            {
                if (!thrown) c.Log("statement error " + error.Number + ": " + Short(error.Message));
                FlushPending();
                var t = new TokenWriter();
                t.Error(error);
                c.Token(t.ToArray());
                pending = true; pendingStatus = DoneError; pendingCmd = 0; pendingCount = 0;
            }

            /// <summary>A thrown error: ERROR, and the request's end says so.</summary>
            public void Failed(SqlError error)
            {
                thrown = true;
                Error(error);
                thrown = false;
                failed = true;
            }

            public void Fail(SqlError error, byte token)
            {
                Failed(error);
                End(token);
            }

            public void ReturnStatus(int status)
            {
                FlushPending();
                var t = new TokenWriter();
                t.Byte(0x79); t.Int(status);
                c.Token(t.ToArray());
            }

            public void ReturnValue(RpcParameter p)
            {
                FlushPending();
                var t = new TokenWriter();
                t.ReturnValue(p);
                c.Token(t.ToArray());
            }

            /// <summary>The end of one RPC call: DONEPROC.</summary>
            public void EndProc(bool more)
            {
                FlushPending();
                var t = new TokenWriter();
                t.Done(0xFE, (ushort)((failed ? DoneError : 0) | (more ? DoneMore : 0)), 0, 0);
                if (more) c.Token(t.ToArray());
                else final = t.ToArray();
                failed = false;
            }

            byte[] final;

            /// <summary>The end of a batch or TM request: its last DONE, without DONE_MORE.</summary>
            public void End(byte token)
            {
                var t = new TokenWriter();
                if (pending)
                    t.Done(token, (ushort)(pendingStatus | (failed ? DoneError : 0)), pendingCmd, pendingCount);
                else
                    t.Done(token, failed ? DoneError : (ushort)0, 0, 0);
                pending = false;
                final = t.ToArray();
            }

            public void WriteFinal()
            {
                if (final == null) End(0xFD);
                c.Token(final);
            }
        }
    }

    /// <summary>A parameter as it came over the wire; money is kept apart so that RETURNVALUE sends it as money.</summary>
    sealed class RpcParameter
    {
        public Parameter P = new Parameter();
        public bool IsMoney;

        public static RpcParameter Read(Reader r)
        {
            var rp = new RpcParameter();
            var p = rp.P;
            p.Name = r.BString();
            byte flags = r.Byte();
            p.IsOutput = (flags & 1) != 0;
            byte type = r.Byte();
            int len = 0;
            switch (type)
            {
                // fixed length
                case 0x1F: p.Type = typeof(string); break;
                case 0x30: len = 1; p.Type = typeof(byte); break;
                case 0x32: len = 1; p.Type = typeof(bool); break;
                case 0x34: len = 2; p.Type = typeof(short); break;
                case 0x38: len = 4; p.Type = typeof(int); break;
                case 0x7F: len = 8; p.Type = typeof(long); break;
                case 0x3B: len = 4; p.Type = typeof(float); break;
                case 0x3E: len = 8; p.Type = typeof(double); break;
                case 0x3A: len = 4; p.Type = typeof(DateTime); break;
                case 0x3D: len = 8; p.Type = typeof(DateTime); break;
                case 0x3C: len = 8; p.Type = typeof(decimal); rp.IsMoney = true; break;
                case 0x7A: len = 4; p.Type = typeof(decimal); rp.IsMoney = true; break;
                // byte length
                case 0x26: len = r.Byte(); p.Type = len == 1 ? typeof(byte) : len == 2 ? typeof(short) : len == 8 ? typeof(long) : typeof(int); break;
                case 0x68: len = r.Byte(); p.Type = typeof(bool); break;
                case 0x6D: len = r.Byte(); p.Type = len == 4 ? typeof(float) : typeof(double); break;
                case 0x6E: len = r.Byte(); p.Type = typeof(decimal); rp.IsMoney = true; break;
                case 0x6F: len = r.Byte(); p.Type = typeof(DateTime); break;
                case 0x24: len = r.Byte(); p.Type = typeof(Guid); break;
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    len = r.Byte(); p.Precision = r.Byte(); p.Scale = r.Byte(); p.Type = typeof(decimal); break;
                case 0x28: p.Type = typeof(DateTime); break;
                case 0x29: case 0x2A: case 0x2B: p.Scale = r.Byte(); p.Type = typeof(DateTime); break;
                case 0x2F: case 0x27: len = r.Byte(); r.Pos += 5; p.Type = typeof(string); break;
                case 0x2D: case 0x25: len = r.Byte(); p.Type = typeof(byte[]); break;
                // ushort length
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    len = r.UShort(); r.Pos += 5; p.Type = typeof(string); break;
                case 0xA5: case 0xAD: len = r.UShort(); p.Type = typeof(byte[]); break;
                // long length
                case 0x23: case 0x63: len = r.Int(); r.Pos += 5; p.Type = typeof(string); break;
                case 0x22: len = r.Int(); p.Type = typeof(byte[]); break;
                default: throw new SqlError(8016, "The incoming RPC parameter " + p.Name + " has a data type (0x" + type.ToString("X2") + ") that is not supported.");
            }
            bool unicode = type == 0xE7 || type == 0xEF || type == 0x63;
            bool ansi = type == 0xA7 || type == 0xAF || type == 0x23 || type == 0x2F || type == 0x27;
            p.MaxLength = type switch
            {
                0xE7 or 0xEF => len == 0xFFFF ? -1 : len / 2,
                0xA7 or 0xAF or 0xA5 or 0xAD => len == 0xFFFF ? -1 : len,
                0x23 or 0x63 or 0x22 => -1,
                0x2F or 0x27 or 0x2D or 0x25 => len,
                _ => len,
            };
            if (p.Type == typeof(decimal) && rp.IsMoney) { p.Precision = (byte)(len == 4 ? 10 : 19); p.Scale = 4; }
            // value
            byte[] raw;
            if (type == 0x1F) { p.Value = DBNull.Value; return rp; }
            if ((type == 0xA7 || type == 0xAF || type == 0xE7 || type == 0xEF || type == 0xA5 || type == 0xAD) && len == 0xFFFF)
                raw = r.Plp();
            else if (type == 0xA7 || type == 0xAF || type == 0xE7 || type == 0xEF || type == 0xA5 || type == 0xAD)
            {
                int n = r.UShort();
                raw = n == 0xFFFF ? null : r.Take(n);
            }
            else if (type == 0x23 || type == 0x63 || type == 0x22)
            {
                int n = r.Int();
                raw = n == -1 ? null : r.Take(n);
            }
            else if (type == 0x30 || type == 0x32 || type == 0x34 || type == 0x38 || type == 0x7F || type == 0x3B || type == 0x3E || type == 0x3A || type == 0x3D || type == 0x3C || type == 0x7A)
                raw = r.Take(len);
            else
            {
                int n = r.Byte();
                raw = n == 0 && !(type == 0x2F || type == 0x27 || type == 0x2D || type == 0x25) ? null : r.Take(n);
                if (n == 0 && (type == 0x27 || type == 0x25)) raw = null; // old varchar: 0 is NULL
            }
            p.Value = raw == null ? DBNull.Value : Decode(type, raw, p.Scale, unicode, ansi);
            return rp;
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        static object Decode(byte type, byte[] v, byte scale, bool unicode, bool ansi)
        {
            if (unicode) return Encoding.Unicode.GetString(v);
            if (ansi) return Encoding.GetEncoding(1252).GetString(v);
            switch (type)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x26:
                    return v.Length switch
                    {
                        1 => type == 0x32 ? (object)(v[0] != 0) : v[0],
                        2 => BitConverter.ToInt16(v, 0),
                        4 => BitConverter.ToInt32(v, 0),
                        _ => BitConverter.ToInt64(v, 0)
                    };
                case 0x68: return v[0] != 0;
                case 0x3B: case 0x3E: case 0x6D:
                    return v.Length == 4 ? (object)BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    if (v.Length == 4) return BitConverter.ToInt32(v, 0) / 10000m;
                    long m = ((long)BitConverter.ToInt32(v, 0) << 32) | BitConverter.ToUInt32(v, 4);
                    return m / 10000m;
                case 0x3A: case 0x3D: case 0x6F:
                    if (v.Length == 4) return Base1900.AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2));
                    return Base1900.AddDays(BitConverter.ToInt32(v, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(v, 4) * (10000000.0 / 300)));
                case 0x24: return new Guid(v);
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    var mag = new BigInteger(v.AsSpan(1), isUnsigned: true);
                    if (v[0] == 0) mag = -mag;
                    return (decimal)mag / Pow10(scale);
                }
                case 0x28: return new DateTime(1, 1, 1).AddDays(v[0] | v[1] << 8 | v[2] << 16);
                case 0x29: return Base1900.AddTicks(TimeTicks(v, v.Length, scale));
                case 0x2A:
                {
                    int tl = v.Length - 3;
                    return new DateTime(1, 1, 1).AddDays(v[tl] | v[tl + 1] << 8 | v[tl + 2] << 16).AddTicks(TimeTicks(v, tl, scale));
                }
                case 0x2B:
                {
                    int tl = v.Length - 5;
                    var utc = new DateTime(1, 1, 1).AddDays(v[tl] | v[tl + 1] << 8 | v[tl + 2] << 16).AddTicks(TimeTicks(v, tl, scale));
                    return utc.AddMinutes(BitConverter.ToInt16(v, tl + 3));
                }
                default: return v; // binary
            }
        }

        static long TimeTicks(byte[] v, int n, byte scale)
        {
            long t = 0;
            for (int i = n - 1; i >= 0; i--) t = t << 8 | v[i];
            for (int s = scale; s < 7; s++) t *= 10;
            return t;
        }

        internal static decimal Pow10(int n)
        {
            decimal d = 1;
            for (int i = 0; i < n; i++) d *= 10;
            return d;
        }
    }

    /// <summary>Reads the little-endian fields of a request.</summary>
    sealed class Reader
    {
        public readonly byte[] Data;
        public int Pos;
        public Reader(byte[] data) { Data = data; }
        public byte Byte() => Data[Pos++];
        public int UShort() { int v = BitConverter.ToUInt16(Data, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(Data, Pos); Pos += 4; return v; }
        public byte[] Take(int n)
        {
            if (Pos + n > Data.Length) throw new SqlError(8009, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect.");
            var b = new byte[n]; Buffer.BlockCopy(Data, Pos, b, 0, n); Pos += n; return b;
        }
        public string UcsString(int chars) => Encoding.Unicode.GetString(Take(chars * 2));
        public string BString() => UcsString(Byte());
        /// <summary>A transaction name of a TM request: SqlClient sends its length in bytes.</summary>
        public string TmName() { int n = Byte(); return Encoding.Unicode.GetString(Take(n)); }
        public byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(Data, Pos); Pos += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = Int();
                if (n == 0) break;
                var chunk = Take(n);
                ms.Write(chunk, 0, n);
            }
            return ms.ToArray();
        }
    }

    /// <summary>Builds tokens of the response.</summary>
    sealed class TokenWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        public int Length => (int)ms.Length;
        public byte[] ToArray() => ms.ToArray();
        public void Byte(byte b) => ms.WriteByte(b);
        public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
        public void UShort(int v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s ??= ""; if (s.Length > 65535) s = s.Substring(0, 65535); UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void Done(byte token, ushort status, ushort cmd, long count)
        {
            Byte(token); UShort(status); UShort(cmd); Long(count);
        }

        /// <summary>ENVCHANGE; strings as B_VARCHAR (already UCS-2 bytes), binary ones as B_VARBYTE.</summary>
        public void EnvChange(byte type, byte[] newValue, byte[] oldValue, bool binary = false)
        {
            var body = new TokenWriter();
            body.Byte(type);
            body.Byte((byte)(binary ? newValue.Length : newValue.Length / 2)); body.Bytes(newValue);
            body.Byte((byte)(binary ? oldValue.Length : oldValue.Length / 2)); body.Bytes(oldValue);
            Byte(0xE3); UShort(body.Length); Bytes(body.ToArray());
        }

        public void Info(int number, byte state, byte severity, string message, string procedure, int line = 1)
            => Message(0xAB, number, state, severity, message, procedure, line);

        public void Error(SqlError e)
            => Message(0xAA, e.Number, e.State, e.Severity, e.Message, e.Procedure, e.LineNumber);

        void Message(byte token, int number, byte state, byte severity, string message, string procedure, int line)
        {
            var body = new TokenWriter();
            body.Int(number); body.Byte(state); body.Byte(severity);
            body.UsVarChar(message);
            body.BVarChar(Environment.MachineName);
            body.BVarChar(procedure ?? "");
            body.Int(line);
            Byte(token); UShort(body.Length); Bytes(body.ToArray());
        }

        // ---- column types ----

        static bool IsPlp(Column c)
        {
            if (c.Type == typeof(string)) return c.MaxLength < 0 || c.MaxLength > 4000;
            if (c.Type == typeof(byte[])) return c.MaxLength < 0 || c.MaxLength > 8000;
            return false;
        }

        static byte DecimalLength(int precision) => (byte)(precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17);

        public void TypeInfo(Column c)
        {
            Type t = c.Type;
            // Types are chosen by .NET type alone. Every integer goes out as INTN, every DateTime
            // as the 8-byte datetime with its 1/300-second steps, and every string as nvarchar
            // with the fixed collation. SQL Server describes each column by its declared SQL type,
            // such as varchar, datetime2 or date.
            if (t == typeof(int)) { Byte(0x26); Byte(4); }
            else if (t == typeof(long)) { Byte(0x26); Byte(8); }
            else if (t == typeof(short)) { Byte(0x26); Byte(2); }
            else if (t == typeof(byte)) { Byte(0x26); Byte(1); }
            else if (t == typeof(bool)) { Byte(0x68); Byte(1); }
            else if (t == typeof(decimal) && c.IsMoney) { Byte(0x6E); Byte(8); }
            else if (t == typeof(decimal))
            {
                byte p = c.Precision == 0 ? (byte)18 : Math.Min(c.Precision, (byte)38);
                Byte(0x6A); Byte(DecimalLength(p)); Byte(p); Byte(Math.Min(c.Scale, p));
            }
            else if (t == typeof(double)) { Byte(0x6D); Byte(8); }
            else if (t == typeof(float)) { Byte(0x6D); Byte(4); }
            else if (t == typeof(DateTime)) { Byte(0x6F); Byte(8); }
            else if (t == typeof(Guid)) { Byte(0x24); Byte(16); }
            else if (t == typeof(byte[])) { Byte(0xA5); UShort(IsPlp(c) ? 0xFFFF : Math.Max(1, c.MaxLength)); }
            else { Byte(0xE7); UShort(IsPlp(c) ? 0xFFFF : Math.Max(1, c.MaxLength) * 2); Bytes(TdsConnection.Collation); }
        }

        public void ColMetadata(IReadOnlyList<Column> columns)
        {
            Byte(0x81); UShort(columns.Count);
            foreach (var c in columns)
            {
                Int(0); // user type
                // Every column is flagged nullable, whatever its definition. SQL Server sets this
                // flag from the column's actual nullability.
                UShort(0x0001 | 0x0008); // nullable, updateability unknown
                TypeInfo(c);
                BVarChar(c.Name);
            }
        }

        public void Row(IReadOnlyList<Column> columns, object[] row)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Count; i++)
                Value(columns[i], row != null && i < row.Length ? row[i] : DBNull.Value);
        }

        public void ReturnValue(RpcParameter rp)
        {
            var p = rp.P;
            var c = new Column { Name = p.Name, Type = p.Type, MaxLength = p.MaxLength, Precision = p.Precision, Scale = p.Scale, IsMoney = rp.IsMoney };
            object v = p.Value;
            if (c.Type == typeof(string) && v is string s && c.MaxLength >= 0 && s.Length > c.MaxLength) c.MaxLength = s.Length;
            if (c.Type == typeof(byte[]) && v is byte[] b && c.MaxLength >= 0 && b.Length > c.MaxLength) c.MaxLength = b.Length;
            Byte(0xAC);
            // The ordinal is always sent as 0, whereas SQL Server sends the parameter's position
            // in the call.
            UShort(0); // ordinal
            BVarChar(p.Name);
            Byte(0x01); // output parameter
            Int(0); // user type
            UShort(0x0001);
            TypeInfo(c);
            Value(c, v);
        }

        static object Coerce(Column c, object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            Type t = c.Type;
            if (v.GetType() == t) return v;
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            if (t == typeof(string))
            {
                if (v is DateTime dt) return dt.ToString("yyyy-MM-dd HH:mm:ss.fff", inv);
                if (v is bool bl) return bl ? "1" : "0";
                return Convert.ToString(v, inv);
            }
            if (t == typeof(byte[]))
            {
                if (v is string s) return Encoding.Unicode.GetBytes(s);
                if (v is Guid g) return g.ToByteArray();
                throw new InvalidCastException("no binary from " + v.GetType().Name);
            }
            if (t == typeof(Guid)) return v is string gs ? Guid.Parse(gs) : new Guid((byte[])v);
            if (t == typeof(DateTime))
            {
                if (v is DateTimeOffset dto) return dto.DateTime;
                if (v is string ds) return DateTime.Parse(ds, inv);
                if (v is TimeSpan ts) return Base1900.Add(ts);
            }
            if (t == typeof(bool) && v is string bs)
                return bs.Trim() == "1" || bs.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            if (v is string ns && (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte) || t == typeof(decimal) || t == typeof(double) || t == typeof(float)))
                v = decimal.Parse(ns.Trim(), System.Globalization.NumberStyles.Float, inv);
            if (v is double d && (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)))
                v = Math.Truncate(d);
            if (v is decimal m && (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)))
                v = Math.Truncate(m);
            return Convert.ChangeType(v, t, inv);
        }

        public void Value(Column c, object v)
        {
            v = Coerce(c, v);
            bool isNull = v is DBNull;
            Type t = c.Type;
            if (IsPlp(c))
            {
                if (isNull) { Long(-1); return; }
                byte[] data = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                Long(data.Length);
                if (data.Length > 0) { Int(data.Length); Bytes(data); }
                Int(0);
                return;
            }
            if (t == typeof(string))
            {
                if (isNull) { UShort(0xFFFF); return; }
                var data = Encoding.Unicode.GetBytes((string)v);
                UShort(data.Length); Bytes(data);
                return;
            }
            if (t == typeof(byte[]))
            {
                if (isNull) { UShort(0xFFFF); return; }
                var data = (byte[])v;
                UShort(data.Length); Bytes(data);
                return;
            }
            if (isNull) { Byte(0); return; }
            if (t == typeof(int)) { Byte(4); Int((int)v); }
            else if (t == typeof(long)) { Byte(8); Long((long)v); }
            else if (t == typeof(short)) { Byte(2); UShort((short)v); }
            else if (t == typeof(byte)) { Byte(1); Byte((byte)v); }
            else if (t == typeof(bool)) { Byte(1); Byte((bool)v ? (byte)1 : (byte)0); }
            else if (t == typeof(double)) { Byte(8); Bytes(BitConverter.GetBytes((double)v)); }
            else if (t == typeof(float)) { Byte(4); Bytes(BitConverter.GetBytes((float)v)); }
            else if (t == typeof(Guid)) { Byte(16); Bytes(((Guid)v).ToByteArray()); }
            else if (t == typeof(DateTime))
            {
                var dt = (DateTime)v;
                int days = (int)(dt.Date - Base1900).TotalDays;
                long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / 10000000.0);
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                Byte(8); Int(days); Int((int)(uint)ticks);
            }
            else if (t == typeof(decimal) && c.IsMoney)
            {
                long m = (long)Math.Round((decimal)v * 10000m, MidpointRounding.AwayFromZero);
                Byte(8); Int((int)(m >> 32)); Int((int)(uint)m);
            }
            else if (t == typeof(decimal))
            {
                byte p = c.Precision == 0 ? (byte)18 : Math.Min(c.Precision, (byte)38);
                int scale = Math.Min(c.Scale, p);
                // Values pass through System.Decimal, which holds at most 28 or 29 significant
                // digits. A declared precision up to 38 therefore cannot be filled the way SQL
                // Server's decimal type allows.
                decimal r = Math.Round((decimal)v, Math.Min(scale, 28), MidpointRounding.AwayFromZero);
                int[] bits = decimal.GetBits(r);
                var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                int s = (bits[3] >> 16) & 0xFF;
                mag *= BigInteger.Pow(10, scale - s);
                byte len = DecimalLength(p);
                Byte(len);
                Byte(r < 0 ? (byte)0 : (byte)1);
                var raw = mag.ToByteArray(isUnsigned: true);
                var buf = new byte[len - 1];
                Buffer.BlockCopy(raw, 0, buf, 0, Math.Min(raw.Length, buf.Length));
                Bytes(buf);
            }
            else throw new InvalidCastException("no TDS type for " + t.Name);
        }
    }
}
