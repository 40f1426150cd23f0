/*
 * Drives the ATC and Dalverex drug views opened in the host window that ViewsDb provides. Each
 * test first waits for the view's initialization panel to hide, then picks tree nodes or types
 * searches. It checks the node texts, the grid rows, and what the embedded browser was asked to
 * show. Searches are given time by pumping the message loop for 800 ms before anything is read.
 */
using System.Linq;
using System.Windows.Forms;
using Bertillon.Views;
using DorroRo.Domain;
using Xunit;

namespace CodifDBPrepare.Tests
{
    /// <summary>
    /// The drug views over the DorroRo engine stand-in (stubs/native/dorroro) and its data set.
    /// </summary>
    public class DrugViewsTests : ViewsDb
    {
        /// <summary>
        /// Formats a grid row's data as "Code - Name" so search rows compare like tree node texts;
        /// data of any other type than Atc throws on the cast.
        /// </summary>
        private static string Atc(object data) => ((Atc)data).Code + " - " + ((Atc)data).Name;

        private static TreeView Tree(Control view)
        {
            var tree = Get<TreeView>(view, "treeView");
            // Pump gives up after 5 s, so a view that never finishes initializing surfaces as a
            // failed assertion on the tree rather than a hang.
            Pump(() => !Get<Panel>(view, "panelInitialization").Visible);
            return tree;
        }

        [Fact]
        public void Atc_TreeFromTheRootDownAndSearchByNameAndByCode()
        {
            var view = Open(host => host.OpenAtc());
            var tree = Tree(view);
            // Only the part before the first space, the letter code, is compared for the root
            // nodes.
            Assert.Equal(new[] { "B", "C", "G", "M", "N" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));
            var n = Pick(tree.Nodes, "N - SYSTÈME NERVEUX");
            Assert.Equal(new[] { "N02 - ANALGÉSIQUES" }, Texts(n.Nodes));

            Assert.Equal(new[] { "N02 - ANALGÉSIQUES", "N02B - AUTRES ANALGÉSIQUES ET ANTIPYRÉTIQUES" }, Search(view, "analg", Atc));
            Assert.Equal(new[] { "N02BE - ANILIDES" }, Search(view, "n02be", Atc));
            // "n02be" leaves a single row, so row 0 is the ANILIDES entry whose Info cell is
            // clicked.
            ClickInfo(Get<Genius.Controls.TreeView.GeniusTreeView>(view, "GridResult"), 0);
            Assert.Equal(ViewerUrl + "atc/53", BrowserAddress(view));
        }

        /// <summary>
        /// Unlike Search, which reads GridResult, this returns the root texts of the view's tree,
        /// where Dalverex lists its results; the search type is set before the text.
        /// </summary>
        private static string[] Find(DalverexContent view, int searchType, string text)
        {
            Get<ComboBox>(view, "comboBoxSearchType").SelectedIndex = searchType;
            Get<TextBox>(view, "textBoxSearch").Text = text;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Pump(() => watch.ElapsedMilliseconds > 800);
            return Texts(Get<TreeView>(view, "treeView").Nodes);
        }

        [Fact]
        public void Dalverex_TradeNameThenPackThenItsMonograph()
        {
            var view = Open(host => host.OpenDalverex());
            var tree = Tree(view);

            Assert.Equal(new[] { "ALGIDOL 500 mg cp" }, Find(view, 0, "algi"));
            Pick(tree.Nodes, "ALGIDOL 500 mg cp");
            // Picking a pack with a monograph points the browser at that document's address.
            Assert.Equal("http://127.0.0.1/dorroro/documents/mono/300.htm", BrowserAddress(view));

            Assert.Equal(new[] { "NITRALONG 20 mg gél LP" }, Find(view, 0, "nitra"));
            Pick(tree.Nodes, "NITRALONG 20 mg gél LP");
            // A pack without a monograph gets a text page instead of an address, read from the
            // browser's PageText.
            Assert.Equal("Aucune monographie disponible pour ce résultat.", Get<Panel>(view, "PnlCef").Controls.OfType<Bravizo.Helpers.CEFWebBrowser>().Single().PageText);
        }

        [Fact]
        public void Dalverex_SubstanceGroupAndAtcSearchesListThePacks()
        {
            var view = Open(host => host.OpenDalverex());
            var tree = Tree(view);

            Assert.Equal(new[] { "IBUPROFÈNE" }, Find(view, 1, "ibupro"));
            // The substance found becomes a root node whose children are its packs.
            Assert.Equal(new[] { "IBUFÈNE 400 mg cp B/30" }, Texts(tree.Nodes[0].Nodes));
            Assert.Equal(new[] { "Paracétamol 500 mg comprimé" }, Find(view, 2, "paracétamol 500"));
            // The group found at the root holds three packs.
            Assert.Equal(3, tree.Nodes[0].Nodes.Count);
            Assert.Equal(new[] { "ANILIDES" }, Find(view, 3, "anilides"));
        }

        [Fact]
        public void Dalverex_ASearchWithNoResultSaysSo()
        {
            var view = Open(host => host.OpenDalverex());
            Tree(view);

            Assert.Empty(Find(view, 0, "zzzz"));
            // An empty result also makes labelNoResults visible.
            Assert.True(Get<Label>(view, "labelNoResults").Visible);
        }
    }
}
