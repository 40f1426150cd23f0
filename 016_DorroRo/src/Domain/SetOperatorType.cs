/*
 * Picks AND (0) or OR (1) for combining sets; AND is the default.
 */
namespace DorroRo.Domain
{
    public enum SetOperatorType
    {
            SETOPERATORTYPE_JNULL = -1,
            SETOPERATORTYPE_AND = 0,
            SETOPERATORTYPE_OR = 1,
    }
}
