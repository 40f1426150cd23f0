/*
 * Maps rows of eleven database tables to classes that each extend GynData and implement IGynData:
 * filter, list, incidence and output-profile tables, a site table and the patient table. Each
 * class names its table and one column through the GynTable attribute and exposes one
 * auto-property per column. Each constructor overload that takes arguments passes them unchanged
 * to the matching GynData constructor. Those overloads take a key, an XElement, a Connexion, or a
 * DbDataReader with or without a name-to-int field dictionary. GLB_PATIENT adds read-only computed
 * properties for age, e-mail and mobile number, and is the only class here that overrides
 * loadFromReader.
 */
namespace RallaLin.database {
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using RallaLin.library;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Classe d'accès à  la table PAR_FILTRE
    /// </summary>
    [GynTable("PAR_FILTRE", "code_filtre", true)]
    public class PAR_FILTRE : GynData, IGynData {
        
        /// <summary>
        /// propriété code_filtre
        /// </summary>
        public int code_filtre {
            // code_filtre is the column named next to the table in this class's GynTable
            // attribute. PAR_FILTRE_DETAILS and PAR_LISTE_PATIENT each declare a property with the
            // same name, so rows of those tables can be matched to a filter on equal values.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_medecin
        /// </summary>
        [GynField(0)]
        public int code_medecin {
            get;
            set;
        }
        
        /// <summary>
        /// propriété libelle
        /// </summary>
        public string libelle {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_liste_patient
        /// </summary>
        public int code_liste_patient {
            // Shares its name with the GynTable column of PAR_LISTE_PATIENT, and PAR_LISTE_COLONNE
            // declares a property with the same name. Nothing in this class checks that the value
            // refers to an existing list row.
            get;
            set;
        }
        
        /// <summary>
        /// propriété hors_contexte
        /// </summary>
        public int hors_contexte {
            get;
            set;
        }
        
        /// <summary>
        /// Returns libelle unchanged, so the label appears wherever the object is turned into text.
        /// If libelle was never set, the result is null rather than an empty string, and callers
        /// concatenating it get nothing in its place.
        /// </summary>
        public override string ToString() {
            return libelle;
        }
        
        /// <summary>
        /// Runs only GynData's parameterless constructor and adds no initialisation. The
        /// auto-properties start at their CLR defaults (0 for ints, null for strings) unless the
        /// base sets them.
        /// </summary>
        public PAR_FILTRE() {
        }
        
        /// <summary>
        /// The key value goes to GynData exactly as given; no range check happens here, so 0 or a
        /// negative number reaches the base unchanged.
        /// </summary>
        public PAR_FILTRE(int pkID) : 
                base(pkID) {
        }
        
        /// <summary>
        /// Builds the object from an XElement through GynData; this class declares no XML reading
        /// of its own.
        /// </summary>
        public PAR_FILTRE(XElement item) : 
                base(item) {
        }
        
        /// <summary>
        /// Passes the Connexion on so that GynData receives it; the connection is not stored in any
        /// field of this class.
        /// </summary>
        public PAR_FILTRE(Connexion pCnx) : 
                base(pCnx) {
        }
        
        public PAR_FILTRE(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        /// <summary>
        /// The four reader overloads differ only in whether a Connexion and a name-to-int field
        /// dictionary are supplied. Picking one only decides which GynData constructor runs.
        /// </summary>
        public PAR_FILTRE(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_FILTRE(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_FILTRE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        public PAR_FILTRE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table PAR_FILTRE_DETAILS
    /// </summary>
    [GynTable("PAR_FILTRE_DETAILS", "code_item_filtre", true)]
    public class PAR_FILTRE_DETAILS : GynData, IGynData {
        
        /// <summary>
        /// propriété code_item_filtre
        /// </summary>
        public int code_item_filtre {
            // code_item_filtre is the column this class names in GynTable. Each detail row also
            // carries code_filtre, which is marked GynField(0) and shares its name with
            // PAR_FILTRE's column.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_filtre
        /// </summary>
        [GynField(0)]
        public int code_filtre {
            get;
            set;
        }
        
        /// <summary>
        /// propriété operateur
        /// </summary>
        public int operateur {
            // operateur, type_item, code and type_valeurs are plain ints. No enum or range is
            // applied in this class, so any value the base loads is kept.
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_item
        /// </summary>
        public int type_item {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code
        /// </summary>
        public int code {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ_fusion
        /// </summary>
        public string champ_fusion {
            // champ_fusion is stored as text without parsing; its format is up to the code that
            // fills and reads it.
            get;
            set;
        }
        
        /// <summary>
        /// propriété incidence_reponse1
        /// </summary>
        public byte[] incidence_reponse1 {
            // incidence_reponse1 and incidence_reponse2 are raw byte arrays. The auto-property
            // stores the array reference it is given, including null, with no encoding or length
            // rule applied here.
            get;
            set;
        }
        
        /// <summary>
        /// propriété incidence_reponse2
        /// </summary>
        public byte[] incidence_reponse2 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_valeurs
        /// </summary>
        public int type_valeurs {
            get;
            set;
        }
        
        /// <summary>
        /// propriété reponse1
        /// </summary>
        public string reponse1 {
            // reponse1 and reponse2 are free strings kept side by side with the two incidence
            // arrays above; this class does not link or compare them.
            get;
            set;
        }
        
        /// <summary>
        /// propriété reponse2
        /// </summary>
        public string reponse2 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété contexte
        /// </summary>
        public int contexte {
            get;
            set;
        }
        
        /// <summary>
        /// Returns the runtime type name, so every instance prints as PAR_FILTRE_DETAILS whatever
        /// its column values. PAR_FILTRE, by contrast, prints its libelle. Because GetType is used,
        /// a derived class would print its own name.
        /// </summary>
        public override string ToString() {
            return this.GetType().Name;
        }
        
        /// <summary>
        /// The parameterless form leaves all columns, including the two byte arrays, at their
        /// defaults unless GynData assigns them.
        /// </summary>
        public PAR_FILTRE_DETAILS() {
        }
        
        public PAR_FILTRE_DETAILS(int pkID) : 
                base(pkID) {
        }
        
        public PAR_FILTRE_DETAILS(XElement item) : 
                base(item) {
        }
        
        public PAR_FILTRE_DETAILS(Connexion pCnx) : 
                base(pCnx) {
        }
        
        /// <summary>
        /// Takes a Connexion and a key together; both reach GynData unchanged, in this argument
        /// order.
        /// </summary>
        public PAR_FILTRE_DETAILS(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public PAR_FILTRE_DETAILS(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_FILTRE_DETAILS(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_FILTRE_DETAILS(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        /// <summary>
        /// The widest overload: connection, open reader and field dictionary are all forwarded; the
        /// dictionary is not copied or inspected here.
        /// </summary>
        public PAR_FILTRE_DETAILS(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table PAR_INCIDENCE
    /// </summary>
    [GynTable("PAR_INCIDENCE", "code_incidence", true)]
    public class PAR_INCIDENCE : GynData, IGynData {
        
        /// <summary>
        /// propriété code_incidence
        /// </summary>
        public int code_incidence {
            // code_incidence is the GynTable column. Unlike the filter classes above, no property
            // of PAR_INCIDENCE carries GynField.
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_incidence
        /// </summary>
        public int type_incidence {
            // type_incidence, code_objet and syntaxe are stored as plain ints with no enum mapping
            // in this class.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_objet
        /// </summary>
        public int code_objet {
            get;
            set;
        }
        
        /// <summary>
        /// propriété libelle
        /// </summary>
        public string libelle {
            get;
            set;
        }
        
        /// <summary>
        /// propriété reference
        /// </summary>
        public string reference {
            get;
            set;
        }
        
        /// <summary>
        /// propriété syntaxe
        /// </summary>
        public int syntaxe {
            get;
            set;
        }
        
        /// <summary>
        /// propriété incidence
        /// </summary>
        public byte[] incidence {
            // incidence and incidence_comp hold raw bytes. As with the other byte-array columns in
            // this file, the property keeps the array reference it receives, including null.
            get;
            set;
        }
        
        /// <summary>
        /// propriété incidence_comp
        /// </summary>
        public byte[] incidence_comp {
            get;
            set;
        }
        
        /// <summary>
        /// propriété ordre
        /// </summary>
        public int ordre {
            // ordre is only stored; nothing in this class sorts or renumbers rows by it, so any
            // ordering is up to callers. The same holds for ordre in the list classes below.
            get;
            set;
        }
        
        /// <summary>
        /// Prints the type name, not libelle or reference, even though this class has a libelle
        /// column.
        /// </summary>
        public override string ToString() {
            return this.GetType().Name;
        }
        
        public PAR_INCIDENCE() {
        }
        
        public PAR_INCIDENCE(int pkID) : 
                base(pkID) {
        }
        
        /// <summary>
        /// XML construction goes through GynData, as in every class in this file.
        /// </summary>
        public PAR_INCIDENCE(XElement item) : 
                base(item) {
        }
        
        public PAR_INCIDENCE(Connexion pCnx) : 
                base(pCnx) {
        }
        
        public PAR_INCIDENCE(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public PAR_INCIDENCE(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_INCIDENCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_INCIDENCE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        /// <summary>
        /// All reader overloads pass their arguments through unchanged, so a reader positioned on a
        /// row is consumed only by GynData.
        /// </summary>
        public PAR_INCIDENCE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table PAR_LISTE_COLONNE
    /// </summary>
    [GynTable("PAR_LISTE_COLONNE", "code_colonne", true)]
    public class PAR_LISTE_COLONNE : GynData, IGynData {
        
        /// <summary>
        /// propriété code_colonne
        /// </summary>
        public int code_colonne {
            // code_colonne is the GynTable column. code_liste_patient, marked GynField(0), carries
            // a value under the same name as PAR_LISTE_PATIENT's column.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_liste_patient
        /// </summary>
        [GynField(0)]
        public int code_liste_patient {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ
        /// </summary>
        public string champ {
            // champ is kept as free text. libelle is separate from it and is what ToString
            // returns.
            get;
            set;
        }
        
        /// <summary>
        /// propriété libelle
        /// </summary>
        public string libelle {
            get;
            set;
        }
        
        /// <summary>
        /// propriété ordre
        /// </summary>
        public int ordre {
            get;
            set;
        }
        
        /// <summary>
        /// propriété trier
        /// </summary>
        public int trier {
            // trier is a plain int; no sorting happens in this class based on it or on ordre.
            get;
            set;
        }
        
        /// <summary>
        /// Returns libelle, like PAR_FILTRE and PAR_PROFIL_SORTIE, so a null label gives a null
        /// result.
        /// </summary>
        public override string ToString() {
            return libelle;
        }
        
        public PAR_LISTE_COLONNE() {
        }
        
        public PAR_LISTE_COLONNE(int pkID) : 
                base(pkID) {
        }
        
        public PAR_LISTE_COLONNE(XElement item) : 
                base(item) {
        }
        
        public PAR_LISTE_COLONNE(Connexion pCnx) : 
                base(pCnx) {
        }
        
        /// <summary>
        /// Connection and key are forwarded in the same order as in the other classes, so swapping
        /// the class here does not change how callers build it.
        /// </summary>
        public PAR_LISTE_COLONNE(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public PAR_LISTE_COLONNE(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_LISTE_COLONNE(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_LISTE_COLONNE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        public PAR_LISTE_COLONNE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table PAR_LISTE_GROUPE
    /// </summary>
    [GynTable("PAR_LISTE_GROUPE", "code_liste_g", true)]
    public class PAR_LISTE_GROUPE : GynData, IGynData {
        
        /// <summary>
        /// propriété code_liste_g
        /// </summary>
        public int code_liste_g {
            // code_liste_g is the GynTable column. Of the three other int references, only
            // code_groupe carries GynField(0); code_liste and code_element carry no attribute.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_liste
        /// </summary>
        public int code_liste {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_groupe
        /// </summary>
        [GynField(0)]
        public int code_groupe {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_element
        /// </summary>
        public int code_element {
            get;
            set;
        }
        
        /// <summary>
        /// propriété ordre
        /// </summary>
        public int ordre {
            // ordre is stored as given; duplicates or gaps are not detected here.
            get;
            set;
        }
        
        /// <summary>
        /// Prints the type name rather than any of its codes.
        /// </summary>
        public override string ToString() {
            return this.GetType().Name;
        }
        
        public PAR_LISTE_GROUPE() {
        }
        
        /// <summary>
        /// Key-only construction; the value is not validated before GynData receives it.
        /// </summary>
        public PAR_LISTE_GROUPE(int pkID) : 
                base(pkID) {
        }
        
        public PAR_LISTE_GROUPE(XElement item) : 
                base(item) {
        }
        
        public PAR_LISTE_GROUPE(Connexion pCnx) : 
                base(pCnx) {
        }
        
        public PAR_LISTE_GROUPE(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public PAR_LISTE_GROUPE(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_LISTE_GROUPE(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_LISTE_GROUPE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        /// <summary>
        /// Forwards connection, reader and field dictionary unchanged.
        /// </summary>
        public PAR_LISTE_GROUPE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table PAR_LISTE_PATIENT
    /// </summary>
    [GynTable("PAR_LISTE_PATIENT", "code_liste_patient", true)]
    public class PAR_LISTE_PATIENT : GynData, IGynData {
        
        /// <summary>
        /// propriété code_liste_patient
        /// </summary>
        public int code_liste_patient {
            // code_liste_patient is the GynTable column. PAR_FILTRE and PAR_LISTE_COLONNE carry
            // properties with the same name.
            get;
            set;
        }
        
        /// <summary>
        /// propriété libelle
        /// </summary>
        public string libelle {
            get;
            set;
        }
        
        /// <summary>
        /// propriété ordre
        /// </summary>
        public int ordre {
            get;
            set;
        }
        
        /// <summary>
        /// propriété inactif
        /// </summary>
        public int inactif {
            // inactif is an int; no rows are hidden or filtered here on its value.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_filtre
        /// </summary>
        public int code_filtre {
            // Holds a value under the same name as PAR_FILTRE's GynTable column; nothing here
            // loads the matching filter.
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ_tri
        /// </summary>
        public string champ_tri {
            // champ_tri is the stored column; OrderBy below is a second name over the same value.
            get;
            set;
        }
        
        /// <summary>
        /// propriété OrderBy
        /// </summary>
        [XmlIgnore()]
        public string OrderBy {
            // Reading returns champ_tri, and assigning a value stores it in champ_tri. It
            // is excluded from XML serialization.
            get {
                return champ_tri;
            }
            set {
                // Stores the value with no trimming or validation; null is stored as null.
                champ_tri = value;
            }
        }
        
        /// <summary>
        /// Prints the type name, although this class also has a libelle column.
        /// </summary>
        public override string ToString() {
            return this.GetType().Name;
        }
        
        public PAR_LISTE_PATIENT() {
        }
        
        /// <summary>
        /// As elsewhere, the key value is forwarded without checks.
        /// </summary>
        public PAR_LISTE_PATIENT(int pkID) : 
                base(pkID) {
        }
        
        public PAR_LISTE_PATIENT(XElement item) : 
                base(item) {
        }
        
        public PAR_LISTE_PATIENT(Connexion pCnx) : 
                base(pCnx) {
        }
        
        public PAR_LISTE_PATIENT(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public PAR_LISTE_PATIENT(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_LISTE_PATIENT(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_LISTE_PATIENT(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        public PAR_LISTE_PATIENT(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table PAR_LISTE_PERSONNELLE
    /// </summary>
    [GynTable("PAR_LISTE_PERSONNELLE", "code_liste_p", true)]
    public class PAR_LISTE_PERSONNELLE : GynData, IGynData {
        
        /// <summary>
        /// propriété code_liste_p
        /// </summary>
        public int code_liste_p {
            // code_liste_p is the GynTable column. The class has the same code_liste, code_element
            // and ordre columns as PAR_LISTE_GROUPE, with code_medecin (marked GynField(0)) in
            // place of code_groupe.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_liste
        /// </summary>
        public int code_liste {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_medecin
        /// </summary>
        [GynField(0)]
        public int code_medecin {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_element
        /// </summary>
        public int code_element {
            // code_element is an int only; nothing here resolves it to another object.
            get;
            set;
        }
        
        /// <summary>
        /// propriété ordre
        /// </summary>
        public int ordre {
            get;
            set;
        }
        
        /// <summary>
        /// Prints the type name, so two rows cannot be told apart by ToString.
        /// </summary>
        public override string ToString() {
            return this.GetType().Name;
        }
        
        public PAR_LISTE_PERSONNELLE() {
        }
        
        public PAR_LISTE_PERSONNELLE(int pkID) : 
                base(pkID) {
        }
        
        public PAR_LISTE_PERSONNELLE(XElement item) : 
                base(item) {
        }
        
        public PAR_LISTE_PERSONNELLE(Connexion pCnx) : 
                base(pCnx) {
        }
        
        /// <summary>
        /// Connection and key are passed through in this order, matching every other class in this
        /// file.
        /// </summary>
        public PAR_LISTE_PERSONNELLE(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public PAR_LISTE_PERSONNELLE(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_LISTE_PERSONNELLE(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_LISTE_PERSONNELLE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        public PAR_LISTE_PERSONNELLE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table PAR_LISTE_REMPLACEMENT
    /// </summary>
    [GynTable("PAR_LISTE_REMPLACEMENT", "code_liste_rempl", true)]
    public class PAR_LISTE_REMPLACEMENT : GynData, IGynData {
        
        /// <summary>
        /// propriété code_liste_rempl
        /// </summary>
        public int code_liste_rempl {
            // code_liste_rempl is the GynTable column; no property in this class carries GynField.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_medecin
        /// </summary>
        public int code_medecin {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_remplacant
        /// </summary>
        public int code_remplacant {
            // code_medecin and code_remplacant are both plain ints. The class does not check that
            // they differ or that either is non-zero.
            get;
            set;
        }
        
        /// <summary>
        /// propriété date_debut
        /// </summary>
        public System.DateTime date_debut {
            // date_debut and date_fin are non-nullable DateTime values. A newly built object holds
            // default(DateTime), which is DateTime.MinValue, until a value is assigned. Nothing
            // here checks that date_debut comes before date_fin.
            get;
            set;
        }
        
        /// <summary>
        /// propriété date_fin
        /// </summary>
        public System.DateTime date_fin {
            get;
            set;
        }
        
        /// <summary>
        /// propriété commentaire
        /// </summary>
        public string commentaire {
            get;
            set;
        }
        
        /// <summary>
        /// propriété est_supprime
        /// </summary>
        public int est_supprime {
            // est_supprime is only stored as an int; objects are not skipped or removed here based
            // on it.
            get;
            set;
        }
        
        /// <summary>
        /// Prints the type name, not the commentaire or the dates.
        /// </summary>
        public override string ToString() {
            return this.GetType().Name;
        }
        
        public PAR_LISTE_REMPLACEMENT() {
        }
        
        /// <summary>
        /// Key-only construction; GynData receives the value unchanged.
        /// </summary>
        public PAR_LISTE_REMPLACEMENT(int pkID) : 
                base(pkID) {
        }
        
        public PAR_LISTE_REMPLACEMENT(XElement item) : 
                base(item) {
        }
        
        public PAR_LISTE_REMPLACEMENT(Connexion pCnx) : 
                base(pCnx) {
        }
        
        public PAR_LISTE_REMPLACEMENT(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public PAR_LISTE_REMPLACEMENT(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_LISTE_REMPLACEMENT(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_LISTE_REMPLACEMENT(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        public PAR_LISTE_REMPLACEMENT(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table PAR_PROFIL_SORTIE
    /// </summary>
    [GynTable("PAR_PROFIL_SORTIE", "code_profil", true)]
    public class PAR_PROFIL_SORTIE : GynData, IGynData {
        
        /// <summary>
        /// propriété code_profil
        /// </summary>
        public int code_profil {
            // code_profil is the GynTable column. code_transport and code_cartouche are plain ints
            // with no GynField attribute.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_transport
        /// </summary>
        public int code_transport {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_cartouche
        /// </summary>
        public int code_cartouche {
            get;
            set;
        }
        
        /// <summary>
        /// propriété libelle
        /// </summary>
        public string libelle {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_sortie
        /// </summary>
        public ParProfilSortie_TypeEnum type_sortie {
            // type_sortie uses ParProfilSortie_TypeEnum rather than an int. Whatever integer the
            // base loads is held as that enum type, including values with no named member, since
            // C# enums accept any underlying value.
            get;
            set;
        }
        
        /// <summary>
        /// propriété inc_atcd
        /// </summary>
        public int inc_atcd {
            // The inc_, join_, visu_auto, protect and excl_con_texte columns are plain ints; this
            // class attaches no meaning or range to them.
            get;
            set;
        }
        
        /// <summary>
        /// propriété inc_ordo
        /// </summary>
        public int inc_ordo {
            get;
            set;
        }
        
        /// <summary>
        /// propriété inc_synth
        /// </summary>
        public int inc_synth {
            get;
            set;
        }
        
        /// <summary>
        /// propriété inc_consult
        /// </summary>
        public int inc_consult {
            get;
            set;
        }
        
        /// <summary>
        /// propriété visu_auto
        /// </summary>
        public int visu_auto {
            get;
            set;
        }
        
        /// <summary>
        /// propriété protect
        /// </summary>
        public int protect {
            get;
            set;
        }
        
        /// <summary>
        /// propriété pu
        /// </summary>
        public string pu {
            get;
            set;
        }
        
        /// <summary>
        /// propriété pp
        /// </summary>
        public string pp {
            get;
            set;
        }
        
        /// <summary>
        /// propriété excl_con_texte
        /// </summary>
        public int excl_con_texte {
            get;
            set;
        }
        
        /// <summary>
        /// propriété join_ft
        /// </summary>
        public int join_ft {
            get;
            set;
        }
        
        /// <summary>
        /// propriété join_courrier
        /// </summary>
        public int join_courrier {
            get;
            set;
        }
        
        /// <summary>
        /// propriété join_ged
        /// </summary>
        public int join_ged {
            get;
            set;
        }
        
        /// <summary>
        /// propriété macro_date_debut
        /// </summary>
        public byte[] macro_date_debut {
            // macro_date_debut and macro_date_fin are raw byte arrays, not DateTime values;
            // nothing here converts them to dates.
            get;
            set;
        }
        
        /// <summary>
        /// propriété macro_date_fin
        /// </summary>
        public byte[] macro_date_fin {
            get;
            set;
        }
        
        /// <summary>
        /// propriété join_hprim
        /// </summary>
        public int join_hprim {
            get;
            set;
        }
        
        /// <summary>
        /// propriété inc_allergie
        /// </summary>
        public int inc_allergie {
            get;
            set;
        }
        
        /// <summary>
        /// propriété exclude_atcd_categ
        /// </summary>
        public string exclude_atcd_categ {
            // The exclude_ columns are stored as single strings. This class does no splitting or
            // parsing of them, so any list format is decided by the code that writes and reads
            // them.
            get;
            set;
        }
        
        /// <summary>
        /// propriété exclude_atcd_item
        /// </summary>
        public string exclude_atcd_item {
            get;
            set;
        }
        
        /// <summary>
        /// propriété exclude_ft
        /// </summary>
        public string exclude_ft {
            get;
            set;
        }
        
        /// <summary>
        /// propriété exclude_pj
        /// </summary>
        public string exclude_pj {
            get;
            set;
        }
        
        /// <summary>
        /// propriété exclude_consult_type
        /// </summary>
        public string exclude_consult_type {
            get;
            set;
        }
        
        /// <summary>
        /// Returns libelle, so a profile appears under its label wherever it is shown as text.
        /// </summary>
        public override string ToString() {
            return libelle;
        }
        
        public PAR_PROFIL_SORTIE() {
        }
        
        /// <summary>
        /// Key-only construction, forwarded unchanged like in the other classes.
        /// </summary>
        public PAR_PROFIL_SORTIE(int pkID) : 
                base(pkID) {
        }
        
        public PAR_PROFIL_SORTIE(XElement item) : 
                base(item) {
        }
        
        public PAR_PROFIL_SORTIE(Connexion pCnx) : 
                base(pCnx) {
        }
        
        public PAR_PROFIL_SORTIE(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public PAR_PROFIL_SORTIE(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public PAR_PROFIL_SORTIE(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public PAR_PROFIL_SORTIE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        /// <summary>
        /// Forwards connection, reader and dictionary to GynData without inspecting them.
        /// </summary>
        public PAR_PROFIL_SORTIE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table WRK_SITE
    /// </summary>
    [GynTable("WRK_SITE", "code_site", true)]
    public class WRK_SITE : GynData, IGynData {
        
        /// <summary>
        /// propriété code_site
        /// </summary>
        public int code_site {
            // code_site is the GynTable column; the class has only this and one text column.
            get;
            set;
        }
        
        /// <summary>
        /// propriété signature
        /// </summary>
        public string signature {
            // signature is stored as plain text with no format enforced here.
            get;
            set;
        }
        
        /// <summary>
        /// Prints the type name, not the signature text.
        /// </summary>
        public override string ToString() {
            return this.GetType().Name;
        }
        
        public WRK_SITE() {
        }
        
        /// <summary>
        /// The key value goes to GynData unchanged.
        /// </summary>
        public WRK_SITE(int pkID) : 
                base(pkID) {
        }
        
        public WRK_SITE(XElement item) : 
                base(item) {
        }
        
        public WRK_SITE(Connexion pCnx) : 
                base(pCnx) {
        }
        
        public WRK_SITE(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public WRK_SITE(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public WRK_SITE(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public WRK_SITE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        public WRK_SITE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }
    }
    
    /// <summary>
    /// Classe d'accès à  la table GLB_PATIENT
    /// </summary>
    [GynTable("GLB_PATIENT", "code_patient")]
    public class GLB_PATIENT : GynData, IGynData {
        
        /// <summary>
        /// propriété code_patient
        /// </summary>
        public int code_patient {
            // GynTable gets only the table and column names here. Every other class in this file
            // also passes a third argument, true, so whatever that argument selects differs for
            // GLB_PATIENT.
            get;
            set;
        }
        
        /// <summary>
        /// propriété nom
        /// </summary>
        public string nom {
            get;
            set;
        }
        
        /// <summary>
        /// propriété prenom
        /// </summary>
        public string prenom {
            get;
            set;
        }
        
        /// <summary>
        /// propriété date_naissance
        /// </summary>
        public System.DateTime date_naissance {
            // date_naissance drives both ageEnTexte and Age. Left unset it is DateTime.MinValue,
            // which those properties turn into an age in the thousands of years.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_medecin
        /// </summary>
        [GynField(0)]
        public int code_medecin {
            get;
            set;
        }
        
        /// <summary>
        /// propriété numero_dossier
        /// </summary>
        public string numero_dossier {
            get;
            set;
        }
        
        /// <summary>
        /// propriété locked
        /// </summary>
        public int locked {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_civilite
        /// </summary>
        [GynField(0)]
        public int code_civilite {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_sexe
        /// </summary>
        public int code_sexe {
            // code_sexe is read back through loadFromReader below, which replaces a loaded 0 with
            // 2; a value set directly through this property is not changed.
            get;
            set;
        }
        
        /// <summary>
        /// propriété nom_naissance
        /// </summary>
        public string nom_naissance {
            get;
            set;
        }
        
        /// <summary>
        /// propriété lieu_naissance
        /// </summary>
        public string lieu_naissance {
            get;
            set;
        }
        
        /// <summary>
        /// propriété departement_naissance
        /// </summary>
        public string departement_naissance {
            get;
            set;
        }
        
        /// <summary>
        /// propriété adresse
        /// </summary>
        public string adresse {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_postal
        /// </summary>
        public string code_postal {
            get;
            set;
        }
        
        /// <summary>
        /// propriété ville
        /// </summary>
        public string ville {
            get;
            set;
        }
        
        /// <summary>
        /// propriété telephone1
        /// </summary>
        public string telephone1 {
            // telephone1 to telephone4 are searched in this order by both email and mobile. The
            // type_tel columns next to them are not consulted by either property.
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_tel1
        /// </summary>
        public int type_tel1 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété telephone2
        /// </summary>
        public string telephone2 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_tel2
        /// </summary>
        public int type_tel2 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété telephone3
        /// </summary>
        public string telephone3 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_tel3
        /// </summary>
        public int type_tel3 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété telephone4
        /// </summary>
        public string telephone4 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_tel4
        /// </summary>
        public int type_tel4 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété e_mail
        /// </summary>
        public string e_mail {
            // e_mail is the first candidate examined by email. It is returned only when it
            // contains both '@' and '.'; otherwise the telephone fields are tried.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_profession
        /// </summary>
        [GynField(0)]
        public int code_profession {
            get;
            set;
        }
        
        /// <summary>
        /// propriété memo_patient
        /// </summary>
        public byte[] memo_patient {
            // memo_patient, memo_conjoint and bloc_note are byte arrays, while memo_secu and
            // memo_aes are strings; each column keeps its own type.
            get;
            set;
        }
        
        /// <summary>
        /// propriété nom_conjoint
        /// </summary>
        public string nom_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété prenom_conjoint
        /// </summary>
        public string prenom_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété date_naissance_conjoint
        /// </summary>
        public System.DateTime date_naissance_conjoint {
            // Like the other DateTime columns here, date_naissance_conjoint cannot be null and
            // starts at DateTime.MinValue.
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_profession_conjoint
        /// </summary>
        public int code_profession_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété telephone1_conjoint
        /// </summary>
        public string telephone1_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_tel1_conjoint
        /// </summary>
        public int type_tel1_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété telephone2_conjoint
        /// </summary>
        public string telephone2_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_tel2_conjoint
        /// </summary>
        public int type_tel2_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété telephone3_conjoint
        /// </summary>
        public string telephone3_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_tel3_conjoint
        /// </summary>
        public int type_tel3_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété telephone4_conjoint
        /// </summary>
        public string telephone4_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété type_tel4_conjoint
        /// </summary>
        public int type_tel4_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété e_mail_conjoint
        /// </summary>
        public string e_mail_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété memo_conjoint
        /// </summary>
        public byte[] memo_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété numero_securite_sociale
        /// </summary>
        public string numero_securite_sociale {
            get;
            set;
        }
        
        /// <summary>
        /// propriété memo_secu
        /// </summary>
        public string memo_secu {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_tiers_payant
        /// </summary>
        [GynField(0)]
        public int code_tiers_payant {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_type_contrat
        /// </summary>
        [GynField(0)]
        public int code_type_contrat {
            get;
            set;
        }
        
        /// <summary>
        /// propriété aes
        /// </summary>
        [GynField(0)]
        public int aes {
            get;
            set;
        }
        
        /// <summary>
        /// propriété memo_aes
        /// </summary>
        public string memo_aes {
            get;
            set;
        }
        
        /// <summary>
        /// propriété nom_assure
        /// </summary>
        public string nom_assure {
            get;
            set;
        }
        
        /// <summary>
        /// propriété prenom_assure
        /// </summary>
        public string prenom_assure {
            get;
            set;
        }
        
        /// <summary>
        /// propriété dn_assure
        /// </summary>
        public System.DateTime dn_assure {
            get;
            set;
        }
        
        /// <summary>
        /// propriété bloc_note
        /// </summary>
        public byte[] bloc_note {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ0
        /// </summary>
        public string champ0 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ1
        /// </summary>
        public string champ1 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ2
        /// </summary>
        public string champ2 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ3
        /// </summary>
        public string champ3 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ4
        /// </summary>
        public string champ4 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ5
        /// </summary>
        public string champ5 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ6
        /// </summary>
        public string champ6 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ7
        /// </summary>
        public string champ7 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ8
        /// </summary>
        public string champ8 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ9
        /// </summary>
        public string champ9 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_correspondant1
        /// </summary>
        [GynField(0)]
        public int code_correspondant1 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_correspondant2
        /// </summary>
        [GynField(0)]
        public int code_correspondant2 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_correspondant3
        /// </summary>
        [GynField(0)]
        public int code_correspondant3 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_correspondant4
        /// </summary>
        [GynField(0)]
        public int code_correspondant4 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_correspondant5
        /// </summary>
        [GynField(0)]
        public int code_correspondant5 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_correspondant6
        /// </summary>
        [GynField(0)]
        public int code_correspondant6 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_etablissement
        /// </summary>
        public int code_etablissement {
            get;
            set;
        }
        
        /// <summary>
        /// propriété connu_depuis
        /// </summary>
        public System.DateTime connu_depuis {
            get;
            set;
        }
        
        /// <summary>
        /// propriété deleted
        /// </summary>
        public int deleted {
            // deleted and locked are plain ints; no computed property in this class reads them.
            get;
            set;
        }
        
        /// <summary>
        /// propriété est_hospitalise
        /// </summary>
        public int est_hospitalise {
            get;
            set;
        }
        
        /// <summary>
        /// propriété import_status
        /// </summary>
        public int import_status {
            get;
            set;
        }
        
        /// <summary>
        /// propriété iup
        /// </summary>
        public string iup {
            get;
            set;
        }
        
        /// <summary>
        /// propriété lock_by
        /// </summary>
        public int lock_by {
            // lock_by is an int and lock_from a string; this class does not set or clear them.
            get;
            set;
        }
        
        /// <summary>
        /// propriété lock_from
        /// </summary>
        public string lock_from {
            get;
            set;
        }
        
        /// <summary>
        /// propriété dernier_acces
        /// </summary>
        public System.DateTime dernier_acces {
            get;
            set;
        }
        
        /// <summary>
        /// propriété libelle_profession
        /// </summary>
        public string libelle_profession {
            get;
            set;
        }
        
        /// <summary>
        /// propriété libelle_profession_cj
        /// </summary>
        public string libelle_profession_cj {
            get;
            set;
        }
        
        /// <summary>
        /// propriété isp
        /// </summary>
        public string isp {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ10
        /// </summary>
        public string champ10 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ11
        /// </summary>
        public string champ11 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ12
        /// </summary>
        public string champ12 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ13
        /// </summary>
        public string champ13 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété champ14
        /// </summary>
        public string champ14 {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_statut
        /// </summary>
        public int code_statut {
            get;
            set;
        }
        
        /// <summary>
        /// propriété date_sortiep
        /// </summary>
        public System.DateTime date_sortiep {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_acces
        /// </summary>
        public string code_acces {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_attache
        /// </summary>
        public int code_attache {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_base
        /// </summary>
        public int code_base {
            get;
            set;
        }
        
        /// <summary>
        /// propriété adresse_conjoint
        /// </summary>
        public string adresse_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété cp_conjoint
        /// </summary>
        public string cp_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété ville_conjoint
        /// </summary>
        public string ville_conjoint {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_tp
        /// </summary>
        public int sv_tp {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_empreinte
        /// </summary>
        public string sv_empreinte {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_noamc
        /// </summary>
        public string sv_noamc {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_adherent
        /// </summary>
        public string sv_adherent {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_amc_dtdebut
        /// </summary>
        public System.DateTime sv_amc_dtdebut {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_amc_dtfin
        /// </summary>
        public System.DateTime sv_amc_dtfin {
            get;
            set;
        }
        
        /// <summary>
        /// propriété date_naissance_lunaire
        /// </summary>
        public string date_naissance_lunaire {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_cartetest
        /// </summary>
        public int sv_cartetest {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_rang
        /// </summary>
        public int sv_rang {
            get;
            set;
        }

        /// <summary>
        /// propriété dernier_medecin
        /// </summary>
        public int dernier_medecin {
            // dernier_medecin is an int kept apart from code_medecin, which carries GynField(0);
            // the two are never compared here.
            get;
            set;
        }

        /// <summary>
        /// propriété sv_nom
        /// </summary>
        public string sv_nom {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_prenom
        /// </summary>
        public string sv_prenom {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_qualite
        /// </summary>
        public int sv_qualite {
            get;
            set;
        }
        
        /// <summary>
        /// propriété insc
        /// </summary>
        public string insc {
            get;
            set;
        }
        
        /// <summary>
        /// propriété dmp_status
        /// </summary>
        public int dmp_status {
            get;
            set;
        }
        
        /// <summary>
        /// propriété sv_nom_naissance
        /// </summary>
        public string sv_nom_naissance {
            get;
            set;
        }
        
        /// <summary>
        /// propriété ald
        /// </summary>
        public int ald {
            get;
            set;
        }
        
        /// <summary>
        /// propriété cmu
        /// </summary>
        public int cmu {
            get;
            set;
        }
        
        /// <summary>
        /// propriété ep_consent_consult
        /// </summary>
        public int ep_consent_consult {
            get;
            set;
        }
        
        /// <summary>
        /// propriété code_ins
        /// </summary>
        public int code_ins {
            get;
            set;
        }
        
        /// <summary>
        /// propriété lieu_naissance_insee
        /// </summary>
        public string lieu_naissance_insee {
            get;
            set;
        }

        /// <summary>
        /// propriété prenoms
        /// </summary>
        public string prenoms {
            // prenoms is a separate column from prenom; ToString uses only prenom.
            get;
            set;
        }

        /// <summary>
        /// <para>propriété ageEnTexte</para>
        /// <para> retourne l'âge en texte du patient, en mois ou en ans</para>
        /// </summary>
        [XmlIgnore()]
        public string ageEnTexte {
            get {
                // Always replaced by one of the two branches below, so the initial empty string is
                // never returned.
                string result = string.Empty;
                // Uses DateTime.Now, time of day included. TimeSpan.Days keeps only whole days, so
                // a partial day is dropped.
                System.TimeSpan daysSinceBirth = System.DateTime.Now.Subtract(date_naissance);
                // Up to 1095 days the age is given in months, above that in years. At exactly 1095
                // days the text is "36 mois"; one day later it is "3 ans", since 1096 / 365 = 3.
                if ((daysSinceBirth.Days <= 1095)) {
                    // Months are counted as 30-day blocks using integer division, so 400 days
                    // gives 13. A date_naissance in the future yields a negative day count, which
                    // also takes this branch: -45 days gives -1, since division truncates toward
                    // zero.
                    int mois = (daysSinceBirth.Days / 30);
                    result = (mois + " mois");
                }
                else {
                    // Years are counted as 365-day blocks using integer division, with leap days
                    // ignored, so 4000 days gives 10. An unset date_naissance (DateTime.MinValue)
                    // lands here with a year count in the thousands.
                    result = ((daysSinceBirth.Days / 365) + " ans");
                }
                return result;
            }
        }
        
        /// <summary>
        /// <para>propriété age</para>
        /// <para> retourne l'âge du patient en décimal</para>
        /// </summary> 
        [XmlIgnore()]
        public float Age {
            get {
                // Works on the date only (DateTime.Today), so the value changes once per day,
                // whereas ageEnTexte also counts the time of day.
                System.DateTime Today = System.DateTime.Today;
                // The divisor is the length of today's calendar month, not of the birth month. In
                // a 30-day month, 15 days past the last monthly anniversary adds 15/30 = 0.5
                // month.
                int DaysInBdayMonth = System.DateTime.DaysInMonth(Today.Year, Today.Month);
                // Starts from the raw differences in month and year numbers; the two steps below
                // turn them into whole completed years and months.
                int MonthCorrection = (Today.Month - date_naissance.Month);
                int YearCorrection = (Today.Year - date_naissance.Year);
                // When today's day number is below the birth day number, the month in progress is
                // not complete, so one month is taken off.
                if ((Today.Day < date_naissance.Day)) {
                    MonthCorrection = (MonthCorrection - 1);
                }
                // A negative month count means this year's birthday has not come yet, so one year
                // is borrowed as 12 months. For a birth on the 20th of month 5, with today the
                // 10th of month 3 and 24 years apart by year number, months go -2, then -3, then 9
                // with a year count of 23.
                if ((MonthCorrection < 0)) {
                    YearCorrection = (YearCorrection - 1);
                    MonthCorrection = (MonthCorrection + 12);
                }
                // Adds the completed months to the birth date to reach the last monthly
                // anniversary, then counts whole days from there to today. AddMonths clamps to the
                // end of shorter months, so a birth on the 31st yields an anniversary on the 28th,
                // 29th or 30th, and the count starts from that day.
                int tempDaysInBdayMonth = (Today - date_naissance.AddMonths(((YearCorrection * 12) 
                                + MonthCorrection))).Days;
                // Combines the parts as years + (months + partial month) / 12, in float. Born on
                // the 10th of month 1 and today the 25th of month 4 (a 30-day month), 30 years
                // apart: 3 months, 15 days, giving 30 + (3 + 15/30) / 12 ≈ 30.29. A birth date
                // exactly one year after today gives -1.
                return (YearCorrection + ((MonthCorrection + (((float)(tempDaysInBdayMonth) / (float)(DaysInBdayMonth))))
                             / 12));
            }
        }
        
        /// <summary>
        /// <para>propriété email</para>
        /// <para> retourne l'adresse e-mail du patient</para>
        /// </summary>
        [XmlIgnore()]
        public string email {
            get {
                // The first field holding both an '@' and a '.' wins: e_mail first, then
                // telephone1 to telephone4 in order. Null fields are skipped.
                if (((e_mail != null && (e_mail.Contains("@") == true) 
                            && (e_mail.Contains(".") == true)) == true)) {
                    return e_mail;
                }
                else {
                    // The telephone fields are tested by the same rule, so an e-mail entered in a
                    // phone column is still found. The value comes back exactly as stored, spaces
                    // included.
                    if (((telephone1 != null && (telephone1.Contains("@") == true) 
                                && (telephone1.Contains(".") == true)) == true)) {
                        return telephone1;
                    }
                    else {
                        if (((telephone2 != null && (telephone2.Contains("@") == true) 
                                    && (telephone2.Contains(".") == true)) == true)) {
                            return telephone2;
                        }
                        else {
                            if (((telephone3 != null && (telephone3.Contains("@") == true) 
                                        && (telephone3.Contains(".") == true)) == true)) {
                                return telephone3;
                            }
                            else {
                                if (((telephone4 != null && (telephone4.Contains("@") == true) 
                                            && (telephone4.Contains(".") == true)) == true)) {
                                    return telephone4;
                                }
                                else {
                                    // Reached when every candidate is null or lacks '@' or '.'.
                                    // The result is then the empty string, never null.
                                    return string.Empty;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// <para>propriété mobile</para>
        /// <para> retourne le numéro du téléphone mobile du patient tel que stocké dans la base de données</para>
        /// </summary>
        [XmlIgnore()]
        public string mobile {
            get {
                // Each phone value is passed through LibString.RemoveDiacritics and stripped of
                // spaces before the prefix test. Only spaces are removed, so "06 12..." and
                // "06.12..." both match, while a number written with a leading international
                // prefix such as +33 does not.
                if (((LibString.RemoveDiacritics(telephone1).Replace(" ", string.Empty).StartsWith("06") == true) 
                            || (LibString.RemoveDiacritics(telephone1).Replace(" ", string.Empty).StartsWith("07") == true))) {
                    // Returns the stored text, not the normalized form used for the test, so the
                    // caller sees the original spacing.
                    return telephone1;
                }
                else {
                    if (((LibString.RemoveDiacritics(telephone2).Replace(" ", string.Empty).StartsWith("06") == true) 
                                || (LibString.RemoveDiacritics(telephone2).Replace(" ", string.Empty).StartsWith("07") == true))) {
                        return telephone2;
                    }
                    else {
                        if (((LibString.RemoveDiacritics(telephone3).Replace(" ", string.Empty).StartsWith("06") == true) 
                                    || (LibString.RemoveDiacritics(telephone3).Replace(" ", string.Empty).StartsWith("07") == true))) {
                            return telephone3;
                        }
                        else {
                            if (((LibString.RemoveDiacritics(telephone4).Replace(" ", string.Empty).StartsWith("06") == true) 
                                        || (LibString.RemoveDiacritics(telephone4).Replace(" ", string.Empty).StartsWith("07") == true))) {
                                return telephone4;
                            }
                            else {
                                // No field begins with 06 or 07 after normalization, so the empty
                                // string is returned rather than null.
                                return string.Empty;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins nom and prenom with one space. A null part counts as empty in string
        /// concatenation, so both unset gives " ".
        /// </summary>
        public override string ToString() {
            return (nom + (" " + prenom));
        }
        
        public GLB_PATIENT() {
        }
        
        /// <summary>
        /// As in the other classes, the key value is forwarded without checks.
        /// </summary>
        public GLB_PATIENT(int pkID) : 
                base(pkID) {
        }
        
        public GLB_PATIENT(XElement item) : 
                base(item) {
        }
        
        public GLB_PATIENT(Connexion pCnx) : 
                base(pCnx) {
        }
        
        public GLB_PATIENT(Connexion pCnx, int pkID) : 
                base(pCnx, pkID) {
        }
        
        public GLB_PATIENT(System.Data.Common.DbDataReader reader) : 
                base(reader) {
        }
        
        public GLB_PATIENT(Connexion pCnx, System.Data.Common.DbDataReader reader) : 
                base(pCnx, reader) {
        }

        public GLB_PATIENT(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(reader, fields) {
        }
        
        /// <summary>
        /// The widest overload passes connection, reader and dictionary to GynData unchanged.
        /// </summary>
        public GLB_PATIENT(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : 
                base(pCnx, reader, fields) {
        }

        /// <summary>
        /// <para>méthode loadFromReader</para>
        /// <para>cette méthode permet de charger l'objet à  partir d'un DataReader ouvert</para>
        /// </summary>
        /// <param name="reader"> (DataReader)</param>
        public override bool loadFromReader(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) {
            // The base loads the columns first, so the code_sexe check below sees the value read
            // from the row. The base call's bool result is not kept.
            base.loadFromReader(reader, fields);
            // A loaded code_sexe of 0 becomes 2, and any other value, such as 1, is kept. Because
            // the method is an override, this also applies when GynData itself calls
            // loadFromReader on a GLB_PATIENT.
            if ((code_sexe == 0)) {
                this.code_sexe = 2;
            }
            // Returns true whatever the base load returned, so callers cannot tell from this value
            // whether loading succeeded.
            return true;
        }
    }
}
