/*
 * Lists drug entity kinds 0 to 9 plus -1; DRUGTYPE_UNKNOWN sits at 4 in mid-list, so no value
 * range separates known kinds from it.
 */
namespace DorroRo.Domain
{
    public enum DrugType
    {
            DRUGTYPE_JNULL = -1,
            DRUGTYPE_COMMON_NAME_GROUP = 0,
            DRUGTYPE_PRODUCT = 1,
            DRUGTYPE_PACK = 2,
            DRUGTYPE_UCD = 3,
            DRUGTYPE_UNKNOWN = 4,
            DRUGTYPE_ACCESSORY_RANGE = 5,
            DRUGTYPE_BRANDED_PRESCRIBABLE = 6,
            DRUGTYPE_UCDV = 7,
            DRUGTYPE_DRUG_ENTITY = 8,
            DRUGTYPE_PRESCRIBABLE = 9,
    }
}
