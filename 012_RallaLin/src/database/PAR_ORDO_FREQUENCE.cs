/*
 * Row type for PAR_ORDO_FREQUENCE, keyed by code_frequence, holding a label, a codes_moments
 * string and a no_ordre position. ToString returns libelle, so a list of frequencies displays by
 * name.
 */
namespace RallaLin.database
{
	[GynTable("PAR_ORDO_FREQUENCE", "code_frequence", true)]
	public class PAR_ORDO_FREQUENCE : GynData, IGynData
	{
		public int code_frequence { get; set; }
		public string libelle { get; set; }
		/// <summary>
		/// codes_moments is kept as one string; this class neither splits it nor resolves its
		/// parts.
		/// </summary>
		public string codes_moments { get; set; }
		public int no_ordre { get; set; }

		public override string ToString()
		{
			return this.libelle;
		}

		public PAR_ORDO_FREQUENCE() : base() { }
		public PAR_ORDO_FREQUENCE(int pkID) : base(pkID) { }
		public PAR_ORDO_FREQUENCE(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_ORDO_FREQUENCE(Connexion pCnx) : base(pCnx) { }
		public PAR_ORDO_FREQUENCE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_ORDO_FREQUENCE(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_ORDO_FREQUENCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_ORDO_FREQUENCE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_ORDO_FREQUENCE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
