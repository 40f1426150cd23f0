/*
 * Integer codes for aggregate kinds. AGGREGATE_JNULL is -1 and the rest count up from 0 in
 * declared order, so AGGREGATE_COMPOSITION is 0 and AGGREGATE_RATIO_UNIT is 13.
 */
namespace DorroRo.Domain {
    public enum Aggregate {
        AGGREGATE_JNULL = -1,
        AGGREGATE_COMPOSITION,
        AGGREGATE_UNIT,
        AGGREGATE_ATC_CLASSIFICATION,
        AGGREGATE_GALENIC,
        AGGREGATE_DRUG,
        AGGREGATE_INDICATION,
        AGGREGATE_INDICATORS,
        AGGREGATE_COMPANY,
        AGGREGATE_INDICATION_NO_AMM,
        AGGREGATE_RESTRICTED_PRESCRIPTION,
        AGGREGATE_CONTAINER,
        AGGREGATE_INDICATION_LES,
        AGGREGATE_INDICATION_ATU,
        AGGREGATE_RATIO_UNIT
    }
}
