using System;
using System.Windows.Forms;
using Bravizo.Kernel;

namespace Bertillon.Example
{
    static class Program
    {
        /// <summary>
        /// Bertillon.Example base [adresse des pages] : ouvre la base de codification Sqlite et montre
        /// une vue par classification, puis l'arbre ATC et les monographies du moteur DorroRo. Les
        /// pages des codes sont demandées à l'adresse donnée (par défaut ce poste) suivie de la
        /// classification et du code.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage : Bertillon.Example <base de codification> [adresse des pages]");
                return 1;
            }
            AppClient.MainCnx = new ClientProvider { ConnectionType = Connection_Type.Sqlite, Database = args[0] };
            AppClient.MainCnx.Open();
            Application.EnableVisualStyles();
            var host = new BertillonHost(args.Length > 1 ? args[1] : "http://127.0.0.1:8080/");
            host.Load += (s, e) =>
            {
                foreach (ClassificationType type in new[] { ClassificationType.CIM10, ClassificationType.CCAM, ClassificationType.CISP, ClassificationType.LOINC, ClassificationType.DRC })
                    host.Open(type);
                host.OpenAtc();
                host.OpenDalverex();
            };
            Application.Run(host);
            return 0;
        }
    }
}
