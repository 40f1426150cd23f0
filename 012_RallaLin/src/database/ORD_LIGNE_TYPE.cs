/*
 * Stores a named line template for a medecin in ORD_LIGNE_TYPE, keyed by code_ligne_type. It holds
 * a libelle, a genre from ORD_LigneGenre_Enum, binary donnees, a reference string, and
 * e-prescription settings stored as ints. The class has no logic of its own: ToString returns the
 * class name and all nine constructors forward to GynData.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

namespace RallaLin.database
{
    [GynTable("ORD_LIGNE_TYPE", "code_ligne_type", true)]
    public class ORD_LIGNE_TYPE : GynData, IGynData
    {
        public int code_ligne_type
        {
            get; set;
        }

        public string libelle
        {
            get; set;
        }

        [GynField(0)]
        public int code_medecin
        {
            get; set;
        }

        public ORD_LigneGenre_Enum genre
        {
            get; set;
        }

        /// <summary>
        /// The class gives donnees no structure; it is kept and returned as a plain byte array, so
        /// its layout depends entirely on the code that writes it.
        /// </summary>
        public byte[] donnees
        {
            get; set;
        }

        public string reference
        {
            get; set;
        }

        public int eprescription_type {
            get;
            set;
        }

        public int eprescription_sous_type
        {
            get;
            set;
        }

        public string eprescription_id {
            get;
            set;
        }
        public int ep_prevention {
            get;
            set;
        }
        public int ep_acc_travail {
            get;
            set;
        }
        public int ep_hors_nomencl {
            get;
            set;
        }
        public int ep_non_remb {
            get;
            set;
        }
        public int ep_domicile {
            get;
            set;
        }

        /// <summary>
        /// Returns the runtime type name rather than libelle, so a list that shows these objects
        /// through ToString displays the class name for every entry.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }

        public ORD_LIGNE_TYPE()
        {
        }

        public ORD_LIGNE_TYPE(int pkID) : base(pkID)
        {
        }

        public ORD_LIGNE_TYPE(XElement item) : base(item)
        {
        }

        public ORD_LIGNE_TYPE(Connexion pCnx) : base(pCnx)
        {
        }

        public ORD_LIGNE_TYPE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }

        public ORD_LIGNE_TYPE(DbDataReader reader) : base(reader)
        {
        }

        public ORD_LIGNE_TYPE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
        {
        }

        public ORD_LIGNE_TYPE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
        {
        }

        public ORD_LIGNE_TYPE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
