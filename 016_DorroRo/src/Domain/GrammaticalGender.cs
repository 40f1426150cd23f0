/*
 * Names three grammatical genders as 0 to 2; unassigned values read GRAMMATICALGENDER_MASCULIN.
 */
namespace DorroRo.Domain
{
    public enum GrammaticalGender
    {
            GRAMMATICALGENDER_JNULL = -1,
            GRAMMATICALGENDER_MASCULIN = 0,
            GRAMMATICALGENDER_FEMININE = 1,
            GRAMMATICALGENDER_NEUTER = 2,
    }
}
