namespace DorroRo.Domain
{
/// <summary>
/// Niveau d’alerte résumé des interactions redondantes pour un produit ou UCD d’un produit
/// </summary>
public enum SummarizedRedundantInteractionAlert
{
	/// <summary>
	/// Stands for a null JSON value. HAS_ALERT is 0, so an unassigned field reads as an active
	/// alert rather than a missing one.
	/// </summary>
	SUMMARIZEDREDUNDANTINTERACTIONALERT_JNULL = -1, //NULL JSON
    /// <summary>
    /// L’ALERTE EST ACTIVÉE
    /// </summary>
    SUMMARIZEDREDUNDANTINTERACTIONALERT_HAS_ALERT = 0, 
    /// <summary>
    /// PAS D’ALERTE CONSTATÉE
    /// </summary>
    SUMMARIZEDREDUNDANTINTERACTIONALERT_NO_ALERT = 1, 
    /// <summary>
    /// L’ALERTE EST INCONNUE (IMPOSSIBILITÉ DE VÉRIFIER L’ACTIVITÉ THÉRAPEUTIQUE À PARTIR DES UNITÉS FOURNIES)
    /// </summary>
    SUMMARIZEDREDUNDANTINTERACTIONALERT_UNKNOWN_ALERT = 2, 
}
}
