/*
 * Lists frequencies 0 to 8, but not in order of how often: VERY_FREQUENT is 6 while FREQUENT is 1,
 * so numeric comparison doesn't rank them.
 */
namespace DorroRo.Domain
{
    public enum Frequency
    {
            FREQUENCY_JNULL = -1,
            FREQUENCY_EXECPTIONAL = 0,
            FREQUENCY_FREQUENT = 1,
            FREQUENCY_NOT_VERY_FREQUENT = 2,
            FREQUENCY_RARE = 3,
            FREQUENCY_VERY_RARE = 4,
            FREQUENCY_OCCASIONAL = 5,
            FREQUENCY_VERY_FREQUENT = 6,
            FREQUENCY_ISOLATED_CASES = 7,
            FREQUENCY_UNCERTAIN = 8,
    }
}
