/*
 * Offers one filter, PACKAPIFILTER_ALL (0), which is also the default.
 */
namespace DorroRo.Domain
{
    public enum PackApiFilter
    {
            PACKAPIFILTER_JNULL = -1,
            PACKAPIFILTER_ALL = 0,
    }
}
