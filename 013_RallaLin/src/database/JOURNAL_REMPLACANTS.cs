/*
 * Declares the row shape of table JOURNAL_REMPLACANTS as eleven properties: int codes and mode
 * flags, a byte array detail, station and user_windows strings, and a creation DateTime. It adds
 * no logic. Loading and saving come from GynData through the constructors that pass their
 * arguments on.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    [GynTable("JOURNAL_REMPLACANTS", "code_journal", true)]
    public class JOURNAL_REMPLACANTS : GynData, IGynData
    {
        public int code_journal { get; set; }
        [GynField(0)]
        public int code_user { get; set; }
        public int code_remplacant { get; set; }
        /// <summary>
        /// The four mode_ ints are separate columns rather than one enum. Nothing here prevents
        /// several from being set at once or checks their values.
        /// </summary>
        public int mode_creation { get; set; }
        public int mode_modification { get; set; }
        public int mode_reset_mdp { get; set; }
        public int mode_suppression { get; set; }
        /// <summary>
        /// Raw bytes with no encoding fixed by this class.
        /// </summary>
        public byte[] detail { get; set; }
        public string station { get; set; }
        public string user_windows { get; set; }
        public DateTime date_creation { get; set; }


        /// <summary>
        /// Returns only the type name, so journal entries cannot be told apart through ToString.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        #region Constructeurs
        public JOURNAL_REMPLACANTS()
            : base() { }
        public JOURNAL_REMPLACANTS(int pkID)
            : base(pkID) { }
        public JOURNAL_REMPLACANTS(System.Xml.Linq.XElement item)
            : base(item) { }
        public JOURNAL_REMPLACANTS(Connexion pCnx)
            : base(pCnx) { }
        public JOURNAL_REMPLACANTS(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public JOURNAL_REMPLACANTS(DbDataReader reader)
            : base(reader) { }
        public JOURNAL_REMPLACANTS(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public JOURNAL_REMPLACANTS(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public JOURNAL_REMPLACANTS(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
