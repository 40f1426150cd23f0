/*
 * Marks a line ACTIVE (0) or COMPLETED (1); unassigned values read ACTIVE.
 */
namespace DorroRo.Domain
{
    public enum LineStatus
    {
            LINESTATUS_JNULL = -1,
            LINESTATUS_ACTIVE = 0,
            LINESTATUS_COMPLETED = 1,
    }
}
