/*
 * A GynData record for the OPT_INTERFACE table that describes one interface through its libelle,
 * mnemonique, TypeInterface_Enum type, mode, two field-name strings, an implemente text and a raw
 * options byte array.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_interface, the same name that
    /// SIG_INTERFACE, SIG_MEDECIN and SIG_RDV use for their interface column.
    /// </summary>
    [GynTable("OPT_INTERFACE", "code_interface", true)]
    public class OPT_INTERFACE : GynData, IGynData
    {
        public int code_interface { get; set; }
        public string libelle { get; set; }
        public string mnemonique { get; set; }
        public TypeInterface_Enum type_interface { get; set; }
        public int mode { get; set; }
        public string champ_iup { get; set; }
        public string champ_isp { get; set; }
        public string implemente { get; set; }
        /// <summary>
        /// options is kept as raw bytes; this class neither parses nor checks its contents.
        /// </summary>
        public byte[] options { get; set; }

        /// <summary>
        /// Returns libelle as it is, so a record without a libelle prints null.
        /// </summary>
        public override string ToString()
        {
            return this.libelle;
        }

        /// <summary>
        /// All constructors forward their arguments unchanged to the matching GynData constructor.
        /// </summary>
        public OPT_INTERFACE()
            : base()
        {
        }

        public OPT_INTERFACE(int pkID)
            : base(pkID)
        {
        }

        public OPT_INTERFACE(XElement item)
            : base(item)
        {
        }

        public OPT_INTERFACE(Connexion pCnx)
            : base(pCnx)
        {
        }

        public OPT_INTERFACE(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public OPT_INTERFACE(DbDataReader reader)
            : base(reader)
        {
        }

        public OPT_INTERFACE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public OPT_INTERFACE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public OPT_INTERFACE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
