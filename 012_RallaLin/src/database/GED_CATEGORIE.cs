/*
 * Holds one GED_CATEGORIE row on top of GynData. Through allowToDeleteFromDB it reports that it
 * may not be deleted while any GED_DOCUMENT row still holds its code_categorie. ToString shows the
 * label, so instances display by name.
 */
using System;
using System.Collections.Generic;
using varchar = System.String;
using int4 = System.Int32;
using numeric = System.Decimal;
using float4 = System.Single;

namespace RallaLin.database
{
    [GynTable("GED_CATEGORIE", "code_categorie", true)]
    public class GED_CATEGORIE : GynData, IGynData
    {
        public int code_categorie { get; set; }
        public string lib_categorie { get; set; }
        public int ordre { get; set; }
        public int inactif { get; set; }

        /// <summary>
        /// Returns lib_categorie as it is, so a row with no label yields null rather than the type
        /// name the sibling classes print.
        /// </summary>
        public override string ToString()
        {
            return lib_categorie;
        }

        public GED_CATEGORIE()
        {
        }

        public GED_CATEGORIE(int pkID) : base(pkID)
        {
        }

        public GED_CATEGORIE(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public GED_CATEGORIE(Connexion pCnx) : base(pCnx)
        {
        }
        
        public GED_CATEGORIE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public GED_CATEGORIE(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public GED_CATEGORIE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public GED_CATEGORIE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public GED_CATEGORIE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
        /// <summary>
        /// Counts, within the caller's transaction, the GED_DOCUMENT rows holding this
        /// code_categorie, formatted into the SQL as an int: 3 documents give false, 0 gives true.
        /// No other field, such as inactif, affects the answer.
        /// </summary>
        public override bool allowToDeleteFromDB(System.Data.Common.DbTransaction transac)
        {
            //Vérifier si la catégorie n'est pas utilisée dans la table GED_DOCUMENT.
            int count = cnx.LookUpNumeric(transac, string.Format("select count(*) from GED_DOCUMENT where code_categorie = {0}", code_categorie));

            //Supprimer l'enregistrement seulement si le compte est à 0.
            if (count > 0)
            {
                return false;
            }
            return true;
        }
    }
}
