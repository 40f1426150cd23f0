/*
 * Holds one DMP_INSC row on top of GynData: its key, a code_patient, a date and two strings, insc
 * and type_carte. Every constructor only forwards to the base, and the class adds no behavior of
 * its own.
 */
using System;
using System.Collections.Generic;
using varchar = System.String;
using int4 = System.Int32;
using numeric = System.Decimal;
using float4 = System.Single;

namespace RallaLin.database
{
    [GynTable("DMP_INSC", "code_insc", true)]
    public class DMP_INSC : GynData, IGynData
    {
        #region Datamembers

        public int code_insc { get; set; }
        public int code_patient { get; set; }
        public DateTime date_insc { get; set; }
        /// <summary>
        /// insc and type_carte are free strings with no length or format check here, and nothing in
        /// this class gives them a value.
        /// </summary>
        public string insc { get; set; }
        public string type_carte { get; set; }

        #endregion Datamembers

        #region Auxiliary Constructors

        /// <summary>
        /// Prints the type name regardless of insc, so two records cannot be told apart by
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public DMP_INSC()
        {
        }

        public DMP_INSC(int pkID) : base(pkID)
        {
        }

        public DMP_INSC(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public DMP_INSC(Connexion pCnx) : base(pCnx)
        {
        }
        
        public DMP_INSC(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public DMP_INSC(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public DMP_INSC(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public DMP_INSC(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public DMP_INSC(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
        
        #endregion Auxiliary Constructors
    }
}
