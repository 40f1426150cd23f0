namespace DorroRo.Domain
{
    /// <summary>
    /// Values run 0 to 4 in numeral order, with unspecified placed after them at 5.
    /// </summary>
    public enum AsmrDegree
    {
            ASMRDEGREE_JNULL = -1,
            ASMRDEGREE_ASMR_I = 0,
            ASMRDEGREE_ASMR_II = 1,
            ASMRDEGREE_ASMR_III = 2,
            ASMRDEGREE_ASMR_IV = 3,
            ASMRDEGREE_ASMR_V = 4,
            ASMRDEGREE_UNSPECIFIED = 5,
    }
}
