/*
 * Checks the Ordonnance and Interop query helpers against the shared Firebird fixture database,
 * using rows the tests insert themselves. The first test builds one prescription for patient 42
 * with two lines, one prescription record per line with one of them stopped, and two intake
 * moments saved out of order. It reads them back to check ordering, exact decimals and which
 * treatments are still ongoing, then checks line templates and ePrescription traces. The second
 * test inserts gateways, shortcuts, and HL7 patient and stay rows, then checks the lookups. Single
 * and Count assertions assume no other rows exist for patient 42, doctor 5 or these codes.
 */
using System;
using System.Linq;
using RallaLin.database;
using RallaLin.query;
using Xunit;

namespace RallaLin.Tests
{
    public class OrdonnanceInteropTests : IClassFixture<FirebirdDb>
    {
        /// <summary>
        /// The connection belongs to the class fixture, so the tests do not close it.
        /// </summary>
        private readonly Connexion cnx;
        public OrdonnanceInteropTests(FirebirdDb db) { cnx = db.Cnx; }

        [Fact]
        public void Ordonnance_LinesIntakeMomentsAndOngoingTreatments()
        {
            DateTime today = DateTime.Today;
            var ordo = new ORD_ORDONNANCE(cnx) { code_patient = 42, code_medecin = 5, date_creation = today };
            // The save fills code_ordonnance, and every child row below refers to it.
            ordo.saveToDB();
            var amox = new ORD_LIGNE_ORDONNANCE(cnx) { code_ordonnance = ordo.code_ordonnance, no_ordre = 1, libelle = "AMOXICILLINE 1 g", prix = 3.15m };
            var para = new ORD_LIGNE_ORDONNANCE(cnx) { code_ordonnance = ordo.code_ordonnance, no_ordre = 2, libelle = "PARACETAMOL 1 g" };
            // The lines are saved before the prescription and moment rows because those rows need
            // the generated code_ligne.
            amox.saveToDB();
            para.saveToDB();
            new ORD_LIGNE_PRESCRIPTION(cnx) { code_ordonnance = ordo.code_ordonnance, code_ligne = amox.code_ligne, date_debut_trt = today.AddDays(-2), date_fin_trt = today.AddDays(5) }.saveToDB();
            // Both treatments span from two days ago to five days ahead, but this one was stopped
            // yesterday, so only the first line counts as ongoing.
            new ORD_LIGNE_PRESCRIPTION(cnx) { code_ordonnance = ordo.code_ordonnance, code_ligne = para.code_ligne, date_debut_trt = today.AddDays(-2), date_fin_trt = today.AddDays(5), date_arret_trt = today.AddDays(-1) }.saveToDB();
            // num_ordre 2 is saved before num_ordre 1, so the read-back order checked below shows
            // the query sorts its results instead of returning them in insert order.
            new ORD_LIGNE_MOMENT_PRISE(cnx) { code_ordonnance = ordo.code_ordonnance, code_ligne = amox.code_ligne, num_ordre = 2, quantite = 1, moment_prise = "soir" }.saveToDB();
            new ORD_LIGNE_MOMENT_PRISE(cnx) { code_ordonnance = ordo.code_ordonnance, code_ligne = amox.code_ligne, num_ordre = 1, quantite = 0.5m, moment_prise = "matin" }.saveToDB();

            Assert.Equal(ordo.code_ordonnance, Ordonnance.OrdoForPatient(cnx, 42).Single().code_ordonnance);
            Assert.Equal(new[] { "AMOXICILLINE 1 g", "PARACETAMOL 1 g" }, Ordonnance.lignesForOrdo(cnx, ordo.code_ordonnance).Select(l => l.libelle));
            // Index 0 is the first line, and its price must come back as the exact decimal 3.15.
            Assert.Equal(3.15m, Ordonnance.lignesForOrdo(cnx, ordo.code_ordonnance)[0].prix);
            Assert.Equal(new[] { "matin", "soir" }, Ordonnance.prisesForOrdo(cnx, ordo.code_ordonnance).Select(m => m.moment_prise));
            Assert.Equal(0.5m, Ordonnance.prisesForOrdo(cnx, ordo.code_ordonnance)[0].quantite);
            Assert.Equal(2, Ordonnance.prescriptionsForOrdo(cnx, ordo.code_ordonnance).Count);

            // With 0 as the last argument, ongoing lines are taken from every prescription of the
            // patient.
            Assert.Equal(new[] { amox.code_ligne }, Ordonnance.lignesEnCours(cnx, 42, 0).Select(l => l.code_ligne));
            Assert.Equal(new[] { amox.code_ligne }, Ordonnance.prescriptionsEnCours(cnx, 42, 0).Select(p => p.code_ligne));
            // Both moments belong to the ongoing line, so both are returned.
            Assert.Equal(2, Ordonnance.momentsEnCours(cnx, 42, 0).Count);
            // Passing this prescription's own code leaves it out, and because it is the patient's
            // only prescription, nothing remains.
            Assert.Empty(Ordonnance.lignesEnCours(cnx, 42, ordo.code_ordonnance));

            // Line templates: the LAP ones hold XML, the others plain text.
            new ORD_LIGNE_TYPE(cnx) { code_medecin = 5, genre = ORD_LigneGenre_Enum.TP_MEDIC, libelle = "LAP", donnees = GynDataUtil.StringToBytes("<ligne/>") }.saveToDB();
            new ORD_LIGNE_TYPE(cnx) { code_medecin = 5, genre = ORD_LigneGenre_Enum.TP_MEDIC, libelle = "Texte", donnees = GynDataUtil.StringToBytes("1 cp le soir") }.saveToDB();
            // With true, only the template holding XML is returned; with false, only the
            // plain-text one.
            Assert.Equal(new[] { "LAP" }, Ordonnance.lignesTypes(cnx, 5, true).Select(l => l.libelle));
            Assert.Equal("1 cp le soir", GynDataUtil.BytesToString(Ordonnance.lignesTypes(cnx, 5, false).Single().donnees));

            // ePrescription traces of the station: after the last sending, up to midnight today.
            var trace = new TRC_EPRESCRIPTION(cnx) { code_medecin = 5, dh_action = today.AddHours(-12), action = "creer" };
            trace.saveToDB();
            // A trace from 12 hours ago is found when the bound is yesterday.
            Assert.Equal(new[] { trace.code_trace_eprescription }, Ordonnance.GetTracesPosteForMedecin(cnx, 5, today.AddDays(-1)).Select(t => t.code_trace_eprescription));
            // With the bound equal to the trace time, the trace is excluded, so the lower bound is
            // strict.
            Assert.Empty(Ordonnance.GetTracesPosteForMedecin(cnx, 5, today.AddHours(-12)));
        }

        [Fact]
        public void Interop_GatewaysShortcutsAndHL7PatientAndStay()
        {
            // The options XML contains an accented element name, which checks that the byte
            // conversion keeps non-ASCII characters intact.
            var labo = new OPT_INTERFACE(cnx) { libelle = "Labo", mnemonique = "LABO_HL7", type_interface = TypeInterface_Enum.JalladexHL7, options = GynDataUtil.StringToBytes("<options><sérveur>labo</sérveur></options>") };
            labo.saveToDB();
            new OPT_INTERFACE(cnx) { libelle = "Agenda", mnemonique = "AGENDA", type_interface = TypeInterface_Enum.Sigems }.saveToDB();
            // The gateways come back ordered by libelle rather than in insert order.
            Assert.Equal(new[] { "Agenda", "Labo" }, Interop.interfaces(cnx, null).Select(i => i.libelle));
            // The lower-case mnemonic finds the upper-case stored one, so this lookup ignores
            // case.
            OPT_INTERFACE hl7 = Interop.interfaces(cnx, null, "labo_hl7").Single();
            Assert.Equal(TypeInterface_Enum.JalladexHL7, hl7.type_interface);
            Assert.Equal("<options><sérveur>labo</sérveur></options>", GynDataUtil.BytesToString(hl7.options));

            // The two shortcuts differ only in their groups lists, ",2," and ",3,", which the
            // group filter below uses to tell them apart.
            foreach (var r in new[] { new OPT_RACCOURCI(cnx) { libelle = "Calculatrice", chemin = "calc", parametres = "-s", groups = ",2,", users = "*", computername = "*" },
                                      new OPT_RACCOURCI(cnx) { libelle = "Autre groupe", chemin = "x", parametres = "", groups = ",3,", users = "*", computername = "*" } })
            {
                r.BeginEdit();
                r.saveToDB(null);
            }
            // Group 2 must keep only the first shortcut, while users and computername are "*" on
            // both.
            OPT_RACCOURCI calc = Interop.raccourcis(cnx, null, 2, 5, "POSTE1").Single();
            Assert.Equal("-s", calc.parametres);

            new HL7_PATIENT(cnx) { code_interface = labo.code_interface, ipp = "IPP1", nom = "Dupont", prenom = "Léa", date_naissance = new DateTime(1990, 5, 4) }.saveToDB();
            new HL7_SEJOUR(cnx) { code_interface = labo.code_interface, ipp = "IPP1", iep = "IEP9", uf = "MAT", date_debut = new DateTime(2024, 6, 1, 9, 0, 0) }.saveToDB();
            Assert.Equal("Dupont", Interop.itemHL7ForInterfaceIPP(cnx, null, labo.code_interface, "IPP1").nom);
            // Lower-case name prefixes, one of them accented, must match the stored patient; the
            // empty third argument is passed together with the birth date.
            Assert.Equal("IPP1", Interop.HL7Patients(cnx, null, hl7, "dup", "lé", "", new DateTime(1990, 5, 4)).Single().ipp);
            // A stay is found by gateway, IPP and IEP together.
            Assert.Equal("MAT", Interop.sejourHL7ForInterfaceIPPISP(cnx, null, labo.code_interface, "IPP1", "IEP9").uf);
            Assert.Single(Interop.sejoursHL7ForInterfaceIPP(cnx, null, labo.code_interface, "IPP1"));
        }
    }
}
