/*
 * Describes one mail row as public properties: integer codes linking it to a canal, a medecin and
 * a patient, three timestamps, sender and recipient strings, and integer flags such as lu, integre
 * and deleted, each paired with who and when. Members marked XmlIgnore are either computed from
 * the stored strings or filled at run time, and XmlSerializer leaves them out. Every constructor
 * passes its argument unchanged to GynData.
 */
using System.Data.Common;
using System;


namespace RallaLin.database
{
	/// <summary>
	/// The second argument matches the name of the code_mail property.
	/// </summary>
	[GynTable("COM_MAIL", "code_mail", true)]
	public class COM_MAIL : GynData, IGynData
	{
		public int code_mail { set; get; }
		[GynField(0)]
		public int code_canal { set; get; }
		public int code_medecin { set; get; }
		public int code_patient { set; get; }
		public System.DateTime date_reception { set; get; }
		public System.DateTime date_creation { set; get; }
		public System.DateTime date_envoi { set; get; }
		public string objet { set; get; }
		public string emetteur { set; get; }
		public string emetteur_adresse { set; get; }
		public string destinataires { set; get; }
		public string destinataires_adresses { set; get; }
		public string cc_adresses { set; get; }
		public int lu { set; get; }

		public MailStatus mail_status { set; get; }
		public int pj { set; get; }
		public string uid { set; get; }
		public string apicrypt_id { set; get; }
		public string folder { set; get; }

		public int integre { set; get; }
		public int integre_code_medecin { set; get; }
		public System.DateTime integre_date { set; get; }

		public string error_message { set; get; }
		public int deleted { set; get; }
		public DateTime deleted_date { set; get;}
		public int deleted_code_medecin { set; get; }

		[System.Xml.Serialization.XmlIgnore]
		public bool MediMail { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public string MediMailId { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public int NbPartAttachment { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public string[] DestinatairesNameSplitted { get { return destinataires.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); } }
		[System.Xml.Serialization.XmlIgnore]
		public string[] DestinatairesAdresseSplitted { get { return destinataires_adresses.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); } }
		[System.Xml.Serialization.XmlIgnore]
		public string[] CCAdressesSplitted { get { return cc_adresses.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); } }
		[System.Xml.Serialization.XmlIgnore]
		public string EMLFile { get { return uid + ".eml"; } }
		[System.Xml.Serialization.XmlIgnore]
		public string PatientNom { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public string PatientPrenom { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public string PatientDDN { get; set; }

		/// <summary>
		/// Returns the runtime type name rather than any mail field.
		/// </summary>
		public override string ToString()
		{
			return this.GetType().Name;
		}

		public COM_MAIL()
		{

		}
		public COM_MAIL(int pkID) : base(pkID)
		{
		}
		public COM_MAIL(System.Xml.Linq.XElement item) : base(item)
		{
		}
		public COM_MAIL(Connexion pCnx) : base(pCnx)
		{
		}
		public COM_MAIL(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{
		}
		public COM_MAIL(DbDataReader reader) : base(reader)
		{
		}

		public COM_MAIL(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{
		}

		public COM_MAIL(DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
		{
		}

		public COM_MAIL(Connexion pCnx, DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{
		}

	}
}
