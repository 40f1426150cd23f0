/*
 * Holds a single comment kind, COMMENTTYPE_UNKNOWN_PRODUCT (0), which is also the type's default
 * value.
 */
namespace DorroRo.Domain
{
    public enum CommentType
    {
            COMMENTTYPE_JNULL = -1,
            COMMENTTYPE_UNKNOWN_PRODUCT = 0,
    }
}
