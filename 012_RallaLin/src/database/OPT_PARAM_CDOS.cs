/*
 * Holds one OPT_PARAM_CDOS record: date_action, requete and reponse strings, the integers
 * type_info, applique, actuel_cr and actuel_nb, and remarque and clef strings. No logic lives
 * here: every constructor passes its arguments unchanged to the GynData constructor of the same
 * shape, and ToString returns "OPT_PARAM_CDOS".
 */
using RallaLin;
using RallaLin.database;
using System;
using System.Data.Common;
using System.Xml.Linq;
using System.Collections.Generic;

namespace RallaLin.database
{
	[GynTable("OPT_PARAM_CDOS", "code_cdos", true)]
	public class OPT_PARAM_CDOS : GynData, IGynData
	{
		public int code_cdos		{ get; set; }
		public DateTime date_action		{ get; set; }
		public string requete		{ get; set; }
		public string reponse		{ get; set; }
		public int type_info		{ get; set; }
		public int applique		{ get; set; }
		public int actuel_cr		{ get; set; }
		public int actuel_nb		{ get; set; }
		public string remarque		{ get; set; }
		public string clef		{ get; set; }

		public override string ToString()
		{
			return GetType().Name;
		}

		/// <summary>
		/// The parameterless constructor adds nothing. The others differ only in which GynData
		/// constructor receives the id, XElement, Connexion, DbDataReader or field-index
		/// dictionary.
		/// </summary>
		public OPT_PARAM_CDOS()
		{}
		public OPT_PARAM_CDOS(int pkID) : base(pkID)
		{}
		public OPT_PARAM_CDOS(XElement item) : base(item)
		{}
		public OPT_PARAM_CDOS(Connexion pCnx) : base(pCnx)
		{}
		public OPT_PARAM_CDOS(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{}
		public OPT_PARAM_CDOS(DbDataReader reader) : base(reader)
		{}
		public OPT_PARAM_CDOS(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{}
		public OPT_PARAM_CDOS(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
		{}
		public OPT_PARAM_CDOS(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{}
	}
}
