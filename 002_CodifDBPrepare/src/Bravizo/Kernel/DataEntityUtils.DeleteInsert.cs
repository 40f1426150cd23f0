/*
 * Builds and runs parameterized SQL delete and insert statements for entity types, reading the
 * table name and key property from attributes through reflection. The delete path adds one clause
 * per criterion to a "delete from" command, runs it asynchronously and reports failure through the
 * connection's LastError. The insert path writes each public instance property not marked
 * NotMapped or ReadOnly. When the key is new it gets its value from the database: a Firebird
 * generator runs before the insert, and a last-insert-id query runs after it on MySQL, SQLite and
 * SQL Server. With CacheEnable on, prepared insert commands are kept in the class-level
 * cacheCommand dictionary, so later inserts of the same type only refresh parameter values.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace Bravizo.Kernel
{       
    public static partial class DataEntityUtils
    {
        /// <summary>
        /// Returns true once the delete has run, and false when T has no Table attribute or key
        /// property or when anything throws. Criteria are joined with AND. An empty criterias array
        /// gives a bare "delete from" that removes every row.
        /// </summary>
        public static async Task<bool> DeleteTableAsync<T>(Where[] criterias, ClientProvider cnx = null) where T : IDataEntity
        {
            // returns success

            if (cnx == null)
                cnx = AppClient.MainCnx;

            // Exceptions from building parameters or from execution are caught below, so callers
            // see only false, with the message in cnx.LastError.
            try
            {
                // The Table attribute is looked up on T and then on its direct base type only.
                var tableAttrib = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
                if (tableAttrib == null)
                    tableAttrib = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);

                if (tableAttrib == null)
                    return false;


                var cmdKey = typeof(T).Name + "_DeleteRecord";

                // The key property is only checked for existence here, and a Key attribute wins
                // over OldKey. A type with neither is rejected before any SQL is built.
                var fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
                if (fieldKey == null)
                    fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));

                if (fieldKey == null)
                    return false;

                // The table name is joined into the SQL text directly; only criterion values
                // travel as parameters.
                DbCommand command = cnx.DBCreateCommand($"delete from " + tableAttrib.Name);
                bool IsFirstCriteria = true;

                foreach (var criteria in criterias)
                {
                    // An "in" criterion expands into one parameter per value. FieldName Id with
                    // three values gives "Id in (@Id0,@Id1,@Id2)". An empty list adds a clause
                    // that matches no row. The value must expose Count and an indexer.
                    if (criteria.OperatorComparer.ToLower().Trim() == "in")
                    {
                        dynamic listInValues = criteria.Value;

                        if (listInValues.Count > 0)
                        {
                            var parameters = new List<string>();
                            for (int i = 0; i < listInValues.Count; i++)
                            {
                                parameters.Add("@" + criteria.FieldName + i);
                                command.Parameters.Add(cnx.DBCreateParameter($"{criteria.FieldName}{i}", listInValues[i], listInValues[i].GetType()));
                            }

                            // OperatorComparer is written as given, so "IN" keeps its case even
                            // though the match above ignores case.
                            command.CommandText += ((IsFirstCriteria ? " WHERE " : " and ") + $"{criteria.FieldName} {criteria.OperatorComparer} (" + string.Join(",", parameters) + ")");
                        }
                        else
                            command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + "1=0";
                    }
                    else
                    {
                        // Other criteria supply their own SQL fragment through ToString, and
                        // AddCriteriaParameters attaches the values, so the parameter names in
                        // both must agree.
                        command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.ToString();
                        AddCriteriaParameters(command, criteria, cnx);
                    }
                    IsFirstCriteria = false;
                }

                // The affected row count is discarded, so deleting zero rows still returns true.
                await command.ExecuteNonQueryAsync();

                return true;
            }
            catch (Exception ex)
            {
                cnx.LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Inserts item and returns true, or false when neither the runtime type nor its base has a
        /// Table attribute. Exceptions are not caught here. With forceId the caller's Id is written
        /// as is. Otherwise a zero Id or an Added state lets the database supply the key, which is
        /// copied back into rec.Id.
        /// </summary>
        public static bool InsertRecord<T>(this T item, ClientProvider cnx = null, bool forceId = false) where T : IDataEntity
        {
            // returns success
            if (cnx == null)
                cnx = AppClient.MainCnx;

            var tableAttrib = (TableAttribute)item.GetType().GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableAttrib == null)
                tableAttrib = (TableAttribute)item.GetType().BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);

            if (tableAttrib != null)
            {
                // useOldKey is set when no Key property exists. It turns off the new-key path, so
                // the OldKey property is inserted with the value it holds.
                var useOldKey = false; // Old key for migration...
                var fieldKey = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
                if (fieldKey == null)

                {
                    fieldKey = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
                    useOldKey = true;
                }

                var rec = (IDataEntity)item;

                // Un firebird, il faut passer par des generateurs pour gérer la clé. Ce n'est pas un autoincrément donc hors transaction...
                if (!forceId)
                {
                    // On Firebird the key comes from a generator named "G" plus the upper-cased
                    // table name, so a table Client uses GCLIENT. The scalar must arrive as a
                    // boxed long for the double cast to succeed.
                    if (rec.Id == 0 || rec.RecordState == DataRowState.Added)
                    {
                        if (cnx.DBProvider == ClientProvider.ProviderFirebird)
                        {
                            // Get the generator to refresh Key Values
                            var command1 = cnx.DBFactory.CreateCommand();
                            command1.Connection = cnx.DBClient;
                            command1.Transaction = cnx.DBTransac;

                            command1.CommandText = "SELECT GEN_ID(G" + tableAttrib.Name.ToUpper() + ",1) FROM RDB$DATABASE";
                            rec.Id = (int)(long)command1.ExecuteScalar();
                            command1.Dispose();
                        }
                    }
                }

                // Example: with forceId false, no OldKey and Id 0, newKey is true and the cache
                // key for type Customer is "Customer_InsertRecord_NewKey". With Id 5 in the
                // Modified state, newKey is false and the key is "Customer_InsertRecord".
                var newKey = !forceId && !useOldKey && (rec.Id == 0 || rec.RecordState == DataRowState.Added);
                var cmdKey = item.GetType().Name + "_InsertRecord" + (newKey ? "_NewKey" : "");
                DbCommand command;
                if (!forceId && CacheEnable && cacheCommand.ContainsKey(cmdKey))
                {
                    command = cacheCommand[cmdKey];
                    // A cached command is rebound to the current connection and transaction before
                    // each use.
                    command.Connection = cnx.DBClient;
                    command.Transaction = cnx.DBTransac;

                    foreach (var fld in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (fld.GetCustomAttributes(false).Any(a => a is NotMappedAttribute))
                            continue;

                        if (fld.GetCustomAttributes(false).Any(a => a is ReadOnlyAttribute && (a as ReadOnlyAttribute).IsReadOnly))
                            continue;


                        // Only properties that already have a parameter in the cached command are
                        // refreshed, so the column list fixed when the command was first built
                        // stays in force.
                        if (command.Parameters.Contains("@" + fld.Name))
                        {
                            if (fld.PropertyType == typeof(DateTime) || fld.PropertyType == typeof(DateTime?))
                            {
                                // Both null and DateTime.MinValue become DBNull, so the default
                                // date is stored as NULL.
                                if (fld.GetValue(item, null) == null || (DateTime)fld.GetValue(item, null) == DateTime.MinValue)
                                {
                                    command.Parameters["@" + fld.Name].Value = DBNull.Value;
                                }
                                else
                                {
                                    command.Parameters["@" + fld.Name].Value = (DateTime)fld.GetValue(item, null);
                                }
                            }
                            else
                            {
                                // ADO.NET needs DBNull.Value rather than null to send SQL NULL.
                                command.Parameters["@" + fld.Name].Value = fld.GetValue(item, null);
                                if (command.Parameters["@" + fld.Name].Value == null)
                                    command.Parameters["@" + fld.Name].Value = DBNull.Value;
                            }
                        }
                    }
                }
                else
                {
                    // Column and parameter lists grow in property order. Example on SQL Server
                    // with newKey and properties Id, Name: "insert into {0} (Name) VALUES (
                    // @Name);".
                    command = cnx.DBCreateCommand();
                    var fields = string.Empty;
                    // On SQL Server, forceId wraps the insert in IDENTITY_INSERT ON and OFF so an
                    // explicit value can go into the identity column.
                    if (forceId && cnx.DBProvider == ClientProvider.ProviderSQLServer)
                        fields = "SET IDENTITY_INSERT {0} ON; insert into {0} (";
                    else
                        fields = "insert into {0} (";

                    var parameters = ") VALUES ( ";

                    foreach (var fld in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (fld.GetCustomAttributes(false).Any(a => a is NotMappedAttribute))
                            continue;

                        if (fld.GetCustomAttributes(false).Any(a => a is ReadOnlyAttribute && (a as ReadOnlyAttribute).IsReadOnly))
                            continue;

                        // For a new key, MySQL, SQL Server and SQLite leave out the key column so
                        // the database fills it. Firebird keeps the column because its generator
                        // has already set rec.Id.
                        if (newKey && fld.Name == fieldKey.Name)
                            if (cnx.DBProvider == ClientProvider.ProviderMysql || cnx.DBProvider == ClientProvider.ProviderSQLServer || cnx.DBProvider == ClientProvider.ProviderSqlite)
                                continue;

                        fields += string.Format("{0}, ", fld.Name);
                        parameters += string.Format("@{0}, ", fld.Name);
                        command.Parameters.Add(cnx.DBCreateParameter(fld.Name, fld.GetValue(item, null), fld.PropertyType));
                        if (command.Parameters["@" + fld.Name].Value == null)
                            command.Parameters["@" + fld.Name].Value = DBNull.Value;
                    }

                    // Each loop pass appends ", ", so the last two characters are trimmed from
                    // both lists before they are joined.
                    if (fields.Length > 0)
                        fields = fields.Remove(fields.Length - 2, 2);
                    if (parameters.Length > 0)
                        parameters = parameters.Remove(parameters.Length - 2, 2);
                    fields = fields + parameters + ");";

                    if (forceId && cnx.DBProvider == ClientProvider.ProviderSQLServer)
                        fields += " SET IDENTITY_INSERT {0} OFF;";

                    // {0} appears in the insert and in both IDENTITY_INSERT statements, so one
                    // format call fills in the table name everywhere.
                    command.CommandText = string.Format(fields, tableAttrib.Name, fieldKey?.Name ?? null);
                    // The prepared command is cached under the type name plus "_InsertRecord",
                    // with a suffix when the key is generated by the database.
                    // Forced-id commands are never cached, because their text differs.
                    command.Prepare();
                    // Commands built with forceId are never cached, because their text differs
                    // from the normal form.
                    if (!forceId && CacheEnable)
                        cacheCommand.Add(cmdKey, command);
                }

                // Runs synchronously, and any database error reaches the caller unhandled.
                command.ExecuteNonQuery();


                // The generated key is read back per provider. MySQL and SQLite use the provider's
                // DBLastInsertIdCommand and expect a long. The Firebird branch is empty because
                // its generator already set rec.Id.
                if (newKey)
                {
                    if (cnx.DBProvider == ClientProvider.ProviderMysql)
                    {
                        using (var command2 = cnx.DBCreateCommand())
                        {
                            command2.CommandText = cnx.DBLastInsertIdCommand;
                            rec.Id = (int)(long)command2.ExecuteScalar();
                        }
                    }
                    else if (cnx.DBProvider == ClientProvider.ProviderSqlite)
                    {
                        using (var command2 = cnx.DBCreateCommand())
                        {
                            command2.CommandText = cnx.DBLastInsertIdCommand;
                            rec.Id = (int)(long)command2.ExecuteScalar();
                        }
                    }
                    else if (cnx.DBProvider == ClientProvider.ProviderSQLServer)
                    {
                        using (var command2 = cnx.DBCreateCommand())
                        {
                            command2.CommandText = "SELECT @@IDENTITY";
                            // @@IDENTITY returns the last identity generated in this session as a
                            // numeric value that arrives as decimal, so it is unboxed as decimal
                            // before narrowing to int.
                            rec.Id = (int)(decimal)command2.ExecuteScalar();
                        }
                    }
                    else if (cnx.DBProvider == ClientProvider.ProviderFirebird)
                    {

                    }
                }

                // Marking the record Unchanged means a later call with a non-zero Id takes the
                // explicit-key path.
                rec.RecordState = DataRowState.Unchanged;
                return true;
            }

            // Reached only when no Table attribute was found.
            return false;
        }
    }
}
