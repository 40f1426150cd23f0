/*
 * Runs a borderless dialog shaped like a card that reads beneficiary data from a Vitale smart card
 * or from an ApCV source (a scanned QR code, NFC, or a restored context), then lets the user pick
 * one beneficiary and, if needed, match it to an existing patient. Each read runs on
 * backgroundWorker1: a button or timer handler sets VitaleReadMode (and DonneesB45 for QR or NFC)
 * and starts the worker, DoWork fills CarteVitale or threadError, and RunWorkerCompleted either
 * closes at once or shows the beneficiary grid. Choosing a beneficiary either ends the dialog or
 * opens the patient finder, which raises FinderPatients after a debounce timer and lists the
 * matches in GridPatients. Every exit with OK first narrows
 * CarteVitale.listeBenef.T_AsnBeneficiaire to the chosen entry. Both grids are owner-drawn through
 * the GridDraw helpers, which share a cache of fonts and brushes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;
using System.Text;
using Genius.Controls.TreeView;
using SharpVectors.Renderers.Forms;
using cwRibbon;
using LanroBex.ApCV;

namespace LanroBex
{
    public partial class VitaleRead : Form
    {
        private bool semAntiEvent;
        /// <summary>
        /// Patient the caller already knows, set before the dialog is shown. When it is set, the
        /// beneficiary grid preselects a matching entry, and any choice closes the dialog without
        /// opening the patient finder.
        /// </summary>
        public LPS_Patient Patient;
        /// <summary>
        /// Result of the last read. The completion and selection handlers cut
        /// listeBenef.T_AsnBeneficiaire down to the single chosen beneficiary before they set
        /// DialogResult to OK.
        /// </summary>
        public T_AsnDonneesVitale CarteVitale;
        /// <summary>
        /// When true, picking any beneficiary closes the dialog with OK instead of opening the
        /// patient finder.
        /// </summary>
        public bool OnlyReadVitale;
        /// <summary>
        /// Read when the form is shown, to show or hide the LinkedMed ApCV button.
        /// </summary>
        public bool UseLinkedMedApCV;

        /// <summary>
        /// Passed unchanged to every ApCV.Reader call that the worker makes.
        /// </summary>
        public ApCV.LOGICIEL LPS;

        /// <summary>
        /// Cleared at the start of each read and filled only by the QR code, NFC and
        /// context-restore modes, so after a card read both this field and ProfilApCV are null.
        /// </summary>
        public ApCV.ContexteApCVRepType ContexteApCV; // si SVQR ou SVSN défini, utilisé pour valider
        public ApCV.ProfilApCVType ProfilApCV;	      // si SVQR ou SVSN défini, utilisé pour valider
        /// <summary>
        /// Chooses the branch DoWork takes. It is set on the UI thread before each RunWorkerAsync
        /// call, so a new mode must be assigned before the worker starts.
        /// </summary>
        public VitaleReadMode_Enum VitaleReadMode;

        #region EDI

        /// <summary>
        /// Evènement levé si besoin d'enregistrer les données du bénéficiaire pour un patient
        /// </summary>
        public event EventHandler<T_AsnBeneficiaireEventArgs> BeneficiaireProcessPatients;

        /// <summary>
        /// Evènement levé à la recherche d'une correspondance dans la base des patients
        /// </summary>
        public event EventHandler<LPS_PatientEventArgs> FinderPatients;

        #endregion

        /// <summary>
        ///  Evènement levé avant lecture de la carte vitale
        /// </summary>
        public event EventHandler BeforeReadVitaleCard;

        /// <summary>
        /// The designer layout is overridden here. The beneficiary, mode-selection, QR code and
        /// patient-finder panels all end up at (10,127) with size 640×300, so they overlap and the
        /// handlers show only one at a time.
        /// </summary>
        public VitaleRead()
        {
            InitializeComponent();
            LblLog.Location = new Point(150, 153);
            LblLog.Size = new Size(517, 229);
            LblLog.BackColor = Color.Transparent;
            ImgInfo.Location = new Point(71, 160);
            LblCarteTest.Location = new Point(436, 106);
            PnlBeneficiaires.Location = new Point(10, 127);
            PnlBeneficiaires.Size = new Size(640, 300);
            // Both grids get the same two columns. The keys col1 and col2 are what the painting,
            // mouse-move and click handlers switch on, so renaming a key breaks those handlers.
            GridItem.BeginUpdate();
            GridItem.HeaderColonnes.Clear();
            GridItem.HeaderColonnes.AddRange(new GeniusTreeViewColonne[] { new GeniusTreeViewColonne() { Text = "col1", Key = "col1", Width = 275 }, new GeniusTreeViewColonne() { Text = "col2", Key = "col2", Width = 45 } });
            // GridDesign sets a node height of 56. The 38 assigned next, after GridDesign, is the
            // height that stays.
            GridDesign(GridItem, true);
            GridItem.DefaultNodeHeight = 38;
            GridItem.EndUpdate();

            PnlSelectMode.Location = new Point(10, 127);
            PnlSelectMode.Size = new Size(640, 300);
            PnlVitaleApCVqrcode.Location = PnlSelectMode.Location;
            PnlVitaleApCVqrcode.Size = PnlSelectMode.Size;

            PnlPatientFinder.Location = new Point(10, 127);
            PnlPatientFinder.Size = new Size(640, 300);
            LblFinderResult.Text = string.Empty;
            GridPatients.BeginUpdate();
            GridPatients.HeaderColonnes.Clear();
            GridPatients.HeaderColonnes.AddRange(new GeniusTreeViewColonne[] { new GeniusTreeViewColonne() { Text = "col1", Key = "col1", Width = (int)(300) }, new GeniusTreeViewColonne() { Text = "col2", Key = "col2", Width = (int)(45) } });
            GridDesign(GridPatients, true);
            GridPatients.DefaultNodeHeight = 38;
            GridPatients.EndUpdate();
        }

        #region svgPictureBox
        /// <summary>
        /// Whole-number multiplier applied to every font size and image size in the drawing
        /// helpers. At 1 everything is drawn at its base size, and the products stay integers.
        /// </summary>
        private int grid_ZoomFactor = 1;
        /// <summary>
        /// Filled lazily by FontBrushCache, keyed by the caller's key string followed by the size.
        /// </summary>
        private Dictionary<string, SVFontBrush> DicoFontBrush = new Dictionary<string, SVFontBrush>();
        public Color BlackColor = Color.FromArgb(20, 20, 20);
        public Color GrayColor = Color.FromArgb(64, 64, 64);
        public Color AlertColor = Color.FromArgb(240, 30, 30);
        public Color SuccessColor = Color.Green;

        public Color InfoColor = Color.Blue;
        /// <summary>
        /// Used for the header font, the column fonts and every cached font that is not bold.
        /// </summary>
        public string FontName
        {
            get { return "Segoe UI Semibold"; }
        }

        /// <summary>
        /// The background is an SVG read from a resource byte array and decoded with the system
        /// default encoding. Magenta has the same RGB value as the form's Fuchsia TransparencyKey,
        /// so the uncovered parts of the picture box become see-through and the window takes the
        /// shape drawn by the SVG.
        /// </summary>
        private void VitaleRead_Load(object sender, EventArgs e)
        {
            svgPictureBox1.LoadXml(Encoding.Default.GetString(Properties.Resources.CarteVitale));
            svgPictureBox1.BackColor = Color.Magenta;
        }

        private void VitaleRead_Shown(object sender, EventArgs e)
        {
            BtVitaleLinkedMedApCV.Visible = UseLinkedMedApCV;
            // Each showing starts in card mode. The mode buttons change it before they start the
            // worker.
            VitaleReadMode = VitaleReadMode_Enum.VitaleCard;

            ImgInfo.Hide();
            LblLog.Text = "Lecture de la carte vitale en cours,\r\nVeuillez patienter...";
            ImgInfo.Image = Properties.Resources.wait;

            ImgInfo.Show();
            LblLog.Show();

            // The mode-selection panel appears only when no detected reader reports a Vitale card
            // type and ApCV is enabled. In every other case the card read starts at once, using
            // the mode set above.
            if (ApiLec.DetectLecteurs().Any(t => t.type_carte == TYPE_CARTE.TYPE_CARTE_VITALE)==false && Context.ApCV_Enabled==true)
            {
                ImgInfo.Hide();
                LblLog.Hide();
                PnlSelectMode.Show();

                Context.ApCVLoadFromTemp();
                // The restore-context button appears only when a saved context was loaded and its
                // validity end, converted to local time, is still later than now.
                BtVitaleApCVcontext.Visible = Context.ApCV != null && Context.ApCV.ContexteApCV != null && Context.ApCV.ContexteApCV.DateFinValiditeLocale.ToLocalTime() > DateTime.Now;

                return;
            }

            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// The button is disabled first because RunWorkerCompleted returns at once while BtClose is
        /// disabled, so a read that finishes during closing leaves the panels alone. The loop keeps
        /// asking for cancellation and pumps messages with DoEvents until the worker is no longer
        /// busy, which lets RunWorkerCompleted run before the Cancel result closes the form. DoWork
        /// never reads CancellationPending, so the loop lasts as long as the current read call.
        /// </summary>
        private void BtClose_Click(object sender, EventArgs e)
        {
            BtClose.Enabled = false;
            ApCV.Reader.CancelRead();
            LblLog.Text = "Demande d'annulation en cours,\r\nVeuillez patienter...";

            while (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                Application.DoEvents();
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Raw ApCV payload from the QR code or NFC read. On every OK exit it is copied to
        /// Context.ApCV_DonneesB45 if it is not empty. Card mode does not clear it, so it keeps its
        /// value from an earlier read.
        /// </summary>
        public string DonneesB45 = string.Empty;

        #endregion


        #region backgroundWorker1
        /// <summary>
        /// Written by the worker thread when a read or a check fails, and shown by
        /// RunWorkerCompleted when e.Result is false.
        /// </summary>
        private string threadError = string.Empty;
        /// <summary>
        /// Runs on the worker thread, so it must not touch controls. e.Result starts as false and
        /// becomes true only on the last line, so every early return reports a failure.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = false;
            threadError = string.Empty;

            // Clears the shared payload, so a failed read cannot leave the previous ApCV payload
            // in place.
            Context.ApCV_DonneesB45 = string.Empty;
            ContexteApCV = null; // si SVQR ou SVSN défini, utilisé pour valider
            ProfilApCV = null;	// si SVQR ou SVSN défini, utilisé pour valider
            try
            {
                switch (VitaleReadMode)
                {
                    case VitaleReadMode_Enum.VitaleCard:
                        // Raised on the worker thread with null event args. Handlers must marshal
                        // to the UI thread before they touch any control.
                        BeforeReadVitaleCard?.Invoke(this, null);

                        // With ApCV enabled and a context loaded, DetruireContexteApCV is called
                        // before the card is read.
                        if (Context.ApCV_Enabled && Context.ApCV != null)
                            ApCV.Reader.DetruireContexteApCV(LPS);

                        CarteVitale = ApiLec.ReadVitaleFromApiLec();
                        // A null result means the read failed. The reader's last error becomes the
                        // message shown to the user.
                        if (CarteVitale == null)
                        {
                            threadError = ApiLec.lastError;
                            return;
                        }
                        break;
                    case VitaleReadMode_Enum.ApCV_QRCode:
                        // DonneesB45 was set by the QR scan timer before this mode was chosen.
                        var result = ApCV.Reader.RequestApCV(LPS, DonneesB45);
                        if (result == null)
                        {
                            threadError = ApCV.Reader.LastError;
                            return;
                        }
                        // The test flag comes from the profile's card type. It drives the CPS
                        // check below and whether LblCarteTest is shown.
                        ApiLec.vitaleTest = result.ProfilApCV.Identification.type == ApCV.TypeCarteType.T;
                        CarteVitale = ApCVToAsnBenef(result.ProfilApCV);
                        ContexteApCV = result.ContexteApCV;
                        ProfilApCV = result.ProfilApCV;
                        break;
                    case VitaleReadMode_Enum.ApCV_NFC:
                        // The NFC payload is stored in DonneesB45 here, on the worker thread, and
                        // then sent through the same request path as the QR code.
                        DonneesB45 = ApCV.Reader.LoadFromNFC();
                        result = ApCV.Reader.RequestApCV(LPS, DonneesB45);
                        if (result == null)
                        {
                            threadError = ApCV.Reader.LastError;
                            return;
                        }
                        ApiLec.vitaleTest = result.ProfilApCV.Identification.type == ApCV.TypeCarteType.T;
                        CarteVitale = ApCVToAsnBenef(result.ProfilApCV);
                        ContexteApCV = result.ContexteApCV;
                        ProfilApCV = result.ProfilApCV;
                        break;
                    case VitaleReadMode_Enum.ApCV_RestoreContext:
                        // Builds the result from the context the reader already holds, without any
                        // new payload.
                        var result2 = ApCV.Reader.RestituerContexteApCV(LPS);
                        if (result2 == null)
                        {
                            threadError = ApCV.Reader.LastError;
                            return;
                        }
                        ApiLec.vitaleTest = result2.ProfilApCV.Identification.type == ApCV.TypeCarteType.T;
                        CarteVitale = ApCVToAsnBenef(result2.ProfilApCV);
                        ContexteApCV = result2.ContexteApCV;
                        ProfilApCV = result2.ProfilApCV;
                        break;
                    case VitaleReadMode_Enum.LinkedMed_ApCV:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the reads becomes the message on screen instead of the
                // worker's e.Error, because the method returns normally with Result still false.
                threadError = ex.Message;
                return;
            }

            // With an open CPS session, the Vitale source and the CPS must agree. The check passes
            // when vitaleTest is true and CategorieCarte is 80, or when vitaleTest is false and
            // CategorieCarte is anything else. For example, a test profile with category 80
            // passes, but a real card with category 80 fails with the incompatibility message.
            if (Context.SessionCPS != null)
            {
                if (!(ApiLec.vitaleTest == true && Context.SessionCPS.IdCard.CategorieCarte == 80 || ApiLec.vitaleTest == false && Context.SessionCPS.IdCard.CategorieCarte != 80))
                {
                    threadError = "Incompatibilité entre la CPS et la source Vitale (Carte Vitale ou ApCV)";
                    return;

                }
            }

            // Each beneficiary goes through the handlers in turn, still on the worker thread. The
            // grid code later reads ShowInList and PatientIds from these same entries, and the
            // handlers can set both.
            if (BeneficiaireProcessPatients != null)
            {
                foreach (var benef in CarteVitale.listeBenef.T_AsnBeneficiaire)
                {
                    BeneficiaireProcessPatients(this, new T_AsnBeneficiaireEventArgs(benef));
                }
            }
            // If no beneficiary is flagged for display, all of them are flagged, so a non-empty
            // list never produces an empty grid.
            if (CarteVitale.listeBenef.T_AsnBeneficiaire.Any(t => t.ShowInList) == false)
            {
                CarteVitale.listeBenef.T_AsnBeneficiaire.ToList().ForEach(t => t.ShowInList = true);
            }
            e.Result = true;
        }
        #endregion

        #region backgroundWorker1_RunWorkerCompleted

        /// <summary>
        /// Runs on the UI thread once DoWork has returned, so from here the controls can be
        /// updated.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A disabled BtClose means the dialog is closing, so nothing is updated.
            if (BtClose.Enabled == false)
                return;

            if (backgroundWorker1.CancellationPending || e.Cancelled == true)
            {
                ImgInfo.Image = Properties.Resources.error_32;
                LblLog.Text = "Commande annulée";
                return;
            }

            // All five modes take the same path. Failure shows threadError, success depends on how
            // many beneficiaries there are and how they are linked.
            switch (VitaleReadMode)
            {
                case VitaleReadMode_Enum.VitaleCard:
                case VitaleReadMode_Enum.ApCV_QRCode:
                case VitaleReadMode_Enum.ApCV_NFC:
                case VitaleReadMode_Enum.ApCV_RestoreContext:
                case VitaleReadMode_Enum.LinkedMed_ApCV:
                    if (!(bool)e.Result)
                    {
                        ImgInfo.Image = Properties.Resources.error_32;
                        LblLog.Text = threadError;
                        return;
                    }
                    if (CarteVitale != null)
                    {
                        LblCarteTest.Visible = ApiLec.vitaleTest;
                        ImgInfo.Hide();
                        LblLog.Hide();

                        // Shortcut: a single beneficiary already linked to exactly one patient
                        // file closes the dialog at once with OK, and the grid is never shown.
                        if (CarteVitale.listeBenef.T_AsnBeneficiaire.Length == 1 && CarteVitale.listeBenef.T_AsnBeneficiaire[0].PatientIds != null && CarteVitale.listeBenef.T_AsnBeneficiaire[0].PatientIds.Count == 1)
                        {
                            if (DonneesB45.Length > 0)
                                Context.ApCV_DonneesB45 = DonneesB45;
                            // Assigns a copy of the one-element array, which keeps the same single
                            // beneficiary.
                            CarteVitale.listeBenef.T_AsnBeneficiaire = CarteVitale.listeBenef.T_AsnBeneficiaire.ToArray();
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // Only beneficiaries flagged ShowInList are added. Each node carries
                            // its T_AsnBeneficiaire as Data.
                            GridItem.BeginUpdate();
                            GridItem.Clear();
                            foreach (var benef in CarteVitale.listeBenef.T_AsnBeneficiaire.Where(t => t.ShowInList == true))
                            {
                                GridItem.Add(null, benef);
                            }
                            GridItem.EndUpdate();

                            // With a known patient, the first node whose usage name matches Nom,
                            // or whose birth name matches NomJF (case ignored), and whose first
                            // name matches Prenom is selected. Empty names from the card never
                            // match. Without a known patient, the first node is selected.
                            if (this.Patient != null)
                            {
                                foreach (INode node in GridItem.Nodes.GetNodes())
                                {
                                    var benef = (T_AsnBeneficiaire)node.Data;
                                    if ((string.IsNullOrEmpty(benef.ident.nomUsuel) == false && Patient.Nom.ToUpper() == benef.ident.nomUsuel.ToUpper()) || (string.IsNullOrEmpty(benef.ident.nomPatronymique) == false && Patient.NomJF.ToUpper() == benef.ident.nomPatronymique.ToUpper()))
                                    {
                                        if (Patient.Prenom.ToUpper() == benef.ident.prenomUsuel.ToUpper())
                                        {
                                            GridItem.SelectNode(node, 0);
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (CarteVitale.listeBenef.T_AsnBeneficiaire.Length > 0)
                                GridItem.SelectNode(GridItem.Nodes[0], 0);
                            PnlBeneficiaires.Show();

                            GridItem.Focus();
                        }
                    }
                    else
                    {
                        ImgInfo.Image = Properties.Resources.error_32;
                        LblLog.Text = ApiLec.lastError;
                    }
                    break;
            }
        }
        #endregion

        #region Read_Modes

        /// <summary>
        /// Card mode picked from the mode panel: shows the wait state, hides the other inputs and
        /// starts the worker.
        /// </summary>
        private void BtVitaleCarte_Click(object sender, EventArgs e)
        {
            ImgInfo.Hide();
            LblLog.Text = "Lecture de la carte vitale en cours,\r\nVeuillez patienter...";
            ImgInfo.Image = Properties.Resources.wait;
            ImgInfo.Show();

            LblLog.Show();
            TxtVitaleApCVqrcode.Hide();
            VitaleReadMode = VitaleReadMode_Enum.VitaleCard;
            PnlSelectMode.Hide();

            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// If CheckCPS returns false, the close path runs and the dialog ends with Cancel.
        /// Otherwise the QR panel takes focus, so the scanner's keystrokes go into the
        /// hidden-character text box.
        /// </summary>
        private void BtVitaleApCVqrcode_Click(object sender, EventArgs e)
        {
            if (Context.CheckCPS() == false)
            {
                this.BtClose_Click(null, null);
                return;
            }

            PnlSelectMode.Hide();
            PnlVitaleApCVqrcode.Show();
            TxtVitaleApCVqrcode.Focus();
        }

        /// <summary>
        /// Capture d'un évènement scan du QRCode
        /// </summary>
        private void timerScanQRCode_Tick(object sender, EventArgs e)
        {
            // Disabled first, so a burst of scanned characters produces one tick. A later change
            // in the text restarts the timer.
            timerScanQRCode.Enabled = false;
            // An empty box means nothing has been scanned yet, so the timer just stays off until
            // the next change.
            if (TxtVitaleApCVqrcode.Text.Length <= 0)
                return;

            try
            {

                // Only the first non-empty line counts. For example, a box holding "ABC\r\nDEF"
                // gives "ABC", and "\r\nABC" also gives "ABC" because empty entries are removed.
                string test = TxtVitaleApCVqrcode.Text;
                // S'il y a des retour chariots, on prend le premier bloc avant saut de ligne
                if (test.Contains("\r\n"))
                {
                    var lignes = TxtVitaleApCVqrcode.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (lignes.Length >= 1)
                        test = lignes[0];
                }

                // The decoded bytes are thrown away; the call only checks that the text decodes.
                // If it throws, the empty catch below swallows it, the panel stays open, and the
                // next keystroke restarts the timer.
                ApCV.Base45Encoding.Decode(test);

                VitaleReadMode = VitaleReadMode_Enum.ApCV_QRCode;
                // The trimmed text becomes the payload that DoWork sends in QR code mode.
                DonneesB45 = test.Trim();

                ImgInfo.Hide();
                LblLog.Text = "Chargement depuis l'ApCV QRCode,\r\nVeuillez patienter...";
                ImgInfo.Image = Properties.Resources.wait;

                ImgInfo.Show();
                LblLog.Show();
                PnlVitaleApCVqrcode.Hide();
                backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// NFC mode: after the CPS check, the worker reads the payload itself, so no text input is
        /// needed.
        /// </summary>
        private void BtVitaleApCVnfc_Click(object sender, EventArgs e)
        {
            if (Context.CheckCPS() == false)
            {
                this.BtClose_Click(null, null);
                return;
            }

            ImgInfo.Hide();
            LblLog.Text = "Lecture ApCV NFC en cours,\r\nVeuillez patienter...";
            ImgInfo.Image = Properties.Resources.wait;
            ImgInfo.Show();

            LblLog.Show();
            TxtVitaleApCVqrcode.Hide();
            VitaleReadMode = VitaleReadMode_Enum.ApCV_NFC;
            PnlSelectMode.Hide();

            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Restores the last ApCV context. This button is only visible when that context was still
        /// valid when the form was shown.
        /// </summary>
        private void BtVitaleApCVcontext_Click(object sender, EventArgs e)
        {
            if (Context.CheckCPS() == false)
            {
                this.BtClose_Click(null, null);
                return;
            }

            ImgInfo.Hide();
            LblLog.Text = "Restauration du contexte ApCV,\r\nVeuillez patienter...";
            ImgInfo.Image = Properties.Resources.wait;
            ImgInfo.Show();

            LblLog.Show();
            TxtVitaleApCVqrcode.Hide();
            VitaleReadMode = VitaleReadMode_Enum.ApCV_RestoreContext;
            PnlSelectMode.Hide();

            backgroundWorker1.RunWorkerAsync();
        }

        private void BtVitaleLinkedMedApCV_Click(object sender, EventArgs e)
        {
            // If CheckCPS returns false, the close path runs and the dialog ends with Cancel.
            if (Context.CheckCPS() == false)
            {
                this.BtClose_Click(null, null);
                return;
            }
        }


        /// <summary>
        /// Pour faire croire que l'évènement est dû au scan du QRCode
        /// </summary>
        private void TxtVitaleApCVqrcode_TextChanged(object sender, EventArgs e)
        {
            // Turning the timer off and on again restarts its 1000 ms interval. The tick therefore
            // fires one second after the last change, so a scanner typing a whole code quickly
            // gives a single tick.
            timerScanQRCode.Enabled = false;
            timerScanQRCode.Enabled = true;
        }
        #endregion


        #region bénéficiaire Selection
        /// <summary>
        /// Affichage dans la grille
        /// </summary>
        private void GridItem_OnAfterCellPainting(GeniusTreeView sender, PaintNodeEventArgs e)
        {
            // Node Data always holds a T_AsnBeneficiaire, as added by RunWorkerCompleted.
            T_AsnBeneficiaire benef = (T_AsnBeneficiaire)e.Node.Data;

            switch (sender.HeaderColonnes[e.Info.DisplayColumn].Key)
            {
                case "col1":
                    // Title rules: if both names are present and equal, "usage first"; if they
                    // differ, "usage né(e) birth first"; if only one name is present, that name
                    // and the first name; if neither, the first name alone.
                    string title = string.Empty;
                    if (string.IsNullOrEmpty(benef.ident.nomPatronymique) == false && string.IsNullOrEmpty(benef.ident.nomUsuel) == false)
                    {
                        if (benef.ident.nomPatronymique == benef.ident.nomUsuel)
                            title = benef.ident.nomUsuel + " " + benef.ident.prenomUsuel;
                        else
                            title = benef.ident.nomUsuel + " né(e) " + benef.ident.nomPatronymique + " " + benef.ident.prenomUsuel;
                    }
                    else if (string.IsNullOrEmpty(benef.ident.nomPatronymique) == true && string.IsNullOrEmpty(benef.ident.nomUsuel) == false)
                        title = benef.ident.nomUsuel + " " + benef.ident.prenomUsuel;
                    else if (string.IsNullOrEmpty(benef.ident.nomPatronymique) == false && string.IsNullOrEmpty(benef.ident.nomUsuel) == true)
                        title = benef.ident.nomPatronymique + " " + benef.ident.prenomUsuel;
                    else if (string.IsNullOrEmpty(benef.ident.nomPatronymique) == true && string.IsNullOrEmpty(benef.ident.nomUsuel) == true)
                        title = benef.ident.prenomUsuel;

                    GridDrawTitle(sender, e, title, ContentAlignment.TopLeft, StringFormatFlags.NoWrap);
                    // The quality label from the lookup table is drawn small at the top right of
                    // the same cell.
                    GridDrawQualite(sender, e, ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_QUALITE, benef.amo.qualBenef), ContentAlignment.TopRight, StringFormatFlags.NoWrap);
                    GridDrawSubTitle(sender, e, benef.ident.DateEnClair + " - " + benef.ident.AgeEnClair, ContentAlignment.BottomLeft, StringFormatFlags.NoWrap);
                    // The green file number appears only when no patient was given and exactly one
                    // patient id is linked. The same test makes col2 draw the folder icon instead
                    // of the arrow.
                    if (Patient == null && benef.PatientIds != null && benef.PatientIds.Count == 1)
                        GridDrawSuccess(sender, e, "dossier n°" + benef.PatientIds[0], ContentAlignment.BottomRight, StringFormatFlags.NoWrap);
                    break;

                case "col2":
                    GridDrawImage(sender, e, Patient == null && benef.PatientIds != null && benef.PatientIds.Count == 1 ? Properties.Resources.folder_red_32 : Properties.Resources.goto20, ContentAlignment.MiddleCenter, 0, 0);
                    break;
            }
        }

        /// <summary>
        /// affiche les informations du bénéficiaires
        /// </summary>
        private void GridItem_OnAfterSelect(GeniusTreeView Sender, SelectedEventArgs e)
        {
            // Selecting a beneficiary refreshes the detail pane on the right.
            T_AsnBeneficiaire benef = (T_AsnBeneficiaire)e.Node.Data;
            toRtf(benef, rtfBox);
        }

        /// <summary>
        /// Curseur main au mouse move
        /// </summary>
        private void GridItem_OnCellMouseMove(GeniusTreeView Sender, NodeCellMouseEventArgs e)
        {
            // Shared by both grids. The cursor becomes a hand only over col2, the column whose
            // single clicks act; outside any column nothing changes.
            if (Sender.Header.ColumnAt(e.Position.X) == null)
                return;
            if (Sender.Header.ColumnAt(e.Position.X).Key == "col2")
                Sender.Cursor = Cursors.Hand;
            else
                Sender.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Si appuis sur Entrée, on simule un double click
        /// </summary>
        private void GridItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the same path as a double click.
            if (e.KeyCode == Keys.Return)
                GridItem_MouseDoubleClick(null, null);
        }

        /// <summary>
        /// Double click sur le bénéficiaire, on pré-remplis les zones de recherche du patient
        /// </summary>
        private void GridItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Passes a null sender, so the click handler acts wherever the double click landed.
            GridItem_MouseClick(null, null);
        }
        /// <summary>
        /// double click sur le bénéficiaire, on pré-remplis les zones de recherche du patient
        /// </summary>
        private void GridItem_MouseClick(object sender, MouseEventArgs e)
        {
            // Without a selected beneficiary there is nothing to act on.
            if (GridItem.SelectedNode == null)
                return;
            if (GridItem.SelectedNode.Data == null)
                return;
            if (e != null && GridItem.Header.ColumnAt(e.X) == null)
                return;

            // Acts when called from the keyboard or a double click (null sender), or on a single
            // click inside col2. A single click anywhere else only selects.
            if (sender == null || ((e != null && GridItem.Header.ColumnAt(e.X).Key == "col2")))
            {
                var benef = (T_AsnBeneficiaire)GridItem.SelectedNode.Data;

                // Closes with OK at once when the caller gave a patient, when the beneficiary is
                // linked to exactly one file, or in read-only mode. The list is first narrowed to
                // the entries equal to the chosen one.
                if (Patient != null || (benef.PatientIds != null && benef.PatientIds.Count == 1) || OnlyReadVitale == true)
                {
                    if (DonneesB45.Length > 0)
                        Context.ApCV_DonneesB45 = DonneesB45;
                    CarteVitale.listeBenef.T_AsnBeneficiaire = CarteVitale.listeBenef.T_AsnBeneficiaire.Where(t => { return t.Equals(benef); }).ToArray();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    semAntiEvent = true;

                    // Otherwise the finder is prefilled from the card. Each field's check box is
                    // ticked only when the card value is not empty.
                    if (string.IsNullOrEmpty(benef.ident.nomUsuel) == false)
                    {
                        ChkNom.Checked = true;
                        TxtNom.Text = benef.ident.nomUsuel;
                    }
                    else
                    {
                        ChkNom.Checked = false;
                        TxtNom.Text = string.Empty;
                    }
                    if (string.IsNullOrEmpty(benef.ident.prenomUsuel) == false)
                    {
                        ChkPrenom.Checked = true;
                        TxtPrenom.Text = benef.ident.prenomUsuel;
                    }
                    else
                    {
                        ChkPrenom.Checked = false;
                        TxtPrenom.Text = string.Empty;
                    }
                    if (string.IsNullOrEmpty(benef.ident.nomPatronymique) == false)
                    {
                        // The birth-name criterion is ticked only when there is no usage name. For
                        // example, an empty usage name with a birth name present leaves Nom
                        // unticked and ticks the birth name.
                        ChkNomNaiss.Checked = string.IsNullOrEmpty(benef.ident.nomUsuel);
                        TxtNomNaiss.Text = benef.ident.nomPatronymique.Trim();
                    }
                    else
                    {
                        ChkNomNaiss.Checked = false;
                        TxtNomNaiss.Text = string.Empty;
                    }
                    ChkDateNaiss.Checked = true;
                    // The mask shows the clear-text date. Tag keeps the raw birth item from the
                    // card.
                    mskDateNaiss.Text = benef.ident.DateEnClair;
                    mskDateNaiss.Tag = benef.ident.naissance.Item;

                    semAntiEvent = false;

                    // Results from an earlier beneficiary are cleared before the finder panel
                    // replaces the list.
                    GridPatients.BeginUpdate();
                    GridPatients.Clear();
                    GridPatients.EndUpdate();
                    PnlBeneficiaires.Hide();
                    PnlPatientFinder.Show();
                    GridPatients.Focus();

                    // Starting the timer here makes a first search run 500 ms later even when none
                    // of the field values changed.
                    timerFinder.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the detail pane from scratch. Each tileRtf or lineRtf call appends at the caret
        /// with its own font, so the order of the calls is the order of the text.
        /// </summary>
        private void toRtf(T_AsnBeneficiaire benef, RichTextBox rtfBox)
        {
            rtfBox.Clear();

            string pat = string.Empty;
            // The heading uses the usage name unless it is null, then the birth name. An empty but
            // non-null usage name still wins.
            if (benef.ident.nomUsuel != null) pat = benef.ident.nomUsuel.Trim();
            else if (benef.ident.nomPatronymique != null) pat = benef.ident.nomPatronymique.Trim();
            tileRtf(rtfBox, pat + " " + benef.ident.prenomUsuel);

            // The birth name gets its own line only when both names exist and differ.
            if (string.IsNullOrEmpty(benef.ident.nomPatronymique) == false && string.IsNullOrEmpty(benef.ident.nomUsuel) == false && benef.ident.nomUsuel != benef.ident.nomPatronymique)
                lineRtf(rtfBox, "nom patronymique ", benef.ident.nomPatronymique.Trim(), true);

            string dateNaiss = benef.ident.DateEnClair;
            // When the date does not parse with the current culture and its month is February, a
            // note says whether the year is a leap year. Example: "30/02/1990" fails to parse,
            // 1990 is not a leap year, so " (année non bissextile)" is appended. Year 0 counts as
            // 2000, and a two-digit year whose 2000-based value is later than this year gets 1900
            // added, so "85" becomes 1985.
            if (DateTime.TryParse(dateNaiss, out DateTime dN) == false)
            {
                var ds = dateNaiss.Split('/');
                if (ds.Length >= 3)
                {
                    if (ds[1] == "2" || ds[1] == "02")
                    {

                        int yearnum = int.Parse(ds[2]);
                        if (yearnum == 0)
                        {
                            yearnum = 2000;
                        }
                        else
                        {
                            if (yearnum < 100 && (2000 + yearnum) > DateTime.Today.Year)
                            {
                                yearnum += 1900;
                            }
                        }

                        if (DateTime.IsLeapYear(yearnum) == true)
                            dateNaiss += " (année bissextile)";
                        else
                            dateNaiss += " (année non bissextile)";
                    }
                }
            }
            lineRtf(rtfBox, "né(e) le ", dateNaiss, true);

            // The certified NIR and its date are shown only when a certified NIR exists.
            if (!string.IsNullOrWhiteSpace(benef.ident.nirCertifie))
            {
                lineRtf(rtfBox, "Nir certifié", benef.ident.nirCertifie, true);
                lineRtf(rtfBox, "Certifié le", benef.ident.dateCertification, true);
            }
            lineRtf(rtfBox, "Nir", benef.ident.nir, true);
            lineRtf(rtfBox, "Rang de naissance", benef.ident.rangDeNaissance, true);

            tileRtf(rtfBox, "\r\nDONNEES AMO");

            lineRtf(rtfBox, "Qualité", ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_QUALITE, benef.amo.qualBenef), true);

            // A code with a label in its table is shown as "(code) label". An unknown code is
            // shown bare.
            if (ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_REGIME, benef.amo.codeRegime).Length > 0)
                lineRtf(rtfBox, "Régime", "(" + benef.amo.codeRegime + ") " + ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_REGIME, benef.amo.codeRegime), true);
            else
                lineRtf(rtfBox, "Régime", benef.amo.codeRegime, true);

            // Caisse, centre and gestion share one line. The first two pass crlf false, so the
            // line ends only after the gestion value.
            if (ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_CAISSE, benef.amo.caisse).Length > 0)
                lineRtf(rtfBox, "Caisse", "(" + benef.amo.caisse + ") " + ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_CAISSE, benef.amo.caisse), false);
            else
                lineRtf(rtfBox, "Caisse", benef.amo.caisse, false);
            lineRtf(rtfBox, " / Centre carte", benef.amo.centreCarte, false);
            if (ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_GESTION, benef.amo.codeGestion).Length > 0)
                lineRtf(rtfBox, " / Gestion", "(" + benef.amo.codeGestion + ") " + ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_GESTION, benef.amo.codeGestion), true);
            else
                lineRtf(rtfBox, " / Gestion", benef.amo.codeGestion, true);
            if (benef.amo.centreGestion != null)
                lineRtf(rtfBox, "Centre", benef.amo.centreGestion, true);
            if (benef.amo.libelleExo != null)
                lineRtf(rtfBox, string.Empty, benef.amo.libelleExo, true);

            lineRtf(rtfBox, "MT", benef.amo.medecinTraitant, true);

            // Only these two regime codes add the extra information line.
            switch (benef.amo.codeRegime)
            {
                case "02":
                case "04":
                    lineRtf(rtfBox, "Information complémentaire", benef.amo.infoCompl, true);
                    break;
            }

            // Each period with a start gives "du start", plus " au end" when there is an end, one
            // period per line, and Trim removes the final line break. With no usable period the
            // pane shows "Droits fermés", which is always the case for ApCV data because the
            // conversion leaves the period array empty.
            string periode = string.Empty;
            if (benef.amo.listePeriodesDroits != null)
            {
                foreach (var p in benef.amo.listePeriodesDroits.T_AsnPeriode)
                {
                    if (p.debut != null)
                    {
                        periode += "du " + p.DateDebut.Value.ToShortDateString();
                        if (p.fin != null)
                            periode += " au " + p.DateFin.Value.ToShortDateString();
                        periode += "\r\n";
                    }
                }
            }
            if (string.IsNullOrEmpty(periode) == false)
                lineRtf(rtfBox, "Droits", periode.Trim(), true);
            else
                lineRtf(rtfBox, string.Empty, "Droits fermés", true);

            // The AMO service label and its period appear only when a service code is present.
            if (benef.amo.service != null && benef.amo.service.codeService.Length > 0)
            {
                lineRtf(rtfBox, string.Empty, ApiLec.DicoValue(ApiLec.apiLec_Tables.TABLE_SERVAMO, benef.amo.service.codeService), true);
                if (benef.amo.service.periodeService.DateDebut != null)
                {
                    periode = "du " + benef.amo.service.periodeService.DateDebut.Value.ToShortDateString();
                    if (benef.amo.service.periodeService.DateFin != null)
                        periode += " au " + benef.amo.service.periodeService.DateFin.Value.ToShortDateString();
                    lineRtf(rtfBox, string.Empty, periode, true);
                }
            }

            // The AMC block is written only when a B2 number is present.
            if (benef.amc != null && benef.amc.numComplB2 != null)
            {
                tileRtf(rtfBox, "\r\nDONNEES AMC");
                lineRtf(rtfBox, "N°AMC form.B2", benef.amc.numComplB2, true);
                lineRtf(rtfBox, "N°AMC form.EDI", benef.amc.numComplEDI, true);
                lineRtf(rtfBox, "N°Adhérent", benef.amc.numAdherent, true);
                lineRtf(rtfBox, "Indicateur traitement", benef.amc.indicTraitement, true);
                if (benef.amc.validiteDonnees.DateDebut != null)
                    lineRtf(rtfBox, "Validité du ", benef.amc.validiteDonnees.DateDebut.Value.ToShortDateString() + (benef.amc.validiteDonnees.DateFin != null ? " au " + benef.amc.validiteDonnees.DateFin.Value.ToShortDateString() : string.Empty), true);
                lineRtf(rtfBox, "Code routage flux", benef.amc.codeRoutageFlux, true);
                lineRtf(rtfBox, "Identé hôte", benef.amc.identHote, true);
                lineRtf(rtfBox, "Nom domaine", benef.amc.nomDomaine, true);
                lineRtf(rtfBox, "STS", benef.amc.codeSTS, true);
                if (benef.amc.services != null)
                {
                    lineRtf(rtfBox, "Type service", benef.amc.services.typeService, true);
                    lineRtf(rtfBox, "Services associes", benef.amc.services.servicesAssocies, true);
                }
            }
            // The mutual insurance block follows the same period rules as the AMO rights.
            if (benef.mutuelle != null && benef.mutuelle.numIdent != null)
            {
                tileRtf(rtfBox, "\r\nDONNEES MUTUELLES");
                lineRtf(rtfBox, "N°identification", benef.mutuelle.numIdent, true);

                periode = "";
                if (benef.mutuelle.listePeriodes != null)
                {
                    foreach (var p in benef.mutuelle.listePeriodes.T_AsnPeriode)
                    {
                        if (p.DateDebut != null)
                        {
                            periode += "du " + p.DateDebut.Value.ToShortDateString();
                            if (p.DateFin != null)
                                periode += " au " + p.DateFin.Value.ToShortDateString();
                            periode += "\r\n";
                        }
                    }
                }
                if (string.IsNullOrEmpty(periode) == false)
                    lineRtf(rtfBox, string.Empty, periode.Trim(), true);
                else
                    lineRtf(rtfBox, string.Empty, "Droits fermés", true);
            }

            // Address lines are passed as field names with a one-space value, so they appear in
            // regular weight. ApCV data never has an address, since the conversion sets it to
            // null.
            if (benef.ident.adresse != null)
            {
                tileRtf(rtfBox, "\r\nADRESSE");
                if (benef.ident.adresse.ligne1 != null)
                    lineRtf(rtfBox, benef.ident.adresse.ligne1, " ", true);
                if (benef.ident.adresse.ligne2 != null)
                    lineRtf(rtfBox, benef.ident.adresse.ligne2, " ", true);
                if (benef.ident.adresse.ligne3 != null)
                    lineRtf(rtfBox, benef.ident.adresse.ligne3, " ", true);
                if (benef.ident.adresse.ligne4 != null)
                    lineRtf(rtfBox, benef.ident.adresse.ligne4, " ", true);
                if (benef.ident.adresse.ligne5 != null)
                    lineRtf(rtfBox, benef.ident.adresse.ligne5, " ", true);
            }
            // Each of the three AT entries that is present adds a heading and three indented
            // lines.
            if (benef.listeAt != null)
            {
                if (benef.listeAt.at1 != null)
                {
                    tileRtf(rtfBox, "AT1");
                    lineRtf(rtfBox, "   Gestionnaire ", benef.listeAt.at1.orgGestion, true);
                    lineRtf(rtfBox, "   Code gestion ", benef.listeAt.at1.codeBudget, true);
                    lineRtf(rtfBox, "   Identifiant ", benef.listeAt.at1.identifiant, true);
                }
                if (benef.listeAt.at2 != null)
                {
                    tileRtf(rtfBox, "AT2");
                    lineRtf(rtfBox, "   Gestionnaire ", benef.listeAt.at2.orgGestion, true);
                    lineRtf(rtfBox, "   Code gestion ", benef.listeAt.at2.codeBudget, true);
                    lineRtf(rtfBox, "   Identifiant ", benef.listeAt.at2.identifiant, true);
                }
                if (benef.listeAt.at3 != null)
                {
                    tileRtf(rtfBox, "AT3");
                    lineRtf(rtfBox, "   Gestionnaire ", benef.listeAt.at3.orgGestion, true);
                    lineRtf(rtfBox, "   Code gestion ", benef.listeAt.at3.codeBudget, true);
                    lineRtf(rtfBox, "   Identifiant ", benef.listeAt.at3.identifiant, true);
                }
            }
        }
        #endregion


        #region Patient Finder
        /// <summary>
        /// Returns to the beneficiary list. The beneficiary stays selected, so the finder can be
        /// reopened for it.
        /// </summary>
        private void BtPrevious_Click(object sender, EventArgs e)
        {
            PnlPatientFinder.Hide();
            PnlBeneficiaires.Show();
        }

        /// <summary>
        /// Wired to the text boxes, the date mask and the check-box clicks. Every change restarts
        /// the 500 ms timer, so the search runs once typing pauses.
        /// </summary>
        private void Patient_FinderChanged(object sender, EventArgs e)
        {
            timerFinder.Enabled = false;
            timerFinder.Enabled = true;
        }
        /// <summary>
        /// Disabled at once, so each pause in typing runs one search.
        /// </summary>
        private void timerFinder_Tick(object sender, EventArgs e)
        {
            timerFinder.Enabled = false;

            // With no criterion ticked, no search runs and the previous results stay.
            if (this.ChkNom.Checked == false && this.ChkNomNaiss.Checked == false && this.ChkPrenom.Checked == false && this.ChkDateNaiss.Checked == false)
                return;
            var benef = (T_AsnBeneficiaire)GridItem.SelectedNode.Data;

            GridPatients.BeginUpdate();
            GridPatients.Clear();

            // The handlers fill args.Patients. With no handler the grid stays empty and the result
            // label is not changed.
            if (FinderPatients != null)
            {
                // Unticked criteria are sent as empty strings, or as MinValue for the date. A date
                // that parses, such as "15/03/1990" under a day-first culture, goes into
                // DateNaiss. One that does not, such as "31/02/1990", leaves DateNaiss at MinValue
                // and is passed as text in DateNaissSV.
                LPS_PatientEventArgs args = new LPS_PatientEventArgs(new LPS_Patient()
                {
                    Nom = this.ChkNom.Checked ? TxtNom.Text : string.Empty,
                    NomJF = this.ChkNomNaiss.Checked ? TxtNomNaiss.Text : string.Empty,
                    Prenom = this.ChkPrenom.Checked ? TxtPrenom.Text : string.Empty,
                    DateNaiss = this.ChkDateNaiss.Checked && DateTime.TryParse(mskDateNaiss.Text, out DateTime sp) ? DateTime.Parse(mskDateNaiss.Text) : DateTime.MinValue,
                    NumeroSS = string.Empty,
                    DateNaissSV = this.ChkDateNaiss.Checked && DateTime.TryParse(mskDateNaiss.Text, out DateTime sp2) == false ? mskDateNaiss.Text : string.Empty
                });

                FinderPatients(this, args);
                foreach (var payload in args.Patients)
                {
                    GridPatients.Add(null, payload);
                }
                // The message tells the user whether to pick a match or create a patient. When
                // there are matches, the first one is preselected.
                if (args.Patients.Count == 0)
                    LblFinderResult.Text = "Aucune correspondance, vous pouvez créer le patient";
                else
                {
                    LblFinderResult.Text = args.Patients.Count + " correspondances trouvées, choisissez un patient ou en créer un nouveau";
                    GridPatients.SelectNode(GridPatients.Nodes[0], 0);
                }
            }
            GridPatients.EndUpdate();

            PnlBeneficiaires.Hide();
            PnlPatientFinder.Show();
        }

        private void GridPatients_OnAfterCellPainting(GeniusTreeView sender, PaintNodeEventArgs e)
        {
            // Node Data always holds an LPS_Patient, as added by timerFinder_Tick.
            LPS_Patient patient = (LPS_Patient)e.Node.Data;
            switch (sender.HeaderColonnes[e.Info.DisplayColumn].Key)
            {
                case "col1":
                    GridDrawTitle(sender, e, patient.Nom + " " + patient.Prenom, ContentAlignment.TopLeft, StringFormatFlags.NoWrap);
                    // Subtitle: title of address, then "née " for sex F or "né " otherwise, birth
                    // name, birth date as dd/MM/yyyy, and age in brackets.
                    GridDrawSubTitle(sender, e, patient.Appellation + ", né" + (patient.Sexe == "F" ? "e " : " ") + patient.NomJF + " le " + patient.DateNaiss.ToString("dd/MM/yyyy") + " (" + patient.ageComplet + ")", ContentAlignment.BottomLeft, StringFormatFlags.NoWrap);
                    break;

                case "col2":
                    // A positive PatientId marks an existing file with the folder icon. Any other
                    // value shows the new-patient icon.
                    GridDrawImage(sender, e, patient.PatientId > 0 ? Properties.Resources.folder_red_32 : Properties.Resources.patient_new, ContentAlignment.MiddleCenter, 0, 0);
                    break;
            }
        }

        private void GridPatients_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter passes two nulls, so the selected patient is taken without any column test.
            if (e.KeyCode == Keys.Return)
                GridPatients_MouseDoubleClick(null, null);
        }

        private void GridPatients_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Keeps the mouse args but passes a null sender. The click must still land inside a
            // column, but it need not be col2.
            GridPatients_MouseClick(null, e);
        }

        private void GridPatients_MouseClick(object sender, MouseEventArgs e)
        {
            if (GridPatients.SelectedNode == null)
                return;
            if (GridPatients.SelectedNode.Data == null)
                return;
            if (e != null && GridPatients.Header.ColumnAt(e.X) == null)
                return;

            // Same rule as the beneficiary grid: keyboard and double clicks always act, single
            // clicks only in col2.
            if (sender == null || ((e != null && GridPatients.Header.ColumnAt(e.X).Key == "col2")))
            {
                // The beneficiary chosen earlier is still the selected node of GridItem while the
                // finder is shown.
                T_AsnBeneficiaire sourceData = (T_AsnBeneficiaire)GridItem.SelectedNode.Data;
                LPS_Patient dest = (LPS_Patient)GridPatients.SelectedNode.Data;

                if (DonneesB45.Length > 0)
                    Context.ApCV_DonneesB45 = DonneesB45;

                // Narrowed before the result is set, so the caller gets only the chosen
                // beneficiary.
                CarteVitale.listeBenef.T_AsnBeneficiaire = CarteVitale.listeBenef.T_AsnBeneficiaire.Where(t => { return t.Equals(sourceData); }).ToArray();

                // An existing patient links the beneficiary by replacing PatientIds with that one
                // id. A row with PatientId 0 or less returns OK without touching PatientIds.
                if (dest.PatientId > 0)
                {
                    sourceData.PatientIds = new List<int> { dest.PatientId };
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion

        #region CreateFromVitale

        /// <summary>
        /// Returns the selected beneficiary alone, with its PatientIds left as they were.
        /// </summary>
        private void BtCreateFromVitale_Click(object sender, EventArgs e)
        {
            T_AsnBeneficiaire sourceData = (T_AsnBeneficiaire)GridItem.SelectedNode.Data;

            if (DonneesB45.Length > 0)
                Context.ApCV_DonneesB45 = DonneesB45;
            CarteVitale.listeBenef.T_AsnBeneficiaire = CarteVitale.listeBenef.T_AsnBeneficiaire.Where(t => { return t.Equals(sourceData); }).ToArray();
            DialogResult = DialogResult.OK;
            return;
        }
        #endregion

        #region Convert APCV vers asnBenef
        /// <summary>
        /// Turns an ApCV profile into the same structure a card read gives: the user comes first,
        /// then each Individu entry, and each becomes one beneficiary. Missing ApCV parts become
        /// empty strings or nulls through the null-conditional chains, and NIR values are written
        /// as value, a space, then the key.
        /// </summary>
        private T_AsnDonneesVitale ApCVToAsnBenef(LanroBex.ApCV.ProfilApCVType ProfilApCV)
        {
            var asnDonneesVitale = new T_AsnDonneesVitale();

            List<T_AsnBeneficiaire> listBenef = new List<T_AsnBeneficiaire>();
            List<ApCV.CarteVitaleIndividuType> listPersonnes = new List<ApCV.CarteVitaleIndividuType>();
            listPersonnes.Add(ProfilApCV.Utilisateur.CarteVitaleIndividu);
            if (ProfilApCV.Individu != null)
                listPersonnes.AddRange(ProfilApCV.Individu.Select(t => { return t.CarteVitaleIndividu; }));

            foreach (var personne in listPersonnes)
            {
                T_AsnBeneficiaire asnBeneficaire = new T_AsnBeneficiaire
                {
                    ident = new T_AsnIdentification
                    {
                        adresse = null,
                        naissance = new T_AsnIdentificationNaissance { Item = dateTransform(personne.IdentiteAMO?.DateNaissance?.Value), ItemElementName = ItemChoiceType.date },
                        nir = personne.IdentiteAMO?.ContratAMO?.NIRAssure?.Value != null ? personne.IdentiteAMO.ContratAMO.NIRAssure.Value + " " + personne.IdentiteAMO.ContratAMO.NIRAssure.cle : string.Empty,
                        nirCertifie = personne.IdentiteAMO?.NIRCertifie?.Value != null ? personne.IdentiteAMO.NIRCertifie.Value + " " + personne.IdentiteAMO.NIRCertifie.cle : string.Empty,
                        nomPatronymique = personne.IdentiteAMO?.NomFamille?.Trim(),
                        nomUsuel = personne.IdentiteAMO?.NomUsage?.Trim(),
                        prenomUsuel = personne.IdentiteAMO?.Prenom?.Trim(),
                        rangDeNaissance = personne.IdentiteAMO?.DateNaissance?.rang
                    },
                    amo = new T_AsnAMO
                    {
                        centreCarte = personne.IdentiteAMO?.ContratAMO?.OrganismeAMO == null ? string.Empty : personne.IdentiteAMO.ContratAMO.OrganismeAMO.codeCentre,
                        codeRegime = personne.IdentiteAMO?.ContratAMO?.OrganismeAMO == null ? string.Empty : personne.IdentiteAMO.ContratAMO.OrganismeAMO.codeRegime,
                        caisse = personne.IdentiteAMO?.ContratAMO?.OrganismeAMO == null ? string.Empty : personne.IdentiteAMO.ContratAMO.OrganismeAMO.codeCaisse,
                        qualBenef = personne.IdentiteAMO?.Qualite,
                        listePeriodesDroits = new T_AsnAMOListePeriodesDroits { T_AsnPeriode = new T_AsnPeriode[0] }
                    }
                };
                listBenef.Add(asnBeneficaire);
            }
            asnDonneesVitale.listeBenef = new T_AsnDonneesVitaleListeBenef() { T_AsnBeneficiaire = listBenef.ToArray() };
            // Only the serial number is carried into the technical data.
            asnDonneesVitale.tech = new T_AsnInfosTechniques
            {
                numSerie = ProfilApCV.Identification.numSerie
            };

            return asnDonneesVitale;
        }

        /// <summary>
        /// Reverses the order of a three-part date, split on '-' or on '/', and joins the parts
        /// with no separator: "1990-05-17" becomes "17051990". Any other shape returns an empty
        /// string.
        /// </summary>
        private string dateTransform(string dateAPCV)
        {
            if (dateAPCV.Split('-').Length == 3)
            {
                var dates = dateAPCV.Split('-');
                return dates[2] + dates[1] + dates[0];
            }
            else if (dateAPCV.Split('/').Length == 3)
            {
                var dates = dateAPCV.Split('/');
                return dates[2] + dates[1] + dates[0];
            }

            return string.Empty;
        }

        #endregion


        #region RichText Feature
        /// <summary>
        /// Appends a bold 12-point heading and a line break at the caret, keeping the current font
        /// family.
        /// </summary>
        private void tileRtf(RichTextBox rtfBox, string TitleName)
        {
            rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 12, FontStyle.Bold);
            rtfBox.SelectedText = TitleName + "\r\n";
        }

        /// <summary>
        /// Same as tileRtf but in white bold 9 point on a red background.
        /// </summary>
        private void tileRedRtf(RichTextBox rtfBox, string TitleName)
        {
            rtfBox.SelectionBackColor = Color.Red;
            rtfBox.SelectionColor = Color.White;
            rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 9, FontStyle.Bold);
            rtfBox.SelectedText = TitleName + "\r\n";
        }
        /// <summary>
        /// Appends the name in regular 9 point with a trailing space, then the value in bold 9
        /// point, then a line break if crlf is true. With both empty nothing is written, not even
        /// the break. Example: ("Nir", "X", true) writes "Nir " in regular, "X" in bold, then a new
        /// line.
        /// </summary>
        private void lineRtf(RichTextBox rtfBox, string fieldName, string fieldValue, bool crlf = true)
        {
            if (string.IsNullOrEmpty(fieldName) == false)
            {
                rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 9f, FontStyle.Regular);
                rtfBox.SelectedText = fieldName + " ";
            }
            if (string.IsNullOrEmpty(fieldValue) == false)
            {
                rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 9, FontStyle.Bold);
                rtfBox.SelectedText = fieldValue;
            }
            if (string.IsNullOrEmpty(fieldName) == false || string.IsNullOrEmpty(fieldValue) == false)
            {
                rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 9, FontStyle.Bold);
                if (crlf == true)
                    rtfBox.SelectedText = "\r\n";
            }
        }
        #endregion


        #region Genius design like style
        /// <summary>
        /// Look comme LPS sur la grille listant les patients, fût un temps le look par défaut
        /// </summary>
        public void GridDesign(GeniusTreeView GridItem, bool autoCellBackColor = true)
        {
            // Shared look for both grids. Styles set here override the designer values, and the
            // constructor adjusts the node height afterwards.
            GridItem.Alignment = StringAlignment.Near;
            GridItem.AllowEdit = false;
            GridItem.AutoSort = true;
            GridItem.BackColor = Color.FromArgb(252, 252, 252);
            GridItem.Colors.SelectedColor = new Genius.Controls.GeniusLinearGradientBrush(Color.FromArgb(255, 215, 80), Color.FromArgb(255, 231, 151), 90F);
            GridItem.Colors.FocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(Color.Silver, 1, System.Drawing.Drawing2D.DashStyle.Dot);
            GridItem.Colors.UnFocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(Color.FromArgb(255, 255, 255), 1, System.Drawing.Drawing2D.DashStyle.Dot);
            GridItem.Colors.SelectedUnfocusedColor = new Genius.Controls.GeniusLinearGradientBrush(Color.FromArgb(255, 231, 151), Color.FromArgb(255, 254, 227), 90F);
            GridItem.Colors.HeaderColor = new Genius.Controls.GeniusLinearGradientBrush(Color.FromArgb(191, 79, 76), Color.FromArgb(191, 79, 76), 90F);
            GridItem.Colors.SelectedTextColor = SystemColors.HighlightText;
            GridItem.Colors.SignaledPenColor = new Genius.Controls.TreeView.Colors.GeniusPen(Color.FromArgb(255, 165, 0), 2F, System.Drawing.Drawing2D.DashStyle.Solid);
            GridItem.Colors.TextColor = Color.Black;
            // Owner drawing is chosen here. The cell-painting handlers draw all text and icons
            // through the GridDraw helpers.
            GridItem.DefaultDrawingOption = DrawingOptions.OwnerDraw;
            GridItem.Colors.LinesColor = new Pen(Color.MistyRose, 1);
            GridItem.Colors.GridLinesColor = new Pen(Color.Gainsboro, 1);
            GridItem.DefaultNodeHeight = 56;
            // Tag keeps 56 even though the constructor later lowers DefaultNodeHeight to 38.
            GridItem.Tag = 56;

            GridItem.ElapsedHint = 500;
            GridItem.FullRowSelect = true;
            GridItem.Header.Font = new Font(FontName, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            GridItem.Header.ImageList = null;
            GridItem.KeysGridMode = false;
            GridItem.ShowHeader = false;
            GridItem.UseColumns = true;
            GridItem.Header.MainColumnIndex = -1;
            // Each call adds another anonymous handler. Rows with an odd index get a light grey
            // band and even rows white, shrunk by one pixel top and bottom. Selected rows are
            // skipped, so the selection brush shows.
            if (autoCellBackColor == true)
            {
                GridItem.OnBeforeCellPainting += delegate (GeniusTreeView sender, PaintNodeEventArgs e)
                {
                    if (e.Node.IsSelected == true)
                        return;

                    Rectangle paintBound;
                    if (e.Node.Index % 2 != 0)
                    {
                        paintBound = e.Info.NodeRect;
                        paintBound.Inflate(0, -1);
                        e.Info.graphics.FillRectangle(new SolidBrush(Color.FromArgb(245, 245, 245)), paintBound);
                    }
                    else
                    {
                        paintBound = e.Info.NodeRect;
                        paintBound.Inflate(0, -1);
                        e.Info.graphics.FillRectangle(new SolidBrush(Color.White), paintBound);
                    }
                };
            }
            // Every column existing at this point gets the regular FontName font and the text
            // colours.
            foreach (GeniusTreeViewColonne aCol in GridItem.Header.Colonnes)
            {
                aCol.Font = new Font(FontName, (float)(9.75), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                aCol.FontColonne = new Font(FontName, (float)(9.75), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                aCol.ForeTextColor = Color.FromArgb(10, 10, 10);
                aCol.ForeColor = Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// The vertical part (Top, Middle, Bottom) maps to LineAlignment Near, Center or Far, and
        /// the horizontal part to Alignment. For example, BottomRight gives Far and Far.
        /// </summary>
        private StringFormat gridGetFormat(ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = StringFormatFlags.NoWrap)
        {
            StringFormat format = new StringFormat();
            switch (alignment)
            {
                case ContentAlignment.TopRight: format.Alignment = StringAlignment.Far; format.LineAlignment = StringAlignment.Near; break;
                case ContentAlignment.TopLeft: format.Alignment = StringAlignment.Near; format.LineAlignment = StringAlignment.Near; break;
                case ContentAlignment.TopCenter: format.Alignment = StringAlignment.Center; format.LineAlignment = StringAlignment.Near; break;
                case ContentAlignment.MiddleRight: format.Alignment = StringAlignment.Far; format.LineAlignment = StringAlignment.Center; break;
                case ContentAlignment.MiddleLeft: format.Alignment = StringAlignment.Near; format.LineAlignment = StringAlignment.Center; break;
                case ContentAlignment.MiddleCenter: format.Alignment = StringAlignment.Center; format.LineAlignment = StringAlignment.Center; break;
                case ContentAlignment.BottomRight: format.Alignment = StringAlignment.Far; format.LineAlignment = StringAlignment.Far; break;
                case ContentAlignment.BottomLeft: format.Alignment = StringAlignment.Near; format.LineAlignment = StringAlignment.Far; break;
                case ContentAlignment.BottomCenter: format.Alignment = StringAlignment.Center; format.LineAlignment = StringAlignment.Far; break;
            }
            format.FormatFlags = stringFormat;
            return format;
        }

        /// <summary>
        /// Mise en cache des Fonts et Brush pour des raisons de performance
        /// </summary>
        private SVFontBrush FontBrushCache(string key, float size, System.Drawing.Color color, System.Drawing.FontStyle fontStyle)
        {
            // The key is the caller's key followed by the size, such as "GridDrawSubTitle10".
            // Colour and style are not part of the key, so the first call for a key and size fixes
            // the brush and font that later calls get. Bold fonts use Segoe UI, the others use
            // FontName.
            SVFontBrush ret = null;

            if (DicoFontBrush.ContainsKey(key + size.ToString()) == true)
                ret = DicoFontBrush[key + size.ToString()];
            else
            {
                ret = new SVFontBrush { Font = new Font(fontStyle == System.Drawing.FontStyle.Bold ? "Segoe UI" : FontName, size, fontStyle), Brush = new SolidBrush(color) };
                DicoFontBrush.Add(key + size.ToString(), ret);
            }
            return ret;
        }

        /// <summary>
        /// Dessin du titre dans la grille
        /// </summary>
        public void GridDrawTitle(GeniusTreeView grid, PaintNodeEventArgs e, string value, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = (StringFormatFlags.NoWrap))
        {
            StringFormat format = gridGetFormat(alignment, stringFormat);
            // Titles longer than 25 characters drop from 12 to 10 points. For example, a
            // 30-character title is drawn at 10.
            SVFontBrush fontBrush = FontBrushCache("GridDrawTitle", (value.Length > 25 ? 10 : 12) * grid_ZoomFactor, BlackColor, System.Drawing.FontStyle.Bold);

            System.Drawing.Rectangle rect = e.Info.NodeRect;
            rect.Inflate(-1, -1);

            e.Info.graphics.DrawString(value, fontBrush.Font, fontBrush.Brush, rect, format);
        }

        /// <summary>
        /// Dessin de la qualité dans la grille
        /// </summary>
        public void GridDrawQualite(GeniusTreeView grid, PaintNodeEventArgs e, string value, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = (StringFormatFlags.NoWrap))
        {
            // Shortens one long quality label. The text is drawn in lowercase at 7 points, sharing
            // the subtitle cache key at that size.
            if (value == "Ascendant, Descendant, Collatéraux ascendants")
                value = "Asc.Desc.Col.";
            StringFormat format = gridGetFormat(alignment, stringFormat);
            SVFontBrush fontBrush = FontBrushCache("GridDrawSubTitle", 7 * grid_ZoomFactor, GrayColor, System.Drawing.FontStyle.Regular);
            System.Drawing.Rectangle rect = e.Info.NodeRect;
            rect.Inflate(-1, -1);

            e.Info.graphics.DrawString(value.ToLower(), fontBrush.Font, fontBrush.Brush, rect, format);
        }

        /// <summary>
        /// Dessin de texte dans la grille
        /// </summary>
        public void GridDrawSubTitle(GeniusTreeView grid, PaintNodeEventArgs e, string value, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = (StringFormatFlags.NoWrap))
        {
            StringFormat format = gridGetFormat(alignment, stringFormat);
            // Grey 10-point text, used for the second line of each row.
            SVFontBrush fontBrush = FontBrushCache("GridDrawSubTitle", 10 * grid_ZoomFactor, GrayColor, System.Drawing.FontStyle.Regular);
            System.Drawing.Rectangle rect = e.Info.NodeRect;
            rect.Inflate(-1, -1);

            e.Info.graphics.DrawString(value, fontBrush.Font, fontBrush.Brush, rect, format);
        }

        /// <summary>
        /// Dessin de texte d'alerte dans la grille
        /// </summary>
        public void GridDrawAlert(GeniusTreeView grid, PaintNodeEventArgs e, string value, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = (StringFormatFlags.NoWrap))
        {
            StringFormat format = gridGetFormat(alignment, stringFormat);
            // Bold 9-point text in AlertColor, cached under its own key.
            SVFontBrush fontBrush = FontBrushCache("GridDrawAlert", 9 * grid_ZoomFactor, AlertColor, System.Drawing.FontStyle.Bold);

            System.Drawing.Rectangle rect = e.Info.NodeRect;
            rect.Inflate(-1, -1);

            e.Info.graphics.DrawString(value, fontBrush.Font, fontBrush.Brush, rect, format);
        }

        /// <summary>
        /// Dessin de texte de succès dans la grille
        /// </summary>
        public void GridDrawSuccess(GeniusTreeView grid, PaintNodeEventArgs e, string value, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = (StringFormatFlags.NoWrap))
        {
            StringFormat format = gridGetFormat(alignment, stringFormat);
            // Bold 10-point green text, used for the linked file number.
            SVFontBrush fontBrush = FontBrushCache("GridDrawSuccess", 10 * grid_ZoomFactor, SuccessColor, System.Drawing.FontStyle.Bold);
            System.Drawing.Rectangle rect = e.Info.NodeRect;
            rect.Inflate(-1, -1);

            e.Info.graphics.DrawString(value, fontBrush.Font, fontBrush.Brush, rect, format);
        }

        /// <summary>
        /// Dessin de texte d'information dans la grille
        /// </summary>
        public void GridDrawInfo(GeniusTreeView grid, PaintNodeEventArgs e, string value, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = (StringFormatFlags.NoWrap))
        {
            StringFormat format = gridGetFormat(alignment, stringFormat);
            // Bold 9-point text in InfoColor, cached under its own key.
            SVFontBrush fontBrush = FontBrushCache("GridDrawInfo", 9 * grid_ZoomFactor, InfoColor, System.Drawing.FontStyle.Bold);
            System.Drawing.Rectangle rect = e.Info.NodeRect;
            rect.Inflate(-1, -1);

            e.Info.graphics.DrawString(value, fontBrush.Font, fontBrush.Brush, rect, format);
        }

        /// <summary>
        ///  Color sur fond de couleur
        /// </summary>
        public void GridDrawColor(GeniusTreeView grid, PaintNodeEventArgs e, string value, Color color, ContentAlignment alignment = ContentAlignment.MiddleLeft, StringFormatFlags stringFormat = (StringFormatFlags.NoWrap))
        {
            // Builds a new font and brush on every call instead of using the cache. The coloured
            // background is sized from the measured text.
            StringFormat format = gridGetFormat(alignment, stringFormat);
            SVFontBrush fontBrush = new SVFontBrush { Font = new Font(FontName, 9 * grid_ZoomFactor, FontStyle.Regular), Brush = new SolidBrush(Color.White) };

            System.Drawing.Rectangle rect = e.Info.NodeRect;
            rect.Inflate(-1, -1);
            SizeF measured = e.Info.graphics.MeasureString(value, fontBrush.Font, rect.Width, format);

            System.Drawing.RectangleF rectBackground = new System.Drawing.RectangleF();
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    rectBackground = new RectangleF(rect.Left, rect.Top, measured.Width, measured.Height);
                    break;
                case ContentAlignment.TopRight:
                    rectBackground = new RectangleF(rect.Left + rect.Width - measured.Width, rect.Top, measured.Width, measured.Height);
                    break;
                case ContentAlignment.MiddleLeft:
                    // For middle alignments the top edge comes from the font size, not the
                    // measured height. With a 36-pixel rectangle and a 9-point font it is top +
                    // (36 − 9) / 2 − 4 = top + 9.5.
                    rectBackground = new RectangleF(rect.Left, rect.Top + (rect.Height - fontBrush.Font.Size) / 2 - 4 * grid_ZoomFactor, measured.Width, measured.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    rectBackground = new RectangleF(rect.Left + rect.Width - (rect.Width - fontBrush.Font.Size) / 2 - 4 * grid_ZoomFactor, rect.Top + (rect.Height - fontBrush.Font.Size) / 2 - 4 * grid_ZoomFactor, measured.Width, measured.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    rectBackground = new RectangleF(rect.Left, rect.Top + (rect.Height - measured.Height), measured.Width, measured.Height);
                    break;
                case ContentAlignment.BottomRight:
                    rectBackground = new RectangleF(rect.Left + rect.Width - measured.Width, rect.Top + (rect.Height - measured.Height), measured.Width, measured.Height);
                    break;
            }
            // For TopCenter, MiddleCenter and BottomCenter no case matches, so the background
            // rectangle keeps zero size and only the text shows.
            e.Info.graphics.FillRectangle(new SolidBrush(color), rectBackground);
            e.Info.graphics.DrawString(value, fontBrush.Font, fontBrush.Brush, rect, format);
        }

        /// <summary>
        /// Dessin image dans la grille
        /// </summary>
        public void GridDrawImage(GeniusTreeView grid, PaintNodeEventArgs e, System.Drawing.Image image, ContentAlignment alignment, int offsetX)
        {
            // Keeps the image's own size and shifts it horizontally by offsetX.
            GridDrawImage(grid, e, image, alignment, 0, 0, offsetX);
        }

        /// <summary>
        /// Dessin image personnalisée dans la grille
        /// </summary>
        public void GridDrawImage(GeniusTreeView grid, PaintNodeEventArgs e, System.Drawing.Image image, ContentAlignment alignment, int width, int height)
        {
            // Draws at the given size with no offset. A height of 0 takes the width.
            GridDrawImage(grid, e, image, alignment, width, height, 0);
        }
        
        /// <summary>
        /// Dessin image dans la grille
        /// </summary>
        public void GridDrawImage(GeniusTreeView grid, PaintNodeEventArgs e, System.Drawing.Image image, ContentAlignment alignment = ContentAlignment.MiddleLeft, int width = 0, int height = 0, int offsetX = 0)
        {
            // A missing height takes the width when one is given, otherwise the image's height,
            // and a missing width takes the image's width. For example, width 24 and height 0 give
            // a 24×24 image.
            if (height == 0)
            {
                if (width > 0)
                    height = width;
                else
                    height = image.Height;
            }
            if (width == 0)
                width = image.Width;

            System.Drawing.Rectangle rect = e.Info.NodeRect;
            rect.Inflate(-1, -1);
            // The rectangle shrinks by one pixel on each side before the offset. For a
            // 45-pixel-wide rectangle and a 32-pixel image, MiddleCenter gives X = left + (43 −
            // 32) / 2 = left + 5 in integer arithmetic.
            rect.Offset(offsetX, 0);

            System.Drawing.Point point = new System.Drawing.Point(0, 0);
            switch (alignment)
            {
                case ContentAlignment.TopRight:
                    point.X = (int)(rect.Left + rect.Width - width * grid_ZoomFactor);
                    point.Y = rect.Top;
                    break;
                case ContentAlignment.TopLeft:
                    point.X = rect.Left;
                    point.Y = rect.Top;
                    break;
                case ContentAlignment.TopCenter:
                    point.X = rect.Left + (rect.Width - width * grid_ZoomFactor) / 2;
                    point.Y = rect.Top;
                    break;
                case ContentAlignment.MiddleRight:
                    point.X = (int)(rect.Left + rect.Width - width * grid_ZoomFactor);
                    point.Y = rect.Top + (rect.Height - height * grid_ZoomFactor) / 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    point.X = rect.Left;
                    point.Y = rect.Top + (rect.Height - height * grid_ZoomFactor) / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    point.X = rect.Left + (rect.Width - width * grid_ZoomFactor) / 2;
                    point.Y = rect.Top + (rect.Height - height * grid_ZoomFactor) / 2;
                    break;
                case ContentAlignment.BottomRight:
                    point.X = (int)(rect.Left + rect.Width - width * grid_ZoomFactor);
                    point.Y = (int)(rect.Top + rect.Height - height * grid_ZoomFactor);
                    break;
                case ContentAlignment.BottomLeft:
                    point.X = rect.Left;
                    point.Y = (int)(rect.Top + rect.Height - height * grid_ZoomFactor);
                    break;
                case ContentAlignment.BottomCenter:
                    point.X = (int)(rect.Left + (rect.Width - width * grid_ZoomFactor) / 2);
                    point.Y = (int)(rect.Top + rect.Height - height * grid_ZoomFactor);
                    break;
            }
            // The image is scaled to the chosen size times the zoom factor, whatever its native
            // size.
            e.Info.graphics.DrawImage(image, point.X, point.Y, width * grid_ZoomFactor, height * grid_ZoomFactor);
        }

        #endregion
    }
}
