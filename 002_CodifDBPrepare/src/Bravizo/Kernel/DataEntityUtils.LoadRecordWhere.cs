/*
 * Loads one entity of type T by building a SELECT over the table named by the TableAttribute on T
 * or, failing that, on its direct base type. Each criterion is appended as a condition joined by
 * "and", and its values are bound as parameters. The "in" operator is expanded into one numbered
 * parameter per list element. The finished command is bound to the provider's connection and
 * transaction, then passed to the LoadRecord(DbCommand) overload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace Bravizo.Kernel
{
    /// <summary>
    /// Classe utilitaire pour les entités pour le système d'enregistrement (Utilise les attributs des champs)
    /// </summary>
    public static partial class DataEntityUtils
    {
        /// <summary>
        /// Charger un enregistrement avec les paramètres passés.
        /// </summary>
        public static T LoadRecord<T>(Where[] criterias, ClientProvider cnx = null) where T : IDataEntity
        {
            // With no provider given, the application's main connection is used.
            cnx = cnx == null ? AppClient.MainCnx : cnx;
            TableAttribute tableName = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            if (tableName == null)
                tableName = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
            // Without a table attribute no query is run and default(T) is returned.
            if (tableName == null)
                return default(T);
            T record = default(T);
            DbCommand command = cnx.DBCreateCommand("select " + SelectClause<T>() + " from " + tableName.Name);
            if (criterias.Length > 0)
            {
                // Decides whether the next condition opens with " WHERE " or continues with " and
                // ".
                bool first = true;
                foreach (Where where in criterias)
                {
                    // The operator match ignores case and surrounding spaces; Value must expose
                    // Count and an indexer.
                    if (where.OperatorComparer.ToLower().Trim() == "in") // Cas spécifique avec un tableau
                    {
                        dynamic list = where.Value;
                        // An empty list adds a condition that matches nothing.
                        if (list.Count > 0)
                        {
                            List<string> parametres = new List<string>();
                            for (int i = 0; i < list.Count; i++)
                            {
                                // For FieldName "Id" and three values this yields @Id0, @Id1 and
                                // @Id2, giving "Id in (@Id0,@Id1,@Id2)".
                                parametres.Add("@" + where.FieldName + i);
                                // Each parameter's type comes from the element's runtime type.
                                command.Parameters.Add(cnx.DBCreateParameter(where.FieldName + i, list[i], list[i].GetType()));
                            }
                            command.CommandText += (first ? " WHERE " : " and ") + where.FieldName + " " + where.OperatorComparer + " (" + String.Join(",", parametres) + ")";
                            first = false;
                        }
                        else
                        {
                            command.CommandText += (first ? " WHERE " : " and ") + "1=0";
                            first = false;
                        }

                    }
                    else
                    {
                        // Other operators render their own condition text, and
                        // AddCriteriaParameters binds the matching values.
                        command.CommandText += (first ? " WHERE " : " and ") + where.ToString();
                        AddCriteriaParameters(command, where, cnx);
                        first = false;
                    }
                }
            }
            // Ordering is appended only after every condition.
            command.CommandText += OrderClause<T>();
            command.Connection = cnx.DBClient;
            command.Transaction = cnx.DBTransac;
            record = LoadRecord<T>(command);
            return record;
        }
    }
}
