/*
 * Row type for TRC_EPRESCRIPTION, keyed by code_trace_eprescription, which records one action with
 * request, query and response timestamps plus a result code and description. It has tagged
 * code_medecin and code_sous_ordonnance columns, the latter matching ORD_SOUS_ORDONNANCE's key
 * column. It offers only the default, connection and reader-with-field-map constructors, not the
 * by-key or XElement forms.
 */
namespace RallaLin.database
{
	[GynTable("TRC_EPRESCRIPTION", "code_trace_eprescription", true)]
	public class TRC_EPRESCRIPTION : GynData, IGynData
	{
		public int code_trace_eprescription { get; set; }
		[GynField(0)]
		public int code_medecin { get; set; }
		[GynField(0)]
		public int code_sous_ordonnance { get; set; }
		public System.DateTime dh_action { get; set; }
		public string ver_norme { get; set; }
		public string ver_trace { get; set; }
		public string type_ep { get; set; }
		public string action { get; set; }
		public string num_psam { get; set; }
		public string finess { get; set; }
		public string spe { get; set; }
		public string num_ep { get; set; }
		/// <summary>
		/// These are three separate DateTime columns; nothing here orders or validates them against
		/// each other.
		/// </summary>
		public System.DateTime dh_demande { get; set; }
		public System.DateTime dh_requete { get; set; }
		public System.DateTime dh_reponse { get; set; }
		public string code { get; set; }
		public string description { get; set; }
		public string logiciel { get; set; }
		public string version { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public TRC_EPRESCRIPTION() : base() { }
		public TRC_EPRESCRIPTION(Connexion pCnx) : base(pCnx) { }
		public TRC_EPRESCRIPTION(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
