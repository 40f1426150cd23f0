/*
 * A GynData record for the HL7_SEJOUR table that keeps one stay's ipp, iep, unit codes, start and
 * end dates and patientclass under a code_interface, with a display string built from uf and the
 * start date.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_hl7sejour, declared just below.
    /// </summary>
    [GynTable("HL7_SEJOUR", "code_hl7sejour", true)]
    public class HL7_SEJOUR : GynData, IGynData
    {
        public int code_hl7sejour { get; set; }
        public int code_interface { get; set; }
        public string ipp { get; set; }
        public string iep { get; set; }
        public string uf { get; set; }
        public string umheb { get; set; }
        public DateTime date_debut { get; set; }
        /// <summary>
        /// date_fin is a non-nullable DateTime, so a stay without an end date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime date_fin { get; set; }
        public string patientclass { get; set; }

        /// <summary>
        /// ToShortDateString follows the current culture's short date pattern, so the same row
        /// prints differently per culture, and an unset date_debut prints as the first day of year
        /// 1.
        /// </summary>
        public override string ToString()
        {
            return this.uf + " " + this.date_debut.ToShortDateString();
        }

        /// <summary>
        /// All constructors forward their arguments unchanged to the matching GynData constructor.
        /// </summary>
        public HL7_SEJOUR()
            : base()
        {
        }

        public HL7_SEJOUR(int pkID)
            : base(pkID)
        {
        }

        public HL7_SEJOUR(XElement item)
            : base(item)
        {
        }

        public HL7_SEJOUR(Connexion pCnx)
            : base(pCnx)
        {
        }

        public HL7_SEJOUR(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public HL7_SEJOUR(DbDataReader reader)
            : base(reader)
        {
        }

        public HL7_SEJOUR(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public HL7_SEJOUR(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public HL7_SEJOUR(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
