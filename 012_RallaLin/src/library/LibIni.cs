using System;
using System.IO;
using System.Text;

namespace RallaLin.library
{
    /// <summary>
    /// Lecture des fichiers .ini ([section] puis clé=valeur), sans l'API Win32 : sections et clés
    /// sans distinction de casse, espaces et guillemets entourant la valeur retirés, lignes ; ou #
    /// ignorées. Le fichier est lu en UTF-8, ou en ANSI (Windows-1252) s'il n'est pas de l'UTF-8.
    /// </summary>
    public static class LibIni
    {
        public static string GetString(string fileName, string section, string key, string defaultValue)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return defaultValue;
            bool inSection = false;
            foreach (string raw in ReadLines(fileName))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
                if (line[0] == '[')
                {
                    int end = line.IndexOf(']');
                    string name = end < 0 ? line.Substring(1) : line.Substring(1, end - 1);
                    inSection = string.Equals(name.Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                if (!inSection) continue;
                int eq = line.IndexOf('=');
                if (eq < 0 || !string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) continue;
                string value = line.Substring(eq + 1).Trim();
                if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                    value = value.Substring(1, value.Length - 2);
                return value;
            }
            return defaultValue;
        }

        private static string[] ReadLines(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            string text;
            try
            {
                text = new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                text = Encoding.GetEncoding(1252).GetString(bytes);
            }
            return text.TrimStart('\uFEFF').Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
        }
    }
}
