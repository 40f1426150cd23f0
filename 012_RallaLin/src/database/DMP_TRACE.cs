/*
 * A GynData record for the DMP_TRACE table that logs one exchange for a code_patient and
 * code_medecin pair, with free-text fields and a timestamp, and adds no logic beyond ToString and
 * constructors that defer to the base.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_trace, which matches the property
    /// declared just below.
    /// </summary>
    [GynTable("DMP_TRACE", "code_trace", true)]
    public class DMP_TRACE : GynData, IGynData
    {
        /// Identifiant
        public int code_trace { get; set; }
        public int code_patient { get; set; }
        public int code_medecin { get; set; }
        public string insc { get; set; }
        /// Type d'échange
        public string td { get; set; }
        /// Commentaire ou explication de l'échange
        public string commentaire { get; set; }
        /// <summary>
        /// date_trace is a non-nullable DateTime, so an instance whose date is never filled holds
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime date_trace { get; set; }

        /// <summary>
        /// Returns the runtime type name, so every trace row prints the same text.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// Every constructor forwards its arguments unchanged to the matching GynData constructor
        /// and adds no logic.
        /// </summary>
        public DMP_TRACE()
            : base()
        {
        }

        public DMP_TRACE(int pkID)
            : base(pkID)
        {
        }

        public DMP_TRACE(XElement item)
            : base(item)
        {
        }

        public DMP_TRACE(Connexion pCnx)
            : base(pCnx)
        {
        }

        public DMP_TRACE(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public DMP_TRACE(DbDataReader reader)
            : base(reader)
        {
        }

        public DMP_TRACE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public DMP_TRACE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public DMP_TRACE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
