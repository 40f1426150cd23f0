/*
 * Starts MedyAdmin through AdminApp against the fixture's database, one application per test, and
 * checks login, the menu catalogue, its search box, the opening of screens as dock tabs, and the
 * command-line macros. Catalogue reads the left grid as a flat list in which each section key,
 * prefixed with #, is followed by the keys of its entries. Started waits until the main form shows
 * a non-empty catalogue. Tests run one at a time, and the application's user, main form and
 * extension live in static fields of Program that are read by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Genius.Controls.TreeView;
using RallaLin.database;
using RallaLin.UI;
using RallaLin.UI.compta;
using RallaLin.UI.ordo;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MedyAdmin.Tests
{
    /// <summary>
    /// xUnit creates one MedyAdminDb for the whole class and hands it to every test instance.
    /// </summary>
    public class FrmMedyAdminTests : IClassFixture<MedyAdminDb>
    {
        private readonly MedyAdminDb db;
        public FrmMedyAdminTests(MedyAdminDb db) { this.db = db; }

        private static List<string> Catalogue(AdminApp app)
        {
            GeniusTreeView grid = AdminApp.Field<GeniusTreeView>(app.Main, "GridItem");
            // Sections and entries keep their grid order, so the tests can compare whole
            // sequences.
            return app.On(grid, () => grid.Nodes.GetNodes().SelectMany(s => new[] { "#" + ((MedyAdminSectionItem)s.Data).key }
                .Concat(s.Nodes.GetNodes().Select(m => ((MedyAdminMenuItem)m.Data).key))).ToList());
        }

        private static FrmMedyAdmin Started(AdminApp app)
        {
            // Null keeps WaitFor polling; while the form is still being built, Catalogue can throw
            // InvalidOperationException or ArgumentException, which WaitFor ignores.
            return app.WaitFor(() => app.Main != null && app.Main.Visible && app.Main.IsHandleCreated && Catalogue(app).Count > 0 ? app.Main : null, "catalogue");
        }

        [Fact]
        public void Login_RightPasswordOpensTheCatalogue_WrongOneIsRefused()
        {
            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                Form wiz = app.Window("WizStarter");
                ComboBox users = AdminApp.Field<ComboBox>(wiz, "cboUser");
                // Both users of the fixture database, as the combo box shows them.
                Assert.Equal(new[] { "Martin Paul", "Superviseur " }, app.On(users, () => users.Items.Cast<object>().Select(u => u.ToString()).ToArray()));

                app.Login("Martin Paul", "wrong");
                Label error = AdminApp.Field<Label>(wiz, "lblError");
                app.WaitFor(() => app.On(error, () => error.Text) == "Mot de passe incorrect.", "refusal");
                Assert.True(wiz.Visible);
                Assert.Null(AdminApp.Static<GLB_MEDECIN>("currentUser"));

                app.Login("Martin Paul", "secret");
                FrmMedyAdmin main = Started(app);
                Assert.Equal(db.MartinCode, AdminApp.Static<GLB_MEDECIN>("currentUser").code_medecin);
                Assert.Equal(db.MartinCode, AdminApp.Static<MedyExt>("medyExt").userId);
                List<string> catalogue = Catalogue(app);
                // 16 sections and 74 entries make up the full catalogue for this user.
                Assert.Equal(16, catalogue.Count(k => k.StartsWith("#")));
                Assert.Equal(74, catalogue.Count(k => !k.StartsWith("#")));
                Assert.Equal(FrmMedyAdmin.MainFormTitle, main.Text);
            }
        }

        [Fact]
        public void Finder_FiltersTheCatalogueByKeywordAndTitle()
        {
            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                app.Login("Martin Paul", "secret");
                FrmMedyAdmin main = Started(app);
                TextBox finder = AdminApp.Field<TextBox>(main, "txtFinder");

                // Setting Text runs the search; the catalogue shrinks to the matching entries,
                // each still under its section.
                app.On(finder, () => finder.Text = "Ordonnance");
                var expected = new[] { "#general", "user.prefLocal", "#ordo", "ordo.cfgUser", "ordo.cfglap.global", "ordo.moments", "ordo.freq", "ordo.configPerso", "ordo.patients.finder", "ordo.groupe" };
                app.WaitFor(() => Catalogue(app).SequenceEqual(expected), "ordonnance: " + string.Join(" ", Catalogue(app)));

                // A title matches only with a space after the query: "des villes" ends the title "Liste des villes".
                app.On(finder, () => finder.Text = "Des villes");
                app.WaitFor(() => Catalogue(app).Count == 0, "des villes");
                string log = Path.Combine(db.Dir, "Follow", "medyadmin_" + DateTime.Now.ToString("yyyyMM") + ".log");
                // A search with no result is written as a tab-separated line to the monthly log
                // under Follow.
                Assert.Contains("MEDYADMIN\tFINDER.FAILED\tDes villes", File.ReadAllText(log));

                app.On(finder, () => finder.Text = "ville");
                app.WaitFor(() => Catalogue(app).SequenceEqual(new[] { "#reference", "reference.villes" }), "ville");
            }
        }

        [Fact]
        public void ActivatingAMenuEntry_OpensOneTabPerScreen_AndAsksTheSupervisorOnce()
        {
            using (var app = new AdminApp("-inifile=" + db.Ini))
            {
                app.Login("Martin Paul", "secret");
                FrmMedyAdmin main = Started(app);
                var menus = AdminApp.Field<List<MedyAdminMenuItem>>(main, "_menus");
                // Posted because an entry can open the supervisor login modally, and Invoke would
                // wait on that dialog.
                Action<string> activate = key => app.Post(main, () => AdminApp.Call(main, "activateTab", menus.Single(m => m.key == key)));
                DockPanel dock = AdminApp.Field<DockPanel>(main, "dockPanelAdmin");
                Func<string[]> documents = () => app.On(dock, () => dock.Contents.Select(c => c.GetType().Name).ToArray());

                activate("ordo.cfgUser");
                app.WaitFor(() => documents().Length == 1, "first tab");
                // tabs is keyed by the screen's type name, and the screen shares the extension
                // object held by Program.
                CfgOrdoPerso screen = (CfgOrdoPerso)main.tabs["CfgOrdoPerso"];
                Assert.Same(Program_medyExt(), screen.medyExt);
                activate("ordo.cfgUser");
                // There is nothing to wait for when no tab should appear, so a fixed pause comes
                // before the check.
                Thread.Sleep(500);
                Assert.Equal(new[] { "CfgOrdoPerso" }, documents());
                Assert.Same(screen, main.tabs["CfgOrdoPerso"]);

                // Supervisor entry: wrong password refused, Cancel opens nothing.
                activate("ordo.moments");
                Form dlg = app.Window("DlgLoginSuperviseur");
                // Martin's own password is not the supervisor's, so the dialog stays open.
                app.On(dlg, () => { AdminApp.Field<TextBox>(dlg, "txtPassword").Text = "secret"; dlg.AcceptButton.PerformClick(); });
                Thread.Sleep(300);
                Assert.True(dlg.Visible);
                app.On(dlg, () => dlg.CancelButton.PerformClick());
                app.WaitFor(() => !dlg.Visible, "cancel");
                Assert.False(main.superviseurConnected);
                Assert.Single(documents());

                activate("ordo.moments");
                dlg = app.Window("DlgLoginSuperviseur");
                // "sup" is the supervisor password; once it is accepted, superviseurConnected
                // stays true for later supervisor entries.
                app.On(dlg, () => { AdminApp.Field<TextBox>(dlg, "txtPassword").Text = "sup"; dlg.AcceptButton.PerformClick(); });
                app.WaitFor(() => documents().Contains("LstOrdoMoment"), "supervisor tab");
                Assert.True(main.superviseurConnected);

                activate("ordo.freq");
                app.WaitFor(() => documents().Contains("LstOrdoFrequence"), "second supervisor tab, no login");
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>().ToList(), f => f.GetType().Name == "DlgLoginSuperviseur" && f.Visible);

                // Closing a tab forgets it: the next activation builds a new one.
                app.On(dock, () => screen.Close());
                app.WaitFor(() => !main.tabs.ContainsKey("CfgOrdoPerso"), "closed");
                activate("ordo.cfgUser");
                // The reference comparison shows that a new instance was built, not the closed one
                // shown again.
                app.WaitFor(() => main.tabs.ContainsKey("CfgOrdoPerso") && main.tabs["CfgOrdoPerso"] != screen, "reopened");
            }
        }

        private static MedyExt Program_medyExt() { return AdminApp.Static<MedyExt>("medyExt"); }

        [Fact]
        public void CommandLineMacros_AutologinOpensTheActionTabs_AndHideTheMenu()
        {
            // Autologin with a user code skips the starter wizard, -action opens the screens of
            // that entry, and -menu=hide folds the left panel.
            using (var app = new AdminApp("-inifile=" + db.Ini, "-autologin=" + db.MartinCode, "-action=compta.ExpComptaFacture", "-menu=hide"))
            {
                FrmMedyAdmin main = Started(app);
                Assert.Equal(db.MartinCode, AdminApp.Static<GLB_MEDECIN>("currentUser").code_medecin);
                DockPanel dock = AdminApp.Field<DockPanel>(main, "dockPanelAdmin");
                // This action opens two tabs, ExpComptaReglement and ExpComptaFacture, with the
                // latter in front.
                app.WaitFor(() => main.tabs != null && main.tabs.Count == 2, "two tabs");
                Assert.IsType<ExpComptaReglement>(main.tabs["ExpComptaReglement"]);
                app.WaitFor(() => app.On(dock, () => dock.ActiveDocument is ExpComptaFacture), "the facture tab in front");

                Button showHide = AdminApp.Field<Button>(main, "BtShowHide");
                Panel left = AdminApp.Field<Panel>(main, "pnlLeft");
                Assert.Equal(">>", app.On(showHide, () => showHide.Text));
                // When folded, the left panel is exactly as wide as the show/hide button, which
                // reads >>.
                app.WaitFor(() => app.On(left, () => left.Width == showHide.Width), "menu hidden");
                // The macro arguments are cleared once they have run.
                Assert.Null(AdminApp.Field<string[]>(main, "_argMacroCommand"));

                app.On(showHide, () => showHide.PerformClick());
                // When unfolded, the panel goes back to 310 pixels.
                app.WaitFor(() => app.On(left, () => left.Width == 310), "menu shown");
            }
        }
    }
}
