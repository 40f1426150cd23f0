namespace DorroRo.Domain
{
/// <summary>
/// Niveau d’alerte résumé des contre-indications relatives à un taux sanguin pour les tests sanguins d’un produit ou UCD
/// </summary>
public enum SummarizedContraIndicationAlert
{
    /// <summary>
    /// Stands for a null JSON value. An enum field that is never assigned defaults to 0, which is
    /// RELATIVE_ALERT, so a missing entry must be set to this value explicitly.
    /// </summary>
    SUMMARIZEDCONTRAINDICATIONALERT_JNULL = -1, //NULL JSON
    /// <summary>
    /// L’ALERTE EST RELATIVE 
    /// </summary>
    SUMMARIZEDCONTRAINDICATIONALERT_RELATIVE_ALERT = 0, 
    /// <summary>
    /// L’ALERTE EST ABSOLUE
    /// </summary>
    SUMMARIZEDCONTRAINDICATIONALERT_ABSOLUTE_ALERT = 1, 
    /// <summary>
    /// L’ALERTE EST INCONNUE (IMPOSSIBILITÉ DE CALCULER UN TAUX MINIMUM OU MAXIMUM DU FAIT DES UNITÉS FOURNIES)
    /// </summary>
    SUMMARIZEDCONTRAINDICATIONALERT_UNKNOWN_ALERT = 2, 
    /// <summary>
    /// PAS D’ALERTE CONSTATÉE
    /// </summary>
    SUMMARIZEDCONTRAINDICATIONALERT_NO_ALERT = 3, 
}
}
