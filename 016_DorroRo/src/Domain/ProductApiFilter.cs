/*
 * Offers one filter, PRODUCTAPIFILTER_ALL (0), which is also the default.
 */
namespace DorroRo.Domain
{
    public enum ProductApiFilter
    {
            PRODUCTAPIFILTER_JNULL = -1,
            PRODUCTAPIFILTER_ALL = 0,
    }
}
