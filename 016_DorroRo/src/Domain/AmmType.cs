/*
 * Names the AmmType categories with explicit, gap-free values from -1 to 7; an unassigned value
 * reads as AMMTYPE_AMM_EURO (0).
 */
namespace DorroRo.Domain
{
    public enum AmmType
    {
            AMMTYPE_JNULL = -1,
            AMMTYPE_AMM_EURO = 0,
            AMMTYPE_AMM_FRA = 1,
            AMMTYPE_ATU_COHORTE = 2,
            AMMTYPE_ATU_NOM = 3,
            AMMTYPE_IMPORT = 4,
            AMMTYPE_OTHER = 5,
            AMMTYPE_EXPORT = 6,
            AMMTYPE_AIT = 7,
    }
}
