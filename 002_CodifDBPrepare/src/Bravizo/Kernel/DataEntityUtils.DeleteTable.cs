/*
 * Deletes rows from the table mapped to an entity type, joining each criterion into the WHERE
 * clause with "and". The table name comes from TableAttribute, parameters are added for each
 * criterion, and the command runs on the given or main connection; any failure returns false with
 * its message in LastError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
namespace Bravizo.Kernel
{
    public static partial class DataEntityUtils
    {
		public static bool DeleteTable<T>(Where[] criterias,ClientProvider cnx=null) where T : IDataEntity
        {
			if (cnx == null) cnx = AppClient.MainCnx;
			try
			{
				var tableAttribute = (TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
				// Falls back to the base type's TableAttribute; if neither type has one, false is
				// returned and nothing runs.
				if (tableAttribute == null) tableAttribute = (TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is TableAttribute);
				if (tableAttribute == null) return false;
				var key= typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a=>a is KeyAttribute));
				if (key == null) key = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is OldKeyAttribute));
				// A type with neither a public Key nor an OldKey property is rejected with false.
				if (key == null) return false;
				var command = cnx.DBCreateCommand("delete from " + tableAttribute.Name);
				var first = true;
				// An empty array appends no WHERE, so every row of the table is deleted.
				foreach (var criteria in criterias)
				{
					if (criteria.OperatorComparer.ToLower().Trim() == "in")
					{
						dynamic values = criteria.Value;
						if (values != null && values.Count > 0)
						{
							var parameters = new List<string>();
							for (int i = 0; i < values.Count; i++)
							{
								// For FieldName "Id" and values 5 and 7 this yields " WHERE Id in
								// (@Id0,@Id1)".
								parameters.Add("@" + criteria.FieldName + i);
								command.Parameters.Add(cnx.DBCreateParameter(criteria.FieldName + i, values[i], values[i].GetType()));
							}
							command.CommandText += (first ? " WHERE " : " and ") + criteria.FieldName + " " + criteria.OperatorComparer + " (" + string.Join(",", parameters) + ")";
						}
						else
						{
							// A null or empty list matches no rows.
							command.CommandText += (first ? " WHERE " : " and ") + "1=0";
						}
					}
					else
					{
						command.CommandText += (first ? " WHERE " : " and ") + criteria.ToString();
						AddCriteriaParameters(command, criteria, cnx);
					}
					first = false;
				}
				command.ExecuteNonQuery();
				return true;
			}
			catch(Exception ex)
            {
				// Errors end here, including a null criteria array.
				cnx.LastError = ex.Message;
				return false;
            }
        }
    }
}
