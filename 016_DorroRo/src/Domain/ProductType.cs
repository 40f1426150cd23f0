/*
 * Lists eight product kinds as explicit values 0 to 7 plus -1; an unassigned value reads as the 0
 * member, not MISCELLANEOUS (5).
 */
namespace DorroRo.Domain
{
    public enum ProductType
    {
            PRODUCTTYPE_JNULL = -1,
            PRODUCTTYPE_DALVEREX = 0,
            PRODUCTTYPE_DIETETIC = 1,
            PRODUCTTYPE_VETERINARY = 2,
            PRODUCTTYPE_NON_PHARMACEUTICAL = 3,
            PRODUCTTYPE_ACCESSORY = 4,
            PRODUCTTYPE_MISCELLANEOUS = 5,
            PRODUCTTYPE_HOMEOPATHIC = 6,
            PRODUCTTYPE_BALNEOLOGY = 7,
    }
}
