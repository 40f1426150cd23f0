using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

namespace RallaLin.database
{
    /// <summary>
    /// Objet db mappant la table OPT_MACRO
    /// Les macros sont des actions en attente de traitement automatisé
    /// </summary>
    [GynTable("OPT_MACRO", "code_macro", true)]
    public class OPT_MACRO : GynData, IGynData
    {

        /// <summary>
        /// Primary key named in the GynTable attribute.
        /// </summary>
        public int code_macro { set; get; }
        public int sous_code_macro { set; get; }
        public int code_patient { set; get; }
        public int code_medecin { set; get; }
        public TypeAction_Enum type_action { set; get; }
        /// <summary>
        /// Treated as a flag for whether the macro has been processed.
        /// </summary>
        public int traiter { set; get; }
        /// <summary>
        /// Raw serialized options; their layout is set by whatever reads them for the matching
        /// type_action.
        /// </summary>
        public byte[] options { set; get; }

        /// <summary>
        /// Date de création de l'action, utilisé uniquement pour ne pas indirectement effacer des macros
        /// </summary>
        public DateTime date_creation { set; get; }

        public override string ToString()
        {
            // Returns the key, unlike the other entities, which return their type name.
            return code_macro.ToString();
        }

        public OPT_MACRO()
        {
        }

        public OPT_MACRO(int pkID) : base(pkID)
        {
        }

        public OPT_MACRO(XElement item) : base(item)
        {
        }

        public OPT_MACRO(Connexion pCnx) : base(pCnx)
        {
        }

        public OPT_MACRO(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }

        public OPT_MACRO(DbDataReader reader) : base(reader)
        {
        }

        public OPT_MACRO(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
        {
        }

        public OPT_MACRO(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
        {
        }

        public OPT_MACRO(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
