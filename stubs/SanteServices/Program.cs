// Stand-in for the national health web services (see SoapServer.cs): the program that starts it.
using System;
using System.Threading;

namespace SanteServicesStandIn
{
    /// <summary>
    /// SanteServices.exe port [dossier du certificat] : écoute sur 127.0.0.1:port, en HTTPS avec un
    /// certificat de test fait par openssl dans ce dossier quand il est donné.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("SanteServices.exe port [dossier du certificat HTTPS]");
                return 1;
            }
            using (SanteServer server = new SanteServer(port, args.Length > 1 ? SanteServer.CreateCertificate(args[1]) : null))
            {
                server.Start();
                Console.WriteLine("ApCV          " + server.Url("/wssoap/apcv/auth/1/0"));
                Console.WriteLine("ePrescription " + server.Url("/eprescription"));
                Console.WriteLine("AAT           " + server.Url("/aat"));
                Console.WriteLine("DMP GDP       " + server.Url("/dmp/gdp"));
                if (server.Certificate != null)
                    Console.WriteLine("Certificat    " + server.Certificate.Thumbprint);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
