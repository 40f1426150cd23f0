/*
 * Declares the row shape of table OPT_INTERFACE, which stores its kind as TypeInterface_Enum and
 * its options as a byte array. Instances are labelled by libelle. Construction and persistence
 * come from GynData.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    [GynTable("OPT_INTERFACE", "code_interface", true)]
    public class OPT_INTERFACE : GynData, IGynData
    {
        public int code_interface { get; set; }
        public string libelle { get; set; }
        public string mnemonique { get; set; }
        /// <summary>
        /// Typed as TypeInterface_Enum rather than int, unlike the other code fields of this class.
        /// </summary>
        public TypeInterface_Enum type_interface { get; set; }
        public int mode { get; set; }
        public string champ_iup { get; set; }
        public string champ_isp { get; set; }
        public string implemente { get; set; }
        /// <summary>
        /// No structure is imposed on these bytes here.
        /// </summary>
        public byte[] options { get; set; }

        /// <summary>
        /// Returns libelle as it is, so a record whose libelle is null yields null rather than the
        /// type name.
        /// </summary>
        public override string ToString()
        {
            return libelle;
        }
        #region Constructeurs
        public OPT_INTERFACE()
            : base() { }
        public OPT_INTERFACE(int pkID)
            : base(pkID) { }
        public OPT_INTERFACE(System.Xml.Linq.XElement item)
            : base(item) { }
        public OPT_INTERFACE(Connexion pCnx)
            : base(pCnx) { }
        public OPT_INTERFACE(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public OPT_INTERFACE(DbDataReader reader)
            : base(reader) { }
        public OPT_INTERFACE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public OPT_INTERFACE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public OPT_INTERFACE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
