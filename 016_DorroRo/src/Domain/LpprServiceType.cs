/*
 * Names six LpprServiceType services, from buying (0) through service (5), with explicit, gap-free
 * values and -1 apart.
 */
namespace DorroRo.Domain
{
    public enum LpprServiceType
    {
            LPPRSERVICETYPE_JNULL = -1,
            LPPRSERVICETYPE_BUYING = 0,
            LPPRSERVICETYPE_RENTING = 1,
            LPPRSERVICETYPE_MAINTENANCE = 2,
            LPPRSERVICETYPE_REPAIR = 3,
            LPPRSERVICETYPE_DELIVERY = 4,
            LPPRSERVICETYPE_SERVICE = 5,
    }
}
