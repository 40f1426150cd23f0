/*
 * Maps entity objects to database rows by reflection. The insert path reads the table name from a
 * Table attribute on the type or its direct base type. It finds the key property marked Key, or
 * else OldKey, and builds a parameterized INSERT from the public properties that are neither
 * NotMapped nor read-only. It then writes the key value back onto the entity, either drawn from a
 * Firebird generator before the insert or read back from the database after it. Load overloads
 * build a SELECT by key or by criteria, or take a ready command, and the first row read is handed
 * to the reader-based LoadRecord that fills an instance. Insert commands are kept in the shared
 * cacheCommand dictionary while CacheEnable is set, and are rebound to the current connection and
 * transaction on each reuse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace Bravizo.Kernel
{
    /// <summary>
    /// Utilitaires génériques pour les classes implementant IDataEntity
    /// </summary>
    public static partial class DataEntityUtils
    {
        /// <summary>
        /// Insertion d'une entrée via les attributs de l'objet
        /// </summary>
        /// <param name="forceId">Forcer l'emploi de l'id de l'objet</param>
        public static async Task<bool> InsertRecordAsync<T>(this T item, ClientProvider cnx = null, bool forceId = false) where T: IDataEntity
        {
            // A missing connection falls back to the application's main connection; every method
            // here follows the same rule.
            if (cnx == null) cnx = AppClient.MainCnx;
            //Retourner le nom de la table
            var att1 = item.GetType().GetCustomAttributes(false).
                                FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;
            // Only the immediate base type is searched, so a Table attribute two levels up is not
            // found.
            if (att1 == null)
                att1 = item.GetType().BaseType.GetCustomAttributes(false).FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;

            // Without a table name nothing is executed and the caller gets false rather than an
            // exception.
            if (att1 == null)
                return false;

            //Retourner le champs Key
            bool oldKey = false;
            var fieldKey = item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if(fieldKey == null)
            {
                // oldKey becomes true whenever no Key property exists, even if no OldKey property
                // is found either, and it later suppresses the id read-back.
                fieldKey = item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
                oldKey = true;
            }
            var IDataItem = (IDataEntity)item;

            // For a new item (Id 0 or state Added) on Firebird, the id is drawn from a generator
            // before the insert, so the key column is written with that value. For example, table
            // "client" uses generator "GCLIENT".
            if(!forceId)
                if (IDataItem.Id == 0 || IDataItem.RecordState == DataRowState.Added)
                {
                    if (cnx.DBProvider == ClientProvider.ProviderFirebird)
                    {
                        //Get the next key
                        DbCommand cmd = cnx.DBFactory.CreateCommand();
                        cmd.Connection = cnx.DBClient;
                        cmd.Transaction = cnx.DBTransac;
                        cmd.CommandText = "SELECT GEN_ID(G" + att1.Name.ToUpper() + ",1) FROM RDB$DATABASE";
                        // GEN_ID comes back boxed as a 64-bit integer, so it must be unboxed as
                        // Int64 before narrowing; unboxing straight to int would throw
                        // InvalidCastException.
                        IDataItem.Id = (int)(Int64)cmd.ExecuteScalar();

                        cmd.Dispose();
                    }
                }

            DbCommand command;
            // The cache key depends only on the runtime type name, so two classes with the same
            // short name in different namespaces would share one cached command. A suffix keeps
            // apart the command whose key column is left out for the database to generate.
            bool newKey = !forceId && !oldKey && (IDataItem.Id == 0 || IDataItem.RecordState == DataRowState.Added);
            // Example: a new Customer without forceId or OldKey uses key
            // "Customer_InsertRecord_NewKey", while an existing one uses "Customer_InsertRecord".
            string cmdKey = item.GetType().Name + "_InsertRecord" + (newKey ? "_NewKey" : "");

            // forceId bypasses the cache both for lookup and for storage, because its SQL Server
            // text carries IDENTITY_INSERT and includes the key column.
            if (!forceId && CacheEnable && cacheCommand.ContainsKey(cmdKey))
            {
                command = cacheCommand[cmdKey];
                // A cached command may have been built on an earlier connection or transaction, so
                // it is rebound here before its parameter values are replaced.
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                // The same NotMapped and read-only filters as in the build path are applied, and
                // the Contains check skips the key column that a NewKey command left out.
                foreach (var fieldInfo in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (fieldInfo.GetCustomAttributes(false).Any(a => a is NotMappedAttribute))
                        continue;
                    if (fieldInfo.GetCustomAttributes(false).Any(a => a is ReadOnlyAttribute && (a as ReadOnlyAttribute).IsReadOnly))
                        continue;

                    if (command.Parameters.Contains("@" + fieldInfo.Name))
                    {
                        if (fieldInfo.PropertyType == typeof(DateTime) || fieldInfo.PropertyType == typeof(DateTime?))
                        {
                            // In this cached path, a null date or DateTime.MinValue is sent as SQL
                            // NULL, so an unset date is not written as the minimum date.
                            if (fieldInfo.GetValue(item, null) == null || (DateTime)fieldInfo.GetValue(item, null) == DateTime.MinValue)
                            {
                                command.Parameters["@" + fieldInfo.Name].Value = DBNull.Value;
                            }
                            else
                            {
                                command.Parameters["@" + fieldInfo.Name].Value = (DateTime)fieldInfo.GetValue(item, null);
                            }
                        }
                        else
                        {
                            command.Parameters["@" + fieldInfo.Name].Value = fieldInfo.GetValue(item, null);
                            // ADO.NET providers need DBNull.Value rather than null to send SQL
                            // NULL, so null property values are converted.
                            if (command.Parameters["@" + fieldInfo.Name].Value == null) command.Parameters["@" + fieldInfo.Name].Value = DBNull.Value;
                        }

                    }
                }
            }
            else
            {
                // Build path: the column list and the values list are grown side by side, one
                // entry per mapped property, each with a matching parameter.
                command = cnx.DBCreateCommand();
                //generate command to insert record
                string sql = string.Empty;
                // SQL Server refuses explicit values in an identity column unless IDENTITY_INSERT
                // is on for that table; {0} is filled with the table name when the text is
                // formatted.
                if (forceId && cnx.DBProvider == ClientProvider.ProviderSQLServer) sql = "SET IDENTITY_INSERT {0} ON; insert into {0} (";
                else sql = "insert into {0} (";
                string sqlValue = ") VALUES ( ";
                foreach (var fieldInfo in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (fieldInfo.GetCustomAttributes(false).Any(a => a is NotMappedAttribute))
                        continue;
                    if (fieldInfo.GetCustomAttributes(false).Any(a => a is ReadOnlyAttribute && (a as ReadOnlyAttribute).IsReadOnly))
                        continue;
                    // For a new row on MySQL, SQL Server or SQLite, the key column is left out so
                    // the database generates it. Firebird keeps the column because its id was
                    // already drawn from the generator.
                    if (newKey && fieldInfo.Name == fieldKey.Name)
                        if (cnx.DBProvider == ClientProvider.ProviderMysql || cnx.DBProvider == ClientProvider.ProviderSQLServer || cnx.DBProvider == ClientProvider.ProviderSqlite)
                            continue;

                    // Example: properties Id and Name with key Id, inserting a new row on MySQL,
                    // give "insert into {0} (Name, " and ") VALUES ( @Name, ".
                    sql += string.Format("{0}, ", fieldInfo.Name);
                    sqlValue += string.Format("@{0}, ", fieldInfo.Name);
                    command.Parameters.Add(cnx.DBCreateParameter(fieldInfo.Name, fieldInfo.GetValue(item, null), fieldInfo.PropertyType));
                    if (command.Parameters["@" + fieldInfo.Name].Value == null) command.Parameters["@" + fieldInfo.Name].Value = DBNull.Value;
                }

                // Both strings end in ", ", which is cut off. The example becomes "insert into {0}
                // (Name" + ") VALUES ( @Name" + ");".
                if (sql.Length > 0) sql = sql.Remove(sql.Length - 2, 2);
                if (sqlValue.Length > 0) sqlValue = sqlValue.Remove(sqlValue.Length - 2, 2);
                sql = sql + sqlValue + ");";
                if (forceId && cnx.DBProvider == ClientProvider.ProviderSQLServer) sql = sql + " SET IDENTITY_INSERT {0} OFF;";
                // Formatting replaces every {0}, including those in the IDENTITY_INSERT clauses,
                // with the table name.
                command.CommandText = string.Format(sql, att1.Name, fieldKey != null ? fieldKey.Name : null);
                command.Prepare();
                // The command is cached only after Prepare, and only when no entry for cmdKey
                // exists; Dictionary.Add would throw on a duplicate key.
                if (!forceId && CacheEnable) cacheCommand.Add(cmdKey, command);
            }

            await command.ExecuteNonQueryAsync();
            // The read-back relies on RecordState still being Added, so it must run before the
            // state is reset below. Forced ids and entities without a Key attribute skip it.
            if (!forceId && !oldKey)
                if (IDataItem.Id == 0 || IDataItem.RecordState == DataRowState.Added)
                {
                    // MySQL and SQLite use the connection's own last-insert-id query text, whose
                    // result is boxed as Int64 and narrowed to int.
                    if (cnx.DBProvider == ClientProvider.ProviderMysql)
                    {
                        using (var commandId = cnx.DBCreateCommand())
                        {
                            commandId.CommandText = cnx.DBLastInsertIdCommand;
                            IDataItem.Id = (int)(Int64)await commandId.ExecuteScalarAsync();
                        }
                    }
                    else if (cnx.DBProvider == ClientProvider.ProviderSqlite)
                    {
                        using (var commandId = cnx.DBCreateCommand())
                        {
                            commandId.CommandText = cnx.DBLastInsertIdCommand;
                            IDataItem.Id = (int)(Int64)await commandId.ExecuteScalarAsync();
                        }
                    }
                    else if (cnx.DBProvider == ClientProvider.ProviderSQLServer)
                    {
                        using (var commandId = cnx.DBCreateCommand())
                        {
                            // @@IDENTITY returns the last identity generated in this session, and
                            // SQL Server returns it as decimal, so it is unboxed as decimal before
                            // narrowing to int.
                            commandId.CommandText = "SELECT @@IDENTITY";
                            IDataItem.Id = (int)((decimal)await commandId.ExecuteScalarAsync());
                        }
                    }
                    else if (cnx.DBProvider == ClientProvider.ProviderFirebird)
                    {
                        //Nothing to do
                    }
                }

            // Marking the entity Unchanged means that a later insert of the same object no longer
            // counts as new unless its Id is 0.
            IDataItem.RecordState = DataRowState.Unchanged;

            return true;
        }

        /// <summary>
        /// Charger un enregistrement depuit la clef primaire de l'element courant
        /// </summary>
        public static bool LoadRecord<T>(this T item, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;
            //Retourner le nom de la table
            var att1 = typeof(T).GetCustomAttributes(false).
                                FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;
            // These load overloads inspect the static type T, while InsertRecordAsync inspects the
            // runtime type of item. A derived object passed as its base type is therefore loaded
            // by the base type's mapping.
            if (att1 == null)
                att1 = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;

            if (att1 == null)
                return false;
            //Retourner le champs Key
            var fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null)
                fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            // With neither a Key nor an OldKey property there is no column to filter on, so false
            // is returned and nothing is queried.
            if (fieldKey == null)
                return false;
            //Preparer la commmande
            using (var command = cnx.DBCreateCommand(@"select " + SelectClause<T>() + " from " + att1.Name + " where " + fieldKey.Name + " = @pkid"))
            {
                // The key value travels as an Int32 parameter named pkid, matching @pkid in the
                // text; the table and key names are written straight into the SQL.
                command.Parameters.Add(cnx.DBCreateParameter("pkid", fieldKey.GetValue(item, null), DbType.Int32));
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                // Columns of the first matching row are copied into this same item. The method
                // returns true once the command has run, whether or not a row was found.
                item.LoadRecord<T>(command);
            }
            return true;
        }


        /// <summary>
        /// Charger un enregistrement depuit la clef primaire de l'element courant
        /// </summary>
        public static async Task<bool> LoadRecordAsync<T>(this T item, ClientProvider cnx = null) where T : IDataEntity
        {
            // Same steps as LoadRecord above: default connection, table and key lookup, then a
            // SELECT by the item's current key value.
            if (cnx == null) cnx = AppClient.MainCnx;
            //Retourner le nom de la table
            var att1 = typeof(T).GetCustomAttributes(false).
                                FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;
            if (att1 == null)
                att1 = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;

            if (att1 == null)
                return false;
            //Retourner le champs Key
            var fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null)
                fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (fieldKey == null)
                return false;
            //Preparer la commmande
            using (var command = cnx.DBCreateCommand(@"select " + SelectClause<T>() + " from " + att1.Name + " where " + fieldKey.Name + " = @pkid"))
            {
                command.Parameters.Add(cnx.DBCreateParameter("pkid", fieldKey.GetValue(item, null), DbType.Int32));
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                // The awaited overload fills item in place from the first row, leaving it
                // untouched when no row matches.
                await item.LoadRecordAsync<T>(command);
            }
            return true;
        }

        /// <summary>
        /// Charger un enregistrement depuis sa clef primaire
        /// </summary>
        /// <param name="pkid">Valeur de la clef primaire</param>
        /// <param name="cnx"></param>
        public static T LoadRecord<T>(int pkid, ClientProvider cnx = null) where T : IDataEntity
        {
            // Unlike the instance overloads, this one creates a new entity and returns default(T),
            // null for classes, when mapping is missing or no row matches.
            if (cnx == null) cnx = AppClient.MainCnx;
            //Retourner le nom de la table
            var att1 = typeof(T).GetCustomAttributes(false).
                                FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;
            if (att1 == null)
                att1 = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;

            if (att1 == null)
                return default(T);
            //Retourner le champs Key
            var fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null)
                fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (fieldKey == null)
                return default(T);
            //Preparer la commmande
            T item = default(T);
            // The column list comes from SelectClause<T>, so the columns read are those that
            // overload selects for T.
            using (var command = cnx.DBCreateCommand(@"select " + SelectClause<T>() + " from " + att1.Name + " where " + fieldKey.Name + " = @pkid"))
            {
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                command.Parameters.Add(cnx.DBCreateParameter("pkid", pkid, DbType.Int32));
                item = LoadRecord<T>(command);
            }
            return item;
        }


        /// <summary>
        /// Charger un enregistrement depuis sa clef primaire
        /// </summary>
        /// <param name="pkid">Valeur de la clef primaire</param>
        /// <param name="cnx"></param>
        public static async Task<T> LoadRecordAsync<T>(int pkid, ClientProvider cnx = null) where T : IDataEntity
        {
            // Async counterpart of LoadRecord(pkid): the same SQL and parameter, with the read
            // awaited.
            if (cnx == null) cnx = AppClient.MainCnx;
            //Retourner le nom de la table
            var att1 = typeof(T).GetCustomAttributes(false).
                                FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;
            if (att1 == null)
                att1 = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => (t is TableAttribute)) as TableAttribute;

            if (att1 == null)
                return default(T);
            //Retourner le champs Key
            var fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null)
                fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (fieldKey == null)
                return default(T);
            //Preparer la commmande
            T item = default(T);
            using (var command = cnx.DBCreateCommand(@"select " + SelectClause<T>() + " from " + att1.Name + " where " + fieldKey.Name + " = @pkid"))
            {
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                command.Parameters.Add(cnx.DBCreateParameter("pkid", pkid, DbType.Int32));
                item = await LoadRecordAsync<T>(command);
            }
            return item;
        }

        /// <summary>
        /// Charger un enregistrement via la commande sql
        /// </summary>
        /// <param name="command"></param>
        public static T LoadRecord<T>(DbCommand command) where T : IDataEntity
        {
            // Only the first row is used and any further rows are ignored; default(T) is returned
            // when the result is empty.
            T item = default(T);
            using (DbDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    item = DataEntityUtils.LoadRecord<T>(reader);
                }
                reader.Close();
            }
            return item;
        }

        /// <summary>
        /// Async counterpart of LoadRecord(DbCommand): default(T) when no row is read, otherwise a
        /// new instance built from the first row.
        /// </summary>
        public static async Task<T> LoadRecordAsync<T>(DbCommand command) where T : IDataEntity
        {
            T item = default(T);
            using (DbDataReader reader = await command.ExecuteReaderAsync())
            {
                if (await reader.ReadAsync())
                {
                    item = DataEntityUtils.LoadRecord<T>(reader);
                }
                reader.Close();
            }
            return item;

        }

        /// <summary>
        /// The existing item is filled from the first row. With no row, it keeps its current values
        /// and true is still returned.
        /// </summary>
        public static bool LoadRecord<T>(this T item, DbCommand command) where T : IDataEntity
        {
            using (DbDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    DataEntityUtils.LoadRecord<T>(item, reader);
                }
                reader.Close();
            }
            return true;

        }

        /// <summary>
        /// Async counterpart of the method above, with the same result of true whether or not a row
        /// was read.
        /// </summary>
        public static async Task<bool> LoadRecordAsync<T>(this T item, DbCommand command) where T : IDataEntity
        {
            using (DbDataReader reader = await command.ExecuteReaderAsync())
            {
                if (await reader.ReadAsync())
                {
                    DataEntityUtils.LoadRecord<T>(item, reader);
                }
                reader.Close();
            }
            return true;

        }

        /// <summary>
        /// Charger un objet a partir d'un enregistrement en tenant compte des attributs de la classe mappé sur la classe
        /// </summary>
        /// <param name="reader"></param>
        public static T LoadRecord<T>(DbDataReader reader, Dictionary<string, int> fields = null) where T : IDataEntity
        {
            // T needs a public parameterless constructor, otherwise Activator.CreateInstance
            // throws MissingMethodException. The fields dictionary is passed unchanged to the
            // overload that fills the item.
            T item = (T)Activator.CreateInstance(typeof(T));
            LoadRecord<T>(item, reader, fields);
            return item;
        }

        #region versions avec critéres where

        /// <summary>
        /// Each criteria overload wraps its one to three Where values, in order, into an array for
        /// the array-based overload, passing the connection along.
        /// </summary>
        public static T LoadRecord<T>(Where criteria1, ClientProvider cnx = null) where T: IDataEntity
        {
            return LoadRecord<T>(new Where[] { criteria1 }, cnx);
        }
        /// <summary>
        /// Async form of the single-criterion overload; it awaits the array-based async overload.
        /// </summary>
        public static async Task<T> LoadRecordAsync<T>(Where criteria1, ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadRecordAsync<T>(new Where[] { criteria1 }, cnx);
        }

        /// <summary>
        /// Two criteria are passed in the order given.
        /// </summary>
        public static T LoadRecord<T>(Where criteria1, Where criteria2, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadRecord<T>(new Where[] { criteria1, criteria2 }, cnx);
        }
        /// <summary>
        /// Async form with two criteria, in the same order.
        /// </summary>
        public static async Task<T> LoadRecordAsync<T>(Where criteria1, Where criteria2, ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadRecordAsync<T>(new Where[] { criteria1, criteria2 }, cnx);
        }

        /// <summary>
        /// Three criteria are passed in the order given.
        /// </summary>
        public static T LoadRecord<T>(Where criteria1, Where criteria2, Where criteria3, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadRecord<T>(new Where[] { criteria1, criteria2, criteria3 }, cnx);
        }
        /// <summary>
        /// Async form with three criteria, in the same order.
        /// </summary>
        public static async Task<T> LoadRecordAsync<T>(Where criteria1, Where criteria2, Where criteria3, ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadRecordAsync<T>(new Where[] { criteria1, criteria2, criteria3 }, cnx);
        }
        #endregion
    }
}
