/*
 * Checks Param's storage of global and per-doctor parameters, the date-overlap search for
 * replacements, and Medecin's login, group list, doctor list and password-reset journal lookups.
 * All of it runs on the shared Firebird fixture database, whose existing Superviseur group and
 * doctor appear in the expected lists. A parameter saved with a doctor code is read back per
 * doctor; one saved without a doctor code is global.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RallaLin.database;
using RallaLin.query;
using Xunit;

namespace RallaLin.Tests
{
    public class ParamMedecinTests : IClassFixture<FirebirdDb>
    {
        private readonly Connexion cnx;
        public ParamMedecinTests(FirebirdDb db) { cnx = db.Cnx; }

        [Fact]
        public void Param_GlobalAndDoctorParameters()
        {
            // An empty list means no existing rows to update, and with no doctor code the
            // parameter is stored as a global one.
            Param.SaveParam(cnx, new List<OPT_PARAM_MEDECIN>(), "VERSION.LAP", "2024.1");
            Param.SaveParam(cnx, new List<OPT_PARAM_MEDECIN>(), "ECR_ZOOM", 120, null, 5);
            Param.SaveParam(cnx, new List<OPT_PARAM_MEDECIN>(), "ECR_SOMBRE", true, null, 5);

            Assert.Equal("2024.1", Param.paramGlobal(cnx, "VERSION.LAP").valeur_chaine);
            // A parameter saved for doctor 5 is not visible through the global lookup.
            Assert.Null(Param.paramGlobal(cnx, "ECR_ZOOM"));
            // The prefix "ECR" collects both screen parameters of doctor 5, keyed by name.
            Dictionary<string, OPT_PARAM_MEDECIN> ecran = Param.paramsMedecin(cnx, 5, "ECR");
            // The keys are sorted first, so the check does not depend on the dictionary's order.
            Assert.Equal(new[] { "ECR_SOMBRE", "ECR_ZOOM" }, ecran.Keys.OrderBy(k => k));
            Assert.True(Param.IsParamMedecinActivated(cnx, ecran.Values.ToList(), 5, "ECR_SOMBRE"));

            List<OPT_PARAM_MEDECIN> liste = Param.Opt_Param_Medecins(cnx, 5, "ECR_ZOOM");
            // Passing the rows already loaded makes this save update the existing parameter; the
            // Single check below confirms no second row was added.
            Param.SaveParam(cnx, liste, "ECR_ZOOM", 90);
            Assert.Equal(90, Param.Opt_Param_Medecin(cnx, 5, "ECR_ZOOM").valeur_num);
            Assert.Single(Param.Opt_Param_Medecins(cnx, "ECR_ZOOM"));
            // Saving a fractional value to this numeric parameter throws ArgumentException.
            Assert.Throws<ArgumentException>(() => Param.SaveParam(cnx, liste, "ECR_ZOOM", 1.5));
        }

        [Fact]
        public void Param_SearchRemplacementFindsEveryOverlappingPeriod()
        {
            // The replacement covers 10 to 20 March for replacing doctor 9.
            var rempl = new PAR_LISTE_REMPLACEMENT(cnx) { code_medecin = -1, code_remplacant = 9, date_debut = new DateTime(2024, 3, 10), date_fin = new DateTime(2024, 3, 20) };
            rempl.saveToDB();

            // A search period containing the whole replacement finds it, and so does one
            // overlapping only its end.
            Assert.Equal(rempl.code_liste_rempl, Param.searchRemplacement(cnx, 9, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)).code_liste_rempl);
            Assert.Equal(rempl.code_liste_rempl, Param.searchRemplacement(cnx, 9, new DateTime(2024, 3, 15), new DateTime(2024, 3, 25)).code_liste_rempl);
            // A period starting the day after the end finds nothing, which shows as a result with
            // code 0 rather than null.
            Assert.Equal(0, Param.searchRemplacement(cnx, 9, new DateTime(2024, 3, 21), new DateTime(2024, 3, 31)).code_liste_rempl);
            Assert.Equal(0, Param.searchRemplacement(cnx, 8, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)).code_liste_rempl);
        }

        [Fact]
        public void Medecin_LoginGroupsAndDoctorsList()
        {
            var medecins = new GLB_GROUPE(cnx) { lib_groupe = "Médecins", est_medecin = -1, peut_se_loguer = -1 };
            medecins.saveToDB();
            // The inactive group must not appear in the group list.
            new GLB_GROUPE(cnx) { lib_groupe = "Anciens", inactif = -1 }.saveToDB();
            var martin = new GLB_MEDECIN(cnx) { nom = "Martin", prenom = "Paul", mot_passe_medecin = "s3cret", code_groupe = medecins.code_groupe, est_medecin = -1 };
            martin.saveToDB();
            new GLB_MEDECIN(cnx) { nom = "Petit", prenom = "Luc", code_groupe = medecins.code_groupe, est_medecin = -1, inactif = -1 }.saveToDB();

            Assert.Equal(martin.code_medecin, Medecin.medecinLogin(cnx, "Martin", "Paul", "s3cret").code_medecin);
            Assert.Null(Medecin.medecinLogin(cnx, "Martin", "Paul", "S3CRET"));
            // Superviseur comes from the fixture's data, not from this test.
            Assert.Equal(new[] { "Médecins", "Superviseur" }, Medecin.groupes(cnx).Select(g => g.lib_groupe));
            Assert.Equal(new[] { "Martin", "Superviseur" }, Medecin.medecins(cnx).Select(m => m.nom));
            // With the sixth argument true, the existing Superviseur entry drops out of the list.
            Assert.Equal(new[] { "Martin" }, Medecin.medecins(cnx, null, false, false, false, true).Select(m => m.nom));
            // With the third and fourth arguments true, the inactive doctor is listed and
            // Superviseur is not.
            Assert.Equal(new[] { "Martin", "Petit" }, Medecin.medecins(cnx, null, true, true).Select(m => m.nom));
        }

        [Fact]
        public void Medecin_PasswordResetJournalMatchesExactCodes()
        {
            foreach (string signature in new[] { "RAZPWD_1_2", "RAZPWD_10_2", "RAZPWD_1_12", "RAZPWD_3_21" })
                new WRK_JOURNAL(cnx) { type_element = 4, signature = signature, date_action = DateTime.Now }.saveToDB();

            // Filtering on 1 for the first number matches 1_2 and 1_12 but not 10_2, so each
            // number is compared exactly rather than as a prefix; 0 leaves the second number
            // unfiltered.
            Assert.Equal(new[] { "RAZPWD_1_12", "RAZPWD_1_2" }, Medecin.journauxPasswordPin(cnx, 1, 0).Select(j => j.signature).OrderBy(s => s, StringComparer.Ordinal));
            // Filtering on 2 for the second number matches 1_2 and 10_2 but neither 1_12 nor 3_21.
            // Ordinal sorting makes the expected order fixed.
            Assert.Equal(new[] { "RAZPWD_10_2", "RAZPWD_1_2" }, Medecin.journauxPasswordPin(cnx, 0, 2).Select(j => j.signature).OrderBy(s => s, StringComparer.Ordinal));
            Assert.Equal("RAZPWD_1_2", Medecin.journauxPasswordPin(cnx, 1, 2).Single().signature);
        }
    }
}
