/*
 * Loads and edits prescription data through one Connexion: prescriptions, their lines, dose times
 * and prescription rows, sub-prescriptions, per-doctor alert settings in ORD_SAM, e-prescription
 * traces, reason labels, reference lists and templates. Nearly every method builds a DbCommand on
 * cnx.gynCnx, adds named parameters through cnx.CreateParameter, runs a reader, and turns each row
 * into an entity by passing the connection, the reader and the dictionary that
 * GynDataUtil.fieldsList builds from that reader. The methods share no state and can be called in
 * any order, but each one needs cnx.gynCnx to be open already. Several filters are optional: a
 * code of zero or less, or DateTime.MinValue/MaxValue, drops the matching SQL clause. The ORD_SAM
 * methods run a delete and then save a new ORD_SAM, in that order, so a rule ends up with only the
 * row that was just written.
 */
using RallaLin.database;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace RallaLin.query
{
    /**
     * Cette classe regroupe les fonctions propres à la classe ORD_ORDONNANCE
     * 
     * 
     **/
    public static class Ordonnance
    {
        /**
        * Retourne la liste des ordonnances pour un patient
        * 
        **/
        public static List<ORD_ORDONNANCE> OrdoForPatient(Connexion cnx, int code_patient)
        {
            // The result list is created before the query, so a patient with no prescriptions gets
            // an empty list, never null.
            List<ORD_ORDONNANCE> result = new List<ORD_ORDONNANCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // Rows come back in ascending code_ordonnance order, which puts the lowest code
                // first.
                cmd.CommandText = "select * from ORD_ORDONNANCE where code_patient = @code_patient order by code_ordonnance";
                cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // The field dictionary is built once per result set and given to every row
                    // constructor, so each entity reads only the columns this SELECT returned.
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_ORDONNANCE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }
        /**
        * Retourne la liste des ORD_LIGNE_ORDONNANCE pour une ordonnance
        * 
        **/
        public static List<ORD_LIGNE_ORDONNANCE> lignesForOrdo(Connexion cnx, int code_ordonnance)
        {
            List<ORD_LIGNE_ORDONNANCE> result = new List<ORD_LIGNE_ORDONNANCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // "code_ligne > 0" gives the WHERE clause a fixed first condition, so the optional
                // filter below can always start with " and ".
                cmd.CommandText = "select * from ORD_LIGNE_ORDONNANCE where code_ligne >0 ";
                // With code_ordonnance of 0 or less, no filter is added and the lines of every
                // prescription in the table are returned, sorted only by no_ordre.
                if (code_ordonnance > 0)
                {
                    cmd.CommandText += " and code_ordonnance = @code_ordonnance ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_ordonnance", code_ordonnance));
                }
                // The ORDER BY is appended last so that it follows any optional filter.
                cmd.CommandText += " order by no_ordre ";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_LIGNE_ORDONNANCE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }
        /**
        * Retourne la liste des ORD_LIGNE_MOMENT_PRISE pour une ordonnance
        * 
        **/
        public static List<ORD_LIGNE_MOMENT_PRISE> prisesForOrdo(Connexion cnx, int code_ordonnance)
        {
            List<ORD_LIGNE_MOMENT_PRISE> result = new List<ORD_LIGNE_MOMENT_PRISE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // Unlike momentsPrises, this query always filters on the prescription code and
                // orders the rows by num_ordre.
                cmd.CommandText = "select * from ORD_LIGNE_MOMENT_PRISE where code_ordonnance = @code_ordonnance order by num_ordre";
                cmd.Parameters.Add(cnx.CreateParameter("code_ordonnance", code_ordonnance));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_LIGNE_MOMENT_PRISE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }

            }
            return result;
        }

        /**
        * Retourne la liste des ORD_LIGNE_PRESCRIPTION pour une ordonnance
        * 
        **/
        public static List<ORD_LIGNE_PRESCRIPTION> prescriptionsForOrdo(Connexion cnx, int code_ordonnance)
        {
            List<ORD_LIGNE_PRESCRIPTION> result = new List<ORD_LIGNE_PRESCRIPTION>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // There is no ORDER BY here, so the order of the prescription rows is whatever the
                // database returns.
                cmd.CommandText = "select * from ORD_LIGNE_PRESCRIPTION where code_ordonnance = @code_ordonnance";
                cmd.Parameters.Add(cnx.CreateParameter("code_ordonnance", code_ordonnance));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_LIGNE_PRESCRIPTION(cnx, reader, tableDef));
                    }
                    reader.Close();
                }

            }
            return result;
        }
        /// <summary>
        /// Runs SQL supplied by the caller and maps each row to an ORD_LIGNE_ORDONNANCE, then fills
        /// extra fields from columns outside the line table. The result set must include
        /// med_posologie, auteur, source, date_creation, date_debut_tt and date_fin_tt, or the
        /// indexer lookups below throw.
        /// </summary>
        public static List<ORD_LIGNE_ORDONNANCE> lignesForCriteria(Connexion cnx, string sql)
        {
            List<ORD_LIGNE_ORDONNANCE> result = new List<ORD_LIGNE_ORDONNANCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // The caller's text is used as the whole command, and no parameters are added.
                cmd.CommandText = sql;
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        ORD_LIGNE_ORDONNANCE ligne = new ORD_LIGNE_ORDONNANCE(cnx, reader, tableDef);
                        // The provider name is compared as an exact string, so only the Devart
                        // MySQL provider takes the byte-decoding branch.
                        if (cnx.DatabaseProvider == "Devart.Data.MySql")
                        {
                            // With this provider the column comes back as a byte array and is
                            // decoded as ISO-8859-1. The cast throws if the value is anything
                            // else, DBNull included.
                            ligne.posologie = Encoding.GetEncoding("iso-8859-1").GetString((byte[])reader["med_posologie"]); // medpp_uti_text (-1,0)
                        }
                        else
                        {
                            ligne.posologie = reader["med_posologie"].ToString(); // medpp_uti_text (-1,0)
                        }
                        // ToString on a DBNull value gives an empty string, so a null auteur or
                        // source becomes "" and not null.
                        ligne.auteur =  reader["auteur"].ToString();
                        ligne.source = reader["source"].ToString();
                        // DateTime.Parse uses the current culture and throws FormatException on
                        // the empty string that a DBNull value gives. All three date columns must
                        // therefore be filled in every row.
                        ligne.date_creation = DateTime.Parse( reader["date_creation"].ToString());
                        ligne.date_debut_trt = DateTime.Parse(reader["date_debut_tt"].ToString());
                        ligne.date_fin_trt = DateTime.Parse(reader["date_fin_tt"].ToString());

                        result.Add(ligne);
                    }
                    reader.Close();
                }

            }
            return result;
        }

        /**
         * Retourne les occurrences de ORD_LIGNE_MOMENT_PRISE
         * 
         **/
        public static List<ORD_LIGNE_MOMENT_PRISE> momentsPrises(Connexion cnx, int code_ordonnance, int code_ligne)
        {
            // Returns dose-time rows, optionally filtered by prescription and by line. A value of
            // 0 or less for either argument means "no filter" on that column.
            List<ORD_LIGNE_MOMENT_PRISE> result = new List<ORD_LIGNE_MOMENT_PRISE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // The fixed "> 0" condition lets both optional filters be added with " and " in
                // any combination.
                cmd.CommandText = "select * from ORD_LIGNE_MOMENT_PRISE where code_ligne_moment_prise>0 ";
                if (code_ordonnance > 0)
                {
                    cmd.CommandText += " and code_ordonnance = @code_ordonnance ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_ordonnance", code_ordonnance));
                }
                if (code_ligne > 0)
                {
                    cmd.CommandText += " and code_ligne = @code_ligne ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_ligne", code_ligne));
                }


                // There is no ORDER BY, so rows come in the order the database returns them.
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_LIGNE_MOMENT_PRISE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }
        /**
        * Retourne la liste des ordonnances pour un patient
        * avec son poids max
        **/
        public static List<ORD_ORDONNANCE> OrdoMaxPoidsForPatient(Connexion cnx, int code_patient)
        {
            List<ORD_ORDONNANCE> result = new List<ORD_ORDONNANCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // Only prescriptions with a weight that is set and non-zero are kept. They are
                // sorted by descending code, so the first row is the one with the highest
                // code_ordonnance, not the one with the largest weight.
                cmd.CommandText = "select code_ordonnance, poids from ORD_ORDONNANCE where code_patient = @code_patient and poids is not null and poids<>0 order by code_ordonnance desc";
                cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    // The reader returns only code_ordonnance and poids, so the built
                    // ORD_ORDONNANCE holds only those two columns.
                    while (reader.Read())
                    {
                        result.Add(new ORD_ORDONNANCE(cnx, reader, tableDef));
                        // The break stops after the first row, so the list holds zero or one
                        // element.
                        break;
                    }
                    reader.Close();
                }
            }
            return result;
        }
        /**
        * Retourne la liste des ordonnances pour un patient
        * avec sa taille max
        **/
        public static List<ORD_ORDONNANCE> OrdoMaxTailleForPatient(Connexion cnx, int code_patient)
        {
            List<ORD_ORDONNANCE> result = new List<ORD_ORDONNANCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // Same pattern as the weight query: non-null, non-zero height, highest code first,
                // and only code_ordonnance and taille are selected.
                cmd.CommandText = "select code_ordonnance, taille from ORD_ORDONNANCE where code_patient = @code_patient and taille is not null and taille <>0  order by code_ordonnance desc";
                cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_ORDONNANCE(cnx, reader, tableDef));
                        // At most one element is returned: the prescription with the highest code
                        // that has a height.
                        break;
                    }
                    reader.Close();
                }
            }
            return result;
        }

        /**
        * Retourne les lignes ORD_LIGNE_ORDONNANCE en cours pour un patient
        * dans l'ordonnance "exclude_code_ordonnance" et tous les suivantes
        **/
        public static List<ORD_LIGNE_ORDONNANCE> lignesEnCours(Connexion cnx, int codePatient, int exclude_code_ordonnance)
        {
            List<ORD_LIGNE_ORDONNANCE> result = new List<ORD_LIGNE_ORDONNANCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // A line is kept if its patient matches, its prescription row has started and not
                // yet ended at the moment of the call, it has no stop date, and it does not belong
                // to the one prescription @codeOrdo. Only that single prescription code is
                // excluded. The inner join to ORD_LIGNE_PRESCRIPTION returns a line once for each
                // matching prescription row, so a line with two current rows appears twice.
                cmd.CommandText = @"select ORD_LIGNE_ORDONNANCE.* from ORD_LIGNE_ORDONNANCE 
                                        inner join ORD_ORDONNANCE on ORD_LIGNE_ORDONNANCE.code_ordonnance = ORD_ORDONNANCE.code_ordonnance
                                        inner join ORD_LIGNE_PRESCRIPTION ON ORD_LIGNE_PRESCRIPTION.code_ligne = ORD_LIGNE_ORDONNANCE.code_ligne
                                        where ORD_ORDONNANCE.code_patient = @codePatient
                                        and ORD_LIGNE_PRESCRIPTION.date_debut_trt <= @DateTimeNow
                                        and ORD_LIGNE_PRESCRIPTION.date_fin_trt >  @DateTimeNow
                                        and ORD_LIGNE_ORDONNANCE.code_ordonnance <> @codeOrdo
                                        and ORD_LIGNE_PRESCRIPTION.date_arret_trt is null 
                                        order by ORD_LIGNE_ORDONNANCE.code_ligne, ORD_LIGNE_ORDONNANCE.no_ordre";
                cmd.Parameters.Add(cnx.CreateParameter("codePatient", codePatient));
                cmd.Parameters.Add(cnx.CreateParameter("codeOrdo", exclude_code_ordonnance));
                // DateTime.Now is read once, so the start and end comparisons use the same
                // instant.
                cmd.Parameters.Add(cnx.CreateParameter("DateTimeNow", DateTime.Now));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        // The SELECT takes only ORD_LIGNE_ORDONNANCE.* columns, so the field
                        // dictionary matches the line table even though other tables are joined.
                        result.Add(new ORD_LIGNE_ORDONNANCE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }

            }
            return result;
        }

        /**
         * Retourne les occurrences de ORD_LIGNE_MOMENT_PRISE pour un patient en cours
         * dans l'ordonnance "exclude_code_ordonnance" et tous les suivantes
         **/
        public static List<ORD_LIGNE_MOMENT_PRISE> momentsEnCours(Connexion cnx, int codePatient, int exclude_code_ordonnance)
        {
            List<ORD_LIGNE_MOMENT_PRISE> result = new List<ORD_LIGNE_MOMENT_PRISE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // The date and stop conditions are the same as in lignesEnCours, applied to dose
                // times through their line. A dose time is repeated once for each current
                // prescription row of its line, because of the inner join.
                cmd.CommandText = @"select ORD_LIGNE_MOMENT_PRISE.* 
                                        from ORD_LIGNE_MOMENT_PRISE 
                                        inner join ORD_LIGNE_ORDONNANCE on ORD_LIGNE_MOMENT_PRISE.code_ligne = ORD_LIGNE_ORDONNANCE.code_ligne
                                        inner join ORD_ORDONNANCE on ORD_LIGNE_ORDONNANCE.code_ordonnance = ORD_ORDONNANCE.code_ordonnance
                                        inner join ORD_LIGNE_PRESCRIPTION ON ORD_LIGNE_PRESCRIPTION.code_ligne = ORD_LIGNE_ORDONNANCE.code_ligne
                                        where ORD_ORDONNANCE.code_patient = @codePatient
                                        and ORD_LIGNE_PRESCRIPTION.date_debut_trt <= @DateTimeNow
                                        and ORD_LIGNE_PRESCRIPTION.date_fin_trt >  @DateTimeNow
                                        and ORD_ORDONNANCE.code_ordonnance <> @codeOrdo
                                        and ORD_LIGNE_PRESCRIPTION.date_arret_trt is null 
                                        order by ORD_LIGNE_ORDONNANCE.code_ligne, ORD_LIGNE_ORDONNANCE.no_ordre";
                cmd.Parameters.Add(cnx.CreateParameter("codePatient", codePatient));
                cmd.Parameters.Add(cnx.CreateParameter("codeOrdo", exclude_code_ordonnance));
                // This uses the exact current time, unlike prescriptionsEnCours, which compares
                // against the end of today.
                cmd.Parameters.Add(cnx.CreateParameter("DateTimeNow", DateTime.Now));

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_LIGNE_MOMENT_PRISE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }

        /**
         * Retourne les occurrences de ORD_LIGNE_PRESCRIPTION pour un patient en cours
         * dans l'ordonnance "exclude_code_ordonnance" et tous les suivantes
         **/
        public static List<ORD_LIGNE_PRESCRIPTION> prescriptionsEnCours(Connexion cnx, int codePatient, int exclude_code_ordonnance)
        {
            List<ORD_LIGNE_PRESCRIPTION> result = new List<ORD_LIGNE_PRESCRIPTION>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // Selects the prescription rows themselves, so each qualifying row appears once,
                // with the same patient, period, stop-date and excluded-prescription rules as the
                // two methods above.
                cmd.CommandText = @"select ORD_LIGNE_PRESCRIPTION.* from ORD_LIGNE_PRESCRIPTION 
                                        inner join ORD_LIGNE_ORDONNANCE on ord_ligne_prescription.code_ligne = ORD_LIGNE_ORDONNANCE.code_ligne
                                        inner join ORD_ORDONNANCE on ORD_LIGNE_ORDONNANCE.code_ordonnance = ORD_ORDONNANCE.code_ordonnance
                                        where ORD_ORDONNANCE.code_patient = @codePatient
                                        and ORD_LIGNE_PRESCRIPTION.date_debut_trt <= @DateTimeNow
                                        and ORD_LIGNE_PRESCRIPTION.date_fin_trt >  @DateTimeNow
                                        and ORD_ORDONNANCE.code_ordonnance <> @codeOrdo
                                        and ORD_LIGNE_PRESCRIPTION.date_arret_trt is null";
                cmd.Parameters.Add(cnx.CreateParameter("codePatient", codePatient));
                cmd.Parameters.Add(cnx.CreateParameter("codeOrdo", exclude_code_ordonnance));
                DateTime dnow = DateTime.Now;
                // The comparison time is moved to 23:59:59 of today. Example at 14:30: a row
                // starting at 20:00 today counts as current, and one ending at 18:00 today does
                // not, because date_fin_trt must be later than 23:59:59.
                DateTime endOfDayNow = new DateTime(dnow.Year, dnow.Month, dnow.Day, 23, 59, 59);
                // This one value serves as the bound both for the start date (<=) and the end date
                // (>).
                cmd.Parameters.Add(cnx.CreateParameter("DateTimeNow", endOfDayNow));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_LIGNE_PRESCRIPTION(cnx, reader, tableDef));
                    }
                    reader.Close();
                }

            }
            return result;
        }

        /// <summary>
        /// Loads prescriptions created between two optional dates, both ends included. fieldList is
        /// placed as-is after SELECT, so a narrower list yields entities that carry only those
        /// columns.
        /// </summary>
        public static List<ORD_ORDONNANCE> ordonnances(Connexion cnx, DateTime date1, DateTime date2, string fieldList = "*")
        {
            List<ORD_ORDONNANCE> result = new List<ORD_ORDONNANCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // "code_ordonnance > 0" gives a fixed first condition so that either date filter
                // can be added with " and ".
                cmd.CommandText = string.Format("select {0} from ORD_ORDONNANCE where code_ordonnance > 0", fieldList);
                // DateTime.MinValue means there is no lower bound. Any later date adds
                // "date_creation >= @date1".
                if (date1 > DateTime.MinValue)
                {
                    cmd.CommandText += " and date_creation >= @date1 ";
                    cmd.Parameters.Add(cnx.CreateParameter("date1", date1));
                }

                // DateTime.MaxValue means there is no upper bound. Example: (MinValue, MaxValue)
                // adds no date clause and returns every prescription.
                if (date2 < DateTime.MaxValue)
                {
                    cmd.CommandText += " and date_creation <= @date2 ";
                    cmd.Parameters.Add(cnx.CreateParameter("date2", date2));
                }

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_ORDONNANCE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }

            }
            return result;
        }
        /// <summary>
        /// Returns the sub-prescriptions of one prescription, or of all prescriptions when
        /// code_ordonnance is 0 or less. No ORDER BY is applied.
        /// </summary>
        public static List<ORD_SOUS_ORDONNANCE> sousOrdonnances(Connexion cnx, int code_ordonnance)
        {
            List<ORD_SOUS_ORDONNANCE> result = new List<ORD_SOUS_ORDONNANCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // The fixed "> 0" condition lets the optional prescription filter start with " and
                // ".
                cmd.CommandText = "select * from ORD_SOUS_ORDONNANCE where code_sous_ordonnance > 0 ";
                if (code_ordonnance > 0)
                {
                    cmd.CommandText += " and code_ordonnance = @code_ordonnance ";
                    cmd.Parameters.Add(cnx.CreateParameter("code_ordonnance", code_ordonnance));
                }
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_SOUS_ORDONNANCE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Returns every ORD_SAM row for the doctor, both the all-patient rules (code_patient 0)
        /// and the per-patient rows.
        /// </summary>
        public static List<ORD_SAM> SamsForMedecin(Connexion cnx, int code_medecin)
        {
            List<ORD_SAM> result = new List<ORD_SAM>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "select * from ORD_SAM where code_medecin=@code_medecin";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_SAM(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the doctor's ORD_SAM rows that concern this patient, together with the
        /// all-patient rules that are switched off.
        /// </summary>
        public static List<ORD_SAM> InactiveSamsForPatient(Connexion cnx, int code_medecin, int code_patient)
        {
            List<ORD_SAM> result = new List<ORD_SAM>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // AND binds tighter than OR, so the filter reads code_patient=@code_patient OR
                // (code_patient=0 AND activated=0). The patient's own rows are returned whatever
                // their activated value, and all-patient rows only when activated is 0.
                cmd.CommandText = "select * from ORD_SAM where code_medecin=@code_medecin AND (code_patient=@code_patient OR code_patient=0 AND activated=0)";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_SAM(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Writes a per-patient row that switches one alert off for one patient under one doctor,
        /// and leaves the doctor's all-patient row as it is.
        /// </summary>
        public static void DeactivateSamForPatient(Connexion cnx, string samId, int code_medecin, int code_patient)
        {
            // 0 pour code_patient = régle à appliquer pour tout les patients
            // donc la ligne ici doit avoir un code_patient existant
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // This clears the patient-specific row for this alert before the patient row is
                // written. The all-patient rule (code_patient 0) is kept beside the new one.
                cmd.CommandText = "delete from ORD_SAM where code_medecin=@code_medecin and code_patient=@code_patient and sam_id=@sam_id";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                // A null samId is sent as an empty string, so the delete then matches rows whose
                // sam_id is empty.
                cmd.Parameters.Add(cnx.CreateParameter("sam_id", samId ?? string.Empty));
                cmd.ExecuteNonQuery();
            }

            // The new row is built only after the delete has run. Saving first would leave two
            // rows for the same doctor, patient and alert.
            ORD_SAM sam = new ORD_SAM(cnx);
            sam.code_medecin = code_medecin;
            sam.code_patient = code_patient;
            sam.sam_id = samId;
            sam.activated = 0;
            // sam_id is set to samId itself here, not to the empty-string substitute used in the
            // delete parameter.
            sam.saveToDB(null);
        }
        /// <summary>
        /// Sets one activation value for an alert across all of a doctor's patients by replacing
        /// every row for that doctor and alert with a single row whose code_patient is 0.
        /// </summary>
        public static void UpdateSamActivationForEveryPatient(Connexion cnx, string samId, int code_medecin, int activated)
        {
            // 0 pour code_patient = régle à appliquer pour tout les patients
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // There is no code_patient condition, so per-patient rows written by
                // DeactivateSamForPatient are deleted as well. After this call only the
                // all-patient row is left.
                cmd.CommandText = "delete from ORD_SAM where code_medecin=@code_medecin and sam_id=@sam_id";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                cmd.Parameters.Add(cnx.CreateParameter("sam_id", samId ?? string.Empty));
                cmd.ExecuteNonQuery();
            }

            // Example: activated 1 leaves one row (doctor, alert, patient 0, activated 1). A later
            // InactiveSamsForPatient call does not list it, because that query only takes
            // all-patient rows with activated 0.
            ORD_SAM sam = new ORD_SAM(cnx);
            sam.code_medecin = code_medecin;
            sam.code_patient = 0;
            sam.sam_id = samId;
            sam.activated = activated;
            sam.saveToDB(null);
        }
        /// <summary>
        /// Deletes only the row that matches doctor, alert and patient, and writes nothing back.
        /// Passing code_patient 0 targets the all-patient row of that alert.
        /// </summary>
        public static void DeleteSamForPatient(Connexion cnx, string samId, int code_medecin, int code_patient)
        {
            // code_patient = correspond au code_patient
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // All three conditions must match, so rows for other patients or other alerts are
                // left in place.
                cmd.CommandText = "delete from ORD_SAM where code_medecin=@code_medecin and sam_id=@sam_id and code_patient=@code_patient";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                cmd.Parameters.Add(cnx.CreateParameter("sam_id", samId ?? string.Empty));
                cmd.Parameters.Add(cnx.CreateParameter("code_patient", code_patient));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Loads the doctor's e-prescription traces recorded after date_begin and up to the start
        /// of today.
        /// </summary>
        public static List<TRC_EPRESCRIPTION> GetTracesPosteForMedecin(Connexion cnx, int code_medecin, DateTime date_begin)
        {
            List<TRC_EPRESCRIPTION> result = new List<TRC_EPRESCRIPTION>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // The lower bound is strict (>) and is also moved forward by one second below, so
                // a trace dated exactly date_begin or one second after it is not returned.
                cmd.CommandText = "select te.* from trc_eprescription te WHERE code_medecin=@code_medecin AND dh_action > @date_begin AND dh_action <= @date_end";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                // Example: date_begin 10:00:00 gives the condition dh_action > 10:00:01.
                cmd.Parameters.Add(cnx.CreateParameter("date_begin", date_begin.AddSeconds(1)));
                // DateTime.Today is midnight at the start of the current day, so traces recorded
                // today after midnight fall outside the range.
                cmd.Parameters.Add(cnx.CreateParameter("date_end", DateTime.Today));

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new TRC_EPRESCRIPTION(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the label of the ORD_EP_MOTIF row matching a code and a type. Only the first
        /// matching row is read.
        /// </summary>
        public static string getEPMotif(Connexion cnx, string code_ep_motif, int type)
        {
            // A default-constructed motif is kept when no row matches, and its libelle is then
            // returned as-is.
            ORD_EP_MOTIF motif = new ORD_EP_MOTIF();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // type : 2 = décision; 3 = contexte
                cmd.CommandText = "select libelle from ORD_EP_MOTIF where code_ep_motif = @code_ep_motif and type = @type";
                cmd.Parameters.Add(cnx.CreateParameter("code_ep_motif", code_ep_motif));
                cmd.Parameters.Add(cnx.CreateParameter("type", type));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // Only the libelle column is selected, so the motif built from this reader
                    // holds just that field.
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    if (reader.Read())
                    {
                        motif = new ORD_EP_MOTIF(cnx, reader, tableDef);
                    }
                    reader.Close();
                }

                // The return sits inside the using block, so the label is read before the command
                // is disposed.
                return motif.libelle;
            }
        }
        /**
         * Retourne les lignes PAR_ORDO_FREQUENCE
         * 
         **/
        public static List<PAR_ORDO_FREQUENCE> frequences(Connexion cnx)
        {
            List<PAR_ORDO_FREQUENCE> result = new List<PAR_ORDO_FREQUENCE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // Sorted by no_ordre first and then by libelle, so entries with the same no_ordre
                // are listed alphabetically.
                cmd.CommandText = "SELECT * FROM PAR_ORDO_FREQUENCE ORDER BY no_ordre, libelle";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new PAR_ORDO_FREQUENCE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }

        /**
     * Retourne les lignes PAR_ORDO_MOMENT
     * 
     **/
        public static List<PAR_ORDO_MOMENT> moments(Connexion cnx)
        {
            List<PAR_ORDO_MOMENT> result = new List<PAR_ORDO_MOMENT>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                // Dose moments are sorted by HEURE and then by LIBELLE.
                cmd.CommandText = "SELECT * FROM PAR_ORDO_MOMENT order by HEURE, LIBELLE";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new PAR_ORDO_MOMENT(cnx, reader, tableDef));
                    }
                    reader.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Loads the doctor's prescription templates, sorted by label.
        /// </summary>
        public static List<ORD_ORDO_TYPE> ordosTypes(Connexion cnx, int code_medecin, bool LAP)
        {
            List<ORD_ORDO_TYPE> result = new List<ORD_ORDO_TYPE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "select * from ORD_ORDO_TYPE where code_medecin = @code_medecin and genre = @genre order by libelle";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                // The genre parameter is fixed at 1, so only templates of that genre are returned.
                cmd.Parameters.Add(cnx.CreateParameter("genre", 1));

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_ORDO_TYPE(cnx, reader, tableDef));
                    }
                    reader.Close();
                }

            }
            return result;
        }

        /// <summary>
        /// Returns the detail rows of one prescription template, ordered by no_ordre.
        /// </summary>
        public static List<ORD_TYPE_DETAIL> detailsOrdoType(Connexion cnx, int code_ordo_type)
        {
            List<ORD_TYPE_DETAIL> result = new List<ORD_TYPE_DETAIL>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "select * from ORD_TYPE_DETAIL where code_ordo_type = @code_ordo_type order by no_ordre";
                cmd.Parameters.Add(cnx.CreateParameter("code_ordo_type", code_ordo_type));
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        result.Add(new ORD_TYPE_DETAIL(cnx, reader, tableDef));
                    }
                    reader.Close();
                }

            }
            return result;
        }

        /// <summary>
        /// Loads the doctor's line templates of genre 1, keeping those whose donnees starts with
        /// "&lt;" when LAP is true and the others when it is false.
        /// </summary>
        public static List<ORD_LIGNE_TYPE> lignesTypes(Connexion cnx, int code_medecin, bool LAP)
        {
            List<ORD_LIGNE_TYPE> result = new List<ORD_LIGNE_TYPE>();
            using (DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.CommandText = "select * from ORD_LIGNE_TYPE where code_medecin = @code_medecin and genre = @genre order by libelle";
                cmd.Parameters.Add(cnx.CreateParameter("code_medecin", code_medecin));
                cmd.Parameters.Add(cnx.CreateParameter("genre", 1));

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> tableDef = GynDataUtil.fieldsList(reader);
                    while (reader.Read())
                    {
                        // The two conditions are mutually exclusive, so each row lands on exactly
                        // one side of the LAP switch. Example: donnees "<ligne…>" is kept only
                        // when LAP is true. A DBNull donnees becomes "" and is kept only when LAP
                        // is false.
                        if ((!LAP && !reader["donnees"].ToString().StartsWith("<")) || 
                            (LAP && reader["donnees"].ToString().StartsWith("<")))
                        {
                            result.Add(new ORD_LIGNE_TYPE(cnx, reader, tableDef));
                        }
                    }
                    reader.Close();
                }

            }
            return result;
        }
    }
}
