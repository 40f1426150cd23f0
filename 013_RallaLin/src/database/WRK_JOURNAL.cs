/*
 * Describes one journal row: an element type, an action date, a signature string, a description
 * and the journal content as raw bytes. Every constructor hands its argument to GynData unchanged.
 */
using System.Data.Common;


namespace RallaLin.database
 {
        [GynTable("WRK_JOURNAL", "code_journal", true)]
	   public class WRK_JOURNAL: GynData, IGynData
	   {
			public int code_journal {set;get;}
			public int type_element {set;get;}
			public System.DateTime date_action {set;get;}
			public string signature {set;get;}
			public string descriptif {set;get;}
			/// <summary>
			/// Kept as plain bytes with no conversion in this class, unlike PAR_COMCANAL, which
			/// wraps its byte column in XML accessors.
			/// </summary>
			public byte[] journal {set;get;}

			public override string ToString()
			{
				return this.GetType().Name;
			}

			public WRK_JOURNAL()
			{

			}
        	public WRK_JOURNAL(int pkID) : base(pkID)
        	{
        	}
        	public WRK_JOURNAL(System.Xml.Linq.XElement item) : base(item)
        	{
        	}
        	public WRK_JOURNAL(Connexion pCnx) : base(pCnx)
        	{
        	}
        	public WRK_JOURNAL(Connexion pCnx, int pkID) : base(pCnx,pkID)
        	{
        	}
			public WRK_JOURNAL(DbDataReader reader) : base(reader)
			{
			}

			public WRK_JOURNAL(Connexion pCnx, DbDataReader reader) : base(pCnx,reader)
			{                   
			}

			public WRK_JOURNAL(DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
			{
			}

			public WRK_JOURNAL(Connexion pCnx, DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx ,reader, fields)
			{
			}

		}
}
