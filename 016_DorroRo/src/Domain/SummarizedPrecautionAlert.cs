namespace DorroRo.Domain
{
/// <summary>
/// Niveau d’alerte résumé des précautions pour un produit ou UCD d’un produit
/// </summary>
public enum SummarizedPrecautionAlert
{
	/// <summary>
	/// Stands for a null JSON value. An unassigned field defaults to 0, HAS_ALERT, so a missing
	/// entry needs this value set explicitly.
	/// </summary>
	SUMMARIZEDPRECAUTIONALERT_JNULL = -1, //NULL JSON
    /// <summary>
    /// L’ALERTE EST ACTIVÉE
    /// </summary>
    SUMMARIZEDPRECAUTIONALERT_HAS_ALERT = 0, 
    /// <summary>
    /// PAS D’ALERTE CONSTATÉE
    /// </summary>
    SUMMARIZEDPRECAUTIONALERT_NO_ALERT = 1, 
    /// <summary>
    /// L’ALERTE EST INCONNUE CAR IL N’EST PAS POSSIBLE DE GÉNÉRER LES PRÉCAUTIONS (À PARTIR DES CARACTÉRISTIQUES RENSEIGNÉES)
    /// </summary>
    SUMMARIZEDPRECAUTIONALERT_UNKNOWN_ALERT = 2, 
}
}
