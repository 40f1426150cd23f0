/*
 * Defines record classes for six database tables, mostly reference lists. Each class uses a
 * GynTable attribute to name its table and key column, and each property matches a column of that
 * table. Every constructor hands its arguments unchanged to the matching GynData constructor:
 * empty, key value, XElement, connection, or DbDataReader with an optional column-index map. Three
 * classes override allowToDeleteFromDB. Each override counts rows in other tables that use the
 * record's code, running the count inside the caller's transaction, and allows the delete only
 * when the count is zero.
 */
namespace RallaLin.database
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Xml.Linq;

    /// <summary>
    /// The attribute binds this class to table REF_TIERS_PAYANT, with code_tiers_payant as the key
    /// column. The class has no allowToDeleteFromDB override of its own, so its delete rule is
    /// whatever GynData provides.
    /// </summary>
    [GynTable("REF_TIERS_PAYANT", "code_tiers_payant", true)]
    public class REF_TIERS_PAYANT : GynData, IGynData {

        /// <summary>
        /// The key property's name matches the key column named in the attribute above.
        /// </summary>
        public int code_tiers_payant { get; set; }

        public string lib_tiers_payant { get; set; }

        public int ordre { get; set; }

        public int inactif { get; set; }

        /// <summary>
        /// Returns the runtime type name rather than lib_tiers_payant, so every instance shows the
        /// same text wherever ToString is used for display.
        /// </summary>
        public override string ToString() {
            return this.GetType().Name;
        }

        public REF_TIERS_PAYANT() {
        }

        /// <summary>
        /// Like the other constructors here, this one only forwards to GynData and sets no member
        /// itself.
        /// </summary>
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

        /// <summary>
        /// The fields map is passed through untouched, along with the reader, to the base
        /// constructor.
        /// </summary>
        public REF_TIERS_PAYANT(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) {
        }

        public REF_TIERS_PAYANT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) {
        }
    }

    /// <summary>
    /// Maps table REF_TYPE_COLLATERAUX, keyed on code_type_collateraux. Its delete is blocked while
    /// any SIG_COLLATERAUX row refers to it.
    /// </summary>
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
        /// Counts SIG_COLLATERAUX rows carrying this code, through cnx and within transac. The
        /// result is true only when the count is zero or below. For example, with
        /// code_type_collateraux 4 and three matching rows, LookUpNumeric returns 3 and the delete
        /// is refused. The int key is written into the SQL text by string.Format.
        /// </summary>
        public override bool allowToDeleteFromDB(DbTransaction transac) {
            return this.cnx.LookUpNumeric(transac, string.Format("select count(*) from SIG_COLLATERAUX where code_type_collateraux = {0}", this.code_type_collateraux)) <= 0;
        }
    }

    /// <summary>
    /// Maps table REF_TYPE_CONTRAT, keyed on code_type_contrat. Its delete depends on usage in
    /// GLB_PATIENT.
    /// </summary>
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
        /// Allows deletion only when no GLB_PATIENT row has this code_type_contrat. The count runs
        /// inside the caller's transaction, so it sees that transaction's uncommitted changes.
        /// </summary>
        public override bool allowToDeleteFromDB(DbTransaction transac) {
            return this.cnx.LookUpNumeric(transac, string.Format("select count(*) from GLB_PATIENT where code_type_contrat = {0}", this.code_type_contrat)) <= 0;
        }
    }

    /// <summary>
    /// Maps table REF_TYPE_TELEPHONE. Unlike its neighbours, it shows its label through ToString
    /// and checks two tables before a delete.
    /// </summary>
    [GynTable("REF_TYPE_TELEPHONE", "code_type_telephone", true)]
    public class REF_TYPE_TELEPHONE : GynData, IGynData {

        public int code_type_telephone { get; set; }

        public string lib_type_telephone { get; set; }

        public int ordre { get; set; }

        public int inactif { get; set; }

        /// <summary>
        /// Returns the label instead of the type name. The result is null when lib_type_telephone
        /// was never set.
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
        /// A record still in the Added state returns true at once, with no query. Otherwise
        /// patients are checked first, and a positive count there returns false without querying
        /// correspondents.
        /// </summary>
        public override bool allowToDeleteFromDB(DbTransaction transac) {
            if (this.recordState == RecordState.Added) {
                return true;
            }
            // A single format argument fills all eight {0} slots. This covers the patient's four
            // phone-type columns and the spouse's four.
            string patientQuery = "select count(*) from GLB_PATIENT where type_tel1 = {0} or type_tel2 = {0} or type_tel3 = {0} or type_tel4 = {0} or type_tel1_conjoint = {0} or type_tel2_conjoint = {0} or type_tel3_conjoint = {0} or type_tel4_conjoint = {0}";
            if (this.cnx.LookUpNumeric(transac, string.Format(patientQuery, this.code_type_telephone)) > 0) {
                return false;
            }
            // Reached only when no patient uses the code. For code 2 with zero patient rows and
            // one correspondent row, this count is 1, so the method returns false.
            string correspondantQuery = "select count(*) from COR_CORRESPONDANT where type_tel1 = {0} or type_tel2 = {0} or type_tel3 = {0} or type_tel4 = {0}";
            return this.cnx.LookUpNumeric(transac, string.Format(correspondantQuery, this.code_type_telephone)) <= 0;
        }
    }

    /// <summary>
    /// Maps table REF_VILLE, keyed on code_ville. It has no ordre or inactif column and no delete
    /// override.
    /// </summary>
    [GynTable("REF_VILLE", "code_ville", true)]
    public class REF_VILLE : GynData, IGynData {

        public int code_ville { get; set; }

        /// <summary>
        /// Postal code is kept as a string, not a number, unlike the int key.
        /// </summary>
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
    /// Maps table THE_THESAURUS, keyed on code_thesaurus. It has no delete override, so GynData
    /// decides whether a delete is allowed.
    /// </summary>
    [GynTable("THE_THESAURUS", "code_thesaurus", true)]
    public class THE_THESAURUS : GynData, IGynData {

        public int code_thesaurus { get; set; }

        public string libelle { get; set; }

        /// <summary>
        /// Raw bytes read from the texte column; nothing in this class converts them to text.
        /// </summary>
        public byte[] texte { get; set; }

        /// <summary>
        /// Plain int columns with no lookup or check in this class.
        /// </summary>
        public int code_groupe { get; set; }

        public int code_medecin { get; set; }

        /// <summary>
        /// Returns the type name, so the libelle column never appears through ToString.
        /// </summary>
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
}
