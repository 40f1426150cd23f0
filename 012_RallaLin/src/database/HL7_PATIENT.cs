/*
 * A GynData record for the HL7_PATIENT table that gathers identity, contact and ins_ fields for
 * one patient under a code_interface; it adds only a name-based ToString and constructors that
 * defer to the base.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_hl7patient, which matches the first
    /// property below.
    /// </summary>
    [GynTable("HL7_PATIENT", "code_hl7patient", true)]
    public class HL7_PATIENT : GynData, IGynData
    {
        public int code_hl7patient { get; set; }
        public int code_interface { get; set; }

        public string ipp { get; set; }
        public string isp { get; set; }

        public string nom { get; set; }
        public string prenom { get; set; }
        public string prenom_1er { get; set; }
        public string prenoms { get; set; }
        public string nom_naissance { get; set; }

        public string numero_ss { get; set; }
        /// <summary>
        /// date_naissance is a non-nullable DateTime, so an unset birth date reads as
        /// DateTime.MinValue rather than null; callers must test for that value themselves.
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

        /// <summary>
        /// The four ins_ members are independent properties; nothing in this class checks that
        /// ins_cle, ins_value, ins_oid and ins_status agree with one another.
        /// </summary>
        public string ins_cle { get; set; }
        public string ins_value { get; set; }
        public string ins_oid { get; set; }
        public int ins_status { get; set; }

        public string lieu_naissance { get; set; }
        public string lieu_naissance_insee { get; set; }
        /// <summary>
        /// Both timestamps are plain properties that this class never sets, so they change only
        /// when a caller or the base class assigns them.
        /// </summary>
        public DateTime date_creation { get; set; }
        public DateTime date_modification { get; set; }
        /// <summary>
        /// Joins nom and prenom with one space; C# concatenation treats null as empty, so a record
        /// with a null nom and prenom "Marie" prints " Marie" with a leading space.
        /// </summary>
        public override string ToString()
        {
            return this.nom + " " + this.prenom;
        }
    
        /// <summary>
        /// Each constructor passes its arguments unchanged to the GynData constructor with the same
        /// parameters.
        /// </summary>
        public HL7_PATIENT()
            : base()
        {
        }

        public HL7_PATIENT(int pkID)
            : base(pkID)
        {
        }

        public HL7_PATIENT(XElement item)
            : base(item)
        {
        }

        public HL7_PATIENT(Connexion pCnx)
            : base(pCnx)
        {
        }

        public HL7_PATIENT(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public HL7_PATIENT(DbDataReader reader)
            : base(reader)
        {
        }

        public HL7_PATIENT(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public HL7_PATIENT(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public HL7_PATIENT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
