using System;
using LanneVel.Services;
using RallaLin.database;
using RallaLin.library;

namespace LanneVel
{
    internal static class Program
    {
        /// <summary>
        /// Recherche des mises à jour : lit gynelog.ini (chemin en argument, sinon trouvé comme par les
        /// autres programmes), ouvre le journal et la base, poste les messages puis ferme le journal.
        /// [LanneVel] VersionsUrl du même fichier remplace l'adresse des versions disponibles.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            var client = new GynClient();
            bool config = client.loadClientConfig(args.Length > 0 ? args[0] : string.Empty);
            LogService.InitializeLog();
            if (config)
            {
                CheckUpdateService.VersionsUrl = LibIni.GetString(client.ParamFileName, "LanneVel", "VersionsUrl", CheckUpdateService.VersionsUrl);
                Connexion cnx = GynDataUtil.ConnexionFromIniFile(client.ParamFileName, out client);
                if (cnx != null)
                {
                    CheckUpdateService.CheckUpdate(cnx);
                    cnx.Close();
                }
                else
                {
                    Logger.Log("Connexion impossible à la base " + client.DataBaseName);
                }
            }
            else
            {
                Logger.Log(client.lastError);
            }
            LogService.FinalizeLog();
        }
    }
}
