// Stand-in for SQL Server: the engine that opens sessions on PostgreSQL databases (one database of
// the same, lower-case name for each SQL Server database, created and set up when first used) and runs
// T-SQL files batch by batch as sqlcmd does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServerStandIn.Engine
{
    public sealed class PgEngine : IEngine
    {
        const string SetupMarker = "T-SQL stand-in database";
        readonly string connectionString;
        readonly HashSet<string> ready = new HashSet<string>();
        readonly object setupLock = new object();
        readonly ConcurrentDictionary<string, TSqlScript> parsed = new ConcurrentDictionary<string, TSqlScript>();
        /// <summary>Stored procedures parsed, by database and lower-case name.</summary>
        internal readonly ConcurrentDictionary<string, StoredProcedure> Procedures = new ConcurrentDictionary<string, StoredProcedure>();

        public PgEngine(string npgsqlConnectionString)
        {
            connectionString = npgsqlConnectionString;
        }

        public ISession Open(string database) => new Session(this, database);

        /// <summary>An open connection to the PostgreSQL database for a SQL Server database name.</summary>
        internal NpgsqlConnection Connect(string database)
        {
            string name = (database ?? "").Trim().Trim('[', ']').ToLowerInvariant();
            if (name.Length == 0) name = "master";
            try
            {
                Prepare(name);
                var c = new NpgsqlConnection(Builder(name).ConnectionString);
                c.Open();
                return c;
            }
            catch (Exception e) when (!(e is SqlError))
            {
                throw new SqlError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed. (" + e.Message + ")", 11);
            }
        }

        // Day-first date strings from every connection's start: the setup's ALTER DATABASE reaches only sessions opened
        // after it, and the pool keeps the one that ran the setup.
        NpgsqlConnectionStringBuilder Builder(string database) =>
            new NpgsqlConnectionStringBuilder(connectionString) { Database = database, CommandTimeout = 0, IncludeErrorDetail = true, Enlist = false, Options = "-c DateStyle=ISO,DMY" };

        /// <summary>Creates the database when missing and runs the translator's setup in it once.</summary>
        void Prepare(string name)
        {
            lock (setupLock)
            {
                if (ready.Contains(name)) return;
                using (var m = new NpgsqlConnection(Builder("postgres").ConnectionString))
                {
                    m.Open();
                    using var find = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", m);
                    find.Parameters.AddWithValue(name);
                    if (find.ExecuteScalar() == null)
                    {
                        try
                        {
                            using var create = new NpgsqlCommand("CREATE DATABASE " + Quote(name), m);
                            create.ExecuteNonQuery();
                        }
                        catch (PostgresException e) when (e.SqlState == "42P04") { }
                    }
                }
                using (var c = new NpgsqlConnection(Builder(name).ConnectionString))
                {
                    c.Open();
                    string setup = Translator.DatabaseSetup();
                    string marker = SetupMarker + " " + Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(setup))).Substring(0, 16);
                    using var mark = new NpgsqlCommand("SELECT shobj_description(oid, 'pg_database') FROM pg_database WHERE datname = current_database()", c);
                    string found = mark.ExecuteScalar() as string;
                    if (found != marker)
                    {
                        // A database set up by an earlier version of the setup gets the new one run over it
                        // (the setup is written to run again); if that fails, the database stays as it was.
                        try
                        {
                            using var tx = c.BeginTransaction();
                            using (var run = new NpgsqlCommand(setup, c, tx)) run.ExecuteNonQuery();
                            using (var note = new NpgsqlCommand("COMMENT ON DATABASE " + Quote(name) + " IS '" + marker + "'", c, tx)) note.ExecuteNonQuery();
                            tx.Commit();
                        }
                        catch (PostgresException) when (found != null && found.StartsWith(SetupMarker)) { }
                        c.ReloadTypes();
                    }
                }
                ready.Add(name);
            }
        }

        internal static string Quote(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

        /// <summary>A batch parsed, from the cache when the same text came before.</summary>
        internal TSqlScript Parse(string sql)
        {
            if (parsed.TryGetValue(sql, out var script)) return script;
            var parser = new TSql160Parser(false);
            IList<ParseError> errors;
            using (var reader = new StringReader(sql)) script = (TSqlScript)parser.Parse(reader, out errors);
            if (errors.Count > 0)
            {
                var e = errors[0];
                throw new SqlError(102, e.Message, 15) { LineNumber = e.Line };
            }
            if (parsed.Count > 5000) parsed.Clear();
            parsed[sql] = script;
            return script;
        }

        public int RunScript(string database, string fileText, Action<string> log)
        {
            int failed = 0;
            using var session = new Session(this, database);
            foreach (var batch in Regex.Split(fileText, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length == 0) continue;
                string first = batch.Trim().Split('\n')[0].Trim();
                var client = new ScriptClient(log, first);
                try { session.ExecuteBatch(batch, Array.Empty<Parameter>(), client); }
                catch (SqlError e) { client.Error(e); }
                if (client.Failed) failed++;
            }
            return failed;
        }

        /// <summary>What a script's batch sends back: errors go to the log, the rest is dropped as sqlcmd -o NUL would.</summary>
        sealed class ScriptClient : IClient
        {
            readonly Action<string> log;
            readonly string first;
            public bool Failed;
            public ScriptClient(Action<string> log, string first) { this.log = log; this.first = first; }
            public void ResultSet(IReadOnlyList<Column> columns, IReadOnlyList<object[]> rows) { }
            public void RowCount(long count) { }
            public void Message(string text) { }
            public void Error(SqlError error)
            {
                Failed = true;
                log?.Invoke("Msg " + error.Number + ", Level " + error.Severity + ": " + error.Message + " (batch: " + first + ")");
            }
        }
    }
}
