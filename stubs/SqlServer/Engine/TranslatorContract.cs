// Stand-in for SQL Server: the contract between the interpreter (Session, PgEngine: control flow,
// variables, procedures, transactions) and the translator (Translator: one T-SQL query or DDL
// statement, or one expression, into PostgreSQL).
using System.Collections.Generic;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    /// <summary>One PostgreSQL statement made from T-SQL.</summary>
    public sealed class PgStatement
    {
        /// <summary>PostgreSQL text; the T-SQL variables it reads appear as $1, $2, ...</summary>
        public string Sql = "";
        /// <summary>The T-SQL variable names (with @, lower case) bound to $1, $2, ... in order.</summary>
        public List<string> Parameters = new List<string>();
        /// <summary>SELECT @a = x, @b = y (and SET/IF/RETURN expressions): the variables the result's
        /// columns go to, in column order, from its last row (none assigned when there is no row).
        /// Null for a statement whose rows, if any, go to the client.</summary>
        public List<string> AssignTo;
        /// <summary>True when the statement's rows are a result set for the client.</summary>
        public bool ReturnsRows;
        /// <summary>True for INSERT, UPDATE, DELETE, SELECT INTO: the interpreter reports the count.</summary>
        public bool CountsRows;
        /// <summary>T-SQL type of each result column where PostgreSQL cannot say it (tinyint, bit,
        /// money, smalldatetime...); null or a null entry where PostgreSQL's own type is right.</summary>
        public List<string> ColumnTypes;
    }

    /// <summary>What the translator asks of the interpreter.</summary>
    public interface ITranslationScope
    {
        /// <summary>The declared T-SQL type of a variable (with @, any case), e.g. "varchar(50)"; null if undeclared.</summary>
        string VariableType(string name);
        /// <summary>The PostgreSQL name of a #temp table of this session (e.g. "#items" → "tmp_7_items").</summary>
        string TempTableName(string name);
        /// <summary>PostgreSQL's type of a table's column (format_type, e.g. "double precision", "citext"); null if unknown.</summary>
        string ColumnType(string table, string column);
    }

    /// <summary>Stored procedures live in the PostgreSQL table tsql_procedures(name citext primary key,
    /// definition text, created timestamp, modified timestamp), made by Translator.DatabaseSetup;
    /// the catalog views (sysobjects, sys.objects, INFORMATION_SCHEMA.ROUTINES ...) list them.</summary>
    // Agreed in the translator's files (read by the interpreter):
    //  - Parameters may also name "@@rowcount", "@@error", "@@trancount", "@@fetch_status", "@@nestlevel" and
    //    "error_message()", "error_number()", "error_severity()", "error_state()", "error_line()", "error_procedure()";
    //    each $n is cast in the SQL ($n::integer, $n::citext...), so a value may be bound typed or as text.
    //    @@IDENTITY, SCOPE_IDENTITY() and IDENT_CURRENT() need nothing: they read lastval() in PostgreSQL.
    //  - Npgsql must ReloadTypes() after DatabaseSetup (citext is new then).
    //  - Sessions need DateStyle 'ISO, DMY' (day-first date strings): DatabaseSetup sets it on the database, which a
    //    pooled connection opened before the setup does not see (a first session then reads '01/04/2024' as 4 January);
    //    "Options=-c DateStyle=ISO,DMY" in the connection string, or clearing the pool after the setup, covers it.
    //  - A statement may be a SELECT of a tsql_* helper (INSERT without a column list, ALTER COLUMN, DROP CONSTRAINT,
    //    DBCC CHECKIDENT, DROP TRIGGER ...): with CountsRows its row count is the rows it changed. Helpers raise
    //    SQLSTATE P0001 with SQL Server's words and HINT 'tsql:<error number>' (e.g. tsql:3728, tsql:213).
    //  - Columns named like a PostgreSQL system column (ctid, xmin, xmax, cmin, cmax, tableoid) are stored with a
    //    trailing "_" ("ctid_"): report such a result column without it.
    //  - tsql_sp_rename(objname, newname, objtype) renames as sp_rename does (also the DEFAULT constraint catalog).
    //  - INSERT ... EXEC is not translated (src has none).
    public static partial class Translator
    {
        // Implemented in Translator*.cs:
        //   public static string DatabaseSetup();   PostgreSQL run once in each new database: extensions,
        //                                           helper functions, tsql_procedures, catalog views.
        //   public static List<PgStatement> Translate(TSqlStatement statement, ITranslationScope scope);
        //       SELECT (with INTO, @v = ...), INSERT (VALUES / SELECT), UPDATE, DELETE (with FROM/joins),
        //       TRUNCATE, CREATE/ALTER/DROP TABLE and INDEX, CREATE/DROP VIEW ...; throws SqlError
        //       (SqlServerStandIn.SqlError) for what it does not cover.
        //   public static PgStatement Expression(ScalarExpression e, ITranslationScope scope);
        //       "SELECT <expr>" with AssignTo left for the caller to set.
        //   public static PgStatement Condition(BooleanExpression b, ITranslationScope scope);
        //       "SELECT <cond>" returning one boolean (EXISTS and subqueries included).
    }
}
