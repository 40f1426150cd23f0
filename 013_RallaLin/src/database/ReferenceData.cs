namespace RallaLin.database
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Xml.Linq;

    /// <summary>
    /// Payer reference list. There is no deletion guard in this class, so it relies on whatever the
    /// base class allows.
    /// </summary>
    [GynTable("REF_TIERS_PAYANT", "code_tiers_payant", true)]
    public class REF_TIERS_PAYANT : GynData, IGynData {

        public int code_tiers_payant { get; set; }

        public string lib_tiers_payant { get; set; }

        public int ordre { get; set; }

        public int inactif { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public REF_TIERS_PAYANT() {
        }

        public REF_TIERS_PAYANT(int pkID) : base(pkID) {
        }

        public REF_TIERS_PAYANT(XElement item) : base(item) {
        }

        public REF_TIERS_PAYANT(Connexion pCnx) : base(pCnx) {
        }

        public REF_TIERS_PAYANT(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public REF_TIERS_PAYANT(DbDataReader reader) : base(reader) {
        }

        public REF_TIERS_PAYANT(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public REF_TIERS_PAYANT(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public REF_TIERS_PAYANT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }

    [GynTable("REF_TYPE_COLLATERAUX", "code_type_collateraux", true)]
    public class REF_TYPE_COLLATERAUX : GynData, IGynData {

        public int code_type_collateraux { get; set; }

        public string libelle { get; set; }

        public int ordre { get; set; }

        public int inactif { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public REF_TYPE_COLLATERAUX() {
        }

        public REF_TYPE_COLLATERAUX(int pkID) : base(pkID) {
        }

        public REF_TYPE_COLLATERAUX(XElement item) : base(item) {
        }

        public REF_TYPE_COLLATERAUX(Connexion pCnx) : base(pCnx) {
        }

        public REF_TYPE_COLLATERAUX(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public REF_TYPE_COLLATERAUX(DbDataReader reader) : base(reader) {
        }

        public REF_TYPE_COLLATERAUX(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public REF_TYPE_COLLATERAUX(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public REF_TYPE_COLLATERAUX(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }

        /// <summary>
        /// A relative type may be deleted only when no SIG_COLLATERAUX row uses it; a count of 0
        /// allows it.
        /// </summary>
        public override bool alloToDeleteFromDB(DbTransaction transac) {
            return this.cnx.LookUpNumeric(transac, string.Format("select count(*) from SIG_COLLATERAUX where code_type_collateraux = {0}", this.code_type_collateraux)) <= 0;
        }
    }

    [GynTable("REF_TYPE_CONTRAT", "code_type_contrat", true)]
    public class REF_TYPE_CONTRAT : GynData, IGynData {

        public int code_type_contrat { get; set; }

        public string lib_type_contrat { get; set; }

        public int ordre { get; set; }

        public int inactif { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public REF_TYPE_CONTRAT() {
        }

        public REF_TYPE_CONTRAT(int pkID) : base(pkID) {
        }

        public REF_TYPE_CONTRAT(XElement item) : base(item) {
        }

        public REF_TYPE_CONTRAT(Connexion pCnx) : base(pCnx) {
        }

        public REF_TYPE_CONTRAT(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public REF_TYPE_CONTRAT(DbDataReader reader) : base(reader) {
        }

        public REF_TYPE_CONTRAT(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public REF_TYPE_CONTRAT(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public REF_TYPE_CONTRAT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }

        /// <summary>
        /// A contract type may be deleted only when no patient row uses it.
        /// </summary>
        public override bool alloToDeleteFromDB(DbTransaction transac) {
            return this.cnx.LookUpNumeric(transac, string.Format("select count(*) from GLB_PATIENT where code_type_contrat = {0}", this.code_type_contrat)) <= 0;
        }
    }

    [GynTable("REF_TYPE_TELEPHONE", "code_type_telephone", true)]
    public class REF_TYPE_TELEPHONE : GynData, IGynData {

        public int code_type_telephone { get; set; }

        public string lib_type_telephone { get; set; }

        public int ordre { get; set; }

        public int inactif { get; set; }

        /// <summary>
        /// Returns the label so the type can be bound directly to a list and show readable text.
        /// </summary>
        public override string ToString() {
            return this.lib_type_telephone;
        }

        public REF_TYPE_TELEPHONE() {
        }

        public REF_TYPE_TELEPHONE(int pkID) : base(pkID) {
        }

        public REF_TYPE_TELEPHONE(XElement item) : base(item) {
        }

        public REF_TYPE_TELEPHONE(Connexion pCnx) : base(pCnx) {
        }

        public REF_TYPE_TELEPHONE(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public REF_TYPE_TELEPHONE(DbDataReader reader) : base(reader) {
        }

        public REF_TYPE_TELEPHONE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public REF_TYPE_TELEPHONE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public REF_TYPE_TELEPHONE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }

        /// <summary>
        /// A phone type still in memory as Added has no row yet, so nothing can reference it and
        /// the lookups are skipped.
        /// </summary>
        public override bool alloToDeleteFromDB(DbTransaction transac) {
            if (this.recordState == RecordState.Added) {
                return true;
            }
            // A patient has four phone slots for themself and four for their partner; a type used
            // in any one of the eight blocks deletion.
            string patientQuery = "select count(*) from GLB_PATIENT where type_tel1 = {0} or type_tel2 = {0} or type_tel3 = {0} or type_tel4 = {0} or type_tel1_conjoint = {0} or type_tel2_conjoint = {0} or type_tel3_conjoint = {0} or type_tel4_conjoint = {0}";
            // Patients are checked first; a match returns false without querying correspondents.
            if (this.cnx.LookUpNumeric(transac, string.Format(patientQuery, this.code_type_telephone)) > 0) {
                return false;
            }
            // Correspondents only have four slots, and the type may be removed only when this
            // count is 0 as well.
            string correspondantQuery = "select count(*) from COR_CORRESPONDANT where type_tel1 = {0} or type_tel2 = {0} or type_tel3 = {0} or type_tel4 = {0}";
            return this.cnx.LookUpNumeric(transac, string.Format(correspondantQuery, this.code_type_telephone)) <= 0;
        }
    }

    /// <summary>
    /// Postcode and town list, with no deletion guard of its own.
    /// </summary>
    [GynTable("REF_VILLE", "code_ville", true)]
    public class REF_VILLE : GynData, IGynData {

        public int code_ville { get; set; }

        public string code_postal { get; set; }

        public string ville { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public REF_VILLE() {
        }

        public REF_VILLE(int pkID) : base(pkID) {
        }

        public REF_VILLE(XElement item) : base(item) {
        }

        public REF_VILLE(Connexion pCnx) : base(pCnx) {
        }

        public REF_VILLE(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public REF_VILLE(DbDataReader reader) : base(reader) {
        }

        public REF_VILLE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public REF_VILLE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public REF_VILLE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }

    /// <summary>
    /// Thesaurus entry whose text is held as raw bytes, tied to a group and a user by code.
    /// </summary>
    [GynTable("THE_THESAURUS", "code_thesaurus", true)]
    public class THE_THESAURUS : GynData, IGynData {

        public int code_thesaurus { get; set; }

        public string libelle { get; set; }

        public byte[] texte { get; set; }

        public int code_groupe { get; set; }

        public int code_medecin { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public THE_THESAURUS() {
        }

        public THE_THESAURUS(int pkID) : base(pkID) {
        }

        public THE_THESAURUS(XElement item) : base(item) {
        }

        public THE_THESAURUS(Connexion pCnx) : base(pCnx) {
        }

        public THE_THESAURUS(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public THE_THESAURUS(DbDataReader reader) : base(reader) {
        }

        public THE_THESAURUS(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public THE_THESAURUS(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public THE_THESAURUS(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }

    /// <summary>
    /// Access-rights row that links a user, a second user code and a group.
    /// </summary>
    [GynTable("ACL_MEDECIN", "code_acl_medecin", true)]
    public class ACL_MEDECIN : GynData, IGynData {

        public int code_acl_medecin { get; set; }

        public int code_medecin { get; set; }

        public int code_medauth { get; set; }

        public int code_groupe { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public ACL_MEDECIN() {
        }

        public ACL_MEDECIN(int pkID) : base(pkID) {
        }

        public ACL_MEDECIN(XElement item) : base(item) {
        }

        public ACL_MEDECIN(Connexion pCnx) : base(pCnx) {
        }

        public ACL_MEDECIN(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public ACL_MEDECIN(DbDataReader reader) : base(reader) {
        }

        public ACL_MEDECIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public ACL_MEDECIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public ACL_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }

    [GynTable("GLB_GROUPE", "code_groupe", true)]
    public class GLB_GROUPE : GynData, IGynData {

        public int code_groupe { get; set; }

        public string lib_groupe { get; set; }

        public int est_medecin { get; set; }

        public int ordre { get; set; }

        public int inactif { get; set; }

        public int est_remplacant { get; set; }

        /// <summary>
        /// Defaults to -1, so a newly created group is allowed to log in unless the flag is
        /// cleared.
        /// </summary>
        [GynFieldDefaultValue(-1)]
        public int peut_se_loguer { get; set; }

        public int groupe_titulaire { get; set; }

        /// <summary>
        /// Returns the label for display in group pickers.
        /// </summary>
        public override string ToString() {
            return this.lib_groupe;
        }

        public GLB_GROUPE() {
        }

        public GLB_GROUPE(int pkID) : base(pkID) {
        }

        public GLB_GROUPE(XElement item) : base(item) {
        }

        public GLB_GROUPE(Connexion pCnx) : base(pCnx) {
        }

        public GLB_GROUPE(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public GLB_GROUPE(DbDataReader reader) : base(reader) {
        }

        public GLB_GROUPE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public GLB_GROUPE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public GLB_GROUPE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }

        /// <summary>
        /// A group can be deleted only while no user belongs to it. ACL_MEDECIN and THE_THESAURUS
        /// rows that also carry code_groupe are not counted.
        /// </summary>
        public override bool alloToDeleteFromDB(DbTransaction transac) {
            return this.cnx.LookUpNumeric(transac, string.Format("select count(*) from GLB_MEDECIN where code_groupe = {0}", this.code_groupe)) <= 0;
        }
    }

    [GynTable("GLB_MEDECIN", "code_medecin", true)]
    public class GLB_MEDECIN : GynData, IGynData {

        /// <summary>
        /// Tables whose rows keep meaning after the user is gone (clinical and correspondence
        /// records); any row here blocks deletion in alloToDeleteFromDB. A table that should block
        /// deletion must be added here, not to ownedTables.
        /// </summary>
        private static readonly string[] referencingTables = new string[] {
            "CON_CONSULTATION",
            "SYN_SYNTHESE",
            "QUE_INTERVIEW",
            "ORD_ORDONNANCE",
            "ANT_CLASSE",
            "ANT_TC_CLASSE_MEDECIN",
            "ANT_ANTECEDENT_PATIENT",
            "ANT_COMMENTAIRE_PATIENT",
            "ANT_ALLERGIE",
            "COU_COURRIER_GENERE",
            "ARC_ARCHIVE"
        };

        /// <summary>
        /// Per-user settings and working data that are deleted together with the user in
        /// deleteFromDB. Adding a clinical table here would silently erase its rows when a user is
        /// removed.
        /// </summary>
        private static readonly string[] ownedTables = new string[] {
            "ORD_ORDO_TYPE",
            "ORD_LIGNE_TYPE",
            "PAR_LISTE_PERSONNELLE",
            "OPT_PARAM_ECRAN",
            "OPT_PARAM_MEDECIN",
            "WRK_FILE_ATTENTE",
            "OPT_STYLE",
            "PAR_FILTRE",
            "PAR_COMCANAL"
        };

        public int code_medecin { get; set; }

        public string nom { get; set; }

        public string prenom { get; set; }

        public string titre { get; set; }

        public string titre_suite { get; set; }

        public string initiales { get; set; }

        /// <summary>
        /// Stored as 0 when unset, the same value used for "no user" elsewhere in this file.
        /// </summary>
        [GynField(0)]
        public int code_groupe { get; set; }

        public string adresse { get; set; }

        public string code_postal { get; set; }

        public string ville { get; set; }

        public string telephone1 { get; set; }

        /// <summary>
        /// Codes refer to REF_TYPE_TELEPHONE; 0 means no type. REF_TYPE_TELEPHONE's deletion check
        /// looks only at patients and correspondents, not at these user columns.
        /// </summary>
        [GynField(0)]
        public int type_tel1 { get; set; }

        public string telephone2 { get; set; }

        [GynField(0)]
        public int type_tel2 { get; set; }

        public string telephone3 { get; set; }

        [GynField(0)]
        public int type_tel3 { get; set; }

        public string telephone4 { get; set; }

        [GynField(0)]
        public int type_tel4 { get; set; }

        public string e_mail { get; set; }

        public string mot_passe_medecin { get; set; }

        public string mot_passe_secretaire { get; set; }

        public int est_medecin { get; set; }

        public string connected { get; set; }

        public string dernier_responsable { get; set; }

        public int inactif { get; set; }

        public string info_pers1 { get; set; }

        public string info_pers2 { get; set; }

        public string info_pers3 { get; set; }

        public string info_pers4 { get; set; }

        public string adeli { get; set; }

        public string ref_interface { get; set; }

        public byte[] cps_empreinte { get; set; }

        public int cps_numero { get; set; }

        public int est_remplacant { get; set; }

        public string cps_empreinte2 { get; set; }

        public int cps_mode_acs { get; set; }

        public int cps_option_coordination { get; set; }

        public int cps_cas { get; set; }

        public int cps_usage { get; set; }

        public int noemie_mode { get; set; }

        public int noemie_banque { get; set; }

        public int cps_situation { get; set; }

        /// <summary>
        /// Same -1 default as the group flag, so a new user record starts out able to log in.
        /// </summary>
        [GynFieldDefaultValue(-1)]
        public int peut_se_loguer { get; set; }

        public DateTime dernier_log { get; set; }

        public DateTime date_creation { get; set; }

        public string rpps { get; set; }

        public string psc_sub { get; set; }

        public string psc_refresh_token { get; set; }

        public string practice_setting { get; set; }

        /// <summary>
        /// Shows last name then first name; a null part becomes an empty string through
        /// concatenation, leaving a stray space.
        /// </summary>
        public override string ToString() {
            return this.nom + " " + this.prenom;
        }

        public GLB_MEDECIN() {
        }

        public GLB_MEDECIN(int pkID) : base(pkID) {
        }

        public GLB_MEDECIN(XElement item) : base(item) {
        }

        public GLB_MEDECIN(Connexion pCnx) : base(pCnx) {
        }

        public GLB_MEDECIN(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public GLB_MEDECIN(DbDataReader reader) : base(reader) {
        }

        public GLB_MEDECIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public GLB_MEDECIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public GLB_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }

        /// <summary>
        /// A user may be deleted only when none of referencingTables holds a row with this
        /// code_medecin. The tables are probed one at a time and the loop stops at the first hit,
        /// so a user with consultations costs one query rather than eleven. Tables in ownedTables
        /// are not checked here, because deleteFromDB removes those rows itself.
        /// </summary>
        public override bool alloToDeleteFromDB(DbTransaction transac) {
            foreach (string table in referencingTables) {
                string query = string.Format("select count(*) from {0} where code_medecin = {1}", table, this.code_medecin);
                if (this.cnx.LookUpNumeric(transac, query) > 0) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes the rows this user owns, detaches the schedule and appointment rows that only
        /// point at the user, then deletes the user row itself. All of it runs on the caller's
        /// transaction, so a failure at any step rolls back the whole set rather than leaving a
        /// user with half their settings removed. The owned rows must go before base.deleteFromDB,
        /// or the user row would vanish while rows still carry its code_medecin.
        /// </summary>
        public override bool deleteFromDB(DbTransaction transac) {
            foreach (string table in ownedTables) {
                this.cnx.ExecuteNonQuery(string.Format("delete from {0} where code_medecin = {1}", table, this.code_medecin), transac);
            }
            // Schedules and appointments are kept and reassigned to 0 instead of deleted, so other
            // people's bookings survive the removal of this user. Code 0 is the same value the
            // [GynField(0)] columns on this class fall back to.
            this.cnx.ExecuteNonQuery(string.Format("update PAR_AGENDA set code_medecin = 0 where code_medecin = {0}", this.code_medecin), transac);
            // Creator and last modifier are cleared in two separate statements because a single
            // row can name this user in one column and another user in the other; one combined
            // update would wipe the other user's reference.
            this.cnx.ExecuteNonQuery(string.Format("update WRK_AGENDA_RDV set creation_user = 0 where creation_user = {0}", this.code_medecin), transac);
            this.cnx.ExecuteNonQuery(string.Format("update WRK_AGENDA_RDV set modification_user = 0 where modification_user = {0}", this.code_medecin), transac);
            return base.deleteFromDB(transac);
        }
    }

    [GynTable("OPT_PARAM_ECRAN", "code_param_ecran", true)]
    public class OPT_PARAM_ECRAN : GynData, IGynData {

        public int code_param_ecran { get; set; }

        /// <summary>
        /// Stored as 0 when unset; rows for a user are removed by GLB_MEDECIN.deleteFromDB, which
        /// matches on this column.
        /// </summary>
        [GynField(0)]
        public int code_medecin { get; set; }

        public string station { get; set; }

        public string nom_fenetre { get; set; }

        public int gauche { get; set; }

        public int haut { get; set; }

        public int hauteur { get; set; }

        public int largeur { get; set; }

        public int etat { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public OPT_PARAM_ECRAN() {
        }

        public OPT_PARAM_ECRAN(int pkID) : base(pkID) {
        }

        public OPT_PARAM_ECRAN(XElement item) : base(item) {
        }

        public OPT_PARAM_ECRAN(Connexion pCnx) : base(pCnx) {
        }

        public OPT_PARAM_ECRAN(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public OPT_PARAM_ECRAN(DbDataReader reader) : base(reader) {
        }

        public OPT_PARAM_ECRAN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public OPT_PARAM_ECRAN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public OPT_PARAM_ECRAN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }

    [GynTable("OPT_PARAM_MEDECIN", "code_param_medecin", true)]
    public class OPT_PARAM_MEDECIN : GynData, IGynData {

        public int code_param_medecin { get; set; }

        public string mnemonique { get; set; }

        public int code_medecin { get; set; }

        public int valeur_num { get; set; }

        public string valeur_chaine { get; set; }

        public string libelle { get; set; }

        /// <summary>
        /// Falls back to the mnemonic when no label is set, so an unlabelled parameter still
        /// displays something other than an empty string.
        /// </summary>
        public override string ToString() {
            if (!string.IsNullOrEmpty(this.libelle)) {
                return this.libelle;
            }
            return this.mnemonique;
        }

        public OPT_PARAM_MEDECIN() {
        }

        public OPT_PARAM_MEDECIN(int pkID) : base(pkID) {
        }

        public OPT_PARAM_MEDECIN(XElement item) : base(item) {
        }

        public OPT_PARAM_MEDECIN(Connexion pCnx) : base(pCnx) {
        }

        public OPT_PARAM_MEDECIN(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public OPT_PARAM_MEDECIN(DbDataReader reader) : base(reader) {
        }

        public OPT_PARAM_MEDECIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public OPT_PARAM_MEDECIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public OPT_PARAM_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }

    [GynTable("OPT_STYLE", "code_style", true)]
    public class OPT_STYLE : GynData, IGynData {

        public int code_style { get; set; }

        /// <summary>
        /// Stored as 0 when unset; styles for a user are deleted along with that user.
        /// </summary>
        [GynField(0)]
        public int code_medecin { get; set; }

        public string libelle { get; set; }

        public string font_name { get; set; }

        public int gras { get; set; }

        public int italique { get; set; }

        public int souligne { get; set; }

        public int barre { get; set; }

        public int couleur { get; set; }

        public int fond { get; set; }

        public int surligne { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public OPT_STYLE() {
        }

        public OPT_STYLE(int pkID) : base(pkID) {
        }

        public OPT_STYLE(XElement item) : base(item) {
        }

        public OPT_STYLE(Connexion pCnx) : base(pCnx) {
        }

        public OPT_STYLE(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public OPT_STYLE(DbDataReader reader) : base(reader) {
        }

        public OPT_STYLE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public OPT_STYLE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public OPT_STYLE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }

    /// <summary>
    /// Internal message between users, identified by sender and recipient codes.
    /// </summary>
    [GynTable("WRK_MESSAGE", "code_message", true)]
    public class WRK_MESSAGE : GynData, IGynData {

        public int code_message { get; set; }

        public int code_emetteur { get; set; }

        public string ident_emetteur { get; set; }

        public string titre { get; set; }

        public int code_destinataire { get; set; }

        public int persistance { get; set; }

        public int avec_ar { get; set; }

        public DateTime date_creation { get; set; }

        public string texte_message { get; set; }

        public int status { get; set; }

        public override string ToString() {
            return this.GetType().Name;
        }

        public WRK_MESSAGE() {
        }

        public WRK_MESSAGE(int pkID) : base(pkID) {
        }

        public WRK_MESSAGE(XElement item) : base(item) {
        }

        public WRK_MESSAGE(Connexion pCnx) : base(pCnx) {
        }

        public WRK_MESSAGE(Connexion pCnx, int pkID) : base(pCnx, pkID) {
        }

        public WRK_MESSAGE(DbDataReader reader) : base(reader) {
        }

        public WRK_MESSAGE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) {
        }

        public WRK_MESSAGE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public WRK_MESSAGE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }
}
