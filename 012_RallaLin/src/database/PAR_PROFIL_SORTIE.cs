/*
 * Row type for PAR_PROFIL_SORTIE, keyed by code_profil. It carries a label, transport and
 * cartouche codes, a type_sortie enum and many integer switches for what to include or join. It
 * also holds string exclusion lists and two byte-array macro columns. The class only holds these
 * values: ToString returns libelle and each constructor forwards to GynData.
 */
namespace RallaLin.database
{
	[GynTable("PAR_PROFIL_SORTIE", "code_profil", true)]
	public class PAR_PROFIL_SORTIE : GynData, IGynData
	{
		public int code_profil { get; set; }
		public int code_transport { get; set; }
		public int code_cartouche { get; set; }
		public string libelle { get; set; }
		/// <summary>
		/// Typed as ParProfilSortie_TypeEnum, so values pass through that enum rather than as a
		/// bare int.
		/// </summary>
		public ParProfilSortie_TypeEnum type_sortie { get; set; }
		public int inc_atcd { get; set; }
		public int inc_ordo { get; set; }
		public int inc_synth { get; set; }
		public int inc_consult { get; set; }
		public int visu_auto { get; set; }
		public int protect { get; set; }
		public string pu { get; set; }
		public string pp { get; set; }
		public int excl_con_texte { get; set; }
		public int join_ft { get; set; }
		public int join_courrier { get; set; }
		public int join_ged { get; set; }
		/// <summary>
		/// The macro columns are opaque bytes, and the exclude_ columns below are plain strings
		/// that this class neither splits nor validates.
		/// </summary>
		public byte[] macro_date_debut { get; set; }
		public byte[] macro_date_fin { get; set; }
		public int join_hprim { get; set; }
		public int inc_allergie { get; set; }
		public string exclude_atcd_categ { get; set; }
		public string exclude_atcd_item { get; set; }
		public string exclude_ft { get; set; }
		public string exclude_pj { get; set; }
		public string exclude_consult_type { get; set; }
		
		public override string ToString()
		{
			return this.libelle;
		}

		public PAR_PROFIL_SORTIE() : base() { }
		public PAR_PROFIL_SORTIE(int pkID) : base(pkID) { }
		public PAR_PROFIL_SORTIE(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_PROFIL_SORTIE(Connexion pCnx) : base(pCnx) { }
		public PAR_PROFIL_SORTIE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_PROFIL_SORTIE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_PROFIL_SORTIE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_PROFIL_SORTIE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_PROFIL_SORTIE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
