/*
 * Loads database rows into entity objects by reflection, matching each public property to a result
 * column by its lower-cased name. Queries are built from the entity's TableAttribute (looked up on
 * the type, then on its base type), SelectClause and OrderClause, then bound to the connection's
 * client and transaction before they run. For each reader, FieldsToDico builds one
 * column-name-to-ordinal map before the first row, and LoadRecord reuses it for every row. Results
 * come back as a single item, a list or an int-keyed dictionary, in synchronous and async forms,
 * and the list and dictionary forms can also append into a collection the caller already holds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using System.Linq;
using System.Data;
using Bravizo.Kernel;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace Bravizo.Kernel
{
    public static partial class DataEntityUtils
    {
        /// <summary>
        /// Builds "select ... from table [WHERE ...] order" for T and hands the command to the
        /// command overload of LoadRecordAsync, which yields the item. Criteria are joined with
        /// "and"; criterias must not be null, and an empty array adds no WHERE clause. Returns
        /// default(T) without querying when neither T nor its direct base type carries a
        /// TableAttribute.
        /// </summary>
        public static async System.Threading.Tasks.Task<T> LoadRecordAsync<T>(Where[] criterias, ClientProvider cnx = null) where T : IDataEntity
        {
            // When no connection is given, the application's main connection is used.
            if (cnx == null)
                cnx = AppClient.MainCnx;

            // Only T and its immediate base type are searched, so an attribute declared higher in
            // the hierarchy is not found.
            var tableAttribute = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableAttribute == null)
                tableAttribute = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);

            if (tableAttribute == null)
                return default(T);

            // The column list comes from SelectClause<T> and the table name from the attribute's
            // Name. The criteria and the order clause are appended to this command text in place.
            var command = cnx.DBCreateCommand("select " + SelectClause<T>() + " from " + tableAttribute.Name);

            if (criterias.Length > 0)
            {
                bool IsFirstCriteria = true;
                foreach (var criteria in criterias)
                {
                    // The operator is compared after lower-casing and trimming, so "IN" and " in "
                    // both take this branch. The SQL text still keeps the operator as originally
                    // written.
                    if (criteria.OperatorComparer.ToLower().Trim() == "in")
                    {
                        // Value is read dynamically, so it must expose Count and an int indexer,
                        // as a List<T> does. Each element must be non-null, because its runtime
                        // type is taken with GetType.
                        dynamic listInValues = criteria.Value;

                        // An empty list adds a clause that is always false, so the criterion
                        // matches no row.
                        if (listInValues.Count > 0)
                        {
                            List<string> parameters = new List<string>();
                            for (int i = 0; i < listInValues.Count; i++)
                            {
                                // Each element gets one placeholder named after the field plus its
                                // index. For FieldName "Id" and values 3 and 7, the clause becomes
                                // "Id in (@Id0,@Id1)" and the parameters are Id0=3 and Id1=7. The
                                // SQL text carries the "@" prefix, while DBCreateParameter
                                // receives the bare name.
                                parameters.Add("@" + criteria.FieldName + i.ToString());
                                // Each parameter's type is the element's own runtime type, not a
                                // type declared on the criterion.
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
                        // Any other operator is rendered by the criterion's ToString, and
                        // AddCriteriaParameters then attaches that criterion's parameters to the
                        // command.
                        command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.ToString();
                        AddCriteriaParameters(command, criteria, cnx);
                    }
                    // Only the first criterion opens with WHERE; every criterion, an empty "in"
                    // list included, writes a clause, so later ones start with "and".
                    IsFirstCriteria = false;

                }


            }
            // The ordering is appended after every WHERE clause, so it ends the statement.
            command.CommandText += OrderClause<T>();
            // The command shares the connection's client and current transaction, so it reads
            // inside any transaction in progress on that connection.
            command.Connection = cnx.DBClient;
            command.Transaction = cnx.DBTransac;

            T item = await LoadRecordAsync<T>(command);

            return item;

        }
        /// <summary>
        /// Fills an existing item from the reader's current row and always returns true. The reader
        /// must already be positioned on a row. Properties are taken from the runtime type, so a
        /// subclass passed as T still gets its own columns.
        /// </summary>
        public static bool LoadRecord<T>(this T item, DbDataReader reader, Dictionary<string, int> fields = null) where T : IDataEntity
        {

            // Without a supplied map, one is built on every call. The set loaders avoid this by
            // passing a single map for the whole reader.
            if (fields == null)
                fields = FieldsToDico(reader);

            foreach (PropertyInfo propinfo in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // Columns are matched by lower-cased property name, so a property "CodeId" is
                // looked up under the key "codeid".
                string fieldname = propinfo.Name.ToLower();

                // FieldCanRead decides whether this column is read. Properties it rejects keep
                // their current values.
                if (FieldCanRead(fields, reader, fieldname))
                {
                    // The branch is chosen first by column type (a byte[] column) and otherwise by
                    // property type. Int, short and their nullable forms are read as Int32 and
                    // converted to the underlying type, so a short? property receiving 12 gets a
                    // short 12. Double is read through GetDecimal and cast; float and decimal go
                    // through Convert.ChangeType of the decimal.
                    if (reader.GetFieldType(fields[fieldname]) == typeof(byte[]))
                    {
                        propinfo.SetValue(item, reader.GetString(fields[fieldname]), null);
                    }
                    else if (propinfo.PropertyType == typeof(string) || propinfo.PropertyType == typeof(char))
                    {
                        propinfo.SetValue(item, reader.GetString(fields[fieldname]), null);
                    }
                    else if (propinfo.PropertyType == typeof(int) || propinfo.PropertyType == typeof(short) || propinfo.PropertyType == typeof(int?) || propinfo.PropertyType == typeof(short?))
                        propinfo.SetValue(item, Convert.ChangeType(reader.GetInt32(fields[fieldname]), Nullable.GetUnderlyingType(propinfo.PropertyType) ?? propinfo.PropertyType), null);
                    else if (propinfo.PropertyType == typeof(long) || propinfo.PropertyType == typeof(Int64))
                        propinfo.SetValue(item, reader.GetInt64(fields[fieldname]), null);
                    else if (propinfo.PropertyType == typeof(double))
                        propinfo.SetValue(item, (double)reader.GetDecimal(fields[fieldname]), null);
                    else if (propinfo.PropertyType == typeof(float) || propinfo.PropertyType == typeof(decimal))
                        propinfo.SetValue(item, Convert.ChangeType(reader.GetDecimal(fields[fieldname]), propinfo.PropertyType), null);
                    else if (propinfo.PropertyType == typeof(DateTime) || propinfo.PropertyType == typeof(DateTime?))
                    {                        
                        propinfo.SetValue(item, reader.GetDateTime(fields[fieldname]), null);
                    }
                    else if (propinfo.PropertyType == typeof(bool))
                        propinfo.SetValue(item, reader.GetBoolean(fields[fieldname]), null);
                    else if (propinfo.PropertyType.BaseType == typeof(Enum))
                        propinfo.SetValue(item, reader.GetInt32(fields[fieldname]), null);
                    else
                    {
                        // A property type not handled above stops the whole load, with an
                        // exception naming the field and the type.
                        throw new Exception("PropertyType non géré : " + fieldname + " " + propinfo.PropertyType.Name);
                    }
                }
            }

            return true;
        }
        #region LoadSetRecord

        /// <summary>
        /// Appends the rows to the caller's list and always returns true. The rows are read fully
        /// before the list is touched, so a failing query leaves the list as it was. The exception
        /// is clearBefore, which empties the list before the query runs.
        /// </summary>
        public static bool LoadRecordSet<T>(List<T> items, DbCommand command, bool clearBefore = false) where T : IDataEntity
        {
            if (clearBefore)
                items.Clear();
            items.AddRange(LoadRecordSet<T>(command));

            return true;
        }
        /// <summary>
        /// Async form of the list-appending loader. With clearBefore set, the list is emptied
        /// before the await and stays empty while the query runs.
        /// </summary>
        public static async System.Threading.Tasks.Task<bool> LoadRecordSetAsync<T>(List<T> items, DbCommand command, bool clearBefore = false) where T : IDataEntity
        {
            if (clearBefore)
                items.Clear();
            items.AddRange(await LoadRecordSetAsync<T>(command));

            return true;
        }

        /// <summary>
        /// Executes the command and creates one T per row through the LoadRecord overload that
        /// takes the reader and the shared field map. Zero rows give an empty list.
        /// </summary>
        public static List<T> LoadRecordSet<T>(DbCommand command) where T : IDataEntity
        {
            List<T> items = new List<T>();

            using (var reader = command.ExecuteReader())
            {
                // All rows share the same columns, so the map is built once, before the loop.
                Dictionary<string, int> fields = FieldsToDico(reader);

                while (reader.Read())
                {
                    items.Add(LoadRecord<T>(reader, fields));
                }
                reader.Close();
            }
            return items;
        }

        /// <summary>
        /// Async form: opening the reader and each Read are awaited, while mapping each row stays
        /// synchronous.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<T>> LoadRecordSetAsync<T>(DbCommand command) where T : IDataEntity
        {
            List<T> items = new List<T>();

            using (var reader = await command.ExecuteReaderAsync())
            {
                Dictionary<string, int> fields = FieldsToDico(reader);

                while (await reader.ReadAsync())
                {
                    items.Add(LoadRecord<T>(reader, fields));
                }
                reader.Close();
            }
            return items;
        }

        /// <summary>
        /// Untyped loader for an entity type known only at run time. dataType needs a public
        /// parameterless constructor. Each instance is filled through LoadRecord as a DataEntity,
        /// which reads the properties of the instance's runtime type.
        /// </summary>
        public static List<object> LoadRecordSet(DbCommand command, Type dataType)
        {
            List<object> items = new List<object>();

            using (var reader = command.ExecuteReader())
            {
                Dictionary<string, int> fields = FieldsToDico(reader);

                while (reader.Read())
                {
                    object item = Activator.CreateInstance(dataType);
                    LoadRecord<DataEntity>(item as DataEntity, reader, fields);
                    items.Add(item);
                }
                reader.Close();
            }
            return items;
        }

        /// <summary>
        /// Async form of the untyped loader, with the same constructor and DataEntity requirements.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<object>> LoadRecordSetAsync(DbCommand command, Type dataType)
        {
            List<object> items = new List<object>();

            using (var reader = await command.ExecuteReaderAsync())
            {
                Dictionary<string, int> fields = FieldsToDico(reader);

                while (await reader.ReadAsync())
                {
                    object item = Activator.CreateInstance(dataType);
                    LoadRecord<DataEntity>(item as DataEntity, reader, fields);
                    items.Add(item);
                }
                reader.Close();
            }
            return items;
        }
        #endregion

        /// <summary>
        /// Merges the loaded rows into the caller's dictionary and always returns true. A key
        /// already present keeps its existing entity, and the loaded row for that key is dropped.
        /// For example, if dico holds key 5 and the query returns 5 and 6, only 6 is added.
        /// </summary>
        public static bool LoadRecordSetToDico<T>(Dictionary<int, T> dico, DbCommand command, bool clearBefore) where T : IDataEntity
        {
            if (clearBefore)
                dico.Clear();
            var newDico = LoadRecordSetToDico<T>(command);
            foreach (int i in newDico.Keys)
            {
                if (!dico.ContainsKey(i))
                    dico.Add(i, newDico[i]);
            }

            return true;
        }
        /// <summary>
        /// Async counterpart, with the same keep-existing merge rule.
        /// </summary>
        public static async System.Threading.Tasks.Task<bool> LoadRecordSetToDicoAsync<T>(Dictionary<int, T> dico, DbCommand command, bool clearBefore) where T : IDataEntity
        {
            if (clearBefore)
                dico.Clear();
            var loadedDico = await LoadRecordSetToDicoAsync<T>(command);
            foreach (int item in loadedDico.Keys)
            {
                if (!dico.ContainsKey(item))
                    dico.Add(item, loadedDico[item]);
            }

            return true;
        }

        /// <summary>
        /// Keys each row by the int value of the property marked KeyAttribute, falling back to
        /// OldKeyAttribute. With neither, it returns null before the command runs.
        /// </summary>
        public static Dictionary<int, T> LoadRecordSetToDico<T>(DbCommand command) where T : IDataEntity
        {
            Dictionary<int, T> items = new Dictionary<int, T>();
            // When several properties carry the attribute, the first one returned by GetProperties
            // is used.
            var fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null)
                fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.Schema.OldKeyAttribute));
            if (fieldKey == null)
                return null;

            using (var reader = command.ExecuteReader())
            {
                Dictionary<string, int> fields = FieldsToDico(reader);

                while (reader.Read())
                {
                    // The key column is looked up by the property name as declared, without
                    // lower-casing, and is read as Int32. A key repeated in the result makes
                    // Dictionary.Add throw.
                    items.Add(reader.GetInt32(fields[fieldKey.Name]), LoadRecord<T>(reader, fields));
                }
                reader.Close();
            }

            return items;
        }
        /// <summary>
        /// Async form, with the same key rule: it returns null without running the command when T
        /// has no key property.
        /// </summary>
        public static async System.Threading.Tasks.Task<Dictionary<int, T>> LoadRecordSetToDicoAsync<T>(DbCommand command) where T : IDataEntity
        {
            Dictionary<int, T> items = new Dictionary<int, T>();
            var fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null)
                fieldKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.Schema.OldKeyAttribute));
            if (fieldKey == null)
                return null;

            using (var reader = await command.ExecuteReaderAsync())
            {
                Dictionary<string, int> fields = FieldsToDico(reader);

                while (await reader.ReadAsync())
                {
                    items.Add(reader.GetInt32(fields[fieldKey.Name]), LoadRecord<T>(reader, fields));
                }
                reader.Close();
            }

            return items;
        }
        /// <summary>
        /// Loads every row of T's table, with no row limit.
        /// </summary>
        public static List<T> LoadTable<T>(ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadTable<T>(0, cnx);
        }
        /// <summary>
        /// A topItems of zero or less means no limit. A positive value has the connection's
        /// SqlLimit rewrite the finished statement, order clause included. Returns null when
        /// neither T nor its base type has a TableAttribute.
        /// </summary>
        public static List<T> LoadTable<T>(int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;

            var tableAttribute = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableAttribute == null)
                tableAttribute = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);

            if (tableAttribute != null)
            {
                // The command is disposed when the block exits, after LoadRecordSet has read all
                // rows into the returned list.
                using (var command = cnx.DBCreateCommand("select " + SelectClause<T>() + " from " + tableAttribute.Name + OrderClause<T>()))
                {
                    if (topItems > 0)
                    {
                        command.CommandText = cnx.SqlLimit(command.CommandText, topItems);

                    }
                    command.Connection = cnx.DBClient;
                    command.Transaction = cnx.DBTransac;
                    return LoadRecordSet<T>(command);
                }
            }
            return null;
        }
        /// <summary>
        /// Async table load with no row limit; it delegates to the overload that takes topItems,
        /// passing 0.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<T>> LoadTableAsync<T>(ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadTableAsync<T>(0, cnx);
        }
    }
}
