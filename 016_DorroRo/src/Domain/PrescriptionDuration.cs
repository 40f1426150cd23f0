/*
 * Durations are not numbered by length: SEVEN_DAYS is 2 while FOURTEEN_DAYS is 0 and TWO_DAYS is
 * 8, so comparing values doesn't rank durations or give day counts.
 */
namespace DorroRo.Domain
{
    public enum PrescriptionDuration
    {
            PRESCRIPTIONDURATION_JNULL = -1,
            PRESCRIPTIONDURATION_FOURTEEN_DAYS = 0,
            PRESCRIPTIONDURATION_TWENTY_EIGHT_DAYS = 1,
            PRESCRIPTIONDURATION_SEVEN_DAYS = 2,
            PRESCRIPTIONDURATION_EIGHTY_FOUR_DAYS = 3,
            PRESCRIPTIONDURATION_TWENTY_EIGHT_SPLITTED_IN_SEVEN_DAYS = 4,
            PRESCRIPTIONDURATION_TWENTY_EIGHT_SPLITTED_IN_FOURTEEN_DAYS = 5,
            PRESCRIPTIONDURATION_FOURTEEN_SPLITTED_IN_SEVEN_DAYS = 6,
            PRESCRIPTIONDURATION_NOT_HOMOGENEOUS = 7,
            PRESCRIPTIONDURATION_TWO_DAYS = 8
    }
}
