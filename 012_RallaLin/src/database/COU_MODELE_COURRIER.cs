/*
 * Holds one COU_MODELE_COURRIER row on top of GynData as plain settable properties, one of them
 * typed as the COU_TypeModele enum. Its constructors only forward to the base, and no member
 * derives a value from another.
 */
using System;
using System.Collections.Generic;
using varchar = System.String;
using int4 = System.Int32;
using numeric = System.Decimal;
using float4 = System.Single;

namespace RallaLin.database
{
    [GynTable("COU_MODELE_COURRIER", "code_modele_courrier", true)]
    public class COU_MODELE_COURRIER : GynData, IGynData
    {
        public int code_modele_courrier { get; set; }
        public string nom_fichier { get; set; }
        public string libelle { get; set; }
        /// <summary>
        /// code_medecin and code_groupe both carry GynField(0), as code_patient and code_medecin do
        /// in ARC_ARCHIVE.
        /// </summary>
        [GynField(0)]
        public int code_medecin { get; set; }
        [GynField(0)]
        public int code_groupe { get; set; }
        /// <summary>
        /// sauvegarder, etape_correspondant, nb_exemplaire and id_imprimante are bare ints; nothing
        /// here limits their range, so 0 or negative values are kept as given.
        /// </summary>
        public int sauvegarder { get; set; }
        public int etape_correspondant { get; set; }
        public int nb_exemplaire { get; set; }
        public int id_imprimante { get; set; }
        /// <summary>
        /// As an enum property it can hold values that match no named member, and nothing in this
        /// class checks it.
        /// </summary>
        public COU_TypeModele type_modele { get; set; }
        public DateTime date_usage { get; set; }
        public string dmp_classcode { get; set; }
        public string dmp_typecode { get; set; }

        /// <summary>
        /// Prints the type name, not libelle.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        public COU_MODELE_COURRIER()
        {
        }

        public COU_MODELE_COURRIER(int pkID) : base(pkID)
        {
        }

        public COU_MODELE_COURRIER(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public COU_MODELE_COURRIER(Connexion pCnx) : base(pCnx)
        {
        }
        
        public COU_MODELE_COURRIER(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public COU_MODELE_COURRIER(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public COU_MODELE_COURRIER(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public COU_MODELE_COURRIER(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public COU_MODELE_COURRIER(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
