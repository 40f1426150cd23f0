/*
 * Runs SQL against the table named by an entity type's Table attribute, using its first Key
 * property as the record identifier, or its first OldKey property when there is no Key.
 * RecordExistsAsync builds a select with AND-joined criteria whose values are passed as
 * parameters, and reports whether any row comes back. UpdateRecord writes each mapped, writable
 * public property into an update keyed on that property, reusing a prepared command cached under
 * the type name when caching is on, then marks the entity Unchanged. Both use AppClient.MainCnx
 * when no connection is given, and return false when the type lacks a table or key attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;


namespace Bravizo.Kernel
{
    public static partial class DataEntityUtils
    {
        public static async Task<bool> RecordExistsAsync<T>(Where[] criterias, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            TableAttribute attrTableName = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            // Only the immediate base type is searched, so a Table attribute declared two or more
            // levels up is not found.
            if (attrTableName == null) attrTableName = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (attrTableName == null) return false;
            PropertyInfo fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null) fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (fieldKey == null) return false;

            // Table and key names come from the attribute and the property name and go straight
            // into the SQL text; only criterion values go through parameters.
            using (DbCommand command = cnx.DBCreateCommand("select " + fieldKey.Name + " from " + attrTableName.Name))
            {
                // A null array throws here. An empty array selects the whole table, so the result
                // is true whenever the table has any row.
                if (criterias.Length > 0)
                {
                    bool IsFirstCriteria = true;
                    foreach (Where criteria in criterias)
                    {
                        if (criteria.OperatorComparer.ToLower().Trim() == "in")
                        {
                            // The value is read dynamically, so it must expose Count and an
                            // integer indexer, as a List does.
                            dynamic listInValues = criteria.Value;
                            // An empty list adds a clause that is never true, so the criterion
                            // matches nothing.
                            if (listInValues.Count > 0)
                            {
                                List<string> parameters = new List<string>();
                                for (var i = 0; i < listInValues.Count; i++)
                                {
                                    // For FieldName "Id" with three values this adds @Id0, @Id1
                                    // and @Id2 and appends "Id in (@Id0,@Id1,@Id2)", keeping the
                                    // operator's own casing.
                                    parameters.Add("@" + criteria.FieldName + i.ToString());
                                    command.Parameters.Add(cnx.DBCreateParameter(criteria.FieldName + i.ToString(), listInValues[i], listInValues[i].GetType()));
                                }

                                command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.FieldName + " " + criteria.OperatorComparer + " (" + string.Join(",", parameters) + ")";
                            }
                            else
                            {
                                command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + "1=0";
                            }
                        }
                        else
                        {
                            // For other operators, Where.ToString supplies the clause text and
                            // AddCriteriaParameters adds the parameters that text refers to.
                            command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.ToString();
                            AddCriteriaParameters(command, criteria, cnx);
                        }

                        // Every criterion after the first is joined with "and".
                        IsFirstCriteria = false;
                    }
                }

                // Connection and transaction are attached after the text is built, so the query
                // runs inside the caller's transaction when one is open.
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                using (DbDataReader reader = await command.ExecuteReaderAsync())
                {
                    // Only the first row is read, because any match is enough to answer.
                    if( await reader.ReadAsync())
                    {
                        reader.Close();
                        return true;
                    }
                    reader.Close();
                    return false;
                }
            }
        }

        public static bool UpdateRecord<T>(this T item, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            TableAttribute attrTableName = (TableAttribute)item.GetType().GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (attrTableName == null) attrTableName = (TableAttribute)item.GetType().BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (attrTableName == null) return false;
            PropertyInfo fieldKey = item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null) fieldKey = item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (fieldKey == null) return false;

            IDataEntity entity = (IDataEntity)item;

            DbCommand command;

            // Only one command is kept per runtime type name; after the first build its text is
            // fixed, and later calls only refresh parameter values.
            string cacheKey = item.GetType().Name + "_UpdateRecord";
            if (CacheEnable && cacheCommand.ContainsKey(cacheKey))
            {
                command = cacheCommand[cacheKey];
                // The cached command is rebound to the current connection and transaction on each
                // call, because it may have been built on another one.
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                foreach (PropertyInfo info in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (info.GetCustomAttributes(false).Any(a => a is NotMappedAttribute)) continue;
                    if (info.GetCustomAttributes(false).Any(a => a is ReadOnlyAttribute && ((ReadOnlyAttribute)a).IsReadOnly)) continue;
                    // Properties without a matching parameter are ignored, so values only flow
                    // into columns that the cached statement already names.
                    if (command.Parameters.Contains("@" + info.Name))
                    {
                        if (info.PropertyType == typeof(DateTime) || info.PropertyType == typeof(DateTime?))
                        {
                            // A null or DateTime.MinValue date is written as DBNull, so an unset
                            // date becomes a NULL column.
                            if (info.GetValue(item, null) == null || (DateTime)info.GetValue(item, null) == DateTime.MinValue)
                            {
                                command.Parameters["@" + info.Name].Value = DBNull.Value;
                            }
                            else
                            {
                                command.Parameters["@" + info.Name].Value = (DateTime)info.GetValue(item, null);

                            }
                        }
                        else
                        {
                            command.Parameters["@" + info.Name].Value = info.GetValue(item, null);
                            // Any other null value is also converted to DBNull.
                            if (command.Parameters["@" + info.Name].Value == null) command.Parameters["@" + info.Name].Value = DBNull.Value;
                        }
                    }
                }
            }
            else
            {
                command = cnx.DBCreateCommand();

                // {0} takes the table name and {1} the key column; both are filled in once the
                // column list is complete.
                string columns = "update {0} set ";

                foreach (PropertyInfo info in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (info.GetCustomAttributes(false).Any(a => a is NotMappedAttribute)) continue;
                    if (info.GetCustomAttributes(false).Any(a => a is ReadOnlyAttribute && ((ReadOnlyAttribute)a).IsReadOnly)) continue;

                    if (info.Name == fieldKey.Name)
                    {
                        // The key gets an Int32 parameter whatever its property type, and it only
                        // feeds the where clause, never the set list.
                        command.Parameters.Add(cnx.DBCreateParameter(info.Name, info.GetValue(item, null), DbType.Int32));
                    }
                    else
                    {
                        columns += string.Format("{0}=@{0}, ", info.Name);
                        command.Parameters.Add(cnx.DBCreateParameter(info.Name, info.GetValue(item, null), info.PropertyType));
                    }
                    if (command.Parameters["@" + info.Name].Value == null) command.Parameters["@" + info.Name].Value = DBNull.Value;
                }
                // Drops the trailing ", ". For key Id and properties Name and Qty on table Orders,
                // the result is "update Orders set Name=@Name, Qty=@Qty where Id = @Id".
                if (columns.Length > 0) columns = columns.Remove(columns.Length - 2, 2);
                columns += " where {1} = @{1}";
                command.CommandText = string.Format(columns, attrTableName.Name, fieldKey.Name);
                // The statement is prepared before caching so that later calls reuse the prepared
                // form.
                command.Prepare();
                if (CacheEnable) cacheCommand.Add(cacheKey, command);
            }

            // The affected-row count is not checked, so a key that matches no row still returns
            // true.
            command.ExecuteNonQuery();

            // After the write, the entity is marked Unchanged so that it no longer counts as
            // modified.
            entity.RecordState = DataRowState.Unchanged;

            return true;
        }
    }
}
