namespace DorroRo.Domain
{
/// <summary>
/// DEPRECATED!Etat d’avancement du téléchargement/installation des mises à jour
/// </summary>
public enum UpdateState
{
	/// <summary>
	/// Null JSON value. Error states are interleaved, so a higher number does not mean further
	/// progress.
	/// </summary>
	UPDATESTATE_JNULL = -1, //NULL JSON
    UPDATESTATE_NO_DOWNLOAD = 0,
    UPDATESTATE_DOWNLOADING = 1,
    UPDATESTATE_DOWNLOAD_ERROR = 2,
    UPDATESTATE_DOWNLOADED = 3,
    UPDATESTATE_INVALID_OR_NOT_FOUND_LOCAL_UPDATE = 4,
    UPDATESTATE_UPDATE_INSTALL_ERROR = 5,
    UPDATESTATE_UPDATE_NOT_ALLOWED = 6,
}
}
