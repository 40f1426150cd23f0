/*
 * Output modes: JNULL is -1, then SUMMARIZED 0, ALERTS 1 and HTML 2.
 */
namespace DorroRo.Domain {
    public enum AlertOutput {
        ALERTOUTPUT_JNULL = -1,
        ALERTOUTPUT_SUMMARIZED,
        ALERTOUTPUT_ALERTS,
        ALERTOUTPUT_HTML
    }
}
