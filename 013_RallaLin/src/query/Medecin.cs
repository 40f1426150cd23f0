/*
 * Reads doctor, group, style and journal rows through the shared connection `cnx.gynCnx`. Each
 * method builds a command from `cnx.Factory`, runs a reader and turns each row into an entity
 * whose constructor receives `cnx` and the reader. Multi-row methods first get a
 * field-name-to-index map from `GynDataUtil.fieldsList` and pass it to every row. `medecinLogin`,
 * `medecins`, `groupes` and `journauxPasswordPin` return null or an empty list when the connection
 * is not open; the other methods run the query without checking.
 */
using RallaLin.database;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace RallaLin.query {
  public static class Medecin {

    //----------------------------------------------------------------------------------
    public static GLB_MEDECIN medecinLogin(Connexion cnx, string nom, string prenom, string mot_passe_medecin) {
      // Returns null when the connection is closed or when no row matches all three values.
      GLB_MEDECIN m = null;
      if (cnx.gynCnx.State != ConnectionState.Open)
        return m;

      DbCommand sel = cnx.Factory.CreateCommand();
      sel.Connection = cnx.gynCnx;
      // The three values are bound as parameters through `cnx.CreateParameter`, so the SQL text
      // itself never changes.
      sel.CommandText = "select * from GLB_MEDECIN where nom = @nom and prenom = @prenom and mot_passe_medecin = @mot_passe_medecin";
      sel.Parameters.Add(cnx.CreateParameter("nom", nom));
      sel.Parameters.Add(cnx.CreateParameter("prenom", prenom));
      sel.Parameters.Add(cnx.CreateParameter("mot_passe_medecin", mot_passe_medecin));

      using (DbDataReader reader = sel.ExecuteReader()) {
        // Only the first matching row is used; if several rows match, the rest are ignored.
        if (reader.Read())
          m = new GLB_MEDECIN(cnx, reader);
        reader.Close();
      }
      return m;
    }

    //---------------------------
    public static List<GLB_MEDECIN> medecins(Connexion cnx, DbTransaction transac = null, bool onlyMedecins = false, bool includeInactif = false, bool groupMedecin = false) {

      List<GLB_MEDECIN> list = new List<GLB_MEDECIN>();
      if (cnx.gynCnx.State != ConnectionState.Open)
        return list;

      using (DbCommand sel = cnx.Factory.CreateCommand()) {

        sel.Connection = cnx.gynCnx;
        sel.CommandText =
            "select GLB_MEDECIN.* from GLB_MEDECIN ";

        // The join is added only when both flags are set, because only that combination emits the
        // `GLB_GROUPE` condition below. A LEFT JOIN keeps doctors with no group; their group
        // columns are null, so only the first branch of the OR can admit them.
        if (groupMedecin && onlyMedecins)
          sel.CommandText += "LEFT JOIN GLB_GROUPE ON GLB_MEDECIN.code_groupe = GLB_GROUPE.code_groupe ";

        // This excludes rows with a zero or negative code. It also gives the optional clauses that
        // follow a WHERE to start from with " and".
        sel.CommandText += "where code_medecin>0 ";

        // Columns are prefixed with `GLB_MEDECIN.` because `GLB_GROUPE` also has `inactif` and
        // `est_medecin` columns, and both tables are present in the join case.
        if (!includeInactif)
          sel.CommandText += " and GLB_MEDECIN.inactif = 0 ";

        if (onlyMedecins) {
          // A true flag is stored as -1. For example, a replacement doctor (`est_remplacant` = -1)
          // is excluded unless grouping is on and its group has `est_medecin` = -1.
          if (groupMedecin)
            sel.CommandText += " and ((GLB_MEDECIN.est_medecin = -1 and GLB_MEDECIN.est_remplacant = 0) or (GLB_GROUPE.est_medecin=-1)) ";
          else
            sel.CommandText += " and est_medecin = -1 and est_remplacant = 0 ";
        }
        sel.CommandText += " order by nom,prenom";

        // When `transac` is null, the command runs outside any transaction.
        sel.Transaction = transac;
        using (DbDataReader reader = sel.ExecuteReader()) {
          // The field map is computed once per result set and reused for every row.
          Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
          while (reader.Read())
            list.Add(new GLB_MEDECIN(cnx, reader, fields));
          reader.Close();
        }
      }

      return list;
    }

    //---------------------------
    public static List<GLB_GROUPE> groupes(Connexion cnx, DbTransaction transac = null, bool includeInactif = false) {

      List<GLB_GROUPE> list = new List<GLB_GROUPE>();
      if (cnx.gynCnx.State != ConnectionState.Open)
        return list;

      using (DbCommand sel = cnx.Factory.CreateCommand()) {

        sel.Connection = cnx.gynCnx;
        sel.CommandText =
            "select * from GLB_GROUPE where code_groupe >0 ";

        if (!includeInactif)
          sel.CommandText += " and inactif = 0 ";

        sel.CommandText += " order by lib_groupe";

        sel.Transaction = transac;
        using (DbDataReader reader = sel.ExecuteReader()) {
          Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
          while (reader.Read())
            list.Add(new GLB_GROUPE(cnx, reader, fields));
          reader.Close();
        }
      }
      return list;
    }


    //-----------------------
    public static Dictionary<int, GLB_MEDECIN> medecinsAsDico(Connexion cnx) {

      // There is no filter, so inactive rows and rows with code 0 are included. `Dictionary.Add`
      // throws if two rows share a `code_medecin`.
      Dictionary<int, GLB_MEDECIN> dico = new Dictionary<int, GLB_MEDECIN>();

      DbCommand sel = cnx.Factory.CreateCommand();
      sel.Connection = cnx.gynCnx;
      sel.CommandText = "SELECT * FROM GLB_MEDECIN ORDER BY Nom,Prenom";

      using (DbDataReader reader = sel.ExecuteReader()) {
        Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
        while (reader.Read()) {
          GLB_MEDECIN med = new GLB_MEDECIN(cnx, reader, fields);
          dico.Add(med.code_medecin, med);
        }
        reader.Close();
      }
      return dico;
    }

    //-----------------------
    public static List<GLB_MEDECIN> ListMedecins(Connexion cnx, string CloseWhere) {
      List<GLB_MEDECIN> list = new List<GLB_MEDECIN>();

      DbCommand sel = cnx.Factory.CreateCommand();
      sel.Connection = cnx.gynCnx;

      // `CloseWhere` is inserted verbatim. It must be a complete condition and must not contain
      // its own ORDER BY, since one is appended next.
      sel.CommandText = "SELECT * FROM GLB_MEDECIN WHERE " + CloseWhere;
      sel.CommandText = sel.CommandText + " order by nom,prenom ";

      using (DbDataReader reader = sel.ExecuteReader()) {
        Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
        while (reader.Read()) {
          GLB_MEDECIN med = new GLB_MEDECIN(cnx, reader, fields);
          list.Add(med);
        }
        reader.Close();
      }
      return list;
    }

    //-----------------------
    public static GLB_MEDECIN Superviseur(Connexion cnx) {
      GLB_MEDECIN MedolvineSuperv = null;

      DbCommand sel = cnx.Factory.CreateCommand();
      sel.Connection = cnx.gynCnx;
      // Matches the literal name exactly. Only the first row is read, and null is returned when no
      // row matches.
      sel.CommandText = "SELECT * FROM GLB_MEDECIN WHERE nom = 'Superviseur'";

      using (DbDataReader reader = sel.ExecuteReader()) {
        if (reader.Read())
          MedolvineSuperv = new GLB_MEDECIN(cnx, reader);
        reader.Close();
      }

      return MedolvineSuperv;
    }

    //-----------------------
    public static List<OPT_STYLE> styles(Connexion cnx, int code_medecin) {

      List<OPT_STYLE> list = new List<OPT_STYLE>();
      using (DbCommand sel = cnx.Factory.CreateCommand()) {


        sel.Connection = cnx.gynCnx;

        // The `1=1` lets the optional doctor filter be appended with " and". A `code_medecin` of
        // zero or less returns the styles of all doctors.
        sel.CommandText = "SELECT * FROM OPT_STYLE WHERE 1=1 ";

        if (code_medecin > 0)
          sel.CommandText = sel.CommandText + "  and code_medecin=" + code_medecin.ToString();
        sel.CommandText += "  ORDER BY libelle";

        using (DbDataReader reader = sel.ExecuteReader()) {
          Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
          while (reader.Read())
            list.Add(new OPT_STYLE(cnx, reader, fields));
          reader.Close();
        }
      }
      return list;
    }

    //-----------------------
    public static List<WRK_JOURNAL> journauxPasswordPin(Connexion cnx, int code_medecin_parrain, int code_medecin) {
      List<WRK_JOURNAL> list = new List<WRK_JOURNAL>();
      if (cnx.gynCnx.State != ConnectionState.Open)
        return list;

      using (DbCommand sel = cnx.Factory.CreateCommand()) {

        sel.Connection = cnx.gynCnx;

        sel.CommandText = "SELECT * FROM WRK_JOURNAL WHERE type_element = 4 ";

        // With `!` as the escape character, `!_` matches a literal underscore and `%` matches any
        // text. For example, a parrain of 12 gives `RAZPWD!_12!_%`, which matches `RAZPWD_12_30`.
        // A `code_medecin` of 30 gives `RAZPWD!_%!_30`, which matches signatures ending in `_30`.
        if (code_medecin_parrain > 0)
          sel.CommandText = sel.CommandText + " and signature like 'RAZPWD!_" + code_medecin_parrain.ToString() + "!_%' escape '!'";

        // When both codes are positive, both patterns must match, which selects the entries for
        // that exact pair.
        if (code_medecin > 0)
          sel.CommandText = sel.CommandText + " and signature like 'RAZPWD!_%!_" + code_medecin.ToString() + "' escape '!'";

        // Newest entries come first.
        sel.CommandText += " order by date_action desc";
        using (DbDataReader reader = sel.ExecuteReader()) {
          Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
          while (reader.Read())
            list.Add(new WRK_JOURNAL(cnx, reader, fields));
          reader.Close();
        }
      }

      return list;
    }
  }
}
