/*
 * Row type for the PAR_FILTRE table, keyed by code_filtre, which ties a code_medecin to a label
 * and a code_liste_patient. ToString returns libelle, so controls that display these objects show
 * the label. PAR_FILTRE_DETAILS rows carry a code_filtre column of the same name.
 */
namespace RallaLin.database
{
	[GynTable("PAR_FILTRE", "code_filtre", true)]
	public class PAR_FILTRE : GynData, IGynData
	{
		public int code_filtre { get; set; }
		[GynField(0)]
		public int code_medecin { get; set; }
		public string libelle { get; set; }
		public int code_liste_patient { get; set; }
		public int hors_contexte { get; set; }
		
		/// <summary>
		/// Returns libelle as it stands, so a null label yields null rather than the class name.
		/// </summary>
		public override string ToString()
		{
			return this.libelle;
		}

		public PAR_FILTRE() : base() { }
		public PAR_FILTRE(int pkID) : base(pkID) { }
		public PAR_FILTRE(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_FILTRE(Connexion pCnx) : base(pCnx) { }
		public PAR_FILTRE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_FILTRE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_FILTRE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_FILTRE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_FILTRE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
