/*
 * ACTIVE_PRINCIPLE_OR_EXCIPIENT is 0, a value of its own, not EXCIPIENT (1) combined with
 * ACTIVE_PRINCIPLE (2).
 */
namespace DorroRo.Domain
{
    public enum SubstanceRole
    {
            SUBSTANCEROLE_JNULL = -1,
            SUBSTANCEROLE_ACTIVE_PRINCIPLE_OR_EXCIPIENT = 0,
            SUBSTANCEROLE_EXCIPIENT = 1,
            SUBSTANCEROLE_ACTIVE_PRINCIPLE = 2,
    }
}
