/*
 * Declares the row shape of table HL7_SEJOUR: two ints, six strings and a start and end DateTime.
 * Its ToString builds a short label. Everything else is inherited from GynData.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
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
        public DateTime date_fin { get; set; }
        public string patientclass { get; set; }

        /// <summary>
        /// Appends date_debut through ToShortDateString, which follows the current culture, so the
        /// same row prints differently under different locales. An unset date prints as 0001-01-01
        /// in that culture's short format, and a null uf leaves only the leading space.
        /// </summary>
        public override string ToString()
        {
            return this.uf+" "+this.date_debut.ToShortDateString();
        }
        #region Constructeurs
        public HL7_SEJOUR()
            : base() { }
        public HL7_SEJOUR(int pkID)
            : base(pkID) { }
        public HL7_SEJOUR(System.Xml.Linq.XElement item)
            : base(item) { }
        public HL7_SEJOUR(Connexion pCnx)
            : base(pCnx) { }
        public HL7_SEJOUR(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public HL7_SEJOUR(DbDataReader reader)
            : base(reader) { }
        public HL7_SEJOUR(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public HL7_SEJOUR(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public HL7_SEJOUR(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
