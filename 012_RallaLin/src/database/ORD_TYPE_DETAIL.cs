/*
 * Row type for the ORD_TYPE_DETAIL table, keyed by code_type_detail. It shares genre, reference
 * and no_ordre with ORD_SOUS_ORDONNANCE but stores donnees as a byte array rather than a string.
 * It has no logic beyond ToString returning the class name, and its constructors forward to
 * GynData.
 */
namespace RallaLin.database
{
	[GynTable("ORD_TYPE_DETAIL", "code_type_detail", true)]
	public class ORD_TYPE_DETAIL : GynData, IGynData
	{
		public int code_type_detail { get; set; }
		[GynField(0)]
		public int code_ordo_type { get; set; }
		public ORD_LigneGenre_Enum genre { get; set; }
		/// <summary>
		/// Held as raw bytes; no decoding or checking of the content happens in this class.
		/// </summary>
		public byte[] donnees { get; set; }
		public string reference { get; set; }
		public int no_ordre { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public ORD_TYPE_DETAIL() : base() { }
		public ORD_TYPE_DETAIL(int pkID) : base(pkID) { }
		public ORD_TYPE_DETAIL(System.Xml.Linq.XElement item) : base(item) { }
		public ORD_TYPE_DETAIL(Connexion pCnx) : base(pCnx) { }
		public ORD_TYPE_DETAIL(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public ORD_TYPE_DETAIL(System.Data.Common.DbDataReader reader) : base(reader) { }
		public ORD_TYPE_DETAIL(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public ORD_TYPE_DETAIL(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public ORD_TYPE_DETAIL(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
