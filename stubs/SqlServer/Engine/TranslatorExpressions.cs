// Stand-in for SQL Server: translates T-SQL scalar and boolean expressions (SQL Server's builtins,
// implicit conversions and data types) into PostgreSQL, on the helpers that TranslatorSetup.cs makes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    public static partial class Translator
    {
        /// <summary>State of one translation: the placeholders bound so far and the scope.</summary>
        sealed class Ctx
        {
            public ITranslationScope Scope;
            public List<string> Parameters = new List<string>();
            /// <summary>Inside SQL run by EXECUTE ... USING a text[] of the parameters: $1[k] for $k.</summary>
            public bool ArrayParams;
            /// <summary>Inside a PL/pgSQL body: variables are the body's own v_name.</summary>
            public bool PlVars;
            /// <summary>The FROM clauses of the queries being translated, the innermost last.</summary>
            public List<FromClause> From = new List<FromClause>();
            public Ctx(ITranslationScope scope) { Scope = scope; }
        }

        public static PgStatement Expression(ScalarExpression e, ITranslationScope scope)
        {
            var c = new Ctx(scope);
            string sql = "SELECT " + Expr(e, c);
            var st = new PgStatement { Sql = sql, Parameters = c.Parameters, ReturnsRows = false };
            string t = ExplicitType(e);
            if (t != null) st.ColumnTypes = new List<string> { t };
            return st;
        }

        public static PgStatement Condition(BooleanExpression b, ITranslationScope scope)
        {
            var c = new Ctx(scope);
            return new PgStatement { Sql = "SELECT " + Cond(b, c), Parameters = c.Parameters };
        }

        static SqlError Unsupported(TSqlFragment f)
        {
            string near = f == null || f.FirstTokenIndex < 0 ? "" : f.ScriptTokenStream[f.FirstTokenIndex].Text;
            // Every construct this stub does not translate is reported as SQL Server's syntax
            // error 102, even where SQL Server itself accepts that syntax and runs it.
            return new SqlError(102, "Incorrect syntax near '" + near + "'.") { LineNumber = f == null ? 1 : Math.Max(1, f.StartLine) };
        }

        /// <summary>A PostgreSQL identifier: lower case, always quoted.</summary>
        static string Id(string name)
        {
            string n = name.ToLowerInvariant();
            // PostgreSQL's system columns can't be user columns: such a name gets a trailing "_" (the
            // catalog views show it without; the interpreter reports result columns without it).
            switch (n) { case "ctid": case "xmin": case "xmax": case "cmin": case "cmax": case "tableoid": n += "_"; break; }
            return "\"" + n.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>A result column name that keeps the case the T-SQL wrote.</summary>
        static string Alias(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        static string Lit(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        static string Param(string name, Ctx c)
        {
            string lower = name.ToLowerInvariant();
            // Inside a trigger body, variables, the @@ values and the ERROR_*() functions that
            // pass through here raise error 156, where SQL Server allows them in triggers.
            if (c.PlVars) throw new SqlError(156, "'" + name + "' is not supported in a trigger by this server.");
            int i = c.Parameters.IndexOf(lower);
            if (i < 0) { c.Parameters.Add(lower); i = c.Parameters.Count - 1; }
            return c.ArrayParams ? "($1)[" + (i + 1) + "]" : "$" + (i + 1);
        }

        static string Variable(string name, Ctx c)
        {
            string type = c.Scope.VariableType(name);
            if (type == null)
                throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            if (c.PlVars) return PlVar(name);
            return "(" + Param(name, c) + "::" + PgTypeOf(type) + ")";
        }

        // ---- data types ----

        /// <summary>The PostgreSQL type for a T-SQL type written as text, e.g. "varchar(50)", "decimal(10, 2)".</summary>
        static string PgTypeOf(string tsqlType)
        {
            string t = tsqlType.Trim().ToLowerInvariant();
            string args = "";
            int p = t.IndexOf('(');
            if (p >= 0) { args = t.Substring(p + 1).TrimEnd(')').Trim(); t = t.Substring(0, p).Trim(); }
            return PgType(t, args.Length == 0 ? new string[0] : args.Split(',').Select(a => a.Trim()).ToArray());
        }

        static string PgType(string name, string[] args)
        {
            switch (name.ToLowerInvariant().Trim('[', ']'))
            {
                // tinyint and bit become smallint, which holds -32768 to 32767; SQL Server's
                // tinyint holds only 0 to 255, and its bit holds only 0, 1 or NULL.
                case "tinyint": case "smallint": case "bit": return "smallint";
                case "int": case "integer": return "integer";
                case "bigint": return "bigint";
                case "decimal": case "numeric":
                    if (args.Length == 0) return "numeric(18,0)";
                    return "numeric(" + args[0] + (args.Length > 1 ? "," + args[1] : ",0") + ")";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                // Any float(n) becomes double precision, where SQL Server makes float(1) through
                // float(24) a real.
                case "float": return "double precision";
                case "real": return "real";
                // All three become timestamp(3): datetime2 keeps milliseconds rather than SQL
                // Server's default seven fractional digits, and smalldatetime is not rounded to
                // the minute.
                case "datetime": case "smalldatetime": case "datetime2": return "timestamp(3)";
                case "date": return "date";
                case "time": return "time";
                // The length is dropped, so a varchar(10) column or variable takes longer strings,
                // where SQL Server truncates or rejects them.
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext":
                case "sysname": case "xml": return "citext";
                // timestamp and rowversion are plain bytea here, not filled in on each insert and
                // update as SQL Server does.
                case "image": case "varbinary": case "binary": case "timestamp": case "rowversion": return "bytea";
                case "uniqueidentifier": return "uuid";
                // sql_variant holds its value as text, without the base type that SQL Server keeps
                // with it.
                case "sql_variant": return "text";
            }
            throw new SqlError(2715, "Column, parameter, or variable: Cannot find data type " + name + ".");
        }

        static string TypeName(DataTypeReference d)
        {
            if (d is SqlDataTypeReference s)
                return s.SqlDataTypeOption == SqlDataTypeOption.None ? s.Name.BaseIdentifier.Value : s.SqlDataTypeOption.ToString();
            if (d is UserDataTypeReference u) return u.Name.BaseIdentifier.Value;
            throw Unsupported(d);
        }

        static string[] TypeArgs(DataTypeReference d)
        {
            if (d is ParameterizedDataTypeReference p)
                return p.Parameters.Select(l => l is MaxLiteral ? "max" : l.Value).ToArray();
            return new string[0];
        }

        static string PgType(DataTypeReference d)
        {
            return PgType(TypeName(d), TypeArgs(d));
        }

        /// <summary>The T-SQL type as written, lower case (kept in column comments for the catalog views).</summary>
        static string TsqlTypeText(DataTypeReference d)
        {
            string[] a = TypeArgs(d);
            return TypeName(d).ToLowerInvariant() + (a.Length > 0 ? "(" + string.Join(",", a) + ")" : "");
        }

        static bool IsStringType(string n)
        {
            switch (n.ToLowerInvariant()) { case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname": return true; }
            return false;
        }

        /// <summary>T-SQL type of a CAST/CONVERT whose PostgreSQL result type differs (for PgStatement.ColumnTypes).</summary>
        static string ExplicitType(ScalarExpression e)
        {
            while (e is ParenthesisExpression pe) e = pe.Expression;
            DataTypeReference d = (e as CastCall)?.DataType ?? (e as ConvertCall)?.DataType;
            if (d == null) return null;
            string n = TypeName(d).ToLowerInvariant();
            switch (n) { case "bit": case "tinyint": case "money": case "smallmoney": case "smalldatetime": return n; }
            return null;
        }

        // ---- scalar expressions ----

        static string Expr(ScalarExpression e, Ctx c)
        {
            switch (e)
            {
                case IntegerLiteral i: return i.Value;
                case NumericLiteral n: return n.Value;
                case RealLiteral r: return "(" + r.Value + ")::double precision";
                case MoneyLiteral m: return "(" + m.Value.TrimStart('$') + ")::numeric(19,4)";
                // A blank string is citext, so that as a number it is 0 and as a date 1900-01-01, as SQL Server converts it.
                case StringLiteral s: return s.Value.Trim().Length == 0 ? Lit(s.Value) + "::citext" : Lit(s.Value);
                case NullLiteral _: return "NULL";
                case BinaryLiteral b: return "'\\x" + b.Value.Substring(2) + "'::bytea";
                case DefaultLiteral _: return "DEFAULT";
                case VariableReference v: return Variable(v.Name, c);
                case GlobalVariableExpression g: return GlobalVariable(g, c);
                case ColumnReferenceExpression col: return Column(col, c);
                case ParenthesisExpression p: return "(" + Expr(p.Expression, c) + ")";
                case UnaryExpression u:
                    switch (u.UnaryExpressionType)
                    {
                        case UnaryExpressionType.Negative: return "(-" + Expr(u.Expression, c) + ")";
                        case UnaryExpressionType.Positive: return Expr(u.Expression, c);
                        default: return "(~" + Expr(u.Expression, c) + ")";
                    }
                case BinaryExpression b:
                    {
                        string op;
                        switch (b.BinaryExpressionType)
                        {
                            case BinaryExpressionType.Add: op = "+"; break;
                            case BinaryExpressionType.Subtract: op = "-"; break;
                            case BinaryExpressionType.Multiply: op = "*"; break;
                            case BinaryExpressionType.Divide: op = "/"; break;
                            case BinaryExpressionType.Modulo: op = "%"; break;
                            case BinaryExpressionType.BitwiseAnd: op = "&"; break;
                            case BinaryExpressionType.BitwiseOr: op = "|"; break;
                            case BinaryExpressionType.BitwiseXor: op = "#"; break;
                            default: throw Unsupported(b);
                        }
                        string l = Expr(b.FirstExpression, c), r = Expr(b.SecondExpression, c);
                        // Two string literals: concatenation (an unknown literal alone stays unknown).
                        if (op == "+" && IsStringLiteral(b.FirstExpression) && IsStringLiteral(b.SecondExpression))
                            return "(" + l + "::citext + " + r + "::citext)";
                        return "(" + l + " " + op + " " + r + ")";
                    }
                case FunctionCall f: return Function(f, c);
                // PostgreSQL's left and right take a negative length as counting from the other
                // end, where SQL Server raises an invalid length error.
                case LeftFunctionCall lf: return "left((" + Expr(lf.Parameters[0], c) + ")::text, " + Expr(lf.Parameters[1], c) + ")::citext";
                case RightFunctionCall rf: return "right((" + Expr(rf.Parameters[0], c) + ")::text, " + Expr(rf.Parameters[1], c) + ")::citext";
                case CastCall cc: return Convert(cc.DataType, cc.Parameter, null, c);
                case ConvertCall cv: return Convert(cv.DataType, cv.Parameter, cv.Style, c);
                // TRY_CAST and TRY_CONVERT translate exactly as CAST and CONVERT, so a value that
                // fails to convert raises an error instead of giving NULL as in SQL Server.
                case TryCastCall tc: return Convert(tc.DataType, tc.Parameter, null, c);
                case TryConvertCall tv: return Convert(tv.DataType, tv.Parameter, tv.Style, c);
                case SearchedCaseExpression sc:
                    {
                        var sb = new StringBuilder("CASE");
                        var then = CaseBranches(sc.WhenClauses.Select(w => w.ThenExpression).Append(sc.ElseExpression), c);
                        for (int i = 0; i < sc.WhenClauses.Count; i++)
                            sb.Append(" WHEN ").Append(Cond(sc.WhenClauses[i].WhenExpression, c)).Append(" THEN ").Append(then[i]);
                        if (sc.ElseExpression != null) sb.Append(" ELSE ").Append(then[sc.WhenClauses.Count]);
                        return sb.Append(" END").ToString();
                    }
                case SimpleCaseExpression sc:
                    {
                        var sb = new StringBuilder("CASE ").Append(Expr(sc.InputExpression, c));
                        var then = CaseBranches(sc.WhenClauses.Select(w => w.ThenExpression).Append(sc.ElseExpression), c);
                        for (int i = 0; i < sc.WhenClauses.Count; i++)
                            sb.Append(" WHEN ").Append(Expr(sc.WhenClauses[i].WhenExpression, c)).Append(" THEN ").Append(then[i]);
                        if (sc.ElseExpression != null) sb.Append(" ELSE ").Append(then[sc.WhenClauses.Count]);
                        return sb.Append(" END").ToString();
                    }
                case CoalesceExpression co: return "COALESCE(" + string.Join(", ", co.Expressions.Select(x => Expr(x, c))) + ")";
                case NullIfExpression ni: return "NULLIF(" + Expr(ni.FirstExpression, c) + ", " + Expr(ni.SecondExpression, c) + ")";
                case IIfCall ii: return "CASE WHEN " + Cond(ii.Predicate, c) + " THEN " + Expr(ii.ThenExpression, c) + " ELSE " + Expr(ii.ElseExpression, c) + " END";
                case ScalarSubquery sq: return "(" + Query(sq.QueryExpression, c, false) + ")";
                case ParameterlessCall pc:
                    if (pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) return "tsql_getdate()";
                    if (pc.ParameterlessCallType == ParameterlessCallType.CurrentDate) return "current_date";
                    // Any other parameterless call, such as CURRENT_USER or SYSTEM_USER, gives the
                    // fixed text dbo, not the session's user or login as in SQL Server.
                    return "'dbo'::citext";
            }
            throw Unsupported(e);
        }

        /// <summary>The THEN/ELSE branches of a CASE (a null ELSE left null). SQL Server types a CASE by its branch of
        /// highest precedence, a number over a string (float over varchar), where PostgreSQL refuses branches of string
        /// and number types: a string column among number columns is converted to the number type of highest precedence.</summary>
        static List<string> CaseBranches(IEnumerable<ScalarExpression> branches, Ctx c)
        {
            var list = branches.ToList();
            var types = list.Select(b => b == null ? null : BranchType(b, c)).ToList();
            string[] numbers = { "smallint", "integer", "bigint", "numeric", "real", "double precision" };
            string num = types.Where(t => Array.IndexOf(numbers, t) >= 0).OrderBy(t => Array.IndexOf(numbers, t)).LastOrDefault();
            return list.Select((b, i) => b == null ? null : num != null && (types[i] == "citext" || types[i] == "text" || types[i] == "character varying")
                ? "(" + Expr(b, c) + ")::" + num : Expr(b, c)).ToList();
        }

        /// <summary>PostgreSQL's type of a branch that is a column of a table in the FROM of its query; null for any other.</summary>
        static string BranchType(ScalarExpression e, Ctx c)
        {
            while (e is ParenthesisExpression p) e = p.Expression;
            if (!(e is ColumnReferenceExpression col) || col.ColumnType != ColumnType.Regular || col.MultiPartIdentifier == null) return null;
            var ids = col.MultiPartIdentifier.Identifiers;
            string name = Id(ids[ids.Count - 1].Value).Trim('"');
            for (int k = c.From.Count - 1; k >= 0; k--)
            {
                var tables = ids.Count > 1 ? new[] { FindTarget(c.From[k].TableReferences, ids[ids.Count - 2].Value) }
                    : c.From[k].TableReferences.SelectMany(NamedTables).ToArray();
                foreach (var n in tables.Where(n => n != null))
                {
                    string t = c.Scope.ColumnType(TableName(n.SchemaObject, c), name);
                    if (t != null) return t;
                }
                if (ids.Count == 1 && tables.Length > 0) return null;
            }
            return null;
        }

        static IEnumerable<NamedTableReference> NamedTables(TableReference r)
        {
            if (r is NamedTableReference n) return new[] { n };
            if (r is JoinTableReference j) return NamedTables(j.FirstTableReference).Concat(NamedTables(j.SecondTableReference));
            if (r is JoinParenthesisTableReference p) return NamedTables(p.Join);
            return new NamedTableReference[0];
        }

        static bool IsStringLiteral(ScalarExpression e)
        {
            while (e is ParenthesisExpression p) e = p.Expression;
            return e is StringLiteral;
        }

        static string GlobalVariable(GlobalVariableExpression g, Ctx c)
        {
            string n = g.Name.ToLowerInvariant();
            switch (n)
            {
                // @@IDENTITY and SCOPE_IDENTITY() make the same call here, so they do not differ
                // over identities made in triggers as they do in SQL Server.
                case "@@identity": return "tsql_identity()";
                case "@@rowcount": case "@@error": case "@@trancount": case "@@fetch_status": case "@@nestlevel":
                    return "(" + Param(n, c) + "::integer)";
                case "@@spid": return "pg_backend_pid()";
                // A fixed name, not the server's own name as SQL Server reports it.
                case "@@servername": case "@@servicename": return "'SQLEXPRESS'::citext";
                case "@@version": return "'Microsoft SQL Server stand-in on ' || version()";
                // @@DATEFIRST and @@LANGUAGE are fixed, so SET DATEFIRST or SET LANGUAGE does not
                // change what they report, unlike in SQL Server.
                case "@@datefirst": return "7";
                case "@@language": return "'us_english'::citext";
            }
            throw Unsupported(g);
        }

        /// <summary>A table name as PostgreSQL knows it: #temp through the scope, catalogs onto the setup's views, dbo. dropped.</summary>
        static string TableName(SchemaObjectName n, Ctx c)
        {
            string baseName = n.BaseIdentifier.Value;
            string schema = n.SchemaIdentifier?.Value?.ToLowerInvariant();
            if (baseName.StartsWith("#")) return Id(c.Scope.TempTableName(baseName));
            string mapped = CatalogView(schema, baseName.ToLowerInvariant());
            if (mapped != null) return mapped;
            // Any schema other than the catalog ones is dropped, so sales.orders and dbo.orders
            // name one table here, where SQL Server keeps them apart.
            return Id(baseName);
        }

        static string CatalogView(string schema, string name)
        {
            if (schema == "information_schema")
            {
                switch (name)
                {
                    case "tables": case "columns": case "routines": case "table_constraints": case "views":
                        return "tsql_is_" + name;
                }
                // Only these five INFORMATION_SCHEMA views exist here; others that SQL Server has,
                // such as KEY_COLUMN_USAGE, give error 208.
                throw new SqlError(208, "Invalid object name 'INFORMATION_SCHEMA." + name.ToUpperInvariant() + "'.");
            }
            if (schema == "sys")
            {
                switch (name)
                {
                    case "objects": case "tables": case "procedures": case "columns": case "views": case "indexes":
                    case "default_constraints": case "key_constraints": case "foreign_keys": case "types": case "schemas":
                        return "tsql_sys_" + name;
                    case "sysobjects": return "tsql_sysobjects";
                    case "syscolumns": return "tsql_syscolumns";
                }
                throw new SqlError(208, "Invalid object name 'sys." + name + "'.");
            }
            if (name == "sysobjects") return "tsql_sysobjects";
            if (name == "syscolumns") return "tsql_syscolumns";
            return null;
        }

        static string Column(ColumnReferenceExpression col, Ctx c)
        {
            if (col.ColumnType == ColumnType.Wildcard)
            {
                if (col.MultiPartIdentifier == null) return "*";
                return Qualifier(col.MultiPartIdentifier.Identifiers, col.MultiPartIdentifier.Count, c) + ".*";
            }
            // $IDENTITY and $ROWGUID column references raise a syntax error, where SQL Server
            // resolves them to the table's identity or rowguid column.
            if (col.ColumnType == ColumnType.IdentityCol || col.ColumnType == ColumnType.RowGuidCol || col.MultiPartIdentifier == null)
                throw Unsupported(col);
            var ids = col.MultiPartIdentifier.Identifiers;
            string name = Id(ids[ids.Count - 1].Value);
            if (ids.Count == 1) return name;
            return Qualifier(ids, ids.Count - 1, c) + "." + name;
        }

        /// <summary>The table part (the identifier before position end) of a column reference.</summary>
        static string Qualifier(IList<Identifier> ids, int end, Ctx c)
        {
            string t = ids[end - 1].Value;
            if (t.StartsWith("#")) return Id(c.Scope.TempTableName(t));
            return Id(t);
        }

        // ---- CAST / CONVERT ----

        static string Convert(DataTypeReference d, ScalarExpression arg, ScalarExpression style, Ctx c)
        {
            string name = TypeName(d).ToLowerInvariant();
            string[] args = TypeArgs(d);
            string x = Expr(arg, c);
            string st = style == null ? null : Expr(style, c);
            if (IsStringType(name))
            {
                string s = st == null ? "tsql_str(" + x + ")" : "tsql_str(" + x + ", " + st + ")";
                string len = args.Length > 0 ? args[0] : (name == "text" || name == "ntext" ? "max" : "30");
                if (len != "max") s = "left(" + s + ", " + len + ")";
                return "(" + s + ")::citext";
            }
            // For target types other than strings and dates the style is dropped, so
            // CONVERT(varbinary, '0x41', 1) casts the text itself instead of reading hex as SQL
            // Server's style 1 does.
            switch (name)
            {
                case "datetime": case "smalldatetime": case "datetime2":
                    return st == null ? "tsql_todate(" + x + ")" : "tsql_todate(" + x + ", " + st + ")";
                case "date":
                    return "(" + (st == null ? "tsql_todate(" + x + ")" : "tsql_todate(" + x + ", " + st + ")") + ")::date";
                case "int": case "smallint": case "tinyint": case "bigint":
                    return "(tsql_trunc(" + x + "))::" + PgType(name, args);
                case "bit": return "tsql_bit(" + x + ")";
            }
            return "(" + x + ")::" + PgType(name, args);
        }

        // ---- functions ----

        static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>
        {
            {"year","year"},{"yy","year"},{"yyyy","year"},{"quarter","quarter"},{"qq","quarter"},{"q","quarter"},
            {"month","month"},{"mm","month"},{"m","month"},{"dayofyear","dayofyear"},{"dy","dayofyear"},{"y","dayofyear"},
            {"day","day"},{"dd","day"},{"d","day"},{"week","week"},{"wk","week"},{"ww","week"},
            {"weekday","weekday"},{"dw","weekday"},{"w","weekday"},{"hour","hour"},{"hh","hour"},
            {"minute","minute"},{"mi","minute"},{"n","minute"},{"second","second"},{"ss","second"},{"s","second"},
            {"millisecond","millisecond"},{"ms","millisecond"}
        };

        /// <summary>
        /// Only the dateparts in DateParts are known; microsecond, nanosecond, iso_week and
        /// tzoffset, which SQL Server's DATEPART accepts, raise error 155.
        /// </summary>
        static string DatePart(ScalarExpression e)
        {
            string n = null;
            if (e is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null && cr.MultiPartIdentifier.Count == 1)
                n = cr.MultiPartIdentifier.Identifiers[0].Value;
            else if (e is IdentifierLiteral il) n = il.Value;
            else if (e is StringLiteral sl) n = sl.Value;
            if (n != null && DateParts.TryGetValue(n.ToLowerInvariant(), out string p)) return "'" + p + "'";
            throw new SqlError(155, "'" + (n ?? e.GetType().Name) + "' is not a recognized datepart option.", 15);
        }

        static string Function(FunctionCall f, Ctx c)
        {
            // A call with a target, such as dbo.fn(...) for a user-defined function, raises a
            // syntax error, where SQL Server runs it.
            if (f.CallTarget != null) throw Unsupported(f);
            string name = f.FunctionName.Value.ToLowerInvariant();
            var p = f.Parameters;
            Func<int, string> a = i => Expr(p[i], c);
            Func<int, string> t = i => "(" + Expr(p[i], c) + ")::text";
            Action<int, int> count = (min, max) =>
            {
                if (p.Count < min || p.Count > max)
                    throw new SqlError(174, "The " + name + " function requires " + min + " argument(s).", 15);
            };
            string over = f.OverClause == null ? "" : " " + Over(f.OverClause, c);
            switch (name)
            {
                case "isnull": count(2, 2); return "COALESCE(" + a(0) + ", " + a(1) + ")";
                case "len": count(1, 1); return "tsql_len(" + t(0) + ")";
                case "datalength": count(1, 1); return "octet_length(" + a(0) + ")";
                case "substring": count(3, 3); return "tsql_substring(" + t(0) + ", " + a(1) + ", " + a(2) + ")";
                case "charindex": count(2, 3); return "tsql_charindex(" + t(0) + ", " + t(1) + (p.Count > 2 ? ", " + a(2) : "") + ")";
                case "patindex": count(2, 2); return "tsql_patindex(" + t(0) + ", " + t(1) + ")";
                case "replace": count(3, 3); return "tsql_replace(" + t(0) + ", " + t(1) + ", " + t(2) + ")";
                case "ltrim": count(1, 1); return "ltrim(" + t(0) + ")::citext";
                case "rtrim": count(1, 1); return "rtrim(" + t(0) + ")::citext";
                case "trim": count(1, 1); return "btrim(" + t(0) + ")::citext";
                case "upper": count(1, 1); return "upper(" + t(0) + ")::citext";
                case "lower": count(1, 1); return "lower(" + t(0) + ")::citext";
                case "reverse": count(1, 1); return "reverse(" + t(0) + ")::citext";
                // repeat gives an empty string for a negative count, where SQL Server's SPACE and
                // REPLICATE give NULL.
                case "space": count(1, 1); return "repeat(' ', " + a(0) + ")::citext";
                case "replicate": count(2, 2); return "repeat(" + t(0) + ", " + a(1) + ")::citext";
                case "stuff": count(4, 4); return "tsql_stuff(" + t(0) + ", " + a(1) + ", " + a(2) + ", " + t(3) + ")";
                case "str": count(1, 3); return "tsql_strn(" + a(0) + (p.Count > 1 ? ", " + a(1) : ", 10") + (p.Count > 2 ? ", " + a(2) : ", 0") + ")";
                case "char": count(1, 1); return "chr(" + a(0) + ")::citext";
                case "nchar": count(1, 1); return "chr(" + a(0) + ")::citext";
                case "ascii": case "unicode": count(1, 1); return "ascii(" + t(0) + ")";
                // A second argument is allowed but ignored: the name is always bracketed, unlike
                // SQL Server's QUOTENAME(s, '"').
                case "quotename": count(1, 2); return "('[' || replace(" + t(0) + ", ']', ']]') || ']')::citext";
                // No argument count check here, where SQL Server requires at least two arguments
                // for CONCAT.
                case "concat": return "concat(" + string.Join(", ", p.Select(x => Expr(x, c))) + ")::citext";
                case "getdate": case "sysdatetime": count(0, 0); return "tsql_getdate()";
                case "getutcdate": count(0, 0); return "(now() at time zone 'utc')::timestamp(3)";
                case "dateadd": count(3, 3); return "tsql_dateadd(" + DatePart(p[0]) + ", " + a(1) + ", " + a(2) + ")";
                case "datediff": count(3, 3); return "tsql_datediff(" + DatePart(p[0]) + ", " + a(1) + ", " + a(2) + ")";
                case "datepart": count(2, 2); return "tsql_datepart(" + DatePart(p[0]) + ", " + a(1) + ")";
                case "datename": count(2, 2); return "tsql_datename(" + DatePart(p[0]) + ", " + a(1) + ")";
                case "year": count(1, 1); return "tsql_datepart('year', " + a(0) + ")";
                case "month": count(1, 1); return "tsql_datepart('month', " + a(0) + ")";
                case "day": count(1, 1); return "tsql_datepart('day', " + a(0) + ")";
                case "isdate": count(1, 1); return "tsql_isdate(" + t(0) + ")";
                case "isnumeric": count(1, 1); return "tsql_isnumeric(" + t(0) + ")";
                case "round": count(2, 3);
                    return (p.Count == 3 ? "tsql_round(" + a(0) + ", " + a(1) + ", " + a(2) : "tsql_round(" + a(0) + ", " + a(1)) + ")";
                // These take any number of arguments with no count check, where SQL Server rejects
                // a wrong count.
                case "abs": case "floor": case "sign": case "sqrt": case "exp": case "log10": case "pi": case "sin": case "cos":
                    return name + "(" + string.Join(", ", p.Select(x => Expr(x, c))) + ")";
                case "ceiling": count(1, 1); return "ceil(" + a(0) + ")";
                // LOG's optional second argument, the base, which SQL Server accepts, is rejected
                // here with error 174.
                case "log": count(1, 1); return "ln(" + a(0) + ")";
                case "power": count(2, 2); return "power(" + a(0) + ", " + a(1) + ")";
                case "square": count(1, 1); return "power(" + a(0) + ", 2)";
                // A seed argument is ignored, so RAND(seed) does not repeat its sequence as in SQL
                // Server.
                case "rand": return "random()";
                case "newid": count(0, 0); return "gen_random_uuid()";
                case "scope_identity": count(0, 0); return "tsql_identity()";
                case "ident_current": count(1, 1); return "tsql_ident_current(" + t(0) + ")";
                case "object_id":
                    {
                        count(1, 2);
                        string call = "tsql_object_id(" + t(0) + (p.Count > 1 ? ", " + t(1) : "") + ")";
                        // Of constants: looked up once for the statement, not once a row of the catalog it filters.
                        return p.All(x => x is Literal) ? "(SELECT " + call + ")" : call;
                    }
                case "object_name": count(1, 1); return "tsql_object_name(" + a(0) + ")";
                case "objectproperty": count(2, 2); return "tsql_objectproperty(" + a(0) + ", " + t(1) + ")";
                case "col_length": count(2, 2); return "tsql_col_length(" + t(0) + ", " + t(1) + ")";
                // An argument is ignored, so DB_NAME(id) always names the current database.
                case "db_name": return "current_database()::citext";
                case "user_name": case "suser_sname": case "suser_name": case "current_user": return "'dbo'::citext";
                // A fixed name, not the client's workstation name as SQL Server reports it.
                case "host_name": return "'localhost'::citext";
                case "error_message": case "error_number": case "error_severity": case "error_state": case "error_line": case "error_procedure":
                    count(0, 0);
                    return "(" + Param(name + "()", c) + (name == "error_message" || name == "error_procedure" ? "::citext)" : "::integer)");
                case "count":
                case "count_big":
                    {
                        string arg = p.Count == 1 && p[0] is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Wildcard ? "*"
                            : (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + a(0);
                        return "count(" + arg + ")" + over + (name == "count" ? "::integer" : "");
                    }
                case "sum": case "avg": case "min": case "max": case "stdev": case "var":
                    {
                        count(1, 1);
                        string fn = name == "stdev" ? "stddev" : name == "var" ? "variance" : name == "sum" ? "tsql_sum" : name == "avg" ? "tsql_avg" : name;
                        string arg = (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + a(0);
                        return fn + "(" + arg + ")" + over;
                    }
                case "row_number": case "rank": case "dense_rank":
                    if (f.OverClause == null) throw Unsupported(f);
                    return name + "()" + over + "::bigint";
            }
            throw new SqlError(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name.", 15);
        }

        static string Over(OverClause o, Ctx c)
        {
            var parts = new List<string>();
            if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(x => Expr(x, c))));
            if (o.OrderByClause != null) parts.Add(OrderBy(o.OrderByClause, c, null));
            return "OVER (" + string.Join(" ", parts) + ")";
        }

        // ---- conditions ----

        static string Cond(BooleanExpression b, Ctx c)
        {
            switch (b)
            {
                case BooleanComparisonExpression cmp:
                    {
                        string op;
                        switch (cmp.ComparisonType)
                        {
                            case BooleanComparisonType.Equals: op = "="; break;
                            case BooleanComparisonType.GreaterThan: op = ">"; break;
                            case BooleanComparisonType.LessThan: op = "<"; break;
                            case BooleanComparisonType.GreaterThanOrEqualTo: case BooleanComparisonType.NotLessThan: op = ">="; break;
                            case BooleanComparisonType.LessThanOrEqualTo: case BooleanComparisonType.NotGreaterThan: op = "<="; break;
                            case BooleanComparisonType.NotEqualToBrackets: case BooleanComparisonType.NotEqualToExclamation: op = "<>"; break;
                            default: throw Unsupported(cmp);
                        }
                        string l = Expr(cmp.FirstExpression, c), r = Expr(cmp.SecondExpression, c);
                        // Two literals or two untyped sides compare as strings the case-insensitive way.
                        if (IsStringLiteral(cmp.FirstExpression) && IsStringLiteral(cmp.SecondExpression)) l += "::citext";
                        return "(" + l + " " + op + " " + r + ")";
                    }
                case BooleanBinaryExpression bb:
                    return "(" + Cond(bb.FirstExpression, c) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Cond(bb.SecondExpression, c) + ")";
                case BooleanNotExpression bn: return "(NOT " + Cond(bn.Expression, c) + ")";
                case BooleanParenthesisExpression bp: return "(" + Cond(bp.Expression, c) + ")";
                case BooleanIsNullExpression isn: return "(" + Expr(isn.Expression, c) + (isn.IsNot ? " IS NOT NULL)" : " IS NULL)");
                case InPredicate ip:
                    {
                        string l = Expr(ip.Expression, c);
                        string list = ip.Subquery != null ? Query(ip.Subquery.QueryExpression, c, false)
                            : string.Join(", ", ip.Values.Select(v => Expr(v, c)));
                        return "(" + l + (ip.NotDefined ? " NOT IN (" : " IN (") + list + "))";
                    }
                case LikePredicate lp:
                    {
                        if (lp.OdbcEscape) throw Unsupported(lp);
                        string l = Expr(lp.FirstExpression, c), r = Expr(lp.SecondExpression, c);
                        string esc = lp.EscapeExpression == null ? "''" : Expr(lp.EscapeExpression, c);
                        if (lp.SecondExpression is StringLiteral sl && sl.Value.Contains("["))
                            return "(" + (lp.NotDefined ? "NOT " : "") + "tsql_like((" + l + ")::text, " + r + "))";
                        return "((" + l + ")::citext" + (lp.NotDefined ? " NOT LIKE " : " LIKE ") + "(" + r + ")::citext ESCAPE " + esc + ")";
                    }
                case ExistsPredicate ex: return "EXISTS (" + Query(ex.Subquery.QueryExpression, c, false) + ")";
                case BooleanTernaryExpression bt:
                    return "(" + Expr(bt.FirstExpression, c) + (bt.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT BETWEEN " : " BETWEEN ")
                        + Expr(bt.SecondExpression, c) + " AND " + Expr(bt.ThirdExpression, c) + ")";
                case SubqueryComparisonPredicate sq:
                    {
                        string op;
                        switch (sq.ComparisonType)
                        {
                            case BooleanComparisonType.Equals: op = "="; break;
                            case BooleanComparisonType.GreaterThan: op = ">"; break;
                            case BooleanComparisonType.LessThan: op = "<"; break;
                            case BooleanComparisonType.GreaterThanOrEqualTo: op = ">="; break;
                            case BooleanComparisonType.LessThanOrEqualTo: op = "<="; break;
                            default: op = "<>"; break;
                        }
                        string kind = sq.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All ? "ALL" : "ANY";
                        return "(" + Expr(sq.Expression, c) + " " + op + " " + kind + " (" + Query(sq.Subquery.QueryExpression, c, false) + "))";
                    }
            }
            throw Unsupported(b);
        }
    }
}
