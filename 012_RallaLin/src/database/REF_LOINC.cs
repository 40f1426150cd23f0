namespace RallaLin.database
{
	/// <summary>
	/// LOINC code of the reference tables (code and short caption), as picked from a list of
	/// codes (MedyAdmin reads codeloinc and shortcaption of the item chosen).
	/// </summary>
	[GynTable("REF_LOINC", "code_loinc", true)]
	public class REF_LOINC : GynData, IGynData
	{
		public int code_loinc { get; set; }
		public string codeloinc { get; set; }
		public string shortcaption { get; set; }

		public override string ToString()
		{
			return codeloinc + " " + shortcaption;
		}

		public REF_LOINC() : base() { }
		public REF_LOINC(int pkID) : base(pkID) { }
		public REF_LOINC(System.Xml.Linq.XElement item) : base(item) { }
		public REF_LOINC(Connexion pCnx) : base(pCnx) { }
		public REF_LOINC(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public REF_LOINC(System.Data.Common.DbDataReader reader) : base(reader) { }
		public REF_LOINC(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public REF_LOINC(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public REF_LOINC(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
