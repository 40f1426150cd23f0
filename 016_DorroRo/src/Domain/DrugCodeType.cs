/*
 * Lists the kinds of drug code as explicit, gap-free values from -1 through 13.
 */
namespace DorroRo.Domain
{
    public enum DrugCodeType
    {
            DRUGCODETYPE_JNULL = -1,
            DRUGCODETYPE_PRODUCT_ID = 0,
            DRUGCODETYPE_PACKAGE_ID = 1,
            DRUGCODETYPE_COMMON_NAME_GROUP_ID = 2,
            DRUGCODETYPE_UCD_ID = 3,
            /// <summary>
            /// Each variant with 13 or 7 in its name has its own value (UCD13 4, UCD7 5, CIP13 6,
            /// CIP7 7), so matching one never matches its pair.
            /// </summary>
            DRUGCODETYPE_UCD13 = 4,
            DRUGCODETYPE_UCD7 = 5,
            DRUGCODETYPE_CIP13 = 6,
            DRUGCODETYPE_CIP7 = 7,
            DRUGCODETYPE_EAN13 = 8,
            DRUGCODETYPE_CIS = 9,
            DRUGCODETYPE_GTIN13 = 10,
            DRUGCODETYPE_NUMREG = 11,
            DRUGCODETYPE_DCPCODE = 12,
            DRUGCODETYPE_DCPFCODE = 13
    }
}
