namespace RenviTra.IEvolution
{
    /// <summary>
    /// Provides read / write for most vector / uncommon image formats using the third-party library ImageMagick.
    /// </summary>
    public class MiscPluginsImageMagick
    {
        /// <summary>
        /// Register the plugin. Must be called before using the ImageMagick functions of the library.
        /// </summary>
        /// <returns>true if it registers correctly.</returns>
        public static bool RegisterPlugin()
        {
            return TIEMiscPluginsImageMagick.TIEMiscPluginsImageMagickRegisterPlugin();
        }

        /// <summary>
        /// Checks the availability of ImageMagick library. If it not exists, any attempt of load, save or paste will be failed.
        /// </summary>
        /// <returns>true if it's available</returns>
        public static bool IsAvailable()
        {
            return TIEMiscPluginsImageMagick.TIEMiscPluginsImageMagickIsAvailable();
        }

    }
}
