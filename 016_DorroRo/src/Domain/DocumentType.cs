/*
 * Lists document kinds as explicit, gap-free values -1 through 20, which gives 21 kinds besides
 * the -1 member.
 */
namespace DorroRo.Domain
{
    /// <summary>
    /// Every value is set explicitly, so reordering members keeps their numbers, while renumbering
    /// one changes which member an integer cast produces.
    /// </summary>
    public enum DocumentType
    {
            DOCUMENTTYPE_JNULL = -1,
            DOCUMENTTYPE_MONO = 0,
            DOCUMENTTYPE_IRIS = 1,
            DOCUMENTTYPE_SAUMON = 2,
            DOCUMENTTYPE_VDF = 3,
            DOCUMENTTYPE_MONO_SUPP = 4,
            DOCUMENTTYPE_MONO_THERA = 5,
            DOCUMENTTYPE_RCP = 6,
            DOCUMENTTYPE_VMPFR = 7,
            DOCUMENTTYPE_VMPCLASS = 8,
            DOCUMENTTYPE_FIT = 9,
            DOCUMENTTYPE_PGR = 10,
            DOCUMENTTYPE_BUM = 11,
            DOCUMENTTYPE_PTT = 12,
            DOCUMENTTYPE_RCP_DALVEREX = 13,
            DOCUMENTTYPE_SNA = 14,
            DOCUMENTTYPE_IDD = 15,
            DOCUMENTTYPE_ALD = 16,
            DOCUMENTTYPE_AVIS = 17,
            DOCUMENTTYPE_RTU = 18,
            DOCUMENTTYPE_PUT = 19,
            DOCUMENTTYPE_RAPPE = 20,
    }
}
