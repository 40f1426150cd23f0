using System;

namespace RallaLin.database
{
    /// <summary>
    /// Modèle appelé par exemple lors de l'ajout de ligne issu d'une source exterieure vers Medicale Center
    /// </summary>
    public class LignePrescriptionModel
    {
        /// <summary>
        /// Plain transfer model with no table attribute, used to build ordonnance lines from
        /// outside data.
        /// </summary>
        public string libelle
        {
            get;
            set;
        }
        public string libelle_dci
        {
            get;
            set;
        }
        public string posologie
        {
            get;
            set;
        }
        public string code_cip13
        {
            get;
            set;
        }

        public ORD_LigneGenre_Enum genre
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé de l'unité de dosage
        /// </summary>
        public string unite_dosage_nom
        {
            get;
            set;
        }

        /// <summary>
        /// Durée au format A.18.P2
        /// </summary>
        public string duree
        {
            // Kept as text here, whereas ORD_LIGNE_PRESCRIPTION stores duree as an int with a
            // separate unit.
            get;
            set;
        }

        /// <summary>
        /// nb de conditionnement
        /// </summary>
        public int nb_conditionnement
        {
            get;
            set;
        }

        /// <summary>
        /// Quantitée en unité du conditionnement
        /// </summary>
        public int nbunite
        {
            // Counted in units of the packaging, alongside nb_conditionnement packs.
            get;
            set;
        }

        /// <summary>
        /// Code dalverex du produit
        /// </summary>
        public int id_produit
        {
            get;
            set;
        }

        /// <summary>
        /// Code dalverex dci
        /// </summary>
        public int id_dci
        {
            get;
            set;
        }

        /// <summary>
        /// Set for LPPR lines and left at zero otherwise, as in ORD_LIGNE_ORDONNANCE.
        /// </summary>
        public int id_lppr
        {
            get;
            set;
        }

        /// <summary>
        /// Hors amm ? 1: oui 0: non
        /// </summary>
        public int hors_amm
        {
            get;
            set;
        }

        /// <summary>
        /// Non substituable
        /// </summary>
        public int non_substituable
        {
            get;
            set;
        }

        /// <summary>
        /// Only meaningful when non_substituable is set.
        /// </summary>
        public string non_substituable_motif
        {
            get;
            set;
        }

        /// <summary>
        /// Non remboursable ?
        /// </summary>
        public int non_remboursable
        {
            get;
            set;
        }

        /// <summary>
        /// Hors nomenclature
        /// </summary>
        public int hors_nomencl
        {
            get;
            set;
        }

        /// <summary>
        /// Renouvellement
        /// 0 : je masque
        /// 1 : je demande 1 fois
        /// 2 : je demande 2 fois
        /// 3 : je demande 3 fois
        /// 4 : je demande 4 fois
        /// 5 : je demande 5 fois
        /// 6 : je demande 6 fois
        /// 7 : je demande 7 fois
        /// 8 : je demande 8 fois
        /// 9 : je demande 9 fois
        /// </summary>
        public int nb_renouvellement
        {
            // Zero hides the renewal; 1 to 9 is the number of renewals requested.
            get;
            set;
        }

        /// <summary>
        /// Type de ligne
        /// 0 : prescription
        /// 1 : administratif
        /// 2 : professionnel
        /// </summary>
        public int type_ligne
        {
            get;
            set;
        }

        /// <summary>
        /// Traitement réguliers
        /// 0 non
        /// 1 oui
        /// </summary>
        public int rtu
        {
            // 0 or 1 flag, as the summary above lists.
            get;
            set;
        }

        /// <summary>
        /// Traiement antibiotique ?
        /// </summary>
        public int trt_antibio
        {
            get;
            set;
        }

        /// <summary>
        /// Commentaire sur la ligne
        /// </summary>
        public string commentaire
        {
            get;
            set;
        }

    }
}
