/*
 * A GynData record for the DMP_CONSENT table that holds two boolean flags for a code_patient and
 * code_medecin pair; its only logic is a ToString override and constructors that defer to the base
 * class.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_consent, which is also declared below
    /// as a property.
    /// </summary>
    [GynTable("DMP_CONSENT", "code_consent", true)]
    public class DMP_CONSENT : GynData, IGynData
    {

        public int code_consent { get; set; }
        public int code_patient { get; set; }
        public int code_medecin { get; set; }
        public bool consent_view { get; set; }
        public bool consent_push { get; set; }

        /// <summary>
        /// Returns the runtime type name rather than any field, so every consent row prints the
        /// same text.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// Each constructor passes its arguments unchanged to the GynData constructor with the same
        /// parameters and sets no field itself, so building from a key, an XML element or a data
        /// reader behaves exactly as in the base.
        /// </summary>
        public DMP_CONSENT()
            : base()
        {
        }

        public DMP_CONSENT(int pkID)
            : base(pkID)
        {
        }

        public DMP_CONSENT(XElement item)
            : base(item)
        {
        }

        public DMP_CONSENT(Connexion pCnx)
            : base(pCnx)
        {
        }

        public DMP_CONSENT(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public DMP_CONSENT(DbDataReader reader)
            : base(reader)
        {
        }

        public DMP_CONSENT(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public DMP_CONSENT(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public DMP_CONSENT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
