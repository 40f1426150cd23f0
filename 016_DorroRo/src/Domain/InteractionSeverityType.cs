/*
 * Grades interaction severity from TAKE_INTO_ACCOUNT (0) up to CONTRAINDICATIONS (3), so a larger
 * value means a stricter level.
 */
namespace DorroRo.Domain
{
    public enum InteractionSeverityType
    {
            INTERACTIONSEVERITYTYPE_JNULL = -1,
            INTERACTIONSEVERITYTYPE_TAKE_INTO_ACCOUNT = 0,
            INTERACTIONSEVERITYTYPE_PRECAUTION_USE = 1,
            INTERACTIONSEVERITYTYPE_DISADVISES_ASSOCIATION = 2,
            INTERACTIONSEVERITYTYPE_CONTRAINDICATIONS = 3,
    }
}
