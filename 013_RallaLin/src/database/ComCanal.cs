/*
 * Holds the settings of a communication canal as one row whose data column is an XML document
 * stored as bytes, and exposes each setting as a typed property. Reads go through a cached copy of
 * the document's <data> element, parsed on first access. When the bytes are missing or
 * unparseable, the getters fall back to a fixed default, but getters that convert with Convert can
 * still throw on malformed text. Setters rewrite one child of <data>, store the new XML back into
 * data and re-parse the cache. Alongside sit a per-canal mail count row, a receive result holder,
 * a per-medecin capability set and the canal-to-medecin link row.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Net;

namespace RallaLin.database
{
	/// <summary>
	/// The many XmlIgnore properties below are views over data, so assigning data by hand needs
	/// clearXML before those views show the change.
	/// </summary>
	[GynTable("PAR_COMCANAL", "code_canal", true)]
	public class PAR_COMCANAL : GynData, IGynData
	{
		/// <summary>
		/// Cached &lt;data&gt; element of the parsed bytes. It is null when not yet loaded, when
		/// parsing failed, or when the root has no &lt;data&gt; child. A null cache makes the next
		/// getter try parsing again, so a broken document is parsed anew on every read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		XElement xml;

		public int code_canal { set; get; }
		public int code_medecin { set; get; }
		public string libelle { set; get; }
		public int isdefault { set; get; }
		public ComCanalType_Enum canal_type { set; get; }
		/// <summary>
		/// XML text stored as bytes and converted through GynDataUtil. The properties below expect
		/// a root element with a &lt;data&gt; child holding one element per setting.
		/// </summary>
		public byte[] data { set; get; }
		public int isactif { set; get; }
		public string lock_medecin { set; get; }

		/// <summary>
		/// Drops the cache so the next getter parses data again. This is needed after data is
		/// assigned directly, because nothing else notices that change.
		/// </summary>
		public void clearXML()
		{
			xml = null;
		}

		/// <summary>
		/// Parses the whole document while keeping whitespace, then keeps only its &lt;data&gt;
		/// child. Element returns null when that child is absent, which callers treat like a failed
		/// parse. Any exception, including one from a null data, leaves the cache null.
		/// </summary>
		private void loadXMLDromData()
		{
			try
			{
				xml = XElement.Parse(GynDataUtil.BytesToString(data), LoadOptions.PreserveWhitespace);
				xml = xml.Element("data");
			}
			catch (Exception)
			{
				xml = null;
			}
		}

		/// <summary>
		/// Works on a fresh parse of data rather than the cache, so it sees the stored bytes even
		/// if the cache is stale. It adds &lt;key&gt; under &lt;data&gt; when missing or overwrites
		/// its text, writes the serialized document back to data, then reloads the cache so getters
		/// see the new value at once. If data is null, unparseable or lacks &lt;data&gt;, the
		/// exception is swallowed and both data and the cache stay as they were.
		/// </summary>
		private void setXMLValue(string key, string sValue)
		{
			try
			{
				XElement xmlWrite = XElement.Parse(GynDataUtil.BytesToString(data), LoadOptions.PreserveWhitespace);
				if (xmlWrite.Element("data").Element(key) == null)
				{
					xmlWrite.Element("data").Add(new XElement(key, sValue));
				}
				else
				{
					xmlWrite.Element("data").Element(key).Value = sValue;
				}
				data = GynDataUtil.StringToBytes(xmlWrite.ToString());
				loadXMLDromData();
			}
			catch (Exception)
			{
				// Erreur pas grave on change pas la valeur
			}
		}

		/// <summary>
		/// Each getter below follows one pattern. It loads the cache if null, then returns a
		/// default (empty string, false, a port number or zero) when the cache is still null or the
		/// named child is absent; otherwise it returns or converts the child's text. Element names
		/// are case-sensitive, so &lt;Nom&gt; would not match "nom".
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string email_nom { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("nom") != null) { return xml.Element("nom").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string email_adresse { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("adresse") != null) { return xml.Element("adresse").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string email_smtp { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("smtp") != null) { return xml.Element("smtp").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string email_smtplogin { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("smtplogin") != null) { return xml.Element("smtplogin").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string email_smtppassword { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("smtppassword") != null) { return xml.Element("smtppassword").Value; } else { return ""; } } } }
		/// <summary>
		/// Convert.ToBoolean accepts only "True" or "False" in any letter case, so text such as "1"
		/// throws FormatException to the caller.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool email_useSSL { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return false; else { if (xml.Element("usessl") != null) { return Convert.ToBoolean(xml.Element("usessl").Value); } else { return false; } } } }
		/// <summary>
		/// TryParse keeps a bad value from throwing: "587" returns 587, while "abc", an empty
		/// element or a missing one all return 25.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public int email_smtpport { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return 25; else { if (xml.Element("smtpport") != null) { int port; if (int.TryParse(xml.Element("smtpport").Value, out port)) { return port; } else { return 25; } } else { return 25; } } } }
		/// <summary>
		/// Same rule as the SMTP port, with 110 as the default.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public int email_popport { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return 110; else { if (xml.Element("popport") != null) { int port; if (int.TryParse(xml.Element("popport").Value, out port)) { return port; } else { return 110; } } else { return 110; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string email_pop { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("pop") != null) { return xml.Element("pop").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string email_poplogin { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("poplogin") != null) { return xml.Element("poplogin").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string email_poppassword { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("poppassword") != null) { return xml.Element("poppassword").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string email_object { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("object") != null) { return xml.Element("object").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string message { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("message") != null) { return xml.Element("message").Value; } else { return ""; } } } }
		
		/// <summary>
		/// The SMS getters return string.Empty, the same value as the "" used by the other string
		/// getters.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string sms_provider { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return string.Empty; else { if (xml.Element("provider") != null) { return xml.Element("provider").Value; } else { return string.Empty; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string sms_login { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return string.Empty; else { if (xml.Element("login") != null) { return xml.Element("login").Value; } else { return string.Empty; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string sms_password { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return string.Empty; else { if (xml.Element("password") != null) { return xml.Element("password").Value; } else { return string.Empty; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string sms_account { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return string.Empty; else { if (xml.Element("account") != null) { return xml.Element("account").Value; } else { return string.Empty; } } } }

		/// <summary>
		/// True only for the exact text "1"; "true" or " 1" gives false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool apicrypt_mode_proxy { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return false; else { if (xml.Element("apicrypt_mode_proxy") != null) { return (xml.Element("apicrypt_mode_proxy").Value == "1"); } else { return false; } } } }

		[System.Xml.Serialization.XmlIgnore]
		public string sftp_login { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("sftplogin") != null) { return xml.Element("sftplogin").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string sftp_password { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("sftppassword") != null) { return xml.Element("sftppassword").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string sftp_host { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("sftphost") != null) { return xml.Element("sftphost").Value; } else { return ""; } } } }
		/// <summary>
		/// Unlike the mail ports, the SFTP port is returned as raw text with "" as the default, so
		/// callers must parse it themselves.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string sftp_port { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("sftpport") != null) { return xml.Element("sftpport").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string sftp_path { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("sftppath") != null) { return xml.Element("sftppath").Value; } else { return ""; } } } }

		/// <summary>
		/// These element names start with a capital letter, unlike the lower-case mail keys above,
		/// and must be matched exactly.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Host { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("Host") != null) { return xml.Element("Host").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string Folder { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("Folder") != null) { return xml.Element("Folder").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string CleApiCrypt { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("CleApiCrypt") != null) { return xml.Element("CleApiCrypt").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string CertificatApiCrypt { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("CertificatApiCrypt") != null) { return xml.Element("CertificatApiCrypt").Value; } else { return ""; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public string Password { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("Password") != null) { return xml.Element("Password").Value; } else { return ""; } } } }
		/// <summary>
		/// Convert.ToInt32 throws FormatException on non-numeric text such as "ten"; a missing
		/// element gives 0. DisableHPrimImport below follows the same rule.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public int ApicryptDeleteAfterXDays { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return 0; else { if (xml.Element("DeleteAfterXDays") != null) { return Convert.ToInt32(xml.Element("DeleteAfterXDays").Value); } else { return 0; } } } }
		[System.Xml.Serialization.XmlIgnore]
		public int DisableHPrimImport { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return 0; else { if (xml.Element("DisableHPrimImport") != null) { return Convert.ToInt32(xml.Element("DisableHPrimImport").Value); } else { return 0; } } } }
		/// <summary>
		/// The setter writes a day-first "dd-MM-yyyy HH:mm:ss" string, but the getter reads it with
		/// Convert.ToDateTime under the current culture. Reading it back therefore depends on that
		/// culture accepting day-first text. A missing element gives DateTime.MinValue.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DateTime TokenLastSynchro { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return DateTime.MinValue; else { if (xml.Element("TokenLastSynchro") != null) { return Convert.ToDateTime(xml.Element("TokenLastSynchro").Value); } else { return DateTime.MinValue; } } } set { setXMLValue("TokenLastSynchro", value.ToString("dd-MM-yyyy HH:mm:ss")); } }


		/// <summary>
		/// These counters and PermissionForUser are plain run-time values kept outside data.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public int NbMailUnread { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public int NbMailToSend { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public int NbMailUnreadDeleted { get; set; }
		[System.Xml.Serialization.XmlIgnore]
		public CanalPermission PermissionForUser { get; set; }

		/// <summary>
		/// Stored HTML-encoded. On read it is decoded, every \r is removed and each \n becomes
		/// \r\n, so "a\nb" and "a\r\nb" both come back as "a\r\nb". Setting null throws from
		/// value.ToString() before anything is written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Signature { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return ""; else { if (xml.Element("Signature") != null) { return WebUtility.HtmlDecode(xml.Element("Signature").Value).Replace("\r","").Replace("\n", "\r\n"); } else { return ""; } } } set { setXMLValue("Signature", WebUtility.HtmlEncode(value.ToString())); } }
		/// <summary>
		/// The setter writes bool.ToString(), "True" or "False", which Convert.ToBoolean reads
		/// back.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool PJToPDF { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return false; else { if (xml.Element("PJToPDF") != null) { return Convert.ToBoolean(xml.Element("PJToPDF").Value); } else { return false; } } } set { setXMLValue("PJToPDF", value.ToString()); } }
		/// <summary>
		/// Defaults to 10 when the canal has no readable data or no TailleMaxPJ element. The setter
		/// writes the integer as text, which Convert.ToInt32 reads back.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public int TailleMaxPJ { get { if (xml == null) { loadXMLDromData(); } if (xml == null) return 10; else { if (xml.Element("TailleMaxPJ") != null) { return Convert.ToInt32(xml.Element("TailleMaxPJ").Value); } else { return 10; } } } set { setXMLValue("TailleMaxPJ", value.ToString()); } }

		/// <summary>
		/// Returns libelle, which may be null.
		/// </summary>
		public override string ToString()
		{
			return this.libelle;
		}

		/// <summary>
		/// Both checks return true for every canal, whatever its settings.
		/// </summary>
		public bool IsValid()
		{
			return true;
		}

		public bool IsValidToSend()
		{
			return true;
		}
		public PAR_COMCANAL() { }
		public PAR_COMCANAL(int pkID) : base(pkID) { }
		public PAR_COMCANAL(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_COMCANAL(Connexion pCnx) : base(pCnx) { }
		public PAR_COMCANAL(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_COMCANAL(DbDataReader reader) : base(reader) { }
		public PAR_COMCANAL(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
		public PAR_COMCANAL(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_COMCANAL(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

	}


	/// <summary>
	/// Carries a mail count for one canal, status and deleted flag. Unlike the other row types it
	/// has no GynTable attribute and does not implement IGynData.
	/// </summary>
	public class PAR_COMCANAL_STATS : GynData
	{
		public PAR_COMCANAL_STATS() { }
		public PAR_COMCANAL_STATS(int pkID) : base(pkID) { }
		public PAR_COMCANAL_STATS(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_COMCANAL_STATS(Connexion pCnx) : base(pCnx) { }
		public PAR_COMCANAL_STATS(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_COMCANAL_STATS(DbDataReader reader) : base(reader) { }
		public PAR_COMCANAL_STATS(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
		public PAR_COMCANAL_STATS(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_COMCANAL_STATS(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

		public int code_canal { set; get; }
		public MailStatus mail_status{ get; set; }
		public int nb_mails { set; get; }
		public bool deleted { get; set; }
	}

	/// <summary>
	/// Plain result holder with counters and the last error text; it does not derive from GynData.
	/// </summary>
	public class MailReceiveStatus
	{
		public string LastErrorMessage{ get; set; }
		public int NbErrors{ get; set; }
		public int NbNewMails { get; set;}
		public int NbSentMails { get; set;}
		public bool AlertApicryptV2Size { get; set; }
	}

	/// <summary>
	/// Plain set of flags for one code_medecin, with the matching GLB_MEDECIN object when one is
	/// assigned.
	/// </summary>
	public class UserCanauxCapabilities
	{
		public int code_medecin { get; set; }
		public bool HasApicrypt { get; set; }
		public bool HasMSSante { get; set; }
		public bool HasNormalMail { get; set; }
		public bool HasMediMail { get; set; }
		public GLB_MEDECIN Medecin { get; set; }
	}

	/// <summary>
	/// Link row between a canal and a medecin with an integer permission. Its key property,
	/// code_canal_medecin, matches the attribute's second argument.
	/// </summary>
	[GynTable("PAR_COMCANAL_MEDECIN", "code_canal_medecin", true)]
	public class PAR_COMCANAL_MEDECIN : GynData, IGynData
	{
		public int code_canal_medecin { set; get; }
		public int code_canal { set; get; }
		public int code_medecin { set; get; }
		public int permission { set; get; }
		public PAR_COMCANAL_MEDECIN() { }
		public PAR_COMCANAL_MEDECIN(int pkID) : base(pkID) { }
		public PAR_COMCANAL_MEDECIN(System.Xml.Linq.XElement item) : base(item) { }
		public PAR_COMCANAL_MEDECIN(Connexion pCnx) : base(pCnx) { }
		public PAR_COMCANAL_MEDECIN(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
		public PAR_COMCANAL_MEDECIN(DbDataReader reader) : base(reader) { }
		public PAR_COMCANAL_MEDECIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
		public PAR_COMCANAL_MEDECIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
		public PAR_COMCANAL_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
	}
}
