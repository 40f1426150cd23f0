namespace DorroRo.Domain
{
/// <summary>
/// Niveau d’alerte résumé des posologies pour un produit ou UCD d’un produit
/// </summary>
public enum SummarizedPosologyAlert
{
	/// <summary>
	/// Stands for a null JSON value. An unassigned field defaults to 0, which is HAS_ALERT, not to
	/// this value.
	/// </summary>
	SUMMARIZEDPOSOLOGYALERT_JNULL = -1, //NULL JSON
    /// <summary>
    /// L’ALERTE EST ACTIVÉE
    /// </summary>
    SUMMARIZEDPOSOLOGYALERT_HAS_ALERT = 0, 
    /// <summary>
    /// PAS D’ALERTE CONSTATÉE
    /// </summary>
    SUMMARIZEDPOSOLOGYALERT_NO_ALERT = 1, 
    /// <summary>
    /// L’ALERTE EST INCONNUE CAR IL N’EST PAS POSSIBLE DE GÉNÉRER LES POSOLOGIES (À PARTIR DES UNITÉS RENSEIGNÉES)
    /// </summary>
    SUMMARIZEDPOSOLOGYALERT_UNKNOWN_ALERT = 2, 
}
}
