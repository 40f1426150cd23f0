/*
 * Extension and static helpers for entities implementing IDataEntity: they copy property values
 * between entities or from a name-to-value dictionary, commit entities to the database according
 * to their RecordState, and delete rows by primary key or by criteria. The copy helpers use
 * reflection over public instance properties and can leave out the key property, found by
 * KeyAttribute with OldKeyAttribute as fallback. Commit methods send each entity to insert, update
 * or delete and turn a false result into an exception, while the delete-by-key methods catch
 * errors, store the message in the connection's LastError and return false. Methods given no
 * connection use AppClient.MainCnx, and delete commands can be prepared once per entity type and
 * reused from a shared cache.
 */
using System;
using System.Collections.Generic;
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
        #region copy

        /// <summary>
        /// Copies each public instance property of the destination that also exists by name on the
        /// source's runtime type and has a public setter. Values are assigned as read, with no
        /// conversion, so a type mismatch makes SetValue throw. Example: with IncludeKey false and
        /// an Id property marked KeyAttribute, Name and Price are copied while Id on the
        /// destination keeps its value.
        /// </summary>
        public static void CloneTo(this IDataEntity srcItem, IDataEntity destItem, bool IncludeKey = false)
        {
            // The key is looked up on the destination's type, not the source's, and
            // GetCustomAttributes(false) only sees attributes declared on the property itself. If
            // neither KeyAttribute nor OldKeyAttribute is found, pkInfo stays null and every
            // matching property, key included, is copied.
            PropertyInfo pkInfo = null;
            if (!IncludeKey)
            {
                pkInfo = destItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
                if (pkInfo == null) pkInfo = destItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            }

            foreach (var fieldInfo in destItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                // check if key
                if (!IncludeKey && pkInfo != null) if (fieldInfo.Name == pkInfo.Name) continue;

                // check if property exist in source
                var srcInfo = srcItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy).FirstOrDefault(t => t.Name == fieldInfo.Name);
                // Properties absent from the source are left untouched on the destination.
                if (srcInfo == null) continue;

                // check if destination property is writeable
                if (fieldInfo.GetSetMethod() == null) continue;

                var setInfo = destItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy).FirstOrDefault(t => t.Name == fieldInfo.Name);
                if (setInfo != null) setInfo.SetValue(destItem, srcInfo.GetValue(srcItem, null), null);
            }
        }

        /// <summary>
        /// Same copy with the roles swapped, so it can be called on the object that receives the
        /// values.
        /// </summary>
        public static void CloneFrom(this IDataEntity destItem, IDataEntity srcItem, bool IncludeKey = false)
        {
            CloneTo(srcItem, destItem, IncludeKey);
        }

        /// <summary>
        /// Assigns values from propertyValue to writable public properties whose names are keys of
        /// the dictionary, matched with the dictionary's own key comparer. Entries naming no such
        /// property are ignored, and properties without an entry keep their value. Example:
        /// {"Name":"A","Id":5} with IncludeKey false sets only Name when Id is the key. Values are
        /// set without conversion, so an int stored for a decimal property makes SetValue throw.
        /// </summary>
        public static void Merge(this IDataEntity destItem, Dictionary<string, object> propertyValue, bool IncludeKey = false)
        {
            PropertyInfo pkInfo = null;
            if (!IncludeKey)
            {
                pkInfo = destItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
                if (pkInfo == null) pkInfo = destItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            }

            foreach (var fieldInfo in destItem.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                // check if key
                if (!IncludeKey && pkInfo != null) if (fieldInfo.Name == pkInfo.Name) continue;

                // check if destination property is writeable
                if (fieldInfo.GetSetMethod() == null) continue;

                // check if property exist in source
                if (propertyValue.ContainsKey(fieldInfo.Name)) fieldInfo.SetValue(destItem, propertyValue[fieldInfo.Name], null);
            }
        }

        #endregion copy

        #region commit

        /// <summary>
        /// Writes one entity according to its RecordState: Added inserts, Deleted deletes and
        /// Modified updates, while any other state writes nothing and still returns true. A false
        /// result from the chosen helper becomes an exception, so the method either returns true or
        /// throws; the cause of a failed delete is left in cnx.LastError. RecordState is not
        /// changed here.
        /// </summary>
        public static bool CommitRecord<T>(this T item, ClientProvider cnx = null, bool forceId = false) where T : IDataEntity
        {
            // Resolved once here so every helper below runs on the same connection.
            if (cnx == null) cnx = AppClient.MainCnx;

            try
            {
                switch (item.RecordState)
                {
                    case DataRowState.Added:
                        // Insert and update read the entity's runtime type; delete reads typeof(T),
                        // so it is called with T, as CommitRecordSet does.
                        if (!InsertRecord<IDataEntity>(item, cnx, forceId)) throw new Exception("SaveRecords.InsertRecord return false");
                        break;

                    case DataRowState.Deleted:
                        // T is inferred from the caller, and DeleteRecord finds the key through
                        // typeof(T), so T must be the class that carries the key attribute.
                        if (!DeleteRecord(item, cnx)) throw new Exception("SaveRecords.DeleteRecord return false");
                        break;

                    case DataRowState.Modified:
                        if (!UpdateRecord<IDataEntity>(item, cnx)) throw new Exception("SaveRecords.DeleteRecord return false");
                        break;
                }

                return true;
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception unchanged, keeping its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Awaitable twin of CommitRecord, with the same dispatch and results but using the async
        /// insert, delete and update helpers.
        /// </summary>
        public static async Task<bool> CommitRecordAsync<T>(this T item, ClientProvider cnx = null, bool forceId = false) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            try
            {
                switch (item.RecordState)
                {
                    case DataRowState.Added:
                        if (!await InsertRecordAsync<IDataEntity>(item, cnx, forceId)) throw new Exception("SaveRecords.InsertRecord return false");
                        break;

                    case DataRowState.Deleted:
                        if (!await DeleteRecordAsync(item, cnx)) throw new Exception("SaveRecords.DeleteRecord return false");
                        break;

                    case DataRowState.Modified:
                        if (!await UpdateRecordAsync<IDataEntity>(item, cnx)) throw new Exception("SaveRecords.DeleteRecord return false");
                        break;
                }

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Commits the list in order, skipping entities in other states, and calls the helpers with
        /// the list's element type T. The first failing entity throws and ends the loop: entities
        /// already written are not undone by this method and later ones are not attempted. An empty
        /// list, or one with nothing pending, returns true.
        /// </summary>
        public static bool CommitRecordSet<T>(this List<T> items, ClientProvider cnx = null, bool forceId = false) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            try
            {
                // Where is evaluated lazily during the loop, so the list must not be changed until
                // the loop ends or List enumeration throws.
                foreach (T item in items.Where(t => t.RecordState.In(DataRowState.Added, DataRowState.Deleted, DataRowState.Modified)))
                {
                    switch (item.RecordState)
                    {
                        case DataRowState.Added:
                            if (!InsertRecord(item, cnx, forceId)) throw new Exception("SaveRecords.InsertRecord return false");
                            break;

                        case DataRowState.Deleted:
                            if (!DeleteRecord(item, cnx)) throw new Exception("SaveRecords.DeleteRecord return false");
                            break;

                        case DataRowState.Modified:
                            if (!UpdateRecord(item, cnx)) throw new Exception("SaveRecords.DeleteRecord return false");
                            break;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Async form of CommitRecordSet; entities are awaited one after another, never in
        /// parallel.
        /// </summary>
        public static async Task<bool> CommitRecordSetAsync<T>(this List<T> items, ClientProvider cnx = null, bool forceId = false) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            try
            {
                foreach (T item in items.Where(t => t.RecordState.In(DataRowState.Added, DataRowState.Deleted, DataRowState.Modified)))
                {
                    switch (item.RecordState)
                    {
                        case DataRowState.Added:
                            if (!await InsertRecordAsync(item, cnx, forceId)) throw new Exception("SaveRecords.InsertRecord return false");
                            break;

                        case DataRowState.Deleted:
                            if (!await DeleteRecordAsync(item, cnx)) throw new Exception("SaveRecords.DeleteRecord return false");
                            break;

                        case DataRowState.Modified:
                            if (!await UpdateRecordAsync(item, cnx)) throw new Exception("SaveRecords.DeleteRecord return false");
                            break;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion commit

        #region delete

        /// <summary>
        /// Deletes the row of T's table whose key column equals pkid. It returns false when no
        /// TableAttribute or key property is found, and also when building or running the command
        /// throws, in which case the message goes into cnx.LastError. True is returned even when no
        /// row matched.
        /// </summary>
        public static bool DeleteRecord<T>(int pkid, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            try
            {
                var tableAttribute = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
                // Only T and its direct base class are searched for TableAttribute, whose Name
                // becomes the table in the SQL text.
                if (tableAttribute == null) tableAttribute = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
                if (tableAttribute == null) return false;

                // The cache key uses the simple type name, e.g. "Customer_DeleteRecord", so
                // equally named types in different namespaces share one entry.
                string cmdKey = typeof(T).Name + "_DeleteRecord";
                DbCommand command;
                // A cached command still holds the connection and transaction of the call that
                // built it, so both are rebound to the current cnx before reuse and only the key
                // value changes.
                if (CacheEnable && cacheCommand.ContainsKey(cmdKey))
                {
                    command = cacheCommand[cmdKey];
                    command.Connection = cnx.DBClient;
                    command.Transaction = cnx.DBTransac;
                    command.Parameters["@pkid"].Value = pkid;
                }
                else
                {
                    // The property's name is used as the column name, with KeyAttribute preferred
                    // over OldKeyAttribute.
                    var fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
                    if (fieldKey == null) fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
                    if (fieldKey == null) return false;

                    // Table and column names come from type metadata and are concatenated into the
                    // text, while the key value goes through the pkid parameter, typed Int32.
                    command = cnx.DBCreateCommand("delete from " + tableAttribute.Name + " where " + fieldKey.Name + " = @pkid");
                    command.Parameters.Add(cnx.DBCreateParameter("pkid", pkid, DbType.Int32));
                    command.Prepare();
                    // Added only after Prepare has succeeded, so a failure here leaves nothing in
                    // the cache under this key.
                    if (CacheEnable) cacheCommand.Add(cmdKey, command);
                }

                // The affected row count is not checked.
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                cnx.LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Async form of the pkid delete; building and preparing the command stay synchronous and
        /// only the execution is awaited.
        /// </summary>
        public static async Task<bool> DeleteRecordAsync<T>(int pkid, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            try
            {
                var tableAttribute = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
                if (tableAttribute == null) tableAttribute = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
                if (tableAttribute == null) return false;

                string cmdKey = typeof(T).Name + "_DeleteRecord";
                DbCommand command;
                if (CacheEnable && cacheCommand.ContainsKey(cmdKey))
                {
                    command = cacheCommand[cmdKey];
                    command.Connection = cnx.DBClient;
                    command.Transaction = cnx.DBTransac;
                    command.Parameters["@pkid"].Value = pkid;
                }
                else
                {
                    var fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
                    if (fieldKey == null) fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
                    if (fieldKey == null) return false;

                    command = cnx.DBCreateCommand("delete from " + tableAttribute.Name + " where " + fieldKey.Name + " = @pkid");
                    command.Parameters.Add(cnx.DBCreateParameter("pkid", pkid, DbType.Int32));
                    command.Prepare();
                    if (CacheEnable) cacheCommand.Add(cmdKey, command);
                }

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
        /// Reads the key value from item and forwards it to the pkid overload on the same
        /// connection. The key is searched on typeof(T), the compile-time type, not on item's
        /// runtime type; when no key is found it returns false without touching LastError. A key
        /// value that is not a boxed int makes the cast throw, and that exception is not caught
        /// here.
        /// </summary>
        public static bool DeleteRecord<T>(this T item, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            var fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null) fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (fieldKey == null) return false;

            return DeleteRecord<T>((int)fieldKey.GetValue(item, null), cnx);
        }

        /// <summary>
        /// Async form of the entity delete, with the same key lookup and cast.
        /// </summary>
        public static async Task<bool> DeleteRecordAsync<T>(this T item, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null) cnx = AppClient.MainCnx;

            var fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is KeyAttribute));
            if (fieldKey == null) fieldKey = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
            if (fieldKey == null) return false;

            return await DeleteRecordAsync<T>((int)fieldKey.GetValue(item, null), cnx);
        }

        /// <summary>
        /// Wraps the single criterion in an array and forwards to the Where[] overload; cnx is
        /// passed on as given, possibly null.
        /// </summary>
        public static bool DeleteTable<T>(Where criteria1, ClientProvider cnx = null) where T : IDataEntity
        {
            return DeleteTable<T>(new Where[] { criteria1 }, cnx);
        }

        /// <summary>
        /// Async form of the one-criterion overload, forwarding to the async Where[] overload.
        /// </summary>
        public static async Task<bool> DeleteTableAsync<T>(Where criteria1, ClientProvider cnx = null) where T : IDataEntity
        {
            return await DeleteTableAsync<T>(new Where[] { criteria1 }, cnx);
        }

        /// <summary>
        /// Two criteria, forwarded in the given order.
        /// </summary>
        public static bool DeleteTable<T>(Where criteria1, Where criteria2, ClientProvider cnx = null) where T : IDataEntity
        {
            return DeleteTable<T>(new Where[] { criteria1, criteria2 }, cnx);
        }

        public static async Task<bool> DeleteTableAsync<T>(Where criteria1, Where criteria2, ClientProvider cnx = null) where T : IDataEntity
        {
            return await DeleteTableAsync<T>(new Where[] { criteria1, criteria2 }, cnx);
        }

        /// <summary>
        /// Three criteria, forwarded in the given order.
        /// </summary>
        public static bool DeleteTable<T>(Where criteria1, Where criteria2, Where criteria3, ClientProvider cnx = null) where T : IDataEntity
        {
            return DeleteTable<T>(new Where[] { criteria1, criteria2, criteria3 }, cnx);
        }

        public static async Task<bool> DeleteTableAsync<T>(Where criteria1, Where criteria2, Where criteria3, ClientProvider cnx = null) where T : IDataEntity
        {
            return await DeleteTableAsync<T>(new Where[] { criteria1, criteria2, criteria3 }, cnx);
        }

        #endregion delete
    }
}
