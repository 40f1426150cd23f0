/*
 * Represents a communication channel record. Its scalar columns are plain properties, while its
 * channel settings are stored as XML inside the data byte array. Most settings are read lazily: a
 * getter parses data into the cached xml element (the root's data child) on first use, and returns
 * a default for its type when parsing fails or the child element is missing. Persistent setters go
 * through setXMLValue, which rewrites the XML inside data and refreshes the cache. The email_*
 * setters instead hold in-memory overrides that never reach data. Callers that replace data
 * directly must call clearXML, or later reads keep returning the old cached values.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Data.Common;
using System.Security.Permissions;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace RallaLin.database
{
    /// <summary>
    /// The attribute's arguments name the PAR_COMCANAL table and the code_canal column, which
    /// matches the first property below.
    /// </summary>
    [GynTable("PAR_COMCANAL", "code_canal", true)]
    public class PAR_COMCANAL : GynData, IGynData
    {
        public int code_canal { get; set; }
        public int code_medecin { get; set; }
        public string libelle { get; set; }
        public int isdefault { get; set; }
        public ComCanalType_Enum canal_type { get; set; }
        /// <summary>
        /// Raw bytes of an XML document whose root is expected to hold a data child element.
        /// Assigning this property does not reset the xml cache, so clearXML is needed after a
        /// direct assignment.
        /// </summary>
        public byte[] data { get; set; }
        public int isactif { get; set; }
        
        public string lock_medecin { get; set; }
        public DateTime date_lock { get; set; }

        /// <summary>
        /// Caches the data child element, not the document root. Null means either not loaded yet
        /// or the last load failed, so while data stays unreadable every getter parses it again on
        /// each read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private XElement xml = null;
        /// <summary>
        /// Parses data and keeps only the root's data child. Any parse error is caught and leaves
        /// xml null. A root without a data child also ends as null, because Element returns null
        /// there. Example: for
        /// &lt;r&gt;&lt;data&gt;&lt;nom&gt;A&lt;/nom&gt;&lt;/data&gt;&lt;/r&gt;, xml becomes the
        /// &lt;data&gt; element and email_nom returns "A".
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
        /// In-memory overrides filled by the email_* setters. A non-null value (non-zero for the
        /// port) is returned instead of the XML value, and none of these fields is ever written
        /// into data.
        /// </summary>
        string _email_adresse = null;
        string _email_smtp = null;
        bool _email_useSSL = false;
        int _email_smtpport = 0;
        string _email_poppassword = null;

        /// <summary>
        /// Drops the cache so the next getter parses data again. Use it after data has been
        /// replaced by other code.
        /// </summary>
        public void clearXML()
        {
            xml = null;
        }
        [System.Xml.Serialization.XmlIgnore]
        public string email_nom { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("nom") != null) return xml.Element("nom").Value;
                return string.Empty;

            }
        }
        #region setXML
        /// <summary>
        /// Writes one child of the data element and stores the result back into data. Any exception
        /// is swallowed, so a failed write leaves data and the cache unchanged without notice.
        /// </summary>
        private void setXMLValue(string key, string sValue)
        {
            try
            {
                // Parses data again rather than using the cache, so the write always starts from
                // the current bytes even if the cache is stale.
                XElement t = XElement.Parse(GynDataUtil.BytesToString(data), LoadOptions.PreserveWhitespace);
                // Adds the key when it is absent and overwrites its text otherwise. If the
                // document has no data child, Element returns null, this line throws, and the
                // catch discards the write.
                if (t.Element("data").Element(key) == null) t.Element("data").Add(new XElement(key, sValue));
                else t.Element("data").Element(key).Value = sValue;
                // Serializes the whole root element back into data. The reload that follows lets
                // getters see the new value at once.
                data = GynDataUtil.StringToBytes(t.ToString());
                loadXMLDromData();
            }
            catch (Exception)
            {
            }
        }
        #endregion
        [System.Xml.Serialization.XmlIgnore]
        public string email_adresse { get {
                // An override set through the setter wins over the adresse element; assigning null
                // restores reading from XML.
                if (_email_adresse != null) return _email_adresse;
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("adresse") != null) return xml.Element("adresse").Value;
                return string.Empty;

            }
            // Only changes this object's override. The adresse element inside data keeps its old
            // text.
            set { _email_adresse = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string email_smtp { get {
                if (_email_smtp != null) return _email_smtp;
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("smtp") != null) return xml.Element("smtp").Value;
                return string.Empty;
            }
            set { _email_smtp = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string email_smtplogin
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("smtplogin") != null) return xml.Element("smtplogin").Value;
                return string.Empty;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string email_smtppassword
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("smtppassword") != null) return xml.Element("smtppassword").Value;
                return string.Empty;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool email_useSSL { get {
                if (_email_smtp != null) return _email_useSSL;
                if (xml == null) loadXMLDromData();
                if (xml == null) return false;
                // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
                // FormatException for text such as "1" or "yes".
                return ((xml.Element("usessl") != null) && (Convert.ToBoolean(xml.Element("usessl").Value)));
            }
            set { _email_useSSL = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int email_smtpport
        {
            get
            {
                // Zero means no override. Setting 0 therefore has no effect, and reads fall back
                // to the XML or to 25.
                if (_email_smtpport != 0) return _email_smtpport;
                if (xml == null) loadXMLDromData();
                if (xml == null) return 25;
                int i;
                // A missing or non-numeric smtpport gives 25. For example, "587" returns 587 and
                // "abc" returns 25.
                if (xml.Element("smtpport") != null && int.TryParse(xml.Element("smtpport").Value, out i))
                    return i;
                return 25;
            }
            set { _email_smtpport = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int email_popport { get {
                if (xml == null) loadXMLDromData();
                // Works like email_smtpport, but the default is 110 and there is no in-memory
                // override.
                if (xml == null) return 110;

                int i;
                if (xml.Element("popport") != null && xml.Element("popport") != null && int.TryParse(xml.Element("popport").Value, out i))
                    return i;
                return 110;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string email_pop { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("pop") != null) return xml.Element("pop").Value;
                return string.Empty;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string email_poplogin { get {

                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("poplogin") != null) return xml.Element("poplogin").Value;
                return string.Empty;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string email_poppassword
        {
            get
            {
                // An override from the setter wins over the poppassword element and is never
                // written into data.
                if (_email_poppassword != null) return _email_poppassword;
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("poppassword") != null) return xml.Element("poppassword").Value;
                return string.Empty;
            }
            set { _email_poppassword = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string email_object { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("object") != null) return xml.Element("object").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string message { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("message") != null) return xml.Element("message").Value;
                return string.Empty;

            }
        }
        #region sms
        [System.Xml.Serialization.XmlIgnore]
        public string sms_provider
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("provider") != null) return xml.Element("provider").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string sms_login
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("login") != null) return xml.Element("login").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string sms_password
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("password") != null) return xml.Element("password").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string sms_account
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("account") != null) return xml.Element("account").Value;
                return string.Empty;

            }
        }
        #endregion
        #region apicrypt
        [System.Xml.Serialization.XmlIgnore]
        public bool apicrypt_mode_proxy
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return false;
                // True only when the text is exactly "1". Values such as "true" or "True" read as
                // false, unlike the Convert.ToBoolean flags in this class.
                return ((xml.Element("apicrypt_mode_proxy") != null) && (xml.Element("apicrypt_mode_proxy").Value == "1"));

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string sftp_login { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("sftplogin") != null) return xml.Element("sftplogin").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string sftp_password { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("sftppassword") != null) return xml.Element("sftppassword").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string sftp_host { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("sftphost") != null) return xml.Element("sftphost").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string sftp_port { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                // Returned as raw text without parsing, so callers must convert it to a number
                // themselves and handle the empty string returned when the element is missing.
                if (xml.Element("sftpport") != null) return xml.Element("sftpport").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string sftp_path { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("sftppath") != null) return xml.Element("sftppath").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Host { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("Host") != null) return xml.Element("Host").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Folder { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("Folder") != null) return xml.Element("Folder").Value;
                return string.Empty;

            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string CleApiCrypt { get {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("CleApiCrypt") != null) return xml.Element("CleApiCrypt").Value;
                return string.Empty;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string CertificatApiCrypt
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("CertificatApiCrypt") != null) return xml.Element("CertificatApiCrypt").Value;
                return string.Empty;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Password
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("Password") != null) return xml.Element("Password").Value;
                return string.Empty;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int ApicryptDeleteAfterXDays
        {
            get
            {
                // -1 marks a missing or unparseable value, while 0 is returned only when data
                // itself cannot be read. Traces: "30" gives 30, "0" gives 0, "abc" gives -1, and
                // no element gives -1.
                int i = -1;
                if (xml == null) loadXMLDromData();
                if (xml == null) return 0;
                if (xml.Element("DeleteAfterXDays") != null)
                {
                    int.TryParse(xml.Element("DeleteAfterXDays").Value , out i);
                    // TryParse writes 0 when it fails, so a 0 result is kept only when the text is
                    // literally "0"; otherwise the -1 marker is restored.
                    if (i == 0 && xml.Element("DeleteAfterXDays").Value != "0")
                    {
                        i = -1;
                    }
                }
                return i;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int DisableHPrimImport
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return 0;
                if (xml.Element("DisableHPrimImport") != null)
                {
                    // Convert.ToInt32 throws FormatException on non-numeric text, so a malformed
                    // value raises an exception instead of returning 0.
                    return Convert.ToInt32(xml.Element("DisableHPrimImport").Value);
                }
                return 0;
            }
        }
        #endregion

        #region MSSXMLParams
        [System.Xml.Serialization.XmlIgnore]
        public DateTime TokenLastSynchro
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return DateTime.MinValue;
                // Convert.ToDateTime parses with the current culture, so the stored text must be
                // readable in that culture's date order.
                if (xml.Element("TokenLastSynchro") != null) return Convert.ToDateTime(xml.Element("TokenLastSynchro").Value);
                return DateTime.MinValue;
            }
            // Stored as day-month-year text with a 24-hour time through setXMLValue. If data has
            // no data child, the value is silently not saved.
            set { setXMLValue("TokenLastSynchro", value.ToString("dd-MM-yyyy HH:mm:ss")); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public uint MSSLastMessageId
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return 0;
                // Convert.ToUInt32 throws on negative or non-numeric text and on values above
                // uint.MaxValue.
                if (xml.Element("MSSLastMessageId") != null) return Convert.ToUInt32(xml.Element("MSSLastMessageId").Value);
                return 0;
            }
            set { setXMLValue("MSSLastMessageId", value.ToString()); }
        }
        #endregion
        #region Reponse MSS / SMTP
        [System.Xml.Serialization.XmlIgnore]
        public string ResponseEmail
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("ResponseEmail") != null) return Convert.ToString(xml.Element("ResponseEmail").Value);
                return string.Empty;
            }
            // value.ToString() runs before setXMLValue, so assigning null throws
            // NullReferenceException and nothing is written.
            set { setXMLValue("ResponseEmail", value.ToString()); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string ResponseDisplayName
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                if (xml.Element("ResponseDisplayName") != null) return Convert.ToString(xml.Element("ResponseDisplayName").Value);
                return string.Empty;
            }
            set { setXMLValue("ResponseDisplayName", value.ToString()); }
        }
        #endregion
        #region param mail client
        /// <summary>
        /// This counter and the two below are plain in-memory values. They are not kept in the data
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int NbMailUnread { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int NbMailToSend { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int NbMailUnreadDeleted { get; set; }
        /// <summary>
        /// Held only on this object. Nothing here reads it from data or writes it there.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CanalPermission PermissionForUser { get; set; }
        #endregion
        #region Signature Mail
        [System.Xml.Serialization.XmlIgnore]
        public string Signature
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return string.Empty;
                // Decodes the HTML-encoded text, then normalizes line breaks: all "\r" characters
                // are removed and each "\n" becomes "\r\n". For example, "a\r\nb\nc" comes back as
                // "a\r\nb\r\nc".
                if (xml.Element("Signature") != null) return System.Net.WebUtility.HtmlDecode( xml.Element("Signature").Value ).Replace("\r", "").Replace("\n","\r\n") ;
                return string.Empty;
            }
            // HTML-encodes the signature before storing it, which the getter reverses with
            // HtmlDecode. A null value throws at ToString before anything is written.
            set { setXMLValue("Signature", System.Net.WebUtility.HtmlEncode( value.ToString())); }
        }
        #endregion

        #region Param envoi pc
        [System.Xml.Serialization.XmlIgnore]
        public bool PJToPDF
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return false ;
                // The setter stores bool.ToString() ("True"/"False"), which Convert.ToBoolean
                // reads back. Other text throws FormatException.
                return xml.Element("PJToPDF") != null && Convert.ToBoolean(xml.Element("PJToPDF").Value);
            }
            set { setXMLValue("PJToPDF", value.ToString()); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int TailleMaxPJ
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return 10;
                // Returns 10 when the element or data is missing. Non-numeric text throws
                // FormatException.
                if (xml.Element("TailleMaxPJ") != null) return Convert.ToInt32( xml.Element("TailleMaxPJ").Value);
                return 10;
            }
            set { setXMLValue("TailleMaxPJ", value.ToString()); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool ApicryptInteropMSS
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return false;
                return xml.Element("ApicryptInteropMSS") != null && Convert.ToBoolean(xml.Element("ApicryptInteropMSS").Value);
            }
            set { setXMLValue("ApicryptInteropMSS", value.ToString()); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool SMTPInteropMSS
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return false;
                return xml.Element("SMTPInteropMSS") != null && Convert.ToBoolean(xml.Element("SMTPInteropMSS").Value);
            }
            set { setXMLValue("SMTPInteropMSS", value.ToString()); }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool SMTPInteropApiCrypt
        {
            get
            {
                if (xml == null) loadXMLDromData();
                if (xml == null) return false;
                return xml.Element("SMTPInteropApiCrypt") != null && Convert.ToBoolean(xml.Element("SMTPInteropApiCrypt").Value);
            }
            set { setXMLValue("SMTPInteropApiCrypt", value.ToString()); }
        }
        #endregion
        public override string ToString()
        {
            // Shows the channel's libelle, which is null if that column was never filled.
            return libelle;
        }

        public bool IsValid()
        {
            return true;
        }
        public bool IsValidToSend()
        {
            return true;
        }

        /// <summary>
        /// Every constructor only forwards its arguments to the matching GynData constructor. In
        /// all of them the xml cache starts null, so the first getter parses whatever data the base
        /// has filled in.
        /// </summary>
        public PAR_COMCANAL() : base()
        {
        }
        public PAR_COMCANAL(int pkID)
            : base(pkID)
        {
        }

        public PAR_COMCANAL(System.Xml.Linq.XElement item)
            : base(item)
        {
        }

        public PAR_COMCANAL(Connexion pCnx)
            : base(pCnx)
        {
        }

        public PAR_COMCANAL(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public PAR_COMCANAL(DbDataReader reader)
            : base(reader)
        {
        }

        public PAR_COMCANAL(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public PAR_COMCANAL(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public PAR_COMCANAL(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
