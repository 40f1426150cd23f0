/*
 * Reads one column value from the table named by an entity type's Table attribute and returns it
 * as a string, an int or a nullable DateTime, each in a blocking and an awaitable form.
 * LookUpBaseAsync builds the query: it adds the criteria as AND-joined clauses, expands "in" lists
 * into numbered parameters, adds the ordering and asks the provider to limit the result to one
 * row. It then hands the open reader to the typed lookups, which read it and dispose it. Overloads
 * that take one criterion or none wrap it in an array and forward to the array form. Other
 * overloads run a raw SQL string or a ready command through ExecuteScalar, and RecordExists tests
 * whether a row exists for an integer key.
 */
using Bravizo.Kernel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Bravizo.Kernel
{
	public static partial class DataEntityUtils
	{

		/// <summary>
		/// Returns null when neither T nor its direct base type has a Table attribute, or when the
		/// query matches no row. Otherwise it returns an open reader that has not yet been
		/// advanced, and the caller owns and disposes it. fieldName and orderBy go into the SQL
		/// text exactly as given.
		/// </summary>
		private async static System.Threading.Tasks.Task<System.Data.Common.DbDataReader> LookUpBaseAsync<T>(string fieldName, Bravizo.Kernel.Where[] criterias, string orderBy = "", ClientProvider cnx = null)
		where T : IDataEntity
		{
			if (cnx == null) cnx = AppClient.MainCnx;

			System.ComponentModel.DataAnnotations.Schema.TableAttribute tableAttribute = (System.ComponentModel.DataAnnotations.Schema.TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute);
			// Only the immediate base type is checked, so an attribute placed higher in the
			// hierarchy is not found.
			if (tableAttribute == null) tableAttribute = (System.ComponentModel.DataAnnotations.Schema.TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute);
			if (tableAttribute == null)
			{
				return null;
			}
			// The provider's limit keeps a single row, so every typed lookup below reads only
			// column 0 of that row.
			string sql = "select " + fieldName + " from " + tableAttribute.Name;
			// The command is not disposed here: the reader handed back still needs it (Sqlite
			// closes a command's reader with the command).
			System.Data.Common.DbCommand command = cnx.DBCreateCommand(sql);
			{
				// A null criterias array throws here, so callers pass an empty array to get no
				// WHERE clause.
				if (criterias.Length > 0)
				{
					// The first clause added opens with WHERE and every later one with "and", so
					// all criteria must hold together.
					bool IsFirstCriteria = true;

					foreach (Where criteria in criterias)
					{
						if (criteria.OperatorComparer.ToLower().Trim() == "in")
						{
							// Value is used dynamically, so at runtime it must expose Count and an
							// integer indexer, as a List does; otherwise the runtime binder
							// throws.
							dynamic listInValues = criteria.Value;
							if (listInValues.Count > 0)
							{
								System.Collections.Generic.List<string> parameters = new System.Collections.Generic.List<string>();

								for (int i = 0; i < listInValues.Count; i++)
								{
									// For example, FieldName "Id" with values 5 and 7 yields "Id
									// in (@Id0,@Id1)" and binds parameters Id0=5 and Id1=7, each
									// typed from its value's runtime type.
									parameters.Add("@" + criteria.FieldName + i);
									command.Parameters.Add(cnx.DBCreateParameter(criteria.FieldName + i, listInValues[i], listInValues[i].GetType()));
								}
								command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.FieldName + " " + criteria.OperatorComparer + " (" + string.Join(",", parameters) + ")";
							}
							else
							{
								// An empty list matches no row.
								command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + "1=0";
							}
						}
						else if (criteria.ValueNotNull || criteria.ValueIsNull)
						{
							// Null tests are written entirely by the criterion's ToString(), and
							// no parameter is bound for them.
							command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.ToString();
						}
						else
						{
							command.CommandText += (IsFirstCriteria ? " WHERE " : " and ") + criteria.ToString();
							// Other operators take their text from ToString() and their values
							// from AddCriteriaParameters, which binds them on this same command.
							AddCriteriaParameters(command, criteria, cnx);
						}
						// This is reset after every criterion, including an empty "in" list that
						// wrote "1=0".
						IsFirstCriteria = false;
					}
				}
				// A null orderBy adds no ORDER BY at all. The default empty string appends
				// OrderClause<T>() instead, so the single row follows the entity's own ordering.
				if (!string.IsNullOrEmpty(orderBy))
				{
					command.CommandText += " ORDER BY " + orderBy;
				}
				else if (orderBy != null)
				{
					command.CommandText += OrderClause<T>();
				}
				// The limit is applied last, to the finished text including ORDER BY, so the
				// single row kept is the first row in that order.
				command.CommandText = cnx.SqlLimit(command.CommandText, 1);

				command.Connection = cnx.DBClient;
				// Binding the connection's current transaction lets the lookup run inside any
				// transaction open on cnx.
				command.Transaction = cnx.DBTransac;

                System.Data.Common.DbDataReader reader = await command.ExecuteReaderAsync();
                // Closing an empty reader here lets every caller treat null as "no match" without
                // handling an empty reader.
                if (reader.HasRows)
                {
                    return reader;
                }
                else reader.Close();
			}
			return null;
		}

		public static string LookUpString<T>(string fieldName, Where criteria1, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			return LookUpString<T>(fieldName, new Where[] { criteria1 }, orderBy, cnx);
		}
		public async static System.Threading.Tasks.Task<string> LookUpStringAsync<T>(string fieldName, Where criteria1, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			// A null criteria1 becomes an array holding null, and LookUpBaseAsync then throws when
			// it reads OperatorComparer.
			return await LookUpStringAsync<T>(fieldName, new Where[] { criteria1 }, orderBy, cnx);
		}
		
		public static string LookUpString<T>(string fieldName, Where[] criterias, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			// An unmapped type, a missing row and a NULL column all return the empty string, and
			// the caller cannot tell these cases apart.
			string strRetVal = string.Empty;
			using (System.Data.Common.DbDataReader reader = LookUpBase<T>(fieldName, criterias, orderBy, cnx))
			{
				if (reader != null)
				{
					//read the first row only
					if (reader.Read())
					{
						if (!reader.IsDBNull(0)) strRetVal = reader.GetString(0);
						reader.Close();
					}
				}
			}

			return strRetVal;
		}
        public async static System.Threading.Tasks.Task<string> LookUpStringAsync<T>(string fieldName, Where[] criterias, string orderBy = "", ClientProvider cnx = null)
          where T : IDataEntity
        {
            string strRetVal = string.Empty;
            // A using block accepts a null resource and simply skips disposal, so the no-match
            // path needs no separate branch.
            using (System.Data.Common.DbDataReader reader = await LookUpBaseAsync<T>(fieldName, criterias, orderBy, cnx))
            {
                if (reader != null)
                {
                    //read the first row only
                    if (await reader.ReadAsync())
                    {
                        if (!reader.IsDBNull(0)) strRetVal = reader.GetString(0);
                        reader.Close();
                    }
                }
            }

            return strRetVal;
        }

		public static int LookUpInt<T>(string fieldName, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			return LookUpInt<T>(fieldName, new Where[] { }, orderBy, cnx);
		}

		public async static System.Threading.Tasks.Task<int> LookUpIntAsync<T>(string fieldName, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			// An empty array adds no WHERE clause. With the default orderBy, OrderClause<T>()
			// decides which row comes first.
			return await LookUpIntAsync<T>(fieldName, new Where[] { }, orderBy, cnx);
		}

		public static int LookUpInt<T>(string fieldName, Where criteria1, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			return LookUpInt<T>(fieldName, new Where[] { criteria1 }, orderBy, cnx);
		}
		public async static System.Threading.Tasks.Task<int> LookUpIntAsync<T>(string fieldName, Where criteria1, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			return await LookUpIntAsync<T>(fieldName, new Where[] { criteria1 }, orderBy, cnx);
		}

		public static int LookUpInt<T>(string fieldName, Where[] criterias, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
            // Zero stands for no row, a NULL value or an unmapped type, as well as for a stored 0.
            int intRetVal = 0;
			using (System.Data.Common.DbDataReader reader = LookUpBase<T>(fieldName, criterias, orderBy, cnx))
			{
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        if (!reader.IsDBNull(0)) intRetVal = reader.GetInt32(0);
						reader.Close();
                    }
                }
			}

            return intRetVal;
        }
        public async static System.Threading.Tasks.Task<int> LookUpIntAsync<T>(string fieldName, Where[] criterias, string orderBy = "", ClientProvider cnx = null)
            where T : IDataEntity
        {
            int result = 0;
            using (System.Data.Common.DbDataReader reader = await LookUpBaseAsync<T>(fieldName, criterias, orderBy, cnx))
            {
                
                if (reader != null)
                {
                    if (await reader.ReadAsync())
                    {
                        if (!reader.IsDBNull(0)) result = reader.GetInt32(0);
						reader.Close();
                    }
                }
            }

            return result;
        }


		/// <summary>
		/// The text runs as given, with no parameters. The command gets only what DBCreateCommand()
		/// sets, because no connection or transaction is assigned here.
		/// </summary>
		[Obsolete("Ne jamais utiliser une requête SQL directement" , false )]		
		public static int LookUpInt(string sql, ClientProvider cnx = null)
		{
			if (cnx == null) cnx = AppClient.MainCnx;
			int intRetVal = 0;
			using (System.Data.Common.DbCommand command = cnx.DBCreateCommand())
			{
				command.CommandText = sql;
				object oRet = command.ExecuteScalar();
				// ExecuteScalar returns null when there is no row, and that maps to 0. The cast
				// unboxes, so the scalar must be a boxed Int32.
				if (oRet != null) intRetVal = (int)oRet;
			}
			return intRetVal;
		}
		[Obsolete("Ne jamais utiliser une requête SQL directement" , false)]
		public async static System.Threading.Tasks.Task<int> LookUpIntAsync(string sql, ClientProvider cnx = null)
		{
			if (cnx == null) cnx = AppClient.MainCnx;
			int result = 0;
			using (System.Data.Common.DbCommand command = cnx.DBCreateCommand())
			{
				command.CommandText = sql;
				object oRet = await command.ExecuteScalarAsync();
				if (oRet != null) result = (int)oRet;
			}
			return result;
		}

		/// <summary>
		/// The caller supplies a command that is already prepared and keeps ownership of it. cnx is
		/// not used, and the command is not disposed here.
		/// </summary>
		public static int LookUpInt(System.Data.Common.DbCommand command, ClientProvider cnx = null)
		{
			object obj = command.ExecuteScalar();
			// The (int) cast unboxes the scalar directly and does no numeric conversion.
			int intRetVal = obj == null ? 0 : (int)obj;
			return intRetVal;
		}

		public async static System.Threading.Tasks.Task<int> LookUpIntAsync(System.Data.Common.DbCommand command, ClientProvider cnx = null)
		{
			object oRet = await command.ExecuteScalarAsync();
			int intRetVal = oRet == null ? 0 : (int)oRet;
			return intRetVal;
		}

		public static DateTime? LookUpDateTime<T>(string fieldName, Where criteria1, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			return LookUpDateTime<T>(fieldName, new Where[] { criteria1 }, orderBy, cnx);
		}
		public async static System.Threading.Tasks.Task<DateTime?> LookUpDateTimeAsync<T>(string fieldName, Where criteria1, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			return await LookUpDateTimeAsync<T>(fieldName, new Where[] { criteria1 }, orderBy, cnx);
		}
		public static DateTime? LookUpDateTime<T>(string fieldName, Where[] criterias, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			// Stays null when the reader is null, meaning an unmapped type or no match.
			DateTime? retVal = null;
			using (System.Data.Common.DbDataReader reader = LookUpBase<T>(fieldName, criterias, orderBy, cnx))
			{
				if (reader != null)
				{
					if (reader.Read())
					{
						// A NULL column and a missing row both yield null.
						if (!reader.IsDBNull(0)) retVal = reader.GetDateTime(0);
						reader.Close();
					}
				}
			}

            return retVal;
		}

		public async static System.Threading.Tasks.Task<DateTime?> LookUpDateTimeAsync<T>(string fieldName, Where[] criterias, string orderBy = "", ClientProvider cnx = null)
			where T : IDataEntity
		{
			DateTime? result = null;
            using (System.Data.Common.DbDataReader reader = await LookUpBaseAsync<T>(fieldName, criterias, orderBy, cnx))
            {
                if (reader != null)
                {
                    if (await reader.ReadAsync())
                    {
                        if (!reader.IsDBNull(0)) result = reader.GetDateTime(0);
                        reader.Close();
                    }
                }
            }

            return result;
		}

		/// <summary>
		/// As in LookUpInt(DbCommand), the command is used as given. The cast unboxes, so the
		/// scalar must be a boxed DateTime.
		/// </summary>
		public static DateTime? LookUpDateTime(System.Data.Common.DbCommand command, ClientProvider cnx = null)
		{
			object obj = command.ExecuteScalar();
			DateTime? retVal;
			// No row and a DBNull value both give null.
			retVal = obj == null || obj is DBNull ? (DateTime?)null : (DateTime?)obj;
			return retVal;
		}

		public async static System.Threading.Tasks.Task<DateTime?> LookUpDateTimeAsync(System.Data.Common.DbCommand command, ClientProvider cnx = null)
		{
			object oRet = await command.ExecuteScalarAsync();
			DateTime? retVal;
			retVal = oRet == null || oRet is DBNull ? (DateTime?)null : (DateTime?)oRet;
			return retVal;
		}


		/// <summary>
		/// Returns false when T has no table mapping or no key property, as it does when no row
		/// matches.
		/// </summary>
		public static bool RecordExists<T>(int pkid, ClientProvider cnx = null)
			where T : IDataEntity
		{
			if (cnx == null) cnx = AppClient.MainCnx;

			System.ComponentModel.DataAnnotations.Schema.TableAttribute tableAttribute = (System.ComponentModel.DataAnnotations.Schema.TableAttribute)typeof(T).GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute);
			if (tableAttribute == null) tableAttribute = (System.ComponentModel.DataAnnotations.Schema.TableAttribute)typeof(T).BaseType.GetCustomAttributes(false).FirstOrDefault(t => t is System.ComponentModel.DataAnnotations.Schema.TableAttribute);
			if (tableAttribute == null)
			{
				return false;
			}
			// GetProperties includes inherited public properties. The property's name is used as
			// the column name, and [Key] takes priority over OldKeyAttribute.
			PropertyInfo propKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.KeyAttribute));
			if (propKey == null)
			{
				//la propriété [Key] est sélectionnée par défaut
				propKey = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.Schema.OldKeyAttribute));
				if (propKey == null)
				{
					return false;
				}
			}

			// For example, a key property Id on a table Orders with pkid 42 runs "select Id from
			// Orders where Id = @pkid" with @pkid bound to 42.
			using (System.Data.Common.DbCommand command = cnx.DBCreateCommand("select " + propKey.Name + " from " + tableAttribute.Name + " where " + propKey.Name + " = @pkid"))
			{
				command.Connection = cnx.DBClient;
				command.Transaction = cnx.DBTransac;
				// The parameter name has no "@" here, while the SQL text refers to it as @pkid.
				command.Parameters.Add(cnx.DBCreateParameter("pkid", pkid, DbType.Int32));
				using (System.Data.Common.DbDataReader reader = command.ExecuteReader())
				{
					// Only whether a first row exists matters. No limit is added, and reading
					// stops after the first row.
					if (reader.Read())
					{
						reader.Close();
						return true;
					}
					else
					{
						reader.Close();
						return false;
					}
				}
			}
		}
    }
}
