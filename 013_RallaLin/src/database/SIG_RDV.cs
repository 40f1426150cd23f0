/*
 * Declares the row shape of table SIG_RDV, which has the SIG_INTERFACE layout with code_rdv in
 * place of code_patient. Construction and persistence come from GynData.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    [GynTable("SIG_RDV", "code_sig_rdv", true)]
    public class SIG_RDV : GynData, IGynData
    {
        /// <summary>
        /// This is the column named in the attribute. code_rdv and code_interface are plain ints,
        /// and this class performs no checks on them.
        /// </summary>
        public int code_sig_rdv { get; set; }
        public int code_rdv { get; set; }
        public int code_interface { get; set; }
        public string identifiant { get; set; }

        /// <summary>
        /// Returns the type name only, so identifiant is never printed.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }
        #region Constructeurs
        public SIG_RDV()
            : base() { }
        public SIG_RDV(int pkID)
            : base(pkID) { }
        public SIG_RDV(System.Xml.Linq.XElement item)
            : base(item) { }
        public SIG_RDV(Connexion pCnx)
            : base(pCnx) { }
        public SIG_RDV(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public SIG_RDV(DbDataReader reader)
            : base(reader) { }
        public SIG_RDV(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public SIG_RDV(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public SIG_RDV(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
