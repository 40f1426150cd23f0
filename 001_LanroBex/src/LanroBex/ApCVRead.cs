/*
 * A borderless Windows Forms dialog lets the user choose how to load ApCV data: a scanned QR code,
 * an NFC read, or a restore of the last context. Each mode button sets ApCVReadMode, updates the
 * wait display and starts backgroundWorker1. DoWork fills the shared Context.ApCV_DonneesB45 on
 * the worker thread and records any exception text in threadError. RunWorkerCompleted then either
 * shows an error or sets DialogResult to OK. Closing disables BtClose first, so a completion that
 * arrives during cancellation is ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using LanroBex.ApCV;

namespace LanroBex
{
    public class ApCVRead : Form
    {
        /// <summary>
        /// Read in ApCVRead_Shown to decide whether the LinkedMed button is visible, so it must be
        /// set before the form is shown.
        /// </summary>
        public bool UseLinkedMedApCV = false;
        /// <summary>
        /// Set by the mode click handlers before the worker starts, then read by DoWork on the
        /// worker thread and by the completion handler; ApCVRead_Shown resets it to VitaleCard.
        /// </summary>
        public VitaleReadMode_Enum ApCVReadMode = VitaleReadMode_Enum.VitaleCard;
        bool semAntiEvent = false;
        public LOGICIEL LPS;
        public event EventHandler BeforeReadVitaleCard;
        /// <summary>
        /// Holds the QR text from timerScanQRCode_Tick until DoWork copies it into
        /// Context.ApCV_DonneesB45.
        /// </summary>
        public string DonneesB45 = string.Empty;
        /// <summary>
        /// Written on the worker thread when DoWork catches an exception and shown by
        /// RunWorkerCompleted when the result is false; DoWork clears it at the start of each run.
        /// </summary>
        string threadError = string.Empty;

        private IContainer components = null;
        private BackgroundWorker backgroundWorker1;
        private Button BtClose;
        private Timer timerScanQRCode;
        private Label LblLog;
        private Panel PnlVitaleApCVqrcode;
        private TextBox TxtVitaleApCVqrcode;
        private Label label2;
        private Panel PnlSelectMode;
        public cwRibbon.RibbonButton BtVitaleApCVcontext;
        public cwRibbon.RibbonButton BtVitaleLinkedMedApCV;
        public cwRibbon.RibbonButton BtVitaleApCVnfc;
        public cwRibbon.RibbonButton BtVitaleApCVqrcode;
        private Label label4;
        private PictureBox ImgInfo;
        private Label LblCarteTest;

        public ApCVRead()
        {
            InitializeComponent();
            // Overrides the designer size and background so longer status messages fit over the
            // background image.
            LblLog.Size = new Size(400, 300);
            LblLog.BackColor = Color.Transparent;
            // Puts both panels at the same spot, replacing the designer positions, so that
            // swapping one panel for the other keeps the layout in place.
            PnlSelectMode.Location     = new Point(50, 110);
            PnlVitaleApCVqrcode.Location = PnlSelectMode.Location;
        }

        private void ApCVRead_Shown(object sender, EventArgs e)
        {
            BtVitaleLinkedMedApCV.Visible = UseLinkedMedApCV;

            ApCVReadMode = VitaleReadMode_Enum.VitaleCard;
            BtClose.Enabled = true;

            ImgInfo.Hide();
            LblLog.Text = "Lecture de la carte vitale en cours,\r\nVeuillez patienter...";
            ImgInfo.Image = LanroBex.Properties.Resources.wait;
            ImgInfo.Show();
            LblLog.Show();

            ImgInfo.Hide();
            LblLog.Hide();

            PnlSelectMode.Show();
            BtVitaleApCVcontext.Visible = false;
        }

        /// <summary>
        /// Also called with null arguments when a CPS check fails. Disabling the button first tells
        /// RunWorkerCompleted to ignore any result that arrives during the wait.
        /// </summary>
        private void BtClose_Click(object sender, EventArgs e)
        {
            BtClose.Enabled = false;
            LblLog.Text = "Demande d'annulation en cours,\r\nVeuillez patienter...";
            
            // Application.DoEvents keeps the message loop running, so RunWorkerCompleted can fire
            // and IsBusy can turn false. Without it the loop would block the UI thread forever.
            while (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                Application.DoEvents();
            }

            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts false so that any exception leaves the result false; it becomes true only
            // after the switch finishes.
            e.Result = false;
            threadError = string.Empty;
            // Cleared first so data from an earlier read cannot pass the emptiness check in
            // RunWorkerCompleted. The restore-context and LinkedMed cases leave it empty.
            Context.ApCV_DonneesB45 = string.Empty;

            try
            {
                switch (ApCVReadMode)
                {
                    case VitaleReadMode_Enum.ApCV_QRCode:
                        Context.ApCV_DonneesB45 = DonneesB45;
                        break;

                    case VitaleReadMode_Enum.ApCV_NFC:
                        Context.ApCV_DonneesB45 = Reader.LoadFromNFC();
                        break;

                    case VitaleReadMode_Enum.ApCV_RestoreContext:
                        break;

                    case VitaleReadMode_Enum.LinkedMed_ApCV:

                        break;
                }
            }
            catch (Exception ex)
            {
                threadError = ex.Message;
                return;
            }

            e.Result = true;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A disabled close button means a cancel is in progress, and that handler closes the
            // form itself.
            if (!BtClose.Enabled)
                return;

            // This check must come before e.Result is read, because BackgroundWorker throws when
            // Result is read on a cancelled run.
            if (backgroundWorker1.CancellationPending || e.Cancelled)
            {
                ImgInfo.Image = LanroBex.Properties.Resources.error_32;
                LblLog.Text = "Commande annulée";
                return;
            }

            switch (ApCVReadMode)
            {
                case VitaleReadMode_Enum.VitaleCard:
                case VitaleReadMode_Enum.ApCV_QRCode:
                case VitaleReadMode_Enum.ApCV_NFC:
                case VitaleReadMode_Enum.ApCV_RestoreContext:
                case VitaleReadMode_Enum.LinkedMed_ApCV:

                    if (!((bool)e.Result))
                    {
                        ImgInfo.Image = LanroBex.Properties.Resources.error_32;
                        LblLog.Text = threadError;
                        return;
                    }

                    if (string.IsNullOrEmpty(Context.ApCV_DonneesB45))
                    {
                        ImgInfo.Image = LanroBex.Properties.Resources.error_32;
                        LblLog.Text = ApiLec.lastError;
                        return;
                    }

                    // When the form was opened with ShowDialog, setting DialogResult closes it and
                    // returns OK to the caller.
                    DialogResult = DialogResult.OK;
                    break;
            }
        }

        private void BtVitaleApCVqrcode_Click(object sender, EventArgs e)
        {
            // Without a valid CPS the dialog cancels and closes instead of showing the scan panel.
            if (!Context.CheckCPS())
            {
                BtClose_Click(null, null);
                return;
            }

            PnlSelectMode.Hide();
            PnlVitaleApCVqrcode.Show();
            // Focus puts scanned characters into the text box, and each change restarts the
            // debounce timer.
            TxtVitaleApCVqrcode.Focus();
        }

        private void timerScanQRCode_Tick(object sender, EventArgs e)
        {
            // Stopped first so a tick fires only once per burst of input; the next TextChanged
            // turns it back on.
            timerScanQRCode.Enabled = false;

            if (TxtVitaleApCVqrcode.Text.Length == 0)
                return;

            try
            {
                string qrCode = TxtVitaleApCVqrcode.Text;
                // Only the first non-empty line is kept. For example, "ABC\r\nDEF\r\n" gives
                // "ABC".
                if (qrCode.Contains("\r\n"))
                {
                    string[] split = TxtVitaleApCVqrcode.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length >= 1)
                        qrCode = split[0];
                }
                
                ApCVReadMode = VitaleReadMode_Enum.ApCV_QRCode;

                DonneesB45 = qrCode;
                ImgInfo.Hide();
                LblLog.Text = "Chargement depuis l'ApCV QRCode,\r\nVeuillez patienter...";
                ImgInfo.Image = LanroBex.Properties.Resources.wait;
                ImgInfo.Show();
                LblLog.Show();

                PnlVitaleApCVqrcode.Hide();

                backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception)
            {
                
            }
        }

        private void BtVitaleApCVnfc_Click(object sender, EventArgs e)
        {
            if (!Context.CheckCPS())
            {
                BtClose_Click(null, null);
                return;
            }

            ImgInfo.Hide();
            LblLog.Text = "Lecture ApCV NFC en cours,\r\nVeuillez patienter...";
            ImgInfo.Image = LanroBex.Properties.Resources.wait;
            ImgInfo.Show();
            LblLog.Show();

            TxtVitaleApCVqrcode.Hide();
            ApCVReadMode = VitaleReadMode_Enum.ApCV_NFC;

            PnlSelectMode.Hide();

            // Calling RunWorkerAsync while the worker is busy would throw. Hiding PnlSelectMode
            // removes the buttons that start another run.
            backgroundWorker1.RunWorkerAsync();
        }

        private void BtVitaleApCVcontext_Click(object sender, EventArgs e)
        {
            ImgInfo.Hide();
            LblLog.Text = "Restauration du contexte ApCV,\r\nVeuillez patienter...";
            ImgInfo.Image = LanroBex.Properties.Resources.wait;
            ImgInfo.Show();
            LblLog.Show();

            TxtVitaleApCVqrcode.Hide();
            ApCVReadMode = VitaleReadMode_Enum.ApCV_RestoreContext;

            PnlSelectMode.Hide();

            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Only performs the CPS check; on success it starts no read.
        /// </summary>
        private void BtVitaleLinkedMedApCV_Click(object sender, EventArgs e)
        {
            if (!Context.CheckCPS())
            {
                BtClose_Click(null, null);
                return;
            }
        }

        /// <summary>
        /// Turning the timer off and on restarts its 1000 ms interval, so the tick fires one second
        /// after the last change.
        /// </summary>
        private void TxtVitaleApCVqrcode_TextChanged(object sender, EventArgs e)
        {
            timerScanQRCode.Enabled = false;
            timerScanQRCode.Enabled = true;
        }

        /// <summary>
        /// Builds one beneficiary per card identity: the Utilisateur first, then each Individu
        /// entry in order. The NIR fields are formatted as value, space, key, and become empty when
        /// the value is missing. Missing organism data gives empty centre, regime and caisse codes.
        /// Every beneficiary gets an empty rights-period array and a null address.
        /// </summary>
        private T_AsnDonneesVitale ApCVToAsnBenef(LanroBex.ApCV.ProfilApCVType ProfilApCV)
        {
            T_AsnDonneesVitale bene = new T_AsnDonneesVitale();
            List<T_AsnBeneficiaire> listBenef = new List<T_AsnBeneficiaire>();

            List<LanroBex.ApCV.CarteVitaleIndividuType> listeIndivuType = new List<LanroBex.ApCV.CarteVitaleIndividuType>();
            listeIndivuType.Add(ProfilApCV.Utilisateur.CarteVitaleIndividu);
            if (ProfilApCV.Individu != null)
                listeIndivuType.AddRange(ProfilApCV.Individu.Select(t => t.CarteVitaleIndividu));

            foreach (LanroBex.ApCV.CarteVitaleIndividuType cartIndTyp in listeIndivuType)
            {
                T_AsnBeneficiaire tempBene = new T_AsnBeneficiaire()
                {
                    ident = new T_AsnIdentification()
                    {
                        adresse = null,
                        naissance = new T_AsnIdentificationNaissance
                        {
                            Item = dateTransform(cartIndTyp.IdentiteAMO?.DateNaissance?.Value),
                            ItemElementName = ItemChoiceType.date
                        },
                        nir = cartIndTyp.IdentiteAMO?.ContratAMO?.NIRAssure?.Value != null
                    ? cartIndTyp.IdentiteAMO.ContratAMO.NIRAssure.Value + " " + cartIndTyp.IdentiteAMO.ContratAMO.NIRAssure.cle
                    : string.Empty,
                        nirCertifie = cartIndTyp.IdentiteAMO?.NIRCertifie?.Value != null
                    ? cartIndTyp.IdentiteAMO.NIRCertifie.Value + " " + cartIndTyp.IdentiteAMO.NIRCertifie.cle
                    : string.Empty,
                        nomPatronymique = cartIndTyp.IdentiteAMO?.NomFamille?.Trim(),
                        nomUsuel = cartIndTyp.IdentiteAMO?.NomUsage?.Trim(),
                        prenomUsuel = cartIndTyp.IdentiteAMO?.Prenom?.Trim(),
                        rangDeNaissance = cartIndTyp.IdentiteAMO?.DateNaissance?.rang,
                    },
                    amo = new T_AsnAMO()
                    {
                        centreCarte = cartIndTyp.IdentiteAMO?.ContratAMO?.OrganismeAMO != null ? cartIndTyp.IdentiteAMO.ContratAMO.OrganismeAMO.codeCentre : string.Empty,
                        codeRegime = cartIndTyp.IdentiteAMO?.ContratAMO?.OrganismeAMO != null ? cartIndTyp.IdentiteAMO.ContratAMO.OrganismeAMO.codeRegime : string.Empty,
                        caisse = cartIndTyp.IdentiteAMO?.ContratAMO?.OrganismeAMO != null ? cartIndTyp.IdentiteAMO.ContratAMO.OrganismeAMO.codeCaisse : string.Empty,
                        qualBenef = cartIndTyp.IdentiteAMO?.Qualite,
                        listePeriodesDroits = new T_AsnAMOListePeriodesDroits
                        {
                            T_AsnPeriode = new T_AsnPeriode[0]
                        }
                    }
                };
                // The beneficiary order matches listeIndivuType, so index 0 is always the
                // Utilisateur.
                listBenef.Add(tempBene);
            }

            bene.listeBenef = new T_AsnDonneesVitaleListeBenef() { T_AsnBeneficiaire = listBenef.ToArray() };

            // The serial number comes from the profile identification, not from any individual.
            bene.tech = new T_AsnInfosTechniques() { numSerie = ProfilApCV.Identification.numSerie };

            return bene;
        }

        /// <summary>
        /// Reverses the order of three parts separated by '-' or '/'. For example, "1990-05-23"
        /// splits into 1990, 05 and 23 and returns "23051990". A null or empty value, or any other
        /// shape, returns an empty string.
        /// </summary>
        private string dateTransform(string dateAPCV)
        {
            if (string.IsNullOrEmpty(dateAPCV))
                return string.Empty;

            if (dateAPCV.Split(new char[] { '-' }).Length == 3)
            {
                string[] split = dateAPCV.Split(new char[] { '-' });
                return split[2] + split[1] + split[0];
            }

            if (dateAPCV.Split(new char[] { '/' }).Length == 3)
            {
                string[] split = dateAPCV.Split(new char[] { '/' });
                return split[2] + split[1] + split[0];
            }

            return string.Empty;
        }

        /// <summary>
        /// Inserts the title at the caret in 12 pt bold, followed by a line break.
        /// </summary>
        private void tileRtf(RichTextBox rtfBox, string TitleName)
        {
            rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 12, FontStyle.Bold);
            rtfBox.SelectedText = TitleName + "\r\n";
        }

        /// <summary>
        /// Inserts a 9 pt bold title in white on a red background at the caret.
        /// </summary>
        private void tileRedRtf(RichTextBox rtfBox, string TitleName)
        {
            rtfBox.SelectionBackColor = Color.Red;
            rtfBox.SelectionColor = Color.White;
            rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 9, FontStyle.Bold);
            rtfBox.SelectedText = TitleName + "\r\n";
        }

        /// <summary>
        /// Writes the name in regular weight and the value in bold. The line break is added only
        /// when crlf is true and at least one of the two is non-empty; when both are empty, nothing
        /// is written.
        /// </summary>
        private void lineRtf(RichTextBox rtfBox, string fieldName, string fieldValue, bool crlf = true)
        {
            if (!string.IsNullOrEmpty(fieldName))
            {
                rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 9, FontStyle.Regular);
                rtfBox.SelectedText = fieldName + " ";
            }
            if (!string.IsNullOrEmpty(fieldValue))
            {
                rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 9, FontStyle.Bold);
                rtfBox.SelectedText = fieldValue;
            }
            if (!string.IsNullOrEmpty(fieldName) || !string.IsNullOrEmpty(fieldValue))
            {
                rtfBox.SelectionFont = new Font(rtfBox.SelectionFont.Name, 9, FontStyle.Bold);
                if (crlf)
                    rtfBox.SelectedText = "\r\n";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the form's BackColor and TransparencyKey to Fuchsia, so uncovered areas show
        /// through the borderless window. WorkerSupportsCancellation is true, which CancelAsync
        /// needs in order not to throw. The QR text box masks its input with PasswordChar, and the
        /// timer interval is 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.backgroundWorker1 = new BackgroundWorker();
            this.BtClose = new Button();
            this.timerScanQRCode = new Timer(this.components);
            this.LblLog = new Label();
            this.PnlVitaleApCVqrcode = new Panel();
            this.TxtVitaleApCVqrcode = new TextBox();
            this.label2 = new Label();
            this.PnlSelectMode = new Panel();
            this.BtVitaleApCVcontext = new cwRibbon.RibbonButton();
            this.BtVitaleLinkedMedApCV = new cwRibbon.RibbonButton();
            this.BtVitaleApCVnfc = new cwRibbon.RibbonButton();
            this.BtVitaleApCVqrcode = new cwRibbon.RibbonButton();
            this.label4 = new Label();
            this.ImgInfo = new PictureBox();
            this.LblCarteTest = new Label();
            this.PnlVitaleApCVqrcode.SuspendLayout();
            this.PnlSelectMode.SuspendLayout();
            ((ISupportInitialize)(this.ImgInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // BtClose
            // 
            this.BtClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BtClose.BackColor = Color.Red;
            this.BtClose.FlatAppearance.BorderSize = 0;
            this.BtClose.FlatStyle = FlatStyle.Flat;
            this.BtClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtClose.ForeColor = Color.White;
            this.BtClose.Location = new Point(451, 9);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new Size(39, 23);
            this.BtClose.TabIndex = 6;
            this.BtClose.TabStop = false;
            this.BtClose.Text = "X";
            this.BtClose.UseVisualStyleBackColor = false;
            this.BtClose.Click += new EventHandler(this.BtClose_Click);
            // 
            // timerScanQRCode
            // 
            this.timerScanQRCode.Interval = 1000;
            this.timerScanQRCode.Tick += new EventHandler(this.timerScanQRCode_Tick);
            // 
            // LblLog
            // 
            this.LblLog.BackColor = Color.White;
            this.LblLog.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LblLog.Location = new Point(50, 214);
            this.LblLog.Name = "LblLog";
            this.LblLog.Size = new Size(170, 79);
            this.LblLog.TabIndex = 4;
            this.LblLog.Text = "...";
            this.LblLog.TextAlign = ContentAlignment.TopCenter;
            // 
            // PnlVitaleApCVqrcode
            // 
            this.PnlVitaleApCVqrcode.BackColor = Color.Transparent;
            this.PnlVitaleApCVqrcode.Controls.Add(this.TxtVitaleApCVqrcode);
            this.PnlVitaleApCVqrcode.Controls.Add(this.label2);
            this.PnlVitaleApCVqrcode.Location = new Point(50, 112);
            this.PnlVitaleApCVqrcode.Name = "PnlVitaleApCVqrcode";
            this.PnlVitaleApCVqrcode.Size = new Size(433, 376);
            this.PnlVitaleApCVqrcode.TabIndex = 13;
            this.PnlVitaleApCVqrcode.Visible = false;
            // 
            // TxtVitaleApCVqrcode
            // 
            this.TxtVitaleApCVqrcode.BackColor = Color.PaleGreen;
            this.TxtVitaleApCVqrcode.Font = new Font("Webdings", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            this.TxtVitaleApCVqrcode.Location = new Point(13, 44);
            this.TxtVitaleApCVqrcode.Multiline = true;
            this.TxtVitaleApCVqrcode.Name = "TxtVitaleApCVqrcode";
            this.TxtVitaleApCVqrcode.PasswordChar = '.';
            this.TxtVitaleApCVqrcode.ScrollBars = ScrollBars.Vertical;
            this.TxtVitaleApCVqrcode.Size = new Size(396, 321);
            this.TxtVitaleApCVqrcode.TabIndex = 2;
            this.TxtVitaleApCVqrcode.TextChanged += new EventHandler(this.TxtVitaleApCVqrcode_TextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = Color.DarkGreen;
            this.label2.Dock = DockStyle.Top;
            this.label2.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(433, 30);
            this.label2.TabIndex = 0;
            this.label2.Text = "Veuillez scanner le QR-Code";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PnlSelectMode
            // 
            this.PnlSelectMode.BackColor = Color.Transparent;
            this.PnlSelectMode.Controls.Add(this.BtVitaleApCVcontext);
            this.PnlSelectMode.Controls.Add(this.BtVitaleLinkedMedApCV);
            this.PnlSelectMode.Controls.Add(this.BtVitaleApCVnfc);
            this.PnlSelectMode.Controls.Add(this.BtVitaleApCVqrcode);
            this.PnlSelectMode.Controls.Add(this.label4);
            this.PnlSelectMode.Location = new Point(128, 179);
            this.PnlSelectMode.Name = "PnlSelectMode";
            this.PnlSelectMode.Size = new Size(433, 220);
            this.PnlSelectMode.TabIndex = 12;
            this.PnlSelectMode.Visible = false;
            // 
            // BtVitaleApCVcontext
            // 
            this.BtVitaleApCVcontext.ButtonStyle = default(cwRibbon.RibbonButtonStyle);
            this.BtVitaleApCVcontext.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleApCVcontext.Image = LanroBex.Properties.Resources.smartphone_apcv_32;
            this.BtVitaleApCVcontext.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtVitaleApCVcontext.IsFlat = false;
            this.BtVitaleApCVcontext.IsPressed = false;
            this.BtVitaleApCVcontext.LabelPadding = new Padding(0, 0, 0, 3);
            this.BtVitaleApCVcontext.Location = new Point(285, 42);
            this.BtVitaleApCVcontext.Margin = new Padding(1);
            this.BtVitaleApCVcontext.Name = "BtVitaleApCVcontext";
            this.BtVitaleApCVcontext.PopupStyle = default(cwRibbon.RibbonPopupStyle);
            this.BtVitaleApCVcontext.Size = new Size(124, 50);
            this.BtVitaleApCVcontext.TabIndex = 45;
            this.BtVitaleApCVcontext.Text = "           ApCV dernier contexte lu";
            this.BtVitaleApCVcontext.TextAlign = ContentAlignment.MiddleRight;
            this.BtVitaleApCVcontext.ToolTipCtrl = null;
            this.BtVitaleApCVcontext.ToolTipText = "Création du dossier patient";
            this.BtVitaleApCVcontext.Visible = false;
            this.BtVitaleApCVcontext.Click += new EventHandler(this.BtVitaleApCVcontext_Click);
            // 
            // BtVitaleLinkedMedApCV
            // 
            this.BtVitaleLinkedMedApCV.ButtonStyle = default(cwRibbon.RibbonButtonStyle);
            this.BtVitaleLinkedMedApCV.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleLinkedMedApCV.Image = LanroBex.Properties.Resources.LinkedMed_32;
            this.BtVitaleLinkedMedApCV.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtVitaleLinkedMedApCV.IsFlat = false;
            this.BtVitaleLinkedMedApCV.IsPressed = false;
            this.BtVitaleLinkedMedApCV.LabelPadding = new Padding(0, 0, 0, 3);
            this.BtVitaleLinkedMedApCV.Location = new Point(13, 103);
            this.BtVitaleLinkedMedApCV.Margin = new Padding(1);
            this.BtVitaleLinkedMedApCV.Name = "BtVitaleLinkedMedApCV";
            this.BtVitaleLinkedMedApCV.PopupStyle = default(cwRibbon.RibbonPopupStyle);
            this.BtVitaleLinkedMedApCV.Size = new Size(118, 50);
            this.BtVitaleLinkedMedApCV.TabIndex = 44;
            this.BtVitaleLinkedMedApCV.Text = "       LinkedMed ApCV";
            this.BtVitaleLinkedMedApCV.TextAlign = ContentAlignment.MiddleRight;
            this.BtVitaleLinkedMedApCV.ToolTipCtrl = null;
            this.BtVitaleLinkedMedApCV.ToolTipText = "Création du dossier patient";
            this.BtVitaleLinkedMedApCV.Visible = false;
            this.BtVitaleLinkedMedApCV.Click += new EventHandler(this.BtVitaleLinkedMedApCV_Click);
            // 
            // BtVitaleApCVnfc
            // 
            this.BtVitaleApCVnfc.ButtonStyle = default(cwRibbon.RibbonButtonStyle);
            this.BtVitaleApCVnfc.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleApCVnfc.Image = LanroBex.Properties.Resources.smartphone_wireless_32;
            this.BtVitaleApCVnfc.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtVitaleApCVnfc.IsFlat = false;
            this.BtVitaleApCVnfc.IsPressed = false;
            this.BtVitaleApCVnfc.LabelPadding = new Padding(0, 0, 0, 3);
            this.BtVitaleApCVnfc.Location = new Point(157, 42);
            this.BtVitaleApCVnfc.Margin = new Padding(1);
            this.BtVitaleApCVnfc.Name = "BtVitaleApCVnfc";
            this.BtVitaleApCVnfc.PopupStyle = default(cwRibbon.RibbonPopupStyle);
            this.BtVitaleApCVnfc.Size = new Size(118, 50);
            this.BtVitaleApCVnfc.TabIndex = 43;
            this.BtVitaleApCVnfc.Text = "     Smartphone ApCV NFC";
            this.BtVitaleApCVnfc.TextAlign = ContentAlignment.MiddleRight;
            this.BtVitaleApCVnfc.ToolTipCtrl = null;
            this.BtVitaleApCVnfc.ToolTipText = "Création du dossier patient";
            this.BtVitaleApCVnfc.Click += new EventHandler(this.BtVitaleApCVnfc_Click);
            // 
            // BtVitaleApCVqrcode
            // 
            this.BtVitaleApCVqrcode.ButtonStyle = default(cwRibbon.RibbonButtonStyle);
            this.BtVitaleApCVqrcode.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleApCVqrcode.Image = LanroBex.Properties.Resources.label_qrcode_32;
            this.BtVitaleApCVqrcode.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtVitaleApCVqrcode.IsFlat = false;
            this.BtVitaleApCVqrcode.IsPressed = false;
            this.BtVitaleApCVqrcode.LabelPadding = new Padding(0, 0, 0, 3);
            this.BtVitaleApCVqrcode.Location = new Point(13, 42);
            this.BtVitaleApCVqrcode.Margin = new Padding(1);
            this.BtVitaleApCVqrcode.Name = "BtVitaleApCVqrcode";
            this.BtVitaleApCVqrcode.PopupStyle = default(cwRibbon.RibbonPopupStyle);
            this.BtVitaleApCVqrcode.Size = new Size(134, 50);
            this.BtVitaleApCVqrcode.TabIndex = 42;
            this.BtVitaleApCVqrcode.Text = "       Smartphone ApCV QRCode";
            this.BtVitaleApCVqrcode.TextAlign = ContentAlignment.MiddleRight;
            this.BtVitaleApCVqrcode.ToolTipCtrl = null;
            this.BtVitaleApCVqrcode.ToolTipText = "Création du dossier patient";
            this.BtVitaleApCVqrcode.Click += new EventHandler(this.BtVitaleApCVqrcode_Click);
            // 
            // label4
            // 
            this.label4.BackColor = Color.DarkGreen;
            this.label4.Dock = DockStyle.Top;
            this.label4.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Yellow;
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(433, 30);
            this.label4.TabIndex = 0;
            this.label4.Text = "Veuillez choisir le mode de lecture";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ImgInfo
            // 
            this.ImgInfo.BackColor = Color.Transparent;
            this.ImgInfo.Image = LanroBex.Properties.Resources.error_32;
            this.ImgInfo.Location = new Point(12, 214);
            this.ImgInfo.Name = "ImgInfo";
            this.ImgInfo.Size = new Size(32, 32);
            this.ImgInfo.TabIndex = 5;
            this.ImgInfo.TabStop = false;
            this.ImgInfo.Visible = false;
            // 
            // LblCarteTest
            // 
            this.LblCarteTest.AutoSize = true;
            this.LblCarteTest.BackColor = Color.Transparent;
            this.LblCarteTest.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblCarteTest.ForeColor = Color.Red;
            this.LblCarteTest.Location = new Point(412, 35);
            this.LblCarteTest.Name = "LblCarteTest";
            this.LblCarteTest.Size = new Size(78, 19);
            this.LblCarteTest.TabIndex = 14;
            this.LblCarteTest.Text = "DE TEST";
            this.LblCarteTest.TextAlign = ContentAlignment.TopCenter;
            this.LblCarteTest.Visible = false;
            // 
            // ApCVRead
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Fuchsia;
            this.BackgroundImage = LanroBex.Properties.Resources.ApCV_background;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(500, 500);
            this.ControlBox = false;
            this.Controls.Add(this.LblCarteTest);
            this.Controls.Add(this.PnlSelectMode);
            this.Controls.Add(this.ImgInfo);
            this.Controls.Add(this.LblLog);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.PnlVitaleApCVqrcode);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ApCVRead";
            this.ShowInTaskbar = false;
            this.TransparencyKey = Color.Fuchsia;
            this.Shown += new EventHandler(this.ApCVRead_Shown);
            this.PnlVitaleApCVqrcode.ResumeLayout(false);
            this.PnlVitaleApCVqrcode.PerformLayout();
            this.PnlSelectMode.ResumeLayout(false);
            ((ISupportInitialize)(this.ImgInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
