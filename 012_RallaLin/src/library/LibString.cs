using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RallaLin.library
{
    /// <summary>Fonctions de chaînes communes aux programmes de la suite.</summary>
    public static class LibString
    {
        /// <summary>Retire les accents (é → e, ç → c...).</summary>
        public static string RemoveDiacritics(string text)
        {
            if (string.IsNullOrEmpty(text)) return text ?? string.Empty;
            var sb = new StringBuilder(text.Length);
            foreach (char c in text.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>Les <paramref name="count"/> premiers caractères (la chaîne entière si elle est plus courte).</summary>
        public static string First(string source, int count)
        {
            if (string.IsNullOrEmpty(source) || count <= 0) return string.Empty;
            return source.Length <= count ? source : source.Substring(0, count);
        }

        /// <summary>Les <paramref name="count"/> premiers caractères, en extension.</summary>
        public static string leftChar(this string source, int count)
        {
            return First(source, count);
        }

        /// <summary>Ce qui précède la première occurrence de <paramref name="find"/> (la chaîne entière si absente).</summary>
        public static string Before(string source, string find)
        {
            if (string.IsNullOrEmpty(source)) return string.Empty;
            int i = source.IndexOf(find, StringComparison.Ordinal);
            return i < 0 ? source : source.Substring(0, i);
        }

        /// <summary>Ce qui suit la première occurrence de <paramref name="find"/> (vide si absente).</summary>
        public static string After(string source, string find)
        {
            if (string.IsNullOrEmpty(source)) return string.Empty;
            int i = source.IndexOf(find, StringComparison.Ordinal);
            return i < 0 ? string.Empty : source.Substring(i + find.Length);
        }

        /// <summary>L'élément n° <paramref name="index"/> (base 0) d'une liste séparée par <paramref name="separator"/>, vide s'il n'existe pas.</summary>
        public static string GetItemString(string source, int index, string separator)
        {
            if (source == null || index < 0) return string.Empty;
            string[] items = source.Split(new[] { separator }, StringSplitOptions.None);
            return index < items.Length ? items[index] : string.Empty;
        }

        /// <summary>Vrai si <paramref name="value"/> est l'une des valeurs données.</summary>
        public static bool In(string value, params string[] values)
        {
            return values.Contains(value);
        }

        /// <summary>Valeur du paramètre -name=valeur de la ligne de commande du programme.</summary>
        public static string ArgValue(string name)
        {
            return ArgValue(Environment.GetCommandLineArgs().Skip(1).ToArray(), name, string.Empty, " -", "=");
        }

        /// <summary>Vrai si la ligne de commande du programme porte le paramètre -name.</summary>
        public static bool ArgHasParam(string name)
        {
            return ArgHasParam(Environment.GetCommandLineArgs().Skip(1).ToArray(), name, " -", "=");
        }

        /// <summary>
        /// Valeur d'un paramètre d'une ligne de commande : les arguments sont joints par des espaces,
        /// découpés sur <paramref name="separator"/> (" -") puis chaque morceau lu comme nom<paramref name="equal"/>valeur.
        /// </summary>
        public static string ArgValue(string[] args, string name, string defaultValue, string separator, string equal)
        {
            string param = FindParam(args, name, separator, equal);
            if (param == null) return defaultValue;
            int i = param.IndexOf(equal, StringComparison.Ordinal);
            return i < 0 ? string.Empty : param.Substring(i + equal.Length).Trim().Trim('"');
        }

        /// <summary>Vrai si la ligne de commande porte le paramètre (avec ou sans valeur).</summary>
        public static bool ArgHasParam(string[] args, string name, string separator, string equal)
        {
            return FindParam(args, name, separator, equal) != null;
        }

        private static string FindParam(string[] args, string name, string separator, string equal)
        {
            if (args == null || string.IsNullOrEmpty(name)) return null;
            string line = " " + string.Join(" ", args);
            foreach (string part in line.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                string key = Before(part, equal).Trim();
                if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase)) return part;
            }
            return null;
        }
    }

    /// <summary>Fonctions de chaînes abrégées (le motif cherché en premier pour After/Before).</summary>
    public static class sm
    {
        public static string First(string source, int count)
        {
            return LibString.First(source, count);
        }

        /// <summary>Ce qui commence à la position <paramref name="start"/> (vide au-delà de la fin).</summary>
        public static string RightAt(string source, int start)
        {
            if (string.IsNullOrEmpty(source) || start >= source.Length) return string.Empty;
            return source.Substring(Math.Max(0, start));
        }

        public static string After(string find, string source)
        {
            return LibString.After(source, find);
        }

        public static string Before(string find, string source)
        {
            return LibString.Before(source, find);
        }
    }
}
