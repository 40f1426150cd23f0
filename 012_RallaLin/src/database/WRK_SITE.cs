/*
 * Row type for WRK_SITE, holding a signature string under code_site, the same key column name that
 * PAR_SITE uses. ToString returns the class name and every constructor forwards unchanged to
 * GynData.
 */
namespace RallaLin.database
{
	[GynTable("WRK_SITE", "code_site", true)]
	public class WRK_SITE : GynData, IGynData
	{
		public int code_site { get; set; }
		/// <summary>
		/// signature is stored as given; this class neither computes nor checks it.
		/// </summary>
		public string signature { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public WRK_SITE() : base() { }
		public WRK_SITE(int pkID) : base(pkID) { }
		public WRK_SITE(System.Xml.Linq.XElement item) : base(item) { }
		public WRK_SITE(Connexion pCnx) : base(pCnx) { }
		public WRK_SITE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public WRK_SITE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public WRK_SITE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public WRK_SITE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public WRK_SITE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
