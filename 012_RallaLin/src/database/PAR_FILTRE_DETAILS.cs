/*
 * Row type for PAR_FILTRE_DETAILS, keyed by code_item_filtre, where each row carries a code_filtre
 * that matches the key column of PAR_FILTRE. It stores an operator, an item type and a code as
 * integers, along with two string answers and two byte-array columns. It adds no logic: ToString
 * gives the class name and every constructor defers to GynData.
 */
namespace RallaLin.database
{
	[GynTable("PAR_FILTRE_DETAILS", "code_item_filtre", true)]
	public class PAR_FILTRE_DETAILS : GynData, IGynData
	{
		public int code_item_filtre { get; set; }
		[GynField(0)]
		public int code_filtre { get; set; }
		public int operateur { get; set; }
		public int type_item { get; set; }
		public int code { get; set; }
		public string champ_fusion { get; set; }
		/// <summary>
		/// Both byte arrays stay opaque here; this class neither parses them nor keeps them
		/// consistent with reponse1 and reponse2.
		/// </summary>
		public byte[] incidence_reponse1 { get; set; }
		public byte[] incidence_reponse2 { get; set; }
		public int type_valeurs { get; set; }
		public string reponse1 { get; set; }
		public string reponse2 { get; set; }
		public int contexte { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public PAR_FILTRE_DETAILS() : base() { }
		public PAR_FILTRE_DETAILS(int pkID) : base(pkID) { }
		public PAR_FILTRE_DETAILS(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_FILTRE_DETAILS(Connexion pCnx) : base(pCnx) { }
		public PAR_FILTRE_DETAILS(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_FILTRE_DETAILS(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_FILTRE_DETAILS(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_FILTRE_DETAILS(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_FILTRE_DETAILS(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
