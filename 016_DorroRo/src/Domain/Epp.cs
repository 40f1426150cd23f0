/*
 * Lists six Epp members, EPP_AGE (0) through EPP_GENDER (5), plus a -1 member.
 */
namespace DorroRo.Domain
{
    public enum Epp
    {
            EPP_JNULL = -1,
            EPP_AGE = 0,
            EPP_WEIGHT = 1,
            EPP_PREGNANT = 2,
            EPP_BREAST_FEEDING = 3,
            EPP_CREATIN_CLEARANCE = 4,
            EPP_GENDER = 5,
    }
}
