/*
 * Reports licence state; LICENCE_OK (0) and GRACE_OK (4) are both OK states, so a test for 0 alone
 * misses grace.
 */
namespace DorroRo.Domain
{
    public enum LicencingStatus
    {
            LICENCINGSTATUS_JNULL = -1,
            LICENCINGSTATUS_LICENCE_OK = 0,
            LICENCINGSTATUS_LICENCE_NOT_FOUND = 1,
            LICENCINGSTATUS_LICENCE_EXPIRED = 2,
            LICENCINGSTATUS_LICENCE_MALFORMED = 3,
            LICENCINGSTATUS_GRACE_OK = 4
    }
}
