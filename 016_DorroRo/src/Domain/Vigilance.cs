namespace DorroRo.Domain
{
/// <summary>
/// DEPRECATED!Niveau de vigilance associé au produit
/// </summary>
public enum Vigilance
{
	/// <summary>
	/// Stands for a null JSON value. Member suffixes are not the stored numbers:
	/// VIGILANCE_VIGILANCE_5 holds 4, no member has suffix 4, and UNSPECIFIED holds 5.
	/// </summary>
	VIGILANCE_JNULL = -1, //NULL JSON
    /// <summary>
    /// LE PRODUIT N’EST PAS SUJET À VIGILANCE
    /// </summary>
    VIGILANCE_VIGILANCE_0 = 0, 
    /// <summary>
    /// HALO JAUNE : LE PRODUIT EST CONCERNÉ PAR UN RAPPEL DE SÉCURITÉ
    /// </summary>
    VIGILANCE_VIGILANCE_1 = 1, 
    /// <summary>
    /// HALO ORANGE : LE PRODUIT EST SUJET À SURVEILLANCE NATIONALE RENFORCÉE
    /// </summary>
    VIGILANCE_VIGILANCE_2 = 2, 
    /// <summary>
    /// HALO ROUGE : LE PRODUIT EST SUJET À SURVEILLANCE RENFORCÉE
    /// </summary>
    VIGILANCE_VIGILANCE_3 = 3, 
    /// <summary>
    /// BANDEAU ROUGE : MÉDICAMENT SOUS SURVEILLANCE SPÉCIFIQUE(NOUVELLE LÉGISLATION)
    /// </summary>
    VIGILANCE_VIGILANCE_5 = 4, 
    /// <summary>
    /// LE PRODUIT EST SUJET À VIGILANCE MAIS LE NIVEAU DE VIGILANCE N’EST PAS PRÉCISÉ
    /// </summary>
    VIGILANCE_UNSPECIFIED = 5, 
}
}
