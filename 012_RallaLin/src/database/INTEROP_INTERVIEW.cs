/*
 * Two unrelated types share this file. INTEROP_INTERVIEW is a GynData record for the
 * INTEROP_INTERVIEW table that links a code_patient and a code_interview to a code_interface
 * together with a partner identifiant. INTEROP_VILLEBLOC is an internal plain settings holder that
 * does not derive from GynData; it carries a connection type, target name, site id and email,
 * group and channel codes, SFTP folders and a list of int codes. Its constructor gives every
 * member a non-null default, so a new instance can be read or filled without null checks. Neither
 * type references the other in this file.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_interop_interview, declared just
    /// below.
    /// </summary>
    [GynTable("INTEROP_INTERVIEW", "code_interop_interview", true)]
    public class INTEROP_INTERVIEW : GynData, IGynData
    {
        public int code_interop_interview { get; set; }
        public int code_patient { get; set; }
        /// Interface
        public int code_interface { get; set; } //FK comes from Interface ID column value
        /// Interview
        public int code_interview { get; set; } //FK comes from Interview ID column value
        /// Identifiant partenaire
        public string identifiant { get; set; }

        /// <summary>
        /// Returns the runtime type name, so every row prints the same text.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// Each constructor forwards its arguments unchanged to the GynData constructor with the
        /// same parameters.
        /// </summary>
        public INTEROP_INTERVIEW()
            : base()
        {
        }

        public INTEROP_INTERVIEW(int pkID)
            : base(pkID)
        {
        }

        public INTEROP_INTERVIEW(XElement item)
            : base(item)
        {
        }

        public INTEROP_INTERVIEW(Connexion pCnx)
            : base(pCnx)
        {
        }

        public INTEROP_INTERVIEW(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public INTEROP_INTERVIEW(DbDataReader reader)
            : base(reader)
        {
        }

        public INTEROP_INTERVIEW(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public INTEROP_INTERVIEW(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public INTEROP_INTERVIEW(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }

    /// <summary>
    /// A mutable bag of settings whose properties simply read and write backing fields, except the
    /// two SFTP folders, which are auto-properties.
    /// </summary>
    internal class INTEROP_VILLEBLOC
    {
        #region Members

        /// <summary>
        /// Backing fields for the properties below; only the constructor sets them directly.
        /// </summary>
        VILLEBLOC_TypeConnexion _TypeConnexion;
        string _CibleNom;
        string _CibleSiteId;
        string _CibleEmail;
        int _code_groupe;
        int _code_canal;

        /// <summary>
        /// The list is shared by reference: code that reads questionnaires and adds to it changes
        /// this instance's list.
        /// </summary>
        List<int> _questionnaires;

        #endregion

        #region Properties

        public VILLEBLOC_TypeConnexion TypeConnexion
        {
            get { return _TypeConnexion; }
            set { _TypeConnexion = value; }
        }

        public string CibleNom
        {
            get { return _CibleNom; }
            set { _CibleNom = value; }
        }

        public string CibleSiteId
        {
            get { return _CibleSiteId; }
            set { _CibleSiteId = value; }
        }

        public string CibleEmail
        {
            get { return _CibleEmail; }
            set { _CibleEmail = value; }
        }

        public int code_groupe
        {
            get { return _code_groupe; }
            set { _code_groupe = value; }
        }

        public int code_canal
        {
            get { return _code_canal; }
            set { _code_canal = value; }
        }

        /// <summary>
        /// The SFTP folders have no explicit backing field, yet the constructor still sets both to
        /// empty strings so they start non-null like the other strings.
        /// </summary>
        public string SFTP_Repertoire_Upload { get; set; }

        public string SFTP_Repertoire_Download { get; set; }

        /// <summary>
        /// The setter stores whatever list it is given, including null, which replaces the empty
        /// list created in the constructor.
        /// </summary>
        public List<int> questionnaires
        {
            get { return _questionnaires; }
            set { _questionnaires = value; }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Sets every member to a neutral value: TypeConnexion_None, empty strings, zero codes and
        /// a new empty list.
        /// </summary>
        public INTEROP_VILLEBLOC()
        {
            this._TypeConnexion = VILLEBLOC_TypeConnexion.TypeConnexion_None;
            this._CibleNom = String.Empty;
            this._CibleSiteId = String.Empty;
            this._CibleEmail = String.Empty;
            this._code_groupe = 0;
            this._code_canal = 0;
            this.SFTP_Repertoire_Download = "";
            this.SFTP_Repertoire_Upload = "";
            // A fresh list per instance, so two INTEROP_VILLEBLOC objects never share
            // questionnaires unless a caller assigns the same list to both.
            this._questionnaires = new List<int>();
        }

        #endregion
    }
}
