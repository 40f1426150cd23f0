/*
 * Keeps three user-scoped strings behind one shared settings instance reached through Default.
 * Each property reads and writes the base class's indexer under a key string. That key must match
 * the property's own name, because the base class looks settings up by property name; renaming one
 * without the other breaks the stored value.
 */
namespace DoctorConverter.Properties
{
    // Derniers choix de la fenêtre (paramètres utilisateur), relus au démarrage.
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that threads reading or writing settings go
        /// through one locked copy; it is built once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped values are kept per user and written out only when Save is called on the
        /// instance; until something has been saved, the empty-string default is what is read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastInputFile
        {
            get { return ((string)(this["LastInputFile"])); }
            set { this["LastInputFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastOutputFile
        {
            get { return ((string)(this["LastOutputFile"])); }
            set { this["LastOutputFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastMnemoQre
        {
            get { return ((string)(this["LastMnemoQre"])); }
            set { this["LastMnemoQre"] = value; }
        }
    }
}
