/*
 * Describes one counter row that holds only its key and a creation date. The constructors forward
 * to GynData, and ToString returns the type name.
 */
using System.Data.Common;


namespace RallaLin.database
 {
        /// <summary>
        /// The second argument matches the name of the code_upscompteur property.
        /// </summary>
        [GynTable("WRK_UPSCOMPTEUR", "code_upscompteur", true)]
	   public class WRK_UPSCOMPTEUR: GynData, IGynData
	   {
			public int code_upscompteur {set;get;}
			public System.DateTime date_creation {set;get;}

			public override string ToString()
			{
				return this.GetType().Name;
			}

			public WRK_UPSCOMPTEUR()
			{

			}
        	public WRK_UPSCOMPTEUR(int pkID) : base(pkID)
        	{
        	}
        	public WRK_UPSCOMPTEUR(System.Xml.Linq.XElement item) : base(item)
        	{
        	}
        	public WRK_UPSCOMPTEUR(Connexion pCnx) : base(pCnx)
        	{
        	}
        	public WRK_UPSCOMPTEUR(Connexion pCnx, int pkID) : base(pCnx,pkID)
        	{
        	}
			public WRK_UPSCOMPTEUR(DbDataReader reader) : base(reader)
			{
			}

			public WRK_UPSCOMPTEUR(Connexion pCnx, DbDataReader reader) : base(pCnx,reader)
			{                   
			}

			public WRK_UPSCOMPTEUR(DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
			{
			}

			public WRK_UPSCOMPTEUR(Connexion pCnx, DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx ,reader, fields)
			{
			}

		}
}
