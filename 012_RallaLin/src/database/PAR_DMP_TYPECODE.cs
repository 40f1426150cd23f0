/*
 * A GynData record for the PAR_DMP_TYPECODE table that pairs a classcode with a typecode and three
 * int visibility settings, adding only a ToString override and constructors that defer to the
 * base.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_typecode, declared just below.
    /// </summary>
    [GynTable("PAR_DMP_TYPECODE", "code_typecode", true)]
    public class PAR_DMP_TYPECODE : GynData, IGynData
    {

        public int code_typecode { get; set; }
        public string classcode { get; set; }
        public string typecode { get; set; }
        /// <summary>
        /// masque_ps and the two invisible_ members are ints, not bools, so this class puts no 0/1
        /// limit on their values.
        /// </summary>
        public int masque_ps { get; set; }
        public int invisible_patient { get; set; }
        public int invisible_representantslegaux { get; set; }

        /// <summary>
        /// Returns the runtime type name, so every row prints the same text.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// Each constructor passes its arguments unchanged to the matching GynData constructor.
        /// </summary>
        public PAR_DMP_TYPECODE()
            : base()
        {
        }

        public PAR_DMP_TYPECODE(int pkID)
            : base(pkID)
        {
        }

        public PAR_DMP_TYPECODE(XElement item)
            : base(item)
        {
        }

        public PAR_DMP_TYPECODE(Connexion pCnx)
            : base(pCnx)
        {
        }

        public PAR_DMP_TYPECODE(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public PAR_DMP_TYPECODE(DbDataReader reader)
            : base(reader)
        {
        }

        public PAR_DMP_TYPECODE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public PAR_DMP_TYPECODE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public PAR_DMP_TYPECODE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
