using System;
using System.IO;
using System.Text;

namespace Bravizo.Utils
{
	/// <summary>
	/// Lecteur INI managé : sections et clés sans distinction de casse, lignes commençant par ';'
	/// ou '#' ignorées. Un fichier absent, une section ou une clé absente donnent la valeur par
	/// défaut. Le fichier est relu à chaque appel, si bien qu'une modification est vue aussitôt.
	/// </summary>
	internal static class Ini
	{
		internal static string GetString(string fileName, string section, string key, string defaultValue)
		{
			if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
			{
				return defaultValue;
			}
			bool inSection = false;
			foreach (string rawLine in File.ReadAllLines(fileName, Encoding.UTF8))
			{
				string line = rawLine.Trim();
				if (line.Length == 0 || line[0] == ';' || line[0] == '#')
				{
					continue;
				}
				if (line[0] == '[' && line.EndsWith("]"))
				{
					inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
					continue;
				}
				int equal = line.IndexOf('=');
				if (inSection && equal > 0 && string.Equals(line.Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase))
				{
					return line.Substring(equal + 1).Trim();
				}
			}
			return defaultValue;
		}

		/// <summary>
		/// Une valeur qui n'est pas un entier donne la valeur par défaut.
		/// </summary>
		internal static int GetInteger(string fileName, string section, string key, int defaultValue)
		{
			int result;
			return int.TryParse(GetString(fileName, section, key, null), out result) ? result : defaultValue;
		}
	}
}
