// Stand-in for Devart.Data.MySql's connection, command, data adapter and command builder (commercial
// ADO.NET provider, not served). dotConnect takes its own LicenseKey option in the connection string,
// which MySqlConnector refuses: these wrap MySqlConnector's objects and leave that option out.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace Devart.Data.MySql
{
    public sealed class MySqlConnection : DbConnection
    {
        internal readonly MySqlConnector.MySqlConnection Inner = new MySqlConnector.MySqlConnection();
        private string connectionString = string.Empty;

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                connectionString = value ?? string.Empty;
                // The getter still returns the full string; only MySqlConnector's copy loses each
                // LicenseKey pair, e.g. "Host=h;LicenseKey=k;Database=d" reaches it as
                // "Host=h;;Database=d".
                Inner.ConnectionString = Regex.Replace(connectionString, @"(^|;)\s*LicenseKey\s*=[^;]*", "$1", RegexOptions.IgnoreCase);
            }
        }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new MySqlCommand { Connection = this };
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class MySqlCommand : DbCommand
    {
        private readonly MySqlConnector.MySqlCommand inner = new MySqlConnector.MySqlCommand();
        private MySqlConnection connection;

        public override string CommandText { get => inner.CommandText; set => inner.CommandText = value; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbConnection DbConnection
        {
            get => connection;
            set { connection = (MySqlConnection)value; inner.Connection = connection?.Inner; }
        }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (MySqlConnector.MySqlTransaction)value; }
        public override void Cancel() => inner.Cancel();
        public override int ExecuteNonQuery() => inner.ExecuteNonQuery();
        public override object ExecuteScalar() => inner.ExecuteScalar();
        public override void Prepare() => inner.Prepare();
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => inner.ExecuteReader(behavior);
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>
    /// Unlike Devart's adapter, this stub has only the default constructor, with none taking a
    /// select command or query and connection.
    /// </summary>
    public sealed class MySqlDataAdapter : DbDataAdapter
    {
    }

    public sealed class MySqlCommandBuilder : DbCommandBuilder
    {
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) => "@p" + parameterOrdinal;
        protected override string GetParameterName(string parameterName) => "@" + parameterName;
        protected override string GetParameterPlaceholder(int parameterOrdinal) => "@p" + parameterOrdinal;
        /// <summary>
        /// Empty in this stub, unlike Devart's builder, which hooks the adapter's RowUpdating, so
        /// Update gets no generated commands from it.
        /// </summary>
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
    }
}
