/*
 * Marks a product BIOSIMILAR (0) or REFERENT (1); unassigned values read BIOSIMILAR.
 */
namespace DorroRo.Domain
{
    public enum ProductBiosimilarType
    {
            PRODUCTBIOSIMILARTYPE_JNULL = -1,
            PRODUCTBIOSIMILARTYPE_BIOSIMILAR = 0,
            PRODUCTBIOSIMILARTYPE_REFERENT = 1,
    }
}
