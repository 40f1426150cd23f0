// Stand-in for Devart.Data.MySql (commercial ADO.NET provider, not served): the provider factory
// that RallaLin's Connexion asks for, handing every object on to the served MySqlConnector.
using System.Data.Common;
using MySqlConnector;

namespace Devart.Data.MySql
{
    public sealed class MySqlProviderFactory : DbProviderFactory
    {
        public static readonly MySqlProviderFactory Instance = new MySqlProviderFactory();

        private MySqlProviderFactory() { }

        public override DbConnection CreateConnection() => MySqlConnectorFactory.Instance.CreateConnection();
        public override DbCommand CreateCommand() => MySqlConnectorFactory.Instance.CreateCommand();
        public override DbParameter CreateParameter() => MySqlConnectorFactory.Instance.CreateParameter();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => MySqlConnectorFactory.Instance.CreateConnectionStringBuilder();
        public override DbDataAdapter CreateDataAdapter() => MySqlConnectorFactory.Instance.CreateDataAdapter();
        public override DbCommandBuilder CreateCommandBuilder() => MySqlConnectorFactory.Instance.CreateCommandBuilder();
    }
}
