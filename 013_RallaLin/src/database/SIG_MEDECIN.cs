/*
 * Declares the row shape of table SIG_MEDECIN: three ints (code_sig_medecin, code_medecin,
 * code_interface) and two strings, identifiant and mot_de_passe. Construction and persistence come
 * from GynData.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    [GynTable("SIG_MEDECIN", "code_sig_medecin", true)]
    public class SIG_MEDECIN : GynData, IGynData
    {
        public int code_sig_medecin { get; set; }
        public int code_medecin { get; set; }
        public int code_interface { get; set; }
        public string identifiant { get; set; }
        /// <summary>
        /// A plain string property like identifiant; this class applies no transformation to it
        /// before it is stored.
        /// </summary>
        public string mot_de_passe { get; set; }

        /// <summary>
        /// Returns only the type name, so neither string value is exposed through ToString.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }
        #region Constructeurs
        /// <summary>
        /// The constructors pass their arguments unchanged to GynData.
        /// </summary>
        public SIG_MEDECIN()
            : base() { }
        public SIG_MEDECIN(int pkID)
            : base(pkID) { }
        public SIG_MEDECIN(System.Xml.Linq.XElement item)
            : base(item) { }
        public SIG_MEDECIN(Connexion pCnx)
            : base(pCnx) { }
        public SIG_MEDECIN(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public SIG_MEDECIN(DbDataReader reader)
            : base(reader) { }
        public SIG_MEDECIN(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public SIG_MEDECIN(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public SIG_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
