/*
 * Describes one import work row: a site code, a type and sub-type, external and local integer
 * references, and a numeric and a text value. The constructors forward to GynData and add no logic
 * of their own.
 */
using System.Data.Common;


namespace RallaLin.database
 {
        /// <summary>
        /// The second argument matches the name of the code_import property.
        /// </summary>
        [GynTable("WRK_IMPORT", "code_import", true)]
	   public class WRK_IMPORT: GynData, IGynData
	   {
			public int code_import {set;get;}
			public int code_site {set;get;}
			public int type_import {set;get;}
			public int sous_type {set;get;}
			public int reference_ext {set;get;}
			public int reference_loc {set;get;}
			public int valeur_num {set;get;}
			public string valeur_chaine {set;get;}

			/// <summary>
			/// Returns the type name, not the row contents.
			/// </summary>
			public override string ToString()
			{
				return this.GetType().Name;
			}

			public WRK_IMPORT()
			{

			}
        	public WRK_IMPORT(int pkID) : base(pkID)
        	{
        	}
        	public WRK_IMPORT(System.Xml.Linq.XElement item) : base(item)
        	{
        	}
        	public WRK_IMPORT(Connexion pCnx) : base(pCnx)
        	{
        	}
        	public WRK_IMPORT(Connexion pCnx, int pkID) : base(pCnx,pkID)
        	{
        	}
			public WRK_IMPORT(DbDataReader reader) : base(reader)
			{
			}

			public WRK_IMPORT(Connexion pCnx, DbDataReader reader) : base(pCnx,reader)
			{                   
			}

			public WRK_IMPORT(DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
			{
			}

			public WRK_IMPORT(Connexion pCnx, DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx ,reader, fields)
			{
			}

		}
}
