/*
 * GENERICTYPE_NULL (2) is an ordinary member, separate from the -1 member; the values run from -1
 * through 3.
 */
namespace DorroRo.Domain
{
    public enum GenericType
    {
            GENERICTYPE_JNULL = -1,
            GENERICTYPE_GENERIC = 0,
            GENERICTYPE_REFERENT = 1,
            GENERICTYPE_NULL = 2,
            GENERICTYPE_SUBSTITUTABLE = 3,
    }
}
