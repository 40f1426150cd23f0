/*
 * Reads parameter and reference tables through the Connexion's provider factory and its open
 * gynCnx connection, and turns each row into a typed record object. Every public method takes the
 * same path: it creates a command, builds the SQL text with optional filters, binds values through
 * cnx.CreateParameter, runs a DbDataReader and builds one record per row from the reader and a
 * field list made once per query. InList is the shared helper that turns a comma-separated text
 * list into numbered parameters for IN clauses. Several readers return an empty list at once when
 * the connection is not open. The Opt_Param_Medecin family can also run inside a caller's
 * transaction.
 */
using System.Linq;

namespace RallaLin.query
{
	public static class Param
	{
		private static string InList(RallaLin.database.Connexion cnx, System.Data.Common.DbCommand cmd, string name, string values)
		{
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
			int i = 0;
			// Each pass consumes one entry and the comma after it, so a trailing comma ends the
			// loop without adding an empty entry.
			while (i < values.Length)
			{
				while (i < values.Length && char.IsWhiteSpace(values[i])) i++;
				if (i >= values.Length) break;
				object value;
				// A quoted literal is read up to its closing quote, so commas inside it stay part
				// of the value.
				if (values[i] == '\'')
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					i++;
					while (true)
					{
						if (i >= values.Length) throw new System.ArgumentException("Unterminated string literal.", name);
						if (values[i] == '\'')
						{
							// A doubled quote is an escaped quote: one quote is appended and both
							// characters are skipped.
							if (i + 1 < values.Length && values[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
							i++;
							break;
						}
						sb.Append(values[i]);
						i++;
					}
					value = sb.ToString();
					while (i < values.Length && char.IsWhiteSpace(values[i])) i++;
					// After a closing quote, only whitespace may come before the next comma or the
					// end of the text; anything else is rejected.
					if (i < values.Length && values[i] != ',') throw new System.ArgumentException("Invalid list.", name);
				}
				else
				{
					// An unquoted entry runs to the next comma or to the end of the text. An empty
					// entry, as in "1,,2", becomes an empty-string parameter.
					int end = values.IndexOf(',', i);
					if (end < 0) end = values.Length;
					string token = values.Substring(i, end - i).Trim();
					i = end;
					int number;
					// Numbers are bound as int so they compare as numbers against integer columns;
					// "12" becomes 12, while "12a" stays text.
					if (int.TryParse(token, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number)) value = number;
					else value = token;
				}
				// Steps past the comma; at the end of the text this moves i one beyond Length,
				// which ends the loop.
				i++;
				// The names are numbered by position, so two lists bound to the same command stay
				// distinct only when their name prefixes differ.
				string paramName = name + names.Count.ToString();
				cmd.Parameters.Add(cnx.CreateParameter(paramName, value));
				names.Add("@" + paramName);
			}
			// Input that holds only whitespace yields no parameters, and "NULL" keeps the IN
			// clause valid SQL; in SQL, IN (NULL) matches no row.
			return names.Count > 0 ? string.Join(", ", names) : "NULL";
		}
		/// <summary>
		/// Returns the replacement periods for one code_medecin whose date_fin is on or after
		/// dateCurrent, ordered by date_debut, so periods that ended earlier are dropped.
		/// </summary>
		public static System.Collections.Generic.List<RallaLin.database.PAR_LISTE_REMPLACEMENT> listeRemplacements(RallaLin.database.Connexion cnx, int code_medecin, System.DateTime dateCurrent)
		{
			System.Collections.Generic.List<RallaLin.database.PAR_LISTE_REMPLACEMENT> result = new System.Collections.Generic.List<RallaLin.database.PAR_LISTE_REMPLACEMENT>();
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM PAR_LISTE_REMPLACEMENT WHERE CODE_MEDECIN = @codeMedecin";
				cmd.CommandText += " and date_fin >= @dateCurrent ";
				cmd.CommandText += " order by date_debut ";
				cmd.Parameters.Add(cnx.CreateParameter("codeMedecin", code_medecin));
				cmd.Parameters.Add(cnx.CreateParameter("dateCurrent", dateCurrent));

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					// The field list is built once per reader, before the row loop, and handed to
					// each row constructor.
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new RallaLin.database.PAR_LISTE_REMPLACEMENT(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Finds the first period, ordered by date_debut, held by code_Rempl under CODE_MEDECIN =
		/// -1 in which dateFrom or dateTo falls. The bounds are inclusive. When no row matches, the
		/// default-constructed record is returned instead of null.
		/// </summary>
		public static RallaLin.database.PAR_LISTE_REMPLACEMENT searchRemplacement(RallaLin.database.Connexion cnx, int code_Rempl, System.DateTime dateFrom, System.DateTime dateTo)
		{
			database.PAR_LISTE_REMPLACEMENT result = new database.PAR_LISTE_REMPLACEMENT();
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM PAR_LISTE_REMPLACEMENT WHERE CODE_MEDECIN = -1 AND CODE_REMPLACANT = " + code_Rempl.ToString() + " ";
				// The dates are written into the SQL text by cnx.SqlDateTime rather than bound as
				// parameters; each bound date is tested against the row's date_debut to date_fin
				// range.
				cmd.CommandText += " and ((" + cnx.SqlDateTime(dateFrom, true) + " >= date_debut and " + cnx.SqlDateTime(dateFrom, true) + "<=date_fin ) ";
				cmd.CommandText += " or (" + cnx.SqlDateTime(dateTo, true) + ">=date_debut  and " + cnx.SqlDateTime(dateTo, true) + "<=date_fin )) ";
				cmd.CommandText += " order by date_debut ";

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						// Only the first row is kept; the break stops the read after it.
						result = new database.PAR_LISTE_REMPLACEMENT(cnx, drdr, fieldsList);
						break;
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Loads every output profile, ordered by libelle.
		/// </summary>
		public static System.Collections.Generic.List<RallaLin.database.PAR_PROFIL_SORTIE> profilsSortie(RallaLin.database.Connexion cnx)
		{
			System.Collections.Generic.List<RallaLin.database.PAR_PROFIL_SORTIE> result = new System.Collections.Generic.List<RallaLin.database.PAR_PROFIL_SORTIE>();
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM PAR_PROFIL_SORTIE order by libelle ";

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new RallaLin.database.PAR_PROFIL_SORTIE(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		public static System.Collections.Generic.List<database.PAR_LISTE_PATIENT> par_liste_patient(database.Connexion cnx)
		{
			System.Collections.Generic.List<database.PAR_LISTE_PATIENT> result = new System.Collections.Generic.List<database.PAR_LISTE_PATIENT>();

			// When the connection is not open, an empty list comes back before any command is
			// built.
			if (cnx.gynCnx.State != System.Data.ConnectionState.Open) return result;

			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM PAR_LISTE_PATIENT ORDER BY ordre";

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new database.PAR_LISTE_PATIENT(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// A code_liste_patient of zero or less drops that filter and loads the columns of every
		/// list. The code_colonne &gt; 0 clause gives later clauses a WHERE to add to.
		/// </summary>
		public static System.Collections.Generic.List<database.PAR_LISTE_COLONNE> par_liste_colonne(database.Connexion cnx, int code_liste_patient)
		{
			System.Collections.Generic.List<database.PAR_LISTE_COLONNE> result = new System.Collections.Generic.List<database.PAR_LISTE_COLONNE>();

			if (cnx.gynCnx.State != System.Data.ConnectionState.Open) return result;

			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM PAR_LISTE_COLONNE WHERE code_colonne > 0 ";
				if (code_liste_patient > 0)
				{
					cmd.CommandText += " and code_liste_patient = @code_liste_patient ";
					cmd.Parameters.Add(cnx.CreateParameter("code_liste_patient", code_liste_patient));
				}
				cmd.CommandText += " order by ordre ";

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new database.PAR_LISTE_COLONNE(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Maps mnemonique to its parameter row. A negative code_medecin drops the doctor filter,
		/// while zero filters on code 0. A non-empty prefix matches mnemonics that start with it,
		/// through the connection's JokerMany wildcard.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, database.OPT_PARAM_MEDECIN> paramsMedecin(database.Connexion cnx, int code_medecin, string prefix = "")
		{
			System.Collections.Generic.Dictionary<string, database.OPT_PARAM_MEDECIN> result = new System.Collections.Generic.Dictionary<string, database.OPT_PARAM_MEDECIN>();

			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN where code_param_medecin > 0 ";
				if (code_medecin >= 0)
				{
					cmd.CommandText += " and code_medecin = @code_medecin ";
					cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
				}
				if (prefix.Length > 0)
				{
					cmd.CommandText += " and mnemonique like @prefix";
					// The wildcard is appended to the bound value rather than to the SQL, so
					// "AFF_" matches every mnemonic that begins with AFF_.
					cmd.Parameters.Add(cnx.CreateParameter("prefix", prefix + cnx.JokerMany));
				}
				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						database.OPT_PARAM_MEDECIN item = new database.OPT_PARAM_MEDECIN(cnx, drdr, fieldsList);
						// When several rows share a mnemonic, for example across doctors when no
						// code is given, the first row read is kept. The query has no ORDER BY, so
						// which row comes first is up to the database.
						if (!result.ContainsKey(item.mnemonique))
						{
							result.Add(item.mnemonique, item);
						}
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Reads the global setting, the row with code_medecin = -1, for one mnemonic. When none
		/// exists the caller gets a default-constructed record, never null.
		/// </summary>
		public static RallaLin.database.OPT_PARAM_MEDECIN paramGlobal(RallaLin.database.Connexion cnx, string mnemonique)
		{
			database.OPT_PARAM_MEDECIN result = new database.OPT_PARAM_MEDECIN();
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN where (code_medecin = -1) AND (mnemonique=@mnemonique)";
				System.Data.Common.DbParameter param = cnx.CreateParameter("mnemonique", mnemonique);
				cmd.Parameters.Add(param);
				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					if (drdr.Read())
					{
						result = new database.OPT_PARAM_MEDECIN(cnx, drdr, fieldsList);
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Unlike paramsMedecin, a code_medecin of 0 here means all doctors and any other value,
		/// negative ones included, filters. An empty mnemonique drops its filter; one containing
		/// '%' is matched with LIKE, otherwise with equality. mnemonique must not be null, since
		/// its Length is read.
		/// </summary>
		public static System.Collections.Generic.List<database.OPT_PARAM_MEDECIN> Opt_Param_Medecins(database.Connexion cnx, int code_medecin, string mnemonique, System.Data.Common.DbTransaction transac = null)
		{
			System.Collections.Generic.List<database.OPT_PARAM_MEDECIN> result = new System.Collections.Generic.List<database.OPT_PARAM_MEDECIN>();
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;
				// A null transac runs the command outside any transaction; a given one must belong
				// to gynCnx.
				cmd.Transaction = transac;

				cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN WHERE code_param_medecin > 0 ";
				if (code_medecin != 0)
				{
					cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
					cmd.CommandText += " and code_medecin = @code_medecin ";
				}
				if (mnemonique.Length > 0)
				{
					cmd.Parameters.Add(cnx.CreateParameter("mnemonique", mnemonique));
					// With "AFF%" as input the text is used as a LIKE pattern; with "AFF" only
					// that exact mnemonic is returned.
					if (mnemonique.Contains('%'))
					{
						cmd.CommandText += " and mnemonique like @mnemonique ";
					}
					else
					{
						cmd.CommandText += " and mnemonique = @mnemonique ";
					}
				}

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new database.OPT_PARAM_MEDECIN(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the same filters as Opt_Param_Medecins but returns the first matching row, or null
		/// when none matches. The row is built from the reader alone, without a field list.
		/// </summary>
		public static RallaLin.database.OPT_PARAM_MEDECIN Opt_Param_Medecin(database.Connexion cnx, int code_medecin, string mnemonique,
			System.Data.Common.DbTransaction transac = null)
		{
			RallaLin.database.OPT_PARAM_MEDECIN result = null;
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;
				cmd.Transaction = transac;

				cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN WHERE code_param_medecin > 0 ";
				if (code_medecin != 0)
				{
					cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
					cmd.CommandText += " and code_medecin = @code_medecin ";
				}
				if (mnemonique.Length > 0)
				{
					cmd.Parameters.Add(cnx.CreateParameter("mnemonique", mnemonique));
					if (mnemonique.Contains('%'))
					{
						cmd.CommandText += " and mnemonique like @mnemonique ";
					}
					else
					{
						cmd.CommandText += " and mnemonique = @mnemonique ";
					}
				}

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					// The query has no ORDER BY, so when several rows match, which one comes first
					// is up to the database.
					if (drdr.Read())
					{
						result = new RallaLin.database.OPT_PARAM_MEDECIN(cnx, drdr);
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Prefix search for one doctor: a null mnemonique is treated as empty, and the JokerMany
		/// wildcard is then appended, so an empty prefix returns every setting of that doctor.
		/// </summary>
		public static System.Collections.Generic.List<RallaLin.database.OPT_PARAM_MEDECIN> Opt_Param_MedecinsLike(database.Connexion cnx, int codemedecin, string mnemonique, System.Data.Common.DbTransaction transac = null)
		{
			System.Collections.Generic.List<RallaLin.database.OPT_PARAM_MEDECIN> result = new System.Collections.Generic.List<RallaLin.database.OPT_PARAM_MEDECIN>();
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;
				cmd.Transaction = transac;

				cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN WHERE (code_medecin = @codemedecin) AND (mnemonique Like @mnemonique)";
				cmd.Parameters.Add(cnx.CreateParameter("codemedecin", codemedecin));
				cmd.Parameters.Add(cnx.CreateParameter("mnemonique", (mnemonique ?? "") + cnx.JokerMany));

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new RallaLin.database.OPT_PARAM_MEDECIN(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Both filters take comma-separated lists parsed by InList, for example "3,5" for codes
		/// and "'AFF_A','AFF_B'" for mnemonics. Either list may be empty to drop its filter, and
		/// results are ordered by libelle.
		/// </summary>
		public static System.Collections.Generic.List<RallaLin.database.OPT_PARAM_MEDECIN> Opt_Param_MedecinsIn(RallaLin.database.Connexion cnx, string codes_medecins, string mnemoniques,
			System.Data.Common.DbTransaction transac = null)
		{
			System.Collections.Generic.List<RallaLin.database.OPT_PARAM_MEDECIN> result = new System.Collections.Generic.List<RallaLin.database.OPT_PARAM_MEDECIN>();
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;
				cmd.Transaction = transac;

				cmd.CommandText = "select * from OPT_PARAM_MEDECIN where code_param_medecin>0";
				if (codes_medecins.Length > 0)
				{
					// The two prefixes differ, so the codes and the mnemonics bound to this one
					// command get distinct parameter names.
					cmd.CommandText += " and code_medecin in (" + InList(cnx, cmd, "code_medecin_", codes_medecins) + ")";
				}
				if (mnemoniques.Length > 0)
				{
					cmd.CommandText += " and mnemonique in (" + InList(cnx, cmd, "mnemonique_", mnemoniques) + ")";
				}
				cmd.CommandText += " ORDER BY libelle ";

				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new RallaLin.database.OPT_PARAM_MEDECIN(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		public static System.Collections.Generic.List<RallaLin.database.OPT_PARAM_ECRAN> Opt_Param_Ecran(RallaLin.database.Connexion cnx)
		{
			System.Collections.Generic.List<RallaLin.database.OPT_PARAM_ECRAN> result = new System.Collections.Generic.List<RallaLin.database.OPT_PARAM_ECRAN>();

			if (cnx.gynCnx.State != System.Data.ConnectionState.Open) return result;

			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM OPT_PARAM_ECRAN ORDER BY code_param_ecran";
				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new RallaLin.database.OPT_PARAM_ECRAN(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Each non-empty filter adds a condition; the first one opens the WHERE and the others
		/// join with AND. codes_medecins and nom_fenetre are lists parsed by InList, and station is
		/// matched exactly. With all three empty, every row comes back.
		/// </summary>
		public static System.Collections.Generic.List<RallaLin.database.OPT_PARAM_ECRAN> Opt_Param_Ecran_WithFilters(RallaLin.database.Connexion cnx,
			string codes_medecins, string station, string nom_fenetre)
		{
			System.Collections.Generic.List<RallaLin.database.OPT_PARAM_ECRAN> result = new System.Collections.Generic.List<RallaLin.database.OPT_PARAM_ECRAN>();

			if (cnx.gynCnx.State != System.Data.ConnectionState.Open) return result;

			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;

				cmd.CommandText = "SELECT * FROM OPT_PARAM_ECRAN ";
				// The filters are gathered in swhere so that the WHERE keyword is written only
				// when at least one filter applies.
				string swhere = "";
				if (codes_medecins.Length > 0)
				{
					if (swhere == "")
					{
						swhere += " where ";
					}
					else
					{
						swhere += " and ";
					}
					// The InList calls add their parameters to cmd as they build the text, so the
					// parameters exist before the command runs.
					swhere += " code_medecin in (" + InList(cnx, cmd, "code_medecin_", codes_medecins) + ")";
				}

				if (nom_fenetre.Length > 0)
				{
					if (swhere == "")
					{
						swhere += " where ";
					}
					else
					{
						swhere += " and ";
					}
					swhere += " nom_fenetre in (" + InList(cnx, cmd, "nom_fenetre_", nom_fenetre) + ")";
				}

				if (station.Length > 0)
				{
					if (swhere == "")
					{
						swhere += " where ";
					}
					else
					{
						swhere += " and ";
					}
					// Station is added after the list filters, so its parameter follows theirs in
					// the command's parameter collection.
					swhere += " station = @station";
					cmd.Parameters.Add(cnx.CreateParameter("station", station));
				}

				cmd.CommandText += swhere;
				cmd.CommandText += " ORDER BY code_param_ecran ";
				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new RallaLin.database.OPT_PARAM_ECRAN(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		public static System.Collections.Generic.List<database.PAR_FILTRE> par_filtre(database.Connexion cnx)
		{
			System.Collections.Generic.List<database.PAR_FILTRE> result = new System.Collections.Generic.List<database.PAR_FILTRE>();

			if (cnx.gynCnx.State != System.Data.ConnectionState.Open) return result;

			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;
				cmd.CommandText = "SELECT * FROM PAR_FILTRE ORDER BY libelle";
				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new database.PAR_FILTRE(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Loads incidence rows, optionally filtered by type and by libelle. A negative type skips
		/// the type filter and is otherwise written into the SQL text; an empty optNomLabo skips
		/// the libelle filter.
		/// </summary>
		public static System.Collections.Generic.List<RallaLin.database.PAR_INCIDENCE> par_incidence(RallaLin.database.Connexion cnx, int optTypeIncidence = -1, string optNomLabo = "")
		{
			System.Collections.Generic.List<RallaLin.database.PAR_INCIDENCE> result = new System.Collections.Generic.List<RallaLin.database.PAR_INCIDENCE>();
			if (cnx.gynCnx.State != System.Data.ConnectionState.Open) return result;
			string query = "SELECT * FROM PAR_INCIDENCE";
			string swhere = "";
			if (optTypeIncidence >= 0)
			{
				swhere += " type_incidence = " + optTypeIncidence.ToString();
			}
			// The check uses the untrimmed text, while the bound value is trimmed: "  Labo "
			// filters on "Labo".
			if (optNomLabo != "")
			{
				if (swhere != "") swhere += " AND ";
				swhere += " libelle = @libelle";
			}
			if (swhere != "")
			{
				query += " WHERE " + swhere;
			}
			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;
				cmd.CommandText = query;
				if (optNomLabo != "")
				{
					cmd.Parameters.Add(cnx.CreateParameter("libelle", optNomLabo.Trim()));
				}
				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new RallaLin.database.PAR_INCIDENCE(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// A negative code_medecin loads the whole thesaurus. Otherwise rows with no code, code 0
		/// or the given code are returned: code 7 gives "WHERE code_medecin is null or code_medecin
		/// in (0,7)".
		/// </summary>
		public static System.Collections.Generic.List<RallaLin.database.THE_THESAURUS> The_thesaurus(RallaLin.database.Connexion cnx, int code_medecin)
		{
			System.Collections.Generic.List<RallaLin.database.THE_THESAURUS> result = new System.Collections.Generic.List<RallaLin.database.THE_THESAURUS>();

			if (cnx.gynCnx.State != System.Data.ConnectionState.Open) return result;

			string query = "SELECT * FROM THE_THESAURUS";

			string swhere = "";
			if (code_medecin >= 0)
			{
				swhere += "code_medecin is null or code_medecin in (0";
				if (code_medecin >= 0)
				{
					swhere += "," + code_medecin.ToString();
				}
				swhere += ")";
				if (swhere != "")
				{
					query += " WHERE " + swhere;
				}
			}

			using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
			{
				cmd.Connection = cnx.gynCnx;
				cmd.CommandText = query;
				using (System.Data.Common.DbDataReader drdr = cmd.ExecuteReader())
				{
					System.Collections.Generic.Dictionary<string, int> fieldsList = database.GynDataUtil.fieldsList(drdr);

					while (drdr.Read())
					{
						result.Add(new RallaLin.database.THE_THESAURUS(cnx, drdr, fieldsList));
					}
					drdr.Close();
				}
			}
			return result;
		}
	}
}
