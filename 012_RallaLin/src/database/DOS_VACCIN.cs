/*
 * Holds one DOS_VACCIN record: product codes, entry, administration and reminder dates, box batch
 * data, vaccinateur_* fields, and version counters for CDA documents. On top of storage, it builds
 * versioned OIDs from cda_setid and each counter. It also exposes the confidentiality value both
 * as the int confidentiality_code and as a DMPConfidentialityCode enum with per-member masks.
 * Members marked XmlIgnore, including the CDA document object, are left out of XML serialization.
 * Constructors forward to GynData, and InitDefaultValue overrides a base hook to seed
 * version_saved.
 */
using LanroBex;
using LanroBex.CDA;
using System;
using RallaLin;
using System.Data.Common;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RallaLin.database
{
	[GynTable("DOS_VACCIN", "code_dos_vaccin", true)]
	public class DOS_VACCIN : GynData, IGynData
	{
		public int code_dos_vaccin		{ get; set; }
		public int code_patient		{ get; set; }
		public int code_medecin		{ get; set; }
		public int code_user		{ get; set; }
		public string vac_note		{ get; set; }
		public string vac_name		{ get; set; }
		public string vac_desc		{ get; set; }
		public int vac_pack_productid		{ get; set; }
		public int vac_pack_id		{ get; set; }
		public string vac_pack_name		{ get; set; }
		public int vac_atc_id		{ get; set; }
		public string vac_atc_code		{ get; set; }
		public string vac_atc_name		{ get; set; }
		public string vac_cip		{ get; set; }
		public string vac_cip13		{ get; set; }
		public string vac_cis		{ get; set; }
		public DateTime date_saisie		{ get; set; }
		public DateTime date_administration		{ get; set; }
		public DateTime date_rappel		{ get; set; }
		public string boite_gtin		{ get; set; }
		public string boite_lot		{ get; set; }
		public string boite_no_serie		{ get; set; }
		public DateTime boite_date_lot		{ get; set; }
		public DMPStatus dmp_status		{ get; set; }
		public int mss_version_sended		{ get; set; }
		public int dmp_version_sended		{ get; set; }
		public int version_saved		{ get; set; }
		public string cda_setid		{ get; set; }
		public string vaccinateur_nom		{ get; set; }
		public string vaccinateur_prenom		{ get; set; }
		public string vaccinateur_rpps		{ get; set; }
		public string vaccinateur_nom_struct		{ get; set; }
		public string vaccinateur_id_struct		{ get; set; }
		public string vaccinateur_specialite		{ get; set; }

		/// <summary>
		/// A new record starts with version_saved at 1, not 0, so OIDSaved becomes non-null as soon
		/// as cda_setid has a value.
		/// </summary>
		protected override void InitDefaultValue()
		{
			version_saved = 1;
		}

		[XmlIgnore]public POCD_MT000040ClinicalDocument CDA { get; set; }

		/// <summary>
		/// Joins cda_setid, a dot and the version: setid "S" with version 3 gives "S.3". The result
		/// is null when cda_setid is null or empty or when the version is zero or negative. The
		/// next two lines do the same with dmp_version_sended and mss_version_sended.
		/// </summary>
		[XmlIgnore]public string OIDSaved => string.IsNullOrEmpty(cda_setid) || version_saved <= 0 ? null : cda_setid + "." + version_saved.ToString();
		[XmlIgnore]public string OIDSendedDMP => string.IsNullOrEmpty(cda_setid) || dmp_version_sended <= 0 ? null : cda_setid + "." + dmp_version_sended.ToString();
		[XmlIgnore]public string OIDSendedMSS => string.IsNullOrEmpty(cda_setid) || mss_version_sended <= 0 ? null : cda_setid + "." + mss_version_sended.ToString();
		
		[XmlIgnore]public DMPConfidentialityCode ConfidentialityCodeValue { get; set; }
		/// <summary>
		/// The int form of ConfidentialityCodeValue, cast in both directions. Any int is accepted
		/// and stored as an enum value without a range check.
		/// </summary>
		public int confidentiality_code
		{
			get
			{
				return (int)ConfidentialityCodeValue;
			}
			set
			{
				ConfidentialityCodeValue = (DMPConfidentialityCode)value;
			}
		}
		
		/// <summary>
		/// Each of these four properties is a bitwise AND of the stored value with one member. The
		/// result is zero when none of that member's bits are set, so callers compare it with zero
		/// or with the member itself.
		/// </summary>
		[XmlIgnore]public DMPConfidentialityCode ConfidentialityCode_MASQUE_PS => ConfidentialityCodeValue & DMPConfidentialityCode.MASQUE_PS;
		[XmlIgnore]public DMPConfidentialityCode ConfidentialityCode_MASQUE_PATIENT => ConfidentialityCodeValue & DMPConfidentialityCode.MASQUE_PATIENT;
		[XmlIgnore]public DMPConfidentialityCode ConfidentialityCode_MASQUE_REPR_LEG => ConfidentialityCodeValue & DMPConfidentialityCode.MASQUE_REPR_LEG;
		[XmlIgnore]public DMPConfidentialityCode ConfidentialityCode_ARCHIVE => ConfidentialityCodeValue & DMPConfidentialityCode.ARCHIVE;
		
		public int dmp_synchro_auto_disabled		{ get; set; }

		public override string ToString()
		{
			return GetType().Name;
		}

		public DOS_VACCIN()
		{}
		public DOS_VACCIN(int pkID) : base(pkID)
		{}
		public DOS_VACCIN(XElement item) : base(item)
		{}
		public DOS_VACCIN(Connexion pCnx) : base(pCnx)
		{}
		public DOS_VACCIN(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{}
		public DOS_VACCIN(DbDataReader reader) : base(reader)
		{}
		public DOS_VACCIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{}
		public DOS_VACCIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
		{}
		public DOS_VACCIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{}
	}
}
