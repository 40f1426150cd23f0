/*
 * Builds a throwaway Firebird database for one test class. The constructor walks up from the test
 * binaries to the folder that holds tools/create-db.sh and runs that script to create the database
 * file. It then writes an ini file pointing at the database and opens a Connexion from it, as the
 * programs do. WriteIni can write further ini files into the same temporary folder, for instance
 * with a wrong password. Dispose closes the connection, drops the database and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using RallaLin.database;

namespace RallaLin.Tests
{
    /// <summary>
    /// A fresh database made by tools/create-db.sh from the shipped schema (the Firebird server runs:
    /// tools/prepare.d/10-firebird.sh), opened from a gynelog.ini the test writes, as the programs do.
    /// </summary>
    public sealed class FirebirdDb : IDisposable
    {
        /// <summary>
        /// Used both by the creation script and in the ini file, so the two always agree.
        /// </summary>
        public static readonly string Password = Environment.GetEnvironmentVariable("FIREBIRD_PASSWORD") ?? "masterkey";
        /// <summary>
        /// A new GUID-named temporary folder per instance holds the ini files.
        /// </summary>
        public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rallalin-db-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// A GUID in the file name gives each instance its own database file.
        /// </summary>
        public readonly string File = "/tmp/rallalin-" + Guid.NewGuid().ToString("N") + ".fdb";
        public readonly string Ini;
        public readonly Connexion Cnx;

        public FirebirdDb()
        {
            // Starts from the test binaries and climbs parent folders until one contains
            // tools/create-db.sh.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(Path.Combine(root, "tools", "create-db.sh"))) root = Path.GetDirectoryName(root);
            // Standard error is redirected so that a failure message can carry the script's
            // output.
            var psi = new ProcessStartInfo("bash", "tools/create-db.sh " + File) { WorkingDirectory = root, UseShellExecute = false, RedirectStandardError = true };
            psi.EnvironmentVariables["FIREBIRD_PASSWORD"] = Password;
            using (var p = Process.Start(psi))
            {
                // Standard error is read to the end before waiting, so the script cannot block on
                // a full pipe.
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception("create-db.sh: " + err);
            }
            Ini = WriteIni(Password);
            Cnx = GynDataUtil.ConnexionFromIniFile(Ini, out _);
        }

        public string WriteIni(string password, string name = "gynelog.ini")
        {
            string ini = Path.Combine(Dir, name);
            // The [CNX] section that the connection is opened from, pointing at the local server
            // on port 3050.
            System.IO.File.WriteAllText(ini, "[CNX]\r\nDataBaseType=FireBird\r\nDataBaseName=" + File + "\r\nHost=127.0.0.1\r\nPort=3050\r\nLogin=SYSDBA\r\nPassword=" + password + "\r\n");
            return ini;
        }

        public void Dispose()
        {
            Cnx.Close();
            // The database is dropped through the closed connection's connection string.
            FbConnection.DropDatabase(Cnx.connectionString);
            Directory.Delete(Dir, true);
        }
    }
}
