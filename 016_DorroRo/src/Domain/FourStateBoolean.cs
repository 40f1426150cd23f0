/*
 * Adds not-applicable (2) and undefined (3) to false (0) and true (1); an unassigned value reads
 * false.
 */
namespace DorroRo.Domain
{
    public enum FourStateBoolean
    {
            FOURSTATEBOOLEAN_JNULL = -1,
            FOURSTATEBOOLEAN_FALSE = 0,
            FOURSTATEBOOLEAN_TRUE = 1,
            FOURSTATEBOOLEAN_NOT_APPLICABLE = 2,
            FOURSTATEBOOLEAN_UNDEFINED = 3,
    }
}
