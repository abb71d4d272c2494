// Stand-in for SQL Server: one client connection's session. It interprets T-SQL control flow itself
// (variables, IF, WHILE, TRY...CATCH, EXEC, stored procedures, transactions, PRINT, RAISERROR) and
// runs each query and DDL statement, as the translator turns it into PostgreSQL, on its own
// PostgreSQL connection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServerStandIn.Engine
{
    /// <summary>
    /// Runs T-SQL for one connection by walking the ScriptDom tree. Control flow, variables,
    /// TRY...CATCH, EXEC, procedures stored as text in tsql_procedures, and transactions are
    /// interpreted in C#. Every other statement or expression is handed to Translator and run on
    /// the session's single PostgreSQL connection through Guarded, which wraps it in a savepoint
    /// while a transaction is open and turns PostgreSQL errors into SqlError. The current Frame
    /// holds the variables in scope. ExecuteBatch, ExecuteProcedure, CallProcedure and RunDynamic
    /// each swap in a new frame and restore the old one in finally. Translations are cached per
    /// parsed fragment and cleared on USE.
    /// </summary>
    sealed class Variable
    {
        public string Type;
        public object Value = DBNull.Value;
    }

    /// <summary>A variable scope: a batch, a procedure's run or a piece of dynamic SQL.</summary>
    sealed class Frame
    {
        public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public string Procedure = "";
        /// <summary>The T-SQL text its statements come from.</summary>
        public string Text = "";
        /// <summary>#temp tables made in it that go when it ends (null for a batch: those live as long as the session).</summary>
        public List<string> OwnedTemps;
        public int ReturnValue;
    }

    /// <summary>A stored procedure as parsed from tsql_procedures.</summary>
    sealed class StoredProcedure
    {
        public string Name;
        public DateTime Modified;
        public ProcedureStatementBody Body;
        public List<DeclareVariableElement> Declared;
    }

    /// <summary>An argument of EXEC or of an RPC call.</summary>
    sealed class Argument
    {
        public string Name;
        public object Value = DBNull.Value;
        public bool IsDefault, IsOutput;
        public Action<object> WriteBack;
    }

    sealed class Translated
    {
        public List<PgStatement> Statements;
        public string CreatesTemp;
    }

    enum Flow { Next, Break, Continue, Return }

    /// <summary>Collects the DECLAREs of a batch or procedure body: SQL Server declares a variable for the
    /// whole batch wherever its DECLARE stands.</summary>
    sealed class DeclarationFinder : TSqlFragmentVisitor
    {
        public readonly List<DeclareVariableElement> Found = new List<DeclareVariableElement>();
        public override void ExplicitVisit(DeclareVariableStatement node) { Found.AddRange(node.Declarations); }
        public override void ExplicitVisit(CreateProcedureStatement node) { }
        public override void ExplicitVisit(AlterProcedureStatement node) { }
        public override void ExplicitVisit(CreateOrAlterProcedureStatement node) { }
    }

    public sealed partial class Session : ISession, ITranslationScope
    {
        static int lastId;
        readonly PgEngine engine;
        readonly int id;
        NpgsqlConnection conn;
        string database;
        int depth;
        readonly HashSet<string> savepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        IClient client;
        Frame frame;
        long rowCount;
        /// <summary>Whether the statement running now has set @@ROWCOUNT.</summary>
        bool counted;
        int lastError, tryDepth, nest;
        bool nocount;
        readonly Stack<SqlError> caught = new Stack<SqlError>();
        readonly HashSet<SqlError> aborting = new HashSet<SqlError>();
        volatile NpgsqlCommand running;
        volatile NpgsqlBatch runningBatch;
        volatile bool cancelled;
        readonly Dictionary<TSqlFragment, object> translations = new Dictionary<TSqlFragment, object>();
        readonly Dictionary<TSqlFragment, List<DeclareVariableElement>> declarations = new Dictionary<TSqlFragment, List<DeclareVariableElement>>();

        internal Session(PgEngine engine, string database)
        {
            this.engine = engine;
            id = System.Threading.Interlocked.Increment(ref lastId);
            this.database = string.IsNullOrEmpty(database) ? "master" : database;
            conn = engine.Connect(this.database);
        }

        public string Database => database;
        public int TransactionDepth => depth;

        public void Dispose()
        {
            // An open transaction is rolled back and the session's #temp tables go, as when a SQL Server connection closes.
            try { if (conn.FullState == System.Data.ConnectionState.Open) Raw((depth > 0 ? "ROLLBACK; " : "") + "DISCARD TEMP"); } catch (Exception) { }
            depth = 0;
            conn.Dispose();
        }

        public void Cancel()
        {
            cancelled = true;
            try { running?.Cancel(); runningBatch?.Cancel(); } catch (Exception) { }
        }

        void Begin(IClient c)
        {
            client = c;
            cancelled = false;
            tryDepth = 0;
            nest = 0;
            caught.Clear();
            aborting.Clear();
        }

        // ---- requests -------------------------------------------------------------------------

        public void ExecuteBatch(string sql, IReadOnlyList<Parameter> parameters, IClient client)
        {
            Begin(client);
            var f = new Frame { Text = sql };
            foreach (var p in parameters ?? Array.Empty<Parameter>())
            {
                string type = Values.TypeName(p);
                f.Vars[p.Name] = new Variable { Type = type, Value = Values.ToType(p.Value, type) };
            }
            var saved = frame;
            frame = f;
            try { RunText(sql); }
            finally { frame = saved; }
            foreach (var p in parameters ?? Array.Empty<Parameter>())
                if (p.IsOutput) p.Value = f.Vars[p.Name].Value;
        }

        public int ExecuteProcedure(string name, IReadOnlyList<Parameter> parameters, IClient client)
        {
            Begin(client);
            var args = new List<Argument>();
            foreach (var p in parameters ?? Array.Empty<Parameter>())
            {
                var q = p;
                args.Add(new Argument { Name = p.Name, Value = p.Value, IsOutput = p.IsOutput, WriteBack = v => q.Value = v });
            }
            var saved = frame;
            frame = new Frame();
            try { return CallProcedure(name, args); }
            finally { frame = saved; }
        }

        public void BeginTransaction(string name) { rowCount = 0; if (depth == 0) Raw("BEGIN"); depth++; }

        public void Commit()
        {
            rowCount = 0;
            if (depth == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--depth > 0) return;
            savepoints.Clear();
            try { Raw("COMMIT"); }
            catch (PostgresException e) { throw PgErrors.From(e, IsConstraint); }
        }

        public void Rollback(string savepoint)
        {
            rowCount = 0;
            if (!string.IsNullOrEmpty(savepoint) && savepoints.Contains(savepoint))
            {
                Raw("ROLLBACK TO SAVEPOINT " + SavepointName(savepoint));
                return;
            }
            if (depth == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            depth = 0;
            savepoints.Clear();
            Raw("ROLLBACK");
        }

        public void Save(string savepoint)
        {
            rowCount = 0;
            if (depth == 0) throw new SqlError(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
            Raw("SAVEPOINT " + SavepointName(savepoint));
            savepoints.Add(savepoint ?? "");
        }

        static string SavepointName(string name) => PgEngine.Quote("tsql_" + (name ?? "").ToLowerInvariant());

        // ---- running text and statements ---------------------------------------------------------

        /// <summary>Runs T-SQL text in the current frame.</summary>
        void RunText(string sql)
        {
            var script = engine.Parse(sql);
            foreach (var batch in script.Batches)
            {
                Predeclare(batch);
                if (ExecList(batch.Statements) == Flow.Return) break;
            }
        }

        void Predeclare(TSqlFragment body)
        {
            if (!declarations.TryGetValue(body, out var found))
            {
                var finder = new DeclarationFinder();
                body.Accept(finder);
                found = finder.Found;
                if (declarations.Count > 5000) declarations.Clear();
                declarations[body] = found;
            }
            foreach (var d in found)
                if (!frame.Vars.ContainsKey(d.VariableName.Value))
                    frame.Vars[d.VariableName.Value] = new Variable { Type = Values.TypeName(d.DataType) };
        }

        Flow ExecList(IList<TSqlStatement> statements)
        {
            foreach (var s in statements)
            {
                var f = RunStatement(s);
                if (f != Flow.Next) return f;
            }
            return Flow.Next;
        }

        Flow ExecList(StatementList list) => list == null ? Flow.Next : ExecList(list.Statements);

        /// <summary>Runs one statement; an error in it goes to CATCH, ends the batch, or is sent and passed over, as in SQL Server.</summary>
        Flow RunStatement(TSqlStatement s)
        {
            if (cancelled) throw Cancelled();
            try
            {
                var f = Exec(s);
                if (!(s is IfStatement || s is WhileStatement || s is BeginEndBlockStatement || s is TryCatchStatement)) lastError = 0;
                return f;
            }
            catch (Exception x) when (!cancelled)
            {
                var e = x as SqlError ?? new SqlError(50000, x.Message);
                lastError = e.Number;
                if (e.LineNumber <= 1) e.LineNumber = s.StartLine;
                if (string.IsNullOrEmpty(e.Procedure)) e.Procedure = frame.Procedure;
                if (tryDepth > 0 || aborting.Contains(e) || PgErrors.EndsBatch(e))
                {
                    if (e == x) throw;
                    throw e;
                }
                client.Error(e);
                return Flow.Next;
            }
        }

        static SqlError Cancelled() => new SqlError(0, "Operation cancelled by user.", 11);

        Flow Exec(TSqlStatement s)
        {
            switch (s)
            {
                case BeginEndBlockStatement b:
                    return ExecList(b.StatementList);
                case IfStatement i:
                    if (Test(i.Predicate)) return RunStatement(i.ThenStatement);
                    return i.ElseStatement == null ? Flow.Next : RunStatement(i.ElseStatement);
                case WhileStatement w:
                    while (Test(w.Predicate))
                    {
                        if (cancelled) throw Cancelled();
                        var f = RunStatement(w.Statement);
                        if (f == Flow.Break) break;
                        if (f == Flow.Return) return f;
                    }
                    return Flow.Next;
                case BreakStatement _:
                    return Flow.Break;
                case ContinueStatement _:
                    return Flow.Continue;
                case ReturnStatement r:
                    { var rv = r.Expression == null ? 0 : Eval(r.Expression); frame.ReturnValue = rv is DBNull ? 0 : (int)Values.ToType(rv, "int"); }
                    return Flow.Return;
                case TryCatchStatement t:
                    return TryCatch(t);
                case DeclareVariableStatement d:
                    foreach (var e in d.Declarations)
                    {
                        if (!frame.Vars.ContainsKey(e.VariableName.Value))
                            frame.Vars[e.VariableName.Value] = new Variable { Type = Values.TypeName(e.DataType) };
                        if (e.Value != null) SetVariable(e.VariableName.Value, Eval(e.Value));
                    }
                    return Flow.Next;
                case SetVariableStatement v:
                    SetVariable(v.Variable.Name, Eval(Assignment(v)));
                    rowCount = 1;
                    return Flow.Next;
                case PrintStatement p:
                    rowCount = 0;
                    client.Message(Values.ToText(Eval(p.Expression)) ?? "");
                    return Flow.Next;
                case RaiseErrorStatement r:
                    RaiseError(r);
                    return Flow.Next;
                case ThrowStatement t:
                    Throw(t);
                    return Flow.Next;
                case ExecuteStatement e:
                    Execute(e.ExecuteSpecification);
                    return Flow.Next;
                case BeginTransactionStatement b:
                    BeginTransaction(NameOf(b.Name));
                    return Flow.Next;
                case CommitTransactionStatement _:
                    Commit();
                    return Flow.Next;
                case RollbackTransactionStatement r:
                    Rollback(NameOf(r.Name));
                    return Flow.Next;
                case SaveTransactionStatement v:
                    Save(NameOf(v.Name));
                    return Flow.Next;
                case UseStatement u:
                    ChangeDatabase(u.DatabaseName.Value);
                    return Flow.Next;
                case PredicateSetStatement p:
                    // Only NOCOUNT is honoured among the options this statement can carry.
                    // XACT_ABORT, ANSI_NULLS, QUOTED_IDENTIFIER and the rest change nothing here,
                    // so with XACT_ABORT ON an error still does not roll the transaction back as
                    // SQL Server would.
                    if ((p.Options & SetOptions.NoCount) != 0) nocount = p.IsOn;
                    rowCount = 0;
                    return Flow.Next;
                case SetIdentityInsertStatement _:
                    break;
                // These SET statements are accepted and ignored. SET ROWCOUNT does not limit rows,
                // SET TEXTSIZE does not cut values, the isolation level stays PostgreSQL's, and
                // SET DATEFIRST, DATEFORMAT or LANGUAGE leave date handling and @@DATEFIRST as
                // they are.
                case SetOnOffStatement _: case SetCommandStatement _: case SetTransactionIsolationLevelStatement _:
                case SetRowCountStatement _: case SetTextSizeStatement _: case SetErrorLevelStatement _:
                    rowCount = 0;
                    return Flow.Next;
                case ProcedureStatementBody p:
                    StoreProcedure(p);
                    return Flow.Next;
                case DropProcedureStatement d:
                    DropProcedures(d);
                    return Flow.Next;
            }
            RunTranslated(s);
            return Flow.Next;
        }

        Flow TryCatch(TryCatchStatement t)
        {
            SqlError error = null;
            tryDepth++;
            try { return ExecList(t.TryStatements); }
            catch (Exception e) when (!cancelled) { error = e as SqlError ?? new SqlError(50000, e.Message); }
            finally { tryDepth--; }
            aborting.Remove(error);
            caught.Push(error);
            try { return ExecList(t.CatchStatements); }
            finally { caught.Pop(); }
        }

        static ScalarExpression Assignment(SetVariableStatement v)
        {
            var kind = v.AssignmentKind;
            if (kind == AssignmentKind.Equals) return v.Expression;
            var type = kind == AssignmentKind.AddEquals ? BinaryExpressionType.Add : kind == AssignmentKind.SubtractEquals ? BinaryExpressionType.Subtract :
                kind == AssignmentKind.MultiplyEquals ? BinaryExpressionType.Multiply : kind == AssignmentKind.DivideEquals ? BinaryExpressionType.Divide :
                kind == AssignmentKind.ModEquals ? BinaryExpressionType.Modulo : kind == AssignmentKind.BitwiseAndEquals ? BinaryExpressionType.BitwiseAnd :
                kind == AssignmentKind.BitwiseOrEquals ? BinaryExpressionType.BitwiseOr : BinaryExpressionType.BitwiseXor;
            return new BinaryExpression { BinaryExpressionType = type, FirstExpression = v.Variable, SecondExpression = v.Expression };
        }

        string NameOf(IdentifierOrValueExpression n)
        {
            if (n == null) return null;
            if (n.Identifier != null) return n.Identifier.Value;
            return Values.ToText(Eval(n.ValueExpression));
        }

        void ChangeDatabase(string name)
        {
            // Each database is a separate PostgreSQL connection, so USE inside an open transaction
            // is refused with error 226. SQL Server accepts USE there and keeps one transaction
            // across databases.
            if (depth > 0) throw new SqlError(226, "USE statement not allowed within multi-statement transaction.");
            var c = engine.Connect(name);
            conn.Dispose();
            conn = c;
            database = name;
            translations.Clear();
            columnTypes.Clear();
        }

        // ---- PRINT, RAISERROR, THROW ------------------------------------------------------------

        void RaiseError(RaiseErrorStatement r)
        {
            rowCount = 0;
            object first = Eval(r.FirstParameter);
            var args = r.OptionalParameters.Select(Eval).ToList();
            int number = 50000;
            string message;
            // A numeric message id gets the text "Error n." instead of its message from
            // sys.messages. No check is made that the number exists, which SQL Server requires.
            if (first is int n) { number = n; message = "Error " + n + "."; }
            else message = Format(Values.ToText(first) ?? "", args);
            int severity = Convert.ToInt32(Values.ToType(Eval(r.SecondParameter), "int"));
            int state = r.ThirdParameter == null ? 1 : Convert.ToInt32(Values.ToType(Eval(r.ThirdParameter), "int"));
            if (severity <= 10) { client.Message(message); return; }
            throw new SqlError(number, message, (byte)Math.Min(severity, 25)) { State = (byte)Math.Max(state, 0) };
        }

        /// <summary>RAISERROR's printf-style message: %s, %d, %i, %u, %x and %%.</summary>
        static string Format(string format, List<object> args)
        {
            int next = 0;
            // The flags, width and precision of each specifier are matched but never applied,
            // unlike in SQL Server. %o gets no octal form, and only %x and %X change how the value
            // is written.
            return Regex.Replace(format, @"%%|%[-+ 0#]*(\d+|\*)?(\.\d+)?(h|l|I64)?([diosuxX])", m =>
            {
                if (m.Value == "%%") return "%";
                if (next >= args.Count) return "(null)";
                var v = args[next++];
                if (v is DBNull) return "(null)";
                var kind = m.Groups[4].Value;
                if (kind == "x" || kind == "X") return Convert.ToInt64(v).ToString(kind);
                return Values.ToText(v);
            });
        }

        void Throw(ThrowStatement t)
        {
            SqlError e;
            if (t.ErrorNumber == null)
            {
                if (caught.Count == 0) throw new SqlError(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                var c = caught.Peek();
                e = new SqlError(c.Number, c.Message, c.Severity) { State = c.State, Procedure = c.Procedure, LineNumber = c.LineNumber };
            }
            else
            {
                e = new SqlError(Convert.ToInt32(Values.ToType(Eval(t.ErrorNumber), "int")), Values.ToText(Eval(t.Message)) ?? "")
                { State = (byte)Convert.ToInt32(Values.ToType(Eval(t.State), "int")) };
            }
            aborting.Add(e);
            throw e;
        }

        // ---- variables and expressions ----------------------------------------------------------

        void SetVariable(string name, object value)
        {
            if (!frame.Vars.TryGetValue(name, out var v)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            v.Value = Values.ToType(value, v.Type);
        }

        object GetValue(string name)
        {
            if (frame.Vars.TryGetValue(name, out var v)) return v.Value;
            var p = Pseudo(name, out _);
            if (p != null) return p;
            throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
        }

        /// <summary>@@ROWCOUNT, @@ERROR, @@IDENTITY, SCOPE_IDENTITY(), ERROR_MESSAGE() ... by any of the names the
        /// translator may give them ("@@rowcount", "scope_identity()", "@@error_message", "error_message"...).</summary>
        object Pseudo(string name, out string type)
        {
            string key = name.TrimStart('@').ToLowerInvariant();
            if (key.EndsWith("()")) key = key.Substring(0, key.Length - 2);
            var err = caught.Count > 0 ? caught.Peek() : null;
            type = "int";
            switch (key)
            {
                case "rowcount": return (int)rowCount;
                case "error": return lastError;
                case "trancount": return depth;
                // @@FETCH_STATUS is always 0 because no cursor state is kept; in SQL Server it
                // reflects the last FETCH.
                case "fetch_status": return 0;
                case "spid": return id;
                case "nestlevel": return nest;
                // @@PROCID is always 0 here, even inside a procedure, where SQL Server gives the
                // module's object id.
                case "procid": return 0;
                // @@DATEFIRST is fixed at 7, since SET DATEFIRST is ignored above.
                case "datefirst": return 7;
                case "max_precision": return 38;
                // Both names read PostgreSQL's lastval(), which follows the last nextval() of any
                // sequence in the session, including calls made by triggers. SQL Server's
                // SCOPE_IDENTITY leaves out inserts in other scopes.
                case "identity": case "scope_identity": type = "numeric(38,0)"; return Identity();
                case "error_number": return err == null ? DBNull.Value : (object)err.Number;
                case "error_severity": return err == null ? DBNull.Value : (object)(int)err.Severity;
                case "error_state": return err == null ? DBNull.Value : (object)(int)err.State;
                case "error_line": return err == null ? DBNull.Value : (object)err.LineNumber;
            }
            type = "nvarchar(4000)";
            switch (key)
            {
                case "error_message": return err == null ? DBNull.Value : (object)err.Message;
                case "error_procedure": return err == null || err.Procedure == "" ? DBNull.Value : (object)err.Procedure;
                case "servername": return Environment.MachineName;
                case "servicename": return "MSSQLSERVER";
                case "version": return "SQL Server stand-in on PostgreSQL";
                case "language": return "us_english";
                case "db_name": return database;
            }
            type = null;
            return null;
        }

        object Identity()
        {
            try { return Guarded(() => { using var c = new NpgsqlCommand("SELECT lastval()", conn); return (object)Convert.ToDecimal(c.ExecuteScalar()); }); }
            catch (SqlError) { return DBNull.Value; }
        }

        public string VariableType(string name)
        {
            if (frame != null && frame.Vars.TryGetValue(name, out var v)) return v.Type;
            string key = name.TrimStart('@').ToLowerInvariant();
            if (key == "identity" || key == "scope_identity" || key == "scope_identity()") return "numeric(38,0)";
            if (key.StartsWith("error_message") || key.StartsWith("error_procedure") || key == "servername" || key == "version" || key == "language")
                return "nvarchar(4000)";
            if (name.StartsWith("@@") || key.StartsWith("error_")) return "int";
            return null;
        }

        public string TempTableName(string name) => "tmp_" + id + "_" + name.TrimStart('#').ToLowerInvariant();

        public string ColumnType(string table, string column)
        {
            using var c = new NpgsqlCommand("SELECT format_type(atttypid, NULL) FROM pg_attribute WHERE attrelid = to_regclass($1) AND attname = $2 AND attnum > 0 AND NOT attisdropped", conn);
            c.Parameters.AddWithValue(table);
            c.Parameters.AddWithValue(column);
            return c.ExecuteScalar() as string;
        }

        object Eval(ScalarExpression e)
        {
            switch (e)
            {
                case null: return DBNull.Value;
                case NullLiteral _: return DBNull.Value;
                case StringLiteral s: return s.Value;
                case IntegerLiteral i:
                    if (int.TryParse(i.Value, out int n)) return n;
                    if (long.TryParse(i.Value, out long l)) return l;
                    break;
                case NumericLiteral d:
                    if (decimal.TryParse(d.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimal m)) return m;
                    break;
                case VariableReference v: return GetValue(v.Name);
                case GlobalVariableExpression g: return GetValue(g.Name);
                case ParenthesisExpression p: return Eval(p.Expression);
                case UnaryExpression u when u.UnaryExpressionType == UnaryExpressionType.Negative && (u.Expression is IntegerLiteral || u.Expression is NumericLiteral):
                    var x = Eval(u.Expression);
                    return x is int xi ? -xi : x is long xl ? -xl : x is decimal xd ? (object)(-xd) : x;
            }
            if (TryInteger(e, out var local)) return local == null ? DBNull.Value : (object)(int)local.Value;
            var st = Translation(e, () => Translator.Expression(e, this));
            return Scalar(st);
        }

        bool Test(BooleanExpression b)
        {
            if (TryCondition(b, out var local)) return local == true;
            var st = Translation(b, () => Translator.Condition(b, this));
            var v = Scalar(st);
            return v is bool t ? t : !(v is DBNull) && Convert.ToDecimal(v) != 0;
        }

        PgStatement Translation(TSqlFragment f, Func<PgStatement> make)
        {
            if (translations.TryGetValue(f, out var o)) return (PgStatement)o;
            var st = make();
            Remember(f, st);
            return st;
        }

        void Remember(TSqlFragment f, object o)
        {
            if (translations.Count > 20000) translations.Clear();
            translations[f] = o;
        }

        // ---- PostgreSQL -------------------------------------------------------------------------

        void Raw(string sql)
        {
            using var c = new NpgsqlCommand(sql, conn);
            c.ExecuteNonQuery();
        }

        /// <summary>Runs work on PostgreSQL as one T-SQL statement: inside a transaction it is wrapped in a
        /// savepoint, so that its failure leaves the transaction usable as SQL Server leaves it.</summary>
        T Guarded<T>(Func<T> body)
        {
            bool sp = depth > 0;
            if (sp) Raw("SAVEPOINT tsql_statement");
            T r;
            try { r = body(); }
            catch (Exception e)
            {
                if (e is NpgsqlException && !(e is PostgresException) && conn.FullState != System.Data.ConnectionState.Open)
                    throw new SqlError(0, "The connection to the database broke: " + e.Message, 20);
                if (sp) Raw("ROLLBACK TO SAVEPOINT tsql_statement; RELEASE SAVEPOINT tsql_statement");
                if (cancelled || e is OperationCanceledException || e is PostgresException c && c.SqlState == "57014") throw Cancelled();
                if (e is PostgresException pe) throw PgErrors.From(pe, IsConstraint);
                if (e is SqlError) throw;
                throw new SqlError(50000, e.Message);
            }
            if (sp) Raw("RELEASE SAVEPOINT tsql_statement");
            return r;
        }

        bool IsConstraint(string name)
        {
            using var c = new NpgsqlCommand("SELECT 1 FROM pg_constraint WHERE conname = $1", conn);
            c.Parameters.AddWithValue(name ?? "");
            return c.ExecuteScalar() != null;
        }

        /// <summary>The T-SQL types of table columns (kept by the translator as column comments), by table oid and column number.</summary>
        readonly Dictionary<(uint, short), string> columnTypes = new Dictionary<(uint, short), string>();

        /// <summary>The declared T-SQL type of each result column that comes straight from a table column; null for the others.</summary>
        string[] DeclaredTypes((uint table, short column)[] origins)
        {
            var missing = origins.Where(o => o.table != 0 && o.column > 0 && !columnTypes.ContainsKey(o)).Distinct().ToList();
            if (missing.Count > 0)
            {
                if (columnTypes.Count > 20000) columnTypes.Clear();
                using var c = new NpgsqlCommand("SELECT t::int8, n, col_description(t, n) FROM unnest($1::int8[]::oid[], $2::int2[]) AS o(t, n)", conn);
                c.Parameters.AddWithValue(missing.Select(o => (long)o.table).ToArray());
                c.Parameters.AddWithValue(missing.Select(o => o.column).ToArray());
                foreach (var o in missing) columnTypes[o] = null;
                using var r = c.ExecuteReader();
                while (r.Read()) columnTypes[((uint)r.GetInt64(0), r.GetInt16(1))] = r.IsDBNull(2) ? null : r.GetString(2);
            }
            return origins.Select(o => columnTypes.TryGetValue(o, out var t) ? t : null).ToArray();
        }

        /// <summary>A column named like a PostgreSQL system column, which the translator stores with a trailing "_".</summary>
        static readonly Regex SystemColumn = new Regex("^(ctid|xmin|xmax|cmin|cmax|tableoid)_$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        static readonly Regex ParameterMark = new Regex(@"(?<![\w$])\$(\d+)", RegexOptions.Compiled);

        /// <summary>The command for a translated statement, its $n bound to the variables it names (those it uses).</summary>
        NpgsqlCommand Command(PgStatement st)
        {
            var cmd = new NpgsqlCommand(st.Sql, conn);
            Bind(st, cmd.Parameters);
            return cmd;
        }

        void Bind(PgStatement st, NpgsqlParameterCollection parameters)
        {
            int used = 0;
            if (st.Parameters.Count > 0)
                foreach (Match m in ParameterMark.Matches(st.Sql)) used = Math.Max(used, int.Parse(m.Groups[1].Value));
            foreach (var name in st.Parameters.Take(used))
            {
                object v = GetValue(name);
                var p = new NpgsqlParameter();
                if (v is DBNull) { p.NpgsqlDbType = Values.PgType(VariableType(name)); p.Value = DBNull.Value; }
                else p.Value = v is byte b ? (short)b : v is bool t ? (short)(t ? 1 : 0) : v is DateTime d ? DateTime.SpecifyKind(d, DateTimeKind.Unspecified) : v;
                parameters.Add(p);
            }
        }

        /// <summary>Runs a statement whose rows the client is told of; PostgreSQL's own count is taken from its
        /// command tag, so that SELECT INTO (CREATE TABLE AS) and a helper function's SELECT count too.</summary>
        long Count(PgStatement st)
        {
            using var batch = new NpgsqlBatch(conn);
            var command = new NpgsqlBatchCommand(st.Sql);
            Bind(st, command.Parameters);
            batch.BatchCommands.Add(command);
            runningBatch = batch;
            try { batch.ExecuteNonQuery(); }
            finally { runningBatch = null; }
            return (long)command.Rows;
        }

        object Scalar(PgStatement st) => Guarded(() =>
        {
            using var cmd = Command(st);
            running = cmd;
            try
            {
                using var r = cmd.ExecuteReader();
                return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : DBNull.Value;
            }
            finally { running = null; }
        });

        void RunTranslated(TSqlStatement s)
        {
            Translated t;
            if (translations.TryGetValue(s, out var o)) t = (Translated)o;
            else
            {
                t = new Translated { Statements = Translator.Translate(s, this) };
                var target = s is CreateTableStatement c ? c.SchemaObjectName : s is SelectStatement q ? q.Into : null;
                string name = target?.BaseIdentifier?.Value;
                if (name != null && name.StartsWith("#")) t.CreatesTemp = TempTableName(name);
                Remember(s, t);
            }
            counted = false;
            if (!(s is SelectStatement || s is InsertStatement || s is UpdateStatement || s is DeleteStatement)) columnTypes.Clear();
            try { Guarded(() => { foreach (var st in t.Statements) RunPg(st); return 0; }); }
            catch (SqlError e) when (e.Number == 208 || e.Number == 207)
            {
                throw DdlError(s, e);
            }
            if (!counted) rowCount = 0;
            if (t.CreatesTemp != null && frame.OwnedTemps != null) frame.OwnedTemps.Add(t.CreatesTemp);
        }

        /// <summary>A missing table or column met by DDL is the statement's own error in SQL Server, not one that ends the batch.</summary>
        static SqlError DdlError(TSqlStatement s, SqlError e)
        {
            string name = Regex.Match(e.Message, "'([^']*)'").Groups[1].Value;
            switch (s)
            {
                case DropTableStatement d when e.Number == 208:
                    return new SqlError(3701, "Cannot drop the table '" + BareName(d.Objects.FirstOrDefault(o => o.BaseIdentifier.Value.Equals(name, StringComparison.OrdinalIgnoreCase))?.BaseIdentifier.Value ?? name) + "', because it does not exist or you do not have permission.", 11);
                case DropViewStatement _ when e.Number == 208:
                    return new SqlError(3701, "Cannot drop the view '" + name + "', because it does not exist or you do not have permission.", 11);
                case DropIndexStatement _:
                    return new SqlError(3703, "Cannot drop the index '" + name + "', because it does not exist or you do not have permission.", 11);
                case AlterTableDropTableElementStatement a when e.Number == 207:
                    return new SqlError(4924, "ALTER TABLE DROP COLUMN failed because column '" + name + "' does not exist in table '" + a.SchemaObjectName.BaseIdentifier.Value + "'.");
                case DbccStatement _ when e.Number == 208:
                    return new SqlError(2501, "Cannot find a table or object with the name \"" + name + "\". Check the system catalog.");
                case AlterTableStatement a when e.Number == 208:
                    return new SqlError(4902, "Cannot find the object \"" + a.SchemaObjectName.BaseIdentifier.Value + "\" because it does not exist or you do not have permissions.");
            }
            return e;
        }

        void RunPg(PgStatement st)
        {
            if (st.AssignTo == null && !st.ReturnsRows && st.CountsRows)
            {
                rowCount = Count(st);
                counted = true;
                if (!nocount) client.RowCount(rowCount);
                return;
            }
            using var cmd = Command(st);
            running = cmd;
            try
            {
                if (st.AssignTo != null)
                {
                    object[] last = null;
                    long n = 0;
                    using (var r = cmd.ExecuteReader())
                        while (r.Read())
                        {
                            n++;
                            last ??= new object[r.FieldCount];
                            r.GetValues(last);
                        }
                    if (last != null)
                        for (int i = 0; i < st.AssignTo.Count && i < last.Length; i++) SetVariable(st.AssignTo[i], last[i]);
                    rowCount = n;
                    counted = true;
                }
                else if (st.ReturnsRows)
                {
                    var rows = new List<object[]>();
                    int count;
                    string[] names, pgTypes;
                    Type[] fields;
                    (uint, short)[] origins;
                    using (var r = cmd.ExecuteReader())
                    {
                        count = r.FieldCount;
                        if (count == 0) return;
                        names = new string[count];
                        pgTypes = new string[count];
                        fields = new Type[count];
                        origins = new (uint, short)[count];
                        var schema = r.GetColumnSchema();
                        for (int i = 0; i < count; i++)
                        {
                            names[i] = SystemColumn.IsMatch(r.GetName(i)) ? r.GetName(i).TrimEnd('_') : r.GetName(i);
                            pgTypes[i] = r.GetDataTypeName(i);
                            try { fields[i] = r.GetFieldType(i); } catch (InvalidCastException) { fields[i] = typeof(string); }
                            origins[i] = (schema[i].TableOID, schema[i].ColumnAttributeNumber ?? 0);
                        }
                        while (r.Read())
                        {
                            var row = new object[count];
                            for (int i = 0; i < count; i++)
                                row[i] = r.IsDBNull(i) ? DBNull.Value : fields[i] == typeof(string) ? r.GetFieldValue<string>(i) : r.GetValue(i);
                            rows.Add(row);
                        }
                    }
                    var tsqlTypes = DeclaredTypes(origins);
                    var readers = new List<ColumnReader>();
                    for (int i = 0; i < count; i++)
                    {
                        string tsql = st.ColumnTypes != null && i < st.ColumnTypes.Count && st.ColumnTypes[i] != null ? st.ColumnTypes[i] : tsqlTypes[i];
                        readers.Add(Values.Describe(names[i], fields[i], pgTypes[i], tsql));
                    }
                    foreach (var row in rows)
                        for (int i = 0; i < count; i++)
                            if (!(row[i] is DBNull)) row[i] = readers[i].Convert(row[i]);
                    var columns = readers.Select(x => x.Column).ToList();
                    for (int i = 0; i < columns.Count; i++)
                        if (columns[i].Type == typeof(decimal) && columns[i].Scale == 255)
                            columns[i].Scale = (byte)Math.Min(rows.Select(w => w[i] is decimal d ? Values.ScaleOf(d) : 0).DefaultIfEmpty(0).Max(), 38);
                    rowCount = rows.Count;
                    counted = true;
                    client.ResultSet(columns, rows);
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }
            }
            finally { running = null; }
        }

        // ---- EXEC and procedures ----------------------------------------------------------------

        void Execute(ExecuteSpecification spec)
        {
            switch (spec.ExecutableEntity)
            {
                case ExecutableStringList list:
                {
                    var text = new StringBuilder();
                    foreach (var part in list.Strings) text.Append(Values.ToText(Eval(part)));
                    RunDynamic(text.ToString(), null, null);
                    return;
                }
                case ExecutableProcedureReference pr:
                {
                    string name = pr.ProcedureReference.ProcedureReference != null
                        ? pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value
                        : Values.ToText(Eval(pr.ProcedureReference.ProcedureVariable));
                    var args = new List<Argument>();
                    foreach (var p in pr.Parameters)
                    {
                        var a = new Argument { Name = p.Variable?.Name, IsOutput = p.IsOutput };
                        if (p.ParameterValue is DefaultLiteral) a.IsDefault = true;
                        else if (p.ParameterValue is ColumnReferenceExpression c && c.MultiPartIdentifier?.Count == 1)
                            a.Value = c.MultiPartIdentifier.Identifiers[0].Value;
                        else a.Value = Eval(p.ParameterValue);
                        if (p.IsOutput && p.ParameterValue is VariableReference target)
                        {
                            var callerFrame = frame;
                            a.WriteBack = v =>
                            {
                                if (!callerFrame.Vars.TryGetValue(target.Name, out var cv)) throw new SqlError(137, "Must declare the scalar variable \"" + target.Name + "\".", 15);
                                cv.Value = Values.ToType(v, cv.Type);
                            };
                        }
                        args.Add(a);
                    }
                    int status = CallProcedure(name, args);
                    if (spec.Variable != null) SetVariable(spec.Variable.Name, status);
                    return;
                }
            }
            throw new SqlError(102, "Incorrect syntax near 'EXECUTE'.", 15);
        }

        /// <summary>EXEC('...') and sp_executesql: the text runs in a scope of its own that sees only the parameters given.</summary>
        void RunDynamic(string sql, string declarations, List<Argument> args)
        {
            var f = new Frame { Text = sql, OwnedTemps = new List<string>(), Procedure = frame.Procedure };
            var outputs = new List<(Argument, string)>();
            if (!string.IsNullOrWhiteSpace(declarations))
            {
                var declared = new List<(string name, string type, bool output)>();
                foreach (var part in SplitTop(declarations))
                {
                    var m = Regex.Match(part, @"^\s*(@\w+)\s+(.+?)(\s+(OUTPUT|OUT))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (!m.Success) throw new SqlError(102, "Incorrect syntax near '" + part.Trim() + "'.", 15);
                    declared.Add((m.Groups[1].Value, m.Groups[2].Value.Trim(), m.Groups[3].Success));
                    f.Vars[m.Groups[1].Value] = new Variable { Type = m.Groups[2].Value.Trim() };
                }
                int pos = 0;
                foreach (var a in args ?? new List<Argument>())
                {
                    string name = string.IsNullOrEmpty(a.Name) ? (pos < declared.Count ? declared[pos++].name : null) : a.Name;
                    if (name == null || !f.Vars.TryGetValue(name, out var v)) throw new SqlError(8144, "Procedure or function has too many arguments specified.");
                    v.Value = Values.ToType(a.Value, v.Type);
                    if (a.IsOutput) outputs.Add((a, name));
                }
            }
            var saved = frame;
            frame = f;
            nest++;
            try { RunText(sql); }
            finally { frame = saved; nest--; DropTemps(f); }
            foreach (var (a, name) in outputs) a.WriteBack?.Invoke(f.Vars[name].Value);
        }

        static IEnumerable<string> SplitTop(string s)
        {
            int level = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') level++;
                else if (s[i] == ')') level--;
                else if (s[i] == ',' && level == 0) { yield return s.Substring(start, i - start); start = i + 1; }
            }
            if (s.Substring(start).Trim().Length > 0) yield return s.Substring(start);
        }

        void DropTemps(Frame f)
        {
            if (f.OwnedTemps == null) return;
            foreach (var t in f.OwnedTemps)
                try { Guarded(() => { Raw("DROP TABLE IF EXISTS " + PgEngine.Quote(t)); return 0; }); } catch (SqlError) { }
        }

        static string BareName(string name)
        {
            var parts = (name ?? "").Split('.');
            return parts[parts.Length - 1].Trim().Trim('[', ']', '"');
        }

        int CallProcedure(string name, List<Argument> args)
        {
            string bare = BareName(name);
            switch (bare.ToLowerInvariant())
            {
                case "sp_executesql":
                {
                    var stmt = Arg(args, 0, "@stmt");
                    var decl = Arg(args, 1, "@params");
                    var rest = args.Where(a => a != stmt && a != decl).ToList();
                    RunDynamic(Values.ToText(stmt?.Value) ?? "", Values.ToText(decl?.Value), rest);
                    return 0;
                }
                case "sp_rename":
                    Rename(Values.ToText(Arg(args, 0, "@objname")?.Value), Values.ToText(Arg(args, 1, "@newname")?.Value), Values.ToText(Arg(args, 2, "@objtype")?.Value));
                    return 0;
                case "sp_helptext":
                    HelpText(Values.ToText(Arg(args, 0, "@objname")?.Value));
                    return 0;
            }
            var proc = LoadProcedure(bare) ?? throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            if (nest >= 32) throw new SqlError(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
            var f = new Frame { Procedure = proc.Name, Text = "", OwnedTemps = new List<string>() };
            var parms = proc.Body.Parameters;
            var given = new bool[parms.Count];
            var outputs = new List<(Argument, string)>();
            int pos = 0;
            foreach (var a in args)
            {
                int i;
                if (string.IsNullOrEmpty(a.Name))
                {
                    i = pos++;
                    if (i >= parms.Count) throw new SqlError(8144, "Procedure or function " + proc.Name + " has too many arguments specified.");
                }
                else
                {
                    i = -1;
                    // Names compare as SQL Server compares sysname: without case and trailing spaces.
                    for (int k = 0; k < parms.Count; k++)
                        if (string.Equals(parms[k].VariableName.Value, a.Name.TrimEnd(' '), StringComparison.OrdinalIgnoreCase)) i = k;
                    if (i < 0) throw new SqlError(8145, a.Name + " is not a parameter for procedure " + proc.Name + ".");
                }
                if (a.IsDefault) continue;
                string type = Values.TypeName(parms[i].DataType);
                f.Vars[parms[i].VariableName.Value] = new Variable { Type = type, Value = Values.ToType(a.Value, type) };
                given[i] = true;
                // A value is written back only when both the caller's argument and the procedure's
                // parameter are OUTPUT. An OUTPUT argument for a parameter not declared OUTPUT is
                // silently not written back, where SQL Server raises error 8162.
                if (a.IsOutput && parms[i].Modifier == ParameterModifier.Output) outputs.Add((a, parms[i].VariableName.Value));
            }
            var saved = frame;
            frame = f;
            nest++;
            try
            {
                for (int i = 0; i < parms.Count; i++)
                {
                    if (given[i]) continue;
                    if (parms[i].Value == null)
                        throw new SqlError(201, "Procedure or function '" + proc.Name + "' expects parameter '" + parms[i].VariableName.Value + "', which was not supplied.");
                    string type = Values.TypeName(parms[i].DataType);
                    f.Vars[parms[i].VariableName.Value] = new Variable { Type = type, Value = Values.ToType(Eval(parms[i].Value), type) };
                }
                foreach (var d in proc.Declared)
                    if (!f.Vars.ContainsKey(d.VariableName.Value)) f.Vars[d.VariableName.Value] = new Variable { Type = Values.TypeName(d.DataType) };
                ExecList(proc.Body.StatementList);
            }
            finally { frame = saved; nest--; DropTemps(f); }
            foreach (var (a, pname) in outputs) a.WriteBack?.Invoke(f.Vars[pname].Value);
            return f.ReturnValue;
        }

        static Argument Arg(List<Argument> args, int position, string name) =>
            args.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase)) ??
            (position < args.Count && string.IsNullOrEmpty(args[position].Name) ? args[position] : null);

        StoredProcedure LoadProcedure(string name)
        {
            var row = Guarded(() =>
            {
                using var c = new NpgsqlCommand("SELECT name::text, definition, modified FROM tsql_procedures WHERE name = $1::citext", conn);
                c.Parameters.AddWithValue(name);
                using var r = c.ExecuteReader();
                return r.Read() ? (r.GetString(0), r.GetString(1), r.IsDBNull(2) ? DateTime.MinValue : r.GetDateTime(2)) : ((string, string, DateTime)?)null;
            });
            if (row == null) return null;
            var (stored, definition, modified) = row.Value;
            string key = database.ToLowerInvariant() + "." + name.ToLowerInvariant();
            if (engine.Procedures.TryGetValue(key, out var p) && p.Modified == modified && p.Body != null) return p;
            var script = engine.Parse(definition);
            var body = script.Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().FirstOrDefault()
                ?? throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            var finder = new DeclarationFinder();
            body.StatementList?.Accept(finder);
            p = new StoredProcedure { Name = stored, Modified = modified, Body = body, Declared = finder.Found };
            engine.Procedures[key] = p;
            return p;
        }

        void StoreProcedure(ProcedureStatementBody p)
        {
            var reference = p is CreateProcedureStatement c ? c.ProcedureReference : p is AlterProcedureStatement a ? a.ProcedureReference
                : ((CreateOrAlterProcedureStatement)p).ProcedureReference;
            string name = reference.Name.BaseIdentifier.Value;
            string text = frame.Text.Length >= p.StartOffset + p.FragmentLength ? frame.Text.Substring(p.StartOffset, p.FragmentLength) : p.ToString();
            string sql = p is CreateProcedureStatement
                ? "INSERT INTO tsql_procedures(name, definition, created, modified) VALUES ($1, $2, clock_timestamp(), clock_timestamp()) ON CONFLICT (name) DO NOTHING"
                : p is AlterProcedureStatement
                    ? "UPDATE tsql_procedures SET definition = $2, modified = clock_timestamp() WHERE name = $1::citext"
                    : "INSERT INTO tsql_procedures(name, definition, created, modified) VALUES ($1, $2, clock_timestamp(), clock_timestamp()) ON CONFLICT (name) DO UPDATE SET definition = $2, modified = clock_timestamp()";
            int n = Guarded(() =>
            {
                using var cmd = new NpgsqlCommand(sql, conn);
                cmd.Parameters.AddWithValue(name);
                cmd.Parameters.AddWithValue(text);
                return cmd.ExecuteNonQuery();
            });
            if (n == 0 && p is CreateProcedureStatement) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            if (n == 0) throw new SqlError(208, "Invalid object name '" + name + "'.");
            engine.Procedures.TryRemove(database.ToLowerInvariant() + "." + name.ToLowerInvariant(), out _);
        }

        void DropProcedures(DropProcedureStatement d)
        {
            foreach (var o in d.Objects)
            {
                string name = o.BaseIdentifier.Value;
                int n = Guarded(() =>
                {
                    using var cmd = new NpgsqlCommand("DELETE FROM tsql_procedures WHERE name = $1::citext", conn);
                    cmd.Parameters.AddWithValue(name);
                    return cmd.ExecuteNonQuery();
                });
                engine.Procedures.TryRemove(database.ToLowerInvariant() + "." + name.ToLowerInvariant(), out _);
                if (n == 0 && !d.IsIfExists)
                    throw new SqlError(3701, "Cannot drop the procedure '" + name + "', because it does not exist or you do not have permission.", 11);
            }
        }

        // ---- system procedures ------------------------------------------------------------------

        object QueryOne(string sql, params object[] args) => Guarded(() =>
        {
            using var c = new NpgsqlCommand(sql, conn);
            foreach (var a in args) c.Parameters.AddWithValue(a);
            return c.ExecuteScalar();
        });

        /// <summary>sp_rename of a table (or view, procedure, constraint, index) and of a column ('table.column', ..., 'COLUMN'),
        /// by the setup's tsql_sp_rename, which also keeps the translator's catalogs in step.</summary>
        void Rename(string objname, string newname, string objtype)
        {
            rowCount = 0;
            if (objname == null || newname == null)
                throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (" + (objtype ?? "(null)") + ") is wrong.", 11);
            Guarded(() =>
            {
                using var c = new NpgsqlCommand("SELECT tsql_sp_rename($1, $2, $3)", conn);
                c.Parameters.AddWithValue(objname);
                c.Parameters.AddWithValue(newname);
                c.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = (object)objtype ?? DBNull.Value });
                c.ExecuteNonQuery();
                return 0;
            });
            columnTypes.Clear();
        }

        void HelpText(string name)
        {
            var definition = QueryOne("SELECT definition FROM tsql_procedures WHERE name = $1::citext", BareName(name)) as string;
            if (definition == null)
                throw new SqlError(15009, "The object '" + name + "' does not exist in database '" + database + "' or is invalid for this operation.");
            var rows = definition.Split('\n').Select(l => new object[] { l + "\n" }).ToList();
            // Rows are cut at each newline only, so a line longer than 255 characters stays one
            // row. SQL Server's sp_helptext splits such lines to fit its 255-character column.
            client.ResultSet(new[] { new Column { Name = "Text", MaxLength = 255 } }, rows);
            rowCount = rows.Count;
        }
    }
}
