/*
 * Lists six searchable entity kinds, from product (0) through common name group (5), with
 * explicit, gap-free values and -1 apart.
 */
namespace DorroRo.Domain
{
    public enum SearchEntityType
    {
            SEARCHENTITYTYPE_JNULL = -1,
            SEARCHENTITYTYPE_PRODUCT = 0,
            SEARCHENTITYTYPE_ATCCLASS = 1,
            SEARCHENTITYTYPE_INDICATION = 2,
            SEARCHENTITYTYPE_INDICATIONGROUP = 3,
            SEARCHENTITYTYPE_MOLECULE = 4,
            SEARCHENTITYTYPE_COMMONNAMEGROUP = 5,
    }
}
