/*
 * LEVEL_1 to LEVEL_4 equal their numbers, but UNKNOWN is 5, so taking the highest value picks
 * UNKNOWN.
 */
namespace DorroRo.Domain
{
    public enum SeverityLevel
    {
            SEVERITYLEVEL_JNULL = -1,
            SEVERITYLEVEL_INFO = 0,
            SEVERITYLEVEL_LEVEL_1 = 1,
            SEVERITYLEVEL_LEVEL_2 = 2,
            SEVERITYLEVEL_LEVEL_3 = 3,
            SEVERITYLEVEL_LEVEL_4 = 4,
            SEVERITYLEVEL_UNKNOWN = 5,
    }
}
