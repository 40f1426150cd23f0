/*
 * Either applies no filter (0, the default) or keeps only future events (1).
 */
namespace DorroRo.Domain
{
    public enum ReimbursementScheduleFilter
    {
            REIMBURSEMENTSCHEDULEFILTER_JNULL = -1,
            REIMBURSEMENTSCHEDULEFILTER_NONE = 0,
            REIMBURSEMENTSCHEDULEFILTER_ONLY_FUTURE_EVENTS = 1,
    }
}
