/*
 * Row type for PAR_LISTE_REMPLACEMENT, keyed by code_liste_rempl, which pairs a code_medecin with
 * a code_remplacant over a span from date_debut to date_fin. It also holds a comment and an
 * est_supprime flag. It has no GynField-tagged column and no logic: ToString returns the class
 * name.
 */
namespace RallaLin.database
{
	[GynTable("PAR_LISTE_REMPLACEMENT", "code_liste_rempl", true)]
	public class PAR_LISTE_REMPLACEMENT : GynData, IGynData
	{
		public int code_liste_rempl { get; set; }
		public int code_medecin { get; set; }
		public int code_remplacant { get; set; }
		/// <summary>
		/// The dates are non-nullable DateTime values, so a property never assigned holds
		/// DateTime.MinValue. Nothing here checks that date_debut comes before date_fin.
		/// </summary>
		public System.DateTime date_debut { get; set; }
		public System.DateTime date_fin { get; set; }
		public string commentaire { get; set; }
		public int est_supprime { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public PAR_LISTE_REMPLACEMENT() : base() { }
		public PAR_LISTE_REMPLACEMENT(int pkID) : base(pkID) { }
		public PAR_LISTE_REMPLACEMENT(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_LISTE_REMPLACEMENT(Connexion pCnx) : base(pCnx) { }
		public PAR_LISTE_REMPLACEMENT(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_LISTE_REMPLACEMENT(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_LISTE_REMPLACEMENT(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_LISTE_REMPLACEMENT(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_LISTE_REMPLACEMENT(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
