/*
 * Drives the admin application's screens end to end against the shared fixture database. Each test
 * starts its own AdminApp on the fixture's ini file and opens a screen through the main form's
 * menu, the way the main window does. It then acts on the screen's controls through the helpers
 * and checks the status label and the rows, using direct count queries. Open logs in and, for
 * supervisor entries, answers the supervisor password dialog before waiting for the tab. UI work
 * goes through app.On or app.Post so that it runs on the application's thread, and private fields
 * are reached by name through AdminApp.Field. Whole-table counts assume that no other test in this
 * class leaves rows in that table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RallaLin.database;
using RallaLin.query;
using RallaLin.UI;
using Xunit;

namespace MedyAdmin.Tests
{
    /// <summary>The screens that show and edit data, each opened as FrmMedyAdmin opens it (activateTab).</summary>
    public class ScreensTests : IClassFixture<MedyAdminDb>
    {
        /// <summary>
        /// IClassFixture gives every test of the class one shared instance, so rows that one test
        /// saves stay visible to the others.
        /// </summary>
        private readonly MedyAdminDb db;
        public ScreensTests(MedyAdminDb db) { this.db = db; }

        /// <summary>Logs in as Martin Paul, opens the menu entry (the supervisor login first) and returns its tab.</summary>
        private static T Open<T>(AdminApp app, string key) where T : Control
        {
            // Logs in as the fixture's ordinary user who is allowed to log in; the password must
            // match the one MedyAdminDb stored.
            app.Login("Martin Paul", "secret");
            // WaitFor polls until the lambda returns a non-null value, so this yields the main
            // form only once it is visible.
            FrmMedyAdmin main = app.WaitFor(() => app.Main != null && app.Main.Visible ? app.Main : null, "main");
            // The menu list is read through reflection and waited for, because it may still be
            // null just after the form shows.
            var menus = app.WaitFor(() => AdminApp.Field<List<MedyAdminMenuItem>>(main, "_menus"), "menus");
            // Single throws if the key is missing or appears twice in the menu.
            MedyAdminMenuItem item = menus.Single(m => m.key == key);
            // Posted without waiting, because for supervisor entries activateTab shows the
            // password dialog, which has to be answered before the call can return.
            app.Post(main, () => AdminApp.Call(main, "activateTab", item));
            if (item.superviseur)
            {
                // Finds the open password dialog by its type name.
                Form dlg = app.Window("DlgLoginSuperviseur");
                // Types the supervisor password that the fixture set and confirms through the
                // dialog's AcceptButton.
                app.On(dlg, () => { AdminApp.Field<TextBox>(dlg, "txtPassword").Text = "sup"; dlg.AcceptButton.PerformClick(); });
            }
            // Tabs are keyed by the screen's type name, so T must be the exact class of the
            // screen; casting through object lets the tab value be cast to the generic T.
            return (T)(object)app.WaitFor(() => main.tabs.ContainsKey(typeof(T).Name) ? main.tabs[typeof(T).Name] : null, typeof(T).Name);
        }

        /// <summary>
        /// A button field may be a ToolStripButton or a plain Button; any other type makes the cast
        /// to Button throw. The click runs on the UI thread.
        /// </summary>
        private static void Click(AdminApp app, Control screen, string button)
        {
            object b = AdminApp.Field<object>(screen, button);
            app.On(screen, () => { if (b is ToolStripButton) ((ToolStripButton)b).PerformClick(); else ((Button)b).PerformClick(); });
        }

        /// <summary>
        /// Sets the text of the editor control bound to the column named by key, just as a user
        /// typing into it.
        /// </summary>
        private static void Type(AdminApp app, AdminEditor editor, string key, string text)
        {
            app.On(editor, () => editor.Editor(key).Text = text);
        }

        /// <summary>
        /// Pick selects the combo item whose displayed Choice text matches; Single throws if none
        /// or several match.
        /// </summary>
        private static void Pick(AdminApp app, AdminEditor editor, string key, string text)
        {
            var cbo = (ComboBox)editor.Editor(key);
            app.On(cbo, () => cbo.SelectedItem = cbo.Items.Cast<Choice>().Single(c => c.Text == text));
        }

        private int Count(string sql, params object[] values)
        {
            using (var cmd = AdminDb.Command(db.Cnx, sql, values)) return Convert.ToInt32(cmd.ExecuteScalar());
        }

        [Fact]
        public void ReferenceList_AddsRenames_AndDeletesOnlyATypeNoPatientUses()
        {
            // The -inifile argument points the application at the fixture's database.
            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                var screen = Open<RallaLin.UI.reference.LstTypeTel>(app, "reference.typetel");
                AdminList list = screen.list;
                Click(app, screen, "btnAdd");
                Type(app, list.editor, "lib_type_telephone", "Fax");
                Click(app, screen, "btnSave");
                // After the save, the new row is the selected one, so its generated code
                // identifies it for the queries that follow.
                int code = ((REF_TYPE_TELEPHONE)list.Selected).code_type_telephone;
                Assert.Equal(1, Count("select count(*) from REF_TYPE_TELEPHONE where code_type_telephone = @p0 and lib_type_telephone = 'Fax'", code));

                // Editing the selected row and saving again updates it rather than inserting a new
                // one, which the table count of 1 then shows.
                Type(app, list.editor, "lib_type_telephone", "Télécopie");
                Click(app, screen, "btnSave");
                Assert.Equal(1, Count("select count(*) from REF_TYPE_TELEPHONE where code_type_telephone = @p0 and lib_type_telephone = 'Télécopie'", code));
                Assert.Equal(1, Count("select count(*) from REF_TYPE_TELEPHONE"));

                // A patient whose third phone type points at this code puts the type in use, so
                // the delete below must be refused.
                var patient = new GLB_PATIENT(db.Cnx) { nom = "Durand", prenom = "Anne", type_tel3_conjoint = code };
                Assert.True(patient.saveToDB());
                Click(app, screen, "btnDelete");
                // The refusal appears only in the status label, and the row stays in the table.
                Assert.Equal("Suppression refusée : « Télécopie » est utilisé.", app.On(list, () => list.lblStatus.Text));
                Assert.Equal(1, Count("select count(*) from REF_TYPE_TELEPHONE"));

                // Once the patient is gone, nothing uses the type, so the same delete removes both
                // the row and the grid node.
                patient.deleteFromDB();
                Click(app, screen, "btnDelete");
                Assert.Equal(0, Count("select count(*) from REF_TYPE_TELEPHONE"));
                Assert.Equal(0, app.On(list, () => list.grid.Nodes.Count));
            }
        }

        [Fact]
        public void GroupAndUserAdded_TheUserLogsIn()
        {
            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                var groupes = Open<RallaLin.UI.user.LstGroupes>(app, "user.groupe");
                Click(app, groupes, "btnAdd");
                Type(app, groupes.list.editor, "lib_groupe", "Secrétariat");
                Click(app, groupes, "btnSave");
                // A group added with only a label gets -1 for peut_se_loguer, which allows logins;
                // the later login depends on this.
                Assert.Equal(-1, Medecin.groupes(db.Cnx).Single(g => g.lib_groupe == "Secrétariat").peut_se_loguer);

                FrmMedyAdmin main = app.Main;
                var menus = AdminApp.Field<List<MedyAdminMenuItem>>(main, "_menus");
                // Opened directly rather than through Open, because the session is already logged
                // in and Open would call Login again.
                app.Post(main, () => AdminApp.Call(main, "activateTab", menus.Single(m => m.key == "user.admin")));
                var users = (RallaLin.UI.user.LstUsersAdmin)app.WaitFor(() => main.tabs.ContainsKey("LstUsersAdmin") ? main.tabs["LstUsersAdmin"] : null, "users");
                AdminEditor editor = users.list.editor;
                Click(app, users, "btnAdd");
                Click(app, users, "btnSave");
                // Saving a blank row fails on the required name, and the message shows the empty
                // name between the guillemets.
                Assert.Equal("Enregistrement impossible de «  » : Le nom est obligatoire.", app.On(users, () => users.list.lblStatus.Text));
                Type(app, editor, "nom", "Leroy");
                Type(app, editor, "prenom", "Julie");
                Type(app, editor, "mot_passe_medecin", "julie");
                Pick(app, editor, "code_groupe", "Secrétariat");
                // This choice takes the login right from the group, which the earlier assertion
                // showed allows logins.
                Pick(app, editor, "peut_se_loguer", "Selon le groupe");
                Click(app, users, "btnSave");
                Assert.Equal("1 ligne(s) enregistrée(s).", app.On(users, () => users.list.lblStatus.Text));
            }
            // A second application instance proves that the stored password and the group right
            // let the new user log in.
            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                app.Login("Leroy Julie", "julie");
                app.WaitFor(() => app.Main != null && app.Main.Visible, "Leroy logged in");
                // The logged-in user is read from the static currentUser field.
                Assert.Equal("Leroy", AdminApp.Static<GLB_MEDECIN>("currentUser").nom);
            }
        }

        [Fact]
        public void ParamsScreen_SavesAGlobalLabel_ThatParamReadsBack_OnceOnly()
        {
            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                var screen = Open<RallaLin.UI.reference.ParamChampsPerso>(app, "reference.champsperso");
                // The label field sits in the first parameter group's editor.
                AdminEditor editor = screen.paramGroups[0].editor;
                Type(app, editor, "CHAMP_LIBRE_3", "Groupe sanguin");
                Click(app, screen, "btnSave");
                // Reads the global parameter row back by its mnemonic, bypassing the screen.
                OPT_PARAM_MEDECIN saved = Param.paramGlobal(db.Cnx, "CHAMP_LIBRE_3");
                Assert.Equal("Groupe sanguin", saved.valeur_chaine);

                // A second save updates that row: SaveParam does not list the row it inserted, the screen reads it again.
                Type(app, editor, "CHAMP_LIBRE_3", "Rhésus");
                Click(app, screen, "btnSave");
                Assert.Equal("Rhésus", Param.paramGlobal(db.Cnx, "CHAMP_LIBRE_3").valeur_chaine);
                Assert.Equal(1, Count("select count(*) from OPT_PARAM_MEDECIN where mnemonique = 'CHAMP_LIBRE_3'"));
            }
        }

        /// <summary>
        /// Types a name into the picker, then waits until its Code becomes nonzero, that is, until
        /// a record has been resolved from the name.
        /// </summary>
        private static void Choose(AdminApp app, Control screen, string picker, string name)
        {
            var p = AdminApp.Field<Picker>(screen, picker);
            app.On(p, () => p.txtName.Text = name);
            app.WaitFor(() => app.On(p, () => p.Code) != 0, name);
        }

        [Fact]
        public void PatientMerge_MovesEveryRowOfTheDroppedPatient_ThenDeletesHim()
        {
            var keep = new GLB_PATIENT(db.Cnx) { nom = "Dupont", prenom = "Marc" };
            var drop = new GLB_PATIENT(db.Cnx) { nom = "Dupond", prenom = "Marc" };
            Assert.True(keep.saveToDB() && drop.saveToDB());
            // The kept patient already has one prescription, so the total of 2 after the merge
            // shows that the dropped patient's prescription was added and did not replace it.
            new ORD_ORDONNANCE(db.Cnx) { code_patient = keep.code_patient, date_creation = DateTime.Today }.saveToDB();
            new ORD_ORDONNANCE(db.Cnx) { code_patient = drop.code_patient, date_creation = DateTime.Today }.saveToDB();
            new GED_DOCUMENT(db.Cnx) { code_patient = drop.code_patient, libelle = "Radio" }.saveToDB();
            new COU_COURRIER_GENERE(db.Cnx) { code_patient = drop.code_patient, libelle = "Lettre" }.saveToDB();
            new ORD_SAM(db.Cnx) { code_patient = drop.code_patient, sam_id = "S1" }.saveToDB();
            // The dropped patient owns five rows across five tables, which is where the 5 in the
            // status message comes from.
            new WRK_FILE_ATTENTE(db.Cnx) { code_patient = drop.code_patient }.saveToDB();

            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                var screen = Open<RallaLin.UI.patient.WizPatientFusion>(app, "patient.fusion");
                Choose(app, screen, "keep", "Dupont");
                Choose(app, screen, "drop", "Dupond");
                Click(app, screen, "btnMerge");
                Assert.Equal("Fusion faite : 5 ligne(s) rattachée(s) au patient n° " + keep.code_patient + ".", app.On(screen, () => AdminApp.Field<Label>(screen, "lblStatus").Text));
            }
            // Every table that has a code_patient column is then scanned for leftovers of the
            // dropped patient, and a failing table is named in the assertion message.
            List<string> tables = db.Cnx.tables();
            // This check makes sure the scan covers the waiting-list table.
            Assert.Contains("WRK_FILE_ATTENTE", tables);
            foreach (string t in tables.Where(t => db.Cnx.fieldExists(t, "code_patient", null)))
                Assert.True(0 == Count("select count(*) from " + t + " where code_patient = @p0", drop.code_patient), t);
            Assert.Equal(2, Count("select count(*) from ORD_ORDONNANCE where code_patient = @p0", keep.code_patient));
            Assert.Equal(1, Count("select count(*) from GED_DOCUMENT where code_patient = @p0", keep.code_patient));
            Assert.Equal(1, Count("select count(*) from WRK_FILE_ATTENTE where code_patient = @p0", keep.code_patient));
        }

        [Fact]
        public void LettersExport_WritesTheCsvOfThePatientsAndDatesChosen()
        {
            var anne = new GLB_PATIENT(db.Cnx) { nom = "Moreau", prenom = "Anne" };
            var luc = new GLB_PATIENT(db.Cnx) { nom = "Petit", prenom = "Luc" };
            Assert.True(anne.saveToDB() && luc.saveToDB());
            // Each letter's file name is L, then the date as yyyyMMdd, then .rtf, so the expected
            // CSV can predict it.
            Action<GLB_PATIENT, string, DateTime> letter = (p, libelle, d) =>
                Assert.True(new COU_COURRIER_GENERE(db.Cnx) { code_patient = p.code_patient, code_medecin = db.MartinCode, libelle = libelle, nom_fichier = "L" + d.ToString("yyyyMMdd") + ".rtf", date_creation = d }.saveToDB());
            // The semicolon and the double quotes in this label exercise CSV quoting.
            letter(anne, "Compte rendu; \"urgent\"", new DateTime(2024, 5, 3, 10, 30, 0));
            // This letter predates the start date, and the next one belongs to an unselected
            // patient; both must be left out of the export.
            letter(anne, "Ancien", new DateTime(2020, 1, 1));
            letter(luc, "Autre patient", new DateTime(2024, 6, 1));
            string file = Path.Combine(db.Dir, "pieces.csv");

            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                var screen = Open<RallaLin.UI.courriers.WizExportPieces>(app, "courrier.exportpieces");
                app.On(screen, () =>
                {
                    // Patients are selected by their code typed as text.
                    AdminApp.Field<TextBox>(screen, "txtPatients").Text = anne.code_patient.ToString();
                    var from = AdminApp.Field<DateTimePicker>(screen, "dtFrom");
                    from.Value = new DateTime(2024, 1, 1);
                    // Setting Checked turns the start-date filter on; otherwise the value would be
                    // ignored.
                    from.Checked = true;
                    AdminApp.Field<FileChooser>(screen, "file").txtPath.Text = file;
                });
                Click(app, screen, "btnExport");
                Assert.Equal("1 courrier(s) exporté(s) dans " + file + ".", app.On(screen, () => AdminApp.Field<Label>(screen, "lblStatus").Text));
            }
            // One header line and one data row, each ending in CRLF. The label containing a
            // semicolon and quotes is wrapped in quotes with each inner quote doubled, and the
            // date is written as dd/MM/yyyy HH:mm.
            Assert.Equal("code_medecin;nom_medecin;prenom_medecin;code_patient;nom_patient;prenom_patient;nom_fichier;date_creation;libelle\r\n"
                + db.MartinCode + ";Martin;Paul;" + anne.code_patient + ";Moreau;Anne;L20240503.rtf;03/05/2024 10:30;\"Compte rendu; \"\"urgent\"\"\"\r\n", File.ReadAllText(file));
        }

        [Fact]
        public void PrescriptionSearch_ListsTheLinesFound_WithTheirPrescriptionDate()
        {
            var patient = new GLB_PATIENT(db.Cnx) { nom = "Garnier", prenom = "Inès" };
            Assert.True(patient.saveToDB());
            var ordo = new ORD_ORDONNANCE(db.Cnx) { code_patient = patient.code_patient, code_medecin = db.MartinCode, date_creation = DateTime.Today.AddDays(-3) };
            Assert.True(ordo.saveToDB());
            // The line's label is in upper case, while the search below is typed in lower case.
            Assert.True(new ORD_LIGNE_ORDONNANCE(db.Cnx) { code_ordonnance = ordo.code_ordonnance, libelle = "DOLIPRANE 1000 mg", code_atc = "N02BE01" }.saveToDB());

            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                var screen = Open<RallaLin.UI.ordo.LstLAPPatientFinder>(app, "ordo.patients.finder");
                // The lower-case search term must still find the upper-case label.
                app.On(screen, () => AdminApp.Field<TextBox>(screen, "txtSearch").Text = "doliprane");
                Click(app, screen, "btnSearch");
                // Single asserts that exactly one prescription line was found.
                var row = app.On(screen, () => screen.list.rows.Single());
                // The patient column formats the last name, then the first name, separated by a
                // space.
                Assert.Equal("Garnier Inès", screen.list.fields.Single(f => f.Key == "patient").Format(row));
                // The date column shows the prescription's creation date, not the line's, in
                // dd/MM/yyyy.
                Assert.Equal(DateTime.Today.AddDays(-3).ToString("dd/MM/yyyy"), screen.list.fields.Single(f => f.Key == "date").Format(row));
            }
        }

        [Fact]
        public void DeletingAPrescriptionTemplate_DeletesItsLines()
        {
            var type = new ORD_ORDO_TYPE(db.Cnx) { code_medecin = db.MartinCode, libelle = "Angine", genre = ORD_LigneGenre_Enum.TP_MEDIC };
            Assert.True(type.saveToDB());
            // Two detail lines attached to the template, numbered 1 and 2.
            for (int i = 1; i <= 2; i++)
                Assert.True(new ORD_TYPE_DETAIL(db.Cnx) { code_ordo_type = type.code_ordo_type, no_ordre = i, reference = "L" + i }.saveToDB());

            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                var screen = Open<RallaLin.UI.ordo.CfgOrdonnancePerso>(app, "ordo.configPerso");
                // The first detail grid lists the lines of the template that is selected when the
                // screen opens.
                Assert.Equal(2, app.On(screen, () => screen.details[0].grid.Nodes.Count));
                Click(app, screen, "btnDelete");
                Assert.Equal("« Angine » supprimé.", app.On(screen, () => screen.list.lblStatus.Text));
            }
            // Counts over the whole tables show that the template and both of its lines are gone.
            Assert.Equal(0, Count("select count(*) from ORD_ORDO_TYPE"));
            Assert.Equal(0, Count("select count(*) from ORD_TYPE_DETAIL"));
        }
    }
}
