/*
 * Holds one COU_COURRIER_DEST row on top of GynData as plain settable properties. Its constructors
 * only forward to the base, and no member computes anything from another.
 */
using System;
using System.Collections.Generic;
using varchar = System.String;
using int4 = System.Int32;
using numeric = System.Decimal;
using float4 = System.Single;

namespace RallaLin.database
{
    [GynTable("COU_COURRIER_DEST", "code_courrier_dest", true)]
    public class COU_COURRIER_DEST : GynData, IGynData
    {
        public int code_courrier_dest { get; set; }
        /// <summary>
        /// type_objet and code_objet are stored as a pair of ints, and nothing in this class checks
        /// that they agree.
        /// </summary>
        public int type_objet { get; set; }
        public int code_objet { get; set; }
        public int code_medecin { get; set; }
        public int code_user { get; set; }
        public DateTime date_envoi { get; set; }
        public int code_correspondant { get; set; }
        public string adresse { get; set; }
        /// <summary>
        /// cda_setid and cda_version stay separate here: no property joins them into a
        /// setid.version string the way ARC_ARCHIVE and COU_COURRIER_GENERE do.
        /// </summary>
        public string cda_setid { get; set; }
        public int cda_version { get; set; }
        /// <summary>
        /// A free string with no format or length check in this class.
        /// </summary>
        public string matricule_ins { get; set; }

        /// <summary>
        /// Returns the type name, so rows with different adresse values print alike.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public COU_COURRIER_DEST()
        {
        }

        public COU_COURRIER_DEST(int pkID) : base(pkID)
        {
        }

        public COU_COURRIER_DEST(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public COU_COURRIER_DEST(Connexion pCnx) : base(pCnx)
        {
        }
        
        public COU_COURRIER_DEST(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public COU_COURRIER_DEST(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public COU_COURRIER_DEST(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public COU_COURRIER_DEST(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public COU_COURRIER_DEST(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
