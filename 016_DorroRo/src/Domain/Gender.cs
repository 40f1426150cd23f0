/*
 * MALE is 0, so an unassigned Gender reads as male, not GENDER_UNKNOWN (2).
 */
namespace DorroRo.Domain
{
    public enum Gender
    {
            GENDER_JNULL = -1,
            GENDER_MALE = 0,
            GENDER_FEMALE = 1,
            GENDER_UNKNOWN = 2,
    }
}
