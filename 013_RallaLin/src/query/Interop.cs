/*
 * Reads rows from the interface-related tables (interface definitions, nomenclatures, shortcuts,
 * patient, physician and appointment identifier links, HL7 patients and stays, interviews,
 * communication channels, documents, send and archive queues, macros) and turns each row into its
 * entity object. Each method gets a DbCommand from cnx.Factory, binds it to cnx.gynCnx and, for
 * methods that take one, the caller's transaction. It then appends optional filter clauses, with
 * values usually passed through cnx.CreateParameter, and runs a reader. Most methods read the
 * column list once with GynDataUtil.fieldsList and pass it with every row to the entity
 * constructor. List methods return an empty list when nothing matches and single-row methods
 * return null; the class holds no state, and the caller owns the connection and transaction.
 */
using FirebirdSql.Data.FirebirdClient;
using RallaLin.database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace RallaLin.query
{
    /// <summary>
    /// Contient un ensemble de requêtes permettant de récupérer des interfaces externes
    /// </summary>
    public static class Interop
    {

        /// <summary>
        /// Returns OPT_INTERFACE rows sorted by libelle. The default Tous adds no type condition;
        /// any other value restricts rows to that type_interface. With Tous the final text is
        /// "SELECT * FROM OPT_INTERFACE WHERE code_interface&gt;0  ORDER BY libelle".
        /// </summary>
        public static List<OPT_INTERFACE> interfaces(Connexion cnx, DbTransaction transac, TypeInterface_Enum typeInterface= TypeInterface_Enum.Tous)
        {
            var items = new List<OPT_INTERFACE>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                // The code_interface>0 condition excludes rows whose key is zero or negative. It
                // also gives the WHERE clause a fixed start, so each optional filter below can be
                // appended as " and ...".
                cmd.CommandText = @"SELECT * FROM OPT_INTERFACE WHERE code_interface>0 ";

                if (typeInterface != TypeInterface_Enum.Tous)
                {
                    cmd.CommandText += " and type_interface = @type_interface ";
                    cmd.Parameters.Add(cnx.CreateParameter("type_interface", typeInterface));
                }

                // ORDER BY must be appended after every filter; a condition added after it would
                // produce invalid SQL.
                cmd.CommandText += " ORDER BY libelle";

                using(DbDataReader dataReader = cmd.ExecuteReader())
                {
                    // The column list is computed once from the reader's schema and reused for
                    // every row, so each constructor does not have to rediscover it.
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new OPT_INTERFACE(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }
        /// <summary>
        /// Same query as the first overload, plus an optional mnemonique match. An empty mnemonique
        /// adds no condition, and a null one throws a NullReferenceException at the Length check.
        /// The match rule depends on cnx.DatabaseProvider, as the switch below shows.
        /// </summary>
        public static List<OPT_INTERFACE> interfaces(Connexion cnx, DbTransaction transac, string mnemonique, TypeInterface_Enum typeInterface = TypeInterface_Enum.Tous)
        {
            var items = new List<OPT_INTERFACE>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM OPT_INTERFACE WHERE code_interface>0 ";

                if (typeInterface != TypeInterface_Enum.Tous)
                {
                    cmd.CommandText += " and type_interface = @type_interface ";
                    cmd.Parameters.Add(cnx.CreateParameter("type_interface", typeInterface));
                }


                if (mnemonique.Length>0)
                {
                    // The switch has no default branch. On a provider other than the two named
                    // ones, a non-empty mnemonique is silently ignored and every interface of the
                    // requested type is returned.
                    switch (cnx.DatabaseProvider)
                    {
                        case "FirebirdSql.Data.FirebirdClient":
                            // Under Firebird, the value is inlined as a literal built by
                            // cnx.SqlString rather than bound as a parameter. Both sides are
                            // collated with FR_FR and then passed to UPPER, so the comparison
                            // ignores letter case under that collation.
                            cmd.CommandText += " and " + " UPPER(mnemonique COLLATE FR_FR) = UPPER(" + cnx.SqlString(mnemonique) + " COLLATE FR_FR) ";
                            break;
                        case "Devart.Data.MySql":
                            // Under Devart MySql, the value is bound as a parameter and compared
                            // with plain equality, with no UPPER or collation applied in the SQL.
                            cmd.CommandText += " and mnemonique = @mnemonique ";
                            cmd.Parameters.Add(cnx.CreateParameter("mnemonique", mnemonique));
                            break;

                    }
                }

                cmd.CommandText += " ORDER BY libelle";

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new OPT_INTERFACE(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }
        /// <summary>
        /// Reads REF_NOMENCLATURE sorted by libelle. The code_interface argument is compared
        /// against the code_passerelle column. A value of zero or less adds no filter, so every
        /// nomenclature with a positive code_passerelle is returned.
        /// </summary>
        public static List<REF_NOMENCLATURE> nomenclatures(Connexion cnx, DbTransaction transac, int code_interface)
        {
            var items = new List<REF_NOMENCLATURE>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM REF_NOMENCLATURE WHERE code_passerelle>0 ";

                if (code_interface>0) { 
                    cmd.CommandText += " and code_passerelle = @code_passerelle ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_passerelle", code_interface));
                }

                cmd.CommandText += " ORDER BY libelle";

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new REF_NOMENCLATURE(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }

        /// <summary>
        /// Returns the shortcuts visible to a group, user and computer, ordered by ordre and then
        /// libelle. Each of groups, users and computername holds either '*', which matches
        /// everyone, or a comma-delimited list. Passing 0 for a code, or an empty computerName,
        /// drops that filter entirely.
        /// </summary>
        public static List<OPT_RACCOURCI> raccourcis(Connexion cnx, DbTransaction transac, int code_groupe, int code_medecin, string computerName)
        {
            var items = new List<OPT_RACCOURCI>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                // Only these columns are selected. The params column is returned under the name
                // parametres, so readers of the result see that name rather than params.
                cmd.CommandText = @"SELECT code_raccourci, libelle, mnemonique, chemin, params as parametres, ordre, waitendprocess, actiflogin, actifliste, actifdossier, groups, users, reduceapp, imageindex, computername 
                FROM OPT_RACCOURCI WHERE code_raccourci>0 ";
                if ( code_groupe>0)
                {
                    cmd.CommandText += " and (groups = '*' or groups like @code_groupe)";
                    // The value is wrapped in commas for LIKE. For code_groupe 12 the pattern is
                    // "%,12,%", which matches ",3,12,40," but not ",112,". A list therefore only
                    // matches when every entry, including the first and last, is enclosed by
                    // commas.
                    cmd.Parameters.Add(cnx.CreateParameter("code_groupe","%,"+code_groupe.ToString()+",%"));
                }
                if (code_medecin > 0)
                {
                    cmd.CommandText += " and (users = '*' or users like @code_medecin)";
                    cmd.Parameters.Add(cnx.CreateParameter("code_medecin", "%," + code_medecin.ToString() + ",%"));
                }
                // A null computerName throws at the Length check. The value is placed inside the
                // LIKE pattern unchanged, so any % or _ it contains acts as a wildcard.
                if (computerName.Length>0)
                {
                    cmd.CommandText += " and (computername = '*' or computerName like @computerName)";
                    cmd.Parameters.Add(cnx.CreateParameter("computerName", "%," + computerName + ",%"));
                }

                cmd.CommandText += " ORDER BY ordre, libelle";

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new OPT_RACCOURCI(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }

        /// <summary>
        /// Retourne des interface avec un ipp
        /// </summary>
        public static List<SIG_INTERFACE> IPPs(Connexion cnx, DbTransaction transac, int code_patient, int code_interface)
        {
            // Both filters are optional. With code_patient and code_interface both zero or
            // negative, every SIG_INTERFACE row with a positive key is returned. No ORDER BY is
            // added, so the row order is whatever the database yields.
            var items = new List<SIG_INTERFACE>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Transaction = transac;
                cmd.Connection = cnx.gynCnx;

                cmd.CommandText = @"SELECT * FROM SIG_INTERFACE WHERE code_sig_interface>0 ";
                if (code_patient > 0)
                {
                    cmd.CommandText += " and code_patient = @code_patient";
                    cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                }

                if (code_interface > 0)
                {
                    cmd.CommandText += " and code_interface = @code_interface";
                    cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                }

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new SIG_INTERFACE(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }

        /// <summary>
        /// Retourne le premier ipp correspondant aux critères
        /// </summary>
        public static SIG_INTERFACE sigInterfaceForCriteria(Connexion cnx, DbTransaction transac, int code_patient, int code_interface, string identifiant, bool identifiantLike)
        {
            // Stays null when no row matches the criteria.
            SIG_INTERFACE item = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Transaction = transac;
                cmd.Connection = cnx.gynCnx;

                cmd.CommandText = @"SELECT * FROM SIG_INTERFACE WHERE code_sig_interface>0 ";
                if (code_patient > 0)
                {
                    cmd.CommandText += " and code_patient = @code_patient ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                }

                if (code_interface > 0)
                {
                    cmd.CommandText += " and code_interface = @code_interface ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                }

                // An empty identifiant adds no condition, and a null one throws at the Length
                // check.
                if (identifiant.Length > 0)
                {
                    if (identifiantLike)
                    {
                        // The LIKE condition text comes entirely from cnx.SqlLike and no parameter
                        // is added here, so the exact matching rule for the pattern is decided by
                        // that method.
                        cmd.CommandText += " and " + cnx.SqlLike("identifiant", identifiant);
                    }
                    else
                    {
                        cmd.CommandText += " and identifiant = @identifiant ";
                        cmd.Parameters.Add(cnx.CreateParameter("identifiant",identifiant));
                    }
                }

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    // Only the first row is read. Since the query has no ORDER BY, which row comes
                    // first when several match is not fixed by this code.
                    if (dataReader.Read())
                    {
                        item = new SIG_INTERFACE(cnx, dataReader, fieldsTable);
                    }
                    dataReader.Close();
                }
            }
            return item;
        }

        /// <summary>
        /// Retourne un ipp
        /// </summary>
        public static SIG_INTERFACE itemForInterfaceIPP(Connexion cnx, DbTransaction transac, int code_interface, string idendifiant)
        {
            // Looks up a single SIG_INTERFACE by exact interface code and identifiant. Both are
            // always part of the condition, with no skip for zero or empty values. Returns null if
            // nothing matches, and only the first row if several do.
            SIG_INTERFACE sigphysio = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM SIG_INTERFACE WHERE code_interface=@code_interface and identifiant = @identifiant";
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                cmd.Parameters.Add(cnx.CreateParameter("identifiant", idendifiant));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    if (dataReader.Read())
                    {
                        sigphysio = new SIG_INTERFACE(cnx, dataReader, fieldsTable);
                    }
                    dataReader.Close();
                }
            }

            return sigphysio;
        }


        /// <summary>
        /// Retourne un hl7_pat
        /// </summary>
        public static HL7_PATIENT itemHL7ForInterfaceIPP(Connexion cnx, DbTransaction transac, int code_interface, string ipp)
        {
            // Finds one HL7_PATIENT by exact interface code and ipp, or returns null.
            HL7_PATIENT hl7pat = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM HL7_PATIENT WHERE code_interface=@code_interface and ipp = @ipp";
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                cmd.Parameters.Add(cnx.CreateParameter("ipp", ipp));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        // Uses the HL7_PATIENT constructor that takes no precomputed field list,
                        // so no fieldsList call is made in this method.
                        hl7pat = new HL7_PATIENT(cnx, dataReader);
                    }
                    dataReader.Close();
                }
            }

            return hl7pat;
        }

        public static List<HL7_PATIENT> HL7Patients(Connexion cnx, DbTransaction transac, OPT_INTERFACE passerelle, string nom, string prenom, string nomnaiss, DateTime dateNaiss)
        {
            // Searches HL7_PATIENT with every criterion optional, sorted by nom and then prenom. A
            // null passerelle, empty name strings and DateTime.MinValue each mean that criterion
            // is not used. Null name strings throw at their Length checks.
            var items = new List<HL7_PATIENT>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Transaction = transac;
                cmd.Connection = cnx.gynCnx;
                // There is no key column to seed the clause, so "1=1" provides a WHERE that is
                // always true, letting each optional condition start with " and ".
                cmd.CommandText = @"SELECT * FROM HL7_PATIENT WHERE 1=1 ";

                if(passerelle!=null)
                {
                    cmd.CommandText += " and code_interface = @code_interface";
                    cmd.Parameters.Add(cnx.CreateParameter("code_interface", passerelle.code_interface));
                }

                if(nom.Length>0)
                {
                    // For example, nom "DUP" with every other criterion unused yields "WHERE 1=1
                    // and " followed by cnx.SqlLike("nom","DUP") and then " order by nom, prenom".
                    cmd.CommandText += " and " + cnx.SqlLike("nom", nom);
                }
                if (prenom.Length > 0)
                {
                    cmd.CommandText += " and " + cnx.SqlLike("prenom", prenom);
                }
                if (nomnaiss.Length > 0)
                {
                    cmd.CommandText += " and " + cnx.SqlLike("nom_naissance", nomnaiss);
                }
                // Callers pass DateTime.MinValue, which is also default(DateTime), to skip the
                // date filter. Any later date is compared with equality, so the stored value must
                // match it exactly, including any time part.
                if (dateNaiss>DateTime.MinValue)
                {
                    cmd.CommandText += " and date_naissance = @dateNaiss";
                    cmd.Parameters.Add(cnx.CreateParameter("dateNaiss", dateNaiss));
                }
                cmd.CommandText += " order by nom, prenom";
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new HL7_PATIENT(cnx,  dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }



        /// <summary>
        /// Retourne un hl7_sej
        /// </summary>
        public static HL7_SEJOUR sejourHL7ForInterfaceIPPISP(Connexion cnx, DbTransaction transac, int code_interface, string ipp, string iep)
        {
            // Finds one HL7_SEJOUR whose interface code, ipp and iep all match exactly, or returns
            // null. Only the first matching row is used.
            HL7_SEJOUR hl7sej = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM HL7_SEJOUR WHERE code_interface=@code_interface and ipp = @ipp and iep = @iep";
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                cmd.Parameters.Add(cnx.CreateParameter("ipp", ipp));
                cmd.Parameters.Add(cnx.CreateParameter("iep", iep));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        // Like the HL7_PATIENT lookup above, this uses the constructor overload
                        // without a field list.
                        hl7sej = new HL7_SEJOUR(cnx, dataReader);
                    }
                    dataReader.Close();
                }
            }

            return hl7sej;
        }

        /// <summary>
        /// Retourne les hl7_sej d'un ipp
        /// </summary>
        public static List<HL7_SEJOUR> sejoursHL7ForInterfaceIPP(Connexion cnx, DbTransaction transac, int code_interface, string ipp)
        {
            // Returns every HL7_SEJOUR for the interface code and ipp. No ORDER BY is added, and
            // an empty list is returned when there are none.
            List<HL7_SEJOUR> items = new List<HL7_SEJOUR>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM HL7_SEJOUR WHERE code_interface=@code_interface and ipp = @ipp";
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                cmd.Parameters.Add(cnx.CreateParameter("ipp", ipp));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new HL7_SEJOUR(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }

            return items;
        }

        /// <summary>
        /// Retourne un ipp
        /// </summary>
        public static SIG_INTERFACE IPPForInterface(Connexion cnx, int code_interface, int code_patient)
        {
            // Takes no transaction argument, so the command is created without one assigned.
            SIG_INTERFACE sigphysio = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // Both values are integers formatted straight into the SQL text. The format
                // arguments are ordered patient then interface to match {0} and {1}, which is the
                // reverse of the method's parameter order.
                cmd.CommandText = string.Format(@"SELECT * FROM SIG_INTERFACE WHERE CODE_PATIENT={0} AND CODE_INTERFACE={1}", code_patient, code_interface);
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        sigphysio = new SIG_INTERFACE(cnx, dataReader);
                    }
                    dataReader.Close();
                }
            }

            return sigphysio;
        }

        /// <summary>
        /// Retourne les medecins d'un médecin Jalladex
        /// </summary>
        public static List<SIG_MEDECIN> sig_Medecin(Connexion cnx, int code_med)
        {
            // Returns every SIG_MEDECIN row for the physician code, across all interfaces. Unlike
            // the other list methods, a code of 0 is not treated as "no filter" and matches only
            // rows stored with 0.
            var items = new List<SIG_MEDECIN>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = string.Format(@"SELECT * FROM SIG_MEDECIN WHERE CODE_MEDECIN={0}", code_med);
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new SIG_MEDECIN(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }

            return items;
        }


        /// <summary>
        /// Retourne le medecin d'interface d'un médecin Jalladex
        /// </summary>
        public static SIG_MEDECIN sig_MedecinForPasserelle(Connexion cnx, int code_medecin, int code_interface)
        {
            // Returns the first SIG_MEDECIN row for this physician and interface pair, or null.
            SIG_MEDECIN sigphysio = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = @"SELECT * FROM SIG_MEDECIN WHERE code_medecin=@code_medecin and code_interface = @code_interface";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        sigphysio = new SIG_MEDECIN(cnx, dataReader);
                    }
                    dataReader.Close();
                }
            }

            return sigphysio;
        }

        /// <summary>
        /// Retourne les medecins d'un médecin Jalladex
        /// </summary>
        public static List<SIG_MEDECIN> sig_Medecins(Connexion cnx, int code_medecin, int code_interface)
        {
            // Both criteria are optional: a value of zero or less skips that condition. With both
            // skipped, every SIG_MEDECIN row is returned. "WHERE 1=1" seeds the clause so each
            // condition can begin with " and ".
            var items = new List<SIG_MEDECIN>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = @"SELECT * FROM SIG_MEDECIN WHERE 1=1 ";
                if (code_medecin > 0) {
                    cmd.CommandText += " and code_medecin = @code_medecin ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                }
                if (code_interface > 0)
                {
                    cmd.CommandText += " and code_interface = @code_interface ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                }
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new SIG_MEDECIN(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }

            return items;
        }
        /// <summary>
        /// This overload is chosen by its string third argument. Its argument order is interface
        /// code first and then identifiant, the reverse of the int-based overload, whose physician
        /// code comes before the interface code. It returns the first row with that exact
        /// identifiant, or null.
        /// </summary>
        public static SIG_MEDECIN sig_MedecinForPasserelle(Connexion cnx, int code_interface, string identifiant)
        {
            SIG_MEDECIN sigmedecin = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = @"SELECT * FROM SIG_MEDECIN WHERE identifiant=@identifiant and code_interface = @code_interface";
                cmd.Parameters.Add(cnx.CreateParameter("identifiant", identifiant));
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        sigmedecin = new SIG_MEDECIN(cnx, dataReader);
                    }
                    dataReader.Close();
                }
            }

            return sigmedecin;
        }

        public static List<INTEROP_INTERVIEW> interviewsForCriteria(Connexion cnx, DbTransaction transac, int code_patient, int code_interface, string identifiant)
        {
            // Returns INTEROP_INTERVIEW rows with each of patient, interface and identifiant as an
            // optional exact filter. A code of zero or less, or an empty identifiant, skips that
            // filter, and a null identifiant throws at the Length check.
            var items = new List<INTEROP_INTERVIEW>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Transaction = transac;
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = @"SELECT * FROM INTEROP_INTERVIEW WHERE code_interop_interview>0 ";
                if (code_patient > 0)
                {
                    cmd.CommandText += " and code_patient = @code_patient";
                    cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                }

                if (code_interface > 0)
                {
                    cmd.CommandText += " and code_interface = @code_interface";
                    cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                }

                if (identifiant.Length > 0)
                {
                    cmd.CommandText += " and identifiant = @identifiant";
                    cmd.Parameters.Add(cnx.CreateParameter("identifiant", identifiant));
                }

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new INTEROP_INTERVIEW(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }
        /// <summary>
        /// Retourne les canaux
        /// </summary>
        public static List<PAR_COMCANAL> Canaux(Connexion cnx, int code_medecin, ComCanalType_Enum[] typesCanaux)
        {
            // Returns PAR_COMCANAL rows sorted by libelle, optionally filtered by physician and by
            // a set of channel types.
            var items = new List<PAR_COMCANAL>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = @"SELECT * FROM PAR_COMCANAL WHERE code_canal > 0";

                if (code_medecin > 0)
                {
                    cmd.CommandText += " and code_medecin = @code_medecin";
                    cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                }

                // A null or empty array adds no type filter, so channels of every type are
                // returned.
                if (typesCanaux != null && typesCanaux.Length > 0)
                {
                    // The enum values are cast to their integer values and joined into an IN list.
                    // Two types whose integer values are 1 and 3 give " and canal_type in (1,3)".
                    cmd.CommandText += " and canal_type in (" + string.Join(",", typesCanaux.Select(t => ((int)t).ToString()).ToArray()) + ")";
                }


                cmd.CommandText += " ORDER BY libelle";

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new PAR_COMCANAL(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }


        /// <summary>
        /// Reads GED_DOCUMENT rows into SIG_COLLATERAUX objects. The ClauseWhere text is appended
        /// verbatim after "WHERE ", so the caller must supply a complete SQL condition; an empty
        /// string leaves a bare WHERE, which the database rejects.
        /// </summary>
        public static List<SIG_COLLATERAUX> sig_Collateraux(Connexion cnx, string ClauseWhere)
        {
            var items = new List<SIG_COLLATERAUX>();
            DbCommand cmd = cnx.Factory.CreateCommand();
            cmd.Connection = cnx.gynCnx;
            // A CommandTimeout of 0 removes the ADO.NET time limit, so the command waits for the
            // query however long it runs.
            cmd.CommandTimeout = 0;
            cmd.CommandText = @"SELECT * FROM GED_DOCUMENT WHERE " + ClauseWhere;
            using (DbDataReader dataReader = cmd.ExecuteReader())
            {
                var fieldsTable = GynDataUtil.fieldsList(dataReader);

                while (dataReader.Read())
                {
                    items.Add(new SIG_COLLATERAUX(cnx, dataReader, fieldsTable));
                }
                dataReader.Close();
            }
            return items;
        }
        /// <summary>
        /// Returns UPS_ENVOI rows sorted by code_ups_envoi. The defaults 0 and "" leave the patient
        /// and file-name filters off. A code_interface of zero or less also drops the interface
        /// filter, so ups_envois(cnx, 0) returns every row with a positive key.
        /// </summary>
        public static List<UPS_ENVOI> ups_envois(Connexion cnx, int code_interface, int code_patient=0, string nom_fichier_source = "")
        {
            var items = new List<UPS_ENVOI>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM UPS_ENVOI where code_ups_envoi>0 ";
                if (code_interface > 0)
                {
                    cmd.CommandText += " and code_interface = @code_interface ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                }

                if (code_patient > 0)
                {
                    cmd.CommandText += " and code_patient = @code_patient ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                }

                if (nom_fichier_source.Length > 0)
                {
                    // The file name is matched exactly, not with LIKE, and a null value throws at
                    // the Length check above.
                    cmd.CommandText += " and nom_fichier_source = @nom_fichier_source ";
                    cmd.Parameters.Add(cnx.CreateParameter("nom_fichier_source", nom_fichier_source));
                }

                cmd.CommandText += " ORDER BY code_ups_envoi";

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new UPS_ENVOI(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }

        /// <summary>
        /// Mirrors ups_envois against UPS_ARCHIVE, with the same optional filters and defaults,
        /// ordered by code_ups_archive.
        /// </summary>
        public static List<UPS_ARCHIVE> ups_archives(Connexion cnx, int code_interface, int code_patient = 0, string nom_fichier_source = "")
        {
            var items = new List<UPS_ARCHIVE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "SELECT * FROM UPS_ARCHIVE where code_ups_archive>0 ";
                if (code_interface > 0)
                {
                    cmd.CommandText += " and code_interface = @code_interface ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                }

                if (code_patient > 0)
                {
                    cmd.CommandText += " and code_patient = @code_patient ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                }

                if (nom_fichier_source.Length > 0)
                {
                    cmd.CommandText += " and nom_fichier_source = @nom_fichier_source ";
                    cmd.Parameters.Add(cnx.CreateParameter("nom_fichier_source", nom_fichier_source));
                }

                cmd.CommandText += " ORDER BY code_ups_archive";

                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new UPS_ARCHIVE(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }

        /// <summary>
        /// Returns every OPT_MACRO with a positive key, ordered by code_macro. There are no
        /// filters, so the WHERE and ORDER BY parts are fixed.
        /// </summary>
        public static List<OPT_MACRO> Macros(Connexion cnx, DbTransaction transac)
        {
            var items = new List<OPT_MACRO>();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM OPT_MACRO WHERE code_macro>0 ";
                
                cmd.CommandText += " ORDER BY code_macro";
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    while (dataReader.Read())
                    {
                        items.Add(new OPT_MACRO(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }
            return items;
        }


        /// <summary>
        /// Retourne un rdv interface
        /// </summary>
        public static SIG_RDV sig_rdv_ForIdentifiant(Connexion cnx, DbTransaction transac, int code_interface, string idendifiant)
        {
            // Returns the first SIG_RDV with this interface code and exact identifiant, or null
            // when none exists.
            SIG_RDV rdv = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM SIG_RDV WHERE code_interface=@code_interface and identifiant = @identifiant";
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                cmd.Parameters.Add(cnx.CreateParameter("identifiant", idendifiant));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    if (dataReader.Read())
                    {
                        rdv = new SIG_RDV(cnx, dataReader, fieldsTable);
                    }
                    dataReader.Close();
                }
            }

            return rdv;
        }
        /// <summary>
        /// Retourne les rdv d'une interface
        /// </summary>
        public static List<SIG_RDV> sig_rdvItems_ForInterface(Connexion cnx, DbTransaction transac, int code_interface)
        {
            // Returns every SIG_RDV for the interface in no set order. Here code_interface is
            // always applied, so 0 matches only rows stored with 0 rather than meaning "all
            // interfaces".
            List<SIG_RDV> rdvs = new List<SIG_RDV> ();

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM SIG_RDV WHERE code_interface=@code_interface";
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);
                    while (dataReader.Read())
                    {
                        rdvs.Add( new SIG_RDV(cnx, dataReader, fieldsTable));
                    }
                    dataReader.Close();
                }
            }

            return rdvs;
        }

        /// <summary>
        /// Retourne un rdv interface
        /// </summary>
        public static SIG_RDV sig_rdv_ForCodeRDV(Connexion cnx, DbTransaction transac, int code_interface, int code_rdv)
        {
            // Looks up the SIG_RDV linked to an appointment code within one interface. Both values
            // are compared exactly, and the first row is returned, or null.
            SIG_RDV rdv = null;

            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = @"SELECT * FROM SIG_RDV WHERE code_interface=@code_interface and code_rdv = @code_rdv";
                cmd.Parameters.Add(cnx.CreateParameter("code_interface", code_interface));
                cmd.Parameters.Add(cnx.CreateParameter("code_rdv", code_rdv));
                using (DbDataReader dataReader = cmd.ExecuteReader())
                {
                    var fieldsTable = GynDataUtil.fieldsList(dataReader);

                    if (dataReader.Read())
                    {
                        rdv = new SIG_RDV(cnx, dataReader, fieldsTable);
                    }
                    dataReader.Close();
                }
            }

            return rdv;
        }
    }
}
