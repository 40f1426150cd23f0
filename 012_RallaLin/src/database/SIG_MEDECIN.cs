/*
 * A GynData record for the SIG_MEDECIN table that links a code_medecin to a code_interface
 * together with an identifiant and a mot_de_passe, and adds no logic beyond ToString and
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
    /// The attribute names the table and its key column, code_sig_medecin, declared just below.
    /// </summary>
    [GynTable("SIG_MEDECIN", "code_sig_medecin", true)]
    public class SIG_MEDECIN : GynData, IGynData
    {
        public int code_sig_medecin { get; set; }
        public int code_medecin { get; set; }
        /// Interface
        public int code_interface { get; set; } //FK comes from Interface ID column value
        /// Identifiant
        public string identifiant { get; set; }
        /// Mot de passe
        public string mot_de_passe { get; set; }

        /// <summary>
        /// Returns the runtime type name, so no field value appears when a row is printed.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// Each constructor passes its arguments unchanged to the GynData constructor with the same
        /// parameters.
        /// </summary>
        public SIG_MEDECIN()
            : base()
        {
        }

        public SIG_MEDECIN(int pkID)
            : base(pkID)
        {
        }

        public SIG_MEDECIN(XElement item)
            : base(item)
        {
        }

        public SIG_MEDECIN(Connexion pCnx)
            : base(pCnx)
        {
        }

        public SIG_MEDECIN(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public SIG_MEDECIN(DbDataReader reader)
            : base(reader)
        {
        }

        public SIG_MEDECIN(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public SIG_MEDECIN(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public SIG_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
