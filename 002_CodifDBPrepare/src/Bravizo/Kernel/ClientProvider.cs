/*
 * Holds the settings of one database connection and turns them into engine-specific behaviour: the
 * connection type picks the ADO.NET provider, the connection string, the last-insert-id query, the
 * LIKE wildcards and how literals, dates and row limits are written into SQL text. Open builds and
 * opens the DbConnection held in DBClient and then sets the last-insert-id query, so it must run
 * before the command, parameter and transaction helpers, which work on DBClient and create objects
 * through DBFactory. Commands built here pick up the transaction in transac, which DBTransacBegin
 * starts and DBTransacCommit or DBTransacRollback ends. The connection settings serialize to JSON;
 * the live connection, transaction, factory, connection string and ClientContext are excluded.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;

namespace Bravizo.Kernel
{
    public class ClientProvider
    {
        /// <summary>
        /// Invariant provider names; DBProvider returns one of the first four, or an empty string
        /// for types with no mapped provider.
        /// </summary>
        public static string ProviderFirebird = "FirebirdSql.Data.FirebirdClient";
        public static string ProviderMysql = "Devart.Data.MySql"; 
        public static string ProviderSQLServer = "Microsoft.Data.SqlClient";
        public static string ProviderSqlite = "Microsoft.Data.Sqlite";
        public static string ProviderFake = "Fake";
        public static string ProviderAPIRest = "APIRest";
        /// <summary>
        /// Cache behind DBProvider; null until the first read.
        /// </summary>
        private string _dbProvider;

        /// <summary>
        /// Every switch in this class branches on this value.
        /// </summary>
        public Connection_Type ConnectionType { get; set; }
        public string Name { get; set; }
        public string Host { get; set; }
        public string Database { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int PortNumber { get; set; }
        public string Charset { get; set; }
        /// <summary>
        /// Read only by Open, and only for Sqlite, where it selects the open mode.
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Set by Open when opening a server connection fails; Open then returns false.
        /// </summary>
        public string LastError { get; set; }

        [JsonIgnore]
        public ClientContext ClientContext { get; set; }
        [JsonIgnore]
        public DbConnection DBClient { get; set; }
        /// <summary>
        /// The single active transaction; null when none is open, which is also what commands
        /// receive in that case.
        /// </summary>
        [JsonIgnore] private DbTransaction transac { get; set; }
        [JsonIgnore] public DbTransaction DBTransac => transac;
        [JsonIgnore] private int countTransac { get; set; }
        [JsonIgnore] public string DBConnectionString { get; set; }
        [JsonIgnore]
        public DbProviderFactory DBFactory { 
            get
            {
                try
                {
                    if (DBProvider == ProviderFake)
                        return null;
                    else if (DBProvider == ProviderSqlite)
                        return SqliteFactory.Instance;  // Microsoft.Data.Sqlite
                    else
                        return null;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        public string DBProvider {
            get 
            {
                // Computed once and cached, so changing ConnectionType after the first read does
                // not change the provider name.
                if ( _dbProvider == null )
                {
                    switch (ConnectionType)
                    {
                        case Connection_Type.None:
                            _dbProvider = string.Empty;
                            break;
                        case Connection_Type.APIRest:
                            _dbProvider = string.Empty;
                            break;
                        case Connection_Type.FireBird:
                            _dbProvider = ProviderFirebird;
                            break;
                        // MySQL and MariaDB share the same provider name.
                        case Connection_Type.MySQL:
                            _dbProvider = ProviderMysql;
                            break;
                        case Connection_Type.MariaDB:
                            _dbProvider = ProviderMysql;
                            break;
                        case Connection_Type.SQLServer:
                            _dbProvider = ProviderSQLServer;
                            break;
                        case Connection_Type.Sqlite:
                            _dbProvider = ProviderSqlite;
                            break;
                        case Connection_Type.Fake:
                            _dbProvider = string.Empty;
                            break;
                        default:
                            _dbProvider = string.Empty;
                            break;
                    }
                }
                return _dbProvider;
            }
        }
        /// <summary>
        /// Default query; Open replaces it for MySQL, MariaDB and Sqlite, so FireBird, SQL Server
        /// and the other types keep this text.
        /// </summary>
        private string _LastInsertIdCommand = "SELECT LAST_INSERT_ID()";
        public ClientProvider()
        {
            // Created here, so ClientContext is non-null after construction unless a caller
            // replaces it.
            ClientContext = new ClientContext();
        }

        /// <summary>
        /// Builds a French description of the target: "locale" wording when Host is empty, server
        /// wording otherwise; None and unknown types give an empty string.
        /// </summary>
        public override string ToString()
        {
            string endPath = string.Empty;
            switch (ConnectionType)
            {
                case Connection_Type.None:
                    break;
                case Connection_Type.APIRest:
                    endPath = "Server distant " + Host;
                    break;
                case Connection_Type.FireBird:
                    // Only an empty Host counts as local; a null Host takes the server branch and
                    // ends with nothing after "sur le serveur ". Example: Sqlite, Host "",
                    // Database "data.db" gives "Base Sqlite locale: data.db".
                    if (Host != null && Host.Length == 0)
                        endPath = "Base FireBird locale: " + Database;
                    else
                        endPath = "Base FireBird " + Database + " sur le serveur " + Host;
                    break;
                case Connection_Type.MySQL:
                    if (Host != null && Host.Length == 0)
                        endPath = "Base MySQL locale: " + Database;
                    else
                        endPath = "Base MySQL " + Database + " sur le serveur " + Host;
                    break;
                case Connection_Type.MariaDB:
                    if (Host != null && Host.Length == 0)
                        endPath = "Base MariaDB locale: " + Database;
                    else
                        endPath = "Base MariaDB " + Database + " sur le serveur " + Host;
                    break;
                case Connection_Type.SQLServer:
                    if (Host != null && Host.Length == 0)
                        endPath = "Base SQL Server locale: " + Database;
                    else
                        endPath = "Base SQL Server " + Database + " sur le serveur " + Host;
                    break;
                case Connection_Type.Sqlite:
                    if (Host != null && Host.Length == 0)
                        endPath = "Base Sqlite locale: " + Database;
                    else
                        endPath = "Base Sqlite " + Database + " sur le serveur " + Host;
                    break;
                case Connection_Type.Fake:
                    endPath = "Simulateur de base de données (mode fake)";
                    break;
                default:
                    break;
            }
            return endPath;
        }

        /// <summary>
        /// Works in three passes over ConnectionType: build the connection string, open the
        /// connection, then choose the last-insert-id query.
        /// </summary>
        public bool Open()
        {
            switch (ConnectionType)
            {
                case Connection_Type.Sqlite:
                    var SqliteStringBuilder = new SqliteConnectionStringBuilder();
                    SqliteStringBuilder.DataSource = Database;
                    // ReadWriteCreate creates the database file when it does not exist; ReadOnly
                    // fails instead.
                    SqliteStringBuilder.Mode = ( ReadOnly ? SqliteOpenMode.ReadOnly : SqliteOpenMode.ReadWriteCreate);
                    if (!string.IsNullOrEmpty(Password))

                    {
                        SqliteStringBuilder.Password = Password;
                    }
                    // Only Sqlite builds its string here; for the server engines
                    // DBConnectionString must already hold a complete connection string set by the
                    // caller.
                    DBConnectionString = SqliteStringBuilder.ToString();
                    break;
                case Connection_Type.APIRest:
                    // Aucun intérêt
                    break;
                case Connection_Type.Fake:
                    // Aucun intérêt
                    break;
                default:
                    break;
            }
            switch (ConnectionType)
            {
                case Connection_Type.None:
                    break;
                case Connection_Type.APIRest:
                    break;
                case Connection_Type.FireBird:
                case Connection_Type.MySQL:
                case Connection_Type.MariaDB:
                case Connection_Type.SQLServer:
                    // Failures here, a null DBFactory for an engine it does not map included, are
                    // caught and reported through LastError and a false return.
                    try
                    {
                        DBClient = DBFactory.CreateConnection();
                        DBClient.ConnectionString = DBConnectionString;
                        DBClient.Open();
                    }
                    catch (Exception er)
                    {
                        LastError = er.Message;
                        return false;
                    }
                    break;
                // Not wrapped in a try, so Sqlite open errors reach the caller as exceptions
                // instead of LastError and a false return.
                case Connection_Type.Sqlite:
                    DBClient = DBFactory.CreateConnection();
                    DBClient.ConnectionString = DBConnectionString;
                    DBClient.Open();
                    break;
                case Connection_Type.Fake:
                    break;
                default:
                    break;
            }
            // Runs after the connection is open, so any query set earlier through
            // SetLastInsertIdCommand or DBSetLastInsertIdCommand is overwritten here for MySQL,
            // MariaDB and Sqlite.
            switch (ConnectionType)
            {
                case Connection_Type.None:
                    break;
                case Connection_Type.APIRest:
                    break;
                case Connection_Type.FireBird:
                    break;
                case Connection_Type.MySQL:
                    _LastInsertIdCommand = "SELECT LAST_INSERT_ID()";
                    break;
                case Connection_Type.MariaDB:
                    // MariaDB casts the id to INTEGER in the query text.
                    _LastInsertIdCommand = "SELECT CAST(LAST_INSERT_ID() AS INTEGER)";
                    break;
                case Connection_Type.SQLServer:
                    break;
                case Connection_Type.Sqlite:
                    _LastInsertIdCommand = "SELECT last_insert_rowid()";
                    break;
                case Connection_Type.Fake:
                    break;
                default:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Needs DBClient as set by Open for the server and Sqlite types; None, APIRest and
        /// unlisted types do nothing. Returns true in every case.
        /// </summary>
        public bool Close()
        {
            switch (ConnectionType)
            {
                case Connection_Type.FireBird:
                case Connection_Type.MySQL:
                case Connection_Type.MariaDB:
                case Connection_Type.SQLServer:
                    // Close errors are swallowed; the connection is disposed whether or not
                    // closing worked.
                    if (DBClient.State != ConnectionState.Closed)
                    {
                        try
                        {
                            DBClient.Close();
                        }
                        catch (Exception)
                        {

                        }
                    }
                    DBClient.Dispose();
                    break;
                // For Sqlite the pool for this connection is cleared after closing, so pooled
                // handles are released too; DBClient is not disposed in this branch.
                case Connection_Type.Sqlite:
                    if (DBClient.State != ConnectionState.Closed)
                    {
                        try
                        {
                            DBClient.Close();
                            SqliteConnection.ClearPool(DBClient as SqliteConnection);
                        }
                        catch (Exception)
                        {

                        }

                    }
                    break;
                case Connection_Type.Fake:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Both overloads create the command through DBFactory and bind it to DBClient and the
        /// current transaction.
        /// </summary>
        public DbCommand DBCreateCommand()
        {
            return DBCreateCommand(string.Empty);
        }
        public DbCommand DBCreateCommand(string commandText)
        {
            var DBCommande = DBFactory.CreateCommand();
            DBCommande.Connection = DBClient;
            DBCommande.CommandText = commandText;
            // Binding transac here makes the command run inside an open transaction; it is null
            // when none is active.
            DBCommande.Transaction = transac;
            return (DBCommande);
        }

        /// <summary>
        /// value must not be null, because its runtime type chooses the DbType; null values go
        /// through an overload that takes the type explicitly.
        /// </summary>
        public DbParameter DBCreateParameter( string fieldName, object value )
        {
            return DBCreateParameter( fieldName, value, value.GetType() );
        }
        public DbParameter DBCreateParameter(string fieldName, object value, DbType fieldType)
        {
            var param = DBFactory.CreateParameter();
            // The name gets an "@" prefix, so "Name" becomes "@Name"; the SQL text must use the
            // same prefixed name.
            param.ParameterName = "@" + fieldName;
            param.DbType = fieldType;
            param.Value = value;
            if (value == null)
                param.Value = DBNull.Value;
            // Size is set to int.MaxValue for every parameter built here.
            param.Size = int.MaxValue;
            return (param);
        }
        /// <summary>
        /// Maps a CLR type to a DbType; nullable forms of int, long, decimal, DateTime and bool
        /// share their plain type's mapping.
        /// </summary>
        public DbParameter DBCreateParameter( string fieldName, object value, Type fieldType)
        {
            var param = DBFactory.CreateParameter();
            param.ParameterName = "@" + fieldName;
            param.Value = value;
            if (fieldType == typeof(int) || fieldType == typeof(int?))
            {
                param.DbType = DbType.Int32;
            }
            else if (fieldType == typeof(long) || fieldType == typeof(long?))
            {
                param.DbType = DbType.Int64;
            }
            else if (fieldType.BaseType == typeof(Enum))
            {
                param.DbType = DbType.Int32 ;
            }
            else if (fieldType == typeof(string))
            {
                param.DbType = DbType.String;
            }
            else if (fieldType == typeof(decimal) || fieldType == typeof(decimal?))
            {
                // Decimals are sent with precision 18 and scale 2, so amounts keep two decimal
                // places.
                param.DbType = DbType.Decimal;
                param.Precision = 18;
                param.Scale = 2;
            }
            else if (fieldType == typeof(DateTime))
            {
                param.DbType = DbType.DateTime;
                // A DateTime equal to DateTime.MinValue is sent as NULL; value must be a boxed
                // DateTime for the cast.
                if ((DateTime)value == DateTime.MinValue)
                    param.Value = DBNull.Value;
            }
            else if (fieldType == typeof(DateTime?))
            {
                param.DbType = DbType.DateTime;
                // Both a null and DateTime.MinValue are sent as NULL.
                if (!(value as DateTime?).HasValue || (value as DateTime?).Value == DateTime.MinValue)
                    param.Value = DBNull.Value;
            }
            else if (fieldType == typeof(bool) || fieldType == typeof(bool?))
                param.DbType = DbType.Boolean;
            else if (fieldType == typeof(float))
                param.DbType = DbType.Double;
            else
            {
                // Any other type stops in an attached debugger and leaves DbType unset.
                Debugger.Break();
            }
            // A null value becomes DBNull for every type, after the type mapping above.
            if (value == null)
                param.Value = DBNull.Value;

            param.Size = int.MaxValue;
            return (param);
        }

        /// <summary>
        /// Opens the connection if needed and starts a ReadUncommitted transaction only when none
        /// is active. Returns true only to the caller that started it.
        /// </summary>
        public bool DBTransacBegin()
        {
            try
            {
                if (DBClient.State != ConnectionState.Open)
                    Open();
                if (this.transac == null)
                {
                    this.transac = this.DBClient.BeginTransaction(IsolationLevel.ReadUncommitted);
                    return true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            // false means a transaction was already running; callers pass this result as IsTransac
            // so that only the starter commits or rolls back.
            return false;
        }
        /// <summary>
        /// Does nothing unless IsTransac is true, which lets nested callers that got false from
        /// DBTransacBegin leave the outer transaction running.
        /// </summary>
        public void DBTransacCommit( bool IsTransac)
        {
            if (!IsTransac)
                return;
            try
            {
                if (DBClient.State != ConnectionState.Open)
                    Open();
                if (this.transac != null)
                {
                    this.transac.Commit();
                    // Disposing and clearing transac lets the next DBTransacBegin start a new
                    // transaction.
                    this.transac.Dispose();
                    this.transac = null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Follows the same IsTransac rule and the same cleanup as DBTransacCommit, rolling back
        /// instead.
        /// </summary>
        public void DBTransacRollback( bool IsTransac)
        {
            if (!IsTransac)
                return;
            try
            {
                if (DBClient.State != ConnectionState.Open)
                    Open();
                if (this.transac != null)
                {
                    this.transac.Rollback();
                    this.transac.Dispose();
                    this.transac = null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the SQL inside the current transaction and returns the affected row count, retrying
        /// when the connection was lost.
        /// </summary>
        public int DBExecuteNonQuery(string sql, int timeOut = 0)
        {
            int execCount = 0;
            int reponse;
            while (true)
            {
                if (DBClient.State != ConnectionState.Open)
                    Open();
                var cmd = DBFactory.CreateCommand();
                // The default 0 means no time limit under ADO.NET; a negative value leaves the
                // provider's default timeout.
                if (timeOut >= 0)
                {
                    cmd.CommandTimeout = timeOut;
                }
                cmd.CommandText = sql;
                cmd.Transaction = transac;
                cmd.Connection = DBClient;
                try
                {
                    reponse = cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    execCount++;
                    // Retries only when the failure left the connection not open, reopening at the
                    // top of the loop: failures one to four retry, the fifth is rethrown, so at
                    // most five attempts. A failure on a still-open connection is rethrown at
                    // once.
                    if (execCount < 5 && DBClient.State != ConnectionState.Open)
                    {
                        continue;
                    }
                    else
                    {
                        throw;
                    }
                }
                break;
            }
            return reponse;
        }
        /// <summary>
        /// Any server type string whose lowercase form starts with "mysql 5" switches to a CAST AS
        /// SIGNED query; call it after Open, which resets the query.
        /// </summary>
        public void DBSetLastInsertIdCommand(string unGynClientDatabaseType)
        {
            if (unGynClientDatabaseType.ToLower().StartsWith("mysql 5"))
                _LastInsertIdCommand = "SELECT CAST(LAST_INSERT_ID() AS SIGNED)";
        }
        public string DBLastInsertIdCommand => _LastInsertIdCommand;

        /// <summary>
        /// Multi-character wildcard: "%" for the SQL engines, "*" for APIRest and Fake.
        /// </summary>
        public string JokerMany
        {
            get
            {
                switch (ConnectionType)
                {
                    case Connection_Type.None:
                        break;
                    case Connection_Type.APIRest:
                        return "*";
                    case Connection_Type.FireBird:
                        return "%";
                    case Connection_Type.MySQL:
                        return "%";
                    case Connection_Type.MariaDB:
                        return "%";
                    case Connection_Type.SQLServer:
                        return "%";
                    case Connection_Type.Sqlite:
                        return "%";
                    case Connection_Type.Fake:
                        return "*";
                    default:
                        break;
                }
                // None and unknown types fall through to "*".
                return "*";
            }
        }
        /// <summary>
        /// Single-character wildcard: "_" for the SQL engines (LIKE), and "*" for APIRest and Fake.
        /// </summary>
        public string JockerSingle
        {
            get
            {
                switch (ConnectionType)
                {
                    case Connection_Type.None:
                        break;
                    case Connection_Type.APIRest:
                        return "*";
                    case Connection_Type.FireBird:
                        return "_";
                    case Connection_Type.MySQL:
                        return "_";
                    case Connection_Type.MariaDB:
                        return "_";
                    case Connection_Type.SQLServer:
                        return "_";
                    case Connection_Type.Sqlite:
                        return "_";
                    case Connection_Type.Fake:
                        return "*";
                    default:
                        break;
                }
                // None and unknown types fall through to "_", unlike APIRest and Fake.
                return "_";
            }
        }
        /// <summary>
        /// Same rule as DBSetLastInsertIdCommand; both write the same field.
        /// </summary>
        public void SetLastInsertIdCommand(string unClientDatabaseType)
        {
            if (unClientDatabaseType.ToLower().StartsWith("mysql 5"))
                _LastInsertIdCommand = "SELECT CAST(LAST_INSERT_ID() AS SIGNED)";
        }
        public string LastInsertIdCommand => _LastInsertIdCommand;

        public void SetInnoDBCommand( string unGynClientDatabaseType )
        {
        }

        /// <summary>
        /// Builds a quoted literal; the MySQL and MariaDB variants escape backslashes first so the
        /// added quote escapes are not doubled. Sqlite doubles single quotes; the other types
        /// return the value unquoted and unescaped.
        /// </summary>
        public string SqlString( string value )
        {
            switch (ConnectionType)
            {
                case Connection_Type.None:
                    break;
                case Connection_Type.APIRest:
                    break;
                case Connection_Type.FireBird:
                    return "'" + value.Replace("'", "''") + "'";
                case Connection_Type.MySQL:
                    // Example: a\b'c becomes 'a\\b\'c'; with the order reversed, the backslash
                    // added for the quote would be doubled again.
                    return "'" + value.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
                case Connection_Type.MariaDB:
                    return "'" + value.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
                case Connection_Type.SQLServer:
                    return "'" + value.Replace("'", "''") + "'";
                case Connection_Type.Sqlite:
                    return "'" + value.Replace("'", "''") + "'";
                case Connection_Type.Fake:
                    break;
                default:
                    break;
            }
            return value;
        }
        /// <summary>
        /// Builds a starts-with condition: the escaped value is followed by "%". fieldName goes
        /// into the SQL text as given. Types without a case return value unchanged.
        /// </summary>
        public string SqlLike( string fieldName, string value )
        {
            switch (ConnectionType)
            {
                case Connection_Type.None:
                    break;
                case Connection_Type.APIRest:
                    break;
                case Connection_Type.FireBird:
                    // FireBird compares both sides in UPPER with the FR_FR collation, so the match
                    // ignores case. Example: Nom, "Du" gives UPPER(Nom COLLATE FR_FR) like
                    // UPPER('Du%' COLLATE FR_FR).
                    return $" UPPER({fieldName} COLLATE FR_FR) like UPPER('{value.Replace("'", "''") }%' COLLATE FR_FR) ";
                case Connection_Type.MySQL:
                    // MySQL and MariaDB double backslashes, then double single quotes.
                    return $" {fieldName} like '{value.Replace("\\", "\\\\").Replace("'", "''") }%' ";
                case Connection_Type.MariaDB:
                    return $" {fieldName} like '{value.Replace("\\", "\\\\").Replace("'", "''") }%' ";
                case Connection_Type.SQLServer:
                    return $" {fieldName} like '{value.Replace("'", "''") }%' ";
                case Connection_Type.Sqlite:
                    return $" {fieldName} like '{value.Replace("'", "''") }%' ";
                case Connection_Type.Fake:
                    break;
                default:
                    break;
            }
            return value;
        }
        /// <summary>
        /// Same output as SqlLike except for FireBird, where no UPPER or collation is added, so
        /// case handling follows the column.
        /// </summary>
        public string SqlLikeExact( string fieldName, string value )
        {
            switch (ConnectionType)
            {
                case Connection_Type.None:
                    break;
                case Connection_Type.APIRest:
                    break;
                case Connection_Type.FireBird:
                    return $" {fieldName} like '{value.Replace("'", "''") }%' ";
                case Connection_Type.MySQL:
                    return $" {fieldName} like '{value.Replace("\\", "\\\\").Replace("'", "''") }%' ";
                case Connection_Type.MariaDB:
                    return $" {fieldName} like '{value.Replace("\\", "\\\\").Replace("'", "''") }%' ";
                case Connection_Type.SQLServer:
                    return $" {fieldName} like '{value.Replace("'", "''") }%' ";
                case Connection_Type.Sqlite:
                    return $" {fieldName} like '{value.Replace("'", "''") }%' ";
                case Connection_Type.Fake:
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// FireBird uses dd.MM.yyyy, MySQL and Sqlite use yyyy-MM-dd, SQL Server uses yyyyMMdd,
        /// and the others use the culture-dependent ToString without quotes.
        /// </summary>
        public string SqlDate( DateTime value)
        {
            switch (ConnectionType)
            {
                case Connection_Type.None:
                    break;
                case Connection_Type.APIRest:
                    break;
                case Connection_Type.FireBird:
                    return "'" + value.ToString("dd.MM.yyyy") + "'";
                case Connection_Type.MySQL:
                    // MariaDB uses the same yyyy-MM-dd form as MySQL.
                    return "'" + value.ToString("yyyy-MM-dd") + "'";
                case Connection_Type.MariaDB:
                    return "'" + value.ToString("yyyy-MM-dd") + "'";
                case Connection_Type.SQLServer:
                    return "'" + value.ToString("yyyyMMdd") + "'";
                case Connection_Type.Sqlite:
                    return "'" + value.ToString("yyyy-MM-dd") + "'";
                case Connection_Type.Fake:
                    break;
                default:
                    break;
            }
            return value.ToString();
        }
        /// <summary>
        /// Adds a row limit in each engine's syntax, only when the query starts with "SELECT " in
        /// any case and limit is above zero; otherwise the query is returned unchanged.
        /// </summary>
        public string SqlLimit(string query, int limit)
        {
            if (query.ToUpper().StartsWith("SELECT ") && limit > 0)
            {
                switch (ConnectionType)
                {
                    case Connection_Type.None:
                        break;
                    case Connection_Type.APIRest:
                        break;
                    case Connection_Type.FireBird:
                        // FireBird puts FIRST right after SELECT: "select a from t" with 10 gives
                        // "SELECT FIRST 10 a from t"; SQL Server uses TOP in the same place, and
                        // the others append " LIMIT 10".
                        query = $"SELECT FIRST {limit.ToString()} " + query.Substring("SELECT ".Length);
                        break;
                    case Connection_Type.MySQL:
                        query += $" LIMIT {limit}";
                        break;
                    case Connection_Type.MariaDB:
                        query += $" LIMIT {limit}";
                        break;
                    case Connection_Type.SQLServer:
                        query = $"SELECT TOP {limit.ToString()} " + query.Substring("SELECT ".Length);
                        break;
                    case Connection_Type.Sqlite:
                        query += $" LIMIT {limit}";
                        break;
                    case Connection_Type.Fake:
                        break;
                    default:
                        break;
                }
            }
            return query;
        }
    }

    /// <summary>
    /// Information about the current caller, carried by each ClientProvider but excluded from its
    /// JSON.
    /// </summary>
    public class ClientContext
    {
        public int? UserId { get; set; }
        public int? GroupId { get; set; }
        public string ClientIpAdress { get; set; }
        public string MachineName { get; set; }

    }

}
