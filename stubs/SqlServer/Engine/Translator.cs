// Stand-in for SQL Server: translates one T-SQL query or data-changing statement (SELECT, INSERT,
// UPDATE, DELETE with their FROM/joins, SELECT INTO) into PostgreSQL. DDL is in TranslatorDdl.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    public static partial class Translator
    {
        public static List<PgStatement> Translate(TSqlStatement statement, ITranslationScope scope)
        {
            return Translate(statement, scope, new Ctx(scope));
        }

        static List<PgStatement> Translate(TSqlStatement statement, ITranslationScope scope, Ctx c)
        {
            var list = new List<PgStatement>();
            switch (statement)
            {
                case SelectStatement s: list.AddRange(Select(s, c)); break;
                case InsertStatement i: list.AddRange(Insert(i.InsertSpecification, i.WithCtesAndXmlNamespaces, c)); break;
                case UpdateStatement u: list.Add(Update(u.UpdateSpecification, u.WithCtesAndXmlNamespaces, c)); break;
                case DeleteStatement d: list.Add(Delete(d.DeleteSpecification, d.WithCtesAndXmlNamespaces, c)); break;
                default: list.AddRange(Ddl(statement, c)); break;
            }
            foreach (var st in list) st.Parameters = c.Parameters;
            return list;
        }

        // ---- SELECT ----

        static IEnumerable<PgStatement> Select(SelectStatement s, Ctx c)
        {
            if (s.ComputeClauses.Count > 0 || s.On != null) throw Unsupported(s);
            string with = Ctes(s.WithCtesAndXmlNamespaces, c);
            if (s.Into != null)
            {
                string target = TableName(s.Into, c);
                // A name starting with ## also becomes a PostgreSQL TEMP table, which only its own
                // session sees, whereas SQL Server makes a ## table visible to every session.
                bool temp = s.Into.BaseIdentifier.Value.StartsWith("#");
                string q = Query(s.QueryExpression, c, false);
                return new[]
                {
                    new PgStatement { Sql = "CREATE " + (temp ? "TEMP " : "") + "TABLE " + target + " AS " + with + q, CountsRows = true },
                    new PgStatement { Sql = "SELECT tsql_citext_columns('" + target.Replace("'", "''") + "')" }
                };
            }
            var assign = new List<string>();
            var types = new List<string>();
            string sql = with + Query(s.QueryExpression, c, true, assign, types);
            var st = new PgStatement { Sql = sql };
            if (assign.Count > 0)
            {
                if (assign.Count != CountItems(s.QueryExpression))
                    throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 15);
                st.AssignTo = assign;
            }
            else st.ReturnsRows = true;
            // A * stands for columns not counted here: then no list rather than a shifted one.
            if (types.Any(x => x != null) && !HasStar(s.QueryExpression)) st.ColumnTypes = types;
            return new[] { st };
        }

        static bool HasStar(QueryExpression q)
        {
            var spec = FirstSpecOf(q);
            return spec != null && spec.SelectElements.Any(e => e is SelectStarExpression);
        }

        static QuerySpecification FirstSpecOf(QueryExpression q)
        {
            while (true)
            {
                if (q is QuerySpecification s) return s;
                if (q is QueryParenthesisExpression p) q = p.QueryExpression;
                else if (q is BinaryQueryExpression b) q = b.FirstQueryExpression;
                else return null;
            }
        }

        static int CountItems(QueryExpression q)
        {
            while (q is QueryParenthesisExpression p) q = p.QueryExpression;
            if (q is QuerySpecification qs) return qs.SelectElements.Count;
            if (q is BinaryQueryExpression b) return CountItems(b.FirstQueryExpression);
            return -1;
        }

        static string Ctes(WithCtesAndXmlNamespaces w, Ctx c)
        {
            if (w == null || w.CommonTableExpressions.Count == 0) return "";
            return "WITH " + string.Join(", ", w.CommonTableExpressions.Select(cte =>
                Id(cte.ExpressionName.Value) + (cte.Columns.Count > 0 ? " (" + string.Join(", ", cte.Columns.Select(x => Id(x.Value))) + ")" : "")
                + " AS (" + Query(cte.QueryExpression, c, false) + ")")) + " ";
        }

        /// <summary>A query. At top level result columns keep the written case and ORDER BY may name aliases.</summary>
        static string Query(QueryExpression q, Ctx c, bool top, List<string> assign = null, List<string> types = null)
        {
            var aliases = new Dictionary<string, string>();
            string body = QueryBody(q, c, top, assign, types, aliases);
            var sb = new StringBuilder(body);
            if (q.OrderByClause != null)
            {
                sb.Append(' ').Append(OrderBy(q.OrderByClause, c, aliases, q is BinaryQueryExpression));
            }
            var spec = q as QuerySpecification;
            if (spec?.TopRowFilter != null)
            {
                var tr = spec.TopRowFilter;
                // TOP (n) WITH TIES always ends in an unsupported error here, whereas SQL Server
                // returns the extra rows that tie with the last one on the ORDER BY.
                if (tr.WithTies) throw Unsupported(tr);
                string n = Expr(tr.Expression, c);
                if (tr.Percent)
                {
                    var inner = new Dictionary<string, string>();
                    string all = QueryBody(q, c, false, null, null, inner, skipTop: true);
                    sb.Append(" LIMIT (SELECT ceil(count(*) * (" + n + ") / 100.0)::bigint FROM (" + all + ") tsql_percent)");
                }
                else sb.Append(" LIMIT ").Append(n);
            }
            if (q.OffsetClause != null)
            {
                sb.Append(" OFFSET ").Append(Expr(q.OffsetClause.OffsetExpression, c));
                if (q.OffsetClause.FetchExpression != null) sb.Append(" LIMIT ").Append(Expr(q.OffsetClause.FetchExpression, c));
            }
            // FOR XML, FOR JSON and FOR BROWSE always end in an unsupported error here, whereas
            // SQL Server shapes the result as XML or JSON or keeps browse-mode metadata.
            if (q.ForClause != null) throw Unsupported(q.ForClause);
            return sb.ToString();
        }

        static string QueryBody(QueryExpression q, Ctx c, bool top, List<string> assign, List<string> types,
            Dictionary<string, string> aliases, bool skipTop = false)
        {
            switch (q)
            {
                case QuerySpecification s:
                    if (s.FromClause == null) return Spec(s, c, top, assign, types, aliases);
                    c.From.Add(s.FromClause);
                    try { return Spec(s, c, top, assign, types, aliases); }
                    finally { c.From.RemoveAt(c.From.Count - 1); }
                case QueryParenthesisExpression p:
                    return "(" + Query(p.QueryExpression, c, false) + ")";
                case BinaryQueryExpression b:
                    {
                        string op = b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? "UNION"
                            : b.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? "EXCEPT" : "INTERSECT";
                        if (b.All) op += " ALL";
                        string l = Operand(b.FirstQueryExpression, c, top, assign, types, aliases);
                        string r = Operand(b.SecondQueryExpression, c, false, null, null, new Dictionary<string, string>());
                        return l + " " + op + " " + r;
                    }
            }
            throw Unsupported(q);
        }

        /// <summary>A branch of UNION: one with its own TOP or ORDER BY goes in parentheses.</summary>
        static string Operand(QueryExpression q, Ctx c, bool top, List<string> assign, List<string> types, Dictionary<string, string> aliases)
        {
            if (q.OrderByClause != null || (q is QuerySpecification s && s.TopRowFilter != null))
                return "(" + Query(q, c, false) + ")";
            return QueryBody(q, c, top, assign, types, aliases);
        }

        static string Spec(QuerySpecification s, Ctx c, bool top, List<string> assign, List<string> types, Dictionary<string, string> aliases)
        {
            var sb = new StringBuilder("SELECT ");
            if (s.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
            var items = new List<string>();
            foreach (var el in s.SelectElements)
            {
                switch (el)
                {
                    case SelectStarExpression star:
                        items.Add(star.Qualifier == null ? "*" : Qualifier(star.Qualifier.Identifiers, star.Qualifier.Count, c) + ".*");
                        types?.Add(null);
                        break;
                    case SelectScalarExpression sse:
                        {
                            string e = Expr(sse.Expression, c);
                            string alias = sse.ColumnName?.Value;
                            if (alias == null && sse.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null && cr.ColumnType == ColumnType.Regular)
                                alias = cr.MultiPartIdentifier.Identifiers.Last().Value;
                            if (alias != null)
                            {
                                string a = top ? Alias(alias) : Id(alias);
                                e += " AS " + a;
                                aliases[alias.ToLowerInvariant()] = a;
                                // After UNION, ORDER BY t.column names the output column of the first query's t.column.
                                if (sse.ColumnName != null && sse.Expression is ColumnReferenceExpression sc && sc.MultiPartIdentifier != null)
                                    aliases.TryAdd("." + sc.MultiPartIdentifier.Identifiers.Last().Value.ToLowerInvariant(), a);
                            }
                            items.Add(e);
                            types?.Add(ExplicitType(sse.Expression));
                            break;
                        }
                    case SelectSetVariable sv:
                        {
                            if (assign == null) throw Unsupported(sv);
                            string e = Expr(sv.Expression, c);
                            // Only plain = assignment is taken: SELECT @x += expr throws here,
                            // whereas SQL Server applies the compound operator on each row, as
                            // when it builds a string by concatenation.
                            if (sv.AssignmentKind != AssignmentKind.Equals) throw Unsupported(sv);
                            assign.Add(sv.Variable.Name.ToLowerInvariant());
                            items.Add(e);
                            types?.Add(ExplicitType(sv.Expression));
                            break;
                        }
                    default: throw Unsupported(el);
                }
            }
            sb.Append(string.Join(", ", items));
            if (s.FromClause != null)
                sb.Append(" FROM ").Append(string.Join(", ", s.FromClause.TableReferences.Select(t => TableRef(t, c))));
            if (s.WhereClause != null) sb.Append(" WHERE ").Append(Where(s.WhereClause, c));
            if (s.GroupByClause != null)
            {
                // GROUP BY ... WITH ROLLUP or WITH CUBE, and the ROLLUP(), CUBE() or GROUPING SETS
                // forms, all end in an unsupported error here; SQL Server computes the extra
                // subtotal rows.
                if (s.GroupByClause.GroupByOption != GroupByOption.None) throw Unsupported(s.GroupByClause);
                sb.Append(" GROUP BY ").Append(string.Join(", ", s.GroupByClause.GroupingSpecifications.Select(g =>
                    g is ExpressionGroupingSpecification eg ? Expr(eg.Expression, c) : throw Unsupported(g))));
            }
            if (s.HavingClause != null) sb.Append(" HAVING ").Append(Cond(s.HavingClause.SearchCondition, c));
            return sb.ToString();
        }

        static string Where(WhereClause w, Ctx c)
        {
            // WHERE CURRENT OF a cursor ends in an unsupported error here, whereas SQL Server
            // updates or deletes the row where the cursor stands.
            if (w.Cursor != null) throw Unsupported(w);
            return Cond(w.SearchCondition, c);
        }

        static string OrderBy(OrderByClause o, Ctx c, Dictionary<string, string> aliases, bool union = false)
        {
            return "ORDER BY " + string.Join(", ", o.OrderByElements.Select(el =>
            {
                string e = null;
                // A name of the select list (an alias, or after UNION also t.column of the first query) is the output column.
                if (aliases != null && el.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null
                    && (cr.MultiPartIdentifier.Count == 1 || union)
                    && aliases.TryGetValue(cr.MultiPartIdentifier.Identifiers.Last().Value.ToLowerInvariant(), out string a))
                    e = a;
                else if (union && aliases != null && el.Expression is ColumnReferenceExpression ur && ur.MultiPartIdentifier != null
                    && aliases.TryGetValue("." + ur.MultiPartIdentifier.Identifiers.Last().Value.ToLowerInvariant(), out string ua))
                    e = ua;
                if (e == null) e = Expr(el.Expression, c);
                // SQL Server sorts NULLs first ascending and last descending.
                return e + (el.SortOrder == SortOrder.Descending ? " DESC NULLS LAST" : " NULLS FIRST");
            }));
        }

        static string TableRef(TableReference t, Ctx c)
        {
            switch (t)
            {
                case NamedTableReference n:
                    {
                        // TABLESAMPLE and FOR SYSTEM_TIME on a table end in an unsupported error
                        // here, whereas SQL Server samples pages or reads a temporal table's
                        // history.
                        if (n.TableSampleClause != null || n.TemporalClause != null) throw Unsupported(n);
                        string name = TableName(n.SchemaObject, c);
                        string alias = n.Alias?.Value;
                        if (alias != null) return name + " AS " + Id(alias);
                        string b = n.SchemaObject.BaseIdentifier.Value;
                        // A catalog view or temp table keeps its written name as alias for qualified column references.
                        if (b.StartsWith("#")) return name;
                        if (name != Id(b)) return name + " AS " + Id(b);
                        return name;
                    }
                case QualifiedJoin j:
                    {
                        string kind = j.QualifiedJoinType == QualifiedJoinType.Inner ? "JOIN"
                            : j.QualifiedJoinType == QualifiedJoinType.LeftOuter ? "LEFT JOIN"
                            : j.QualifiedJoinType == QualifiedJoinType.RightOuter ? "RIGHT JOIN" : "FULL JOIN";
                        return TableRef(j.FirstTableReference, c) + " " + kind + " " + TableRef(j.SecondTableReference, c)
                            + " ON " + Cond(j.SearchCondition, c);
                    }
                case UnqualifiedJoin u:
                    switch (u.UnqualifiedJoinType)
                    {
                        case UnqualifiedJoinType.CrossJoin: return TableRef(u.FirstTableReference, c) + " CROSS JOIN " + TableRef(u.SecondTableReference, c);
                        case UnqualifiedJoinType.CrossApply: return TableRef(u.FirstTableReference, c) + " CROSS JOIN LATERAL " + TableRef(u.SecondTableReference, c);
                        case UnqualifiedJoinType.OuterApply: return TableRef(u.FirstTableReference, c) + " LEFT JOIN LATERAL " + TableRef(u.SecondTableReference, c) + " ON true";
                    }
                    break;
                case QueryDerivedTable d:
                    return "(" + Query(d.QueryExpression, c, false) + ") AS " + Id(d.Alias?.Value ?? "tsql_derived")
                        + (d.Columns.Count > 0 ? " (" + string.Join(", ", d.Columns.Select(x => Id(x.Value))) + ")" : "");
                case JoinParenthesisTableReference jp: return "(" + TableRef(jp.Join, c) + ")";
            }
            throw Unsupported(t);
        }

        // ---- INSERT ----

        static IEnumerable<PgStatement> Insert(InsertSpecification s, WithCtesAndXmlNamespaces w, Ctx c)
        {
            // An INSERT with OUTPUT or TOP (n) ends in an unsupported error here, whereas SQL
            // Server returns the inserted rows or limits how many rows are inserted.
            if (s.OutputClause != null || s.OutputIntoClause != null || s.TopRowFilter != null) throw Unsupported(s);
            string target = DmlTarget(s.Target, c);
            string cols = s.Columns.Count == 0 ? "" : " (" + string.Join(", ", s.Columns.Select(x => Id(x.MultiPartIdentifier.Identifiers.Last().Value))) + ")";
            string with = Ctes(w, c);
            switch (s.InsertSource)
            {
                case ValuesInsertSource v:
                    if (v.IsDefaultValues) return new[] { new PgStatement { Sql = "INSERT INTO " + target + " DEFAULT VALUES", CountsRows = true } };
                    if (s.Columns.Count == 0)
                    {
                        // Without a column list SQL Server fills the columns in order, skipping the identity:
                        // tsql_insert_values finds them at run time; one call a row, each counting 1.
                        return v.RowValues.Select(r => new PgStatement
                        {
                            Sql = "SELECT tsql_insert_values('" + target.Replace("'", "''") + "', ARRAY[" +
                                string.Join(", ", r.ColumnValues.Select(x => x is DefaultLiteral ? "NULL" : "(" + Expr(x, c) + ")::text")) + "]::text[], ARRAY["
                                + string.Join(", ", r.ColumnValues.Select((x, k) => x is DefaultLiteral ? (k + 1).ToString() : null).Where(x => x != null)) + "]::integer[])",
                            CountsRows = true
                        }).ToList();
                    }
                    return new[] { new PgStatement { Sql = with + "INSERT INTO " + target + cols + " VALUES " +
                        string.Join(", ", v.RowValues.Select(r => "(" + string.Join(", ", r.ColumnValues.Select(x => Expr(x, c))) + ")")), CountsRows = true },
                        IdentityResync(target, s) };
                case SelectInsertSource sel when s.Columns.Count == 0:
                    {
                        // Without a column list SQL Server fills the columns in order, skipping the identity:
                        // tsql_insert_select finds them at run time and runs the query, its parameters as $1[k].
                        c.ArrayParams = true;
                        string q = with + Query(sel.Select, c, false);
                        c.ArrayParams = false;
                        return new[] { new PgStatement { Sql = "SELECT tsql_insert_select('" + target.Replace("'", "''") + "', " + Lit(q) + ", ARRAY["
                            + string.Join(", ", c.Parameters.Select((p, k) => "$" + (k + 1) + "::text")) + "]::text[])", CountsRows = true } };
                    }
                case SelectInsertSource sel:
                    return new[] { new PgStatement { Sql = with + "INSERT INTO " + target + cols + " " + Query(sel.Select, c, false), CountsRows = true },
                        IdentityResync(target, s) };
                case ExecuteInsertSource _:
                    // This always fails with error 156, whereas SQL Server runs the procedure and
                    // inserts the rows that it returns.
                    throw new SqlError(156, "INSERT ... EXEC is not supported by this server.");
            }
            throw Unsupported(s);
        }

        /// <summary>After an INSERT that names its columns: when they include the identity column, the
        /// identity moves past the highest value, as SQL Server's does after explicit identity values
        /// (PostgreSQL's GENERATED BY DEFAULT takes them but leaves its sequence behind).</summary>
        static PgStatement IdentityResync(string target, InsertSpecification s) => new PgStatement
        {
            Sql = "SELECT tsql_identity_resync_cols('" + target.Replace("'", "''") + "', ARRAY[" +
                string.Join(", ", s.Columns.Select(x => Lit(x.MultiPartIdentifier.Identifiers.Last().Value))) + "]::text[])"
        };

        static string DmlTarget(TableReference t, Ctx c)
        {
            if (t is NamedTableReference n) return TableName(n.SchemaObject, c);
            throw Unsupported(t);
        }

        // ---- UPDATE / DELETE ----

        /// <summary>The FROM entry that the target names (by alias, or by table name when it has none); null when none.</summary>
        static NamedTableReference FindTarget(IList<TableReference> refs, string name)
        {
            foreach (var r in refs)
            {
                var found = FindTarget(r, name);
                if (found != null) return found;
            }
            return null;
        }

        static NamedTableReference FindTarget(TableReference r, string name)
        {
            switch (r)
            {
                case NamedTableReference n:
                    if (n.Alias != null ? string.Equals(n.Alias.Value, name, StringComparison.OrdinalIgnoreCase)
                        : string.Equals(n.SchemaObject.BaseIdentifier.Value, name, StringComparison.OrdinalIgnoreCase)) return n;
                    return null;
                case JoinTableReference j: return FindTarget(j.FirstTableReference, name) ?? FindTarget(j.SecondTableReference, name);
                case JoinParenthesisTableReference p: return FindTarget(p.Join, name);
            }
            return null;
        }

        /// <summary>For UPDATE/DELETE with FROM: the real table, and the name that the FROM gives its row (null if FROM lacks it).</summary>
        static (string table, string rowRef) Target(TableReference target, FromClause from, Ctx c)
        {
            var n = target as NamedTableReference ?? throw Unsupported(target);
            if (from == null) return (TableName(n.SchemaObject, c), null);
            var inFrom = FindTarget(from.TableReferences, n.SchemaObject.BaseIdentifier.Value);
            if (inFrom == null) return (TableName(n.SchemaObject, c), null);
            string table = TableName(inFrom.SchemaObject, c);
            string rowRef = inFrom.Alias != null ? Id(inFrom.Alias.Value)
                : inFrom.SchemaObject.BaseIdentifier.Value.StartsWith("#") ? table : Id(inFrom.SchemaObject.BaseIdentifier.Value);
            return (table, rowRef);
        }

        static PgStatement Update(UpdateSpecification s, WithCtesAndXmlNamespaces w, Ctx c)
        {
            // OUTPUT and TOP (n) on an UPDATE end in an unsupported error here, while SQL Server
            // supports both.
            if (s.OutputClause != null || s.OutputIntoClause != null || s.TopRowFilter != null) throw Unsupported(s);
            var (table, rowRef) = Target(s.Target, s.FromClause, c);
            string with = Ctes(w, c);
            var sets = new List<string>();
            foreach (var sc in s.SetClauses)
            {
                // SET @v = expr and SET @v = column = expr end in an unsupported error here, as
                // does any set clause other than a column assignment; SQL Server assigns the
                // variable row by row.
                if (!(sc is AssignmentSetClause a) || a.Variable != null || a.Column == null) throw Unsupported(sc);
                string col = Id(a.Column.MultiPartIdentifier.Identifiers.Last().Value);
                string v = Expr(a.NewValue, c);
                string qualified = (rowRef ?? table) + "." + col;
                switch (a.AssignmentKind)
                {
                    case AssignmentKind.Equals: break;
                    case AssignmentKind.AddEquals: v = qualified + " + " + v; break;
                    case AssignmentKind.SubtractEquals: v = qualified + " - " + v; break;
                    case AssignmentKind.MultiplyEquals: v = qualified + " * " + v; break;
                    case AssignmentKind.DivideEquals: v = qualified + " / " + v; break;
                    // The compound operators %=, &=, |= and ^= reach this case and fail here,
                    // though SQL Server accepts them in an UPDATE's SET.
                    default: throw Unsupported(sc);
                }
                sets.Add(col + " = " + v);
            }
            var sb = new StringBuilder(with + "UPDATE " + table);
            string where = s.WhereClause == null ? null : Where(s.WhereClause, c);
            if (rowRef != null)
            {
                // The target is one of the FROM's tables: update it through its row (ctid) in the whole FROM.
                string from = string.Join(", ", s.FromClause.TableReferences.Select(t => TableRef(t, c)));
                sb.Append(" AS tsql_target SET ").Append(string.Join(", ", sets));
                sb.Append(" FROM ").Append(from);
                var rows = new List<string>();
                if (where != null)
                {
                    // The WHERE picks whole rows of the FROM (a row of each of its tables), the rows that the SET reads.
                    foreach (var t in s.FromClause.TableReferences) RowIds(t, w, c, rows);
                    sb.Append(", (SELECT ").Append(string.Join(", ", rows.Select((r, i) => r + " AS tsql_r" + i)))
                        .Append(" FROM ").Append(from).Append(" WHERE ").Append(where).Append(") AS tsql_rows");
                }
                sb.Append(" WHERE tsql_target.ctid = ").Append(rowRef).Append(".ctid");
                for (int i = 0; i < rows.Count; i++)
                    sb.Append(" AND tsql_rows.tsql_r" + i).Append(rows[i] == rowRef + ".ctid" ? " = " : " IS NOT DISTINCT FROM ").Append(rows[i]);
            }
            else
            {
                sb.Append(" SET ").Append(string.Join(", ", sets));
                if (s.FromClause != null) sb.Append(" FROM ").Append(string.Join(", ", s.FromClause.TableReferences.Select(t => TableRef(t, c))));
                if (where != null) sb.Append(" WHERE ").Append(where);
            }
            return new PgStatement { Sql = sb.ToString(), CountsRows = true };
        }

        /// <summary>What tells one row of each table of the FROM from another: a table's ctid, else the whole row.</summary>
        static void RowIds(TableReference t, WithCtesAndXmlNamespaces w, Ctx c, List<string> rows)
        {
            switch (t)
            {
                case NamedTableReference n:
                    {
                        string b = n.SchemaObject.BaseIdentifier.Value, name = TableName(n.SchemaObject, c);
                        string rowRef = n.Alias != null ? Id(n.Alias.Value) : b.StartsWith("#") ? name : Id(b);
                        bool cte = w != null && w.CommonTableExpressions.Any(x => string.Equals(x.ExpressionName.Value, b, StringComparison.OrdinalIgnoreCase));
                        rows.Add(!cte && (b.StartsWith("#") || name == Id(b)) ? rowRef + ".ctid" : "ROW(" + rowRef + ".*)");
                        break;
                    }
                case QualifiedJoin j: RowIds(j.FirstTableReference, w, c, rows); RowIds(j.SecondTableReference, w, c, rows); break;
                case UnqualifiedJoin u: RowIds(u.FirstTableReference, w, c, rows); RowIds(u.SecondTableReference, w, c, rows); break;
                case QueryDerivedTable d: rows.Add("ROW(" + Id(d.Alias?.Value ?? "tsql_derived") + ".*)"); break;
                case JoinParenthesisTableReference jp: RowIds(jp.Join, w, c, rows); break;
                default: throw Unsupported(t);
            }
        }

        /// <summary>The WHERE of an UPDATE/DELETE whose target is in its FROM, over the FROM alone: SQL Server
        /// resolves an unqualified column among the FROM's tables, where tsql_target would make it ambiguous.</summary>
        static string FromWhere(string rowRef, string from, string where) =>
            rowRef + ".ctid = ANY (SELECT " + rowRef + ".ctid FROM " + from + " WHERE " + where + ")";

        static PgStatement Delete(DeleteSpecification s, WithCtesAndXmlNamespaces w, Ctx c)
        {
            // OUTPUT and TOP (n) on a DELETE end in an unsupported error here, while SQL Server
            // supports both.
            if (s.OutputClause != null || s.OutputIntoClause != null || s.TopRowFilter != null) throw Unsupported(s);
            var (table, rowRef) = Target(s.Target, s.FromClause, c);
            var sb = new StringBuilder(Ctes(w, c) + "DELETE FROM " + table);
            string where = s.WhereClause == null ? null : Where(s.WhereClause, c);
            if (rowRef != null)
            {
                string from = string.Join(", ", s.FromClause.TableReferences.Select(t => TableRef(t, c)));
                sb.Append(" AS tsql_target USING ").Append(from);
                sb.Append(" WHERE tsql_target.ctid = ").Append(rowRef).Append(".ctid");
                if (where != null) sb.Append(" AND ").Append(FromWhere(rowRef, from, where));
            }
            else
            {
                if (s.FromClause != null) sb.Append(" USING ").Append(string.Join(", ", s.FromClause.TableReferences.Select(t => TableRef(t, c))));
                if (where != null) sb.Append(" WHERE ").Append(where);
            }
            return new PgStatement { Sql = sb.ToString(), CountsRows = true };
        }
    }
}
