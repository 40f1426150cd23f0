/*
 * Row type for PAR_LISTE_PATIENT, keyed by code_liste_patient, with a label, an order, an inactif
 * flag, a code_filtre and a sort field. The OrderBy property is only a second name for champ_tri,
 * so reading or writing either one touches the same stored value. ToString returns the class name,
 * not the label.
 */
namespace RallaLin.database
{
	[GynTable("PAR_LISTE_PATIENT", "code_liste_patient", true)]
	public class PAR_LISTE_PATIENT : GynData, IGynData
	{
		public int code_liste_patient { get; set; }
		public string libelle { get; set; }
		public int ordre { get; set; }
		public int inactif { get; set; }
		public int code_filtre { get; set; }
		public string champ_tri { get; set; }
		
		/// <summary>
		/// Reads and writes the sort field stored in champ_tri.
		/// Kept out of XML serialization.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string OrderBy
		{
			get
			{
				return champ_tri;
			}
			// Setting OrderBy writes champ_tri directly. Because of XmlIgnore, champ_tri is the
			// only serialized copy of the value, so it is not emitted twice.
			set
			{
				champ_tri = value;
			}
		}
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public PAR_LISTE_PATIENT() : base() { }
		public PAR_LISTE_PATIENT(int pkID) : base(pkID) { }
		public PAR_LISTE_PATIENT(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_LISTE_PATIENT(Connexion pCnx) : base(pCnx) { }
		public PAR_LISTE_PATIENT(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_LISTE_PATIENT(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_LISTE_PATIENT(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_LISTE_PATIENT(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_LISTE_PATIENT(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
