/*
 * Holds one IMP_DOSSIER record under a GynTable attribute naming code_etat. It has a libelle, then
 * an integer *_mode paired with a byte-array *_fusion for sign, ant and cons, plus ordo_mode,
 * synth_mode and two byte-array incidence fields. Constructors forward unchanged to GynData, and
 * ToString returns the type name.
 */
using RallaLin;
using System.Data.Common;
using System.Xml.Linq;
using System.Collections.Generic;

namespace RallaLin.database
{
	[GynTable("IMP_DOSSIER", "code_etat", true)]
	public class IMP_DOSSIER : GynData, IGynData
	{
		public int code_etat		{ get; set; }
		public string libelle		{ get; set; }
		public int sign_mode		{ get; set; }
		public byte[] sign_fusion		{ get; set; }
		public int ant_mode		{ get; set; }
		public byte[] ant_fusion		{ get; set; }
		public int cons_mode		{ get; set; }
		public byte[] cons_fusion		{ get; set; }
		public int ordo_mode		{ get; set; }
		public int synth_mode		{ get; set; }
		/// <summary>
		/// Both incidence fields are byte arrays rather than DateTime, so this class does no date
		/// conversion on them.
		/// </summary>
		public byte[] incidence_date_debut		{ get; set; }
		public byte[] incidence_date_fin		{ get; set; }

		public override string ToString()
		{
			return GetType().Name;
		}

		public IMP_DOSSIER()
		{}
		public IMP_DOSSIER(int pkID) : base(pkID)
		{}
		public IMP_DOSSIER(XElement item) : base(item)
		{}
		public IMP_DOSSIER(Connexion pCnx) : base(pCnx)
		{}
		public IMP_DOSSIER(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{}
		public IMP_DOSSIER(DbDataReader reader) : base(reader)
		{}
		public IMP_DOSSIER(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{}
		public IMP_DOSSIER(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
		{}
		public IMP_DOSSIER(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{}
	}
}
