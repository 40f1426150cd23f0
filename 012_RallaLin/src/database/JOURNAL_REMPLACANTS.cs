/*
 * Holds one JOURNAL_REMPLACANTS row on top of GynData: code_user, code_remplacant, four mode ints,
 * a byte array in detail, the station and user_windows strings and a creation date. Its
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
    [GynTable("JOURNAL_REMPLACANTS", "code_journal", true)]
    public class JOURNAL_REMPLACANTS : GynData, IGynData
    {
        public int code_journal { get; set; }
        [GynField(0)]
        public int code_user { get; set; }
        public int code_remplacant { get; set; }
        /// <summary>
        /// The four mode_* fields are independent ints, and nothing here stops several of them from
        /// being non-zero in the same row.
        /// </summary>
        public int mode_creation { get; set; }
        public int mode_modification { get; set; }
        public int mode_reset_mdp { get; set; }
        public int mode_suppression { get; set; }
        /// <summary>
        /// detail is a raw byte array that this class neither encodes nor decodes, and nothing here
        /// gives it a value.
        /// </summary>
        public byte[] detail { get; set; }
        /// <summary>
        /// station and user_windows are plain strings with no length or format check here.
        /// </summary>
        public string station { get; set; }
        public string user_windows { get; set; }
        public DateTime date_creation { get; set; }

        /// <summary>
        /// Prints the type name only.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public JOURNAL_REMPLACANTS()
        {
        }

        public JOURNAL_REMPLACANTS(int pkID) : base(pkID)
        {
        }

        public JOURNAL_REMPLACANTS(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public JOURNAL_REMPLACANTS(Connexion pCnx) : base(pCnx)
        {
        }
        
        public JOURNAL_REMPLACANTS(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public JOURNAL_REMPLACANTS(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public JOURNAL_REMPLACANTS(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public JOURNAL_REMPLACANTS(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public JOURNAL_REMPLACANTS(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
