/*
 * Names how lines are grouped: infusion (0), same order (1) and previous order (2).
 */
namespace DorroRo.Domain
{
    public enum LineGroupType
    {
            LINEGROUPTYPE_JNULL = -1,
            LINEGROUPTYPE_INFUSION = 0,
            LINEGROUPTYPE_SAME_ORDER = 1,
            LINEGROUPTYPE_PREVIOUS_ORDER = 2,
    }
}
