/*
 * Row type for the ORD_SOUS_ORDONNANCE table, keyed by the integer code_sous_ordonnance, with its
 * columns exposed as public properties. Beyond those columns it derives one value, LoincCode, from
 * eprescription_type. It offers the same nine constructor forms as most sibling row types, and
 * each passes straight to GynData.
 */
namespace RallaLin.database
{
	[GynTable("ORD_SOUS_ORDONNANCE", "code_sous_ordonnance", true)]
	public class ORD_SOUS_ORDONNANCE : GynData, IGynData
	{
		public int code_sous_ordonnance { get; set; }
		[GynField(0)]
		public int code_ordonnance { get; set; }
		public int niveau { get; set; }
		/// <summary>
		/// Typed as ORD_LigneGenre_Enum, the same enum that ORD_TYPE_DETAIL.genre uses, so values
		/// pass through that enum rather than as a bare int.
		/// </summary>
		public ORD_LigneGenre_Enum genre { get; set; }
		public string donnees { get; set; }
		public int code_donnee { get; set; }
		public string reference { get; set; }
		public int no_ordre { get; set; }
		public int eprescription_type { get; set; }
		public int eprescription_sous_type { get; set; }
		public string eprescription_id { get; set; }
		public int ep_prevention { get; set; }
		public int ep_acc_travail { get; set; }
		public int ep_hors_nomencl { get; set; }
		public int ep_non_remb { get; set; }
		public int ep_renouvellement { get; set; }
		public string pharmacie { get; set; }
		public int ep_domicile { get; set; }
		
		/// <summary>
		/// Computed only from eprescription_type and has no setter; XmlIgnore keeps XmlSerializer
		/// from writing or expecting it. Types 1 to 7 each map to one fixed string, and any other
		/// value, such as 0 or 8, falls through to string.Empty. An empty result therefore means
		/// the type lies outside 1 to 7.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string LoincCode
		{
			get
			{
				switch (eprescription_type)
				{
					case 1:
						return "57833-6"; // Loinc code
					case 2:
						return "PRESC-KINE"; // no Loinc code
					case 3:
						return "PRESC-BIO"; // no Loinc code
					case 4:
						return "PRESC-INF"; // no Loinc code
					case 5:
						return "PRESC-PEDI"; // no Loinc code
					case 6:
						return "PRESC-ORTHOPHO"; // no Loinc code
					case 7:
						return "PRESC-ORTHOPTIE"; // no Loinc code
				}
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Returns the class name, not any column value.
		/// </summary>
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public ORD_SOUS_ORDONNANCE() : base() { }
		public ORD_SOUS_ORDONNANCE(int pkID) : base(pkID) { }
		public ORD_SOUS_ORDONNANCE(System.Xml.Linq.XElement item) : base(item) { }
		public ORD_SOUS_ORDONNANCE(Connexion pCnx) : base(pCnx) { }
		public ORD_SOUS_ORDONNANCE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public ORD_SOUS_ORDONNANCE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public ORD_SOUS_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public ORD_SOUS_ORDONNANCE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public ORD_SOUS_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
