/*
 * Lists alert kinds as an int-backed enum whose explicit values run without gaps from -1 through
 * 19.
 */
namespace DorroRo.Domain
{
    public enum AlertType
    {
            ALERTTYPE_JNULL = -1,
            /// <summary>
            /// An enum's default is its zero value, so default(AlertType), and any field never
            /// assigned, reads as ALERTTYPE_PRECAUTION rather than the -1 member.
            /// </summary>
            ALERTTYPE_PRECAUTION = 0,
            ALERTTYPE_CONTRA_INDICATION = 1,
            ALERTTYPE_ALLERGY = 2,
            ALERTTYPE_POSOLOGY = 3,
            ALERTTYPE_PHYSICO_CHEMICAL_INTERACTION = 4,
            ALERTTYPE_WARNING = 5,
            ALERTTYPE_SIDE_EFFECT = 6,
            ALERTTYPE_SURVEILLANCE = 7,
            ALERTTYPE_REDUNDANT_ACTIVE_INGREDIENT = 8,
            ALERTTYPE_DRUG_INTERACTION = 9,
            ALERTTYPE_INDICATOR = 10,
            ALERTTYPE_UNSECURIZED = 11,
            ALERTTYPE_SAME_DRUG = 12,
            ALERTTYPE_FOOD_INTERACTION = 13,
            ALERTTYPE_DISPENSING_RISK = 14,
            ALERTTYPE_PATIENT = 15,
            ALERTTYPE_PRESCRIPTION_CONTEXT = 16,
            ALERTTYPE_FOCUS = 17,
            ALERTTYPE_HAS = 18,
            ALERTTYPE_EXONERATION = 19,
    }
}
