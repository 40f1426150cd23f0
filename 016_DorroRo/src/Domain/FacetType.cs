/*
 * Marks a facet WITH (0) or WITHOUT (1); WITH is the default.
 */
namespace DorroRo.Domain
{
    public enum FacetType
    {
            FACETTYPE_JNULL = -1,
            FACETTYPE_WITH = 0,
            FACETTYPE_WITHOUT = 1,
    }
}
