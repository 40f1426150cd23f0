/*
 * Defines lookup values for e-prescriptions: establishment type labels keyed by integer code, the
 * 18-character identifier length, and the order type names.
 */
namespace RallaLin.UI.common
{
    public class EtablissementType
    {
        public EtablissementType() { }

        /// <summary>
        /// The codes are not consecutive (1, 3, 4, 7, 8, 9), so labels must be looked up by key,
        /// not by position.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, string> values = new System.Collections.Generic.Dictionary<int, string>()
        {
            {1, "Etablissement public de santé"},
            {3, "Etablissement privé PSPH"},
            {4, "Etablissement privé non PSPH"},
            {7, "Cabinet individuel"},
            {8, "Cabinet de groupe"},
            {9, "Exercice en société"}
        };
    }

    public class EPrescription
    {
        public const int IDENTIFIANT_LENGTH = 18;
        public EPrescription() { }
    }

    public class EPrescriptionType
    {
        public EPrescriptionType() { }
        /// <summary>
        /// The array lists the same seven names as the constants below, in the same order, so a new
        /// type has to be added in both places.
        /// </summary>
        public static readonly string[] OrdonnanceTypes = {
        "PRODUITS_SANTE",
        "KINE",
        "BIO",
        "INFIRMIER",
        "PEDICURE",
        "ORTHOPHONISTE",
        "ORTHOPTISTE"
    };

        public const string PRODUITS_SANTE = "PRODUITS_SANTE";
        public const string KINE = "KINE";
        public const string BIO = "BIO";
        public const string INFIRMIER = "INFIRMIER";
        public const string PEDICURE = "PEDICURE";
        public const string ORTHOPHONISTE = "ORTHOPHONISTE";
        public const string ORTHOPTISTE = "ORTHOPTISTE";
    }
}
