namespace System.ComponentModel.DataAnnotations.Schema
{
    /// <summary>
    /// Tri par défaut des lectures d'une table : les colonnes marquées sont triées par Index croissant.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SortByAttribute : Attribute
    {
        /// <summary>
        /// Rang de la colonne dans le tri
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Sens du tri
        /// </summary>
        public SortByOrderEnum SortOrder { get; set; }
    }
}
