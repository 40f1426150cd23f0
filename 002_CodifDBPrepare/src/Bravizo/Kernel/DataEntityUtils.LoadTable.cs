using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;

namespace Bravizo.Kernel
{
    public static partial class DataEntityUtils
    {
        /// <summary>
        /// Given a type creates and executes an sql statement asynchronously
        /// that reads all columns and rows from a table and returns a List.
        /// 
        /// 1. A type decorated with a TableAttribute.
        /// 2. Issues an sql SELECT from [tablename] and then sets all the returned
        /// columns into corresponding properties of the type and collects one of these
        /// types for each returned record with a List.
        /// </summary>
        /// <typeparam name="T">A type decorated with TableAttribute</typeparam>
        /// <returns>A list of T</returns>
        public static async Task<List<T>> LoadTableAsync<T>(int topItems=0, ClientProvider cnx = null) where T : IDataEntity
        {
            // With no provider given, the application's main connection is used.
            cnx = cnx ?? AppClient.MainCnx;

            // The table name is taken from the type's own TableAttribute, falling back to its
            // direct base type only; deeper ancestors are not searched.
            var tableName = typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute) as TableAttribute;
            if (tableName == null)
                tableName = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute) as TableAttribute;
            // A type with no TableAttribute yields null rather than an empty list, so callers must
            // check for null.
            if (tableName == null) return null;

            using (var command = cnx.DBCreateCommand("select " + SelectClause<T>() + " from " + tableName.Name + OrderClause<T>()))
            {
                if (topItems > 0)
                {
                    // The limit wraps the statement that already includes the ordering.
                    command.CommandText = cnx.SqlLimit(command.CommandText, topItems);
                }
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;
                // Awaiting inside the using keeps the command alive until the reader finishes.
                return await LoadRecordSetAsync<T>(command);
            }
        }

        /// <summary>
        /// Overloads for one, two or three criteria wrap them into an array and forward to the
        /// array form; all criteria are joined with "and".
        /// </summary>
        public static List<T> LoadTable<T>(Where criteria1, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadTable<T>(new[] { criteria1 }, 0, cnx);
        }

        public static List<T> LoadTable<T>(Where criteria1, int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadTable<T>(new[] { criteria1 }, topItems, cnx);
        }

        public static async Task<List<T>> LoadTableAsync<T>(Where criteria1,  ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadTableAsync<T>(new[] { criteria1 },0, cnx);
        }

        public static async Task<List<T>> LoadTableAsync<T>(Where criteria1, int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadTableAsync<T>(new[] { criteria1 },topItems, cnx);
        }

        public static List<T> LoadTable<T>(Where criteria1, Where criteria2, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadTable<T>(new[] { criteria1, criteria2 }, 0, cnx);
        }

        public static List<T> LoadTable<T>(Where criteria1, Where criteria2, int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadTable<T>(new[] { criteria1, criteria2 }, topItems, cnx);
        }

        public static async Task<List<T>> LoadTableAsync<T>(Where criteria1, Where criteria2, ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadTableAsync<T>(new[] { criteria1, criteria2 }, 0, cnx);
        }

        public static async Task<List<T>> LoadTableAsync<T>(Where criteria1, Where criteria2, int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadTableAsync<T>(new[] { criteria1, criteria2 }, topItems,cnx);
        }

        public static List<T> LoadTable<T>(Where criteria1, Where criteria2, Where criteria3, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadTable<T>(new[] { criteria1, criteria2, criteria3 }, 0, cnx);
        }

        public static List<T> LoadTable<T>(Where criteria1, Where criteria2, Where criteria3, int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadTable<T>(new[] { criteria1, criteria2, criteria3 }, topItems, cnx);
        }


        public static async Task<List<T>> LoadTableAsync<T>(Where criteria1, Where criteria2, Where criteria3, ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadTableAsync<T>(new[] { criteria1, criteria2, criteria3 }, 0, cnx);
        }


        public static async Task<List<T>> LoadTableAsync<T>(Where criteria1, Where criteria2, Where criteria3, int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            return await LoadTableAsync<T>(new[] { criteria1, criteria2, criteria3 }, topItems, cnx);
        }


        public static List<T> LoadTable<T>(Where[] criterias, ClientProvider cnx = null) where T : IDataEntity
        {
            return LoadTable<T>(criterias, 0, cnx);
        }
        /// <summary>
        /// Builds "select ... from table WHERE c1 and c2 ..." with each value bound as a parameter,
        /// then orders and optionally limits the rows.
        /// </summary>
        public static List<T> LoadTable<T>(Where[] criterias, int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            cnx = cnx ?? AppClient.MainCnx;

            var tableName = typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute) as TableAttribute;
            if (tableName == null)
                tableName = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute) as TableAttribute;
            if (tableName == null) return null;

            var command = cnx.DBCreateCommand("select " + SelectClause<T>() + " from " + tableName.Name);
            // An empty array loads the whole table, like the overload without criteria.
            if (criterias.Length > 0)
            {
                var isfirst = true;
                foreach (var criteria in criterias)
                {
                    // Comparison ignores case and surrounding spaces, but the operator text
                    // written into the SQL below is the caller's original string.
                    if (criteria.OperatorComparer.ToLower().Trim() == "in")
                    {
                        // Value is read through dynamic, so any type with Count and an indexer is
                        // accepted; a value without them fails only at run time.
                        dynamic values = criteria.Value;
                        // An empty "in" list adds an always-false clause, so it matches nothing.
                        if (values.Count > 0)
                        {
                            List<string> InParameters = new List<string>();
                            for (var i = 0; i < values.Count; i++)
                            {
                                // Parameter names are field name plus index, e.g. Price0, Price1;
                                // two "in" criteria on the same field produce duplicate names.
                                InParameters.Add("@" + criteria.FieldName + i.ToString());
                                // The parameter type comes from each element's runtime type, so a
                                // null element throws here.
                                command.Parameters.Add(cnx.DBCreateParameter(criteria.FieldName + i.ToString(), values[i], values[i].GetType()));
                            }
                            command.CommandText += (isfirst ? " WHERE " : " and ") + criteria.FieldName + " " + criteria.OperatorComparer + " (" + string.Join(",", InParameters) + ")";
                        }
                        else
                            command.CommandText += (isfirst ? " WHERE " : " and ") + "1=0";
                    }
                    else
                    {
                        // The clause text comes from the criteria's own ToString, which must
                        // reference ParameterName and ParameterName2 as bound below.
                        command.CommandText += (isfirst ? " WHERE " : " and ") + criteria.ToString();
                        AddCriteriaParameters(command, criteria, cnx);
                    }
                    isfirst = false;
                }
            }
            // Ordering is appended after all WHERE clauses so it always follows the filter in the
            // statement.
            command.CommandText += OrderClause<T>();
            // The limit is applied last because SqlLimit rewrites the complete statement text;
            // zero or negative means no limit.
            if (topItems > 0)
            {
                command.CommandText = cnx.SqlLimit(command.CommandText, topItems);
            }
            // Connection and transaction are attached after the text is final so the read joins
            // any open transaction on this provider.
            command.Connection = cnx.DBClient;
            command.Transaction = cnx.DBTransac;
            return LoadRecordSet<T>(command);
        }


        /// <summary>
        /// Given a type creates and executes an sql statement asynchronously
        /// that reads all columns and filtered rows from a table and returns a List.
        /// 
        /// 1. A type decorated with a TableAttribute.
        /// 2. Issues an sql SELECT from [tablename] WHERE Criterias[0] and Criterias[1] and ... Criterias[Criterias.Length-1].
        /// 3. Sets all the returned columns into corresponding properties of the type and
        /// collects one of these types for each returned record with a List.
        /// </summary>
        /// <typeparam name="T">A type decorated with TableAttribute</typeparam>
        /// <returns>A list of T</returns>
        public static async Task<List<T>> LoadTableAsync<T>(Where[] criterias,  ClientProvider cnx = null) where T : IDataEntity
        {
            // Forwards with no row limit.
            return await LoadTableAsync<T>(criterias,0, cnx);
        }
    }
}
