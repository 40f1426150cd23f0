/*
 * The numbers differ from SubstanceRole: ACTIVE_PRINCIPLE is 0 here but 2 there.
 */
namespace DorroRo.Domain
{
    public enum SubstanceType
    {
            SUBSTANCETYPE_JNULL = -1,
            SUBSTANCETYPE_ACTIVE_PRINCIPLE = 0,
            SUBSTANCETYPE_EXCIPIENT = 1,
            SUBSTANCETYPE_ACTIVE_EXCIPIENT = 2,
    }
}
