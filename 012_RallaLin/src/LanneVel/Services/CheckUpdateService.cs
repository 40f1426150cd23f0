/*
 * Checks for newer RallaLin or LAP versions and notifies eligible doctors by internal message. It
 * downloads a JSON version list and compares its RallaLin entry with the running assembly's
 * version and its LAP entry with the global VERSION.LAP parameter. It then builds a French notice.
 * If either version differs, each active doctor in an eligible group gets a WRK_MESSAGE from the
 * supervisor, but only once that doctor's CHECK_UPDATE_PERIOD in days has passed since their
 * LAST_CHECK_UPDATE. Both per-doctor parameters are created on first use, and any failure is
 * logged and ends the check.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RallaLin.query;
using RallaLin.database;

namespace LanneVel.Services
{
    internal static class CheckUpdateService
    {
        private static readonly string LOG_PREFIX = "Recherche de MAJ logicielles - ";
        /// <summary>
        /// The JSON must hold RallaLin and LAP objects, each with version and date strings, or the
        /// casts and Trim calls throw and the catch logs the error.
        /// </summary>
        internal static string VersionsUrl = "https://updates.example/version/version_dispo.json";
        public static void CheckUpdate(Connexion rootCnx)
        {
            try
            {
                var jsonText = new System.Net.WebClient().DownloadString(VersionsUrl);
                JObject versionObj = JObject.Parse(jsonText);

                string current_lap_version = Param.paramGlobal(rootCnx, "VERSION.LAP").valeur_chaine;
                string actual_rallalin_version = ((string)versionObj["RallaLin"]["version"]).Trim();
                string actual_lap_version = ((string)versionObj["LAP"]["version"]).Trim();

                Version current_rallalin_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // new Version throws on a malformed string, which reaches the catch before any
                // doctor is processed.
                Version actual_rallalin_version_v = new Version(actual_rallalin_version);
                // A negative result means the running build is older. Example: running 2.3.1
                // against remote 2.4.0 differs at Minor, and 3 < 4, so a new version is reported.
                bool isNewVersionDispo = CompareVersions(current_rallalin_version, actual_rallalin_version_v) < 0;

                string txt_version = "Une nouvelle version "; 
                // The LAP check is plain string equality, so any difference, older or newer,
                // counts as an update. When neither changed, the method returns before touching
                // any doctor's settings.
                if (!isNewVersionDispo && current_lap_version == actual_lap_version) 
                {
                    Logger.Log(LOG_PREFIX + "Pas de nouvelle version"); 
                    return;
                }
                else
                {
                    if (isNewVersionDispo)
                    {
                        txt_version += "de RallaLin (v " + actual_rallalin_version + " du "
                        + ((string)versionObj["RallaLin"]["date"]).Trim() + ")";

                        if (current_lap_version != actual_lap_version)
                        {
                            txt_version += " et du LAP (v " + actual_lap_version + " du "
                            + ((string)versionObj["LAP"]["date"]).Trim() + ")";
                        }
                    }
                    else
                    {
                        txt_version += " du LAP (v" + actual_lap_version + " du "
                        + ((string)versionObj["LAP"]["date"]).Trim() + ")";
                    }
                }

                txt_version += " est disponible";

                // Eligible groups have est_medecin == -1, est_remplacant == 0 and peut_se_loguer
                // == -1; only their codes are kept for the doctor filter below.
                var groupeIds = Medecin.groupes(rootCnx, null)
                    .Where(g => g.est_medecin == -1 && g.est_remplacant == 0 && g.peut_se_loguer == -1)
                    .Select(g => g.code_groupe)
                    .ToList();

                // Inactive doctors and any doctor named Superviseur are left out of the
                // recipients.
                var medecins = Medecin.medecins(rootCnx)
                        .Where(m => m.inactif == 0 && groupeIds.Contains(m.code_groupe) && m.nom != "Superviseur")
                        .ToList();

                var superviseur = Medecin.Superviseur(rootCnx);
                // The RichTextBox only turns the plain notice into RTF, which becomes each
                // message's body through rtb.Rtf.
                var rtb = new RichTextBox { Text = txt_version };

                // Today has no time part, so the elapsed period below counts whole days.
                DateTime today = DateTime.Today;
                medecins.ForEach(medecin => {

                    // A missing interval is created with 30 days and saved before it is used.
                    var intervalle = Param.Opt_Param_Medecin(rootCnx, medecin.code_medecin, "CHECK_UPDATE_PERIOD");
                    if (intervalle == null)
                    {
                        intervalle = new OPT_PARAM_MEDECIN(rootCnx);
                        intervalle.code_medecin = medecin.code_medecin;
                        intervalle.recordState = RecordState.Added;
                        intervalle.mnemonique = "CHECK_UPDATE_PERIOD";
                        intervalle.valeur_num = 30;
                        intervalle.saveToDB();
                    }

                    var derniereRecherche = Param.Opt_Param_Medecin(rootCnx, medecin.code_medecin, "LAST_CHECK_UPDATE");
                    bool rechercher = false;
                    // With no previous check recorded, today is stored and the doctor is notified
                    // at once.
                    if (derniereRecherche == null) 
                    {
                        derniereRecherche = new OPT_PARAM_MEDECIN(rootCnx);
                        derniereRecherche.code_medecin = medecin.code_medecin;
                        derniereRecherche.recordState = RecordState.Added;
                        derniereRecherche.mnemonique = "LAST_CHECK_UPDATE";
                        derniereRecherche.valeur_chaine = today.ToString();
                        derniereRecherche.saveToDB();

                        rechercher = true;
                    }
                    else 
                    {
                        // The date is written with ToString() and read back with DateTime.Parse,
                        // both in the current culture. Example: a last check 30 days ago with an
                        // interval of 30 gives 30 >= 30, so a message is sent; after 29 days none
                        // is.
                        var periode = (today - DateTime.Parse(derniereRecherche.valeur_chaine)).TotalDays;
                        rechercher = periode >= intervalle.valeur_num;
                    }

                    if (rechercher)
                    {
                        // update date to table OPT_PARAM_MEDECIN
                        derniereRecherche.valeur_chaine = today.ToString();
                        // Today's date is saved before the message, so the waiting period restarts
                        // even if the message save below throws.
                        derniereRecherche.saveToDB();

                        var message = new WRK_MESSAGE
                        {
                            cnx = rootCnx,
                            code_emetteur = superviseur.code_medecin,
                            ident_emetteur = superviseur.nom,
                            titre = "Nouvelle version disponible",
                            texte_message = rtb.Rtf,
                            code_destinataire = medecin.code_medecin,
                            date_creation = DateTime.Now,
                            status = 1
                        };

                        message.saveToDB();
                    }
                    
                });

                Logger.Log(LOG_PREFIX + txt_version);

            }
            catch (Exception ex)
            {
                // Any exception from the download, the JSON, a version parse or a database save is
                // logged with only its message. Doctors processed before it keep their saved dates
                // and messages.
                Logger.Log(LOG_PREFIX + ex.Message); 
            } 
        }

        private static int CompareVersions(Version v1, Version v2)
        {
            if (v1.Major != v2.Major)
                return v1.Major.CompareTo(v2.Major);
            if (v1.Minor != v2.Minor)
                return v1.Minor.CompareTo(v2.Minor);
            if (v1.Build != v2.Build)
                return v1.Build.CompareTo(v2.Build);
            return 0;
        }
    }
}
