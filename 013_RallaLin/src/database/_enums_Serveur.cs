/*
 * Enumerations used by the server-side data. Most carry XmlEnum attributes, so XmlSerializer
 * writes and reads each member as its number in text rather than its name. The last four enums
 * have no such attributes and serialize by name. Every enum except TypePrescriptionMultiple sets
 * its values explicitly, so stored integers stay stable if members are reordered.
 */
using System.Xml.Serialization;

namespace RallaLin.database
{
    /// <summary>
    /// Tous = -1 lies outside the interface codes 0 to 12. With XmlEnum, Sigems is written as "1",
    /// and the text "1" is read back as Sigems.
    /// </summary>
    public enum TypeInterface_Enum
    {
        [XmlEnum("-1")] Tous = -1,
        [XmlEnum("0")] Personnalisee = 0,
        [XmlEnum("1")] Sigems = 1,
        [XmlEnum("2")] JallaTro = 2,
        [XmlEnum("3")] Gups_SFTP = 3,
        [XmlEnum("4")] Gups_Copie = 4,
        [XmlEnum("5")] Reference_intercative = 5,
        [XmlEnum("6")] Dopasys = 6,
        [XmlEnum("7")] eMed = 7,
        [XmlEnum("8")] JalladexHL7 = 8,
        [XmlEnum("9")] Reference = 9,
        [XmlEnum("10")] MUPS = 10,
        [XmlEnum("11")] MainCare = 11,
        [XmlEnum("12")] VilleBloc = 12
    };
    /// <summary>
    /// Internal, so unlike the other enums here it is visible only inside its own assembly.
    /// </summary>
    internal enum VILLEBLOC_TypeConnexion
    {
        [XmlEnum("0")] TypeConnexion_None = 0,
        [XmlEnum("1")] TypeConnexion_Bi = 1,
        [XmlEnum("2")] TypeConnexion_Source = 2,
        [XmlEnum("3")] TypeConnexion_Cible = 3
    };
    /// <summary>
    /// Macro takes -1, below the action codes, which run from 0 to 7.
    /// </summary>
    public enum TypeAction_Enum
    {
        [XmlEnum("-1")] Macro = -1,
        [XmlEnum("0")] ArchiverEmpreintePDFDossierPatient = 0,
        [XmlEnum("1")] ImprimerEmpreintePDFDossierPatient = 1,
        [XmlEnum("2")] EnvoyerEmpreintePDFDossierPatient = 2,
        [XmlEnum("3")] EnvoyeAlaPasserelleEmpreintePDFDossierPatient = 3,
        [XmlEnum("4")] ImprimerCourrier = 4,
        [XmlEnum("5")] EnvoyerCourrier = 5,
        [XmlEnum("6")] EmpreintePDFFormulaireTechnique = 6,
        [XmlEnum("7")] VerrouillerFormulaireTechnique = 7

    };

    public enum ParProfilSortie_TypeEnum
    {
        [XmlEnum("0")] AskToArchive = 0,
        [XmlEnum("1")] SilentArchive = 1,
        [XmlEnum("2")] NoAction = 2

    };


    public enum ORD_Allaitement_Enum
    {
        /// <summary>
        /// NonRenseigne is 0, so it is the value of any uninitialised field of this type.
        /// </summary>
        [XmlEnum("0")] NonRenseigne = 0,
        [XmlEnum("1")] AllaitementOui = 1,
        [XmlEnum("2")] AllaitementNon = 2
    };

    /// <summary>
    /// Named members sit on 0 and on the powers of two 1, 2, 4, 8, 16 and 32. Members named zz fill
    /// every other value, so each integer from -1 to 63 has a member and a serialized form.
    /// </summary>
    public enum ORD_LigneGenre_Enum
    {
        [XmlEnum("-1")] none = -1,
        [XmlEnum("0")] TP_TEXTE = 0,
        [XmlEnum("1")] TP_MEDIC = 1,
        [XmlEnum("2")] TP_ALD = 2,
        [XmlEnum("3")] zz3 = 3,
        [XmlEnum("4")] TP_SOT = 4,
        [XmlEnum("5")] zz5 = 5,
        [XmlEnum("6")] zz6 = 6,
        [XmlEnum("7")] zz7 = 7,
        [XmlEnum("8")] TP_SPT = 8,
        [XmlEnum("9")] zz9 = 9,
        [XmlEnum("10")] zz10 = 10,
        [XmlEnum("11")] zz11 = 11,
        [XmlEnum("12")] zz12 = 12,
        [XmlEnum("13")] zz13 = 13,
        [XmlEnum("14")] zz14 = 14,
        [XmlEnum("15")] zz15 = 15,
        [XmlEnum("16")] TP_SAUT = 16,
        [XmlEnum("17")] zz17 = 17,
        [XmlEnum("18")] zz18 = 18,
        [XmlEnum("19")] zz19 = 19,
        [XmlEnum("20")] zz20 = 20,
        [XmlEnum("21")] zz21 = 21,
        [XmlEnum("22")] zz22 = 22,
        [XmlEnum("23")] zz23 = 23,
        [XmlEnum("24")] zz24 = 24,
        [XmlEnum("25")] zz25 = 25,
        [XmlEnum("26")] zz26 = 26,
        [XmlEnum("27")] zz27 = 27,
        [XmlEnum("28")] zz28 = 28,
        [XmlEnum("29")] zz29 = 29,
        [XmlEnum("30")] zz30 = 30,
        [XmlEnum("31")] zz31 = 31,
        /// <summary>
        /// TP_TLC and zz32 share the value 32 and the text "32", so once stored the two cannot be
        /// told apart and they compare equal.
        /// </summary>
        [XmlEnum("32")] TP_TLC = 32,
        [XmlEnum("32")] zz32 = 32,
        [XmlEnum("33")] zz33 = 33,
        [XmlEnum("34")] zz34 = 34,
        [XmlEnum("35")] zz35 = 35,
        [XmlEnum("36")] zz36 = 36,
        [XmlEnum("37")] zz37 = 37,
        [XmlEnum("38")] zz38 = 38,
        [XmlEnum("39")] zz39 = 39,
        [XmlEnum("40")] zz40 = 40,
        [XmlEnum("41")] zz41 = 41,
        [XmlEnum("42")] zz42 = 42,
        [XmlEnum("43")] zz43 = 43,
        [XmlEnum("44")] zz44 = 44,
        [XmlEnum("45")] zz45 = 45,
        [XmlEnum("46")] zz46 = 46,
        [XmlEnum("47")] zz47 = 47,
        [XmlEnum("48")] zz48 = 48,
        [XmlEnum("49")] zz49 = 49,
        [XmlEnum("50")] zz50 = 50,
        [XmlEnum("51")] zz51 = 51,
        [XmlEnum("52")] zz52 = 52,
        [XmlEnum("53")] zz53 = 53,
        [XmlEnum("54")] zz54 = 54,
        [XmlEnum("55")] zz55 = 55,
        [XmlEnum("56")] zz56 = 56,
        [XmlEnum("57")] zz57 = 57,
        [XmlEnum("58")] zz58 = 58,
        [XmlEnum("59")] zz59 = 59,
        [XmlEnum("60")] zz60 = 60,
        [XmlEnum("61")] zz61 = 61,
        [XmlEnum("62")] zz62 = 62,
        [XmlEnum("63")] zz63 = 63
    };
    public enum PrescriptionIntervalType
    {
        TOUS_LES = 0,
        X_FOIS_PAR = 1
    }
    /// <summary>
    /// Values scale each unit against one day. MINUTES and HOURS give how many fit in a day (1440
    /// and 24), while DAYS, WEEKS and MONTHS give days per unit, with a month counted as 30; e.g. 3
    /// WEEKS is 3 × 7 = 21 days.
    /// </summary>
    public enum PrescriptionIntervalUnit
    {
        MINUTES = 24 * 60,
        HOURS = 24,
        DAYS = 1,
        WEEKS = 7,
        MONTHS = 30
    }

    /// <summary>
    /// With no explicit values, CLASSIQUE is 0 up to VARIABLE_SIMULTANEE at 5, so inserting or
    /// reordering members changes the integer each one stores.
    /// </summary>
    public enum TypePrescriptionMultiple
    {
        CLASSIQUE,
        VARIABLE_SUCCESSIVE,
        ALTERNEE,
        VARIABLE_MULTIPLE,
        MELANGE,
        VARIABLE_SIMULTANEE
    }

    public enum RecordState
    {
        Unchanged = 0,
        Added = 1,
        Deleted = 2,
        Modified = 3
    }
}
