/*
 * Maps one WRK_JOURNAL row: a key, an element type, an action time, a signature and description,
 * and a journal byte array. All loading and construction come from GynData.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Data.Common;
using System.Security.Permissions;
using Newtonsoft.Json.Linq;

namespace RallaLin.database
{
    /// <summary>
    /// The attribute's arguments name the WRK_JOURNAL table and the code_journal column, which
    /// matches the first property.
    /// </summary>
    [GynTable("WRK_JOURNAL", "code_journal", true)]
    public class WRK_JOURNAL : GynData, IGynData
    {
        public int code_journal { get; set; }
        public int type_element { get; set; }
        public DateTime date_action { get; set; }
        public string signature { get; set; }
        public string descriptif { get; set; }
        /// <summary>
        /// Kept as raw bytes; nothing in this class decodes or parses them.
        /// </summary>
        public byte[] journal { get; set; }

        /// <summary>
        /// Returns the class name, so every instance prints "WRK_JOURNAL".
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }
        /// <summary>
        /// Every constructor forwards its arguments unchanged to GynData.
        /// </summary>
        public WRK_JOURNAL() : base()
        {
        }

        public WRK_JOURNAL(int pkID)
            : base(pkID)
        {
        }

        public WRK_JOURNAL(System.Xml.Linq.XElement item)
            : base(item)
        {
        }

        public WRK_JOURNAL(Connexion pCnx)
            : base(pCnx)
        {
        }

        public WRK_JOURNAL(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public WRK_JOURNAL(DbDataReader reader)
            : base(reader)
        {
        }

        public WRK_JOURNAL(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public WRK_JOURNAL(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public WRK_JOURNAL(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
