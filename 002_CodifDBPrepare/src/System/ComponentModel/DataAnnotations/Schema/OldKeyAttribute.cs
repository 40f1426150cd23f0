namespace System.ComponentModel.DataAnnotations.Schema
{
    /// <summary>
    /// Ancienne clef (migration) : sert de clef quand aucune propriété ne porte [Key] ; sa valeur est
    /// toujours écrite à l'insertion.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OldKeyAttribute : Attribute
    {
    }
}
