/*
 * Holds one COR_CORRESPONDANT record as plain properties: four phone fields, each paired with a
 * type_tel integer, beside e_mail. It adds a derived email getter and a ToString built from nom
 * and prenom. Loading is left to GynData, since each constructor only forwards its arguments to
 * the base constructor with the same parameters. email is marked XmlIgnore, so XML serialization
 * skips it but keeps the stored e_mail and phone fields it reads.
 */
using System;
using RallaLin;
using System.Data.Common;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RallaLin.database
{
	[GynTable("COR_CORRESPONDANT", "code_correspondant", true)]
	public class COR_CORRESPONDANT : GynData, IGynData
	{
		public int code_correspondant		{ get; set; }
		public string nom		{ get; set; }
		public string prenom		{ get; set; }
		[GynField(0)]public int code_civilite		{ get; set; }
		[GynField(0)]public int code_fonction		{ get; set; }
		public string adresse		{ get; set; }
		public string code_postal		{ get; set; }
		public string ville		{ get; set; }
		public string telephone1		{ get; set; }
		[GynField(0)]public int type_tel1		{ get; set; }
		public string telephone2		{ get; set; }
		[GynField(0)]public int type_tel2		{ get; set; }
		public string telephone3		{ get; set; }
		[GynField(0)]public int type_tel3		{ get; set; }
		public string telephone4		{ get; set; }
		[GynField(0)]public int type_tel4		{ get; set; }
		public string e_mail		{ get; set; }
		public byte[] divers		{ get; set; }
		public int code_groupe_gprim		{ get; set; }
		public int mode_envoi		{ get; set; }
		public string param_envoi		{ get; set; }
		public int type_envoi		{ get; set; }
		public string ident_emeteur		{ get; set; }
		public string ident_cabinet		{ get; set; }
		public string ident_medecin		{ get; set; }
		public string hprim_tel		{ get; set; }
		public string hprim_clef		{ get; set; }
		public string rpps		{ get; set; }
		public int is_trusted_contact		{ get; set; }
		public string ans_profession		{ get; set; }
		public string ans_categorie		{ get; set; }

		/// <summary>
		/// Unlike GLB_PATIENT.email, this getter checks e_mail first and then the phone fields. A
		/// candidate needs both "@" and "."; otherwise the result is empty. Null fields are
		/// skipped.
		/// </summary>
		[XmlIgnore]
		public string email
		{
			get
			{
				// The test checks only that both characters are present, not their order: "a.b@c"
				// passes and "a@b" fails. A match in e_mail hides any address held in a phone
				// field.
				if (e_mail != null && e_mail.Contains("@") && e_mail.Contains("."))
				{
					return e_mail;
				}
				if (telephone1 != null && telephone1.Contains("@") && telephone1.Contains("."))
				{
					return telephone1;
				}
				if (telephone2 != null && telephone2.Contains("@") && telephone2.Contains("."))
				{
					return telephone2;
				}
				if (telephone3 != null && telephone3.Contains("@") && telephone3.Contains("."))
				{
					return telephone3;
				}
				if (telephone4 != null && telephone4.Contains("@") && telephone4.Contains("."))
				{
					return telephone4;
				}
				return string.Empty;
			}
		}

		public override string ToString()
		{
			// String concatenation turns a null part into an empty string, so a null prenom leaves
			// nom followed by one space.
			return nom + " " + prenom;
		}

		/// <summary>
		/// The parameterless constructor adds nothing. The other overloads differ only in which
		/// GynData constructor receives the id, XElement, Connexion, DbDataReader or field
		/// dictionary.
		/// </summary>
		public COR_CORRESPONDANT()
		{}
		public COR_CORRESPONDANT(int pkID) : base(pkID)
		{}
		public COR_CORRESPONDANT(XElement item) : base(item)
		{}
		public COR_CORRESPONDANT(Connexion pCnx) : base(pCnx)
		{}
		public COR_CORRESPONDANT(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{}
		public COR_CORRESPONDANT(DbDataReader reader) : base(reader)
		{}
		public COR_CORRESPONDANT(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{}
		public COR_CORRESPONDANT(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
		{}
		public COR_CORRESPONDANT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{}
	}
}
