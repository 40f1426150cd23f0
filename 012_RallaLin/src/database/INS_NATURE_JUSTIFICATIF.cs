/*
 * A GynData record for the INS_NATURE_JUSTIFICATIF table that pairs a libelle with an
 * INS_TrustLevel and a cpt_usage counter, and prints the libelle followed by the trust level in
 * French.
 */
using System.Collections.Generic;
using LanroBex.INS;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_nature, declared just below.
    /// </summary>
    [GynTable("INS_NATURE_JUSTIFICATIF", "code_nature", true)]
    public class INS_NATURE_JUSTIFICATIF : GynData, IGynData
    {

        public int code_nature { get; set; }
        public string libelle { get; set; }
        /// <summary>
        /// trust_level uses the INS_TrustLevel enum from LanroBex.INS, whose values drive the
        /// suffix chosen in ToString.
        /// </summary>
        public INS_TrustLevel trust_level { get; set; }
        public int cpt_usage { get; set; }

        /// <summary>
        /// The switch maps Low, Medium and Strong to a bracketed suffix; any other value leaves
        /// niveau empty, so only libelle is printed. For example, libelle "Carte" with Medium gives
        /// "Carte (moyen)".
        /// </summary>
        public override string ToString()
        {
            string niveau = string.Empty;
            switch (trust_level)
            {
                case INS_TrustLevel.Low:
                    niveau = " (faible)";
                    break;
                case INS_TrustLevel.Medium:
                    niveau = " (moyen)";
                    break;
                case INS_TrustLevel.Strong:
                    niveau = " (fort)";
                    break;
            }

            return libelle + niveau;
        }

        /// <summary>
        /// Each constructor only forwards to the GynData constructor with the same parameters.
        /// </summary>
        public INS_NATURE_JUSTIFICATIF()
            : base()
        {
        }

        public INS_NATURE_JUSTIFICATIF(int pkID)
            : base(pkID)
        {
        }

        public INS_NATURE_JUSTIFICATIF(XElement item)
            : base(item)
        {
        }

        public INS_NATURE_JUSTIFICATIF(Connexion pCnx)
            : base(pCnx)
        {
        }

        public INS_NATURE_JUSTIFICATIF(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public INS_NATURE_JUSTIFICATIF(DbDataReader reader)
            : base(reader)
        {
        }

        public INS_NATURE_JUSTIFICATIF(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public INS_NATURE_JUSTIFICATIF(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public INS_NATURE_JUSTIFICATIF(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
