/*
 * Row type for PAR_LISTE_COLONNE, keyed by code_colonne. Each row names a field (champ), a display
 * label, a position and a sort flag, and carries the code_liste_patient used as
 * PAR_LISTE_PATIENT's key. ToString returns libelle, so a column displays by its label.
 */
namespace RallaLin.database
{
	[GynTable("PAR_LISTE_COLONNE", "code_colonne", true)]
	public class PAR_LISTE_COLONNE : GynData, IGynData
	{
		public int code_colonne { get; set; }
		[GynField(0)]
		public int code_liste_patient { get; set; }
		public string champ { get; set; }
		public string libelle { get; set; }
		/// <summary>
		/// ordre and trier are plain ints; this class enforces no range and no uniqueness on them.
		/// </summary>
		public int ordre { get; set; }
		public int trier { get; set; }
		
		public override string ToString()
		{
			return this.libelle;
		}

		public PAR_LISTE_COLONNE() : base() { }
		public PAR_LISTE_COLONNE(int pkID) : base(pkID) { }
		public PAR_LISTE_COLONNE(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_LISTE_COLONNE(Connexion pCnx) : base(pCnx) { }
		public PAR_LISTE_COLONNE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_LISTE_COLONNE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_LISTE_COLONNE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_LISTE_COLONNE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_LISTE_COLONNE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
