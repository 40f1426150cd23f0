/*
 * Lists six indication kinds with explicit values 0 to 5, plus -1; INDICATIONTYPE_AMM (0) is the
 * default.
 */
namespace DorroRo.Domain
{
    public enum IndicationType
    {
            INDICATIONTYPE_JNULL = -1,
            INDICATIONTYPE_AMM = 0,
            INDICATIONTYPE_PTT = 1,
            INDICATIONTYPE_SNA = 2,
            INDICATIONTYPE_LES = 3,
            INDICATIONTYPE_ATU = 4,
            INDICATIONTYPE_SSR = 5,
    }
}
