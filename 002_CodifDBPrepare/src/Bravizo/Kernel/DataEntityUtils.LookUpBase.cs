/*
 * Runs a one-row lookup query for an entity type and returns an open reader, or null. The table
 * name comes from the Table attribute on the type or its direct base type, and the selected column
 * comes from the caller. Each criterion becomes a WHERE or "and" clause, and its parameters are
 * added to the command. The connection's SqlLimit caps the finished statement to one row before it
 * runs.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Linq;

#endregion

namespace Bravizo.Kernel
{
    public static partial class DataEntityUtils
    {
        /// <summary>
        /// The caller must close the returned reader. Null means no Table attribute was found or no
        /// row matched.
        /// </summary>
        private static DbDataReader LookUpBase<T>(string fieldName, Where[] criterias, string orderBy = "", ClientProvider cnx = null) where T : IDataEntity
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            // Only the type itself and its immediate base type are checked, not deeper ancestors.
            var attr = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (attr == null)
                attr = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (attr != null)
            {
                string sql = "select " + fieldName + " from " + attr.Name;
                // The command is not disposed here: the reader handed back still needs it (Sqlite
                // closes a command's reader with the command).
                var cmd = cnx.DBCreateCommand(sql);
                {
                    if (criterias.Length > 0)
                    {
                        bool first = true;
                        foreach (var criteria in criterias)
                        {
                            // An "in" criterion gets one parameter per list item. For example,
                            // FieldName "Id" with three values gives "Id in (@Id0,@Id1,@Id2)".
                            if (criteria.OperatorComparer.ToLower().Trim() == "in")
                            {
                                // The value is resolved at runtime, so it must expose Count and an
                                // integer indexer.
                                dynamic values = criteria.Value;
                                // An "in" criterion with an empty list adds a clause that
                                // matches no row.
                                if (values.Count > 0)
                                {
                                    List<string> paramNames = new List<string>();
                                    for (int i = 0; i < values.Count; i++)
                                    {
                                        paramNames.Add("@" + criteria.FieldName + i);
                                        cmd.Parameters.Add(cnx.DBCreateParameter(criteria.FieldName + i, values[i], values[i].GetType()));
                                    }
                                    cmd.CommandText += (first == true ? " WHERE " : " and ") + criteria.FieldName + " " + criteria.OperatorComparer + " (" + String.Join(",", paramNames) + ")";
                                }
                                else
                                    cmd.CommandText += (first == true ? " WHERE " : " and ") + "1=0";
                            }
                            else
                            {
                                cmd.CommandText += (first == true ? " WHERE " : " and ") + criteria.ToString();
                                AddCriteriaParameters(cmd, criteria, cnx);
                            }
                            // After the first criterion, each later clause is joined with "and".
                            first = false;
                        }
                    }
                    // A non-empty orderBy is used verbatim. An empty string falls back to the
                    // entity's default order clause, and null leaves the query unordered.
                    if (!String.IsNullOrEmpty(orderBy))
                    {
                        cmd.CommandText = cmd.CommandText + " ORDER BY " + orderBy;
                    }
                    else if (orderBy != null)
                    {
                        cmd.CommandText += OrderClause<T>();
                    }
                    // The limit is applied last so it wraps the whole statement, including
                    // ordering.
                    cmd.CommandText = cnx.SqlLimit(cmd.CommandText, 1);
                    cmd.Connection = cnx.DBClient;
                    cmd.Transaction = cnx.DBTransac;
                    DbDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                        return dr;
                    // A reader with no rows is closed here, and the method falls through to return
                    // null.
                    dr.Close();
                }
            }
            return null;
        }

    }
}
