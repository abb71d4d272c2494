// Stand-in for SQL Server: translates a T-SQL DML trigger (AFTER/FOR INSERT, UPDATE, DELETE, its body
// reading the inserted and deleted tables) into a PL/pgSQL statement-level trigger whose transition
// tables are named inserted and deleted; DROP TRIGGER through tsql_drop_trigger.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    public static partial class Translator
    {
        /// <summary>The variables of a trigger body: PL/pgSQL variables v_name.</summary>
        sealed class BodyScope : ITranslationScope
        {
            public Dictionary<string, string> Vars = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            public ITranslationScope Outer;
            public string VariableType(string name) { return Vars.TryGetValue(name, out string t) ? t : null; }
            public string TempTableName(string name) { return Outer.TempTableName(name); }
            public string ColumnType(string table, string column) { return Outer.ColumnType(table, column); }
        }

        static string PlVar(string name) { return "v_" + name.TrimStart('@').ToLowerInvariant(); }

        static IEnumerable<PgStatement> CreateTrigger(CreateTriggerStatement tr, Ctx c)
        {
            // INSTEAD OF triggers and triggers on a database or on the server are refused here,
            // though SQL Server accepts them. FOR and AFTER triggers on a table are the only kind
            // translated.
            if (tr.TriggerObject.TriggerScope != TriggerScope.Normal || tr.TriggerType == TriggerType.InsteadOf || tr.StatementList == null)
                throw Unsupported(tr);
            string name = tr.Name.BaseIdentifier.Value;
            string table = TableName(tr.TriggerObject.Name, c);
            var scope = new BodyScope { Outer = c.Scope };
            var bc = new Ctx(scope) { PlVars = true };
            var declare = new StringBuilder();
            var body = new StringBuilder();
            foreach (var s in tr.StatementList.Statements) Body(s, bc, scope, declare, body);
            string fn = Id("tsql_trg_" + name);
            var list = new List<PgStatement>
            {
                new PgStatement { Sql = "CREATE OR REPLACE FUNCTION " + fn + "() RETURNS trigger LANGUAGE plpgsql AS $tsql$ DECLARE " + declare
                    + " BEGIN " + body + " RETURN NULL; END $tsql$" }
            };
            var actions = tr.TriggerActions.Select(a => a.TriggerActionType).Distinct().ToList();
            foreach (var a in actions)
            {
                string ev, refs;
                switch (a)
                {
                    case TriggerActionType.Insert: ev = "INSERT"; refs = "NEW TABLE AS inserted"; break;
                    case TriggerActionType.Delete: ev = "DELETE"; refs = "OLD TABLE AS deleted"; break;
                    case TriggerActionType.Update: ev = "UPDATE"; refs = "OLD TABLE AS deleted NEW TABLE AS inserted"; break;
                    default: throw Unsupported(tr);
                }
                // PostgreSQL allows transition tables on one event a trigger: one trigger an event, the first keeping the name.
                string tname = a == actions[0] ? name : name + "__" + ev.ToLowerInvariant();
                list.Add(new PgStatement { Sql = "CREATE TRIGGER " + Id(tname) + " AFTER " + ev + " ON " + table + " REFERENCING " + refs
                    + " FOR EACH STATEMENT EXECUTE FUNCTION " + fn + "()" });
            }
            return list;
        }

        static void Body(TSqlStatement s, Ctx c, BodyScope scope, StringBuilder declare, StringBuilder body)
        {
            switch (s)
            {
                case DeclareVariableStatement d:
                    foreach (var v in d.Declarations)
                    {
                        string type = TsqlTypeText(v.DataType);
                        scope.Vars[v.VariableName.Value] = type;
                        declare.Append(PlVar(v.VariableName.Value)).Append(' ').Append(PgType(v.DataType)).Append("; ");
                        if (v.Value != null) body.Append(PlVar(v.VariableName.Value)).Append(" := ").Append(Expr(v.Value, c)).Append("; ");
                    }
                    return;
                case SetVariableStatement sv:
                    if (sv.Expression == null || sv.AssignmentKind != AssignmentKind.Equals) throw Unsupported(sv);
                    if (scope.VariableType(sv.Variable.Name) == null) throw new SqlError(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".", 15);
                    body.Append(PlVar(sv.Variable.Name)).Append(" := ").Append(Expr(sv.Expression, c)).Append("; ");
                    return;
                case BeginEndBlockStatement be:
                    foreach (var x in be.StatementList.Statements) Body(x, c, scope, declare, body);
                    return;
                case IfStatement i:
                    body.Append("IF ").Append(Cond(i.Predicate, c)).Append(" THEN ");
                    Body(i.ThenStatement, c, scope, declare, body);
                    if (i.ElseStatement != null) { body.Append(" ELSE "); Body(i.ElseStatement, c, scope, declare, body); }
                    body.Append(" END IF; ");
                    return;
                case ReturnStatement r when r.Expression == null:
                    body.Append("RETURN NULL; ");
                    return;
                // SET options such as SET NOCOUNT ON are dropped here with no effect, while SQL
                // Server applies them for the rest of the trigger.
                case PredicateSetStatement _:
                    return;
                case PrintStatement p:
                    body.Append("RAISE NOTICE '%', ").Append(Expr(p.Expression, c)).Append("; ");
                    return;
                case SelectStatement sel when sel.Into == null:
                    {
                        var st = Select(sel, c).Single();
                        if (st.AssignTo == null) throw Unsupported(sel);
                        body.Append("SELECT * INTO ").Append(string.Join(", ", st.AssignTo.Select(PlVar))).Append(" FROM (").Append(st.Sql).Append(") tsql_row; ");
                        return;
                    }
                case InsertStatement _: case UpdateStatement _: case DeleteStatement _:
                    foreach (var st in Translate(s, scope, c)) body.Append(st.Sql).Append("; ");
                    return;
            }
            // Any other statement in a trigger body, such as WHILE, a cursor declaration or EXEC,
            // is refused here, although SQL Server accepts such bodies.
            throw Unsupported(s);
        }
    }
}
