/*
 * The digits in the names are not the values: REFUNDRATE__15 is 2, __65 is 4 and __100 is 5.
 */
namespace DorroRo.Domain
{
    public enum RefundRate
    {
            REFUNDRATE_JNULL = -1,
            REFUNDRATE_LPPR = 0,
            REFUNDRATE_NR = 1,
            REFUNDRATE__15 = 2,
            REFUNDRATE__35 = 3,
            REFUNDRATE__65 = 4,
            REFUNDRATE__100 = 5,
            REFUNDRATE_UNSPECIFIED = 6,
            REFUNDRATE_NOT_HOMOGENEOUS = 7,
    }
}
