/*
 * Maps one WRK_IMPORT row: a key, a site code, a type and sub-type, an external and a local
 * reference, and a numeric and a text value. All loading and construction come from GynData.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Data.Common;
using System.Security.Permissions;
using Newtonsoft.Json.Linq;

namespace RallaLin.database
{
    /// <summary>
    /// The attribute's arguments name the WRK_IMPORT table and the code_import column, which
    /// matches the first property.
    /// </summary>
    [GynTable("WRK_IMPORT", "code_import", true)]
    public class WRK_IMPORT : GynData, IGynData
    {
        public int code_import { get; set; }
        public int code_site { get; set; }
        public int type_import { get; set; }
        public int sous_type { get; set; }
        /// <summary>
        /// Both references are plain int columns. This class does no mapping between them.
        /// </summary>
        public int reference_ext { get; set; }
        public int reference_loc { get; set; }
        public int valeur_num { get; set; }
        public string valeur_chaine { get; set; }

        /// <summary>
        /// Returns the class name, so each instance prints "WRK_IMPORT" rather than its values.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }
        /// <summary>
        /// Every constructor forwards its arguments unchanged to GynData.
        /// </summary>
        public WRK_IMPORT() : base()
        {
        }

        public WRK_IMPORT(int pkID)
            : base(pkID)
        {
        }

        public WRK_IMPORT(System.Xml.Linq.XElement item)
            : base(item)
        {
        }

        public WRK_IMPORT(Connexion pCnx)
            : base(pCnx)
        {
        }

        public WRK_IMPORT(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public WRK_IMPORT(DbDataReader reader)
            : base(reader)
        {
        }

        public WRK_IMPORT(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public WRK_IMPORT(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public WRK_IMPORT(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
