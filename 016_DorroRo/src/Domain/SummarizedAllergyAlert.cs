/*
 * HAS_ALERT is 0, so an unassigned value reads as having an alert, not UNKNOWN_ALERT (2).
 */
namespace DorroRo.Domain
{
    public enum SummarizedAllergyAlert
    {
            SUMMARIZEDALLERGYALERT_JNULL = -1,
            SUMMARIZEDALLERGYALERT_HAS_ALERT = 0,
            SUMMARIZEDALLERGYALERT_NO_ALERT = 1,
            SUMMARIZEDALLERGYALERT_UNKNOWN_ALERT = 2,
    }
}
