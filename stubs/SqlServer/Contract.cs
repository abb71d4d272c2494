// Stand-in for SQL Server (no SQL Server can run here): the contract between the TDS layer
// (TdsServer.cs, Browser.cs, Program.cs) and the T-SQL engine (Engine/), which runs the T-SQL
// it is given on PostgreSQL.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    /// <summary>A result column as SQL Server would describe it.</summary>
    public sealed class Column
    {
        public string Name = "";
        /// <summary>int, long, short, byte, bool, decimal, double, float, string, DateTime, byte[] or Guid.</summary>
        public Type Type = typeof(string);
        /// <summary>Characters for strings, bytes for byte[]; -1 for (max), text, ntext and image.</summary>
        public int MaxLength = -1;
        public byte Precision = 18, Scale;
        /// <summary>True for money and smallmoney (sent as MONEYN), false for decimal and numeric.</summary>
        public bool IsMoney;
    }

    /// <summary>A parameter of an RPC call or of sp_executesql.</summary>
    public sealed class Parameter
    {
        /// <summary>With its leading @; empty when the client sent it by position.</summary>
        public string Name = "";
        /// <summary>DBNull.Value for NULL; the engine writes output values back here.</summary>
        public object Value = DBNull.Value;
        public Type Type = typeof(string);
        public int MaxLength = -1;
        public byte Precision, Scale;
        public bool IsOutput;
    }

    /// <summary>What the engine sends back, in the order it happens.</summary>
    public interface IClient
    {
        /// <summary>A result set; each row has one value a column, DBNull.Value for NULL.</summary>
        void ResultSet(IReadOnlyList<Column> columns, IReadOnlyList<object[]> rows);
        /// <summary>The rows an INSERT, UPDATE, DELETE or SELECT INTO affected.</summary>
        void RowCount(long count);
        /// <summary>PRINT, and RAISERROR below severity 11.</summary>
        void Message(string text);
        /// <summary>An error that the batch goes on after (outside TRY, statement-level).</summary>
        void Error(SqlError error);
    }

    /// <summary>A SQL Server error; thrown when it ends the batch or procedure.</summary>
    public sealed class SqlError : Exception
    {
        public int Number;
        public byte Severity = 16, State = 1;
        public string Procedure = "";
        public int LineNumber = 1;
        public SqlError(int number, string message, byte severity = 16) : base(message)
        {
            Number = number; Severity = severity;
        }
    }

    /// <summary>One client connection's state: its database, variables of the batch, open transaction, #temp tables.</summary>
    public interface ISession : IDisposable
    {
        /// <summary>The current database (LOGIN7's, or a USE's); the TDS layer sends ENVCHANGE when it changes.</summary>
        string Database { get; }
        /// <summary>Nesting level of the open transaction (@@TRANCOUNT); 0 when none.</summary>
        int TransactionDepth { get; }
        /// <summary>Runs a batch. Parameters come from sp_executesql (output ones are written back).</summary>
        void ExecuteBatch(string sql, IReadOnlyList<Parameter> parameters, IClient client);
        /// <summary>Runs a stored procedure by name (RPC); returns its return status and writes output parameters back.</summary>
        int ExecuteProcedure(string name, IReadOnlyList<Parameter> parameters, IClient client);
        /// <summary>The transaction-manager requests that SqlTransaction sends.</summary>
        void BeginTransaction(string name);
        void Commit();
        /// <summary>Rolls the whole transaction back, or to the savepoint when one is named.</summary>
        void Rollback(string savepoint);
        void Save(string savepoint);
        /// <summary>ATTENTION: stop what runs now.</summary>
        void Cancel();
    }

    /// <summary>Where sessions come from.</summary>
    public interface IEngine
    {
        /// <summary>Opens a session on the named database (created in PostgreSQL if it does not exist).</summary>
        ISession Open(string database);
        /// <summary>Runs a T-SQL file's batches, split at GO lines, as sqlcmd would; errors are written to the log and counted.</summary>
        int RunScript(string database, string fileText, Action<string> log);
    }
}
