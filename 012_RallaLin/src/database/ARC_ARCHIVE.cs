/*
 * Holds one ARC_ARCHIVE row as typed properties on top of GynData, and every constructor only
 * forwards its key, XElement, Connexion or DbDataReader to the matching base constructor. Three
 * read-only properties build identifiers by joining cda_setid with version_saved,
 * dmp_version_sended or mss_version_sended, and each returns null when either part is unusable.
 * The confidentiality code is one stored value seen two ways: as an enum for flag tests, and as an
 * int that XML serialization carries. version_saved is given 1 through the InitDefaultValue hook.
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
    [GynTable("ARC_ARCHIVE", "code_archive", true)]
    public class ARC_ARCHIVE : GynData, IGynData
    {
        public int code_archive { get; set; }
        [GynField(0)]
        public int code_patient { get; set; }
        [GynField(0)]
        public int code_medecin { get; set; }
        public int type_archive { get; set; }
        public DateTime date_creation { get; set; }
        public string chemin { get; set; }
        public int unite_stockage { get; set; }
        public string libelle { get; set; }
        public int code_objet { get; set; }
        public string signature { get; set; }
        public DMPStatus dmp_status { get; set; }
        public string dmp_classcode { get; set; }
        public string dmp_typecode { get; set; }
        public ArcVersionStatus version_status { get; set; }
        public string src_oid { get; set; }
        public string src_setid { get; set; }
        public int src_version { get; set; }
        public string metadata { get; set; }
        public DateTime date_acte { get; set; }
        public int refus_mss_perso { get; set; }
        public int refus_mss_pro { get; set; }
        /// <summary>
        /// niveau_validation and the six properties after it have internal setters, so code outside
        /// this assembly can read them but not assign them.
        /// </summary>
        public NiveauValidation niveau_validation { get; internal set; }
        public int code_medecin_valide { get; internal set; }
        public int flag_transmis { get; internal set; }
        public int code_medecin_transmis { get; internal set; }
        public DateTime date_transmis { get; internal set; }
        public DateTime date_modification { get; internal set; }
        public DateTime date_validation { get; internal set; }
        public int version_saved { get; set; }
        public int dmp_version_sended { get; set; }
        public int mss_version_sended { get; set; }
        public string cda_setid { get; set; }
        public int dmp_synchro_auto_disabled { get; set; }

        /// <summary>
        /// When the base runs this hook, version_saved becomes 1, the smallest value OIDSaved
        /// accepts, so a filled cda_setid then yields setid plus ".1" instead of null.
        /// </summary>
        protected override void InitDefaultValue()
        {
            version_saved = 1;
        }

        /// <summary>
        /// Joins cda_setid, a dot and version_saved: setid "9.8" with version 3 gives "9.8.3".
        /// Returns null when cda_setid is null or empty, or when the version is 0 or negative.
        /// XmlIgnore keeps it out of XML serialization.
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
        /// Follows the same rule with dmp_version_sended, so it differs from OIDSaved whenever the
        /// counters do: saved 4 and sent 2 give setid.4 against setid.2.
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
        /// The MSS counterpart. Its null case depends only on mss_version_sended, so it can be null
        /// while the other two are not.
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
        /// Int form of the XmlIgnore-marked enum for storage and XML. The setter casts without a
        /// range check, so any int, including flag combinations, reads back unchanged.
        /// </summary>
        public int confidentiality_code
        {
            get { return (int)ConfidentialityCodeValue; }
            set { ConfidentialityCodeValue = (DMPConfidentialityCode)value; }
        }
        /// <summary>
        /// Each of the four mask getters ANDs the stored value with one flag and keeps only the
        /// shared bits. A result of 0 means the flag is absent, whatever the other bits hold.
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
        /// Prints the type name, so every instance shows as "ARC_ARCHIVE" whatever its values.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public ARC_ARCHIVE()
        {
        }

        public ARC_ARCHIVE(int pkID) : base(pkID)
        {
        }

        public ARC_ARCHIVE(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public ARC_ARCHIVE(Connexion pCnx) : base(pCnx)
        {
        }
        
        public ARC_ARCHIVE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public ARC_ARCHIVE(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public ARC_ARCHIVE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public ARC_ARCHIVE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public ARC_ARCHIVE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
