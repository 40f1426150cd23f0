/*
 * Describes one sending row as public properties. It holds integer codes for medecin, patient,
 * interface and interview, a label and an integer status. It also holds a creation date, the last
 * attempt date with an attempt counter, and two source/destination file name pairs with the
 * integer src2_aquit. Every constructor forwards its argument unchanged to GynData.
 */
using System.Data.Common;


namespace RallaLin.database
 {
        /// <summary>
        /// The second argument matches the name of the code_ups_envoi property.
        /// </summary>
        [GynTable("UPS_ENVOI", "code_ups_envoi", true)]
	   public class UPS_ENVOI: GynData, IGynData
	   {
			public int code_ups_envoi {set;get;}
			public int code_medecin {set;get;}
			public int code_patient {set;get;}
			public int code_interface {set;get;}
			public int code_interview {set;get;}
			public string libelle {set;get;}
			public int status {set;get;}
			public System.DateTime date_creation {set;get;}
			public System.DateTime date_dernier_essai {set;get;}
			public int nombre_essai {set;get;}
			public string nom_fichier_source {set;get;}
			public string nom_fichier_dest {set;get;}
			public string nom_fichier_src2 {set;get;}
			public string nom_fichier_dest2 {set;get;}
			public int src2_aquit {set;get;}

			/// <summary>
			/// Returns the runtime type name rather than any field value.
			/// </summary>
			public override string ToString()
			{
				return this.GetType().Name;
			}

			public UPS_ENVOI()
			{

			}
        	public UPS_ENVOI(int pkID) : base(pkID)
        	{
        	}
        	public UPS_ENVOI(System.Xml.Linq.XElement item) : base(item)
        	{
        	}
        	public UPS_ENVOI(Connexion pCnx) : base(pCnx)
        	{
        	}
        	public UPS_ENVOI(Connexion pCnx, int pkID) : base(pCnx,pkID)
        	{
        	}
			public UPS_ENVOI(DbDataReader reader) : base(reader)
			{
			}

			public UPS_ENVOI(Connexion pCnx, DbDataReader reader) : base(pCnx,reader)
			{                   
			}

			public UPS_ENVOI(DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
			{
			}

			public UPS_ENVOI(Connexion pCnx, DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx ,reader, fields)
			{
			}

		}
}
