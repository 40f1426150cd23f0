/*
 * Integer codes for active-excipient homogeneity. JNULL is fixed at -1 and the other members are
 * numbered 0 to 2 in declared order.
 */
namespace DorroRo.Domain {
    public enum ActiveExcipientHomogeneity {
        ACTIVEEXCIPIENTHOMOGENEITY_JNULL = -1,
        ACTIVEEXCIPIENTHOMOGENEITY_NO_ACTIVE_EXCIPIENT,
        ACTIVEEXCIPIENTHOMOGENEITY_ALL_THE_SAME_ACTIVE_EXCIPIENTS,
        ACTIVEEXCIPIENTHOMOGENEITY_DIFFERENT_ACTIVE_EXCIPIENTS
    }
}
