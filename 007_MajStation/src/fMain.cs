/*
 * Runs a two-stage station update from one button. Started without arguments, a click loads the
 * client configuration, asks MajFolder whether the install folder needs updating and, if the user
 * agrees, copies the update into a fixed staging folder under common application data. It then
 * relaunches the staged MajStation.exe elevated, passing "-super" and the install folder. In that
 * second run, a click copies from the staging folder into the folder it was given. The staging
 * path is computed the same way in both runs, which is how the two processes find the same files.
 */
using RallaLin.database;
using RallaLin.library;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MajStation
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Created lazily by LoadGynClient and used only in the first stage, where it supplies the
        /// update source path.
        /// </summary>
        private GynClient gynClient { get; set; }
        private MajFolder majFolder { get; set; }

        public fMain()
        {
            InitializeComponent();

            // Any argument at all switches the labels to the second stage; whether the arguments
            // are valid is checked only when the button is clicked.
            if (Program.commandLineArgs.Length != 0)
            {
                labelEtape.Text = "Etape 2";
                bCheck.Text = "Poursuivre la mise à jour ...";
            }

        }

        private void bCheck_Click(object sender, EventArgs e)
        {
            DialogResult resultat = DialogResult.Ignore;
            String destFolderTemp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"RallaLin\MAJ_Folder"); // Folder utilisé si besoin de mettre à jour Sysdate ou MajStation elle-même (statiquement défini)
            String destFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);    // Folder pour mettre à jour le poste

            try
            {

                if (Program.commandLineArgs.Length == 0)
                {
                    LoadGynClient();


                    // Creation du folder Temp si non existant
                    if (!Directory.Exists(destFolderTemp))
                    {
                        // Create the destFolder folder
                        Directory.CreateDirectory(destFolderTemp);
                    }

                    // The source is the configured update path and the destination is the staging
                    // folder, which must exist before this runs.
                    majFolder = new MajFolder(gynClient.Chemins.Maj, destFolderTemp);
                    if (!majFolder.CheckConfigOk(true, "lannevel.exe"))
                        return;

                    // The need check runs against the install folder, while the copy below goes to
                    // the staging folder.
                    majFolder.DestFolder = destFolder;
                    // Only the exact string "oui" counts as an update being needed; any other
                    // result reports the station as up to date and exits.
                    if (majFolder.CheckMajNecessaire() == "oui")
                    {
                        resultat = MessageBox.Show("Une mise à jour du poste est necessaire.\r\nLancer cette mise à jour ?\r\n\r\n(Quittez tous les modules RallaLin avant de poursuivre)", "RallaLin - Mise à jour", MessageBoxButtons.YesNo);
                    }
                    else
                    {
                        MessageBox.Show("Votre station est à jour.");
                        Application.Exit();
                        return;
                    }



                    if (resultat == DialogResult.Yes)
                    {
                        majFolder.DestFolder = destFolderTemp;
                        labelEnCours.Visible = true;
                        Cursor = Cursors.WaitCursor;
                        // The copy runs on the UI thread, so DoEvents lets the label and wait
                        // cursor paint before it blocks.
                        Application.DoEvents();

                        Boolean resultatMaj = majFolder.MettreAJourStation();

                        Cursor = Cursors.Arrow;
                        Application.DoEvents();

                        if (!resultatMaj)
                        {
                            MessageBox.Show("Une erreur est survenue.\r\nLa mise à jour est abandonnée.\r\nErreur : " + majFolder.LastMessageError);
                            Application.Exit();
                            return;
                        }
                        else
                        {
                            MessageBox.Show("Première étape terminé.\r\nLe programme va être relancé en mode administrateur pour poursuivre l'installation.");
                            // Lancement du programme pour poursuivre la mise à jour en mode super Utilisateur
                            string fichierPath = Path.Combine(destFolderTemp, "MajStation.exe");
                            // The folder is quoted so a path with spaces stays one argument: for
                            // example, -super "C:\Program Files\R" arrives as args[0] = "-super"
                            // and args[1] = the path.
                            string arguments = "-super \"" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\"";

                            if (!File.Exists(fichierPath))
                            {
                                MessageBox.Show("Le programme de poursuite de la mise à jour n'a pas été trouvé.\r\nLa mise à jour est abandonnée.");
                                Application.Exit();
                                return;
                            }
                            // UseShellExecute must be true for the "runas" verb to request
                            // elevation.
                            var processInfo = new ProcessStartInfo()
                            {
                                FileName = fichierPath,
                                Arguments = arguments,
                                UseShellExecute = true,
                                Verb = "runas",
                            };

                            try
                            {
                                Process.Start(processInfo);
                            }
                            catch (Win32Exception exception)
                            {
                                // User did not allow the elevation of privileges.
                                MessageBox.Show("Le système a refusé l'élévation de privilège.\r\n" + exception.Message);
                            }

                            // The application exits whether or not the elevated process started,
                            // so the second stage only runs in the new process.
                            Application.Exit();
                            return;

                        }

                    }

                }
                else
                {
                    // The first argument must be exactly "-super", followed by at least one more;
                    // any arguments after the folder are ignored.
                    if (Program.commandLineArgs[0] != "-super" || Program.commandLineArgs.Length < 2)
                    {
                        MessageBox.Show("Ligne de commande incorrecte.");
                        Application.Exit();
                        return;
                    }

                    destFolder = Program.commandLineArgs[1];

                    // The direction is reversed from the first stage: the staging folder is now
                    // the source and the folder passed in is the destination.
                    majFolder = new MajFolder(destFolderTemp, destFolder);
                    if (!majFolder.CheckConfigOk(true, "lannevel.exe"))
                        return;


                    labelEnCours.Visible = true;
                    Cursor = Cursors.WaitCursor;
                    Application.DoEvents();

                    Boolean resultatMaj = majFolder.MettreAJourStation();

                    Cursor = Cursors.Arrow;
                    Application.DoEvents();

                    if (!resultatMaj)
                    {
                        MessageBox.Show("Une erreur est survenue.\r\nLa mise à jour est avandonnée.\r\nErreur : " + majFolder.LastMessageError);
                        Application.Exit();
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Mise à jour terminé.");
                        Application.Exit();
                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception from either stage ends up here; the form stays open, so the user
                // can click again.
                Cursor = Cursors.Arrow;
                Application.DoEvents();
                MessageBox.Show("Une erreur est survenue.\r\nLa mise à jour n'a peut-être pas été à son terme.\r\nErreur : " + ex.Message);
            }


        }

        private void LoadGynClient()
        {
            // The null check means the configuration is loaded only once, even across repeated
            // clicks.
            if (gynClient == null)
            {
                gynClient = new GynClient();
                gynClient.loadClientConfig("", "CNX");
            }
        }
    }
}
