namespace CodifDBPrepare.Tables
{
    public enum Cim10TypePsy_Enum
    {
        /// <summary>
        /// Values read as bit flags: 1 bars the DP diagnosis, 3 adds bit 2 to also bar DA.
        /// </summary>
        NoRestriction = 0,
        NoDIAG_DP = 1,
        // se code en binaire uniquement avec DA
        NoDIAG_DP_DA = 3
    }

    // Ensemble des choix du type d'affichage des codes CIM10 en MCO, HAD
    public enum Cim10TypeMCOHAD_Enum
    {
        /// <summary>
        /// Plain choices rather than flags, since 3 here is its own option, not 1 combined with 2.
        /// </summary>
        NoRestriction = 0,
        NoDIAG_DP_DR_GrantOthers = 1,
        NoDIAG_DP_DR_GrantExternal = 2,
        NoDIAG_DP_DR_DA = 3,
        NoDIAG_DP_GrantOthers = 4
    }
}
