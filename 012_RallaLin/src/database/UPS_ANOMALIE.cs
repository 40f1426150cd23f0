/*
 * Holds one UPS_ANOMALIE row on top of GynData: statut and origine ints, a creation date, chemin,
 * fichier, param and titre strings, message_erreur kept as bytes, and a traiter int. Its
 * constructors only forward to the base.
 */
using System;
using System.Collections.Generic;
using varchar = System.String;
using int4 = System.Int32;
using numeric = System.Decimal;
using float4 = System.Single;

namespace RallaLin.database
{
    /// <summary>
    /// The second attribute argument is code_journal, the same name JOURNAL_REMPLACANTS uses,
    /// though the two attributes name different tables.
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
        /// Stored as a byte array rather than a string, and this class applies no text encoding, so
        /// turning it into text is left to the caller.
        /// </summary>
        public byte[] message_erreur { get; set; }
        public int traiter { get; set; }

        /// <summary>
        /// Prints the type name, not titre.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public UPS_ANOMALIE()
        {
        }

        public UPS_ANOMALIE(int pkID) : base(pkID)
        {
        }

        public UPS_ANOMALIE(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public UPS_ANOMALIE(Connexion pCnx) : base(pCnx)
        {
        }
        
        public UPS_ANOMALIE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public UPS_ANOMALIE(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public UPS_ANOMALIE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public UPS_ANOMALIE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public UPS_ANOMALIE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
