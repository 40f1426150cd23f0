/*
 * Shows the ATC classification in a docked window, both as a browsable tree and as a searchable
 * result grid, with a web preview beside them. On load, a background worker fetches the Dalverex
 * product line and probes its product service; only when that succeeds does the completion handler
 * fill the tree's top level and enable the search box. Every later handler reads dalverexProduct,
 * so that order matters. Tree nodes get their children only when they are first selected. Search
 * text is debounced by TimerRecherche and matched by name and by code. The info column opens a
 * preview, and buttons or the shared context menu copy "Code - Name".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Genius.Controls.Controls;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms.VisualStyles;
using Genius.Controls.TreeView;
using DorroRo.Services;
using Bravizo.Helpers;
using Genius.Controls.TreeView.Colors;
using DorroRo.Domain;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.IO.Compression;

namespace Bertillon.Views
{
    public partial class ContentATC : MyDockContent
    {
        /// <summary>
        /// Created on the first preview request by InitCEFWebBrowser and reused after that.
        /// </summary>
        private Bravizo.Helpers.CEFWebBrowser previewWebBrowser;
        private UserControlDRC userControlDRC;
        /// <summary>
        /// Assigned on the worker thread in OnInitDalverex and read by the UI handlers only after
        /// the worker completes successfully.
        /// </summary>
        private DorroRo.ProductLine dalverexProduct;
        public ContentATC()
        {
            InitializeComponent();
            
        }

        private void ATCContent_Load(object sender, EventArgs e)
        {
            // The worker runs OnInitDalverex off the UI thread. RunWorkerCompleted is raised back
            // on the UI thread, so the completion handler can touch controls.
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += OnInitDalverex;
            backgroundWorker.RunWorkerCompleted += OnInitDalverexCompleted;
            backgroundWorker.RunWorkerAsync();
            
            this.Text = "ATC";

            // Starts from an empty column set before adding the three columns. Libelle takes the
            // space left by Code and Info. minus 10 pixels: with the designer width of 390 it gets
            // 390 - 135 = 255, so 75 + 255 + 50 = 380.
            GridResult.HeaderColonnes.Clear();
            GridResult.AllowEdit = false;
            GridResult.HeaderColonnes.AddRange(new GeniusTreeViewColonne[]
            {
                new GeniusTreeViewColonne{Text="Code",Key="Code",Width=75,BindingAuto=true},
                new GeniusTreeViewColonne{Text="Libelle",Key="Name",Width=GridResult.Width-135,BindingAuto=true},
                new GeniusTreeViewColonne{Text="Info.",Key="information",Width=50,BindingAuto=false},
            });
        }

        private void OnInitDalverex(object sender, DoWorkEventArgs e)
        {
            // Set before the try so that the completion handler's cast to bool always finds a
            // bool, even when an exception was caught.
            e.Result = false;
            try
            {
                dalverexProduct = DorroRo.ProductLine.GetProduct(DorroRo.ProductLineID.DALVEREX);
               
                if (dalverexProduct != null)
                {
                    // The search result is only checked for null. It serves as a probe showing
                    // that the product service answers, not as data used later.
                    var Products = dalverexProduct.GetService<ProductService>().SearchByNameWithTypes("Viagra", new ProductType[1]);
                    if (Products != null)
                    {
                        e.Result = true;
                    }
                }
            }
            catch (Exception te)
            {
                MessageBox.Show(te.Message);
            }
        }

        private void OnInitDalverexCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            panelInitialization.Visible = false;
            // On failure the tree stays empty and the search box stays disabled, so nothing else
            // reaches dalverexProduct.
            if (!(bool)e.Result)
            {
                MessageBox.Show("Impossible d'instancier le Dalverex");
                TxtRecherche.Enabled = false;
                return;
            }

            // Creation du chemin Dalverex en TreeView
            LoadChapters();
            TxtRecherche.Enabled = true;
        }
        /// <summary>
        /// Recursively fetches and attaches the whole subtree under parent, one GetChildren call
        /// per node.
        /// </summary>
        private void BuildTreeView(TreeNode parent, int parentId)
        {
            AtcList atcs = dalverexProduct.GetService<AtcService>().GetChildren(parentId);
            foreach (Atc atc in atcs)
            {
                TreeNode noeud = new TreeNode
                {
                    Tag = atc,
                    Text = atc.Code + " - " + atc.Name
                };
                parent.Nodes.Add(noeud);
                BuildTreeView(noeud, atc.Id);
            }
        }
        private void GridResult_OnAfterCellPainting(GeniusTreeView sender, PaintNodeEventArgs e)
        {
            // Only the Info. column gets drawing. It centres a 20x20 icon in the cell. For a 50x45
            // cell: x = Left + (50 - 20) / 2 = Left + 15, y = Top + (45 - 20) / 2 = Top + 12.
            if (sender.HeaderColonnes[e.Info.DisplayColumn].Key == "information")
            {
                int x = e.Info.NodeRect.Left + (e.Info.NodeRect.Width - 20) / 2;
                int y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - 20) / 2;
                e.Info.graphics.DrawImage(Properties.Resources.help_internet_20, new Point(x, y));
            }
        }
        private void GridResult_OnCellMouseDown(GeniusTreeView sender, NodeCellMouseEventArgs e)
        {
            // A negative DisplayColumn means the click fell outside every column.
            if (e.DisplayColumn < 0) return;
            if (sender.Header.DisplayColonnes(e.DisplayColumn).Key == "information")
            {
                if (GridResult.SelectedNode != null)
                {
                    // Acts on the grid's current SelectedNode. The preview address is viewerUrl
                    // with the ATC id appended.
                    switch (GridResult.SelectedNode.Data)
                    {
                        case Atc atc:
                            LoadCEF(viewerUrl + atc.Id.ToString());
                            break;
                        default:
                            break;
                    }
                }

            }
        }
        private void GridResult_OnCellMouseMove(GeniusTreeView Sender, NodeCellMouseEventArgs e)
        {
            // ColumnAt returns null past the last column, so that is checked before reading Key.
            if (Sender.Header.ColumnAt(e.Position.X) == null) return;
            if (Sender.Header.ColumnAt(e.Position.X).Key == "information" && Sender.Cursor != Cursors.Hand) Sender.Cursor = Cursors.Hand;
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Tag is Atc atc)
                {
                    // Children are fetched lazily, only while the node has none. A leaf therefore
                    // queries the service again each time it is selected.
                    if (e.Node.Nodes.Count == 0)
                    {
                        AtcList chapters = dalverexProduct.GetService<AtcService>().GetChildren(atc.Id);
                        if (chapters != null && chapters.Count > 0)
                        {
                            AddChaptersToTreeView(chapters, e);
                        }
                    }
                }
            }


            catch (Exception te)
            {
                MessageBox.Show(te.Message);
            }
        }
        private void LoadCEF(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                // Ensures the browser control exists before showing it and loading the address.
                InitCEFWebBrowser();
                previewWebBrowser.Show();
                previewWebBrowser.LoadUrl(url);
            }
        }
        
        private void TxtRecherche_TextChanged(object sender, EventArgs e)
        {
            TimerRecherche.Enabled = false;
            // Turning the timer off and back on restarts its interval, so the search runs once
            // typing pauses. Text of 1 or 2 characters stops any pending search and leaves the
            // grid as it is; empty text clears the grid.
            if (TxtRecherche.Text.Length >= 3)
            {
                TimerRecherche.Enabled = false;
                TimerRecherche.Enabled = true;
            }
            else
            if (TxtRecherche.Text.Length == 0)
            {
                GridResult.BeginUpdate();
                GridResult.Clear();
                GridResult.EndUpdate();
            }
        }
        private void TimerRecherche_Tick(object sender, EventArgs e)
        {
            // Disabled first so that each restart of the timer produces a single search.
            TimerRecherche.Enabled = false;
            GridResult.BeginUpdate();
            GridResult.Clear();
            //======= recherche par libellé =======
            var searchList = dalverexProduct.GetService<AtcService>().SearchByName(TxtRecherche.Text);

            // On y ajoute la recherche par code
            var searchCodeList = dalverexProduct.GetService<AtcService>().SearchByCode(TxtRecherche.Text);

            // Null results count as empty. Rows are merged and deduplicated by Code, with groups
            // kept in first-seen order, name matches first. The sort inside a group is on the same
            // Code and LINQ ordering is stable, so the name-search item wins. For example, an
            // entry found by both searches appears once.
            List<Atc> searchResults = (searchList ?? Enumerable.Empty<Atc>())
                .Concat(searchCodeList ?? Enumerable.Empty<Atc>())
                .GroupBy(x => x.Code)
                .Select(g => g.OrderByDescending(x => x.Code).First())
                .ToList();

            GridResult.AddRange(null, searchResults.ToList<Atc>(), false);
            GridResult.EndUpdate();
        }
        /// <summary>
        /// Adds only the children of the root as top-level nodes; deeper levels come from
        /// TreeView_AfterSelect.
        /// </summary>
        private void LoadChapters()
        {
            Atc root = dalverexProduct.GetService<AtcService>().GetRootNode();
            AtcList chapters = dalverexProduct.GetService<AtcService>().GetChildren(root.Id);
            foreach (Atc chapter in chapters)
            {
                treeView.Nodes.Add(new TreeNode()
                {
                    Text = chapter.Code + " - " + chapter.Name,
                    Tag = chapter
                });
            }
        }
        private void InitCEFWebBrowser()
        {
            // InitCEF is called on every preview, before the null check; the browser itself is
            // built only once and fills PnlCef.
            CEFHelper.InitCEF(null, null);
            if (previewWebBrowser == null)
            {
                previewWebBrowser = new CEFWebBrowser(true, true);
                this.previewWebBrowser.AllowDrop = false;
                this.previewWebBrowser.Dock = DockStyle.Fill;
                this.SuspendLayout();
                this.PnlCef.Controls.Add(this.previewWebBrowser);
                this.ResumeLayout();
            }
        }
        private void AddChaptersToTreeView(AtcList chapters, TreeViewEventArgs ea)
        {
            // BeginUpdate/EndUpdate suspend repainting while the nodes are added. Expand then
            // shows the new children.
            treeView.BeginUpdate();
            foreach (Atc newChapter in chapters)
            {
                ea.Node.Nodes.Add(new TreeNode()
                {
                    Text = newChapter.Code + " - " + newChapter.Name,
                    Tag = newChapter
                });
            }
            ea.Node.Expand();
            treeView.EndUpdate();
        }

        /// <summary>
        /// Handler for both Copier buttons, dispatched on sender: the grid side copies from
        /// GridResult, the tree side from treeView.
        /// </summary>
        private void BtnCopie_Click(object sender, EventArgs e)
        {
            if (sender == BtnCopie || sender == GridResult)
            {
                CopyFromGrid();
            }
            else
            if (sender == BtnCopierTreeView || sender == treeView)
            {
                CopyFromTreeview();
            }
        }

        private void CopierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both treeView and GridResult share CMSCopier, so SourceControl tells which one
            // opened the menu.
            if (CMSCopier.SourceControl is TreeView && CMSCopier.SourceControl == treeView)
            {
                CopyFromTreeview();
            }
            else
            if (CMSCopier.SourceControl is GeniusTreeView && CMSCopier.SourceControl == GridResult)
            {
                CopyFromGrid();
            }
        }

        private void CopyFromTreeview()
        {
            if (treeView.SelectedNode != null)
            {
                // The clipboard is cleared before the type check, so a selected node without an
                // Atc leaves it empty. The copied text uses the same "Code - Name" form as the
                // tree labels.
                Clipboard.Clear();
                switch (treeView.SelectedNode.Tag)
                {
                    case Atc atc:
                        Clipboard.SetText(atc.Code + " - " + atc.Name);
                        break;
                    default:
                        break;
                }
            }
        }
        private void CopyFromGrid()
        {
            // Copies the Atc bound to the grid's selected row. The clipboard is cleared first, as
            // in CopyFromTreeview.
            if (GridResult.SelectedNode != null)
            {
                Clipboard.Clear();
                switch (GridResult.SelectedNode.Data)
                {
                    case Atc atc:
                        Clipboard.SetText(atc.Code + " - " + atc.Name);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
