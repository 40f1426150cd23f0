/*
 * Builds SQL fragments and runs updates for entity objects by reading their attributes through
 * reflection. UpdateRecordAsync finds the table name and key property, then either reuses a
 * prepared UPDATE command cached under the entity type name or builds, prepares and caches a new
 * one, binds the current property values and executes it. SelectClause and OrderClause derive
 * column and sort lists from property attributes, and SelectClause caches its result per type.
 * PaginationLimit and GenerateWhereClause assemble further query text, while FieldsToDico and
 * FieldCanRead let readers find columns by lowercase name. Both caches are static dictionaries
 * shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using Microsoft.Data.Sqlite;

namespace Bravizo.Kernel
{
    public static partial class DataEntityUtils
    {
        /// <summary>
        /// Prepared UPDATE commands keyed by the entity type's short name plus "_UpdateRecord". The
        /// same command object is reused on later calls, which rebind its connection, transaction
        /// and parameter values.
        /// </summary>
        static Dictionary<string, DbCommand> cacheCommand = new Dictionary<string, DbCommand>();

        /// <summary>
        /// When false, UpdateRecordAsync neither reads from nor adds to cacheCommand, so every call
        /// builds and prepares a fresh command.
        /// </summary>
        public static bool CacheEnable = true;

        /// <summary>
        /// Returns false without touching the database when the type, or its direct base type, has
        /// no Table attribute, or when no public property carries Key (or, failing that, OldKey).
        /// Otherwise it executes the update and returns true whether or not any row matched; an
        /// exception from execution propagates and leaves RecordState as it was.
        /// </summary>
        public static async Task<bool> UpdateRecordAsync<T>(this T item, ClientProvider cnx = null)
        where T : IDataEntity
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            #region Récupérer les attributs Table et Key de l'entité

            // The table name is looked up on the concrete type first, then on its immediate base
            // type only.
            TableAttribute tableAttribute = (TableAttribute)item.GetType().GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableAttribute == null)
                tableAttribute = (TableAttribute)item.GetType().BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);

            if (tableAttribute == null)
                return false;

            PropertyInfo fieldKey = item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null)
                fieldKey = item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (fieldKey == null)
                return false;
            #endregion

            IDataEntity IDataItem = (IDataEntity)item;
            // The key uses the short type name, so any entity class with that name reuses the same
            // cached SQL.
            string cmdKey = item.GetType().Name + "_UpdateRecord";
            DbCommand command;
            if (CacheEnable && cacheCommand.ContainsKey(cmdKey))
            {
                command = cacheCommand[cmdKey];
                // The connection and transaction are reassigned because the cached command may
                // last have run on a different provider.
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;

                foreach (PropertyInfo fieldInfo in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (fieldInfo.GetCustomAttributes(false).Any(a => a is NotMappedAttribute))
                        continue;
                    if (fieldInfo.GetCustomAttributes(false).Any(a => a is ReadOnlyAttribute && (a as ReadOnlyAttribute).IsReadOnly))
                        continue;

                    // Only parameters created when the command was built get refreshed; properties
                    // that were skipped then have no matching parameter here.
                    if (command.Parameters.Contains("@" + fieldInfo.Name))
                    {
                        if (fieldInfo.PropertyType == typeof(DateTime) || fieldInfo.PropertyType == typeof(DateTime?))
                        {
                            // On this cached path, a null date or DateTime.MinValue is written as
                            // database NULL.
                            if (fieldInfo.GetValue(item, null) == null || ((DateTime)fieldInfo.GetValue(item, null) == DateTime.MinValue))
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
                            if (command.Parameters["@" + fieldInfo.Name].Value == null)
                                command.Parameters["@" + fieldInfo.Name].Value = DBNull.Value;
                        }
                    }
                }
            }
            else
            {
                // The SET list covers every mapped, non-read-only property except the key, which
                // appears only in the WHERE clause. For example, properties Id (key), Name and Age
                // on table Person give "update Person set Name=@Name, Age=@Age where Id = @Id".
                command = cnx.DBCreateCommand();

                string sql = "update {0} set ";
                foreach (PropertyInfo fieldInfo in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (fieldInfo.GetCustomAttributes(false).Any(a => a is NotMappedAttribute))
                        continue;
                    if (fieldInfo.GetCustomAttributes(false).Any(a => a is ReadOnlyAttribute && (a as ReadOnlyAttribute).IsReadOnly))
                        continue;

                    if (fieldInfo.Name == fieldKey.Name)
                    {
                        // The key parameter is always created with type int, whatever the key
                        // property's declared type.
                        command.Parameters.Add(cnx.DBCreateParameter(fieldInfo.Name, fieldInfo.GetValue(item, null), typeof(int)));
                    }
                    else
                    {
                        sql += string.Format("{0}=@{0}, ", fieldInfo.Name);
                        command.Parameters.Add(cnx.DBCreateParameter(fieldInfo.Name, fieldInfo.GetValue(item, null), fieldInfo.PropertyType));
                    }

                    if (command.Parameters["@" + fieldInfo.Name].Value == null)
                        command.Parameters["@" + fieldInfo.Name].Value = DBNull.Value;
                }

                if (sql.Length > 0)
                    sql = sql.Remove(sql.Length - 2, 2);
                sql += " where {1} = @{1}";
                // Placeholder {0} receives the table name and {1} the key property name.
                command.CommandText = string.Format(sql, tableAttribute.Name, fieldKey.Name);
                // The command is prepared before it is cached, so later calls only rebind values.
                command.Prepare();
                if (CacheEnable)
                    cacheCommand.Add(cmdKey, command);
            }


            await command.ExecuteNonQueryAsync();
            // A successful update marks the entity as clean.
            IDataItem.RecordState = DataRowState.Unchanged;
            return true;
        }

        /// <summary>
        /// Returns the Order by condition. Individual field definition is
        /// "FieldName" optionally followed by "DESC". Multiple fields are comma-separated.
        /// </summary>
        private static string OrderClause<T>() where T : IDataEntity
        {
            // Properties with SortBy are ordered by the absolute value of Index. For example, Name
            // with Index 2 and Date with Index -1 and Descending give " order by Date DESC ,
            // Name".
            IEnumerable<string> orderClauses = typeof(T)
                .GetProperties()
                .Where(property => Attribute.IsDefined(property, typeof(SortByAttribute)))
                .OrderBy(property => Math.Abs(((SortByAttribute)property.GetCustomAttributes(typeof(SortByAttribute), false).Single()).Index))
                .Select(property => property.Name + (((SortByAttribute)property.GetCustomAttributes(typeof(SortByAttribute), false).Single()).SortOrder == SortByOrderEnum.Descending ? " DESC " : string.Empty));

            // With no SortBy properties the result is empty, so callers can append it
            // unconditionally.
            if (orderClauses.Count() > 0)
                return " order by " + string.Join(", ", orderClauses.Select(item => item.ToString()).ToArray());
            else
                return string.Empty;
        }

        static Dictionary<Type, string> selectClauseCache = new Dictionary<Type, string>();
        /// <summary>
        /// Get and store the Select clause from the object definition
        /// </summary>
        private static string SelectClause<T>()
        {
            // A cached clause is returned without reflecting again; a type with no Table attribute
            // returns null and is not cached, so it is rechecked on every call.
            if (selectClauseCache.ContainsKey(typeof(T)))
                return selectClauseCache[typeof(T)];

            List<string> fieldsClause = new List<string>();
            // An instance is created only to read its runtime type, so T needs a public
            // parameterless constructor.
            T item = (T)Activator.CreateInstance(typeof(T));
            TableAttribute tableAttribute = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableAttribute == null)
                tableAttribute = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);

            if (tableAttribute == null)
                return null;

            foreach (PropertyInfo fieldInfo in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (fieldInfo.GetCustomAttributes(false).Any(a => a is NotMappedAttribute))
                    continue;

                // Each column is qualified with the table name, such as "Person.Name". Unlike the
                // update, read-only properties are included.
                fieldsClause.Add(string.Format("{0}.{1}", tableAttribute.Name, fieldInfo.Name));
            }
            selectClauseCache.Add(typeof(T), string.Join(",", fieldsClause.ToArray()));
            return selectClauseCache[typeof(T)];
        }

        /// <summary>
        /// Produces the SQL Server style OFFSET/FETCH suffix. For CurrentPage 3 and Limit 20 the
        /// offset is (3-1)*20 = 40, giving "OFFSET 40 ROWS FETCH NEXT 20 ROWS ONLY;". A page of 0
        /// or 1 gives offset 0.
        /// </summary>
        public static string PaginationLimit(BasicCriterias criteria)
        {
            // If 0 Limit then return all items
            if (criteria.Limit > 0)
                return string.Format("OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY;", criteria.CurrentPage > 1 ? (criteria.CurrentPage - 1) * criteria.Limit : 0, criteria.Limit);
            else
                return string.Empty;
        }

        public static string GenerateWhereClause(string whereAndCriteria, string whereOrCriteria)
        {
            string whereClause = string.Empty;
            if (whereAndCriteria.Length > 0)
            {
                whereAndCriteria = whereAndCriteria.Substring(" and".Length);
                whereClause = " WHERE " + whereAndCriteria;
                if (whereOrCriteria.Length > 0)
                {
                    whereOrCriteria = whereOrCriteria.Substring(3);
                    whereClause = whereClause + " and (" + whereOrCriteria + ")";
                }
            }
            else if (whereOrCriteria.Length > 0)
            {
                whereOrCriteria = whereOrCriteria.Substring(" or".Length);
                whereClause = " WHERE " + whereOrCriteria;
            }
            return whereClause;
        }


        /// <summary>
        /// Lie les valeurs d'un critère : aucune pour IsNull/NotIsNull, la seconde borne d'un between.
        /// </summary>
        private static void AddCriteriaParameters(DbCommand command, Where criteria, ClientProvider cnx)
        {
            // A null value adds no parameter, and the provider parameter type comes from the
            // value's runtime type.
            if (criteria.Value != null)
                command.Parameters.Add(cnx.DBCreateParameter(criteria.ParameterName, criteria.Value, criteria.Value.GetType()));
            if (criteria.Value2 != null)
                command.Parameters.Add(cnx.DBCreateParameter(criteria.ParameterName2, criteria.Value2, criteria.Value2.GetType()));
        }

        public static Dictionary<string, int> FieldsToDico(DbDataReader reader)
        {
            Dictionary<string, int> fields = new Dictionary<string, int>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                // Column names are lowercased for case-insensitive lookup; two columns whose names
                // match after lowercasing make Dictionary.Add throw.
                fields.Add(reader.GetName(i).ToLower().ToString(), i);
            }

            return fields;
        }

        private static bool FieldCanRead(Dictionary<string, int> fields, DbDataReader reader, string columnName)
        {
            // True only when the column exists in the result and holds a non-null value in the
            // current row.
            if (fields.ContainsKey(columnName.ToLower()))
                return !reader.IsDBNull(fields[columnName.ToLower()]);
            return false;
        }
        public static byte[] StringToBytes(this string str)
        {
            // Copies the raw UTF-16 code units, two bytes per char in machine byte order, so "abc"
            // becomes 6 bytes.
            var bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        public static string BytesToString(this byte[] bytes)
        {
            // Reverses StringToBytes by reading two bytes back into each char.
            var chars = new char[bytes.Length / sizeof(char)];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);

        }
    }
}
