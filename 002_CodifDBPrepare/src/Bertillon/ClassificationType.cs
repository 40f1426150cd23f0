namespace Bertillon
{
    public enum ClassificationType
    {
        // Classification commune des actes médicaux
        CCAM = 1,
        //  Classification internationale des maladies
        CIM10 = 2,
        /// <summary>
        /// Numbers are fixed per system and may be stored, so existing values must not change.
        /// </summary>
        CISP = 3,
        DRC = 4,
        // Identifiant universel pour identifier les tests ou examens de laboratoires
        LOINC = 5
    }
}
