/*
 * Declares a small row shape for table SIG_INTERFACE that pairs an int code_patient and
 * code_interface with a string identifiant. Per its attribute, the row is keyed by
 * code_sig_interface. All behaviour beyond ToString comes from GynData.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    [GynTable("SIG_INTERFACE", "code_sig_interface", true)]
    public class SIG_INTERFACE : GynData, IGynData
    {
        public int code_sig_interface { get; set; }
        public int code_patient { get; set; }
        public int code_interface { get; set; }
        /// <summary>
        /// This class does not check the string for null, length, or duplicates within the same
        /// code_interface.
        /// </summary>
        public string identifiant { get; set; }

        /// <summary>
        /// Returns only the type name, so identifiant never appears through ToString.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }
        #region Constructeurs
        public SIG_INTERFACE()
            : base() { }
        public SIG_INTERFACE(int pkID)
            : base(pkID) { }
        public SIG_INTERFACE(System.Xml.Linq.XElement item)
            : base(item) { }
        public SIG_INTERFACE(Connexion pCnx)
            : base(pCnx) { }
        public SIG_INTERFACE(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public SIG_INTERFACE(DbDataReader reader)
            : base(reader) { }
        public SIG_INTERFACE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public SIG_INTERFACE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public SIG_INTERFACE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
