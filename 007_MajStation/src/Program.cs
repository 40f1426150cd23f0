using System;
using System.Windows.Forms;

namespace MajStation
{
    static class Program
    {
        // Arguments de la ligne de commande : vide à l'étape 1, "-super <dossier d'installation>" à l'étape 2
        public static string[] commandLineArgs;

        [STAThread]
        static void Main(string[] args)
        {
            commandLineArgs = args;
            Application.EnableVisualStyles();
            Application.Run(new fMain());
        }
    }
}
