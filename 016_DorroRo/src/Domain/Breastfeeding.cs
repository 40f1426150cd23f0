/*
 * Grades breastfeeding as none (0), under or over one month (1, 2) and all (3), with -1 apart.
 */
namespace DorroRo.Domain
{
    public enum Breastfeeding
    {
            BREASTFEEDING_JNULL = -1,
            BREASTFEEDING_NONE = 0,
            BREASTFEEDING_LESS_THAN_ONE_MONTH = 1,
            BREASTFEEDING_MORE_THAN_ONE_MONTH = 2,
            BREASTFEEDING_ALL = 3,
    }
}
