/*
 * Holds one GED_DOCUMENT row on top of GynData and derives three read-only identifiers from
 * cda_setid and a version counter. It also exposes a confidentiality value both as an enum for
 * flag tests and as an int for storage. Its code_categorie is what GED_CATEGORIE counts before
 * allowing a category to be deleted. Constructors only forward to the base, and members marked
 * XmlIgnore stay out of XML serialization.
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
    [GynTable("GED_DOCUMENT", "code_document", true)]
    public class GED_DOCUMENT : GynData, IGynData
    {
        public int code_document { get; set; }
        /// <summary>
        /// code_patient, code_categorie and unite carry GynField(0); code_medecin, declared between
        /// them, does not.
        /// </summary>
        [GynField(0)]
        public int code_patient { get; set; }
        public int code_medecin { get; set; }
        public string libelle { get; set; }
        [GynField(0)]
        public int code_categorie { get; set; }
        public string nom_fichier { get; set; }
        public DateTime date_creation { get; set; }
        public DateTime date_modification { get; set; }
        public string mot_cle { get; set; }
        [GynField(0)]
        public int unite { get; set; }
        public DMPStatus dmp_status { get; set; }
        public string dmp_repositoryid { get; set; }
        public string dmp_classcode { get; set; }
        public string dmp_typecode { get; set; }
        public int refus_mss_perso { get; set; }
        public int refus_mss_pro { get; set; }
        public DateTime date_acte { get; set; }
        public string src_oid { get; set; }
        /// <summary>
        /// Typed with GedVersionStatus, while ARC_ARCHIVE uses ArcVersionStatus for its property of
        /// the same name.
        /// </summary>
        public GedVersionStatus version_status { get; set; }
        /// <summary>
        /// This class declares no InitDefaultValue override, so nothing here starts version_saved
        /// at 1; while it is 0, OIDSaved returns null.
        /// </summary>
        public int version_saved { get; set; }
        public int dmp_version_sended { get; set; }
        public string cda_setid { get; set; }
        public int mss_version_sended { get; set; }
        public int dmp_synchro_auto_disabled { get; set; }

        /// <summary>
        /// Joins cda_setid, a dot and version_saved: "4.6" and 5 give "4.6.5". Returns null for an
        /// empty setid or a version of 0 or less.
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
        /// Same shape with dmp_version_sended; the saved and sent strings share the setid and
        /// differ only in the last number.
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
        /// Same shape with mss_version_sended; null while it is 0 or below.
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
        /// Int view of ConfidentialityCodeValue: reading casts the enum out, and writing casts any
        /// int in without a range check, so unnamed combinations survive a round trip.
        /// </summary>
        public int confidentiality_code
        {
            get { return (int)ConfidentialityCodeValue; }
            set { ConfidentialityCodeValue = (DMPConfidentialityCode)value; }
        }
        /// <summary>
        /// Each of the four mask getters ANDs the stored value with one flag; a result of 0 means
        /// none of that flag's bits are set.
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
        /// Prints the type name, not libelle or nom_fichier.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public GED_DOCUMENT()
        {
        }

        public GED_DOCUMENT(int pkID) : base(pkID)
        {
        }

        public GED_DOCUMENT(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public GED_DOCUMENT(Connexion pCnx) : base(pCnx)
        {
        }
        
        public GED_DOCUMENT(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public GED_DOCUMENT(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public GED_DOCUMENT(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public GED_DOCUMENT(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public GED_DOCUMENT(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
