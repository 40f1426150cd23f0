using System;
using System.IO;
using RallaLin.database;
using RallaLin.query;
using RallaLin.Tests;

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
        private readonly FirebirdDb db = new FirebirdDb();
        public static string Password => FirebirdDb.Password;
        public string Dir => db.Dir;
        public Connexion Cnx => db.Cnx;
        public readonly string Ini;
        public readonly int MartinCode;

        public MedyAdminDb()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "MODELE"));
            Ini = db.WriteIni(Password);
            System.IO.File.AppendAllText(Ini, "[CHEMINS]\r\nModele=" + Path.Combine(Dir, "MODELE") + "\r\n");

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
            db.Dispose();
        }
    }
}
