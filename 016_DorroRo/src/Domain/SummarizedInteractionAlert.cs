namespace DorroRo.Domain
{
/// <summary>
/// Niveau d’alerte résumé des interactions pour un produit ou UCD d’un produit
/// </summary>
public enum SummarizedInteractionAlert
{
	/// <summary>
	/// Stands for a null JSON value. The numbers are not a severity scale: NO_ALERT (4) and
	/// UNKNOWN_ALERT (5) sit above CONTRAINDICATIONS (3), so numeric comparisons mix them in. An
	/// unassigned field reads as TAKE_INTO_ACCOUNT.
	/// </summary>
	SUMMARIZEDINTERACTIONALERT_JNULL = -1, //NULL JSON
    /// <summary>
    /// DES INTERACTIONS DE NIVEAU TAKE_INTO_ACCOUNT SONT DÉTECTÉES
    /// </summary>
    SUMMARIZEDINTERACTIONALERT_TAKE_INTO_ACCOUNT = 0, 
    /// <summary>
    /// DES INTERACTIONS DE NIVEAU PRECAUTION_USE SONT DÉTECTÉES
    /// </summary>
    SUMMARIZEDINTERACTIONALERT_PRECAUTION_USE = 1, 
    /// <summary>
    /// DES INTERACTIONS DE NIVEAU DISADVISES_ASSOCIATION SONT DÉTECTÉES
    /// </summary>
    SUMMARIZEDINTERACTIONALERT_DISADVISES_ASSOCIATION = 2, 
    /// <summary>
    /// DES INTERACTIONS DE NIVEAU CONTRAINDICATIONS SONT DÉTECTÉES
    /// </summary>
    SUMMARIZEDINTERACTIONALERT_CONTRAINDICATIONS = 3, 
    /// <summary>
    /// PAS D’ALERTE CONSTATÉE
    /// </summary>
    SUMMARIZEDINTERACTIONALERT_NO_ALERT = 4, 
    /// <summary>
    /// DES INTERACTIONS DE NIVEAU INCONNU SONT DÉTECTÉES
    /// </summary>
    SUMMARIZEDINTERACTIONALERT_UNKNOWN_ALERT = 5, 
}
}
