using System;
using System.IO;
using System.Windows.Forms;

namespace MajStation
{
    /// <summary>
    /// Compare un dossier de mise à jour (source) avec un dossier de destination et y copie les
    /// fichiers plus récents ou absents, sous-dossiers compris.
    /// </summary>
    public class MajFolder
    {
        private readonly string SourceFolder;
        public string DestFolder { get; set; }
        public string LastMessageError { get; private set; } = string.Empty;

        public MajFolder(string src, string dest)
        {
            SourceFolder = src;
            DestFolder = dest;
        }

        // Le dossier source existe et contient le programme exe
        public bool CheckConfigOk(bool showMsg, string exe)
        {
            if (string.IsNullOrEmpty(SourceFolder) || !Directory.Exists(SourceFolder))
                LastMessageError = "Le dossier de mise à jour [" + SourceFolder + "] est inaccessible.";
            else if (!File.Exists(Path.Combine(SourceFolder, exe)))
                LastMessageError = "Le dossier de mise à jour [" + SourceFolder + "] ne contient pas " + exe + ".";
            else
                return true;

            if (showMsg)
                MessageBox.Show(LastMessageError, "RallaLin - Mise à jour");
            return false;
        }

        // "oui" si la source contient des fichiers plus récents que la destination ou absents de celle-ci
        public string CheckMajNecessaire()
        {
            foreach (string fichier in Directory.GetFiles(SourceFolder, "*", SearchOption.AllDirectories))
                if (AMettreAJour(fichier))
                    return "oui";
            return "non";
        }

        public bool MettreAJourStation()
        {
            try
            {
                foreach (string fichier in Directory.GetFiles(SourceFolder, "*", SearchOption.AllDirectories))
                {
                    if (!AMettreAJour(fichier))
                        continue;
                    string cible = Cible(fichier);
                    Directory.CreateDirectory(Path.GetDirectoryName(cible));
                    File.Copy(fichier, cible, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                LastMessageError = ex.Message;
                return false;
            }
        }

        private string Cible(string fichier)
        {
            return Path.Combine(DestFolder, fichier.Substring(SourceFolder.Length).TrimStart('\\', '/'));
        }

        private bool AMettreAJour(string fichier)
        {
            string cible = Cible(fichier);
            return !File.Exists(cible) || File.GetLastWriteTimeUtc(fichier) > File.GetLastWriteTimeUtc(cible);
        }
    }
}
