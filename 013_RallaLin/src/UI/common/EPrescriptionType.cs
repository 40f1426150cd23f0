/*
 * Defines the prescription type codes as string constants and gathers all seven, in a fixed order,
 * into the OrdonnanceTypes array.
 */
namespace RallaLin.UI.common
{
    /// <summary>
    /// Enumération des types d'ordonnance
    /// </summary>
    public class EPrescriptionType
    {
        /// <summary>
        /// Tous les types d'ordonnance
        /// </summary>
        public static readonly string[] OrdonnanceTypes = new string[]
        {
            PRODUITS_SANTE,
            KINE,
            BIO,
            INFIRMIER,
            PEDICURE,
            ORTHOPHONISTE,
            ORTHOPTISTE
        };

        /// <summary>
        /// Each value equals its constant's name, and a new type is only listed once it is also
        /// added to OrdonnanceTypes.
        /// </summary>
        public const string PRODUITS_SANTE = "PRODUITS_SANTE";
        public const string KINE = "KINE";
        public const string BIO = "BIO";
        public const string INFIRMIER = "INFIRMIER";
        public const string PEDICURE = "PEDICURE";
        public const string ORTHOPHONISTE = "ORTHOPHONISTE";
        public const string ORTHOPTISTE = "ORTHOPTISTE";
    }
}
