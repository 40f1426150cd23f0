/*
 * Starts the WelteRo main form and, for users outside the Administrator role, keeps one running
 * instance that receives the arguments of later launches. Main prepares the form with its own
 * arguments before running it. A second launch raises StartupNextInstance, whose handler checks
 * the arguments and passes them to the same form through macroPrepare.
 */
using System;
using System.Security.AccessControl;
using System.Linq;
using System.Windows.Forms;
using System.Security.Principal;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;

namespace WelteRo
{
    static class Program
    {

        public static RallaLin.UI.MedyExt medyExt = new RallaLin.UI.MedyExt();
        public static string serverData = string.Empty;
        public static FrmWelteRo fMain = null;
        public static string rallaLinExeName = "rallalin.exe";
        public static string AppDataFolder;
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(params string[] Arguments)
        {
            Application.EnableVisualStyles();
            fMain = new FrmWelteRo();
            fMain.macroPrepare(Arguments);
             SingleInstanceApplication.Run(fMain, NewInstanceHandler);
         
        }
        public class SingleInstanceApplication : WindowsFormsApplicationBase
        {
            private SingleInstanceApplication()
            {
                WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
                bool hasAdministrativeRight = principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
                // Administrators get no single-instance behaviour, so each of their launches opens
                // its own form and NewInstanceHandler never runs for them.
                IsSingleInstance = !hasAdministrativeRight;
            }
            public static void Run(Form f, StartupNextInstanceEventHandler startupHandler)
            {
                SingleInstanceApplication app = new SingleInstanceApplication{MainForm = f };
                app.StartupNextInstance += startupHandler;
                // Skip(1) drops the executable path.
                app.Run(Environment.GetCommandLineArgs().Skip(1).ToArray());
            }
        }
        public static void NewInstanceHandler(object sender,StartupNextInstanceEventArgs e)
        {
            if (e.CommandLine.ToArray().Length == 0)
            {
                MessageBox.Show("Ne peut être démarré en dehors de RallaLin");
                return;
            }
            // Requires "-specialKey=" plus the current month, year, hour and day: March 2024 at
            // 14h on the 7th gives "-specialKey=0320241407".
            if (!e.CommandLine.ToArray().Any(t => t == "-specialKey=" + DateTime.Now.ToString("MMyyyyHHdd")))
            {
                MessageBox.Show("Appel incorrect, ne peut être démarré en dehors de RallaLin");
                return;
            }
           
            // Reuses the form created in Main, preparing it again with the new arguments.
            fMain.macroPrepare(e.CommandLine.ToArray());
            e.BringToForeground = true;
        }
}
}
