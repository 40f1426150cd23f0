/*
 * Holds one GLB_PATIENT record with many plain properties: names, birth data, address, four phone
 * fields, conjoint fields, free champ fields, six code_correspondant links and INS fields.
 * XmlIgnore properties derive values from these: age as text or as fractional years, the first
 * email, mobile or landline found among the phone fields, a comma list of correspondant codes, and
 * display names that prefer nom_naissance and prenom_1er. loadFromReader adjusts code_sexe after
 * the base load. toRTF writes a header block into a RichTextBox.
 */
using LanroBex;
using LanroBex.INS;
using RallaLin;
using RallaLin.library;
using System;
using System.Data.Common;
using System.Drawing;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace RallaLin.database
{
	[GynTable("GLB_PATIENT", "code_patient")]
	public class GLB_PATIENT : GynData, IGynData
	{
		public int code_patient		{ get; set; }
		public string nom		{ get; set; }
		public string prenom		{ get; set; }
		public DateTime date_naissance		{ get; set; }
		[GynField(0)]public int code_medecin		{ get; set; }
		public string numero_dossier		{ get; set; }
		public int locked		{ get; set; }
		[GynField(0)]public int code_civilite		{ get; set; }
		public int code_sexe		{ get; set; }
		public string nom_naissance		{ get; set; }
		public string lieu_naissance		{ get; set; }
		public string departement_naissance		{ get; set; }
		public string adresse		{ get; set; }
		public string code_postal		{ get; set; }
		public string ville		{ get; set; }
		public string telephone1		{ get; set; }
		public int type_tel1		{ get; set; }
		public string telephone2		{ get; set; }
		public int type_tel2		{ get; set; }
		public string telephone3		{ get; set; }
		public int type_tel3		{ get; set; }
		public string telephone4		{ get; set; }
		public int type_tel4		{ get; set; }
		public string e_mail		{ get; set; }
		[GynField(0)]public int code_profession		{ get; set; }
		public byte[] memo_patient		{ get; set; }
		public string nom_conjoint		{ get; set; }
		public string prenom_conjoint		{ get; set; }
		public DateTime date_naissance_conjoint		{ get; set; }
		public int code_profession_conjoint		{ get; set; }
		public string telephone1_conjoint		{ get; set; }
		public int type_tel1_conjoint		{ get; set; }
		public string telephone2_conjoint		{ get; set; }
		public int type_tel2_conjoint		{ get; set; }
		public string telephone3_conjoint		{ get; set; }
		public int type_tel3_conjoint		{ get; set; }
		public string telephone4_conjoint		{ get; set; }
		public int type_tel4_conjoint		{ get; set; }
		public string e_mail_conjoint		{ get; set; }
		public byte[] memo_conjoint		{ get; set; }
		public string numero_securite_sociale		{ get; set; }
		public string memo_secu		{ get; set; }
		[GynField(0)]public int code_tiers_payant		{ get; set; }
		[GynField(0)]public int code_type_contrat		{ get; set; }
		[GynField(0)]public int aes		{ get; set; }
		public string memo_aes		{ get; set; }
		public string nom_assure		{ get; set; }
		public string prenom_assure		{ get; set; }
		public DateTime dn_assure		{ get; set; }
		public byte[] bloc_note		{ get; set; }
		public string champ0		{ get; set; }
		public string champ1		{ get; set; }
		public string champ2		{ get; set; }
		public string champ3		{ get; set; }
		public string champ4		{ get; set; }
		public string champ5		{ get; set; }
		public string champ6		{ get; set; }
		public string champ7		{ get; set; }
		public string champ8		{ get; set; }
		public string champ9		{ get; set; }
		[GynField(0)]public int code_correspondant1		{ get; set; }
		[GynField(0)]public int code_correspondant2		{ get; set; }
		[GynField(0)]public int code_correspondant3		{ get; set; }
		[GynField(0)]public int code_correspondant4		{ get; set; }
		[GynField(0)]public int code_correspondant5		{ get; set; }
		[GynField(0)]public int code_correspondant6		{ get; set; }
		public int code_etablissement		{ get; set; }
		public DateTime connu_depuis		{ get; set; }
		public int deleted		{ get; set; }
		public int est_hospitalise		{ get; set; }
		public int import_status		{ get; set; }
		public string iup		{ get; set; }
		public int lock_by		{ get; set; }
		public string lock_from		{ get; set; }
		public DateTime dernier_acces		{ get; set; }
		public string libelle_profession		{ get; set; }
		public string libelle_profession_cj		{ get; set; }
		public string isp		{ get; set; }
		public string champ10		{ get; set; }
		public string champ11		{ get; set; }
		public string champ12		{ get; set; }
		public string champ13		{ get; set; }
		public string champ14		{ get; set; }
		public int code_statut		{ get; set; }
		public DateTime date_sortiep		{ get; set; }
		public string code_acces		{ get; set; }
		public int code_attache		{ get; set; }
		public int code_base		{ get; set; }
		public string adresse_conjoint		{ get; set; }
		public string cp_conjoint		{ get; set; }
		public string ville_conjoint		{ get; set; }
		public int sv_tp		{ get; set; }
		public string sv_empreinte		{ get; set; }
		public string sv_noamc		{ get; set; }
		public string sv_adherent		{ get; set; }
		public DateTime sv_amc_dtdebut		{ get; set; }
		public DateTime sv_amc_dtfin		{ get; set; }
		public string date_naissance_lunaire		{ get; set; }
		public int sv_cartetest		{ get; set; }
		public int sv_rang		{ get; set; }
		public int dernier_medecin		{ get; set; }
		public string sv_nom		{ get; set; }
		public string sv_prenom		{ get; set; }
		public int sv_qualite		{ get; set; }
		public int dmp_status		{ get; set; }
		public string sv_nom_naissance		{ get; set; }
		public int ald		{ get; set; }
		public int cmu		{ get; set; }
		public int ep_consent_consult		{ get; set; }
		public string nom_autre		{ get; set; }
		public string prenom_autre		{ get; set; }
		public string prenom_1er		{ get; set; }
		public string lieu_naissance_insee		{ get; set; }
		public string prenoms		{ get; set; }
		public string ins_value		{ get; set; }
		public string ins_cle		{ get; set; }
		public string ins_oid		{ get; set; }

		public INS_Status ins_status		{ get; set; }
		public INS_Attribute ins_attribute		{ get; set; }
		/// <summary>
		/// ins_oid is compared exactly and without trimming. Only the two listed strings map to a
		/// nature; null, blank or padded values give UNKNOWN.
		/// </summary>
		[XmlIgnore]public INS_Nature ins_nature => ins_oid switch
			{
				"1.2.250.1.213.1.4.8" => INS_Nature.INS_NIR,
				"1.2.250.1.213.1.4.9" => INS_Nature.INS_NATIONAL,
				_ => INS_Nature.UNKNOWN,
			};

		public string identjustificatif		{ get; set; }
		public INS_TrustLevel identtrustlevel		{ get; set; }
		public INS_CallType ins_veriftype		{ get; set; }
		public DateTime ins_date		{ get; set; }

		/// <summary>
		/// Trims each part and joins value then key, so " 123 " and "45" give "12345". ContainINS
		/// below reports whether both parts are non-blank.
		/// </summary>
		[XmlIgnore]public string MatriculeINS => ins_value.Trim() + ins_cle.Trim();
		/// <summary>
		/// True only when ins_value, ins_cle and ins_oid are all non-blank after trimming. The ?.
		/// operator makes a null field count as blank.
		/// </summary>
		[XmlIgnore]public bool ContainINS => !string.IsNullOrEmpty(ins_value?.Trim()) && !string.IsNullOrEmpty(ins_cle?.Trim()) && !string.IsNullOrEmpty(ins_oid?.Trim());
		
		/// <summary>
		/// code_sexe 2 gives "F", 1 gives "M", anything else null. Because loadFromReader turns 0
		/// into 2, a record read with code_sexe 0 yields "F".
		/// </summary>
		[XmlIgnore]public string INS_Sexe => code_sexe switch
			{
				2 => "F",
				1 => "M",
				_ => null,
			};

		[XmlIgnore]public string ageEnTexte
		{
			// Counts whole days from date_naissance to DateTime.Now. Up to 1095 days it shows days
			// divided by 30, so 400 days gives "13 mois". Beyond that it shows days divided by
			// 365, so 1096 days gives "3 ans". Integer division drops the remainder in both cases.
			get
			{
				string args = string.Empty;
				TimeSpan timeSpan = DateTime.Now.Subtract(date_naissance);
				if (timeSpan.Days <= 1095)
				{
					int num = timeSpan.Days / 30;
					args = num + " mois";
				}
				else
				{
					args = (timeSpan.Days / 365) + " ans";
				}
				return args;
			}
		}

		[XmlIgnore]public float Age
		{
			// Takes whole years and months from the calendar, then adds the days since the last
			// monthly anniversary as a fraction of the current month's length, dividing the months
			// part by 12.
			get
			{
				DateTime today = DateTime.Today;
				int num = DateTime.DaysInMonth(today.Year, today.Month);
				// Example: born on the 20th, today the 10th, five years and three calendar months
				// later. num3 = 5 and num2 = 3, then num2 drops to 2 because the 10th comes before
				// the 20th.
				int num2 = today.Month - date_naissance.Month;
				int num3 = today.Year - date_naissance.Year;
				if (today.Day < date_naissance.Day)
				{
					num2--;
				}
				// A negative month gap means this year's birthday month is still ahead. Born in
				// month 10 with today in month 3 gives num2 = -7, so one year comes off and num2
				// becomes 5.
				if (num2 < 0)
				{
					num3--;
					num2 += 12;
				}
				// In the example, the last anniversary is the 20th of the previous month. If that
				// month has 30 days, num4 = 20; with a 31-day current month the result is 5 + (2 +
				// 20/31)/12 ≈ 5.22.
				int num4 = (today - date_naissance.AddMonths(num3 * 12 + num2)).Days;
				return (float)num3 + ((float)num2 + (float)num4 / (float)num) / 12f;
			}
		}

		/// <summary>
		/// Looks first in telephone1 to telephone4 and only then in e_mail, so an address typed
		/// into a phone field wins. Null fields are skipped.
		/// </summary>
		[XmlIgnore]public string email
		{
			get
			{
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
				if (e_mail != null && e_mail.Contains("@") && e_mail.Contains(".")) 
				{
					return e_mail;
				}
				return string.Empty;
			}
		}

		[XmlIgnore]public string mobile
		{
			get
			{
				// Diacritics and spaces are stripped before the prefix test, so "06 12 34 56 78"
				// becomes "0612345678" and matches, yet the unmodified field is returned. Fields
				// are tried in order 1 to 4, the first "06" or "07" wins, and the result is empty
				// if none matches.
				if (LibString.RemoveDiacritics(telephone1).Replace(" ", string.Empty).StartsWith("06") || LibString.RemoveDiacritics(telephone1).Replace(" ", string.Empty).StartsWith("07"))
				{
					return telephone1;
				}
				if (LibString.RemoveDiacritics(telephone2).Replace(" ", string.Empty).StartsWith("06") || LibString.RemoveDiacritics(telephone2).Replace(" ", string.Empty).StartsWith("07"))
				{
					return telephone2;
				}
				if (LibString.RemoveDiacritics(telephone3).Replace(" ", string.Empty).StartsWith("06") || LibString.RemoveDiacritics(telephone3).Replace(" ", string.Empty).StartsWith("07"))
				{
					return telephone3;
				}
				if (LibString.RemoveDiacritics(telephone4).Replace(" ", string.Empty).StartsWith("06") || LibString.RemoveDiacritics(telephone4).Replace(" ", string.Empty).StartsWith("07"))
				{
					return telephone4;
				}
				return string.Empty;
			}
		}

		[XmlIgnore]public string telephone
		{
			get
			{
				// Any field whose cleaned form starts with "0" and has no "@" qualifies, so a
				// mobile number matches here too. A number written with a "+" prefix doesn't. The
				// first match from telephone1 to telephone4 is returned, otherwise the empty
				// string.
				if (LibString.RemoveDiacritics(telephone1).Replace(" ", string.Empty).StartsWith("0") && !telephone1.Contains("@"))
				{
					return telephone1;
				}
				if (LibString.RemoveDiacritics(telephone2).Replace(" ", string.Empty).StartsWith("0") && !telephone2.Contains("@"))
				{
					return telephone2;
				}
				if (LibString.RemoveDiacritics(telephone3).Replace(" ", string.Empty).StartsWith("0") && !telephone3.Contains("@"))
				{
					return telephone3;
				}
				if (LibString.RemoveDiacritics(telephone4).Replace(" ", string.Empty).StartsWith("0") && !telephone4.Contains("@"))
				{
					return telephone4;
				}
				return string.Empty;
			}
		}

		[XmlIgnore]public string corIds
		{
			get
			{
				// Starting from "0" keeps the result non-empty. Each positive code from 1 to 6 is
				// appended in order, zero and negative codes are skipped, and duplicates are kept:
				// code_correspondant1 = 12 and code_correspondant3 = 7 give "0,12,7".
				string text = "0";
				if (code_correspondant1 > 0)
				{
					text = text + "," + code_correspondant1.ToString();
				}
				if (code_correspondant2 > 0)
				{
					text = text + "," + code_correspondant2.ToString();
				}
				if (code_correspondant3 > 0)
				{
					text = text + "," + code_correspondant3.ToString();
				}
				if (code_correspondant4 > 0)
				{
					text = text + "," + code_correspondant4.ToString();
				}
				if (code_correspondant5 > 0)
				{
					text = text + "," + code_correspondant5.ToString();
				}
				if (code_correspondant6 > 0)
				{
					text = text + "," + code_correspondant6.ToString();
				}
				return text;
			}
		}

		/// <summary>
		/// internal set lets only code in this assembly assign these two, and XmlIgnore keeps them
		/// out of XML serialization.
		/// </summary>
		[XmlIgnore]public string MedecinTraitant { get; internal set; }
		[XmlIgnore]public string NumINS { get; internal set; }

		[XmlIgnore]
		public string nom_affichage
		{
			get
			{
				// nom_naissance wins over nom whenever it is non-empty. prenom_affichage below
				// does the same with prenom_1er over prenom, and ToString joins the two with a
				// space.
				if (string.IsNullOrEmpty(nom_naissance))
				{
					return nom;
				}
				return nom_naissance;
			}
		}

		[XmlIgnore]
		public string prenom_affichage
		{
			get
			{
				if (string.IsNullOrEmpty(prenom_1er))
				{
					return prenom;
				}
				return prenom_1er;
			}
		}

		public override string ToString()
		{
			return string.Concat(nom_affichage, " ", prenom_affichage);
		}

		public GLB_PATIENT()
		{}
		public GLB_PATIENT(int pkID) : base(pkID)
		{}
		public GLB_PATIENT(XElement item) : base(item)
		{}
		public GLB_PATIENT(Connexion pCnx) : base(pCnx)
		{}
		public GLB_PATIENT(Connexion pCnx, int pkID) : base(pCnx, pkID)
		{}
		public GLB_PATIENT(DbDataReader reader) : base(reader)
		{}
		public GLB_PATIENT(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
		{}
		public GLB_PATIENT(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
		{}
		public GLB_PATIENT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
		{}

		public override bool loadFromReader(DbDataReader reader, Dictionary<string, int> fields)
		{
			// The base load runs first so code_sexe holds the stored value, then 0 becomes 2.
			// Every other value, including 1, is left as is.
			base.loadFromReader(reader, fields);
			if (code_sexe == 0) code_sexe = 2;
			return true;
		}

		/// <summary>
		/// Writes at the rtfBox caret. Each SelectionFont or SelectionColor assignment applies to
		/// text inserted by the following SelectedText assignments, and each insertion moves the
		/// caret past itself, so the order of these lines is the layout.
		/// </summary>
		public void toRTF(RichTextBox rtfBox) {
			// nom prenom né nom_naissance le date_naissance age
			// ref_patient
			const float entete = 20;

			// Keeps the current font family but switches to 20-point bold for the nom prenom
			// heading.
			rtfBox.SelectionFont = new System.Drawing.Font(rtfBox.SelectionFont.Name, entete, FontStyle.Bold);
			rtfBox.SelectedText = nom + " " + prenom;

			// Only code_sexe 1 prints masculine; every other value, including 0, prints féminin.
			rtfBox.SelectedText = code_sexe == 1 ? " (sexe masculin)" : " (sexe féminin)";
			rtfBox.SelectedText = "\r\n";

			rtfBox.SelectionFont = new System.Drawing.Font(rtfBox.SelectionFont.Name, 10, FontStyle.Regular);

			rtfBox.SelectionColor = System.Drawing.Color.Gray;
			// For any code_sexe other than 1 it prints "née" and nom_naissance, trimmed so an
			// empty nom_naissance leaves just "née". The date follows as day/month/four-digit
			// year, with ageEnTexte in brackets.
			rtfBox.SelectedText = code_sexe == 1 ? "né" : ("née " + nom_naissance).Trim();
			rtfBox.SelectedText = " le " + date_naissance.ToString("dd/MM/yyyy") + " (" + ageEnTexte + ")\r\n";
			rtfBox.SelectionColor = System.Drawing.Color.Black;

			rtfBox.SelectionColor = System.Drawing.Color.Black;
			rtfBox.SelectionFont = new System.Drawing.Font(rtfBox.SelectionFont.Name, 10, FontStyle.Regular);
			// Address lines appear only if adresse, code_postal or ville has text. Each part is
			// then written only when non-empty, with code_postal and ville sharing one line.
			if ((adresse + code_postal + ville).Length > 0)
			{
				if (adresse.Length > 0)
					rtfBox.SelectedText = adresse + "\r\n";

				if (code_postal.Length > 0)
					rtfBox.SelectedText = code_postal + " ";

				if (ville.Length > 0)
					rtfBox.SelectedText = ville + "\r\n";
			}

			if (numero_dossier.Length > 0)
			{
				rtfBox.SelectedText = "*** autre référence " + numero_dossier + " ***\r\n";
			}
		}
	}
}
