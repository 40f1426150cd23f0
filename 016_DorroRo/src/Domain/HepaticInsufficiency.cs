/*
 * Grades hepatic insufficiency as none (0), moderate (1) and severe (2), so a higher value means
 * greater severity.
 */
namespace DorroRo.Domain
{
    public enum HepaticInsufficiency
    {
            HEPATICINSUFFICIENCY_JNULL = -1,
            HEPATICINSUFFICIENCY_NONE = 0,
            HEPATICINSUFFICIENCY_MODERATE = 1,
            HEPATICINSUFFICIENCY_SEVERE = 2,
    }
}
