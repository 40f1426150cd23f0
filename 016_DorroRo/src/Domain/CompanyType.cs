/*
 * Names four company roles as values 0 to 3; an unassigned field reads COMPANYTYPE_OWNER.
 */
namespace DorroRo.Domain
{
    public enum CompanyType
    {
            COMPANYTYPE_JNULL = -1,
            COMPANYTYPE_OWNER = 0,
            COMPANYTYPE_HOLDER = 1,
            COMPANYTYPE_DISTRIBUTOR = 2,
            COMPANYTYPE_SUBSCRIBER = 3,
    }
}
