using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using RallaLin.library;

namespace RallaLin.database
{
    public class Connexion
    {
        public DbConnection gynCnx = null;
        public string connectionString = null;
        public string DatabaseProvider = null;

        public DbProviderFactory Factory        //C'est comme New mais permet la généricité du code.
        {
            get
            {
                try
                {
                    switch (DatabaseProvider)
                    {
                        case firebird:  return FirebirdSql.Data.FirebirdClient.FirebirdClientFactory.Instance;
                        case mysql:     return Devart.Data.MySql.MySqlProviderFactory.Instance;
                        default: throw new Exception("Provider de données non géré");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }


        public const string firebird = "FirebirdSql.Data.FirebirdClient";
        public const string mysql = "Devart.Data.MySql";

        public string lastError = string.Empty;

        string _LastInsertIdCommand = "SELECT LAST_INSERT_ID()";
        string _InnoDBCommand = string.Empty;

        public Connexion()
        {
        }
        public string JokerMany
        {
            get
            {
                switch (DatabaseProvider)
                {
                    case firebird: return "%";
                    case mysql: return "%";
                    default: return "*";
                }
            }
        }

        public string JockerSingle
        {
            get
            {
                switch (DatabaseProvider)
                {
                    case firebird: return "_";
                    case mysql: return "_";
                    default: return "*";
                }
            }
        }

        public void SetLastInsertIdCommand(string unGynClientDatabaseType)
        {
            if (unGynClientDatabaseType.ToLower().leftChar(7) == "mysql 5")
                _LastInsertIdCommand = "SELECT CAST(LAST_INSERT_ID() AS SIGNED)";
        }

        public string LastInsertIdCommand
        {
            get
            {
                return _LastInsertIdCommand;
            }
        }
        
        public void SetInnoDBCommand(string unGynClientDatabaseType)
        {
            if (unGynClientDatabaseType.ToLower().leftChar(7) == "mysql 5")
                _InnoDBCommand = "ENGINE=InnoDB";
        }

        public string InnoDBCommand
        {
            get
            {
                return _InnoDBCommand;
            }
        }

        /// <summary>
        /// Met une simple ou double quote en fonction du type de serveur + mise au format des quotes dans la valeur
        /// </summary>
        /// <param name="value">valeur d'entrée</param>
        /// <returns>valeur de sortie</returns>
        public string SqlString(string value)
        {
            switch (DatabaseProvider)
            {
                case firebird:       return "'" + value.Replace("'", "''") + "'";
                case mysql: return "'" + value.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
				default:                    return value;
            }
        }

        /// <summary>
        /// Concaténe le nom du champ et la valeur recherchée en fonction du serveur concerné
        /// </summary>
        /// <param name="fieldName">Nom du champs SQL</param>
        /// <param name="value">valeur de recherche</param>
        /// <returns></returns>
        public string SqlLike(string fieldName, string value)
        {
            if (value == null) value = string.Empty;

            switch (DatabaseProvider)
            {
                case firebird: return string.Format(" UPPER({0} COLLATE FR_FR) like UPPER('{1}%' COLLATE FR_FR) ", fieldName, value.Replace("'", "''"));
                case mysql: return string.Format(" {0} like '{1}%' ", fieldName, value.Replace("\\", "\\\\").Replace("'", "''"));
                default: return value;
            }
        }
        /// <summary>
        /// Concaténe le nom du champ et la valeur EXACTE recherchée en fonction du serveur concerné+ le caractère '%'
        /// </summary>
        /// <param name="fieldName">Nom du champs SQL</param>
        /// <param name="value">valeur de recherche</param>
        /// <returns></returns>
        public string SqlLikeExact(string fieldName, string value)
        {
            switch (DatabaseProvider)
            {
                case firebird: return string.Format(" {0} like '{1}%' ", fieldName, value.Replace("'", "''"));
                case mysql: return string.Format(" {0} like '{1}%' ", fieldName, value.Replace("\\", "\\\\").Replace("'", "''"));
                default: return value;
            }
        }

        public string SqlLikeParameter(string fieldName, string value)
        {
            switch (DatabaseProvider)
            {
                case firebird: return string.Format(" UPPER({0} COLLATE FR_FR) like UPPER({1} COLLATE FR_FR) ", fieldName, value);
                case mysql: return string.Format(" {0} like {1}  ", fieldName, value);
                default: return value;
            }
        }


        /// <summary>
        /// Mise au format SQL pour un champ DateTime
        /// </summary>
        /// <param name="value">Valeur DateTime</param>
        /// <returns>Retourne la mise au format de la valeur pour le type de serveur</returns>
        public string SqlDateTime(DateTime value, bool withQuotes = true)
        {
            switch (DatabaseProvider)
            {
                case firebird: return (withQuotes ? "'" : "") + value.ToString("dd.MM.yyyy HH:mm:ss") + (withQuotes ? "'" : "");
                case mysql: return (withQuotes ? "'" : "") + value.ToString("yyyy-MM-dd HH:mm:ss") + (withQuotes ? "'" : "");
                default: return value.ToShortDateString();
            }
        }
        /// <summary>
        /// Mise au format SQL pour un champ Date
        /// </summary>
        /// <param name="value">Valeur Date</param>
        /// <returns>Retourne la mise au format de la valeur pour le type de serveur</returns>
        public string SqlDate(DateTime value)
        {
            switch (DatabaseProvider)
            {
                case firebird: return "'" + value.ToString("dd.MM.yyyy") + "'";
                case mysql: return "'" + value.ToString("yyyy-MM-dd") + "'";
                default: return value.ToShortDateString();
            }
        }
        /// <summary>
        /// Mise au format SQL pour un champ Date
        /// </summary>
        /// <param name="value">Valeur Date</param>
        /// <returns>Retourne la mise au format de la valeur pour le type de serveur</returns>
        public string SqlDateNoQuote(DateTime value)
        {
            switch (DatabaseProvider)
            {
                case firebird: return value.ToString("dd.MM.yyyy");
                case mysql: return value.ToString("yyyy-MM-dd");
                default: return value.ToShortDateString();
            }
        }
        /// <summary>
        /// Mise au format SQL pour un champ Time
        /// </summary>
        /// <param name="value">Valeur Date</param>
        /// <returns>Retourne la mise au format de la valeur pour le type de serveur</returns>
        public string SqlTime(DateTime value)
        {
            switch (DatabaseProvider)
            {
                case firebird: return "'" + value.ToString("HH:mm:ss") + "'";
                case mysql: return "'" + value.ToString("HH:mm:ss") + "'";
                default: return value.ToShortDateString();
            }
        }
        /// <summary>
        /// Concaténation de champs 
        /// </summary>
        /// <param name="val1">1er champ</param>
        /// <param name="val2">2eme champ</param>
        /// <param name="separator">séparateur</param>
        /// <returns>Retourne une chaine concaténée</returns>
        public string SqlConcat(string val1, string val2, string separator = " ")
        {
            switch (DatabaseProvider)
            {
                case firebird: return val1 + " || '" + separator + "' || " + val2;
                case mysql: return "CONCAT(" + val1 + ", '" + separator + "', " + val2 + ")";
                default: return val1 + val2;
            }
        }

        // Méthodes

        /// <summary>
        /// Ouverture d'une connection vers la Base de données
        /// </summary>
        /// <returns>Retourne True si succès</returns>
        public bool Open()
        {
            gynCnx = Factory.CreateConnection();
            gynCnx.ConnectionString = connectionString;
            try
            {
                gynCnx.Open();
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Close la connexion
        /// </summary>
        /// <returns>retourne true si succés</returns>
        public bool Close()
        {
            if(gynCnx != null) gynCnx.Close();
            return true;
            
        }

        /// <summary>
        /// Cette méthode renvoie un objet parameter
        /// </summary>
        /// <param name="fieldName">Nom du champ SQL</param>
        /// <param name="value">Valeur du champ</param>
        /// <returns>Objet DbParameter</returns>
        public DbParameter CreateParameter(string fieldName, object value)
        {
            DbParameter parameter = Factory.CreateParameter();
            parameter.ParameterName = "@" + fieldName;
            if (value.GetType() == typeof(int))
                parameter.DbType = DbType.Int32;
            else if( value.GetType().BaseType == typeof(Enum))
                parameter.DbType = DbType.Int32;
            else if (value.GetType() == typeof(string))
                parameter.DbType = DbType.String;
            else if (value.GetType() == typeof(decimal))
                parameter.DbType = DbType.Decimal;
            else if (value.GetType() == typeof(DateTime))
                parameter.DbType = DbType.DateTime;
            else if (value.GetType() == typeof(bool))
                parameter.DbType = DbType.Boolean;
            parameter.Value = value;
            return parameter;
        }

        /// <summary>
        /// Cette méthode renvoie un objet parameter
        /// </summary>
        /// <param name="fieldName">Nom du champ SQL</param>
        /// <param name="value">Valeur du champ</param>
        /// <param name="fieldType">Type du champ</param>
        /// <returns>Objet DbParameter</returns>
        public DbParameter CreateParameter(string fieldName, object value, DbType fieldType)
        {
            DbParameter parameter = Factory.CreateParameter();
            parameter.ParameterName = "@" + fieldName;
            parameter.DbType = fieldType;
            parameter.Value = value;
            return parameter;
        }

        /// <summary>
        /// Création d'une transaction sécurisée (on reconnecte si besoin)
        /// </summary>
        /// <returns>Retourne la transaction en question</returns>
        public DbTransaction BeginTransaction()
        {
            try
            {
                if (gynCnx.State != ConnectionState.Open) Open();
                return gynCnx.BeginTransaction(IsolationLevel.ReadUncommitted);
            }
            catch (Exception)
            {
                throw ;
            }
        }

        /// <summary>
        /// Création d'une transaction sécurisée (on reconnecte si besoin) avec niveau d'isolation spécifique
        /// </summary>
        /// <returns>Retourne la transaction en question</returns>
        public DbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            try
            {
                if (gynCnx.State != ConnectionState.Open) Open();
                return gynCnx.BeginTransaction(isolationLevel);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Ouverture d'un recordset sur dataset fourni avec un DataAdapter. Version transactionnelle
        /// </summary>
        /// <param name="dataset">Dataset qui reçoit le recordset</param>
        /// <param name="transac">transaction qui éventuellement gère les sécurités si des update sont faits par ce recordser</param>
        /// <param name="tableName">nom de la table au moment du DataAdapter.Fill</param>
        /// <param name="query">requete source de données</param>
        /// <param name="dbAdapter">permettra un manipulation de l'ouverture et des enregistrements sur le dbAdapter</param>
        /// <param name="readOnly">True = pas d'update ensuite / False : le dbAdapter pourra reconnecter les updates (cad propositon d'enregistrement).</param>
        /// <returns>True si l'ouverture a pu se réaliser (even if EOF retourne True quand même)</returns>
        public bool OpenRecordSet(DataSet dataset, DbTransaction transac, string tableName, string query, out DbDataAdapter dbAdapter, bool readOnly = false)
        {
            int tryCount = 0;
            while (true)
            {
                if (gynCnx.State != System.Data.ConnectionState.Open) Open();

                dbAdapter = Factory.CreateDataAdapter();
                dbAdapter.SelectCommand = Factory.CreateCommand();
                dbAdapter.SelectCommand.CommandText = query;
                dbAdapter.SelectCommand.Connection = gynCnx;
                dbAdapter.SelectCommand.Transaction = transac;

                try
                {
                    dbAdapter.Fill(dataset, tableName);
                }
                catch (Exception ex)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != System.Data.ConnectionState.Open) continue;
                    lastError = ex.Message;
                    return false;
                }

                break;
            }

            if (!readOnly) // si on doit éditer nos datatable on positionne les commandes insert, delete et update sur le dataAdapter
            {
                DbCommandBuilder cb = Factory.CreateCommandBuilder();
                cb.SetAllValues = true;
                cb.ConflictOption = ConflictOption.OverwriteChanges;
                cb.QuotePrefix = "";
                cb.QuoteSuffix = "";
                cb.DataAdapter = dbAdapter;
                cb.RefreshSchema();
                try
                {
                    dbAdapter.UpdateCommand = cb.GetUpdateCommand();
                    dbAdapter.UpdateCommand.Transaction = transac;
                    dbAdapter.InsertCommand = cb.GetInsertCommand();
                    dbAdapter.InsertCommand.Transaction = transac;
                    dbAdapter.DeleteCommand = cb.GetDeleteCommand();
                    dbAdapter.DeleteCommand.Transaction = transac;
                }
                catch (Exception ex)
                {
                    lastError = ex.Message;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Ouverture d'un recordset sur datatable fournie avec un DataAdapter. Version NON transactionelle potentiellement.
        /// </summary>
        /// <param name="dataTable">Datatable qui recevra le recordset</param>
        /// <param name="query">requete source de donné</param>
        /// <param name="dbAdapter">permettra un manipulation de l'ouverture et des enregistrements sur le dbAdapter</param>
        /// <param name="readOnly">True = pas d'update ensuite / False : le dbAdapter pourra reconnecter les updates (cad propositon d'enregistrement).</param>
        /// <param name="transac">Transaction</param>
        /// <returns>True si l'ouverture a pu se réaliser (even if EOF retourne True quand même)</returns>
        public bool OpenRecordSet(DataTable dataTable, string query, out DbDataAdapter dbAdapter, bool readOnly = false, DbTransaction transac = null)
        {
            int tryCount = 0;
            while (true)
            {
                if (gynCnx.State != System.Data.ConnectionState.Open) gynCnx.Open();

                dbAdapter = Factory.CreateDataAdapter();
                dbAdapter.SelectCommand = Factory.CreateCommand();
                dbAdapter.SelectCommand.Transaction = transac;
                dbAdapter.SelectCommand.CommandText = query;
                dbAdapter.SelectCommand.Connection = gynCnx;

                try
                {
                    dbAdapter.Fill(dataTable);
                }
                catch (Exception ex)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != System.Data.ConnectionState.Open) continue;
                    lastError = ex.Message;
                    return false;
                }

                break;
            }

            if (!readOnly) // si on doit éditer notre datatable on positionne les commandes insert, delete et update sur le dataAdapter
            {
                DbCommandBuilder dataCommandBuilder = Factory.CreateCommandBuilder();
                dataCommandBuilder.QuotePrefix = "";
                dataCommandBuilder.QuoteSuffix = "";
                dataCommandBuilder.DataAdapter = dbAdapter;
                dataCommandBuilder.RefreshSchema();
                dataCommandBuilder.SetAllValues = true;
                dataCommandBuilder.ConflictOption = ConflictOption.OverwriteChanges;
                try
                {
                    dbAdapter.UpdateCommand = dataCommandBuilder.GetUpdateCommand();
                    dbAdapter.InsertCommand = dataCommandBuilder.GetInsertCommand();
                    dbAdapter.DeleteCommand = dataCommandBuilder.GetDeleteCommand();
                }
                catch (Exception ex)
                {
                    lastError = ex.Message;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Open a <see cref="DbDataReader"/> for the reading of data form DataBase
        /// </summary>
        /// <param name="query">SQL string with data request</param>
        /// <param name="dbReader">Out parameter which is a <see cref="DbDataReader"/> who can read the data</param>
        /// <param name="transac">Transaction</param>
        /// <returns>False if failure</returns>
        public bool OpenDataReader(string query, out DbDataReader dbReader, DbTransaction transac = null)
        {
            int tryCount = 0;
            while (true)
            {
                if (gynCnx.State != ConnectionState.Open) gynCnx.Open();
                var linkCommand = Factory.CreateCommand();
                linkCommand.Connection = gynCnx;
                linkCommand.CommandText = query;
                if (transac != null)
                    linkCommand.Transaction = transac;

                try
                {
                    dbReader = linkCommand.ExecuteReader();
                }
                catch (Exception ex)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != ConnectionState.Open) continue;
                    lastError = ex.Message;
                    dbReader = null;
                    return false;
                }
                break;
            }
            return true;
        }

        /// <summary>
        /// Cette fonction est l'équivalent de OpenRecordSet à la difference qu'elle ne réalise pas le remplissage du dataset.
        /// elle permet juste la préparation du dataset pour pouvoir ensuite faire du DataAdapter.Update sur ce dataset en appellant au préalable Fill.
        /// La commande Update remplit les champs automatiques comme les ID identity sur le dataset est renvoi directement la bonne valeur.
        /// </summary>
        /// <param name="dataset">DataSet dans lequel on va faire les ajouts ou modif + update( très propre )</param>
        /// <param name="transac">Transaction globale de sécurité sinon null</param>
        /// <param name="tableName">Nom de la table interne au dataset</param>
        /// <param name="query">Requete SQL de base sur laquelle se reconnecter pour le update</param>
        /// <param name="dbAdapter">Sortie : DbAdapter qui va servir notamment pour la commande update</param>
        /// <param name="readOnly">False si on veut faire des update via le DbAdapter</param>
        /// <returns>False si failure</returns>
        public bool PrepareRecordSet(DataSet dataset, DbTransaction transac, string tableName, string query, out DbDataAdapter dbAdapter, bool readOnly = false)
        {
            if (gynCnx.State != ConnectionState.Open) Open();

            dbAdapter = Factory.CreateDataAdapter();
            dbAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            dbAdapter.SelectCommand = Factory.CreateCommand();
            dbAdapter.SelectCommand.CommandText = query;
            dbAdapter.SelectCommand.Transaction = transac;
            dbAdapter.SelectCommand.Connection = gynCnx;            

            if (!readOnly) // si on doit éditer nos datatable on positionne les commandes insert, delete et update sur le dataAdapter
            {
                DbCommandBuilder cb = Factory.CreateCommandBuilder();
                cb.QuotePrefix = "";
                cb.QuoteSuffix = "";
                cb.DataAdapter = dbAdapter;
                cb.RefreshSchema();
                try
                {
                    dbAdapter.UpdateCommand = cb.GetUpdateCommand();
                    dbAdapter.UpdateCommand.Transaction = transac;
                    dbAdapter.InsertCommand = cb.GetInsertCommand();
                    dbAdapter.InsertCommand.Transaction = transac;
                    dbAdapter.DeleteCommand = cb.GetDeleteCommand();
                    dbAdapter.DeleteCommand.Transaction = transac;
                }
                catch (Exception ex)
                {
                    lastError = ex.Message;
                }
            }
            return true;
        }

        /// <summary>
        /// Retourne la liste des valeurs entières lues par la requête construite (liste vide en cas d'erreur)
        /// </summary>
        /// <param name="transac"></param>
        /// <param name="psSelect"></param>
        /// <param name="psFrom"></param>
        /// <param name="psWhere"></param>
        public List<int> LookUpIntValues(DbTransaction transac, string psSelect, string psFrom, string psWhere)
        {
            List<int> retour = new List<int>();
            
            try
            {
                using (DbCommand linkCommand = Factory.CreateCommand())
                {
                    linkCommand.Connection = gynCnx;
                    linkCommand.CommandText = "SELECT " + psSelect + " as id FROM " + psFrom + " WHERE " + psWhere;
                    linkCommand.Transaction = transac;
                    using (DbDataReader lrLookup = linkCommand.ExecuteReader())
                    {
                        while (lrLookup.Read())
                            retour.Add(lrLookup.GetInt32(0));
                        lrLookup.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
            return retour;
        }

        public int LookUpNumeric(string psSelect, string psFrom, string psWhere, DbTransaction pTransaction)
        {
            DbDataAdapter DBAAdapteur = Factory.CreateDataAdapter();
            DBAAdapteur.SelectCommand = Factory.CreateCommand();
            DBAAdapteur.SelectCommand.Connection = gynCnx;
            DBAAdapteur.SelectCommand.Transaction = pTransaction;
            DBAAdapteur.SelectCommand.CommandText = "SELECT " + psSelect + " as id FROM " + psFrom + " WHERE " + psWhere;
            DataSet lTable = new DataSet();
            var tmpDataTable = lTable.Tables.Add(psFrom);
            tmpDataTable.Columns.Add("id", typeof(int));
            try
            {
                DBAAdapteur.Fill(lTable, psFrom);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }
            if (lTable.Tables[psFrom].Rows.Count == 0)
                return 0;
            if (lTable.Tables[psFrom].Rows[0].ItemArray[0].ToString() == "")
                return 0;
            return int.Parse(lTable.Tables[psFrom].Rows[0].ItemArray[0].ToString());
        }

        public int LookUpNumeric(DbTransaction transac, string sql)
        {
            int tryCount = 0;
            int retour = 0;
            while (true)
            {
                if (gynCnx.State != System.Data.ConnectionState.Open) Open();

                DbDataReader linkReader;
                DbCommand linkCommand = Factory.CreateCommand();
                linkCommand.CommandText = sql;
                linkCommand.Transaction = transac;
                linkCommand.Connection = gynCnx;
                try
                {
                    linkReader = linkCommand.ExecuteReader();
                    if (linkReader.Read())
                        int.TryParse(linkReader.GetValue(0).ToString(), out retour);
                    linkReader.Close();
                }
                catch (Exception)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != System.Data.ConnectionState.Open) continue;
                    return 0;
                }

                break;
            }

            return retour;
        }

        /// <summary>
        /// Renvoi une commande
        /// </summary>
        /// <returns>Retourne la commande nouvellement créée</returns>
        public DbCommand CreateCommand()
        {
            return Factory.CreateCommand();
        }
        /// <summary>
        /// Renvoi une commande
        /// </summary>
        /// <param name="SqlQuery">Requete qui va s'exécuter plus tard avec cette commande</param>
        /// <returns>Retourne la commande nouvellement créée</returns>
        public DbCommand CreateCommand(string SqlQuery)
        {
            DbCommand cmd = Factory.CreateCommand();
            cmd.Connection = gynCnx;
            cmd.CommandText = SqlQuery;
            return cmd;
        }

        public DbDataReader ExecuteQuery(string sql, DbTransaction transac)
        {
            int tryCount = 0;
            DbDataReader retour;

            while (true)
            {
                if (gynCnx.State != System.Data.ConnectionState.Open) Open();

                DbCommand linkCommand = Factory.CreateCommand();
                linkCommand.CommandText = sql;
                linkCommand.Transaction = transac;
                linkCommand.Connection = gynCnx;

                try
                {
                    retour = linkCommand.ExecuteReader();
                }
                catch (Exception f)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != System.Data.ConnectionState.Open) continue;
                    lastError = f.Message;
                    return null;
                }

                break;
            }

            return retour;
        }

        public DbDataReader ExecuteQuery(DbCommand cmd, DbTransaction transac)
        {
            int tryCount = 0;
            DbDataReader retour;

            while (true)
            {
                if (gynCnx.State != System.Data.ConnectionState.Open) Open();

                cmd.Transaction = transac;
                cmd.Connection = gynCnx;
                try
                {
                    retour = cmd.ExecuteReader();
                }
                catch (Exception f)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != System.Data.ConnectionState.Open) continue;
                    lastError = f.Message;
                    return null;
                }

                break;
            }

            return retour;
        }

        public DbDataReader ExecuteQuery(DbCommand cmd)
        {          
            int tryCount = 0;
            DbDataReader retour;

            while (true)
            {
                if (gynCnx.State != System.Data.ConnectionState.Open) Open();

                cmd.Connection = gynCnx;
                try
                {
                    retour = cmd.ExecuteReader();
                }
                catch (Exception f)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != System.Data.ConnectionState.Open) continue;
                    lastError = f.Message;
                    return null;
                }

                break;
            }

            return retour;
        }

        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, -1, null);
        }

        public int ExecuteNonQuery(string sql, DbTransaction transac)
        {
            return ExecuteNonQuery(sql, -1, transac);
        }

        public int ExecuteNonQuery(string sql, int timeOut, DbTransaction transac)
        {
            int tryCount = 0;
            int retour;

            while (true)
            {
                if (gynCnx.State != System.Data.ConnectionState.Open) Open();

                DbCommand requete = Factory.CreateCommand();
                // timeout CommandTimeOut == 0 => pas de timeout sinon time en secondes
                if (timeOut >=0) requete.CommandTimeout = timeOut; //marche pa avec les firebird 1.5 (a voir avec les versions plus anciennes)
                requete.CommandText = sql;
                requete.Transaction = transac;
                requete.Connection = gynCnx;
                requete.Transaction = transac;
                try
                {
                    retour = requete.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != System.Data.ConnectionState.Open) continue;
                    throw;
                }

                break;
            }

            return retour;
        }

        public object ExecuteScalar(DbCommand cmd)
        {
            int tryCount = 0;
            object retour;

            while (true)
            {
                if (gynCnx.State != System.Data.ConnectionState.Open) Open();

                cmd.Connection = gynCnx;
                try
                {
                    retour = cmd.ExecuteScalar();
                }
                catch (Exception f)
                {
                    tryCount++;
                    if ((tryCount < 5) && gynCnx.State != System.Data.ConnectionState.Open) continue;
                    lastError = f.Message;
                    return 0;
                }

                break;
            }

            return retour;
        }

        /// <summary>
        /// Recherche et retourne une liste générique d'objets TEntity
        /// </summary>
        /// <typeparam name="TEntity">Type générique de l'objet retourné par la liste</typeparam>
        /// <param name="cmd">Commande quinous permet de rechercher nos objets TEntity</param>
        /// <param name="ParseObject">fonction qui permet de créer un objet TEntity avec le datareader courant</param>
        /// <returns>Liste générique de TEntity d'objeys métiers initialisés</returns>
        public List<TEntity> Find<TEntity>(DbCommand cmd, Func<DbDataReader, TEntity> ParseObject)
        {
             using (DbDataReader reader = this.ExecuteQuery(cmd))
             {
                 var Recherche = new List<TEntity>();
                 while (reader.Read())
                 {
                     TEntity objet = ParseObject(reader); // on parse l'objet courant
                     Recherche.Add(objet);
                 }
                 return Recherche;
             }
         }
        
        /// <summary>
        /// méthode pour récupérer le nouvel identifiant généré automatiquement pour un nouvel enregistreemtn
        /// </summary>
        /// <param name="dataAdapter"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public int AddNew(DbDataAdapter dataAdapter, string tableName, DbTransaction transac = null)
        {
            return AddNew(dataAdapter, tableName, transac, 0);
        }

        public int AddNew(DbDataAdapter dataAdapter, string tableName, DbTransaction transac = null, int forcedId = 0)
        {
            int identity = 0;
            switch (DatabaseProvider)
            {
                case firebird:
                    DbCommand cmd = Factory.CreateCommand();
                    cmd.Connection = gynCnx;
                    cmd.Transaction = transac;
                    cmd.CommandText = "SELECT GEN_ID(G" + tableName.ToUpper() + ",1) FROM RDB$DATABASE";
                    identity = (int)(long)cmd.ExecuteScalar();
                    cmd.Dispose();
                    break;
                case mysql:
                    identity = forcedId;
                    break;                
            }
            return identity;
        }

        public void SetIdentityInsert(string tableName, bool enable)
        {
                // Firebird and MySQL write a key given in an insert as it is; "set IDENTITY_INSERT"
                // is SQL Server's, and neither knows it.
                if (DatabaseProvider == firebird || DatabaseProvider == mysql) return;
                DbCommand cmd = Factory.CreateCommand();
                cmd.Connection = this.gynCnx;
                cmd.CommandText = string.Format("set IDENTITY_INSERT {0} {1}", tableName, (enable ? "on" : "off"));
                cmd.ExecuteNonQuery();
        }

        public string LookUpString(string sql, DbTransaction transac, int fieldIndex = 0)
        {
            string Retour = string.Empty;
            try
            {
                using (DbCommand guLinkCommand = Factory.CreateCommand())
                {
                    guLinkCommand.CommandText = sql;
                    guLinkCommand.Connection = gynCnx;
                    guLinkCommand.Transaction = transac;
                    using (DbDataReader guLookup = guLinkCommand.ExecuteReader())
                    {
                        if (guLookup.Read())
                            Retour = guLookup.GetString(fieldIndex).Trim();

                        guLookup.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
            return Retour;
        }

        public DateTime LookUpDate(string sql, DbTransaction transac, int fieldIndex = 0)
        {
            DateTime Retour = DateTime.MinValue;
            try
            {
                using (DbCommand guLinkCommand = Factory.CreateCommand())
                {
                    guLinkCommand.CommandText = sql;
                    guLinkCommand.Connection = gynCnx;
                    guLinkCommand.Transaction = transac;
                    using (DbDataReader guLookup = guLinkCommand.ExecuteReader())
                    {
                        if (guLookup.Read())
                        {
                            Retour = guLookup.GetDateTime(fieldIndex);
                        }
                        guLookup.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
            return Retour;
        }

        public bool fieldExists(string tableName, string fieldName, DbTransaction pTransaction)
        {
            string sqlCommand = string.Empty;
            switch (DatabaseProvider)
            {
                case firebird: sqlCommand = string.Format("SELECT RDB$FIELD_NAME AS {1} FROM RDB$RELATION_FIELDS AS {0} WHERE RDB$RELATION_NAME = '{0}' and RDB$FIELD_NAME = '{1}'", tableName, fieldName.ToUpper());
                    break;
                case mysql: sqlCommand = string.Format("SHOW COLUMNS FROM {0} like '{1}'", tableName.ToLower(), fieldName.ToLower());
                    break;
            }
            return LookUpString(sqlCommand, pTransaction).ToLower() == fieldName.ToLower();
        }

        public string fieldType(string tableName, string fieldName, DbTransaction pTransaction)
        {
            string sqlCommand = string.Empty;
            switch (DatabaseProvider)
            {
                case firebird: sqlCommand = string.Format("SELECT RDB$FIELD_NAME AS {1} FROM RDB$RELATION_FIELDS AS {0} WHERE RDB$RELATION_NAME = '{0}' and RDB$FIELD_NAME = '{1}'", tableName, fieldName);
                    break;
                case mysql: sqlCommand = string.Format("SHOW COLUMNS FROM {0} like '{1}'", tableName.ToLower(), fieldName.ToLower());
                    break;
            }
            return LookUpString(sqlCommand, pTransaction, 1).ToLower();
        }

        public bool indexExists(string tableName, string indexName, DbTransaction pTransaction)
        {
            string guSql;
            switch (DatabaseProvider)
            {
                case firebird: guSql = string.Format("SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE UPPER(RDB$RELATION_NAME)='{0}' AND UPPER(RDB$INDEX_NAME)='{1}';", tableName.ToUpper(), indexName.ToUpper());
                    return LookUpString(guSql, pTransaction).ToLower() == indexName.ToLower();
                case mysql: guSql = string.Format("SHOW CREATE TABLE {0};", tableName.ToLower());
                    return LookUpString(guSql, pTransaction,1).ToLower().Contains(indexName.ToLower());
                default: return false;
            }            
        }

        public bool tableExists(string tableName, DbTransaction pTransaction)
        {
            string guSql = string.Empty;
            switch (DatabaseProvider)
            {
                case firebird: guSql = string.Format("SELECT RDB$RELATION_NAME AS {0} FROM RDB$RELATION_FIELDS AS {0} WHERE RDB$RELATION_NAME = '{0}' GROUP BY RDB$RELATION_NAME ", tableName);
                    break;
                case mysql: guSql = string.Format("SHOW TABLES LIKE '{0}' ", tableName.ToLower());
                    break;
            }
            return LookUpString(guSql, pTransaction).ToLower() == tableName.ToLower();
        }

        public void changeBLOBSubTypeToText(string tableName, string fieldName)
        {
            switch (DatabaseProvider)
            {
                case firebird:
                    ExecuteNonQuery((string.Format("ALTER TABLE {0} ADD {1}text BLOB SUB_TYPE TEXT", tableName, fieldName)), null);
                    ExecuteNonQuery((string.Format("UPDATE {0} SET {1}text = {1}", tableName, fieldName)), null);
                    ExecuteNonQuery((string.Format("ALTER TABLE {0} DROP {1}", tableName, fieldName)), null);
                    ExecuteNonQuery((string.Format("ALTER TABLE {0} ALTER COLUMN {1}text TO {1}", tableName, fieldName)), null);
                    break;
                case mysql:
                    break;
            }
        }

        /// <summary>
        /// Cette fonction retourne une collection de nomsde tables trouvées dans la base courante connectée
        /// </summary>
        /// <returns></returns>
        public List<string> tables()
        {
            List<string> retour = new List<string>();
            string sqlCommand = string.Empty;
            switch (DatabaseProvider)
            {
                case firebird: sqlCommand = "SELECT DISTINCT RDB$RELATION_NAME FROM RDB$RELATION_FIELDS where RDB$RELATION_NAME like '%_%' and not RDB$RELATION_NAME like '%$%'";
                    break;
                case mysql: sqlCommand = "SHOW TABLES LIKE '%_%' ";
                    break;
            }

            using (var linkCommand = Factory.CreateCommand())
            {
                linkCommand.Connection = gynCnx;
                linkCommand.CommandText = sqlCommand;
                using (var linkReader = linkCommand.ExecuteReader())
                {
                    while (linkReader.Read())
                    {
                        retour.Add(linkReader[0].ToString().Trim().ToUpper());
                    }
                    linkReader.Close();
                }
            }
            return retour;
        }
    }
}
