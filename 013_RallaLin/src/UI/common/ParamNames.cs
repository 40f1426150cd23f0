/*
 * Holds string constants that name a configuration section and parameter keys, plus one default
 * numeric setting. Const values are copied into every referencing site when it compiles, so
 * changing a value here takes effect only where that code is rebuilt.
 */
namespace RallaLin.UI.common
{
    public static class LanroBexConfigSection
    {
        /// <summary>
        /// Permet de savoir si le module ePrescription est actif
        /// </summary>
        public const string EPRESCRIPTION = "ePrescription";        
    }

    public static class DefaultSettings
    {
        public const int CHECK_UPDATE_NB_DAYS = 7;  // 1 semaines 
    }

    /// <summary>
    /// Most key strings equal their constant names, but the OPT_ constants drop that prefix, so
    /// OPT_GESTION_SEXE maps to "GESTION_SEXE".
    /// </summary>
    public static class ParamNames
    {

        /// <summary>
        /// Ten free-field keys, numbered 0 through 9.
        /// </summary>
        public const string CHAMP_LIBRE_0 = "CHAMP_LIBRE_0";
        public const string CHAMP_LIBRE_1 = "CHAMP_LIBRE_1";
        public const string CHAMP_LIBRE_2 = "CHAMP_LIBRE_2";
        public const string CHAMP_LIBRE_3 = "CHAMP_LIBRE_3";
        public const string CHAMP_LIBRE_4 = "CHAMP_LIBRE_4";
        public const string CHAMP_LIBRE_5 = "CHAMP_LIBRE_5";
        public const string CHAMP_LIBRE_6 = "CHAMP_LIBRE_6";
        public const string CHAMP_LIBRE_7 = "CHAMP_LIBRE_7";
        public const string CHAMP_LIBRE_8 = "CHAMP_LIBRE_8";
        public const string CHAMP_LIBRE_9 = "CHAMP_LIBRE_9";
        public const string DIV_CDOSSIER = "DIV_CDOSSIER";
        public const string PATIENT_HEADER = "PATIENT_HEADER";
        public const string SIGNATURE_BASE = "SIGNATURE_BASE";
        public const string OPT_MODE_PROFESSION = "MODE_PROFESSION";
        public const string OPT_GESTION_SEXE = "GESTION_SEXE";
        public const string OPT_GESTION_ISP = "GESTION_ISP";
        public const string CHECK_UPDATE_PERIOD = "CHECK_UPDATE_PERIOD";
        public const string LAST_CHECK_UPDATE = "LAST_CHECK_UPDATE";
        public const string ORD_TEXT_ONLY = "ORD_TEXT_ONLY";
        /// <summary>
        /// From here the keys switch to lowercase dotted strings, unlike the upper-case keys above.
        /// </summary>
        public const string LAP_OBSOLETE = "lap.obsolete";
        public const string EP_ACTIVATED = "ep.activated";

        public const string EP_SEND_DMP = "ep.dmp.send";
        public const string EP_TRACE_SAVE = "ep.trace.save";
        public const string EP_TRACE_SEND = "ep.trace.send";
        public const string EP_TRACE_LAST_SEND = "ep.trace.last.send";
    }
}
