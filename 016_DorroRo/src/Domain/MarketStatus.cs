/*
 * Each status and its _ONEYEAR variant are separate values (DELETED 1 and 4, PHARMACO 2 and 5), so
 * checking one ignores the other.
 */
namespace DorroRo.Domain
{
    public enum MarketStatus
    {
            MARKETSTATUS_JNULL = -1,
            MARKETSTATUS_AVAILABLE = 0,
            MARKETSTATUS_DELETED = 1,
            MARKETSTATUS_PHARMACO = 2,
            MARKETSTATUS_NEW = 3,
            MARKETSTATUS_DELETED_ONEYEAR = 4,
            MARKETSTATUS_PHARMACO_ONEYEAR = 5,
    }
}
