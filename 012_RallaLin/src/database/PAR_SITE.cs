/*
 * Row type for PAR_SITE, keyed by code_site, with a label, an order and an inactif flag; ToString
 * returns libelle. Unlike the other row types here, it overrides allowToDeleteFromDB.
 */
namespace RallaLin.database
{
	[GynTable("PAR_SITE", "code_site", true)]
	public class PAR_SITE : GynData, IGynData
	{
		public int code_site { get; set; }
		public string libelle { get; set; }
		public int ordre { get; set; }
		public int inactif { get; set; }
		
		public override string ToString()
		{
			return this.libelle;
		}

		public PAR_SITE() : base() { }
		public PAR_SITE(int pkID) : base(pkID) { }
		public PAR_SITE(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_SITE(Connexion pCnx) : base(pCnx) { }
		public PAR_SITE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_SITE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_SITE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_SITE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_SITE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
		
		/// <summary>
		/// Returns true on every call without using transac or running any query, so the answer
		/// never depends on other rows.
		/// </summary>
		public override bool allowToDeleteFromDB(System.Data.Common.DbTransaction transac)
		{
			return true;
		}
	}
}
