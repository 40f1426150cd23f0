using System.Linq;

namespace Bravizo.Kernel
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Vrai si la valeur est l'une des valeurs données.
        /// </summary>
        public static bool In<T>(this T value, params T[] values)
        {
            return values.Contains(value);
        }
    }
}
