/*
 * Shows the definition text of one drc_ref item and two grids of its CIM10 and CISP
 * correspondences, each reduced to one row per code. LoadData fills the stored label, the text box
 * and both trees; the designer wires the painting, mouse-down and mouse-move handlers to both
 * trees, and all three act on the column keyed "information". A click in that column copies the
 * selected row, prefixed with the stored label, to the clipboard, so LoadData should run before
 * any click.
 */
using Bertillon.Api;
using CodifDBPrepare.Tables;
using Genius.Controls.TreeView;
using System.Linq;
using System.Windows.Forms;

namespace Bertillon.Views
{
    public partial class UserControlDRC : UserControl
    {
        /// <summary>
        /// Set by LoadData and used as the clipboard prefix; it is null until LoadData has run.
        /// </summary>
        internal string drcLabel;

        public UserControlDRC()
        {
            InitializeComponent();

            // The first two column keys match drc_cim_cisp member names and have BindingAuto set,
            // while the "information" column has no binding and is drawn by
            // TreeView_OnAfterCellPainting.
            this.treeViewCIM10.HeaderColonnes.Clear();
            this.treeViewCIM10.AllowEdit = false;
            this.treeViewCIM10.HeaderColonnes.AddRange(new[] { 
                new GeniusTreeViewColonne() { Text = "Code", Key = "code_cim_1", Width = 40, BindingAuto = true },
                new GeniusTreeViewColonne() { Text = "Libellé", Key = "lib_cim_1", Width = 430, BindingAuto = true },
                new GeniusTreeViewColonne() { Text = "Info.", Key = "information", Width = 25, BindingAuto = false }
            });

            this.treeViewCISP.HeaderColonnes.Clear();
            this.treeViewCISP.AllowEdit = false;
            this.treeViewCISP.HeaderColonnes.AddRange(new[] {
                new GeniusTreeViewColonne() { Text = "Code", Key = "code_cisp", Width = 40, BindingAuto = true },
                new GeniusTreeViewColonne() { Text = "Libellé", Key = "lib_cisp", Width = 430, BindingAuto = true },
                new GeniusTreeViewColonne() { Text = "Info.", Key = "information", Width = 25, BindingAuto = false }
            });
        }

        internal void LoadData(drc_ref data)
        {
            this.drcLabel = data.lib_rc;
            this.richTextBoxDefinition.Text = DrcApi.GetItemDefinition(data.ref_rc_id);
            this.labelDefinition.Text = "Définition - " + data.lib_rc;

            // Result blocks the UI thread until the call completes, and a failure surfaces as an
            // AggregateException.
            var correspondances = DrcApi.GetItemCorrespondancesAsync(data.ref_rc_id).Result;

            this.treeViewCIM10.Clear();
            // Only the CIM10 fields are copied into each new object, and rows are sorted and
            // grouped by code, keeping the first row per code; codes B, A, B give two rows, A then
            // B, with the first B label kept.
            var nodeListCIM10 = correspondances.Select(i => new drc_cim_cisp
            {
                code_cim_1 = i.code_cim_1,
                lib_cim_1 = i.lib_cim_1
            })
            .OrderBy(i => i.code_cim_1).GroupBy(i => i.code_cim_1).Select(i => i.FirstOrDefault()).ToList();
            nodeListCIM10.ForEach(node => treeViewCIM10.Add(null, node));            

            this.treeViewCISP.Clear();
            var nodeListCISP = correspondances.Select(i => new drc_cim_cisp
            {
                code_cisp = i.code_cisp,
                lib_cisp = i.lib_cisp
            })
            .OrderBy(i => i.code_cisp).GroupBy(i => i.code_cisp).Select(i => i.FirstOrDefault()).ToList();
            nodeListCISP.ForEach(node => treeViewCISP.Add(null, node));
        }

        private void TreeView_OnAfterCellPainting(GeniusTreeView sender, Genius.Controls.TreeView.PaintNodeEventArgs e)
        {
            var colonne_key = sender.HeaderColonnes[e.Info.DisplayColumn].Key;
            switch (colonne_key)
            {
                case "information":
                    {
                        // Centres a 20-pixel icon with integer division, so a cell at Left 100 and
                        // Width 25 gives x = 100 + 5 / 2 = 102.
                        var x = (e.Info.NodeRect.Left + ((e.Info.NodeRect.Width - 20) / 2));
                        var y = (e.Info.NodeRect.Top + ((e.Info.NodeRect.Height - 20) / 2));
                        e.Info.graphics.DrawImage(Bertillon.Properties.Resources.copy, new System.Drawing.Point(x, y));
                    }
                    break;
            }
        }

        private void TreeView_OnCellMouseDown(GeniusTreeView sender, Genius.Controls.TreeView.NodeCellMouseEventArgs e)
        {
            // A negative column index means the click fell outside every column.
            if (e.DisplayColumn < 0) return;

            string copyString = null;
            if (sender.Header.DisplayColonnes(e.DisplayColumn).Key == "information")
            {
                if (sender == this.treeViewCIM10 && this.treeViewCIM10.SelectedNode != null)
                {
                    var child = this.treeViewCIM10.SelectedNode.Data as drc_cim_cisp;
                    copyString = "Correspondance CIM10 : " + child.code_cim_1 + " - " + child.lib_cim_1;                    
                }
                else if (sender == this.treeViewCISP && treeViewCISP.SelectedNode != null)
                {
                    var child = this.treeViewCISP.SelectedNode.Data as drc_cim_cisp;
                    copyString = "Correspondance CISP : " + child.code_cisp + " - " + child.lib_cisp;
                }

                // copyString stays null when the sender has no selected node, so the clipboard is
                // left untouched.
                if (copyString != null)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(drcLabel + " | " + copyString);
                }
            }
        }

        private void TreeView_OnCellMouseMove(GeniusTreeView Sender, Genius.Controls.TreeView.NodeCellMouseEventArgs e)
        {
            // The cursor is only switched to Hand here and is never reset in this handler.
            if (Sender.Header.ColumnAt(e.Position.X) == null) return;

            var key = Sender.Header.ColumnAt(e.Position.X).Key;
            if (key == "information")
            {
                if (Sender.Cursor != Cursors.Hand) Sender.Cursor = Cursors.Hand;
            }
        }
    }
}
