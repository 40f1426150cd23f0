/*
 * Reads the parameter tables (replacement periods, exit profiles, patient lists and their columns,
 * per-physician options, screen options, filters, sites, incidences, thesaurus) and turns each row
 * into its record object. Almost every reader method does the same steps: create a command from
 * cnx.Factory on cnx.gynCnx, append optional filters as named parameters through
 * cnx.CreateParameter, build the column map once with GynDataUtil.fieldsList, then construct one
 * record per row. Many of them return an empty list without querying when the connection is not
 * open. The OPT_PARAM_MEDECIN helpers treat code_medecin -1 as the global level, and three methods
 * work on an in-memory list of those records that the caller keeps between calls.
 */
using RallaLin.database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;


namespace RallaLin.query
{
    /// <summary>
    /// Cette classe gère les requêtes en lecture des paramètres selon les 3 niveaux disponibles.
    ///     1. paramètres de l'administrateur
    ///     2. paramètres des médecins
    ///     3. paramètres du poste
    /// </summary>
    public static class Param
    {
        /// <summary>
        /// Returns one physician's replacement periods that end on or after dateCurrent, earliest
        /// start first. Periods that are already over are left out, while current and future ones
        /// are kept. Example: with dateCurrent on 10 June, a period from 1 to 5 June is dropped and
        /// a period from 1 to 15 June is returned.
        /// </summary>
        public static List<PAR_LISTE_REMPLACEMENT> listeRemplacements(Connexion cnx, int code_medecin, DateTime dateCurrent)
        {
            List<PAR_LISTE_REMPLACEMENT> liste = new List<PAR_LISTE_REMPLACEMENT>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM PAR_LISTE_REMPLACEMENT WHERE CODE_MEDECIN = @codeMedecin and date_fin >= @dateCurrent order by date_debut ";

                cmd.Parameters.Add(cnx.CreateParameter("codeMedecin", code_medecin));
                cmd.Parameters.Add(cnx.CreateParameter("dateCurrent", dateCurrent));

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // The column map is built once from the reader and handed to every row's
                    // constructor, so the column lookup is not repeated for each row.
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new PAR_LISTE_REMPLACEMENT(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// Returns the earliest-starting global replacement period (CODE_MEDECIN -1) of substitute
        /// code_Rempl that overlaps the range. When nothing matches, it returns a
        /// default-constructed PAR_LISTE_REMPLACEMENT, never null, so callers must test the
        /// record's fields instead of testing for null.
        /// </summary>
        public static PAR_LISTE_REMPLACEMENT searchRemplacement(Connexion cnx, int code_Rempl, DateTime dateFrom, DateTime dateTo)
        {
            PAR_LISTE_REMPLACEMENT remplacement = new PAR_LISTE_REMPLACEMENT();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // code_Rempl is an int, so it is written directly into the SQL text, while the two
                // dates are sent as parameters.
                cmd.CommandText = "SELECT * FROM PAR_LISTE_REMPLACEMENT WHERE CODE_MEDECIN = -1 AND CODE_REMPLACANT = " + code_Rempl.ToString() + " ";
                // A period counts as a match when it overlaps [dateFrom, dateTo], including one
                // lying wholly between the two dates.
                cmd.CommandText += " and date_debut <= @dateTo and date_fin >= @dateFrom ";
                // Example overlap: a period from 1 to 10 March matches a search from 8 to 20
                // March, because 1 <= 20 and 10 >= 8.
                cmd.Parameters.Add(cnx.CreateParameter("dateFrom", dateFrom));
                cmd.Parameters.Add(cnx.CreateParameter("dateTo", dateTo));
                // Ordering by start date makes the row kept by the break below the earliest
                // overlapping period.
                cmd.CommandText += " order by date_debut ";

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        remplacement = new PAR_LISTE_REMPLACEMENT(cnx, reader, fields);
                        // Only the first row is mapped, and any later overlapping periods are
                        // ignored.
                        break;
                    }
                    reader.Close();
                }
            }

            return remplacement;
        }

        /// <summary>
        /// Lists every exit profile sorted by label. Unlike the list readers further down, it does
        /// not check the connection state before ExecuteReader.
        /// </summary>
        public static List<PAR_PROFIL_SORTIE> profilsSortie(Connexion cnx)
        {
            List<PAR_PROFIL_SORTIE> liste = new List<PAR_PROFIL_SORTIE>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM PAR_PROFIL_SORTIE order by libelle ";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new PAR_PROFIL_SORTIE(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }

        public static List<PAR_LISTE_PATIENT> par_liste_patient(Connexion cnx)
        {
            List<PAR_LISTE_PATIENT> liste = new List<PAR_LISTE_PATIENT>();

            // A closed connection gives an empty list, which callers cannot tell apart from an
            // empty table.
            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM PAR_LISTE_PATIENT ORDER BY ordre";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new PAR_LISTE_PATIENT(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// Returns the columns of one patient list in display order. A code_liste_patient of zero
        /// or less removes the list filter, so columns of all lists come back together.
        /// </summary>
        public static List<PAR_LISTE_COLONNE> par_liste_colonne(Connexion cnx, int code_liste_patient)
        {
            List<PAR_LISTE_COLONNE> liste = new List<PAR_LISTE_COLONNE>();

            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // The fixed condition code_colonne > 0 lets each optional filter be appended with
                // a plain "and".
                cmd.CommandText = "SELECT * FROM PAR_LISTE_COLONNE WHERE code_colonne > 0 ";

                if (code_liste_patient > 0)
                {
                    cmd.CommandText += " and code_liste_patient = @code_liste_patient ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_liste_patient", code_liste_patient));
                }
                cmd.CommandText += " order by ordre ";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new PAR_LISTE_COLONNE(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// Builds a lookup keyed by mnemonique. A negative code_medecin removes the physician
        /// filter, so rows of every physician and of the global level are mixed. A non-empty prefix
        /// becomes a LIKE pattern with cnx.JokerMany appended, for example "ECR" plus the joker.
        /// </summary>
        public static Dictionary<string, OPT_PARAM_MEDECIN> paramsMedecin(Connexion cnx, int code_medecin, string prefix="" )
        {
            Dictionary<string, OPT_PARAM_MEDECIN> param = new Dictionary<string, OPT_PARAM_MEDECIN>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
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
                    cmd.Parameters.Add(cnx.CreateParameter("prefix", prefix + cnx.JokerMany));
                }
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        OPT_PARAM_MEDECIN opt_param_medecin = new OPT_PARAM_MEDECIN(cnx, reader, fields);
                        // When several rows share a mnemonique, such as the same option for two
                        // physicians once the physician filter is off, only the first row read is
                        // kept. The query has no ORDER BY, so which row that is depends on the
                        // database.
                        if (!param.ContainsKey(opt_param_medecin.mnemonique))
                        {
                            param.Add(opt_param_medecin.mnemonique, opt_param_medecin);
                        }
                    }
                    reader.Close();
                }
            }

            return param;
        }
        /// <summary>
        /// Reads the single global option (code_medecin -1) whose mnemonique matches exactly, or
        /// returns null if there is none. The optional transaction lets the read run inside a
        /// caller's pending transaction. Returning from inside the using blocks still disposes the
        /// reader and the command.
        /// </summary>
        public static OPT_PARAM_MEDECIN paramGlobal(Connexion cnx, string mnemonique, DbTransaction transac=null)
        {
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN where code_medecin=-1 AND mnemonique=@mnemonique";

                DbParameter wparMnemonique = cnx.CreateParameter("mnemonique", mnemonique);
                cmd.Parameters.Add(wparMnemonique);
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    if (reader.Read())
                    {
                        return new OPT_PARAM_MEDECIN(cnx, reader, fields);
                    }
                    reader.Close();
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first matching option or null. Here code_medecin 0 means no physician
        /// filter, while -1 selects the global level; paramsMedecin uses "negative" for no filter
        /// instead. An empty mnemonique adds no filter. A mnemonique containing '%' is matched with
        /// LIKE using the caller's own wildcards, and any other mnemonique is matched exactly.
        /// There is no ORDER BY, so with several matches the row returned depends on the database.
        /// </summary>
        public static OPT_PARAM_MEDECIN Opt_Param_Medecin(Connexion cnx, int code_medecin, string mnemonique, DbTransaction transac=null)
        {
            OPT_PARAM_MEDECIN param = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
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
                        cmd.CommandText += " and mnemonique like @mnemonique ";
                    else
                        cmd.CommandText += " and mnemonique = @mnemonique ";
                }

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // This constructor is called without a column map, unlike every other read
                        // in this class.
                        param = new OPT_PARAM_MEDECIN(cnx, reader);
                    }
                    reader.Close();
                }
            }

            return param;
        }
        /// <summary>
        /// Same mnemonique rules as Opt_Param_Medecin, including '%' switching to LIKE, but across
        /// all physicians and returning every matching row.
        /// </summary>
        public static List<OPT_PARAM_MEDECIN> Opt_Param_Medecins(Connexion cnx, string mnemonique, DbTransaction transac=null)
        {
            List<OPT_PARAM_MEDECIN> liste = new List<OPT_PARAM_MEDECIN>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN WHERE code_param_medecin > 0 ";

                if (mnemonique.Length > 0)
                {
                    cmd.Parameters.Add(cnx.CreateParameter("mnemonique", mnemonique));
                    if (mnemonique.Contains('%'))
                        cmd.CommandText += " and mnemonique like @mnemonique ";
                    else
                        cmd.CommandText += " and mnemonique = @mnemonique ";
                }

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new OPT_PARAM_MEDECIN(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// Same filters as Opt_Param_Medecin, with code_medecin 0 meaning any physician, but it
        /// returns every matching row instead of the first.
        /// </summary>
        public static List<OPT_PARAM_MEDECIN> Opt_Param_Medecins(Connexion cnx, int code_medecin, string mnemonique, DbTransaction transac=null)
        {
            List<OPT_PARAM_MEDECIN> liste = new List<OPT_PARAM_MEDECIN>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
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
                        cmd.CommandText += " and mnemonique like @mnemonique ";
                    else
                        cmd.CommandText += " and mnemonique = @mnemonique ";
                }

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new OPT_PARAM_MEDECIN(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// Always filters on codemedecin, including 0 and -1, and treats mnemonique as a prefix.
        /// Example: "ECR" is sent as "ECR" followed by cnx.JokerMany, so a '%' written by the
        /// caller is not needed.
        /// </summary>
        public static List<OPT_PARAM_MEDECIN> Opt_Param_MedecinsLike(Connexion cnx, int codemedecin, string mnemonique, DbTransaction transac=null)
        {
            List<OPT_PARAM_MEDECIN> liste = new List<OPT_PARAM_MEDECIN>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN WHERE (code_medecin = @codemedecin) AND (mnemonique Like @mnemonique)";
                cmd.Parameters.Add(cnx.CreateParameter("codemedecin", codemedecin));
                cmd.Parameters.Add(cnx.CreateParameter("mnemonique", mnemonique + cnx.JokerMany));

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new OPT_PARAM_MEDECIN(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        public static List<OPT_PARAM_MEDECIN> Opt_Param_MedecinsIn(Connexion cnx, string codes_medecins, string[] listMnemoniques, DbTransaction transac=null)
        {
            // Each mnemonic has its quotes doubled and is wrapped in quotes, and a null entry
            // becomes an empty literal. Example: O'X becomes 'O''X'. An empty array leaves
            // optMnemoniques empty, so no mnemonic filter is added.
            string optMnemoniques = string.Join(",", listMnemoniques.Select(mnemonique => "'" + (mnemonique ?? "").Replace("'", "''") + "'"));

            List<OPT_PARAM_MEDECIN> liste = new List<OPT_PARAM_MEDECIN>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = "select * from OPT_PARAM_MEDECIN where code_param_medecin>0";
                // An empty codes_medecins string adds no physician filter. A non-numeric or empty
                // entry, as in "3,,7", makes int.Parse throw a FormatException before the query
                // runs.
                if (codes_medecins.Length > 0)
                {
                    cmd.CommandText += " and code_medecin in (" + codesMedecinsParameters(cnx, cmd, codes_medecins) + ")";
                }
                if (optMnemoniques.Length > 0)
                {
                    cmd.CommandText += " and mnemonique in (" + optMnemoniques + ")";
                }
                cmd.CommandText += " ORDER BY libelle ";

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new OPT_PARAM_MEDECIN(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// Answers from the caller's cached list, without any query. A missing parameter is created
        /// with valeur_num 0, marked Added and appended to the list, so the call changes the list
        /// and the answer is false. Any non-zero value counts as activated, so both the -1 written
        /// by SaveParam for true and a 1 count.
        /// </summary>
        public static bool IsParamMedecinActivated(Connexion cnx, List<OPT_PARAM_MEDECIN> parametres, int codeMedecin, string mnemonique)
        {
            OPT_PARAM_MEDECIN paraMedecinCache = parametres.Find(t => t.code_medecin == codeMedecin && t.mnemonique == mnemonique);
            if (paraMedecinCache == null)
            {
                //Cas où le paramètre n'a pas encore été créé
                paraMedecinCache = new OPT_PARAM_MEDECIN(cnx) { code_medecin = codeMedecin, recordState = RecordState.Added, mnemonique = mnemonique, valeur_num = 0 };
                parametres.Add(paraMedecinCache);
            }
            return paraMedecinCache.valeur_num != 0;
        }
        /// <summary>
        /// Same lookup and placeholder creation as IsParamMedecinActivated, but it returns the raw
        /// valeur_num, which is 0 for a parameter that did not exist yet.
        /// </summary>
        public static int GetParamMedecinValue(Connexion cnx, List<OPT_PARAM_MEDECIN> parametres, int codeMedecin, string mnemonique)
        {
            OPT_PARAM_MEDECIN paraMedecinCache = parametres.Find(t => t.code_medecin == codeMedecin && t.mnemonique == mnemonique);
            if (paraMedecinCache == null)
            {
                //Cas où le paramètre n'a pas encore été créé
                paraMedecinCache = new OPT_PARAM_MEDECIN(cnx) { code_medecin = codeMedecin, recordState = RecordState.Added, mnemonique = mnemonique, valeur_num = 0 };
                parametres.Add(paraMedecinCache);
            }
            return paraMedecinCache.valeur_num;
        }

        /// <summary>
        /// Writes one value and saves it at once. The lookup matches on mnemonique only, so in a
        /// list that holds several physicians' rows the first row with that mnemonique is updated
        /// whatever its code_medecin. The code_medecin argument is used only when a new record has
        /// to be created, and that new record is saved but not added to paramMedecin. Only int,
        /// string and bool are handled.
        /// </summary>
        public static void SaveParam<T>(Connexion cnx, List<OPT_PARAM_MEDECIN> paramMedecin, string mnemonique, T valeur, DbTransaction transac = null, int code_medecin = -1)
        {
            OPT_PARAM_MEDECIN param = paramMedecin.Find(t => t.mnemonique == mnemonique);
            if (param != null)
            {
                param.recordState = RecordState.Modified;
            }
            else
            {
                param = new OPT_PARAM_MEDECIN(cnx) { recordState = RecordState.Added, mnemonique = mnemonique, code_medecin = code_medecin };
            }

            // Sauvegarde en fonction du type
            if (typeof(T) == typeof(int))
            {
                // Casting through object is needed because a generic T cannot be cast directly to
                // int. Reaching this branch means T is int, so the unboxing matches.
                param.valeur_num = (int)(object)valeur;
            }
            else if (typeof(T) == typeof(string))
            {
                param.valeur_chaine = (string)(object)valeur;
            }
            else if (typeof(T) == typeof(bool))
            {
                param.valeur_num = (bool)(object)valeur ? -1 : 0; // 0 pour false, -1 pour true
            }
            else
            {
                // When a matching record was found, it has already been marked Modified by the
                // time this exception is thrown, and nothing has been saved.
                throw new ArgumentException("Le type de la valeur n'est pas pris en charge.");
            }

            // The optional transaction is passed on, so the write can belong to the caller's
            // transaction.
            param.saveToDB(transac);
        }

        /// <summary>
        /// Returns every screen option ordered by code, or an empty list when the connection is not
        /// open.
        /// </summary>
        public static List<OPT_PARAM_ECRAN> Opt_Param_Ecran(Connexion cnx)
        {
            List<OPT_PARAM_ECRAN> liste = new List<OPT_PARAM_ECRAN>();

            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM OPT_PARAM_ECRAN ORDER BY code_param_ecran";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new OPT_PARAM_ECRAN(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        public static List<OPT_PARAM_ECRAN> Opt_Param_Ecran_WithFilters(Connexion cnx, string codes_medecins, string station, string nom_fenetre)
        {
            List<OPT_PARAM_ECRAN> liste = new List<OPT_PARAM_ECRAN>();

            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM OPT_PARAM_ECRAN ";

                string optFilters = "";
                if (codes_medecins.Length > 0)
                {
                    if (optFilters == "")
                        optFilters = optFilters + " where ";
                    else
                        optFilters = optFilters + " and ";
                    optFilters = optFilters + " code_medecin in (" + codesMedecinsParameters(cnx, cmd, codes_medecins) + ")";
                }


                if (nom_fenetre.Length > 0)
                {
                    if (optFilters == "")
                        optFilters = optFilters + " where ";
                    else
                        optFilters = optFilters + " and ";
                    optFilters = optFilters + " nom_fenetre in (" + nomsFenetresParameters(cnx, cmd, nom_fenetre) + ")";
                }

                if (station.Length > 0)
                {
                    if (optFilters == "")
                        optFilters = optFilters + " where ";
                    else
                        optFilters = optFilters + " and ";
                    optFilters = optFilters + " station = @station";
                    cmd.Parameters.Add(cnx.CreateParameter("station", station));
                }

                // The filters are added before ORDER BY because SQL requires WHERE to come before
                // it.
                cmd.CommandText += optFilters;
                cmd.CommandText += " ORDER BY code_param_ecran ";

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new OPT_PARAM_ECRAN(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }

        private static string codesMedecinsParameters(Connexion cnx, DbCommand cmd, string codes_medecins)
        {
            List<string> noms = new List<string>();
            foreach (string code in codes_medecins.Split(','))
            {
                string nom = "code_medecin" + noms.Count;
                cmd.Parameters.Add(cnx.CreateParameter(nom, int.Parse(code.Trim())));
                noms.Add("@" + nom);
            }
            return string.Join(",", noms);
        }

        private static string nomsFenetresParameters(Connexion cnx, DbCommand cmd, string nom_fenetre)
        {
            // The whole string must be one or more single-quoted names separated by commas, with
            // '' standing for a quote inside a name. Example: "'Main', 'O''Brien'" passes, while a
            // bare Main or an unclosed quote throws ArgumentException before any parameter is
            // added.
            if (!Regex.IsMatch(nom_fenetre, @"^\s*'(?:[^']|'')*'(?:\s*,\s*'(?:[^']|'')*')*\s*$"))
            {
                throw new ArgumentException("Liste de fenêtres invalide.", "nom_fenetre");
            }
            List<string> noms = new List<string>();
            // Each match captures the text between one pair of quotes. The doubled quotes are
            // turned back into single ones, so 'O''Brien' is sent as the value O'Brien, and the
            // parameter carries no SQL quoting.
            foreach (Match m in Regex.Matches(nom_fenetre, @"'((?:[^']|'')*)'"))
            {
                string nom = "nom_fenetre" + noms.Count;
                cmd.Parameters.Add(cnx.CreateParameter(nom, m.Groups[1].Value.Replace("''", "'")));
                noms.Add("@" + nom);
            }
            return string.Join(",", noms);
        }

        /// <summary>
        /// Returns every filter sorted by label, or an empty list when the connection is not open.
        /// </summary>
        public static List<PAR_FILTRE> par_filtre(Connexion cnx)
        {
            List<PAR_FILTRE> liste = new List<PAR_FILTRE>();

            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM PAR_FILTRE ORDER BY libelle";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new PAR_FILTRE(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// Returns every site, including inactive ones and non-positive codes, sorted by label.
        /// listeSites below applies those exclusions.
        /// </summary>
        public static List<PAR_SITE> par_site(Connexion cnx)
        {
            List<PAR_SITE> liste = new List<PAR_SITE>();

            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM PAR_SITE ORDER BY libelle";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new PAR_SITE(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// optTypeIncidence -1 and optNomLabo "" turn their filters off. Both values are written
        /// into the SQL text: the type as a number, and the name trimmed with its quotes doubled.
        /// Example: type 2 and "O'Lab" give WHERE type_incidence = 2 AND libelle = 'O''Lab'. A name
        /// made only of spaces is not empty, so it filters on libelle = ''. No order is requested.
        /// </summary>
        public static List<PAR_INCIDENCE> par_incidence(Connexion cnx, int optTypeIncidence=-1, string optNomLabo="")
        {
            List<PAR_INCIDENCE> liste = new List<PAR_INCIDENCE>();

            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            string cmdText = "SELECT * FROM PAR_INCIDENCE";
            string optWhere = "";
            if (optTypeIncidence >= 0)
            {
                optWhere = optWhere + " type_incidence = " + optTypeIncidence.ToString();
            }
            if (optNomLabo != "")
            {
                if (optWhere != "")
                    optWhere += " AND ";
                optWhere = optWhere + " libelle = '" + optNomLabo.Trim().Replace("'", "''") + "'";
            }
            if (optWhere != "")
            {
                cmdText += " WHERE " + optWhere;
            }

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = cmdText;
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new PAR_INCIDENCE(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        public static List<THE_THESAURUS> The_thesaurus(Connexion cnx, int code_medecin)
        {
            List<THE_THESAURUS> liste = new List<THE_THESAURUS>(); ;

            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            string querry = "SELECT * FROM THE_THESAURUS";

            //filtrage
            string optWhere = "";
            // A negative code_medecin returns every entry. 0 returns the shared entries, whose
            // code_medecin is null or 0. A positive code also adds that physician's own entries.
            // Example: 5 gives WHERE code_medecin is null or code_medecin in (0,5).
            if (code_medecin >= 0)
            {
                optWhere += "code_medecin is null or code_medecin in (0"; ;
                if (code_medecin > 0)
                {
                    optWhere += "," + code_medecin.ToString();
                }
                optWhere += ")";

                if (optWhere != "")
                {
                    querry += " WHERE " + optWhere;
                }
            }



            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = querry;
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new THE_THESAURUS(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
        /// <summary>
        /// Returns sites with a positive code_site, sorted by ordre and then libelle. Inactive
        /// sites (inactif other than 0) are left out unless includeInactif is true. A closed
        /// connection gives an empty list.
        /// </summary>
        public static List<PAR_SITE> listeSites(Connexion cnx, bool includeInactif = false)
        {
            List<PAR_SITE> liste = new List<PAR_SITE>();

            if (cnx.gynCnx.State != ConnectionState.Open)
            {
                return liste;
            }

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM PAR_SITE where code_site>0 ";
                if (!includeInactif)
                {
                    cmd.CommandText += " and inactif = 0 ";
                }
                cmd.CommandText += " order by ordre,libelle";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        liste.Add(new PAR_SITE(cnx, reader, fields));
                    }
                    reader.Close();
                }
            }

            return liste;
        }
    }
}
