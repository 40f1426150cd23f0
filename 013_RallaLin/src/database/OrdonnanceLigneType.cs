/*
 * Line kinds take distinct single-bit values (1, 2, 4, 8), while sub-types are sequential codes
 * starting at 1.
 */
namespace RallaLin.database
{
    public enum OrdonnanceLigneType
    {
        CIP = 1,
        DC = 2,
        MAGISTRAL = 4,
        DISPOSITIF_MEDICAL = 8
    };

    public enum OrdonnanceSousType
    {
        OSC = 1,
        MEX = 2,
        BZN = 3,
        AT = 4,
        PREV = 5
    };
}
