namespace DorroRo.Domain
{
/// <summary>
/// Niveau d’alerte résumé des incompatibilités physico-chimiques pour un produit ou UCD d’un produit
/// </summary>
public enum SummarizedPhysicoChemicalAlert
{
	/// <summary>
	/// Stands for a null JSON value. HAS_ALERT is 0, so an unassigned field reads as an active
	/// alert rather than a missing one.
	/// </summary>
	SUMMARIZEDPHYSICOCHEMICALALERT_JNULL = -1, //NULL JSON
    /// <summary>
    /// L’ALERTE EST ACTIVÉE
    /// </summary>
    SUMMARIZEDPHYSICOCHEMICALALERT_HAS_ALERT = 0, 
    /// <summary>
    /// PAS D’ALERTE CONSTATÉE
    /// </summary>
    SUMMARIZEDPHYSICOCHEMICALALERT_NO_ALERT = 1, 
    /// <summary>
    /// L’ALERTE EST INCONNUE (IMPOSSIBILITÉ DE VÉRIFIER LE DÉBIT OU LA DURÉE À PARTIR DES UNITÉS FOURNIES)
    /// </summary>
    SUMMARIZEDPHYSICOCHEMICALALERT_UNKNOWN_ALERT = 2, 
}
}
