/*
 * Names where dispensing happens: hospital (0), pharmacy (1), or NOT_HOMOGENEOUS (2) as a third
 * value of its own.
 */
namespace DorroRo.Domain
{
    public enum DispensationPlace
    {
            DISPENSATIONPLACE_JNULL = -1,
            DISPENSATIONPLACE_HOSPITAL = 0,
            DISPENSATIONPLACE_PHARMACY = 1,
            DISPENSATIONPLACE_NOT_HOMOGENEOUS = 2,
    }
}
