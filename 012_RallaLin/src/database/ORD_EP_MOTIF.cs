/*
 * Row type for the ORD_EP_MOTIF table, keyed by the string code_ep_motif and holding a label and
 * an integer type. It has only three constructors, each of which forwards its arguments unchanged
 * to GynData.
 */
namespace RallaLin.database
{
	[GynTable("ORD_EP_MOTIF", "code_ep_motif")]
	public class ORD_EP_MOTIF : GynData, IGynData
	{
		public string code_ep_motif { get; set; }
		public string libelle { get; set; }
		public int type { get; set; }
		
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public ORD_EP_MOTIF() : base() { }
		public ORD_EP_MOTIF(Connexion pCnx) : base(pCnx) { }
		public ORD_EP_MOTIF(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
