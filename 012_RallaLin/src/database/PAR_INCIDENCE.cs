/*
 * Row type for the PAR_INCIDENCE table, keyed by code_incidence. It holds a type, an object code,
 * a label, a reference, a syntaxe integer, two byte-array payloads and an ordering value. Nothing
 * here interprets the payloads or the syntaxe number; ToString returns the class name and the
 * constructors forward unchanged to GynData.
 */
namespace RallaLin.database
{
	[GynTable("PAR_INCIDENCE", "code_incidence", true)]
	public class PAR_INCIDENCE : GynData, IGynData
	{
		public int code_incidence { get; set; }
		public int type_incidence { get; set; }
		public int code_objet { get; set; }
		public string libelle { get; set; }
		public string reference { get; set; }
		public int syntaxe { get; set; }
		/// <summary>
		/// Both payload columns are raw bytes that pass through untouched.
		/// </summary>
		public byte[] incidence { get; set; }
		public byte[] incidence_comp { get; set; }
		public int ordre { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public PAR_INCIDENCE() : base() { }
		public PAR_INCIDENCE(int pkID) : base(pkID) { }
		public PAR_INCIDENCE(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_INCIDENCE(Connexion pCnx) : base(pCnx) { }
		public PAR_INCIDENCE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_INCIDENCE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_INCIDENCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_INCIDENCE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_INCIDENCE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
