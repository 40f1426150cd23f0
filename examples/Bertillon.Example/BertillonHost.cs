/*
 * Builds the docked main window of the Bertillon example and the views it opens. The constructor
 * fills the form with a DockPanel. Open creates a ContentCommon for one classification and gives
 * it a caption, colour, grid fields, the root rows of its tree read through AppClient.MainCnx, and
 * a page address built from the base address, then shows it as a document. OpenAtc and
 * OpenDalverex add the drug views the same way. The shared connection must be open before Open
 * runs, since four of its five cases load tables from it.
 */
using System.Drawing;
using System.Windows.Forms;
using Bertillon.Views;
using Bravizo.Kernel;
using CodifDBPrepare.Tables;
using WeifenLuo.WinFormsUI.Docking;

namespace Bertillon.Example
{
    /// <summary>
    /// Fenêtre hôte : un DockPanel où Open ajoute la vue d'une classification, réglée comme l'attend
    /// ContentCommon (titre, couleur, champs de la grille, racines de l'arbre, adresse des pages).
    /// </summary>
    public class BertillonHost : Form
    {
        public readonly DockPanel DockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2015LightTheme(), DocumentStyle = DocumentStyle.DockingWindow };
        private readonly string viewerUrl;

        public BertillonHost(string viewerUrl)
        {
            this.viewerUrl = viewerUrl;
            Text = "Bertillon";
            ClientSize = new Size(1200, 720);
            Controls.Add(DockPanel);
        }

        public ContentCommon Open(ClassificationType type)
        {
            var view = new ContentCommon { classificationType = type, caption = type.ToString(), viewerUrl = viewerUrl + type.ToString().ToLower() + "/" };
            switch (type)
            {
                case ClassificationType.CIM10:
                    view.color = Color.DarkRed;
                    view.gridResultFields = new[] { "CodeDiag", "CaptionLong" };
                    view.chapters = DataEntityUtils.LoadTable<cim10_chapter>(AppClient.MainCnx);
                    break;
                case ClassificationType.CCAM:
                    view.color = Color.DarkGreen;
                    view.gridResultFields = new[] { "cle_acte", "libelle_court" };
                    // Only CCAM rows whose code_pere is 0 are loaded, which is the top of its
                    // tree; the other tables are loaded whole.
                    view.chapters = DataEntityUtils.LoadTable<CCAM_ARBORESCENCE>(Where.Equal("code_pere", 0), AppClient.MainCnx);
                    break;
                case ClassificationType.CISP:
                    view.color = Color.DarkBlue;
                    view.gridResultFields = new[] { "CISPCode", "Caption" };
                    view.chapters = DataEntityUtils.LoadTable<cisp_chapter>(AppClient.MainCnx);
                    break;
                case ClassificationType.LOINC:
                    view.color = Color.DarkOrange;
                    view.gridResultFields = new[] { "Code", "LongCaption" };
                    // LOINC gets no chapters here, so its view keeps ContentCommon's own value for
                    // them.
                    break;
                case ClassificationType.DRC:
                    view.color = Color.MediumOrchid;
                    view.gridResultFields = new[] { "ref_rc_id", "lib_rc" };
                    view.chapters = DataEntityUtils.LoadTable<drc_ref>(AppClient.MainCnx);
                    break;
            }
            view.Show(DockPanel, DockState.Document);
            return view;
        }

        /// <summary>Vues des médicaments (moteur DorroRo) : l'arbre ATC et les monographies.</summary>
        public ContentATC OpenAtc()
        {
            var view = new ContentATC { viewerUrl = viewerUrl + "atc/" };
            view.Show(DockPanel, DockState.Document);
            return view;
        }

        public DalverexContent OpenDalverex()
        {
            var view = new DalverexContent();
            view.Show(DockPanel, DockState.Document);
            return view;
        }
    }
}
