/*
 * Loads the rows of the table mapped to an entity type T, either as a filtered, ordered and
 * optionally limited list or as a dictionary keyed by int. Each method falls back to
 * AppClient.MainCnx when no connection is given. It then finds the Table attribute on T or its
 * direct base type and builds a select from SelectClause and OrderClause. The command is bound to
 * the connection and its current transaction and handed to a LoadRecordSet helper that reads the
 * rows. When neither T nor its base type carries a Table attribute, each method returns null
 * instead of running a query.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Bravizo.Kernel
{
	public static partial class DataEntityUtils
    {


        /// <summary>
        /// Criteria are combined with AND, and a topItems of zero or less applies no row limit.
        /// </summary>
        public static async Task<List<T>> LoadTableAsync<T>(Where[] criterias, int topItems = 0, ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;

            // Only attributes declared on T itself are searched here, so the direct base type is
            // checked next; types further up the hierarchy are never checked.
            var tableAttribute = typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute) as System.ComponentModel.DataAnnotations.Schema.TableAttribute;


            if (tableAttribute == null)
                tableAttribute = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute) as System.ComponentModel.DataAnnotations.Schema.TableAttribute;

            if (tableAttribute == null)
                return null;

            string cmdKey = typeof(T).Name + "_LoadTable";

            DbCommand command = cnx.DBCreateCommand("select " + SelectClause<T>() + " from " + tableAttribute.Name);

            // criterias must not be null; an empty array produces an unfiltered select.
            if (criterias.Length > 0)
            {

                bool IsFirstCriteria = true;
                foreach (Where criteria in criterias)
                {
                    // The "in" operator is matched case-insensitively after trimming, and its
                    // Value is used dynamically, so it must expose Count and an int indexer.
                    if (criteria.OperatorComparer.ToLower().Trim() == "in")
                    {
                        dynamic listInValues = criteria.Value;

                        // An empty list writes "1=0" so that the query returns no rows instead of
                        // producing an invalid "in ()" clause.
                        if (listInValues.Count > 0)
                        {

                            List<string> parameters = new List<string>();
                            for (int i = 0; i < listInValues.Count; i++)
                            {
                                // Each value gets its own parameter named from the field and its
                                // index; for example, field Id with values 5 and 7 yields "Id in
                                // (@Id0,@Id1)".
                                parameters.Add("@" + criteria.FieldName + i);
                                command.Parameters.Add(cnx.DBCreateParameter(criteria.FieldName + i, listInValues[i], listInValues[i].GetType()));
                            }

                            command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.FieldName + " " + criteria.OperatorComparer + " (" + string.Join(",", parameters) + ")";
                        }
                        else
                            command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + "1=0";
                    }
                    else
                    {
                        // Other operators render their own SQL text through criteria.ToString(),
                        // and AddCriteriaParameters adds the parameter values that text refers to.
                        command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.ToString();
                        AddCriteriaParameters(command, criteria, cnx);
                    }

                    // Every criterion, an empty "in" list included, writes a clause, so every
                    // later criterion is joined with " and ".
                    IsFirstCriteria = false;

                }
            }


            // Ordering is appended after the WHERE clauses and before the limit, because SqlLimit
            // works on the finished statement.
            command.CommandText += OrderClause<T>();

            if (topItems > 0)
            {
                command.CommandText = cnx.SqlLimit(command.CommandText, topItems);
            }


            // The command is attached to the connection and its current transaction, so it runs
            // inside any transaction open on cnx.
            command.Connection = cnx.DBClient;
            command.Transaction = cnx.DBTransac;


            List<T> items = await LoadRecordSetAsync<T>(command);
            return items;
        }



        /// <summary>
        /// Loads the whole table with no filter; the dictionary keys are chosen by
        /// LoadRecordSetToDico.
        /// </summary>
        public static Dictionary<int, T> LoadTableToDico<T>(ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;

            var tableAttribute = typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute) as System.ComponentModel.DataAnnotations.Schema.TableAttribute;

            if (tableAttribute == null)
                tableAttribute = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute) as System.ComponentModel.DataAnnotations.Schema.TableAttribute;

            if (tableAttribute == null)
                return null;

            // The using block disposes the command once the rows have been read.
            using (DbCommand command = cnx.DBCreateCommand("select " + SelectClause<T>() + " from " + tableAttribute.Name + OrderClause<T>()))
            {
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;

                Dictionary<int, T> items = LoadRecordSetToDico<T>(command);

                return items;
            }
        }


        /// <summary>
        /// This is the asynchronous form of LoadTableToDico; because the await happens inside the
        /// using block, the command is disposed only after reading completes.
        /// </summary>
        public static async Task<Dictionary<int, T>> LoadTableToDicoAsync<T>(ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;

            var tableAttribute = typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute) as System.ComponentModel.DataAnnotations.Schema.TableAttribute;

            if (tableAttribute == null)
                tableAttribute = typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute) as System.ComponentModel.DataAnnotations.Schema.TableAttribute;

            if (tableAttribute == null)
                return null;

            using (DbCommand command = cnx.DBCreateCommand("select " + SelectClause<T>() + " from " + tableAttribute.Name + OrderClause<T>()))
            {
                command.Connection = cnx.DBClient;
                command.Transaction = cnx.DBTransac;

                Dictionary<int, T> items = await LoadRecordSetToDicoAsync<T>(command);

                return items;
            }
        }





    }
}
