/*
 * A dockable view for browsing one medical classification (CCAM, CIM10, CISP, LOINC or DRC),
 * chosen through the public fields set before it loads. On load it builds the result grid's
 * columns from gridResultFields and fills the tree with the root items from chapters; DRC replaces
 * the search panel with a filter box and a UserControlDRC hosted in PnlCef. The first time a tree
 * node is selected, its children are fetched from the API; leaf codes load viewerUrl plus the code
 * into a CEF browser that is created on first use inside PnlCef. Typing in the search box restarts
 * a 500 ms timer, and its tick queries the matching API and refills the grid. Tree and grid
 * selections can be copied to the clipboard through the buttons or the shared context menu.
 */
using Bravizo.Helpers;
using Bertillon.Api;
using Bertillon.Models;
using CodifDBPrepare.Tables;
using Genius.Controls;
using Genius.Controls.TreeView;
using Genius.Controls.TreeView.Colors;
using Genius.Controls.TreeView.Columns;
using Genius.Controls.TreeView.Editors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Bertillon.Views
{
    public class ContentCommon : MyDockContent
    {
        #region Array
        /// <summary>
        /// Stays null until InitCEFWebBrowser first runs, which happens on the first call to
        /// LoadCEF.
        /// </summary>
        private Bravizo.Helpers.CEFWebBrowser previewWebBrowser;
        /// <summary>
        /// Created only for DRC in ContentCommon_Load. The DRC branch of TreeView_AfterSelect
        /// dereferences it.
        /// </summary>
        private UserControlDRC userControlDRC;
        private Panel PnlCef;
        private TreeView treeView;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        /// <summary>
        /// Debounce timer for TxtRecherche with a 500 ms interval. Its tick runs one search and
        /// then disables it.
        /// </summary>
        private Timer TimerRecherche;
        private Panel horizontalPanel;
        private Button BtnCopierTreeView;
        private ContextMenuStrip CMSCopier;
        private ToolStripMenuItem copierToolStripMenuItem;
        private Panel panelFiltrerDRC;
        private Label labelFiltrer;
        private TextBox textBoxFiltrer;
        internal GeniusTreeView GridResult;
        private Panel panelSearch;
        private Label label1;
        private Button BtnCopie;
        private TextBox TxtRecherche;
        private Panel panelLeft;
        private Panel verticalPanel; 
        private System.ComponentModel.IContainer components = null;
        #endregion       

        // Réglages de la vue, donnés par qui l'ouvre : la classification, le titre, la couleur des
        // boutons et bandeaux, les deux champs (code, libellé) des colonnes de la grille et les
        // noeuds racine de l'arbre (null : pas d'arbre). viewerUrl est dans MyDockContent.
        public ClassificationType classificationType;
        public string caption;
        public System.Drawing.Color color;
        public string[] gridResultFields;
        /// <summary>
        /// Reassigned by the DRC filter box, so after filtering it holds the current root items
        /// rather than the initial ones.
        /// </summary>
        public IEnumerable<object> chapters;

        /// <summary>
        /// Builds the controls only. The public settings are read in ContentCommon_Load, so they
        /// must be assigned before the form loads.
        /// </summary>
        public ContentCommon() => InitializeComponent();

        private void ContentCommon_Load(object sender, EventArgs e)
        {
            // Replaces any designer columns. gridResultFields needs at least two entries, or the
            // indexing below throws.
            GridResult.HeaderColonnes.Clear();
            GridResult.AllowEdit = false;
            GridResult.HeaderColonnes.AddRange(new GeniusTreeViewColonne[]
            {
                new GeniusTreeViewColonne
                {
                    // The first two columns bind to the caller's field names. The third is unbound
                    // and is drawn by GridResult_OnAfterCellPainting.
                    Text = "Code",
                    Key = gridResultFields[0],
                    Width = 75,
                    BindingAuto = true
                },
                new GeniusTreeViewColonne
                {
                    Text = "Libelle",
                    Key = gridResultFields[1],
                    Width = GridResult.Width - 135,
                    BindingAuto = true
                },
                new GeniusTreeViewColonne
                {
                    Text = "Info.",
                    Key = "information",
                    Width = 50,
                    BindingAuto = false
                }
            });

            // With no root items, the tree and its copy button are hidden, and only the search
            // grid remains.
            if (chapters == null)
            {
                treeView.Hide();
                BtnCopierTreeView.Hide();
            }
            else
            {
                LoadChapters(chapters);
            }

            // DRC has no tree context menu and no search panel; its details appear in a
            // UserControlDRC placed where the browser would go.
            if (classificationType == ClassificationType.DRC)
            {
                treeView.ContextMenuStrip = null;
                panelSearch.Hide();
                BtnCopierTreeView.Hide();
                TxtRecherche.Size = new System.Drawing.Size(TxtRecherche.Width - 65, TxtRecherche.Height);

                userControlDRC = new UserControlDRC();

                userControlDRC.Show();

                SuspendLayout();

                PnlCef.Controls.Add(userControlDRC);

                ResumeLayout();
            }

            // The filter box is shown only for DRC.
            panelFiltrerDRC.Visible = classificationType == ClassificationType.DRC;

            // Caption and colour are applied last, over the designer's DarkRed defaults.
            Text = caption;
            BtnCopierTreeView.BackColor = color;
            BtnCopie.BackColor = color;
            horizontalPanel.BackColor = color;
            verticalPanel.BackColor = color;
            TxtRecherche.Select();
        }

        /// <summary>
        /// Draws a 20×20 icon centred in each "information" cell. For a cell with Left 330, Width
        /// 50 and Height 45, x = 330 + 15 = 345 and y = Top + 12.
        /// </summary>
        private void GridResult_OnAfterCellPainting(GeniusTreeView sender, PaintNodeEventArgs e)
        {
            // The "information" key is shared by the column definition, the click handler and the
            // cursor handler, so renaming it means changing all four.
            if (sender.HeaderColonnes[e.Info.DisplayColumn].Key == "information")
            {
                int x = (e.Info.NodeRect.Left + (e.Info.NodeRect.Width - 20) / 2);
                int y = e.Info.NodeRect.Top + (e.Info.NodeRect.Height - 20) / 2;
                e.Info.graphics.DrawImage(Bertillon.Properties.Resources.help_internet_20, new System.Drawing.Point(x, y));
            }
        }

        /// <summary>
        /// Clicking the info column opens the viewer for GridResult.SelectedNode, that is, the row
        /// selected when the mouse goes down. Each data type builds its own URL suffix.
        /// </summary>
        private void GridResult_OnCellMouseDown(GeniusTreeView sender, NodeCellMouseEventArgs e)
        {
            // A negative display column means the click fell outside every column.
            if (e.DisplayColumn < 0) return;
            if (sender.Header.DisplayColonnes(e.DisplayColumn).Key == "information" && GridResult.SelectedNode != null)
            {
                var item = GridResult.SelectedNode.Data;
                if (item is CCAM_ACTES)
                {
                    // The CCAM key is lowercased, the same way the tree does it.
                    LoadCEF(viewerUrl + (item as CCAM_ACTES).cle_acte.ToLower());
                }
                else if (item is cisp_primarycare)
                {
                    LoadCEF(viewerUrl + (item as cisp_primarycare).CISPCode);
                }
                else if (item is cim10_diag)
                {
                    // CIM10 codes longer than three characters get a dot after the third: "A001"
                    // becomes "A00.1". Codes of three characters or fewer are used unchanged.
                    var code = (item as cim10_diag).CodeDiag;
                    if (code.Length > 3)
                    {
                        code = (item as cim10_diag).CodeDiag.Substring(0, 3) + "." + (item as cim10_diag).CodeDiag.Substring(3);
                    }
                    LoadCEF(viewerUrl + code);
                }
                else if (item is LOINC)
                {
                    LoadCEF(viewerUrl + (item as LOINC).Code);
                }
            }
        }

        /// <summary>
        /// Only switches the cursor to the hand over the info column. The check against the current
        /// cursor avoids resetting it on every move.
        /// </summary>
        private void GridResult_OnCellMouseMove(GeniusTreeView Sender, NodeCellMouseEventArgs e)
        {
            // ColumnAt returns null outside the columns, which is why it is checked before reading
            // Key.
            if (Sender.Header.ColumnAt(e.Position.X) == null) return;
            if (Sender.Header.ColumnAt(e.Position.X).Key == "information" && Sender.Cursor != Cursors.Hand)
                Sender.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Children are loaded lazily: every branch that fetches checks Nodes.Count == 0, so a node
        /// already expanded is not fetched again. Any exception, including API failures, is shown
        /// in a message box.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (classificationType == ClassificationType.CCAM)
                {
                    // A CCAM menu node is first asked for submenus. If it has none, it is a leaf
                    // menu and its acts are fetched instead.
                    if (e.Node.Tag is CCAM_ARBORESCENCE && e.Node.Nodes.Count == 0)
                    {
                        var codeMenu = (e.Node.Tag as CCAM_ARBORESCENCE).code_menu;

                        var res = Api.CcamApi
                            .Get(new CCAMCriterias
                            {
                                CodeMenu = codeMenu
                            }, Bravizo.Kernel.AppClient.MainCnx)?.Result?.Items;

                        if (res != null && res.Count > 0)
                        {
                            LoadChildNodes(res, e);
                        }
                        else
                        {
                            // Builds the path of rang values from this node up to the root. Every
                            // ancestor is assumed to carry a CCAM_ARBORESCENCE tag.
                            var getNextNode = false;
                            var selectedNode = e.Node;
                            var paths = new List<int>();
                            while (!getNextNode)
                            {
                                paths.Add((selectedNode.Tag as CCAM_ARBORESCENCE).rang);
                                if (selectedNode.Parent != null)
                                {
                                    selectedNode = selectedNode.Parent;
                                }
                                else
                                {
                                    getNextNode = true;
                                }
                            }

                            // The walk collects leaf-first, so it is reversed. A node of rang 3
                            // under rang 2 under root rang 1 gives [3,2,1], which becomes [1,2,3].
                            paths = paths.Reverse<int>().ToList();

                            var res2 = Api.CcamApi
                            .GetActes(new CCAMCriterias
                            {
                                Path = paths
                            }, Bravizo.Kernel.AppClient.MainCnx)?.Result?.Items;

                            if(res2 != null)
                                LoadChildNodes(res2, e);
                        }
                    }
                    else if (e.Node.Tag is CCAM_ACTES && e.Node.Nodes.Count == 0 /*Dernier noeud*/
                        && treeView.SelectedNode != null && treeView.SelectedNode.Tag is CCAM_ACTES item)
                    {
                        // A CCAM act with no children opens its viewer page using the lowercased
                        // key.
                        LoadCEF(viewerUrl + item.cle_acte.ToLower());
                    }
                }
                else if (classificationType == ClassificationType.CIM10)
                {
                    // CIM10 goes chapter → subchapters → diagnoses → sub-diagnoses, one level per
                    // selection.
                    if (e.Node.Tag is cim10_chapter && e.Node.Nodes.Count == 0)
                    {
                        var subChapters = Api.Cim10SubChapter
                            .Get(new Cim10SubChapterCriterias 
                            { 
                                ChapterCode = (e.Node.Tag as cim10_chapter).ChapterCode 
                            }, Bravizo.Kernel.AppClient.MainCnx)?.Result?.Items;

                        if (subChapters != null)
                        {
                            LoadChildNodes(subChapters, e);
                        }
                    }
                    else if (e.Node.Tag is cim10_subchapter && e.Node.Nodes.Count == 0)
                    {
                        // Diagnoses of a subchapter are requested using its two codes,
                        // SubChapterCode1 and SubChapterCode2.
                        var cim10List = Api.CIM10
                            .Get(new Cim10Criterias 
                            { 
                                Value1 = (e.Node.Tag as cim10_subchapter).SubChapterCode1, 
                                Value2 = (e.Node.Tag as cim10_subchapter).SubChapterCode2 
                            }, Bravizo.Kernel.AppClient.MainCnx)?.Result?.Items;

                        LoadChildNodes(cim10List, e);
                    }
                    else if (e.Node.Tag is cim10_diag)
                    {
                        // The query runs before the child check, so it is sent on every selection
                        // of a diagnosis, even one whose children are already loaded.
                        var cim10List = Api.CIM10
                            .Get(new Cim10Criterias
                            {
                                CodeDiag = (e.Node.Tag as cim10_diag).CodeDiag + "%"
                            }, Bravizo.Kernel.AppClient.MainCnx)?.Result?.Items;

                        if (treeView.SelectedNode != null && treeView.SelectedNode.Tag is cim10_diag item)
                        {
                            // The tree uppercases the code before inserting the dot. For example,
                            // "a001" becomes "A00.1".
                            var code = item.CodeDiag.ToUpper();
                            if (code.Length > 3)
                            {
                                code = code.Substring(0, 3) + "." + code.Substring(3);
                            }
                            LoadCEF(viewerUrl + code);
                        }
                        if (e.Node.Nodes.Count == 0)
                        {
                            // The query result can include the diagnosis itself, so its own code
                            // is filtered out. Only the other codes become its children.
                            LoadChildNodes(cim10List.Where(c => !(c is cim10_diag d && d.CodeDiag == (e.Node.Tag as cim10_diag).CodeDiag)), e);
                        }
                    }
                }
                else if(classificationType == ClassificationType.DRC)
                {
                    // The as-cast passes null when the tag is not a drc_ref. DRC nodes get no
                    // children here.
                    userControlDRC.LoadData(e.Node.Tag as drc_ref);
                }
                else if (classificationType == ClassificationType.CISP)
                {
                    // CISP has two levels: chapters load their subchapters, and primary-care
                    // leaves open the viewer.
                    if (e.Node.Tag is cisp_chapter && e.Node.Nodes.Count == 0)
                    {
                        var res = Api.CispApi
                            .GetSubChapters((e.Node.Tag as cisp_chapter).ChapterCode, Bravizo.Kernel.AppClient.MainCnx)?.Result?.Items;

                        if (res != null && res.Count > 0)
                        {
                            LoadChildNodes(res, e);
                        }
                    }
                    else if (e.Node.Tag is cisp_primarycare && e.Node.Nodes.Count == 0)
                    {
                        LoadCEF(viewerUrl + (e.Node.Tag as cisp_primarycare).CISPCode);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// An empty URL does nothing. Otherwise the browser is created if needed, shown, and then
        /// navigated.
        /// </summary>
        private void LoadCEF(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                InitCEFWebBrowser();
                previewWebBrowser.Show();
                previewWebBrowser.LoadUrl(url);
            }
        }

        /// <summary>
        /// Typing one or two characters does nothing, which leaves the tree as it was. Three or
        /// more characters query with the trimmed text, and clearing the box reloads the unfiltered
        /// list.
        /// </summary>
        private void TextBoxFiltrer_TextChanged(object sender, System.EventArgs e)
        {
            // The length is measured before trimming, so "  a" passes and the query is sent with
            // "a".
            if (textBoxFiltrer.Text.Length >= 3)
            {
                // Assigning chapters keeps the field in step with the tree. LoadChapters treats a
                // null result as empty.
                chapters = DrcApi.GetItems(textBoxFiltrer.Text.Trim(), Bravizo.Kernel.AppClient.MainCnx)?.Result?.Items;
                LoadChapters(chapters);
            }
            else if (textBoxFiltrer.Text.Length == 0)
            {
                chapters = DrcApi.GetItems(string.Empty, Bravizo.Kernel.AppClient.MainCnx)?.Result?.Items;
                LoadChapters(chapters);
            }
        }

        /// <summary>
        /// Debounce: each keystroke cancels any pending search. Three or more characters start a
        /// fresh 500 ms wait, so the search runs only after typing pauses.
        /// </summary>
        private void TxtRecherche_TextChanged(object sender, EventArgs e)
        {
            TimerRecherche.Enabled = false;
            if (TxtRecherche.Text.Length >= 3)
            {
                // Toggling off then on restarts the interval from this keystroke.
                TimerRecherche.Enabled = false;
                TimerRecherche.Enabled = true;
            }
            else
            {
                if (TxtRecherche.Text.Length == 0)
                {
                    // Clearing the box empties the grid at once. One or two characters only cancel
                    // the pending search and keep the old results.
                    GridResult.BeginUpdate();
                    GridResult.Clear();
                    GridResult.EndUpdate();
                }
            }
        }

        private void TimerRecherche_Tick(object sender, EventArgs e)
        {
            // Disabled first, so one pause produces exactly one search.
            TimerRecherche.Enabled = false;
            // DRC has no case here, so res stays null and the method returns without touching the
            // grid.
            System.Threading.Tasks.Task<Bravizo.Kernel.BasicResponseList<Bravizo.Kernel.DataEntity>> res = null;
            switch (classificationType)
            {
                case ClassificationType.CCAM:
                    res = CcamApi.GetActes(new CCAMCriterias { SearchingCriteria = TxtRecherche.Text.ToLower() }, Bravizo.Kernel.AppClient.MainCnx);
                    break;
                case ClassificationType.CIM10:
                    res = Api.CIM10.Get(new Cim10Criterias { SearchingCriteria = TxtRecherche.Text.ToLower() }, Bravizo.Kernel.AppClient.MainCnx);
                    break;
                case ClassificationType.CISP:
                    res = CispApi.GetActes(new Bravizo.Kernel.BasicCriterias { SearchingCriteria = TxtRecherche.Text.ToLower() }, Bravizo.Kernel.AppClient.MainCnx);
                    break;
                case ClassificationType.LOINC:
                    res = LoincApi.GetActes(new Bravizo.Kernel.BasicCriterias { SearchingCriteria = TxtRecherche.Text.ToLower() }, Bravizo.Kernel.AppClient.MainCnx);
                    break;
            }

            if (res == null)
                return;

            try
            {
                GridResult.BeginUpdate();
                GridResult.Clear();
                GridResult.EndUpdate();
                // Reading res.Result blocks the UI thread until the request completes. The items
                // are added as root rows (null parent).
                GridResult.AddRange(null, res.Result.Items, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces all root nodes. Each node shows the item's ToString and keeps the item itself
        /// in Tag, which AfterSelect and the copy methods type-check.
        /// </summary>
        private void LoadChapters<T>(IEnumerable<T> chapters)
        {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            foreach (var item in chapters ?? Enumerable.Empty<T>())
            {
                treeView.Nodes.Add(new TreeNode
                {
                    Text = item.ToString(),
                    Tag = item
                });
            }
            treeView.EndUpdate();
        }

        /// <summary>
        /// Appends the items under the selected node and expands it, inside one
        /// BeginUpdate/EndUpdate pair so the tree repaints once.
        /// </summary>
        private void LoadChildNodes<T>(IEnumerable<T> chapters, TreeViewEventArgs ea)
        {
            treeView.BeginUpdate();
            foreach (var item in chapters)
            {
                ea.Node.Nodes.Add(new TreeNode
                {
                    Text = item.ToString(),
                    Tag = item
                });
            }
            ea.Node.Expand();
            treeView.EndUpdate();
        }

        /// <summary>
        /// CEFHelper.InitCEF is called on every LoadCEF. The browser itself is built only once and
        /// docked to fill PnlCef.
        /// </summary>
        private void InitCEFWebBrowser()
        {
            CEFHelper.InitCEF(null, null);

            if (previewWebBrowser == null)
            {
                previewWebBrowser = new Bravizo.Helpers.CEFWebBrowser(true, true)
                {
                    AllowDrop = false,
                    Dock = DockStyle.Fill
                };
                SuspendLayout();
                PnlCef.Controls.Add(previewWebBrowser);
                ResumeLayout();
            }
        }

        /// <summary>
        /// Shared by both copy buttons. The sender decides whether the grid or the tree is the
        /// source.
        /// </summary>
        private void BtnCopie_Click(object sender, EventArgs e)
        {
            if (sender == BtnCopie || sender == GridResult)
            {
                CopyFromGrid();
            }
            else if (sender == BtnCopierTreeView || sender == treeView)
            {
                CopyFromTreeview();
            }
        }

        /// <summary>
        /// The same context menu serves the tree and the grid. SourceControl tells which control
        /// opened it.
        /// </summary>
        private void CopierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CMSCopier.SourceControl as TreeView == treeView)
            {
                CopyFromTreeview();
            }
            else if (CMSCopier.SourceControl as GeniusTreeView == GridResult)
            {
                CopyFromGrid();
            }
        }

        /// <summary>
        /// The clipboard is cleared before the type check, so copying a chapter or menu node leaves
        /// it empty. Only acts, CISP codes and CIM10 diagnoses are copied, as their ToString.
        /// </summary>
        private void CopyFromTreeview()
        {
            if (treeView.SelectedNode != null)
            {
                Clipboard.Clear();
                if (treeView.SelectedNode.Tag is CCAM_ACTES item)
                {
                    Clipboard.SetText(item.ToString());
                }
                else if (treeView.SelectedNode.Tag is cisp_primarycare cisp)
                {
                    Clipboard.SetText(cisp.ToString());
                }
                else if (treeView.SelectedNode.Tag is cim10_diag cim10)
                {
                    Clipboard.SetText(cim10.ToString());
                }
            }
        }

        /// <summary>
        /// Same rule as the tree, with LOINC added. Any other row type leaves the clipboard
        /// cleared.
        /// </summary>
        private void CopyFromGrid()
        {
            if (GridResult.SelectedNode != null)
            {
                Clipboard.Clear();
                var item = GridResult.SelectedNode.Data;
                if (item is CCAM_ACTES)
                {
                    Clipboard.SetText(item.ToString());
                }
                else if (item is cisp_primarycare)
                {
                    Clipboard.SetText(item.ToString());
                }
                else if (item is cim10_diag)
                {
                    Clipboard.SetText(item.ToString());
                }
                else if (item is LOINC)
                {
                    Clipboard.SetText(item.ToString());
                }
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the timer and the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the left panel is 486 pixels wide, with the tree, DRC filter and search
        /// panel; PnlCef starts at x 492 and takes the rest. All event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlCef = new Panel();
            this.treeView = new TreeView();
            this.CMSCopier = new ContextMenuStrip(this.components);
            this.copierToolStripMenuItem = new ToolStripMenuItem();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.TimerRecherche = new Timer(this.components);
            this.panelFiltrerDRC = new Panel();
            this.labelFiltrer = new Label();
            this.textBoxFiltrer = new TextBox();
            this.BtnCopierTreeView = new Button();
            this.horizontalPanel = new Panel();
            this.panelSearch = new Panel();
            this.label1 = new Label();
            this.BtnCopie = new Button();
            this.GridResult = new GeniusTreeView();
            this.TxtRecherche = new TextBox();
            this.panelLeft = new Panel();
            this.verticalPanel = new Panel();
            this.CMSCopier.SuspendLayout();
            this.panelFiltrerDRC.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlCef
            // 
            this.PnlCef.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlCef.Location = new System.Drawing.Point(492, 0);
            this.PnlCef.Name = "PnlCef";
            this.PnlCef.Size = new System.Drawing.Size(601, 609);
            this.PnlCef.TabIndex = 4;
            // 
            // treeView
            // 
            this.treeView.ContextMenuStrip = this.CMSCopier;
            this.treeView.Location = new System.Drawing.Point(12, 47);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(390, 218);
            this.treeView.TabIndex = 130;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelect);
            // 
            // CMSCopier
            // 
            this.CMSCopier.Items.AddRange(new ToolStripItem[] { this.copierToolStripMenuItem });
            this.CMSCopier.Name = "CMSCopier";
            this.CMSCopier.Size = new System.Drawing.Size(110, 26);
            // 
            // copierToolStripMenuItem
            // 
            this.copierToolStripMenuItem.Name = "copierToolStripMenuItem";
            this.copierToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.copierToolStripMenuItem.Text = "Copier";
            this.copierToolStripMenuItem.Click += new EventHandler(this.CopierToolStripMenuItem_Click);
            // 
            // TimerRecherche
            // 
            this.TimerRecherche.Interval = 500;
            this.TimerRecherche.Tick += new EventHandler(this.TimerRecherche_Tick);
            // 
            // panelFiltrerDRC
            // 
            this.panelFiltrerDRC.Controls.Add(this.labelFiltrer);
            this.panelFiltrerDRC.Controls.Add(this.textBoxFiltrer);
            this.panelFiltrerDRC.Location = new System.Drawing.Point(3, 5);
            this.panelFiltrerDRC.Name = "panelFiltrerDRC";
            this.panelFiltrerDRC.Size = new System.Drawing.Size(415, 39);
            this.panelFiltrerDRC.TabIndex = 140;
            // 
            // labelFiltrer
            // 
            this.labelFiltrer.AutoSize = true;
            this.labelFiltrer.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.labelFiltrer.Location = new System.Drawing.Point(9, 9);
            this.labelFiltrer.Name = "labelFiltrer";
            this.labelFiltrer.Size = new System.Drawing.Size(47, 20);
            this.labelFiltrer.TabIndex = 141;
            this.labelFiltrer.Text = "Filtrer";
            // 
            // textBoxFiltrer
            // 
            this.textBoxFiltrer.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.textBoxFiltrer.Location = new System.Drawing.Point(72, 6);
            this.textBoxFiltrer.Name = "textBoxFiltrer";
            this.textBoxFiltrer.Size = new System.Drawing.Size(327, 27);
            this.textBoxFiltrer.TabIndex = 140;
            this.textBoxFiltrer.TextChanged += new EventHandler(this.TextBoxFiltrer_TextChanged);
            // 
            // BtnCopierTreeView
            // 
            this.BtnCopierTreeView.BackColor = System.Drawing.Color.DarkRed;
            this.BtnCopierTreeView.FlatAppearance.BorderSize = 0;
            this.BtnCopierTreeView.FlatStyle = FlatStyle.Flat;
            this.BtnCopierTreeView.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCopierTreeView.ForeColor = System.Drawing.Color.White;
            this.BtnCopierTreeView.Location = new System.Drawing.Point(402, 47);
            this.BtnCopierTreeView.Name = "BtnCopierTreeView";
            this.BtnCopierTreeView.Size = new System.Drawing.Size(65, 218);
            this.BtnCopierTreeView.TabIndex = 135;
            this.BtnCopierTreeView.Text = "Copier";
            this.BtnCopierTreeView.UseVisualStyleBackColor = false;
            this.BtnCopierTreeView.Click += new EventHandler(this.BtnCopie_Click);
            // 
            // horizontalPanel
            // 
            this.horizontalPanel.BackColor = System.Drawing.Color.DarkRed;
            this.horizontalPanel.Location = new System.Drawing.Point(1, 278);
            this.horizontalPanel.Name = "horizontalPanel";
            this.horizontalPanel.Size = new System.Drawing.Size(484, 3);
            this.horizontalPanel.TabIndex = 137;
            // 
            // panelSearch
            // 
            this.panelSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panelSearch.Controls.Add(this.label1);
            this.panelSearch.Controls.Add(this.BtnCopie);
            this.panelSearch.Controls.Add(this.GridResult);
            this.panelSearch.Controls.Add(this.TxtRecherche);
            this.panelSearch.Location = new System.Drawing.Point(3, 286);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(472, 416);
            this.panelSearch.TabIndex = 138;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 20);
            this.label1.TabIndex = 141;
            this.label1.Text = "Rechercher";
            // 
            // BtnCopie
            // 
            this.BtnCopie.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.BtnCopie.BackColor = System.Drawing.Color.DarkRed;
            this.BtnCopie.FlatAppearance.BorderSize = 0;
            this.BtnCopie.FlatStyle = FlatStyle.Flat;
            this.BtnCopie.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCopie.ForeColor = System.Drawing.Color.White;
            this.BtnCopie.Location = new System.Drawing.Point(399, 49);
            this.BtnCopie.Name = "BtnCopie";
            this.BtnCopie.Size = new System.Drawing.Size(65, 259);
            this.BtnCopie.TabIndex = 140;
            this.BtnCopie.Text = "Copier";
            this.BtnCopie.UseVisualStyleBackColor = false;
            this.BtnCopie.Click += new EventHandler(this.BtnCopie_Click);
            // 
            // GridResult
            // 
            this.GridResult.Alignment = System.Drawing.StringAlignment.Near;
            this.GridResult.AllowEdit = false;
            this.GridResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.GridResult.AutoSort = false;
            this.GridResult.BackColor = System.Drawing.SystemColors.Window;
            this.GridResult.BorderStyle = BorderStyle.FixedSingle;
            this.GridResult.Colors.FocusedRectanglePenColor = new GeniusPen(System.Drawing.Color.Silver, 1F, DashStyle.Dot);
            this.GridResult.Colors.HeaderColor = new GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(193, 217, 241), System.Drawing.Color.FromArgb(193, 217, 241), 90F);
            this.GridResult.Colors.SelectedColor = new GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(255, 215, 80), System.Drawing.Color.FromArgb(255, 231, 151), 90F);
            this.GridResult.Colors.SelectedTextColor = System.Drawing.Color.Black;
            this.GridResult.Colors.SelectedUnfocusedColor = new GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(255, 231, 151), System.Drawing.Color.FromArgb(255, 254, 227), 90F);
            this.GridResult.Colors.SignaledPenColor = new GeniusPen(System.Drawing.Color.Orange, 2F, DashStyle.Solid);
            this.GridResult.Colors.TextColor = System.Drawing.Color.Black;
            this.GridResult.Colors.UnFocusedRectanglePenColor = new GeniusPen(System.Drawing.Color.FromArgb(255, 255, 255), 1F, DashStyle.Dot);
            this.GridResult.ContextMenuStrip = this.CMSCopier;
            this.GridResult.Cursor = Cursors.Default;
            this.GridResult.DefaultDrawingOption = (DrawingOptions)32;
            this.GridResult.DefaultNodeHeight = 45;
            this.GridResult.ElapsedHint = 500;
            this.GridResult.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridResult.FullRowSelect = true;
            this.GridResult.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridResult.Header.ImageList = null;
            this.GridResult.Header.MainColumnIndex = 0;
            this.GridResult.HeaderHeight = 24;
            this.GridResult.Indentation = 0;
            this.GridResult.KeysGridMode = false;
            this.GridResult.Location = new System.Drawing.Point(9, 49);
            this.GridResult.Name = "GridResult";
            this.GridResult.Size = new System.Drawing.Size(390, 259);
            this.GridResult.TabIndex = 139;
            this.GridResult.UseColumns = true;
            this.GridResult.ZoomFactor = 1F;
            this.GridResult.OnAfterCellPainting += new OnPaintNodeDelegate(this.GridResult_OnAfterCellPainting);
            this.GridResult.OnCellMouseDown += new OnNodeCellMouseDelegate(this.GridResult_OnCellMouseDown);
            this.GridResult.OnCellMouseMove += new OnNodeCellMouseDelegate(this.GridResult_OnCellMouseMove);
            // 
            // TxtRecherche
            // 
            this.TxtRecherche.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.TxtRecherche.Location = new System.Drawing.Point(97, 16);
            this.TxtRecherche.Name = "TxtRecherche";
            this.TxtRecherche.Size = new System.Drawing.Size(367, 27);
            this.TxtRecherche.TabIndex = 138;
            this.TxtRecherche.TextChanged += new EventHandler(this.TxtRecherche_TextChanged);
            // 
            // panelLeft
            // 
            this.panelLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panelLeft.Controls.Add(this.horizontalPanel);
            this.panelLeft.Controls.Add(this.verticalPanel);
            this.panelLeft.Controls.Add(this.panelSearch);
            this.panelLeft.Controls.Add(this.BtnCopierTreeView);
            this.panelLeft.Controls.Add(this.panelFiltrerDRC);
            this.panelLeft.Controls.Add(this.treeView);
            this.panelLeft.Location = new System.Drawing.Point(0, 3);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(486, 606);
            this.panelLeft.TabIndex = 0;
            // 
            // verticalPanel
            // 
            this.verticalPanel.BackColor = System.Drawing.Color.DarkRed;
            this.verticalPanel.Dock = DockStyle.Right;
            this.verticalPanel.Location = new System.Drawing.Point(483, 0);
            this.verticalPanel.Name = "verticalPanel";
            this.verticalPanel.Size = new System.Drawing.Size(3, 606);
            this.verticalPanel.TabIndex = 141;
            // 
            // ContentCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1093, 609);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.PnlCef);
            this.Name = "ContentCommon";
            this.Text = "ContentCommon";
            this.Load += new EventHandler(this.ContentCommon_Load);
            this.CMSCopier.ResumeLayout(false);
            this.panelFiltrerDRC.ResumeLayout(false);
            this.panelFiltrerDRC.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
