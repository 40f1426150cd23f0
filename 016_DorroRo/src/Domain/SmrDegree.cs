/*
 * Grades from UNDEFINED (0), then INSUFFICIENT (1) up to MAJOR (5), rising with each step.
 */
namespace DorroRo.Domain
{
    public enum SmrDegree
    {
            SMRDEGREE_JNULL = -1,
            SMRDEGREE_UNDEFINED = 0,
            SMRDEGREE_INSUFFICIENT = 1,
            SMRDEGREE_LOW = 2,
            SMRDEGREE_MODERATE = 3,
            SMRDEGREE_IMPORTANT = 4,
            SMRDEGREE_MAJOR = 5,
    }
}
