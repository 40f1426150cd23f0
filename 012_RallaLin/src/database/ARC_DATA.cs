/*
 * Holds one ARC_DATA row on top of GynData: its own code_arcdata, the code_archive it refers to
 * and a byte array in donnees. Every constructor only forwards its arguments to the matching base
 * constructor.
 */
using System;
using System.Collections.Generic;
using varchar = System.String;
using int4 = System.Int32;
using numeric = System.Decimal;
using float4 = System.Single;

namespace RallaLin.database
{
    [GynTable("ARC_DATA", "code_arcdata", true)]
    public class ARC_DATA : GynData, IGynData
    {
        public int code_arcdata { get; set; }
        [GynField(0)]
        public int code_archive { get; set; }
        /// <summary>
        /// A plain byte array with no size or null check here; nothing in this class gives it a
        /// value, so it is null until assigned or loaded.
        /// </summary>
        public byte[] donnees { get; set; }

        /// <summary>
        /// Prints the type name rather than any field.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public ARC_DATA()
        {
        }

        public ARC_DATA(int pkID) : base(pkID)
        {
        }

        public ARC_DATA(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public ARC_DATA(Connexion pCnx) : base(pCnx)
        {
        }
        
        public ARC_DATA(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public ARC_DATA(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public ARC_DATA(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public ARC_DATA(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public ARC_DATA(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
