using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    /// <summary>
    /// Classe mappant la table ORD_GROUPEE
    /// </summary>
    [GynTable("ORD_GROUPEE", "code_ord_groupee", true)]
    public class ORD_GROUPEE : GynData, IGynData
    {
        /// <summary>
        /// Identifiant unique 
        /// </summary>
        public int code_ord_groupee
        {
            // Primary key named in the GynTable attribute.
            get; set;
        }

        /// <summary>
        /// Code du médecin
        /// </summary>
        [GynField(0)]
        public int code_medecin
        {
            get; set;
        }

        /// <summary>
        /// Les ID des groupes seront enregistrés sous la forme 1::2::3
        /// </summary>
        [GynField( 0 )]
        public string contenu_groupe
        {
            // For example, groups 1, 2 and 3 are stored as "1::2::3"; parsing code must split on
            // the two-character "::" separator.
            get; set;
        }

        /// <summary>
        /// Nom du groupe 
        /// </summary>
        public string nom_groupe
        {
            get; set;
        }

        public override string ToString()
        {
            return GetType().Name;
        }



        /// <summary>
        /// Only four constructors here; there is no XElement or DbDataReader-only constructor as in
        /// the sibling entities.
        /// </summary>
        public ORD_GROUPEE()
        {
        }

        public ORD_GROUPEE(int pkID) : base(pkID)
        {
        }

        public ORD_GROUPEE(Connexion pCnx) : base(pCnx)
        {
        }

        public ORD_GROUPEE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
