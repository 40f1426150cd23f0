/*
 * Marks a contra-indication as relative (0) or absolute (1); unassigned values read as relative.
 */
namespace DorroRo.Domain
{
    public enum ContraIndicationType
    {
            CONTRAINDICATIONTYPE_JNULL = -1,
            CONTRAINDICATIONTYPE_RELATIVE = 0,
            CONTRAINDICATIONTYPE_ABSOLUTE = 1,
    }
}
