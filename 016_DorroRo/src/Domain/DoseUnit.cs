/*
 * Lists dose units 0 to 7, and their numbers don't follow magnitude: MG is 0, G is 1 and MCG is 3.
 */
namespace DorroRo.Domain
{
    public enum DoseUnit
    {
            DOSEUNIT_JNULL = -1,
            DOSEUNIT_MG = 0,
            DOSEUNIT_G = 1,
            DOSEUNIT_ML = 2,
            DOSEUNIT_MCG = 3,
            DOSEUNIT_U = 4,
            DOSEUNIT_KU = 5,
            DOSEUNIT_MU = 6,
            DOSEUNIT_MMOL = 7,
    }
}
