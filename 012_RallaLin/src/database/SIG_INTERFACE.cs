/*
 * A GynData record for the SIG_INTERFACE table that links a code_patient to a code_interface
 * together with the identifiant used on the partner side, and adds no logic beyond ToString and
 * constructors that defer to the base.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_sig_interface, declared just below.
    /// </summary>
    [GynTable("SIG_INTERFACE", "code_sig_interface", true)]
    public class SIG_INTERFACE : GynData, IGynData
    {
        public int code_sig_interface { get; set; }
        public int code_patient { get; set; }
        /// Interface
        public int code_interface { get; set; } //FK comes from Interface ID column value
        /// Identifiant patient côté système partenaire
        public string identifiant { get; set; }

        /// <summary>
        /// Returns the runtime type name, so every row prints the same text.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// Each constructor forwards its arguments unchanged to the matching GynData constructor.
        /// </summary>
        public SIG_INTERFACE()
            : base()
        {
        }

        public SIG_INTERFACE(int pkID)
            : base(pkID)
        {
        }

        public SIG_INTERFACE(XElement item)
            : base(item)
        {
        }

        public SIG_INTERFACE(Connexion pCnx)
            : base(pCnx)
        {
        }

        public SIG_INTERFACE(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public SIG_INTERFACE(DbDataReader reader)
            : base(reader)
        {
        }

        public SIG_INTERFACE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public SIG_INTERFACE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public SIG_INTERFACE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
