/*
 * Holds one DOS_COMPLEMENT record: the code_complement id, a code_patient carrying GynField(0), an
 * integer type_complement and a string donnees whose format this class doesn't interpret. The
 * constructors only forward their arguments to the GynData base. ToString gives the type name
 * "DOS_COMPLEMENT" rather than any field.
 */
using RallaLin;
using System.Data.Common;
using System.Xml.Linq;
using System.Collections.Generic;

namespace RallaLin.database
{
	[GynTable("DOS_COMPLEMENT", "code_complement", true)]
	public class DOS_COMPLEMENT : GynData, IGynData
	{
		public int code_complement		{ get; set; }
		[GynField(0)]public int code_patient		{ get; set; }
		public int type_complement		{ get; set; }
		public string donnees		{ get; set; }

		public override string ToString()
		{
			return GetType().Name;
		}

		public DOS_COMPLEMENT()
		{}
		public DOS_COMPLEMENT(int pkID) : base(pkID)
		{}
		public DOS_COMPLEMENT(XElement item) : base(item)
		{}
		public DOS_COMPLEMENT(Connexion pCnx) : base(pCnx)
		{}
		public DOS_COMPLEMENT(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{}
		public DOS_COMPLEMENT(DbDataReader reader) : base(reader)
		{}
		public DOS_COMPLEMENT(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{}
		public DOS_COMPLEMENT(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
		{}
		public DOS_COMPLEMENT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{}
	}
}
