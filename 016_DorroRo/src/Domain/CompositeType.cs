/*
 * Lists twelve composite kinds as explicit, gap-free values 0 to 11, plus a -1 member.
 */
namespace DorroRo.Domain
{
    /// <summary>
    /// There is no Flags attribute and the values are not powers of two, so OR-ing members gives no
    /// combined kind: COMPOSITETYPE_PRODUCT | COMPOSITETYPE_MOLECULE is 0 | 1 = 1, which is just
    /// MOLECULE.
    /// </summary>
    public enum CompositeType
    {
            COMPOSITETYPE_JNULL = -1,
            COMPOSITETYPE_PRODUCT = 0,
            COMPOSITETYPE_MOLECULE = 1,
            COMPOSITETYPE_ALLERGY = 2,
            COMPOSITETYPE_SAUMON = 3,
            COMPOSITETYPE_DALVEREX = 4,
            COMPOSITETYPE_PRECAUTION = 5,
            COMPOSITETYPE_WARNING = 6,
            COMPOSITETYPE_SIDE_EFFECT = 7,
            COMPOSITETYPE_INDICATION = 8,
            COMPOSITETYPE_INDICATION_GROUP = 9,
            COMPOSITETYPE_CONTRA_INDICATION = 10,
            COMPOSITETYPE_CIM10 = 11,
    }
}
