/*
 * Names five audience profiles as 0 to 4; unassigned values read PROFILE_DOCTOR.
 */
namespace DorroRo.Domain
{
    public enum Profile
    {
            PROFILE_JNULL = -1,
            PROFILE_DOCTOR = 0,
            PROFILE_PHARMACIST = 1,
            PROFILE_ALL_AUDIENCE = 2,
            PROFILE_HOSPITAL = 3,
            PROFILE_OTHER = 4,
    }
}
