/*
 * Groups a list of patient strings with two nullable dates; nothing initializes the list, so it
 * starts null.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database
{
    public class COU_COURRIER_EXPORT_CRITERE
    {
        public List<string> liste_patients { get; set; }
        public DateTime? date_from { get; set; }
        public DateTime? date_to { get; set; }
    }
}
