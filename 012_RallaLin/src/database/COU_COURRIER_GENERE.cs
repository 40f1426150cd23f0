/*
 * Holds one COU_COURRIER_GENERE row on top of GynData, with the same derived members as
 * ARC_ARCHIVE. Three read-only identifiers join cda_setid with a version counter. The
 * confidentiality value is exposed as an enum for flag tests and as an int for storage.
 * Constructors only forward to the base, and version_saved is given 1 by the InitDefaultValue
 * hook. Members marked XmlIgnore stay out of XML serialization.
 */
using System;
using LanroBex.CDA;
using System.Collections.Generic;
using varchar = System.String;
using int4 = System.Int32;
using numeric = System.Decimal;
using float4 = System.Single;

namespace RallaLin.database
{
    [GynTable("COU_COURRIER_GENERE", "code_courrier_genere", true)]
    public class COU_COURRIER_GENERE : GynData, IGynData
    {
        public int code_courrier_genere { get; set; }
        [GynField(0)]
        public int code_medecin { get; set; }
        [GynField(0)]
        public int code_patient { get; set; }
        public string nom_fichier { get; set; }
        public int unite_stockage { get; set; }
        public DateTime date_creation { get; set; }
        public string libelle { get; set; }
        public int modele_base { get; set; }
        public string dmp_repositoryid { get; set; }
        public DMPStatus dmp_status { get; set; }
        public string dmp_classcode { get; set; }
        public string dmp_typecode { get; set; }
        public int refus_mss_perso { get; set; }
        public int refus_mss_pro { get; set; }
        /// <summary>
        /// Starting here, seven properties have internal setters, so only code in this assembly can
        /// assign them.
        /// </summary>
        public NiveauValidation niveau_validation { get; internal set; }
        public int code_medecin_valide { get; internal set; }
        public int flag_transmis { get; internal set; }
        public int code_medecin_transmis { get; internal set; }
        public DateTime date_transmis { get; internal set; }
        public DateTime date_modification { get; internal set; }
        public DateTime date_validation { get; internal set; }
        public DateTime date_acte { get; set; }
        public int version_saved { get; set; }
        public int dmp_version_sended { get; set; }
        public string cda_setid { get; set; }
        public int mss_version_sended { get; set; }

        /// <summary>
        /// When the base calls this hook, version_saved becomes 1, the lowest value OIDSaved turns
        /// into an identifier.
        /// </summary>
        protected override void InitDefaultValue()
        {
            version_saved = 1;
        }

        /// <summary>
        /// Worked case: cda_setid "7.5" with version_saved 2 gives "7.5.2". An empty setid, or a
        /// version of 0 or below, gives null, so callers must handle null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string OIDSaved
        {
            get
            {
                if (string.IsNullOrEmpty(cda_setid) || version_saved <= 0)
                {
                    return null;
                }
                return cda_setid + "." + version_saved.ToString();
            }
        }
        /// <summary>
        /// Same format and null rule as OIDSaved but with dmp_version_sended, so the two strings
        /// differ whenever the counters do, e.g. "7.5.3" against "7.5.2".
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string OIDSendedDMP
        {
            get
            {
                if (string.IsNullOrEmpty(cda_setid) || dmp_version_sended <= 0)
                {
                    return null;
                }
                return cda_setid + "." + dmp_version_sended.ToString();
            }
        }
        /// <summary>
        /// MSS counterpart; it is null while mss_version_sended is 0 or below, independent of the
        /// other two.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string OIDSendedMSS
        {
            get
            {
                if (string.IsNullOrEmpty(cda_setid) || mss_version_sended <= 0)
                {
                    return null;
                }
                return cda_setid + "." + mss_version_sended.ToString();
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DMPConfidentialityCode ConfidentialityCodeValue { get; set; }
        /// <summary>
        /// Int view of the enum. The setter's cast keeps any int unchecked, so a value matching no
        /// named member still round-trips unchanged.
        /// </summary>
        public int confidentiality_code
        {
            get { return (int)ConfidentialityCodeValue; }
            set { ConfidentialityCodeValue = (DMPConfidentialityCode)value; }
        }
        /// <summary>
        /// Each mask getter keeps only the bits shared with one flag; a result of 0 means the flag
        /// is absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DMPConfidentialityCode ConfidentialityCode_MASQUE_PS
        {
            get { return ConfidentialityCodeValue & DMPConfidentialityCode.MASQUE_PS; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DMPConfidentialityCode ConfidentialityCode_MASQUE_PATIENT
        {
            get { return ConfidentialityCodeValue & DMPConfidentialityCode.MASQUE_PATIENT; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DMPConfidentialityCode ConfidentialityCode_MASQUE_REPR_LEG
        {
            get { return ConfidentialityCodeValue & DMPConfidentialityCode.MASQUE_REPR_LEG; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DMPConfidentialityCode ConfidentialityCode_ARCHIVE
        {
            get { return ConfidentialityCodeValue & DMPConfidentialityCode.ARCHIVE; }
        }
        /// <summary>
        /// Declared after the derived members but, unlike them, neither computed nor marked
        /// XmlIgnore.
        /// </summary>
        public int dmp_synchro_auto_disabled { get; set; }

        /// <summary>
        /// Prints the type name only.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public COU_COURRIER_GENERE()
        {
        }

        public COU_COURRIER_GENERE(int pkID) : base(pkID)
        {
        }

        public COU_COURRIER_GENERE(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public COU_COURRIER_GENERE(Connexion pCnx) : base(pCnx)
        {
        }
        
        public COU_COURRIER_GENERE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public COU_COURRIER_GENERE(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public COU_COURRIER_GENERE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public COU_COURRIER_GENERE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public COU_COURRIER_GENERE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
