/*
 * Opens each classification view (CIM10, CCAM, CISP, LOINC, DRC) in the host window over rows
 * inserted into the test database. Each test then acts as a user would: it picks tree nodes, types
 * searches, clicks a row's Info cell, or presses the copy buttons. It checks node texts, grid
 * rows, the browser address built on ViewerUrl, and the clipboard. Rows are inserted before the
 * view opens, since the view reads the database when it is built. One test calls the LibGeniusTree
 * key handlers directly on a bare grid.
 */
using System.Linq;
using System.Windows.Forms;
using Bertillon;
using Bertillon.Views;
using CodifDBPrepare.Tables;
using Genius.Controls.TreeView;
using Xunit;

namespace CodifDBPrepare.Tests
{
    public class ViewsTests : ViewsDb
    {
        private void AddCim10()
        {
            Add(new cim10_chapter { ChapterCode = "I", Caption = "Certaines maladies infectieuses et parasitaires" });
            Add(new cim10_chapter { ChapterCode = "IX", Caption = "Maladies de l'appareil circulatoire" });
            Add(new cim10_subchapter { ChapterCode = "I", SubChapterCode1 = "A00", SubChapterCode2 = "A09", Caption = "Maladies intestinales infectieuses" });
            AddDiag("A00", "Choléra");
            AddDiag("A000", "Choléra à Vibrio cholerae 01, biovar cholerae");
            AddDiag("A001", "Choléra à Vibrio cholerae 01, biovar El Tor");
            AddDiag("A01", "Fièvres typhoïde et paratyphoïde");
        }

        [Fact]
        public void KeyNavigate_OnRowsWithNoneSelected_TakesTheKeysWithoutMoving()
        {
            var grid = new GeniusTreeView();
            grid.Add(null, "A00");
            grid.Add(null, "B01");
            // Each of the five key handlers reports the key as taken even though no row is
            // selected.
            Assert.Equal(new[] { true, true, true, true, true }, new[] {
                LibGeniusTree.KeyNavigate(grid, new KeyEventArgs(Keys.Return)), LibGeniusTree.KeyNavigate(grid, new KeyEventArgs(Keys.Up)), LibGeniusTree.KeyNavigate(grid, new KeyEventArgs(Keys.Down)),
                LibGeniusTree.KeyNavigate2(grid, new KeyEventArgs(Keys.Up)), LibGeniusTree.KeyNavigate2(grid, new KeyEventArgs(Keys.Down)) });
            // The keys did not select anything.
            Assert.Null(grid.SelectedNode);
        }

        [Fact]
        public void Cim10_TreeGoesFromChaptersToCodesAndTheirChildCodes()
        {
            AddCim10();
            var view = Open(ClassificationType.CIM10);
            var tree = Get<TreeView>(view, "treeView");
            Assert.Equal(new[] { "I - Certaines maladies infectieuses et parasitaires", "IX - Maladies de l'appareil circulatoire" }, Texts(tree.Nodes));

            var chapter = Pick(tree.Nodes, "I - Certaines maladies infectieuses et parasitaires");
            // A subchapter's text joins its two codes with a dash, followed by its caption.
            var sub = Pick(chapter.Nodes, "A00-A09 - Maladies intestinales infectieuses");
            // Only the three-character codes hang from the subchapter; the four-character ones sit
            // under A00.
            Assert.Equal(new[] { "A00 - Choléra", "A01 - Fièvres typhoïde et paratyphoïde" }, Texts(sub.Nodes));
            var code = Pick(sub.Nodes, "A00 - Choléra");

            Assert.Equal(new[] { "A000 - Choléra à Vibrio cholerae 01, biovar cholerae", "A001 - Choléra à Vibrio cholerae 01, biovar El Tor" }, Texts(code.Nodes));
            // Picking a code sends the browser to "cim10/" followed by the undotted code.
            Assert.Equal(ViewerUrl + "cim10/A00", BrowserAddress(view));
        }

        [Fact]
        public void Cim10_SearchFillsTheGridAndInfoAsksForTheDottedCode()
        {
            AddCim10();
            var view = Open(ClassificationType.CIM10);

            // The lower-case "vibrio" matches the mixed-case captions of both four-character
            // codes.
            Assert.Equal(new[] { "A000 - Choléra à Vibrio cholerae 01, biovar cholerae", "A001 - Choléra à Vibrio cholerae 01, biovar El Tor" }, Search(view, "vibrio"));
            ClickInfo(view.GridResult, 1);

            // Row 1 is A001, and the Info click asks for it with a dot after the third character:
            // A00.1.
            Assert.Equal(ViewerUrl + "cim10/A00.1", BrowserAddress(view));
        }

        [Fact]
        public void CodeSearch_FindsTheUpperCaseCodesOnAnEngineThatComparesCase()
        {
            // The view lowers the typed text; Firebird's LIKE, as Sqlite's with this pragma, tells case
            // apart. The API opens a new connection for each search: closed, this one goes back to the
            // pool, where that Open takes it.
            AddCim10();
            // This act gives the CCAM view a row for its lower-case search.
            Add(new CCAM_ACTES { cle_acte = "AAQP001", libelle_court = "Électroencéphalographie" });
            var cim10 = Open(ClassificationType.CIM10);
            var ccam = Open(ClassificationType.CCAM);

            cnx.DBExecuteNonQuery("PRAGMA case_sensitive_like = ON");
            cnx.DBClient.Close();
            // Search returns whole rows; keeping the part before the first space compares codes
            // only, and A01 does not match "A00".
            Assert.Equal(new[] { "A00", "A000", "A001" }, Search(cim10, "A00").Select(s => s.Split(' ')[0]));
            cnx.DBExecuteNonQuery("PRAGMA case_sensitive_like = ON");
            cnx.DBClient.Close();
            Assert.Equal(new[] { "AAQP001 - Électroencéphalographie" }, Search(ccam, "aaqp"));
        }

        [Fact]
        public void Ccam_TreeFollowsTheArborescenceDownToTheActsOfALeaf()
        {
            // The three menus chain by code_pere (10 to 11 to 12) and carry ranks 1, 2 and 3.
            Add(new CCAM_ARBORESCENCE { code_menu = 10, code_pere = 0, rang = 1, libelle = "Système nerveux" });
            Add(new CCAM_ARBORESCENCE { code_menu = 11, code_pere = 10, rang = 2, libelle = "Actes diagnostiques" });
            Add(new CCAM_ARBORESCENCE { code_menu = 12, code_pere = 11, rang = 3, libelle = "Électroencéphalographie" });
            // Acts point at the menus by rank in arborescence1 to arborescence3; the second act
            // also sets arborescence4, so it does not list under the level-3 leaf.
            Add(new CCAM_ACTES { cle_acte = "AAQP001", libelle_court = "EEG de 8 à 18 dérivations", arborescence1 = 1, arborescence2 = 2, arborescence3 = 3 });
            Add(new CCAM_ACTES { cle_acte = "AAQP002", libelle_court = "EEG sous vidéo", arborescence1 = 1, arborescence2 = 2, arborescence3 = 3, arborescence4 = 1 });
            var view = Open(ClassificationType.CCAM);
            var tree = Get<TreeView>(view, "treeView");

            // Tree nodes are labelled with the menu's rang, not its code_menu.
            var root = Pick(tree.Nodes, "1 - Système nerveux");
            var menu = Pick(root.Nodes, "2 - Actes diagnostiques");
            var leaf = Pick(menu.Nodes, "3 - Électroencéphalographie");
            Assert.Equal(new[] { "AAQP001 - EEG de 8 à 18 dérivations" }, Texts(leaf.Nodes));
            Pick(leaf.Nodes, "AAQP001 - EEG de 8 à 18 dérivations");

            // The CCAM address carries the act code in lower case.
            Assert.Equal(ViewerUrl + "ccam/aaqp001", BrowserAddress(view));
        }

        [Fact]
        public void Cisp_ChapterListsItsCodesAndTheSearchFindsByLabel()
        {
            Add(new cisp_chapter { ChapterCode = "A", Chapter = "Général et non spécifié" });
            Add(new cisp_chapter { ChapterCode = "K", Chapter = "Cardiovasculaire" });
            Add(new cisp_primarycare { CISPCode = "A03", Caption = "Fièvre", Chapter = "A" });
            Add(new cisp_primarycare { CISPCode = "K86", Caption = "Hypertension non compliquée", Chapter = "K" });
            var view = Open(ClassificationType.CISP);

            // CISP node texts join code and caption with a single space, without a dash.
            var chapter = Pick(Get<TreeView>(view, "treeView").Nodes, "K Cardiovasculaire");
            Assert.Equal(new[] { "K86 Hypertension non compliquée" }, Texts(chapter.Nodes));
            Pick(chapter.Nodes, "K86 Hypertension non compliquée");
            Assert.Equal(ViewerUrl + "cisp/K86", BrowserAddress(view));

            // The search matches on the caption, in lower case: "fièv" finds "Fièvre".
            Assert.Equal(new[] { "A03 Fièvre" }, Search(view, "fièv"));
        }

        [Fact]
        public void Loinc_HasNoTreeAndSearchesByCodeThenLabel()
        {
            foreach (var (code, caption) in new[] { ("2345-7", "Glucose [Masse/Volume] Sérum"), ("2160-0", "Créatinine [Masse/Volume] Sérum") })
            {
                // LOINC rows go in through a parameterized insert on the test connection rather
                // than through Add.
                var insert = cnx.DBCreateCommand("insert into LOINC (Code, LongCaption) values (@code, @caption)");
                insert.Parameters.Add(cnx.DBCreateParameter("code", code));
                insert.Parameters.Add(cnx.DBCreateParameter("caption", caption));
                insert.ExecuteNonQuery();
            }
            var view = Open(ClassificationType.LOINC);
            // The LOINC view hides its tree and works from the search alone.
            Assert.False(Get<TreeView>(view, "treeView").Visible);

            // "2345" finds the row by its code, "créat" by its caption.
            Assert.Equal(new[] { "2345-7 Glucose [Masse/Volume] Sérum" }, Search(view, "2345"));
            Assert.Equal(new[] { "2160-0 Créatinine [Masse/Volume] Sérum" }, Search(view, "créat"));
            // Row 0 is the single row of the last search, 2160-0.
            ClickInfo(view.GridResult, 0);
            Assert.Equal(ViewerUrl + "loinc/2160-0", BrowserAddress(view));
        }

        [Fact]
        public void Drc_FilterThenDefinitionAndCorrespondences()
        {
            Add(new drc_ref { ref_rc_id = 1, lib_rc = "HYPERTENSION ARTERIELLE" });
            Add(new drc_ref { ref_rc_id = 2, lib_rc = "FIEVRE ISOLEE" });
            // Reference 1 has one definition line in version 1 and two in version 2, given out of
            // their ordre order.
            Add(new drc_definition { ref_rc_id = 1, rc_version = 1, ordre = 1, lib = "ancienne définition" });
            Add(new drc_definition { ref_rc_id = 1, rc_version = 2, ordre = 2, lib = "++ retrouvée deux fois" });
            Add(new drc_definition { ref_rc_id = 1, rc_version = 2, ordre = 1, lib = "++++ PA >= 140/90" });
            // Both correspondences share I10 and differ on their CISP code.
            Add(new drc_cim_cisp { ref_rc_id = 1, code_cim_1 = "I10", lib_cim_1 = "Hypertension essentielle", code_cisp = "K87", lib_cisp = "Hypertension avec complication" });
            Add(new drc_cim_cisp { ref_rc_id = 1, code_cim_1 = "I10", lib_cim_1 = "Hypertension essentielle", code_cisp = "K86", lib_cisp = "Hypertension non compliquée" });
            var view = Open(ClassificationType.DRC);
            var tree = Get<TreeView>(view, "treeView");
            // The DRC view hides its search panel; its tree is narrowed through textBoxFiltrer
            // instead.
            Assert.False(Get<Panel>(view, "panelSearch").Visible);

            Get<TextBox>(view, "textBoxFiltrer").Text = "hypert";
            Pump();
            Assert.Equal(new[] { "HYPERTENSION ARTERIELLE" }, Texts(tree.Nodes));
            Pick(tree.Nodes, "HYPERTENSION ARTERIELLE");

            Assert.Equal("Définition - HYPERTENSION ARTERIELLE", Get<Label>(view, "labelDefinition").Text);
            // Only the version 2 lines are shown, in ordre order and joined with a newline; the
            // version 1 line is left out.
            Assert.Equal("++++ PA >= 140/90\n++ retrouvée deux fois", Get<RichTextBox>(view, "richTextBoxDefinition").Text);
            // I10 is listed once even though two rows carry it, and the CISP codes come out as K86
            // then K87.
            Assert.Equal(new[] { "I10" }, Get<GeniusTreeView>(view, "treeViewCIM10").Nodes.GetNodes().Select(n => ((drc_cim_cisp)n.Data).code_cim_1));
            Assert.Equal(new[] { "K86", "K87" }, Get<GeniusTreeView>(view, "treeViewCISP").Nodes.GetNodes().Select(n => ((drc_cim_cisp)n.Data).code_cisp));
        }

        [Fact]
        public void Copier_PutsTheSelectedCodeOnTheClipboard()
        {
            AddCim10();
            var view = Open(ClassificationType.CIM10);
            Search(view, "el tor");
            view.GridResult.SelectNode(view.GridResult.Nodes[0]);
            Get<Button>(view, "BtnCopie").PerformClick();
            // The copy button puts the selected grid row's text on the clipboard.
            Assert.Equal("A001 - Choléra à Vibrio cholerae 01, biovar El Tor", Clipboard.GetText());

            var tree = Get<TreeView>(view, "treeView");
            Pick(tree.Nodes, "IX - Maladies de l'appareil circulatoire");
            Get<Button>(view, "BtnCopierTreeView").PerformClick();
            // Copying a chapter node of the tree leaves the clipboard holding an empty string.
            Assert.Equal("", Clipboard.GetText());
        }
    }
}
