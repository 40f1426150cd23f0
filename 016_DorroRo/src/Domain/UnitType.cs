using System;

namespace DorroRo.Domain
{
/// <summary>
/// Type d’unité qualitative
/// </summary>
public enum UnitType
{
    /// <summary>
    /// Null JSON value, distinct from UNDEFINED (0), the default of an unassigned field.
    /// </summary>
    UNITTYPE_JNULL = -1, //NULL JSON
    UNITTYPE_UNDEFINED = 0,
    UNITTYPE_YEARS = 1,
    UNITTYPE_MONTHS = 2,
    UNITTYPE_WEEKS = 3,
    UNITTYPE_DAYS = 4,
    UNITTYPE_HOURS = 5,
    UNITTYPE_MINUTES = 6,
}
}
