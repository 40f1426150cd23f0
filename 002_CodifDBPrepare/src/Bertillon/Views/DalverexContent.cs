/*
 * Searches products, active substances, common names and ATC classes, and shows the matches in a
 * tree. On load, a background worker checks that the product line can be opened and searched; if
 * it can't, the search box is disabled. Typing at least three characters restarts a timer, and
 * each time it fires LaunchSearch builds the tree for the search kind picked in the combo box.
 * Selecting a pack node loads its document into a browser that is created inside PnlCef the first
 * time it is needed, and Copier puts the selected node's text on the clipboard. The methods share
 * dalverexProduct, which each search sets and later selections read, and previewWebBrowser, which
 * stays null until the first pack is selected.
 */
using System;
using System.Text;
using System.Globalization;
using Bravizo.Helpers;
using CefSharp;
using DorroRo;
using System.Windows.Forms;

namespace Bertillon.Views
{
    public partial class DalverexContent : MyDockContent
    {
        /// <summary>
        /// Null until the first pack node is selected; TreeView_AfterSelect creates it once through
        /// InitCEFWebBrowser and reuses it after that.
        /// </summary>
        private CEFWebBrowser previewWebBrowser;
        /// <summary>
        /// Fetched again by every search that gets past the length check. BuildTreeView and
        /// TreeView_AfterSelect read it, which works because tree nodes only come from such a
        /// search.
        /// </summary>
        private ProductLine dalverexProduct;
        private ComboBox comboBoxSearchType;
        private TextBox textBoxSearch;
        private System.Windows.Forms.Button BtnCopie;
        private System.Windows.Forms.Timer TimerSearch;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Panel verticalPanel;
        private System.Windows.Forms.Label labelNoResults;
        private System.Windows.Forms.PictureBox pictureBoxLoading;
        private System.Windows.Forms.Panel panelInitialization;
        private System.Windows.Forms.Label labelInitialization;
        private System.Windows.Forms.Panel PnlCef;

        public DalverexContent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The worker runs in parallel with the rest of this handler, so the combo box and focus
        /// are set while initialization may still be running.
        /// </summary>
        private void DalverexContent_Load(object sender, EventArgs e)
        {
            System.ComponentModel.BackgroundWorker loadDalverex = new System.ComponentModel.BackgroundWorker();
            loadDalverex.DoWork += OnInitDalverex;
            loadDalverex.RunWorkerCompleted += OnInitDalverexCompleted;
            // The worker raises RunWorkerCompleted on the thread that started it, so
            // OnInitDalverexCompleted can touch the controls. The text box stays enabled while the
            // worker runs.
            loadDalverex.RunWorkerAsync();

            this.Text = "DALVEREX";
            // Changing the index from its unset state raises SelectedIndexChanged. The text is
            // empty at that point, so the search it starts does nothing.
            comboBoxSearchType.SelectedIndex = 0;
            textBoxSearch.Select();
        }

        /// <summary>
        /// Runs on the worker thread. It opens the product line and runs one name search with a
        /// fixed sample term, and a non-null list counts as success. An exception is shown in a
        /// message box and leaves the result false.
        /// </summary>
        private void OnInitDalverex(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The result is set before anything can throw, so the cast to bool in
            // OnInitDalverexCompleted always finds a value, even when the catch runs.
            e.Result = false;
            try
            {
                ProductLine product = ProductLine.GetProduct(ProductLineID.PDF_Dalverex_HTML);
                if (product != null)
                {
                    DorroRo.Domain.ProductList products = product.GetService<DorroRo.Services.ProductService>().SearchByNameWithTypes("Viagra", new DorroRo.Domain.ProductType[1]);
                    if (products != null)
                    {
                        e.Result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hides the loading panel in every case. On failure only the text box is disabled, so no
        /// search text can be entered.
        /// </summary>
        private void OnInitDalverexCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            panelInitialization.Visible = false;
            if ((bool)e.Result == false)
            {
                MessageBox.Show("Impossible d'instancier le Dalverex");
                textBoxSearch.Enabled = false;
            }
        }

        /// <summary>
        /// Delays the search: each keystroke turns the timer off, and at three or more characters
        /// turns it on again, which restarts its 500 ms interval. The search therefore runs only
        /// once typing pauses. One or two characters leave the timer off and the tree unchanged,
        /// and an empty box clears the tree.
        /// </summary>
        private void TextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            TimerSearch.Enabled = false;
            if (textBoxSearch.Text.Length >= 3)
            {
                TimerSearch.Enabled = false;
                TimerSearch.Enabled = true;
            }
            else if (textBoxSearch.Text.Length == 0)
            {
                treeView.BeginUpdate();
                treeView.Nodes.Clear();
                treeView.EndUpdate();
            }
        }

        private void TimerRecherche_Tick(object sender, EventArgs e)
        {
            LaunchSearch();
        }

        private void LaunchSearch()
        {
            // Stopping the timer makes each pause give exactly one search. It also applies when
            // the combo box calls this method directly.
            this.TimerSearch.Enabled = false;
            this.labelNoResults.Visible = false;

            // The length is checked after trimming, while TextChanged counts spaces. So " ab "
            // starts the timer, but nothing is searched and the old results stay.
            string search = RemoveDiacritics(textBoxSearch.Text.Trim());

            if (search.Length > 2)
            {
                this.Cursor = Cursors.WaitCursor;

                dalverexProduct = ProductLine.GetProduct(ProductLineID.PDF_Dalverex_HTML);
                // Old nodes are removed before BeginUpdate, and the new ones are added while
                // painting is suspended.
                treeView.Nodes.Clear();
                treeView.BeginUpdate();
                if (this.comboBoxSearchType.SelectedIndex == 0)
                {
                    // A product with at least one pack becomes a top-level node tagged with its
                    // first pack. Selecting it previews that pack, and Copier copies the pack
                    // name, not the product name shown.
                    DorroRo.Domain.ProductList products = dalverexProduct.GetService<DorroRo.Services.ProductService>().SearchByNameWithTypes(search, new DorroRo.Domain.ProductType[1]);
                    if (products != null)
                    {
                        foreach (DorroRo.Domain.Product product in products)
                        {
                            DorroRo.Domain.PackList packs = dalverexProduct.GetService<DorroRo.Services.PackService>().SearchByProductId(product.Id);
                            if (packs != null && packs.Count > 0)
                            {
                                treeView.Nodes.Add(new TreeNode() { Tag = packs[0], Text = product.Name });
                            }
                        }
                    }
                }
                else if (this.comboBoxSearchType.SelectedIndex == 1)
                {
                    // Each molecule node gets the packs of all its products as children. It is
                    // removed again when none were found, so only molecules with packs remain.
                    DorroRo.Domain.MoleculeList molecules = dalverexProduct.GetService<DorroRo.Services.MoleculeService>().SearchByName(search);
                    foreach (DorroRo.Domain.Molecule molecule in molecules)
                    {
                        TreeNode noeud = new TreeNode() { Tag = molecule, Text = molecule.Name };
                        treeView.Nodes.Add(noeud);
                        DorroRo.Domain.ProductList products = dalverexProduct.GetService<DorroRo.Services.ProductService>().SearchByMoleculeId(molecule.Id);
                        foreach (DorroRo.Domain.Product product in products)
                        {
                            DorroRo.Domain.PackList packs = dalverexProduct.GetService<DorroRo.Services.PackService>().SearchByProductId(product.Id);
                            foreach (DorroRo.Domain.Pack pack in packs)
                            {
                                noeud.Nodes.Add(new TreeNode() { Tag = pack, Text = pack.Name });
                            }
                        }
                        if (noeud.Nodes.Count == 0)
                        {
                            treeView.Nodes.Remove(noeud);
                        }
                    }
                }
                else if (this.comboBoxSearchType.SelectedIndex == 2)
                {
                    // Unlike the molecule branch, a common-name group stays in the tree even when
                    // it has no packs.
                    DorroRo.Domain.CommonNameGroupList commonNameGroups = dalverexProduct.GetService<DorroRo.Services.CommonNameGroupService>().SearchByName(search);
                    foreach (DorroRo.Domain.CommonNameGroup commonNameGroup in commonNameGroups)
                    {
                        TreeNode noeud = new TreeNode() { Tag = commonNameGroup, Text = commonNameGroup.PublicName };
                        treeView.Nodes.Add(noeud);
                        DorroRo.Domain.ProductList products = dalverexProduct.GetService<DorroRo.Services.ProductService>().SearchByCommonNameGroupId(commonNameGroup.Id);
                        foreach (DorroRo.Domain.Product product in products)
                        {
                            DorroRo.Domain.PackList packs = dalverexProduct.GetService<DorroRo.Services.PackService>().SearchByProductId(product.Id);
                            foreach (DorroRo.Domain.Pack pack in packs)
                            {
                                noeud.Nodes.Add(new TreeNode() { Tag = pack, Text = pack.Name });
                            }
                        }
                    }
                }
                else if (this.comboBoxSearchType.SelectedIndex == 3)
                {
                    // ATC classes found by name appear only if they have at least one product, and
                    // their packs become children. Their labels show the name alone.
                    DorroRo.Domain.AtcList atcs = dalverexProduct.GetService<DorroRo.Services.AtcService>().SearchByName(search);
                    foreach (DorroRo.Domain.Atc atc in atcs)
                    {
                        DorroRo.Domain.ProductList products = dalverexProduct.GetService<DorroRo.Services.ProductService>().SearchByAtcId(atc.Id);
                        if (products != null && products.Count > 0)
                        {
                            TreeNode noeud = new TreeNode() { Tag = atc, Text = atc.Name };
                            treeView.Nodes.Add(noeud);
                            foreach (DorroRo.Domain.Product product in products)
                            {
                                DorroRo.Domain.PackList packs = dalverexProduct.GetService<DorroRo.Services.PackService>().SearchByProductId(product.Id);
                                foreach (DorroRo.Domain.Pack pack in packs)
                                {
                                    noeud.Nodes.Add(new TreeNode() { Tag = pack, Text = pack.Name });
                                }
                            }
                        }
                    }
                    // Classes found by code show "code - name" and get their full subtree of child
                    // classes from BuildTreeView. A class that matches by both name and code
                    // appears twice.
                    DorroRo.Domain.AtcList atcsByCode = dalverexProduct.GetService<DorroRo.Services.AtcService>().SearchByCode(search);
                    foreach (DorroRo.Domain.Atc atc in atcsByCode)
                    {
                        TreeNode noeud = new TreeNode() { Tag = atc, Text = atc.Code + " - " + atc.Name };
                        treeView.Nodes.Add(noeud);
                        BuildTreeView(noeud, atc.Id);
                    }
                }
                treeView.EndUpdate();
                // With no custom sorter, Sort orders the nodes by their text at every level.
                treeView.Sort();
                if (treeView.Nodes.Count == 0)
                {
                    labelNoResults.Visible = true;
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Walks the class hierarchy depth-first: each child node is labelled "code - name" and
        /// filled by the same call before the next sibling is added.
        /// </summary>
        private void BuildTreeView(TreeNode parent, int parentId)
        {
            DorroRo.Domain.AtcList atcs = this.dalverexProduct.GetService<DorroRo.Services.AtcService>().GetChildren(parentId);
            foreach (DorroRo.Domain.Atc atc in atcs)
            {
                TreeNode noeud = new TreeNode() { Tag = atc, Text = atc.Code + " - " + atc.Name };
                parent.Nodes.Add(noeud);
                this.BuildTreeView(noeud, atc.Id);
            }
        }

        /// <summary>
        /// The clipboard is cleared before the type checks, so a molecule node, which matches no
        /// branch, just leaves it empty. For an ATC node found by name the label is the name alone,
        /// but the copied text is "code - name".
        /// </summary>
        private void BtnCopie_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView.SelectedNode;
            if (node != null)
            {
                object tag = node.Tag;
                if (tag != null)
                {
                    Clipboard.Clear();
                    if (tag is DorroRo.Domain.Product)
                    {
                        Clipboard.SetText((tag as DorroRo.Domain.Product).Name);
                    }
                    else if (tag is DorroRo.Domain.Pack)
                    {
                        Clipboard.SetText((tag as DorroRo.Domain.Pack).Name);
                    }
                    else if (tag is DorroRo.Domain.CommonNameGroup)
                    {
                        Clipboard.SetText((tag as DorroRo.Domain.CommonNameGroup).PublicName);
                    }
                    else if (tag is DorroRo.Domain.Atc)
                    {
                        DorroRo.Domain.Atc atc = tag as DorroRo.Domain.Atc;
                        Clipboard.SetText(atc.Code + " - " + atc.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Only pack nodes react. Group nodes such as molecules and classes leave the current
        /// preview as it is.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is DorroRo.Domain.Pack)
            {
                DorroRo.Domain.Pack pack = e.Node.Tag as DorroRo.Domain.Pack;
                if (this.previewWebBrowser == null)
                {
                    InitCEFWebBrowser();
                    this.previewWebBrowser.Show();
                }
                // When no document is found for the pack, a short inline HTML page is shown
                // instead of a URL.
                DorroRo.Domain.Document document = this.dalverexProduct.GetService<DorroRo.Services.DocumentService>().GetMonoForPackId(pack.Id);
                if (document != null)
                {
                    this.previewWebBrowser.LoadUrl(document.UrlAsString);
                }
                else
                {
                    this.previewWebBrowser.LoadHtml("<html><head><meta charset=\"utf-8\" /></head><body><p>Aucune monographie disponible pour ce résultat.</p></body></html>", false);
                }
            }
        }

        /// <summary>
        /// CEFHelper.InitCEF runs before the first browser is created. Layout is suspended while
        /// the browser, docked to fill, is added to PnlCef.
        /// </summary>
        private void InitCEFWebBrowser()
        {
            CEFHelper.InitCEF(null, null);

            if (this.previewWebBrowser == null)
            {
                this.previewWebBrowser = new CEFWebBrowser(true, true);
                this.previewWebBrowser.AllowDrop = false;
                this.previewWebBrowser.Dock = DockStyle.Fill;
                this.SuspendLayout();

                this.PnlCef.Controls.Add(this.previewWebBrowser);

                this.ResumeLayout();
            }
        }

        /// <summary>
        /// The tree is cleared first, so switching kinds with a short search text leaves it empty
        /// instead of showing results from the previous kind.
        /// </summary>
        private void ComboBoxSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.treeView.Nodes.Clear();
            LaunchSearch();
        }

        /// <summary>
        /// FormD splits accented letters into a base letter plus combining marks, the marks
        /// (NonSpacingMark) are dropped, and FormC recombines what remains. For example "Épice"
        /// becomes "Epice".
        /// </summary>
        private string RemoveDiacritics(string input)
        {
            string normalizedString = input.Normalize(NormalizationForm.FormD);
            int len = normalizedString.Length;
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < len; i++)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(normalizedString[i]) != UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(normalizedString[i]);
                }
            }

            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
