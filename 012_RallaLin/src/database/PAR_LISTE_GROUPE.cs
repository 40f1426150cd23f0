/*
 * Row type for PAR_LISTE_GROUPE, keyed by code_liste_g, which ties a code_liste and a code_element
 * to a code_groupe at a given ordre. It mirrors PAR_LISTE_PERSONNELLE, which holds the same trio
 * under code_medecin instead of code_groupe. Neither class adds logic beyond ToString returning
 * the class name.
 */
namespace RallaLin.database
{
	[GynTable("PAR_LISTE_GROUPE", "code_liste_g", true)]
	public class PAR_LISTE_GROUPE : GynData, IGynData
	{
		public int code_liste_g { get; set; }
		public int code_liste { get; set; }
		/// <summary>
		/// Here the column tagged GynField(0) is code_groupe, not code_liste.
		/// </summary>
		[GynField(0)]
		public int code_groupe { get; set; }
		public int code_element { get; set; }
		public int ordre { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public PAR_LISTE_GROUPE() : base() { }
		public PAR_LISTE_GROUPE(int pkID) : base(pkID) { }
		public PAR_LISTE_GROUPE(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_LISTE_GROUPE(Connexion pCnx) : base(pCnx) { }
		public PAR_LISTE_GROUPE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_LISTE_GROUPE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_LISTE_GROUPE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_LISTE_GROUPE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_LISTE_GROUPE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
