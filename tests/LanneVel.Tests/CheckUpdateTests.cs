/*
 * End-to-end tests of LanneVel.exe's update check. Each test seeds a fresh Firebird database with
 * doctors and a stored LAP version. Run then serves one versions JSON over loopback HTTP and
 * launches the executable under Mono against the database's ini. The tests read back the
 * WRK_MESSAGE rows the executable wrote and the per-doctor LAST_CHECK_UPDATE and
 * CHECK_UPDATE_PERIOD parameters. Seed must come before Run, because the executable reads the
 * doctors and VERSION.LAP from the database; Run appends to the ini, and each test calls it once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using RallaLin.database;
using RallaLin.query;
using RallaLin.Tests;
using Xunit;

namespace LanneVel.Tests
{
    /// <summary>
    /// LanneVel.exe run as its users run it, on a fresh database, with the available versions served
    /// by a local HTTP listener that its gynelog.ini names ([LanneVel] VersionsUrl).
    /// </summary>
    public class CheckUpdateTests
    {
        /// <summary>
        /// Resolved next to the test assembly, so LanneVel.exe has to be present in the test output
        /// directory.
        /// </summary>
        private static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanneVel.exe");

        [Fact]
        public void NewerVersion_MessageToEachEligibleDoctor()
        {
            using (var db = new FirebirdDb())
            {
                // The stored LAP version 1.0 equals the served one, so only the RallaLin version
                // 1.1.0 is newer here.
                int[] doctors = Seed(db.Cnx, "1.0");
                Run(db, "1.1.0", "1.0"); // the build gives the suite 1.0.0

                // Single() fails if the inactive doctor or the locum also got a message, so this
                // checks that only the active doctor, doctors[0], is eligible.
                WRK_MESSAGE msg = Messages(db.Cnx).Single();
                Assert.Equal(doctors[0], msg.code_destinataire);
                Assert.Equal(Medecin.Superviseur(db.Cnx).code_medecin, msg.code_emetteur);
                Assert.Equal("Nouvelle version disponible", msg.titre);
                Assert.Contains("Une nouvelle version de RallaLin (v 1.1.0 du 01/06/2025) est disponible", msg.texte_message);
                // The check date is stored as the string DateTime.Today.ToString(), so the test
                // and the executable must format dates the same way.
                Assert.Equal(DateTime.Today.ToString(), Param.Opt_Param_Medecin(db.Cnx, doctors[0], "LAST_CHECK_UPDATE").valeur_chaine);
                // No period was saved beforehand, yet the doctor ends with one of 30 days.
                Assert.Equal(30, Param.Opt_Param_Medecin(db.Cnx, doctors[0], "CHECK_UPDATE_PERIOD").valeur_num);
            }
        }

        [Fact]
        public void SameVersions_NoMessage()
        {
            using (var db = new FirebirdDb())
            {
                Seed(db.Cnx, "1.0");
                // 1.0.0 matches the build version and 1.0 matches the seeded VERSION.LAP, so
                // nothing is newer.
                Run(db, "1.0.0", "1.0");
                Assert.Empty(Messages(db.Cnx));
            }
        }

        [Fact]
        public void PeriodNotElapsed_NoMessage()
        {
            using (var db = new FirebirdDb())
            {
                int[] doctors = Seed(db.Cnx, "1.0");
                int late = doctors[0];
                // A second active doctor in the doctors' group, because doctors[3] is the group
                // code that Seed returns.
                var recentDoctor = new GLB_MEDECIN(db.Cnx) { nom = "Récent", code_groupe = doctors[3], est_medecin = -1 };
                recentDoctor.saveToDB();
                int recent = recentDoctor.code_medecin;
                // The late doctor has no period of its own, and 40 days back is past the 30 days
                // the first test sees written, so it is due.
                Param.SaveParam(db.Cnx, new List<OPT_PARAM_MEDECIN>(), "LAST_CHECK_UPDATE", DateTime.Today.AddDays(-40).ToString(), null, late);
                // The recent doctor checked 5 days ago with a 30-day period, so it is not due.
                Param.SaveParam(db.Cnx, new List<OPT_PARAM_MEDECIN>(), "LAST_CHECK_UPDATE", DateTime.Today.AddDays(-5).ToString(), null, recent);
                Param.SaveParam(db.Cnx, new List<OPT_PARAM_MEDECIN>(), "CHECK_UPDATE_PERIOD", 30, null, recent);
                Run(db, "1.0.0", "2.0"); // a newer LAP only

                WRK_MESSAGE msg = Messages(db.Cnx).Single();
                Assert.Equal(late, msg.code_destinataire);
                Assert.Contains("Une nouvelle version  du LAP (v2.0 du 02/06/2025) est disponible", msg.texte_message);
                // The skipped doctor's check date is left untouched.
                Assert.Equal(DateTime.Today.AddDays(-5).ToString(), Param.Opt_Param_Medecin(db.Cnx, recent, "LAST_CHECK_UPDATE").valeur_chaine);
            }
        }

        /// <summary>Global VERSION.LAP, a doctors' group with an active doctor (returned first), an inactive one, a locum; returns their codes and the group's.</summary>
        private static int[] Seed(Connexion cnx, string lap)
        {
            // Saved without a doctor code, so it is the global value.
            Param.SaveParam(cnx, new List<OPT_PARAM_MEDECIN>(), "VERSION.LAP", lap);
            var medecins = new GLB_GROUPE(cnx) { lib_groupe = "Médecins", est_medecin = -1, peut_se_loguer = -1 };
            var remplacants = new GLB_GROUPE(cnx) { lib_groupe = "Remplaçants", est_medecin = -1, peut_se_loguer = -1, est_remplacant = -1 };
            medecins.saveToDB();
            remplacants.saveToDB();
            var actif = new GLB_MEDECIN(cnx) { nom = "Martin", code_groupe = medecins.code_groupe, est_medecin = -1 };
            var inactif = new GLB_MEDECIN(cnx) { nom = "Petit", code_groupe = medecins.code_groupe, est_medecin = -1, inactif = -1 };
            var remplacant = new GLB_MEDECIN(cnx) { nom = "Durand", code_groupe = remplacants.code_groupe, est_medecin = -1 };
            actif.saveToDB();
            inactif.saveToDB();
            remplacant.saveToDB();
            // Callers rely on this order: [0] is the active doctor and [3] is the group.
            return new[] { actif.code_medecin, inactif.code_medecin, remplacant.code_medecin, medecins.code_groupe };
        }

        private static List<WRK_MESSAGE> Messages(Connexion cnx)
        {
            return cnx.Find(cnx.CreateCommand("select * from WRK_MESSAGE"), r => new WRK_MESSAGE(cnx, r));
        }

        /// <summary>Serves the versions JSON on 127.0.0.1 and runs LanneVel.exe on the database's ini.</summary>
        private static void Run(FirebirdDb db, string rallalin, string lap)
        {
            // Binding to port 0 lets the OS pick a free port; stopping the probe frees that port
            // for the HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/version/version_dispo.json";
            // Appends a new [LanneVel] section with CRLF line ends, which points the executable at
            // the local URL.
            File.AppendAllText(db.Ini, "[LanneVel]\r\nVersionsUrl=" + url + "\r\n");
            byte[] json = Encoding.UTF8.GetBytes("{\"RallaLin\":{\"version\":\"" + rallalin + "\",\"date\":\"01/06/2025\"},\"LAP\":{\"version\":\"" + lap + "\",\"date\":\"02/06/2025\"}}");
            using (var http = new HttpListener())
            {
                http.Prefixes.Add("http://127.0.0.1:" + port + "/");
                http.Start();
                // Answers exactly one request with the JSON, then closes the response.
                Task serve = Task.Run(() =>
                {
                    HttpListenerContext ctx = http.GetContext();
                    ctx.Response.OutputStream.Write(json, 0, json.Length);
                    ctx.Response.Close();
                });
                // The paths are quoted so spaces survive, and the ini path is the only argument to
                // LanneVel.exe.
                var psi = new ProcessStartInfo("mono", "\"" + Exe + "\" \"" + db.Ini + "\"") { UseShellExecute = false };
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process p = Process.Start(psi))
                {
                    // Waits at most 120000 ms, two minutes, and requires exit code 0.
                    Assert.True(p.WaitForExit(120000));
                    Assert.Equal(0, p.ExitCode);
                }
                // Fails if the executable never fetched the URL, since GetContext blocks until a
                // request arrives.
                Assert.True(serve.Wait(1000));
            }
        }
    }
}
