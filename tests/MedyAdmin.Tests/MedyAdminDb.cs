using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using RallaLin.database;
using RallaLin.query;

namespace MedyAdmin.Tests
{
    /// <summary>
    /// A fresh database made by tools/create-db.sh from the shipped schema (the Firebird server runs:
    /// tools/prepare.d/10-firebird.sh) and its gynelog.ini, as in the RallaLin tests. The
    /// Superviseur gets the password "sup"; Martin Paul ("secret") may log in, Bloqué Jean (his
    /// group refuses logins) may not.
    /// </summary>
    public sealed class MedyAdminDb : IDisposable
    {
        public static readonly string Password = Environment.GetEnvironmentVariable("FIREBIRD_PASSWORD") ?? "masterkey";
        public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "medyadmin-" + Guid.NewGuid().ToString("N"))).FullName;
        public readonly string File = "/tmp/medyadmin-" + Guid.NewGuid().ToString("N") + ".fdb";
        public readonly string Ini;
        public readonly Connexion Cnx;
        public readonly int MartinCode;

        public MedyAdminDb()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(Path.Combine(root, "tools", "create-db.sh"))) root = Path.GetDirectoryName(root);
            var psi = new ProcessStartInfo("bash", "tools/create-db.sh " + File) { WorkingDirectory = root, UseShellExecute = false, RedirectStandardError = true };
            psi.EnvironmentVariables["FIREBIRD_PASSWORD"] = Password;
            using (var p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception("create-db.sh: " + err);
            }
            Directory.CreateDirectory(Path.Combine(Dir, "MODELE"));
            Ini = Path.Combine(Dir, "gynelog.ini");
            System.IO.File.WriteAllText(Ini, "[CNX]\r\nDataBaseType=FireBird\r\nDataBaseName=" + File + "\r\nHost=127.0.0.1\r\nPort=3050\r\nLogin=SYSDBA\r\nPassword=" + Password
                + "\r\n[CHEMINS]\r\nModele=" + Path.Combine(Dir, "MODELE") + "\r\n");
            Cnx = GynDataUtil.ConnexionFromIniFile(Ini, out _);

            GLB_MEDECIN sup = Medecin.Superviseur(Cnx);
            sup.mot_passe_medecin = "sup";
            if (!sup.saveToDB()) throw new Exception(sup.lastError);
            var martin = new GLB_MEDECIN(Cnx) { nom = "Martin", prenom = "Paul", mot_passe_medecin = "secret", code_groupe = sup.code_groupe, peut_se_loguer = -1 };
            if (!martin.saveToDB()) throw new Exception(martin.lastError);
            MartinCode = martin.code_medecin;
            var ferme = new GLB_GROUPE(Cnx) { lib_groupe = "Fermé", peut_se_loguer = 0 };
            if (!ferme.saveToDB()) throw new Exception(ferme.lastError);
            var bloque = new GLB_MEDECIN(Cnx) { nom = "Bloqué", prenom = "Jean", mot_passe_medecin = "x", code_groupe = ferme.code_groupe, peut_se_loguer = 0 };
            if (!bloque.saveToDB()) throw new Exception(bloque.lastError);
        }

        public void Dispose()
        {
            Cnx.Close();
            FbConnection.DropDatabase(Cnx.connectionString);
            Directory.Delete(Dir, true);
        }
    }
}
