/*
 * Declares the row shape of an archive record as twelve auto-properties (seven ints, one DateTime
 * and four strings), tied to a table by the GynTable attribute. It has no logic of its own beyond
 * ToString. Reading, loading and saving all come from GynData through nine constructors that pass
 * their arguments on unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    /// <summary>
    /// Names the ARC_ARCHIVE table and the code_archive column, which is also the first property
    /// below.
    /// </summary>
    [GynTable("ARC_ARCHIVE", "code_archive", true)]
    public class ARC_ARCHIVE : GynData, IGynData
    {

        public int code_archive { get; set; }
        [GynField(0)]
        public int code_patient { get; set; }
        [GynField(0)]
        public int code_medecin { get; set; }
        public int type_archive { get; set; }
        /// <summary>
        /// DateTime is a value type, so this property cannot be null; an unassigned value is
        /// DateTime.MinValue (0001-01-01).
        /// </summary>
        public DateTime date_creation { get; set; }
        public string chemin { get; set; }
        public int unite_stockage { get; set; }
        public string libelle { get; set; }
        public int code_objet { get; set; }
        public string signature { get; set; }
        public string dmp_uniqueid { get; set; }
        public int dmp_status { get; set; }


        /// <summary>
        /// Returns only the type name, so every instance prints as ARC_ARCHIVE whatever its field
        /// values.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        #region Constructeurs
        /// <summary>
        /// Each constructor passes its arguments unchanged to the GynData constructor with the same
        /// shape and adds no state.
        /// </summary>
        public ARC_ARCHIVE()
            : base() { }
        public ARC_ARCHIVE(int pkID)
            : base(pkID) { }
        public ARC_ARCHIVE(System.Xml.Linq.XElement item)
            : base(item) { }
        public ARC_ARCHIVE(Connexion pCnx)
            : base(pCnx) { }
        public ARC_ARCHIVE(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public ARC_ARCHIVE(DbDataReader reader)
            : base(reader) { }
        public ARC_ARCHIVE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public ARC_ARCHIVE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public ARC_ARCHIVE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion

    }
}
