/*
 * Writes a temporary MySQL-type ini file that points at a local MariaDB server, builds a Connexion
 * from it and runs the shared round-trip check. It then adds two checks of its own: an inserted
 * shortcut row gets its generated key back, and doctor login compares the password
 * case-sensitively. The ini file is deleted as soon as the connection is built, so nothing after
 * that can read it again.
 */
using System;
using System.IO;
using RallaLin.database;
using Xunit;

namespace RallaLin.Tests
{
    /// <summary>The MySQL branch on MariaDB (tools/prepare.d/20-mariadb.sh: user gyn, base gyndata_test).</summary>
    public class MariaDbTests
    {
        [Fact]
        public void TableClass_RoundTripOnMariaDb()
        {
            // A fresh GUID in the name keeps concurrent runs from writing to the same ini file.
            string ini = Path.Combine(Path.GetTempPath(), "rallalin-mysql-" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(ini, "[CNX]\r\nDataBaseType=MySQL\r\nDataBaseName=gyndata_test\r\nHost=127.0.0.1\r\nPort=3306\r\nLogin=gyn\r\nPassword=gyn\r\n");
            Connexion cnx = GynDataUtil.ConnexionFromIniFile(ini, out _);
            File.Delete(ini);
            // The DataBaseType=MySQL entry must select the mysql provider; otherwise the checks
            // below would run on another branch.
            Assert.Equal(Connexion.mysql, cnx.DatabaseProvider);
            GynDataTests.RoundTrip(cnx);

            var raccourci = new OPT_RACCOURCI(cnx) { libelle = "Calculatrice", chemin = "calc", parametres = "-s", groups = "*", users = "*", computername = "*" };
            // The shortcut is put in edit mode before saving, the same order the other shortcut
            // test uses.
            raccourci.BeginEdit();
            raccourci.saveToDB(null);
            Assert.True(raccourci.code_raccourci > 0); // its own insert reads the generated key

            // The password column compares case-sensitively, as on Firebird.
            var med = new GLB_MEDECIN(cnx) { nom = "Casse", prenom = Guid.NewGuid().ToString("N"), code_groupe = 1, mot_passe_medecin = "s3cret" };
            // lastError becomes the failure message when the insert fails.
            Assert.True(med.saveToDB(), med.lastError);
            Assert.Equal(med.code_medecin, RallaLin.query.Medecin.medecinLogin(cnx, "Casse", med.prenom, "s3cret").code_medecin);
            // The same password in upper case must find no doctor.
            Assert.Null(RallaLin.query.Medecin.medecinLogin(cnx, "Casse", med.prenom, "S3CRET"));
            // Because prenom is a new GUID on each run, a row left over from an earlier failed run
            // cannot match this login.
            med.deleteFromDB(null);
            cnx.Close();
        }
    }
}
