/*
 * Splits domains into MAIN (0) and APPENDIX (1); MAIN is the default.
 */
namespace DorroRo.Domain
{
    public enum RecoDomainType
    {
            RECODOMAINTYPE_JNULL = -1,
            RECODOMAINTYPE_MAIN = 0,
            RECODOMAINTYPE_APPENDIX = 1,
    }
}
