// Stand-in for SQL Server: turns PostgreSQL's errors into the SQL Server errors (numbers and words)
// that a SQL Server client and the program's catch blocks expect.
using System;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn.Engine
{
    /// <summary>
    /// Maps PostgreSQL errors to SQL Server error numbers, severities and message wording, choosing
    /// by SQLSTATE and by patterns in PostgreSQL's message text, and names the errors that end a
    /// batch.
    /// </summary>
    static class PgErrors
    {
        static string Quoted(string message, string fallback)
        {
            var m = Regex.Match(message ?? "", "\"([^\"]+)\"");
            return m.Success ? m.Groups[1].Value : fallback;
        }

        static string Duplicate(PostgresException e)
        {
            var m = Regex.Match(e.Detail ?? "", @"\)=\((.*)\) already exists");
            return m.Success ? " The duplicate key value is (" + m.Groups[1].Value + ")." : "";
        }

        /// <summary>The SQL Server error for a PostgreSQL one. isConstraint tells a unique constraint from a unique index.</summary>
        public static SqlError From(PostgresException e, Func<string, bool> isConstraint)
        {
            // The translator's helper functions raise SQL Server's own errors with HINT 'tsql:<number>'.
            if (e.Hint != null && e.Hint.StartsWith("tsql:") && int.TryParse(e.Hint.Substring(5), out int number))
                return new SqlError(number, e.MessageText, (byte)(number >= 15000 && number < 16000 ? 11 : 16));
            string table = e.TableName ?? "";
            string column = e.ColumnName ?? "";
            switch (e.SqlState)
            {
                case "23505":
                {
                    string name = e.ConstraintName ?? "";
                    if (isConstraint(name))
                    {
                        string kind = name.EndsWith("_pkey") || name.StartsWith("pk", StringComparison.OrdinalIgnoreCase) ? "PRIMARY KEY" : "UNIQUE KEY";
                        // Object names are always put under dbo, whatever schema holds the table,
                        // while SQL Server names the real schema.
                        return new SqlError(2627, "Violation of " + kind + " constraint '" + name + "'. Cannot insert duplicate key in object 'dbo." + table + "'." + Duplicate(e), 14);
                    }
                    return new SqlError(2601, "Cannot insert duplicate key row in object 'dbo." + table + "' with unique index '" + name + "'." + Duplicate(e), 14);
                }
                case "23503":
                {
                    bool delete = (e.MessageText ?? "").Contains("update or delete");
                    // This 547 message leaves the database name out after "database,", while SQL
                    // Server names the database there.
                    return new SqlError(547, (delete ? "The DELETE statement conflicted with the REFERENCE constraint \"" : "The INSERT statement conflicted with the FOREIGN KEY constraint \"") +
                        e.ConstraintName + "\". The conflict occurred in database, table \"dbo." + table + "\".");
                }
                case "23502":
                    return new SqlError(515, "Cannot insert the value NULL into column '" + column + "', table '" + table + "'; column does not allow nulls. INSERT fails.");
                case "23514":
                    return new SqlError(547, "The statement conflicted with the CHECK constraint \"" + e.ConstraintName + "\". The conflict occurred in table \"dbo." + table + "\".");
                case "42P01":
                    return new SqlError(208, "Invalid object name '" + Quoted(e.MessageText, table) + "'.");
                case "42703":
                {
                    var m = Regex.Match(e.MessageText ?? "", "column ([^ ]+) (of relation \"[^\"]*\" )?does not exist");
                    string col = m.Success ? m.Groups[1].Value.Trim('"') : column;
                    int dot = col.LastIndexOf('.');
                    if (dot >= 0) col = col.Substring(dot + 1);
                    return new SqlError(207, "Invalid column name '" + col.Trim('"') + "'.");
                }
                case "42P07": case "42710": case "42723":
                    return new SqlError(2714, "There is already an object named '" + Quoted(e.MessageText, table) + "' in the database.");
                case "42701":
                    return new SqlError(2705, "Column names in each table must be unique. Column name '" + Quoted(e.MessageText, column) + "' in table '" + table + "' is specified more than once.");
                case "42704":
                    return new SqlError(3728, "'" + Quoted(e.MessageText, "") + "' is not a constraint.");
                case "22012":
                    return new SqlError(8134, "Divide by zero error encountered.");
                case "22P02":
                {
                    var m = Regex.Match(e.MessageText ?? "", "invalid input syntax for (type )?([a-z ]+): \"(.*)\"");
                    string type = m.Success ? m.Groups[2].Value : "int";
                    type = type == "integer" ? "int" : type == "double precision" ? "float" : type;
                    return new SqlError(245, "Conversion failed when converting the varchar value '" + (m.Success ? m.Groups[3].Value : "") + "' to data type " + type + ".");
                }
                case "22007": case "22008":
                    return new SqlError(241, "Conversion failed when converting date and/or time from character string.");
                case "22003":
                    return new SqlError(8115, "Arithmetic overflow error converting expression to data type " + (Regex.Match(e.MessageText ?? "", "(smallint|integer|bigint|numeric)").Value is var t && t.Length > 0 ? (t == "integer" ? "int" : t) : "numeric") + ".");
                case "22001":
                    return new SqlError(8152, "String or binary data would be truncated.");
                case "42883":
                    return new SqlError(8117, "Operand data type is invalid: " + e.MessageText + ".");
                case "42804": case "42846":
                    return new SqlError(8114, "Error converting data type: " + e.MessageText + ".");
                case "42601":
                    return new SqlError(102, "Incorrect syntax: " + e.MessageText + ".", 15);
                case "2BP01":
                    return new SqlError(3729, "Cannot drop '" + Quoted(e.MessageText, table) + "' because it is being referenced by another object.");
                case "57014":
                    return new SqlError(0, "Operation cancelled by user.", 11);
                case "40P01":
                    return new SqlError(1205, "Transaction was deadlocked and has been chosen as the deadlock victim. Rerun the transaction.", 13);
                case "P0001":
                    return new SqlError(50000, e.MessageText);
                default:
                    // Any SQLSTATE not listed becomes error 50000 carrying PostgreSQL's text and
                    // state, not the number SQL Server would raise.
                    return new SqlError(50000, e.MessageText + " (PostgreSQL " + e.SqlState + ")");
            }
        }

        /// <summary>Errors that end the batch (or procedure) rather than the statement alone, as in SQL Server.</summary>
        public static bool EndsBatch(SqlError e) =>
            e.Number == 208 || e.Number == 207 || e.Number == 245 || e.Number == 241 || e.Number == 8114 || e.Number == 137 ||
            e.Number == 102 || e.Number == 156 || e.Number == 213 || e.Number == 1205 || e.Severity >= 20;
    }
}
