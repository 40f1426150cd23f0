/*
 * Row type for PAR_LISTE_PERSONNELLE, keyed by code_liste_p, which assigns a code_element from
 * list code_liste to a code_medecin at position ordre. Its shape matches PAR_LISTE_GROUPE column
 * for column, except that code_medecin takes the place of code_groupe. ToString returns the class
 * name and the constructors forward to GynData.
 */
namespace RallaLin.database
{
	[GynTable("PAR_LISTE_PERSONNELLE", "code_liste_p", true)]
	public class PAR_LISTE_PERSONNELLE : GynData, IGynData
	{
		public int code_liste_p { get; set; }
		public int code_liste { get; set; }
		[GynField(0)]
		public int code_medecin { get; set; }
		public int code_element { get; set; }
		/// <summary>
		/// ordre is stored as given; this class neither renumbers positions nor checks for
		/// duplicate positions.
		/// </summary>
		public int ordre { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public PAR_LISTE_PERSONNELLE() : base() { }
		public PAR_LISTE_PERSONNELLE(int pkID) : base(pkID) { }
		public PAR_LISTE_PERSONNELLE(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_LISTE_PERSONNELLE(Connexion pCnx) : base(pCnx) { }
		public PAR_LISTE_PERSONNELLE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_LISTE_PERSONNELLE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_LISTE_PERSONNELLE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_LISTE_PERSONNELLE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_LISTE_PERSONNELLE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
