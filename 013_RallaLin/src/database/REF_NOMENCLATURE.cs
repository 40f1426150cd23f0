/*
 * Declares the row shape of table REF_NOMENCLATURE: an int key, an int code_passerelle and five
 * strings. Construction and persistence are inherited from GynData.
 */
using System.Data.Common;
using System.Xml.Linq;
using System.Collections.Generic;

namespace RallaLin.database
{
    /// <summary>
    /// Names the REF_NOMENCLATURE table and its code_nomcl column, which is the first property
    /// below.
    /// </summary>
    [GynTable("REF_NOMENCLATURE", "code_nomcl", true)]
    public class REF_NOMENCLATURE : GynData, IGynData
    {

        public int code_nomcl { get; set; }
        public int code_passerelle { get; set; }
        /// <summary>
        /// The five descriptive fields are free strings; this class applies no length, format or
        /// uniqueness rule to them.
        /// </summary>
        public string nomenclature { get; set; }
        public string code_element { get; set; }
        public string nature { get; set; }
        public string libelle { get; set; }
        public string valeur { get; set; }

        /// <summary>
        /// Returns the type name, not libelle or valeur.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        #region Constructeurs
        /// <summary>
        /// Each constructor passes its arguments unchanged to the matching GynData constructor.
        /// </summary>
        public REF_NOMENCLATURE()
            : base() { }
        public REF_NOMENCLATURE(int pkID)
            : base(pkID) { }
        public REF_NOMENCLATURE(XElement item)
            : base(item) { }
        public REF_NOMENCLATURE(Connexion pCnx)
            : base(pCnx) { }
        public REF_NOMENCLATURE(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public REF_NOMENCLATURE(DbDataReader reader)
            : base(reader) { }
        public REF_NOMENCLATURE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public REF_NOMENCLATURE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public REF_NOMENCLATURE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion

    }
}
