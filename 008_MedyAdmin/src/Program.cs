using System;
using System.Windows.Forms;
using RallaLin.database;
using RallaLin.UI;

namespace MedyAdmin
{
    static class Program
    {
        /// <summary>Screen DPI / 96, set by FrmMedyAdmin (1 at 96 DPI, 1.5 at 144 DPI).</summary>
        public static float ratioDPI = 1f;
        /// <summary>Per-user data folder, ending with a backslash (set by FrmMedyAdmin).</summary>
        public static string AppDataFolder;
        public static MedyExt medyExt;
        public static GLB_MEDECIN currentUser;
        public static GLB_GROUPE currentUserGroup;
        public static FrmMedyAdmin fMain;

        /// <summary>A size in pixels at 96 DPI, scaled to the screen's DPI.</summary>
        public static int MakeRatioDPI(int value)
        {
            return (int)(value * ratioDPI);
        }

        /// <summary>
        /// Creates the main form with the command line (-inifile=, -autologin=, -action=, -menu=)
        /// and runs it, unless the program already runs: its window is then brought forward.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            fMain = new FrmMedyAdmin();
            if (fMain.IsAlreadyRunning()) return;
            fMain.macroPrepare(args);
            Application.Run(fMain);
        }
    }
}
