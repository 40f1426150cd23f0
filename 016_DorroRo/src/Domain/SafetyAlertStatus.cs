/*
 * Answers NO (0), YES (1) or UNAVAILABLE (2); unassigned values read NO.
 */
namespace DorroRo.Domain
{
    public enum SafetyAlertStatus
    {
            SAFETYALERTSTATUS_JNULL = -1,
            SAFETYALERTSTATUS_NO = 0,
            SAFETYALERTSTATUS_YES = 1,
            SAFETYALERTSTATUS_UNAVAILABLE = 2,
    }
}
