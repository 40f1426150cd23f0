// Stand-in for Devart.Data.MySql (commercial ADO.NET provider, not served): the provider factory
// that RallaLin's Connexion asks for, handing every object on to the served MySqlConnector (the
// connection and command through the wrappers of MySqlConnection.cs).
using System.Data.Common;
using MySqlConnector;

namespace Devart.Data.MySql
{
    public sealed class MySqlProviderFactory : DbProviderFactory
    {
        public static readonly MySqlProviderFactory Instance = new MySqlProviderFactory();

        private MySqlProviderFactory() { }

        public override DbConnection CreateConnection() => new MySqlConnection();
        public override DbCommand CreateCommand() => new MySqlCommand();
        public override DbParameter CreateParameter() => MySqlConnectorFactory.Instance.CreateParameter();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => MySqlConnectorFactory.Instance.CreateConnectionStringBuilder();
        public override DbDataAdapter CreateDataAdapter() => new MySqlDataAdapter();
        public override DbCommandBuilder CreateCommandBuilder() => new MySqlCommandBuilder();
    }
}
