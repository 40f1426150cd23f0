/*
 * Holds one ACL_DOSSIER record as four integers: code_acl_dossier, code_patient, code_medauth and
 * code_groupe. The GynTable attribute passes ACL_DOSSIER, code_acl_dossier and true. Every
 * constructor hands its arguments unchanged to the GynData constructor of the same shape.
 */
using RallaLin;
using System.Data.Common;
using System.Xml.Linq;
using System.Collections.Generic;

namespace RallaLin.database
{
	[GynTable("ACL_DOSSIER", "code_acl_dossier", true)]
	public class ACL_DOSSIER : GynData, IGynData
	{
		public int code_acl_dossier		{ get; set; }
		public int code_patient		{ get; set; }
		public int code_medauth		{ get; set; }
		public int code_groupe		{ get; set; }

		/// <summary>
		/// Returns the type name "ACL_DOSSIER", never field values, so every record prints the
		/// same.
		/// </summary>
		public override string ToString()
		{
			return GetType().Name;
		}

		public ACL_DOSSIER()
		{}
		public ACL_DOSSIER(int pkID) : base(pkID)
		{}
		public ACL_DOSSIER(XElement item) : base(item)
		{}
		public ACL_DOSSIER(Connexion pCnx) : base(pCnx)
		{}
		public ACL_DOSSIER(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{}
		public ACL_DOSSIER(DbDataReader reader) : base(reader)
		{}
		public ACL_DOSSIER(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{}
		public ACL_DOSSIER(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
		{}
		public ACL_DOSSIER(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{}
	}
}
