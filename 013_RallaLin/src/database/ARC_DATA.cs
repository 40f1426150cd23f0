/*
 * Declares a row shape for table ARC_DATA: an int code, a code_archive int and a byte array
 * payload. All behaviour beyond ToString comes from GynData through constructors that pass their
 * arguments on.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    [GynTable("ARC_DATA", "code_arcdata", true)]
    public class ARC_DATA : GynData, IGynData
    {
        public int code_arcdata { get; set; }
        [GynField(0)]
        public int code_archive { get; set; }
        /// <summary>
        /// Kept as raw bytes; this class applies no encoding, size limit or format rule to them.
        /// </summary>
        public byte[] donnees { get; set; }


        /// <summary>
        /// Prints the type name only, never the contents of donnees.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        #region Constructeurs
        public ARC_DATA()
            : base() { }
        public ARC_DATA(int pkID)
            : base(pkID) { }
        public ARC_DATA(System.Xml.Linq.XElement item)
            : base(item) { }
        public ARC_DATA(Connexion pCnx)
            : base(pCnx) { }
        public ARC_DATA(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public ARC_DATA(DbDataReader reader)
            : base(reader) { }
        public ARC_DATA(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public ARC_DATA(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public ARC_DATA(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
