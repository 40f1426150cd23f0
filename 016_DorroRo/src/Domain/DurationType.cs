/*
 * Lists time units from minute (0) to year (5) in ascending length, so numeric order follows unit
 * size.
 */
namespace DorroRo.Domain
{
    public enum DurationType
    {
            DURATIONTYPE_JNULL = -1,
            DURATIONTYPE_MINUTE = 0,
            DURATIONTYPE_HOUR = 1,
            DURATIONTYPE_DAY = 2,
            DURATIONTYPE_WEEK = 3,
            DURATIONTYPE_MONTH = 4,
            DURATIONTYPE_YEAR = 5,
    }
}
