namespace RallaLin.UI
{
    /// <summary>
    /// Mise à l'échelle des tailles en pixels selon la résolution de l'écran.
    /// </summary>
    public static class JalladexExt
    {
        /// <summary>
        /// Rapport DPI de l'écran / 96 (1 à 96 DPI, 1.5 à 144 DPI), fixé par le programme au démarrage.
        /// </summary>
        public static float ratioDPI = 1f;

        /// <summary>
        /// Taille en pixels à 96 DPI ramenée à la résolution courante.
        /// </summary>
        public static int MakeRatioDPI(int value)
        {
            return (int)(value * ratioDPI);
        }
    }
}
