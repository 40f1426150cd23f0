namespace LanroBex.DMP
{
    /// <summary>
    /// Contexte de l'auteur (professionnel) des requêtes TD3.1/TD3.3.
    /// </summary>
    public class PSContext
    {
    }

    /// <summary>
    /// Document (fiche XDS) visé par une requête TD3.3.
    /// </summary>
    public class ExtrinsicObject
    {
    }

    /// <summary>
    /// Référence XDS visée par une requête TD3.3.
    /// </summary>
    public class ObjectRef
    {
    }
}
