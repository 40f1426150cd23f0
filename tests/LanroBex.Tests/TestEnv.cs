using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using LanroBex;
using ProSanteConnectStandIn;
using SanteServicesStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroBex.Tests
{
    /// <summary>
    /// One settings file for the whole run (LanroBex keeps its state in static classes): the
    /// PKCS#11 module (SoftHSM2, token in a temp folder) and the Pro Santé Connect stand-in.
    /// </summary>
    internal static class TestEnv
    {
        public const string ClientId = "lanrobex-test";
        public const string Secret = "s3cret";
        public const string UserPin = "1234";
        public const string TokenLabel = "CPS TEST";

        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "lanrobex-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string IniFile = Path.Combine(Dir, "lanrobex.ini");
        public static readonly ProSanteConnectServer Psc;
        /// <summary>Stand-in of the national web services (ApCV, ePrescription, AAT, DMP), over HTTPS.</summary>
        public static readonly SanteServer Sante;
        public static readonly string LogDir = Path.Combine(Dir, "logs") + Path.DirectorySeparatorChar;

        static TestEnv()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "tokens"));
            string conf = Path.Combine(Dir, "softhsm2.conf");
            File.WriteAllText(conf, "directories.tokendir = " + Path.Combine(Dir, "tokens") + "\nobjectstore.backend = file\nlog.level = ERROR\n");
            Environment.SetEnvironmentVariable("SOFTHSM2_CONF", conf);

            Psc = new ProSanteConnectServer(FreePort(), ClientId, Secret);
            Psc.Start();
            Sante = new SanteServer(0, SanteServer.CreateCertificate(Path.Combine(Dir, "cert")));
            Sante.Start();
            // The stand-in's own test certificate is the only one trusted besides the usual checks.
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) =>
                errors == System.Net.Security.SslPolicyErrors.None || cert.GetCertHashString() == Sante.Certificate.Thumbprint;
            Directory.CreateDirectory(LogDir);

            File.WriteAllText(IniFile, string.Join("\n",
                "[CPS]", "Pkcs11Library=/usr/lib/softhsm/libsofthsm2.so",
                "[ProSanteConnect]", "URL=http://127.0.0.1:" + Psc.Port + "/auth/realms/test/protocol/openid-connect",
                "clientId=" + ClientId, "secretId=" + Secret,
                "[ApCV]", "Enabled=1", "URL=" + Sante.Url("/wssoap/apcv/auth/1/0"), "Log=1", "LogFolder=" + LogDir,
                "[DMP]", "Log=1", "LogFolder=" + LogDir, "LPS_Nom=LanroBex", "LPS_Version=1.0", ""));
            Context.ConfigIniFile = IniFile;
        }

        public static void Init() { }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Runs a program, returns its output; a non-zero exit fails the test.</summary>
        public static string Run(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, file + " " + args + ": " + output);
                return output;
            }
        }

        /// <summary>First path matching a pattern such as /usr/lib/*/libgs.so.10.</summary>
        public static string Find(string folder, string subfolderPattern, string name)
        {
            return Directory.GetDirectories(folder, subfolderPattern).Select(d => Path.Combine(d, name)).FirstOrDefault(File.Exists);
        }
    }
}
