/*
 * LISTTYPE_NULL (3) is a real member, distinct from the -1 member; NOT_HOMOGENEOUS is 4.
 */
namespace DorroRo.Domain
{
    public enum ListType
    {
            LISTTYPE_JNULL = -1,
            LISTTYPE_I = 0,
            LISTTYPE_II = 1,
            LISTTYPE_NARCOTIC = 2,
            LISTTYPE_NULL = 3,
            LISTTYPE_NOT_HOMOGENEOUS = 4,
    }
}
