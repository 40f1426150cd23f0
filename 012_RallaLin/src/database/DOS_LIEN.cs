/*
 * Holds one DOS_LIEN record of four integers: code_lien, code_patient, code_joint and type_lien,
 * under a GynTable attribute naming code_lien. Every constructor passes its arguments straight to
 * the GynData base constructor of the same shape. ToString returns the type name, not the stored
 * codes.
 */
using RallaLin;
using System.Data.Common;
using System.Xml.Linq;
using System.Collections.Generic;

namespace RallaLin.database
{
	[GynTable("DOS_LIEN", "code_lien", true)]
	public class DOS_LIEN : GynData, IGynData
	{
		public int code_lien		{ get; set; }
		public int code_patient		{ get; set; }
		public int code_joint		{ get; set; }
		public int type_lien		{ get; set; }

		public override string ToString()
		{
			return GetType().Name;
		}

		public DOS_LIEN()
		{}
		public DOS_LIEN(int pkID) : base(pkID)
		{}
		public DOS_LIEN(XElement item) : base(item)
		{}
		public DOS_LIEN(Connexion pCnx) : base(pCnx)
		{}
		public DOS_LIEN(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{}
		public DOS_LIEN(DbDataReader reader) : base(reader)
		{}
		public DOS_LIEN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{}
		public DOS_LIEN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
		{}
		public DOS_LIEN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{}
	}
}
