/*
 * Lists posology frequency kinds as explicit values from -1 to 12.
 */
namespace DorroRo.Domain
{
    public enum PosologyFrequencyType
    {
            POSOLOGYFREQUENCYTYPE_JNULL = -1,
            POSOLOGYFREQUENCYTYPE_THIS_DAY = 0,
            POSOLOGYFREQUENCYTYPE_PER_DAY = 1,
            /// <summary>
            /// PER_DAY (1) and PER_24_HOURS (2) are distinct values, so a match on one misses the
            /// other.
            /// </summary>
            POSOLOGYFREQUENCYTYPE_PER_24_HOURS = 2,
            POSOLOGYFREQUENCYTYPE_PER_WEEK = 3,
            POSOLOGYFREQUENCYTYPE_PER_MONTH = 4,
            POSOLOGYFREQUENCYTYPE_PER_YEAR = 5,
            POSOLOGYFREQUENCYTYPE_PER_2_DAYS = 6,
            POSOLOGYFREQUENCYTYPE_PER_N_HOURS = 7,
            POSOLOGYFREQUENCYTYPE_PER_HOUR = 8,
            POSOLOGYFREQUENCYTYPE_PER_MINUTE = 9,
            /// <summary>
            /// The digits in TYPE_66, TYPE_46 and TYPE_44 are not their values, which are 10, 11
            /// and 12.
            /// </summary>
            POSOLOGYFREQUENCYTYPE_TYPE_66 = 10,
            POSOLOGYFREQUENCYTYPE_TYPE_46 = 11,
            POSOLOGYFREQUENCYTYPE_TYPE_44 = 12,
    }
}
