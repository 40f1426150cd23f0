/*
 * A GynData record for the SIG_RDV table that links a code_rdv to a code_interface together with
 * the partner-side identifiant, and adds no logic beyond ToString and constructors that defer to
 * the base.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_sig_rdv, declared just below.
    /// </summary>
    [GynTable("SIG_RDV", "code_sig_rdv", true)]
    public class SIG_RDV : GynData, IGynData
    {
        public int code_sig_rdv { get; set; }
        public int code_rdv { get; set; }
        /// Interface
        public int code_interface { get; set; } //FK comes from Interface ID column value
        /// Identifiant côté système partenaire
        public string identifiant { get; set; }

        /// <summary>
        /// Returns the runtime type name, so every row prints the same text.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// All constructors forward their arguments unchanged to the matching GynData constructor.
        /// </summary>
        public SIG_RDV()
            : base()
        {
        }

        public SIG_RDV(int pkID)
            : base(pkID)
        {
        }

        public SIG_RDV(XElement item)
            : base(item)
        {
        }

        public SIG_RDV(Connexion pCnx)
            : base(pCnx)
        {
        }

        public SIG_RDV(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public SIG_RDV(DbDataReader reader)
            : base(reader)
        {
        }

        public SIG_RDV(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public SIG_RDV(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public SIG_RDV(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
