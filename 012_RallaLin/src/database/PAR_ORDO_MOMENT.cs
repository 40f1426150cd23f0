/*
 * Row type for PAR_ORDO_MOMENT, keyed by code_moment, holding a label and an heure value. ToString
 * returns libelle, so a null label displays as null rather than the class name.
 */
namespace RallaLin.database
{
	[GynTable("PAR_ORDO_MOMENT", "code_moment", true)]
	public class PAR_ORDO_MOMENT : GynData, IGynData
	{
		public int code_moment { get; set; }
		public string libelle { get; set; }
		/// <summary>
		/// heure is a full DateTime, so a date part travels with the time of day; nothing here
		/// strips or normalises it.
		/// </summary>
		public System.DateTime heure { get; set; }

		public override string ToString()
		{
			return this.libelle;
		}

		public PAR_ORDO_MOMENT() : base() { }
		public PAR_ORDO_MOMENT(int pkID) : base(pkID) { }
		public PAR_ORDO_MOMENT(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_ORDO_MOMENT(Connexion pCnx) : base(pCnx) { }
		public PAR_ORDO_MOMENT(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_ORDO_MOMENT(System.Data.Common.DbDataReader reader) : base(reader) { }
		public PAR_ORDO_MOMENT(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }
		public PAR_ORDO_MOMENT(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_ORDO_MOMENT(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
