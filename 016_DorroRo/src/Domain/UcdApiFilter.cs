namespace DorroRo.Domain
{
/// <summary>
/// DEPRECATED[Information utilisée exclusivement par l’éditeur pour construire son produit.][Attribut non fourni dans nos API]Filtre déterminant, en interne, les UCDs à afficher/utiliser dans le Produit de l’éditeur.
/// </summary>
public enum UcdApiFilter
{
	/// <summary>
	/// Stands for a null JSON value. An unassigned field defaults to 0, ALL, the filter that keeps
	/// every currently marketed UCD.
	/// </summary>
	UCDAPIFILTER_JNULL = -1, //NULL JSON
    /// <summary>
    /// Toutes les UCDs à commercialisation courante (France)
    /// </summary>
    UCDAPIFILTER_ALL = 0, 
    /// <summary>
    /// Idem avec interdiction des UCDs à prescription réservées à l’hôpital
    /// </summary>
    UCDAPIFILTER_HORSGHS = 1, 
    /// <summary>
    /// Idem mais principalement pour les UCDs rétrocession
    /// </summary>
    UCDAPIFILTER_RETROCESSION = 2, 
}
}
