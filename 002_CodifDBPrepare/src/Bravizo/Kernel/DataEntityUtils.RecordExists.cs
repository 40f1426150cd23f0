/*
 * Checks whether a row exists in the table mapped to entity type T, either by its integer key or
 * by a list of Where criteria. The table name comes from a TableAttribute on T or its direct base
 * type, and the key column from the first public property marked Key, or else OldKey. Every query
 * selects only that key column and runs on the given provider, or AppClient.MainCnx when none is
 * passed, using its connection and transaction. The one- to three-criteria overloads only pack
 * their arguments into an array and forward them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Bravizo.Kernel
{
    public static partial class DataEntityUtils
    {
        /// <summary>
        /// Returns false without touching the database when T has no table or key mapping, so false
        /// does not always mean the row is absent.
        /// </summary>
        public static async Task<bool> RecordExistsAsync<T>(int pkid, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;

            // GetCustomAttributes(false) ignores inherited attributes, so the direct base type is
            // checked explicitly; only that one level up is searched.
            var tableName = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableName == null)
                tableName = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableName == null)
                return false;

            // The property name is used unchanged as the column name in the SQL built below.
            var table = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (table == null)
                table = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (table == null)
                return false;

            using (var command = cnx.DBCreateCommand("select " + table.Name + " from " + tableName.Name + " where " + table.Name + " = @pkid"))
            {
                // The command is bound to the provider's connection and current transaction, so
                // the lookup runs inside that transaction when one is open.
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                command.Parameters.Add(cnx.DBCreateParameter("pkid", pkid, System.Data.DbType.Int32));

                using (var data = await command.ExecuteReaderAsync())
                {
                    // One row is enough: the result is true as soon as the first read succeeds.
                    if (await data.ReadAsync())
                    {
                        data.Close();
                        return true;
                    }
                    data.Close();
                    return false;
                }
            }
        }

        /// <summary>
        /// Each convenience overload forwards to the array form of the same sync or async kind.
        /// </summary>
        public static bool RecordExists<T>(Where criteria1, ClientProvider cnx = null) where T : IDataEntity
        {
            return RecordExists<T>(new Where[] { criteria1 }, cnx);
        }
        public static async Task<bool> RecordExistsAsync<T>(Where criteria1, ClientProvider cnx = null) where T : IDataEntity
        {
            return await RecordExistsAsync<T>(new Where[] { criteria1 }, cnx);
        }

        public static bool RecordExists<T>(Where criteria1, Where criteria2, ClientProvider cnx = null) where T : IDataEntity
        {
            return RecordExists<T>(new Where[] { criteria1, criteria2 }, cnx);
        }
        public static async Task<bool> RecordExistsAsync<T>(Where criteria1, Where criteria2, ClientProvider cnx = null) where T : IDataEntity
        {
            return await RecordExistsAsync<T>(new Where[] { criteria1, criteria2 }, cnx);
        }

        public static bool RecordExists<T>(Where criteria1, Where criteria2, Where criteria3, ClientProvider cnx = null) where T : IDataEntity
        {
            return RecordExists<T>(new Where[] { criteria1, criteria2, criteria3 }, cnx);
        }
        public static async Task<bool> RecordExistsAsync<T>(Where criteria1, Where criteria2, Where criteria3, ClientProvider cnx = null) where T : IDataEntity
        {
            return await RecordExistsAsync<T>(new Where[] { criteria1, criteria2, criteria3 }, cnx);
        }

        public static bool RecordExists<T>(Where[] criterias, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;

            var tableName = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableName == null)
                tableName = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableName == null)
                return false;

            var table = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (table == null)
                table = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (table == null)
                return false;

            using (var command = cnx.DBCreateCommand("select " + table.Name + " from " + tableName.Name))
            {
                // An empty array adds no WHERE clause, so the result is true whenever the table
                // has any row at all.
                if (criterias.Length > 0)
                {
                    // The first criterion opens with WHERE and the rest with and, so two criteria
                    // give " WHERE a and b".
                    bool first = true;
                    foreach (var item in criterias)
                    {
                        // The operator is matched case-insensitively after trimming, but it is
                        // written into the SQL exactly as given.
                        if (item.OperatorComparer.ToLower().Trim() == "in")
                        {
                            // The value is used through dynamic, so at run time it must expose
                            // Count and an integer indexer, as a List does.
                            var values = (dynamic)item.Value;
                            // When the list is empty, a clause that matches no row is added.
                            if (values.Count > 0)
                            {
                                var pars = new List<string>();
                                for (int i = 0; i < values.Count; i++)
                                {
                                    // Parameter names are the field name plus the index: field Id
                                    // with three values gives @Id0, @Id1 and @Id2, and the clause
                                    // "Id in (@Id0,@Id1,@Id2)".
                                    pars.Add("@" + item.FieldName + i.ToString());
                                    // The type of each parameter is taken from the run-time type
                                    // of its own value.
                                    command.Parameters.Add(cnx.DBCreateParameter(item.FieldName + i.ToString(), values[i], values[i].GetType()));
                                }

                                command.CommandText += (first ? " WHERE " : " and ") + item.FieldName + " " + item.OperatorComparer + " (" + string.Join(",", pars) + ")";
                            }
                            else
                                command.CommandText += (first ? " WHERE " : " and ") + "1=0";
                        }
                        else
                        {
                            // Other criteria supply their own SQL fragment through ToString, and
                            // it must refer to the names in ParameterName and ParameterName2.
                            command.CommandText += (first ? " WHERE " : " and ") + item.ToString();
                            AddCriteriaParameters(command, item, cnx);
                        }

                        first = false;
                    }
                }

                // The connection and transaction are set only after the whole command text and all
                // its parameters are built.
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                // Unlike the key lookup, this form runs the reader synchronously and blocks the
                // caller.
                using (var data = command.ExecuteReader())
                {
                    if (data.Read())
                    {
                        data.Close();
                        return true;
                    }
                    data.Close();
                    return false;
                }
            }
        }
    }
}
