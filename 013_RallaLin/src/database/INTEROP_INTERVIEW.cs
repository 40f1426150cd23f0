/*
 * Declares a link row for table INTEROP_INTERVIEW made of four int codes and one string
 * identifiant. Construction and persistence are inherited from GynData.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    [GynTable("INTEROP_INTERVIEW", "code_interop_interview", true)]
    public class INTEROP_INTERVIEW : GynData, IGynData
    {
        /// <summary>
        /// This is the column named in the attribute. The other three ints are plain values, and
        /// this class enforces no constraint on them.
        /// </summary>
        public int code_interop_interview { get; set; }
        public int code_patient { get; set; }
        public int code_interface { get; set; }
        public int code_interview { get; set; }
        public string identifiant { get; set; }

        /// <summary>
        /// Returns the type name only, so identifiant and the codes never show through ToString.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }
        #region Constructeurs
        public INTEROP_INTERVIEW()
            : base() { }
        public INTEROP_INTERVIEW(int pkID)
            : base(pkID) { }
        public INTEROP_INTERVIEW(System.Xml.Linq.XElement item)
            : base(item) { }
        public INTEROP_INTERVIEW(Connexion pCnx)
            : base(pCnx) { }
        public INTEROP_INTERVIEW(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public INTEROP_INTERVIEW(DbDataReader reader)
            : base(reader) { }
        public INTEROP_INTERVIEW(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public INTEROP_INTERVIEW(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public INTEROP_INTERVIEW(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
