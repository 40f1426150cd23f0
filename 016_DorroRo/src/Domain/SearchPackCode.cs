/*
 * ALL (4) is a member of its own, not a bitwise union of the code values 0 to 3.
 */
namespace DorroRo.Domain
{
    public enum SearchPackCode
    {
            SEARCHPACKCODE_JNULL = -1,
            SEARCHPACKCODE_CIP7 = 0,
            SEARCHPACKCODE_CIP13 = 1,
            SEARCHPACKCODE_EAN = 2,
            SEARCHPACKCODE_NATIONAL_DRUG_CODE = 3,
            SEARCHPACKCODE_ALL = 4,
    }
}
