/*
 * Declares the row shape of table UPS_ANOMALIE as ten properties: four int codes, a creation
 * DateTime, four strings and a byte array. It has no logic beyond ToString. Loading and saving
 * come from GynData through the constructors that pass their arguments on.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    /// <summary>
    /// The key column is named code_journal, the same name JOURNAL_REMPLACANTS uses for its own
    /// table. The column name alone therefore does not tell which table a value belongs to.
    /// </summary>
    [GynTable("UPS_ANOMALIE", "code_journal", true)]
    public class UPS_ANOMALIE : GynData, IGynData
    {
        public int code_journal { get; set; }
        [GynField(0)]
        public int statut { get; set; }
        public int origine { get; set; }
        public DateTime date_creation { get; set; }
        public string chemin { get; set; }
        public string fichier { get; set; }
        public string param { get; set; }
        public string titre { get; set; }
        /// <summary>
        /// Kept as raw bytes, with no encoding fixed by this class.
        /// </summary>
        public byte[] message_erreur { get; set; }
        public int traiter { get; set; }


        /// <summary>
        /// Returns only the type name, whatever titre or fichier hold.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        #region Constructeurs
        public UPS_ANOMALIE()
            : base() { }
        public UPS_ANOMALIE(int pkID)
            : base(pkID) { }
        public UPS_ANOMALIE(System.Xml.Linq.XElement item)
            : base(item) { }
        public UPS_ANOMALIE(Connexion pCnx)
            : base(pCnx) { }
        public UPS_ANOMALIE(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public UPS_ANOMALIE(DbDataReader reader)
            : base(reader) { }
        public UPS_ANOMALIE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public UPS_ANOMALIE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public UPS_ANOMALIE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
