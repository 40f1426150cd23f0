namespace RallaLin.UI.common
{
    /// <summary>
    /// ID PS / TYPE Ordonnance
    /// </summary>
    public class EPrescription
    {
        /// <summary>
        /// IDENTIFIANT LENGTH
        /// </summary>
        public const int IDENTIFIANT_LENGTH = 18;
    }
}
