/*
 * Static query helpers read practitioners, groups, styles and journal entries from the database
 * behind a Connexion, and copy one practitioner's templates and settings onto another. Each read
 * builds a command on cnx.gynCnx, runs a data reader and turns each row into an entity by passing
 * the connection and reader to that entity's constructor. Most list queries also pass a
 * column-name-to-ordinal map from GynDataUtil.fieldsList. medecinLogin, medecins, groupes and
 * journauxPasswordPin first check that the connection is open and otherwise return null or an
 * empty list without querying. Several queries accept an optional transaction so they can run
 * inside a caller's unit of work.
 */
using System.Collections.Generic;
using RallaLin.database;

namespace RallaLin.query
{
public static class Medecin
{
    /// <summary>
    /// Looks up the practitioner whose last name, first name and password all match exactly,
    /// returning null when nothing matches or the connection is not open.
    /// </summary>
    public static GLB_MEDECIN medecinLogin(Connexion cnx, string nom, string prenom, string mot_passe_medecin)
    {
        GLB_MEDECIN md = null;
        if (cnx.gynCnx.State != System.Data.ConnectionState.Open)
        {
            return md;
        }
        System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand();
        cmd.Connection = cnx.gynCnx;
        cmd.CommandText = "select * from GLB_MEDECIN where nom = @nom and prenom = @prenom and mot_passe_medecin = @mot_passe_medecin";
        // The three values go in as parameters rather than being spliced into the SQL text, so
        // quotes in a name are matched as ordinary characters.
        cmd.Parameters.Add(cnx.CreateParameter("nom", nom));
        cmd.Parameters.Add(cnx.CreateParameter("prenom", prenom));
        cmd.Parameters.Add(cnx.CreateParameter("mot_passe_medecin", mot_passe_medecin));

        using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
        {
            // Only the first matching row is read; any further rows with the same three values are
            // ignored.
            if (dr.Read())
            {
                md = new GLB_MEDECIN(cnx, dr);
            }
            dr.Close();
        }
        return md;
    }

    /// <summary>
    /// Builds the practitioner list from optional filters, sorted by last then first name. With
    /// every flag left false, the result holds every active row with code_medecin above 0.
    /// </summary>
    public static List<GLB_MEDECIN> medecins(Connexion cnx, System.Data.Common.DbTransaction transac = null, bool onlyMedecins = false, bool includeInactif = false, bool groupMedecin = false, bool excludeDoctorAndSuperviseur = false)
    {
        List<GLB_MEDECIN> ml = new List<GLB_MEDECIN>();
        // A missing or closed connection yields an empty list rather than an exception.
        if (cnx.gynCnx == null || cnx.gynCnx.State != System.Data.ConnectionState.Open)
        { return ml; }
        using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
        {
            cmd.Connection = cnx.gynCnx;
            cmd.CommandText = "select GLB_MEDECIN.* from GLB_MEDECIN ";
            // The group table is joined only when both flags are set, because only the grouped
            // branch below refers to GLB_GROUPE; groupMedecin alone changes nothing.
            if (groupMedecin && onlyMedecins)
            {
                cmd.CommandText += "LEFT JOIN GLB_GROUPE ON GLB_MEDECIN.code_groupe = GLB_GROUPE.code_groupe ";
            }
            // Rows with code_medecin of 0 or below never appear, whatever the flags.
            cmd.CommandText += "where code_medecin>0 ";
            if (!includeInactif)
            {
                cmd.CommandText += " and GLB_MEDECIN.inactif = 0 ";
            }
            if (onlyMedecins)
            {
                if (groupMedecin)
                {
                    // A row qualifies through its own flags (est_medecin = -1 and est_remplacant =
                    // 0) or, failing that, through its group's est_medecin flag. A left join keeps
                    // practitioners without a group, and only the first test can match them.
                    cmd.CommandText += " and ((GLB_MEDECIN.est_medecin = -1 and GLB_MEDECIN.est_remplacant = 0) or (GLB_GROUPE.est_medecin=-1)) ";
                }
                else
                {
                    cmd.CommandText += " and est_medecin = -1 and est_remplacant = 0 ";
                }
            }
            if (excludeDoctorAndSuperviseur)
            {
                // Two accounts are dropped by exact last name; other spellings of those names are
                // kept.
                cmd.CommandText += " and nom != 'doctor' and nom != 'Superviseur' ";
            }
            cmd.CommandText += " order by nom,prenom";
            // A null transac leaves the command outside any transaction.
            cmd.Transaction = transac;
            using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
            {
                // The column map is built once per query and shared by every row's constructor.
                Dictionary<string, int> fields = GynDataUtil.fieldsList(dr);
                while (dr.Read())
                {
                    ml.Add(new GLB_MEDECIN(cnx, dr, fields));
                }
                dr.Close();
            }
        }
        return ml;
    }

    /// <summary>
    /// Returns groups with code_groupe above 0, active only unless includeInactif is true, sorted
    /// by label.
    /// </summary>
    public static List<GLB_GROUPE> groupes(Connexion cnx, System.Data.Common.DbTransaction transac = null, bool includeInactif = false)
    {
        List<GLB_GROUPE> ml = new List<GLB_GROUPE>();
        if (cnx.gynCnx.State != System.Data.ConnectionState.Open)
        { return ml; }
        using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
        {
            cmd.Connection = cnx.gynCnx;
            cmd.CommandText = "select * from GLB_GROUPE where code_groupe >0 ";
            if (!includeInactif)
            {
                cmd.CommandText += " and inactif = 0 ";
            }
            cmd.CommandText += " order by lib_groupe";
            cmd.Transaction = transac;
            using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
            {
                Dictionary<string, int> fields = GynDataUtil.fieldsList(dr);
                while (dr.Read())
                {
                    ml.Add(new GLB_GROUPE(cnx, dr, fields));
                }
                dr.Close();
            }
        }
        return ml;
    }

    /// <summary>
    /// Keys every practitioner row by code_medecin, with no filter on activity or code value.
    /// Dictionary.Add throws if two rows carry the same code_medecin.
    /// </summary>
    public static Dictionary<int, GLB_MEDECIN> medecinsAsDico(Connexion cnx)
    {
        Dictionary<int, GLB_MEDECIN> medecins = new Dictionary<int, GLB_MEDECIN>();
        System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand();
        cmd.Connection = cnx.gynCnx;
        cmd.CommandText = "SELECT * FROM GLB_MEDECIN ORDER BY Nom,Prenom";
        using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
        {
            Dictionary<string, int> fields = GynDataUtil.fieldsList(dr);
            while (dr.Read())
            {
                GLB_MEDECIN md = new GLB_MEDECIN(cnx, dr, fields);
                medecins.Add(md.code_medecin, md);
            }
            dr.Close();
        }
        return medecins;
    }
    /// <summary>
    /// List Medecin filtre par code
    /// </summary>
    /// <param name="CloseWhere"> code_medecin >0 </param>
    public static List<GLB_MEDECIN> ListMedecins(Connexion cnx, string CloseWhere, System.Data.Common.DbTransaction t = null)
    {
        List<GLB_MEDECIN> list = new List<GLB_MEDECIN>();
        using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
        {
            cmd.Connection = cnx.gynCnx;
            // The transaction is attached only when one is given.
            if (t != null) cmd.Transaction = t;
            // CloseWhere is pasted verbatim after WHERE, so it must be a complete SQL condition;
            // the ordering clause is appended after it.
            cmd.CommandText = "SELECT * FROM GLB_MEDECIN WHERE " + CloseWhere;
            cmd.CommandText += " order by nom,prenom ";
            using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
            {
                Dictionary<string, int> fields = GynDataUtil.fieldsList(dr);
                while (dr.Read())
                {
                    list.Add(new GLB_MEDECIN(cnx, dr, fields));
                }
                dr.Close();
            }
        }
        return list;
    }

    /// <summary>
    /// Returns the first row whose last name is exactly 'Superviseur', or null when there is none.
    /// </summary>
    public static GLB_MEDECIN Superviseur(Connexion cnx)
    {
        GLB_MEDECIN superviseur = null;
        System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand();
        cmd.Connection = cnx.gynCnx;
        cmd.CommandText = "SELECT * FROM GLB_MEDECIN WHERE nom = 'Superviseur'";
        using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
        {
            if (dr.Read())
            {
                superviseur = new GLB_MEDECIN(cnx, dr);
            }
            dr.Close();
        }
        return superviseur;
    }

    public static List<int> GetAllMedecinsIds(Connexion cnx)
    {
        List<int> doc = new List<int>();
        System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand();
        cmd.Connection = cnx.gynCnx;
        // Unlike medecins, no filter applies here: inactive rows and codes of 0 or below are
        // included.
        cmd.CommandText = "SELECT code_medecin FROM GLB_MEDECIN";
        using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
        {
            Dictionary<string, int> fields = GynDataUtil.fieldsList(dr);
            while (dr.Read())
            {
                doc.Add(dr.GetInt32(fields["code_medecin"]));
            }
            dr.Close();
        }
        return doc;
    }

    /// <summary>
    /// Returns display styles sorted by label: those of one practitioner when code_medecin is above
    /// 0, or all styles for any value of 0 or below.
    /// </summary>
    public static List<OPT_STYLE> styles(Connexion cnx, int code_medecin)
    {
        List<OPT_STYLE> styl = new List<OPT_STYLE>();
        using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
        {
            cmd.Connection = cnx.gynCnx;
            // The always-true 1=1 lets the optional filter begin with "and" whether or not it is
            // added.
            cmd.CommandText = "SELECT * FROM OPT_STYLE WHERE 1=1 ";
            if (code_medecin > 0)
            {
                cmd.CommandText += "  and code_medecin=" + code_medecin.ToString();
            }
            cmd.CommandText += "  ORDER BY libelle";
            using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
            {
                Dictionary<string, int> fields = GynDataUtil.fieldsList(dr);
                while (dr.Read())
                {
                    styl.Add(new OPT_STYLE(cnx, dr, fields));
                }
                dr.Close();
            }
        }
        return styl;
    }

    /// <summary>
    /// Returns journal rows with type_element 4 whose signature matches the given sponsor and/or
    /// practitioner, newest first. A code of 0 or below drops that filter, so passing 0 for both
    /// returns every such row.
    /// </summary>
    public static List<WRK_JOURNAL> journauxPasswordPin(Connexion cnx, int code_medecin_parrain, int code_medecin)
    {
        List<WRK_JOURNAL> journals = new List<WRK_JOURNAL>();
        if (cnx.gynCnx.State != System.Data.ConnectionState.Open)
        {
            return journals;
        }
        using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
        {
            cmd.Connection = cnx.gynCnx;
            cmd.CommandText = "SELECT * FROM WRK_JOURNAL WHERE type_element = 4 ";
            if (code_medecin_parrain > 0)
            {
                // Without the underscore after the code, a prefix search for 1 would also match
                // sponsors 10, 11 and so on. The underscores are escaped so LIKE takes them literally.
                cmd.CommandText += " and signature like 'RAZPWD!_" + code_medecin_parrain.ToString() + "!_%' escape '!'";
            }
            if (code_medecin > 0)
            {
                // With no trailing wildcard, the signature must end with the code right after an
                // underscore. For code 5, RAZPWD_12_5 matches but RAZPWD_12_15 does not, because
                // the character before 5 there is 1.
                cmd.CommandText += " and signature like 'RAZPWD!_%!_" + code_medecin.ToString() + "' escape '!'";
            }
            cmd.CommandText += " order by date_action desc";
            using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
            {
                Dictionary<string, int> fields = GynDataUtil.fieldsList(dr);
                while (dr.Read())
                {
                    journals.Add(new WRK_JOURNAL(cnx, dr, fields));
                }
                dr.Close();
            }
        }
        return journals;
    }

    /// <summary>
    /// Copies the source practitioner's prescription templates (ORD_ORDO_TYPE with their
    /// ORD_TYPE_DETAIL lines, ORD_LIGNE_TYPE) and settings (OPT_PARAM_MEDECIN, OPT_PARAM_ECRAN) onto
    /// the destination, in one transaction. Returns false, with nothing changed, when either code is
    /// 0 or when a delete, read or insert throws; otherwise true.
    /// </summary>
    public static bool CopyMedecinPropertiesTo(Connexion cnx, int codeMedecinSource, int codeMedecinDestination)
    {
        // This check runs before any transaction is opened, so a zero code touches nothing.
        if (codeMedecinDestination == 0 || codeMedecinSource == 0)
        {
            return false;
        }
        bool resultat = true;
        // Each source table is read fully into its list, and its reader is closed, before any copy
        // of that table is inserted on the same connection.
        var optimizedParams = new List<OPT_PARAM_ECRAN>();
        var codeSourceParams = new List<OPT_PARAM_MEDECIN>();
        var ordosTypes = new List<ORD_ORDO_TYPE>();
        var ligneTypes = new List<ORD_LIGNE_TYPE>();
        // On MySQL, foreign key checks are switched off only around each delete, so the deletes
        // succeed whatever order the four tables are cleared in; Firebird has no such setting.
        string deleteQuery = "SET FOREIGN_KEY_CHECKS=0;" +
                "delete from {0} where code_medecin = {1};" +
                "SET FOREIGN_KEY_CHECKS=1;";
        if (cnx.DatabaseProvider != Connexion.mysql)
            deleteQuery = "delete from {0} where code_medecin = {1}";
        // The destination's existing rows are deleted in the same transaction as the copy, so a
        // failing step leaves them as they were.
        System.Data.Common.DbTransaction transac = cnx.BeginTransaction();
        try
        {
            // Destination rows are cleared before the source is read. If source and destination
            // are the same code, the reads below find nothing and the commit leaves that
            // practitioner with no rows in these tables.
            cnx.ExecuteNonQuery(string.Format(deleteQuery, "ORD_LIGNE_TYPE", codeMedecinDestination), transac);
            cnx.ExecuteNonQuery(string.Format(deleteQuery, "ORD_ORDO_TYPE", codeMedecinDestination), transac);
            cnx.ExecuteNonQuery(string.Format(deleteQuery, "OPT_PARAM_ECRAN", codeMedecinDestination), transac);
            cnx.ExecuteNonQuery(string.Format(deleteQuery, "OPT_PARAM_MEDECIN", codeMedecinDestination), transac);
            using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                // codeMedecinSource is an int, so concatenating it can only add a number to the
                // query.
                cmd.CommandText = "SELECT * FROM ORD_ORDO_TYPE WHERE CODE_MEDECIN = " + codeMedecinSource;
                using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ordosTypes.Add(new ORD_ORDO_TYPE(cnx, dr));
                    }
                    dr.Close();
                }
            }
            foreach (var ordo in ordosTypes)
            {
                // The template's lines are read under its source key and copied under its new one.
                List<ORD_TYPE_DETAIL> details;
                using (System.Data.Common.DbCommand cmd = cnx.CreateCommand("SELECT * FROM ORD_TYPE_DETAIL WHERE CODE_ORDO_TYPE = @code_ordo_type"))
                {
                    cmd.Transaction = transac;
                    cmd.Parameters.Add(cnx.CreateParameter("code_ordo_type", ordo.code_ordo_type));
                    details = cnx.Find(cmd, dr => new ORD_TYPE_DETAIL(cnx, dr));
                }
                // The key reset has to follow the detail lookup above, which still needs the
                // source key.
                ordo.code_medecin = codeMedecinDestination;
                // Setting the key to 0 before insertIntoDB is what makes each copy a new row
                // instead of reusing the source row's key; the same holds for the other tables
                // below.
                ordo.code_ordo_type = 0;
                ordo.insertIntoDB(transac);
                foreach (var detail in details)
                {
                    // Each detail takes whatever value ordo.code_ordo_type holds after
                    // insertIntoDB, so the detail is linked to the template inserted just above.
                    detail.code_ordo_type = ordo.code_ordo_type;
                    detail.code_type_detail = 0;
                    detail.insertIntoDB(transac);
                }
            }

            using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = "SELECT * FROM ORD_LIGNE_TYPE WHERE CODE_MEDECIN = " + codeMedecinSource;
                using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ligneTypes.Add(new ORD_LIGNE_TYPE(cnx, dr));
                    }
                    dr.Close();
                }
            }
            // Line types are inserted under fresh keys of their own; they belong to no template.
            foreach (var lignetype in ligneTypes)
            {
                lignetype.code_medecin = codeMedecinDestination;
                lignetype.code_ligne_type = 0;
                lignetype.insertIntoDB(transac);
            }
            using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = "SELECT * FROM OPT_PARAM_MEDECIN WHERE CODE_MEDECIN = " + codeMedecinSource;
                using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        codeSourceParams.Add(new OPT_PARAM_MEDECIN(cnx, dr));
                    }
                    dr.Close();
                }
            }
            foreach (var param in codeSourceParams)
            {
                // The copied setting named CODE_MEDECIN_PARENT records the source as parent.
                // Copying from 7 to 12 inserts a row with code_medecin 12 and valeur_num 7,
                // whatever value the source row held.
                if (param.mnemonique == "CODE_MEDECIN_PARENT")
                {
                    param.valeur_num = codeMedecinSource;
                }
                param.code_medecin = codeMedecinDestination;
                // As with templates, a zero key makes each setting a new row for the destination.
                param.code_param_medecin = 0;
                param.insertIntoDB(transac);
            }

            using (System.Data.Common.DbCommand cmd = cnx.Factory.CreateCommand())
            {
                cmd.Connection = cnx.gynCnx;
                cmd.Transaction = transac;
                cmd.CommandText = "SELECT * FROM OPT_PARAM_ECRAN WHERE CODE_MEDECIN = " + codeMedecinSource;
                using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        optimizedParams.Add(new OPT_PARAM_ECRAN(cnx, dr));
                    }
                    dr.Close();
                }
            }
            // Screen settings are copied last and follow the same pattern: new owner, zeroed key,
            // insert.
            foreach (var param in optimizedParams)
            {
                param.code_medecin = codeMedecinDestination;
                param.code_param_ecran = 0;
                param.insertIntoDB(transac);
            }
            // The commit is reached only after all deletes and all four copies have succeeded.
            transac.Commit();
        }
        catch (System.Exception)
        {
            // Any exception from a delete, read or insert undoes the whole transaction, including
            // the deletes.
            transac.Rollback();
            resultat = false;
        }
        return resultat;
    }
}
}
