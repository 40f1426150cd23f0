/*
 * Declares the row shape of table HL7_PATIENT as twenty properties: three ints, three DateTimes
 * and fourteen strings. Unlike most sibling records, its ToString renders two field values rather
 * than the type name. Construction from a key, an XML element or a reader, with or without a
 * Connexion, is inherited from GynData through constructors that pass their arguments on.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    [GynTable("HL7_PATIENT", "code_hl7patient", true)]
    public class HL7_PATIENT : GynData, IGynData
    {
        public int code_hl7patient { get; set; }
        public int code_interface { get; set; }
        public string ipp { get; set; }
        public string isp { get; set; }
        public string nom { get; set; }
        public string prenom { get; set; }
        public string nom_naissance { get; set; }
        public string numero_ss { get; set; }
        /// <summary>
        /// DateTime cannot be null, so a missing value here reads as DateTime.MinValue (0001-01-01)
        /// unless something assigns it.
        /// </summary>
        public DateTime date_naissance { get; set; }
        public int code_sexe { get; set; }
        public string adresse { get; set; }
        public string code_postal { get; set; }
        public string ville { get; set; }
        public string telephone1 { get; set; }
        public string telephone2 { get; set; }
        public string telephone3 { get; set; }
        public string telephone4 { get; set; }
        public string e_mail { get; set; }
        public DateTime date_creation { get; set; }
        public DateTime date_modification { get; set; }


        /// <summary>
        /// Joins nom and prenom with one space. C# concatenation treats null as empty, so nom "X"
        /// with a null prenom gives "X ", and two nulls give a single space.
        /// </summary>
        public override string ToString()
        {
            return this.nom+" "+this.prenom;
        }

        #region Constructeurs
        /// <summary>
        /// The constructors only pass their arguments to GynData.
        /// </summary>
        public HL7_PATIENT()
            : base() { }
        public HL7_PATIENT(int pkID)
            : base(pkID) { }
        public HL7_PATIENT(System.Xml.Linq.XElement item)
            : base(item) { }
        public HL7_PATIENT(Connexion pCnx)
            : base(pCnx) { }
        public HL7_PATIENT(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public HL7_PATIENT(DbDataReader reader)
            : base(reader) { }
        public HL7_PATIENT(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public HL7_PATIENT(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public HL7_PATIENT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
