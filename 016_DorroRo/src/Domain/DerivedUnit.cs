/*
 * Says whether a unit is derived, with UNKNOWN at 0 as the default value.
 */
namespace DorroRo.Domain
{
    public enum DerivedUnit
    {
            DERIVEDUNIT_JNULL = -1,
            DERIVEDUNIT_UNKNOWN = 0,
            DERIVEDUNIT_DERIVED = 1,
            DERIVEDUNIT_UNDERIVED = 2,
    }
}
