namespace System.ComponentModel.DataAnnotations.Schema
{

    /// <summary>
    /// Ascending is zero, so an unset value sorts ascending.
    /// </summary>
    public enum SortByOrderEnum
    {
        /// <summary>
        /// Ascendant (Ascending)
        /// </summary>
        Ascending = 0,

        /// <summary>
        /// Descendant (Descending)
        /// </summary>
        Descending = 1
    }
}
