namespace LanroBex
{
    partial class VitaleRead
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            this.LblLog = new System.Windows.Forms.Label();
            this.PnlBeneficiaires = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GridItem = new Genius.Controls.TreeView.GeniusTreeView();
            this.rtfBox = new System.Windows.Forms.RichTextBox();
            this.BtClose = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.svgPictureBox1 = new SharpVectors.Renderers.Forms.SvgPictureBox();
            this.PnlSelectMode = new System.Windows.Forms.Panel();
            this.BtVitaleApCVcontext = new cwRibbon.RibbonButton();
            this.BtVitaleLinkedMedApCV = new cwRibbon.RibbonButton();
            this.BtVitaleApCVnfc = new cwRibbon.RibbonButton();
            this.BtVitaleApCVqrcode = new cwRibbon.RibbonButton();
            this.BtVitaleCarte = new cwRibbon.RibbonButton();
            this.label4 = new System.Windows.Forms.Label();
            this.PnlVitaleApCVqrcode = new System.Windows.Forms.Panel();
            this.TxtVitaleApCVqrcode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PnlPatientFinder = new System.Windows.Forms.Panel();
            this.BtCreateFromVitale = new cwRibbon.RibbonButton();
            this.BtPrevious = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LblFinderResult = new System.Windows.Forms.Label();
            this.TxtNom = new System.Windows.Forms.TextBox();
            this.TxtNomNaiss = new System.Windows.Forms.TextBox();
            this.ChkNom = new System.Windows.Forms.CheckBox();
            this.mskDateNaiss = new System.Windows.Forms.MaskedTextBox();
            this.ChkPrenom = new System.Windows.Forms.CheckBox();
            this.TxtPrenom = new System.Windows.Forms.TextBox();
            this.ChkDateNaiss = new System.Windows.Forms.CheckBox();
            this.ChkNomNaiss = new System.Windows.Forms.CheckBox();
            this.GridPatients = new Genius.Controls.TreeView.GeniusTreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.LblCarteTest = new System.Windows.Forms.Label();
            this.ImgInfo = new System.Windows.Forms.PictureBox();
            this.timerFinder = new System.Windows.Forms.Timer(this.components);
            this.timerScanQRCode = new System.Windows.Forms.Timer(this.components);
            this.PnlBeneficiaires.SuspendLayout();
            this.svgPictureBox1.SuspendLayout();
            this.PnlSelectMode.SuspendLayout();
            this.PnlVitaleApCVqrcode.SuspendLayout();
            this.PnlPatientFinder.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label16.ForeColor = System.Drawing.Color.White;
            label16.Location = new System.Drawing.Point(274, 229);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(273, 16);
            label16.TabIndex = 73;
            label16.Text = "si vous ne trouvez pas de correspondance";
            // 
            // LblLog
            // 
            this.LblLog.BackColor = System.Drawing.Color.White;
            this.LblLog.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblLog.Location = new System.Drawing.Point(597, 358);
            this.LblLog.Name = "LblLog";
            this.LblLog.Size = new System.Drawing.Size(170, 79);
            this.LblLog.TabIndex = 4;
            this.LblLog.Text = "...";
            this.LblLog.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PnlBeneficiaires
            // 
            this.PnlBeneficiaires.Controls.Add(this.panel2);
            this.PnlBeneficiaires.Controls.Add(this.GridItem);
            this.PnlBeneficiaires.Controls.Add(this.rtfBox);
            this.PnlBeneficiaires.Location = new System.Drawing.Point(34, 341);
            this.PnlBeneficiaires.Name = "PnlBeneficiaires";
            this.PnlBeneficiaires.Size = new System.Drawing.Size(557, 84);
            this.PnlBeneficiaires.TabIndex = 9;
            this.PnlBeneficiaires.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Green;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(249, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(3, 84);
            this.panel2.TabIndex = 10;
            // 
            // GridItem
            // 
            this.GridItem.Alignment = System.Drawing.StringAlignment.Near;
            this.GridItem.AutoSort = false;
            this.GridItem.BackColor = System.Drawing.SystemColors.Window;
            this.GridItem.Colors.FocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.SystemColors.HighlightText, 1F, System.Drawing.Drawing2D.DashStyle.Dot);
            this.GridItem.Colors.HeaderColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.White, System.Drawing.Color.LightGray, 90F);
            this.GridItem.Colors.SelectedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.SystemColors.Highlight, System.Drawing.Color.Empty, 0F);
            this.GridItem.Colors.SelectedTextColor = System.Drawing.SystemColors.HighlightText;
            this.GridItem.Colors.SelectedUnfocusedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.SystemColors.InactiveCaption, System.Drawing.Color.Empty, 0F);
            this.GridItem.Colors.SignaledPenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(0))))), 2F, System.Drawing.Drawing2D.DashStyle.Solid);
            this.GridItem.Colors.TextColor = System.Drawing.Color.Black;
            this.GridItem.Colors.UnFocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 1F, System.Drawing.Drawing2D.DashStyle.Dot);
            this.GridItem.DefaultDrawingOption = Genius.Controls.TreeView.DrawingOptions.DrawMainText | Genius.Controls.TreeView.DrawingOptions.DrawImage;
            this.GridItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItem.ElapsedHint = 500;
            this.GridItem.Header.AutoColHeight = true;
            this.GridItem.Header.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.GridItem.Header.ImageList = null;
            this.GridItem.Header.MainColumnIndex = -1;
            this.GridItem.KeysGridMode = false;
            this.GridItem.Location = new System.Drawing.Point(0, 0);
            this.GridItem.Name = "GridItem";
            this.GridItem.ShowHeader = true;
            this.GridItem.Size = new System.Drawing.Size(252, 84);
            this.GridItem.TabIndex = 36;
            this.GridItem.ZoomFactor = 1F;
            this.GridItem.OnAfterSelect += new Genius.Controls.TreeView.OnSelectedDelegate(this.GridItem_OnAfterSelect);
            this.GridItem.OnAfterCellPainting += new Genius.Controls.TreeView.OnPaintNodeDelegate(this.GridItem_OnAfterCellPainting);
            this.GridItem.OnCellMouseMove += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.GridItem_OnCellMouseMove);
            this.GridItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridItem_KeyDown);
            this.GridItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridItem_MouseClick);
            this.GridItem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridItem_MouseDoubleClick);
            // 
            // rtfBox
            // 
            this.rtfBox.BackColor = System.Drawing.Color.PaleGreen;
            this.rtfBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.rtfBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfBox.Location = new System.Drawing.Point(252, 0);
            this.rtfBox.Name = "rtfBox";
            this.rtfBox.ReadOnly = true;
            this.rtfBox.Size = new System.Drawing.Size(305, 84);
            this.rtfBox.TabIndex = 8;
            this.rtfBox.Text = "";
            // 
            // BtClose
            // 
            this.BtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtClose.BackColor = System.Drawing.Color.Red;
            this.BtClose.FlatAppearance.BorderSize = 0;
            this.BtClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtClose.ForeColor = System.Drawing.Color.White;
            this.BtClose.Location = new System.Drawing.Point(610, 9);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(39, 23);
            this.BtClose.TabIndex = 6;
            this.BtClose.TabStop = false;
            this.BtClose.Text = "X";
            this.BtClose.UseVisualStyleBackColor = false;
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // svgPictureBox1
            // 
            this.svgPictureBox1.BackColor = System.Drawing.Color.Fuchsia;
            this.svgPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.svgPictureBox1.Controls.Add(this.PnlSelectMode);
            this.svgPictureBox1.Controls.Add(this.PnlVitaleApCVqrcode);
            this.svgPictureBox1.Controls.Add(this.PnlPatientFinder);
            this.svgPictureBox1.Controls.Add(this.LblCarteTest);
            this.svgPictureBox1.Controls.Add(this.LblLog);
            this.svgPictureBox1.Controls.Add(this.ImgInfo);
            this.svgPictureBox1.Controls.Add(this.PnlBeneficiaires);
            this.svgPictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.svgPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.svgPictureBox1.Name = "svgPictureBox1";
            this.svgPictureBox1.Size = new System.Drawing.Size(659, 437);
            this.svgPictureBox1.Surface = null;
            this.svgPictureBox1.TabIndex = 10;
            this.svgPictureBox1.Text = "svgPictureBox1";
            // 
            // PnlSelectMode
            // 
            this.PnlSelectMode.BackColor = System.Drawing.Color.Transparent;
            this.PnlSelectMode.Controls.Add(this.BtVitaleApCVcontext);
            this.PnlSelectMode.Controls.Add(this.BtVitaleLinkedMedApCV);
            this.PnlSelectMode.Controls.Add(this.BtVitaleApCVnfc);
            this.PnlSelectMode.Controls.Add(this.BtVitaleApCVqrcode);
            this.PnlSelectMode.Controls.Add(this.BtVitaleCarte);
            this.PnlSelectMode.Controls.Add(this.label4);
            this.PnlSelectMode.Location = new System.Drawing.Point(52, 83);
            this.PnlSelectMode.Name = "PnlSelectMode";
            this.PnlSelectMode.Size = new System.Drawing.Size(557, 220);
            this.PnlSelectMode.TabIndex = 12;
            this.PnlSelectMode.Visible = false;
            // 
            // BtVitaleApCVcontext
            // 
            this.BtVitaleApCVcontext.ButtonStyle = cwRibbon.RibbonButtonStyle.Standard;
            this.BtVitaleApCVcontext.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleApCVcontext.Image = global::LanroBex.Properties.Resources.smartphone_apcv_32;
            this.BtVitaleApCVcontext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtVitaleApCVcontext.IsFlat = false;
            this.BtVitaleApCVcontext.IsPressed = false;
            this.BtVitaleApCVcontext.LabelPadding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.BtVitaleApCVcontext.Location = new System.Drawing.Point(435, 112);
            this.BtVitaleApCVcontext.Margin = new System.Windows.Forms.Padding(1);
            this.BtVitaleApCVcontext.Name = "BtVitaleApCVcontext";
            this.BtVitaleApCVcontext.PopupStyle = cwRibbon.RibbonPopupStyle.FlowDown;
            this.BtVitaleApCVcontext.Size = new System.Drawing.Size(124, 50);
            this.BtVitaleApCVcontext.TabIndex = 45;
            this.BtVitaleApCVcontext.Text = "           ApCV dernier contexte lu";
            this.BtVitaleApCVcontext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtVitaleApCVcontext.ToolTipCtrl = null;
            this.BtVitaleApCVcontext.ToolTipText = "Création du dossier patient";
            this.BtVitaleApCVcontext.Visible = false;
            this.BtVitaleApCVcontext.Click += new System.EventHandler(this.BtVitaleApCVcontext_Click);
            // 
            // BtVitaleLinkedMedApCV
            // 
            this.BtVitaleLinkedMedApCV.ButtonStyle = cwRibbon.RibbonButtonStyle.Standard;
            this.BtVitaleLinkedMedApCV.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleLinkedMedApCV.Image = global::LanroBex.Properties.Resources.LinkedMed_32;
            this.BtVitaleLinkedMedApCV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtVitaleLinkedMedApCV.IsFlat = false;
            this.BtVitaleLinkedMedApCV.IsPressed = false;
            this.BtVitaleLinkedMedApCV.LabelPadding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.BtVitaleLinkedMedApCV.Location = new System.Drawing.Point(163, 173);
            this.BtVitaleLinkedMedApCV.Margin = new System.Windows.Forms.Padding(1);
            this.BtVitaleLinkedMedApCV.Name = "BtVitaleLinkedMedApCV";
            this.BtVitaleLinkedMedApCV.PopupStyle = cwRibbon.RibbonPopupStyle.FlowDown;
            this.BtVitaleLinkedMedApCV.Size = new System.Drawing.Size(118, 50);
            this.BtVitaleLinkedMedApCV.TabIndex = 44;
            this.BtVitaleLinkedMedApCV.Text = "       LinkedMed ApCV";
            this.BtVitaleLinkedMedApCV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtVitaleLinkedMedApCV.ToolTipCtrl = null;
            this.BtVitaleLinkedMedApCV.ToolTipText = "Création du dossier patient";
            this.BtVitaleLinkedMedApCV.Visible = false;
            this.BtVitaleLinkedMedApCV.Click += new System.EventHandler(this.BtVitaleLinkedMedApCV_Click);
            // 
            // BtVitaleApCVnfc
            // 
            this.BtVitaleApCVnfc.ButtonStyle = cwRibbon.RibbonButtonStyle.Standard;
            this.BtVitaleApCVnfc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleApCVnfc.Image = global::LanroBex.Properties.Resources.smartphone_wireless_32;
            this.BtVitaleApCVnfc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtVitaleApCVnfc.IsFlat = false;
            this.BtVitaleApCVnfc.IsPressed = false;
            this.BtVitaleApCVnfc.LabelPadding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.BtVitaleApCVnfc.Location = new System.Drawing.Point(307, 112);
            this.BtVitaleApCVnfc.Margin = new System.Windows.Forms.Padding(1);
            this.BtVitaleApCVnfc.Name = "BtVitaleApCVnfc";
            this.BtVitaleApCVnfc.PopupStyle = cwRibbon.RibbonPopupStyle.FlowDown;
            this.BtVitaleApCVnfc.Size = new System.Drawing.Size(118, 50);
            this.BtVitaleApCVnfc.TabIndex = 43;
            this.BtVitaleApCVnfc.Text = "     Smartphone ApCV NFC";
            this.BtVitaleApCVnfc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtVitaleApCVnfc.ToolTipCtrl = null;
            this.BtVitaleApCVnfc.ToolTipText = "Création du dossier patient";
            this.BtVitaleApCVnfc.Click += new System.EventHandler(this.BtVitaleApCVnfc_Click);
            // 
            // BtVitaleApCVqrcode
            // 
            this.BtVitaleApCVqrcode.ButtonStyle = cwRibbon.RibbonButtonStyle.Standard;
            this.BtVitaleApCVqrcode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleApCVqrcode.Image = global::LanroBex.Properties.Resources.label_qrcode_32;
            this.BtVitaleApCVqrcode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtVitaleApCVqrcode.IsFlat = false;
            this.BtVitaleApCVqrcode.IsPressed = false;
            this.BtVitaleApCVqrcode.LabelPadding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.BtVitaleApCVqrcode.Location = new System.Drawing.Point(163, 112);
            this.BtVitaleApCVqrcode.Margin = new System.Windows.Forms.Padding(1);
            this.BtVitaleApCVqrcode.Name = "BtVitaleApCVqrcode";
            this.BtVitaleApCVqrcode.PopupStyle = cwRibbon.RibbonPopupStyle.FlowDown;
            this.BtVitaleApCVqrcode.Size = new System.Drawing.Size(134, 50);
            this.BtVitaleApCVqrcode.TabIndex = 42;
            this.BtVitaleApCVqrcode.Text = "       Smartphone ApCV QRCode";
            this.BtVitaleApCVqrcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtVitaleApCVqrcode.ToolTipCtrl = null;
            this.BtVitaleApCVqrcode.ToolTipText = "Création du dossier patient";
            this.BtVitaleApCVqrcode.Click += new System.EventHandler(this.BtVitaleApCVqrcode_Click);
            // 
            // BtVitaleCarte
            // 
            this.BtVitaleCarte.ButtonStyle = cwRibbon.RibbonButtonStyle.Standard;
            this.BtVitaleCarte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtVitaleCarte.Image = global::LanroBex.Properties.Resources.CarteVitale_36;
            this.BtVitaleCarte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtVitaleCarte.IsFlat = false;
            this.BtVitaleCarte.IsPressed = false;
            this.BtVitaleCarte.LabelPadding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.BtVitaleCarte.Location = new System.Drawing.Point(163, 53);
            this.BtVitaleCarte.Margin = new System.Windows.Forms.Padding(1);
            this.BtVitaleCarte.Name = "BtVitaleCarte";
            this.BtVitaleCarte.PopupStyle = cwRibbon.RibbonPopupStyle.FlowDown;
            this.BtVitaleCarte.Size = new System.Drawing.Size(134, 50);
            this.BtVitaleCarte.TabIndex = 41;
            this.BtVitaleCarte.Text = "       Carte Vitale (carte à puce)";
            this.BtVitaleCarte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtVitaleCarte.ToolTipCtrl = null;
            this.BtVitaleCarte.ToolTipText = "Création du dossier patient";
            this.BtVitaleCarte.Click += new System.EventHandler(this.BtVitaleCarte_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(115)))), ((int)(((byte)(45)))));
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(557, 30);
            this.label4.TabIndex = 0;
            this.label4.Text = "Carte absente - Veuillez choisir le mode de lecture";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PnlVitaleApCVqrcode
            // 
            this.PnlVitaleApCVqrcode.BackColor = System.Drawing.Color.Transparent;
            this.PnlVitaleApCVqrcode.Controls.Add(this.TxtVitaleApCVqrcode);
            this.PnlVitaleApCVqrcode.Controls.Add(this.label2);
            this.PnlVitaleApCVqrcode.Location = new System.Drawing.Point(51, 9);
            this.PnlVitaleApCVqrcode.Name = "PnlVitaleApCVqrcode";
            this.PnlVitaleApCVqrcode.Size = new System.Drawing.Size(557, 220);
            this.PnlVitaleApCVqrcode.TabIndex = 13;
            this.PnlVitaleApCVqrcode.Visible = false;
            // 
            // TxtVitaleApCVqrcode
            // 
            this.TxtVitaleApCVqrcode.BackColor = System.Drawing.Color.PaleGreen;
            this.TxtVitaleApCVqrcode.Font = new System.Drawing.Font("Webdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.TxtVitaleApCVqrcode.Location = new System.Drawing.Point(186, 52);
            this.TxtVitaleApCVqrcode.Multiline = true;
            this.TxtVitaleApCVqrcode.Name = "TxtVitaleApCVqrcode";
            this.TxtVitaleApCVqrcode.PasswordChar = '.';
            this.TxtVitaleApCVqrcode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtVitaleApCVqrcode.Size = new System.Drawing.Size(354, 156);
            this.TxtVitaleApCVqrcode.TabIndex = 2;
            this.TxtVitaleApCVqrcode.TextChanged += new System.EventHandler(this.TxtVitaleApCVqrcode_TextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(115)))), ((int)(((byte)(45)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(557, 30);
            this.label2.TabIndex = 0;
            this.label2.Text = "Veuillez scanner le QR-Code";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PnlPatientFinder
            // 
            this.PnlPatientFinder.BackColor = System.Drawing.Color.Transparent;
            this.PnlPatientFinder.Controls.Add(label16);
            this.PnlPatientFinder.Controls.Add(this.BtCreateFromVitale);
            this.PnlPatientFinder.Controls.Add(this.BtPrevious);
            this.PnlPatientFinder.Controls.Add(this.panel1);
            this.PnlPatientFinder.Controls.Add(this.GridPatients);
            this.PnlPatientFinder.Controls.Add(this.label1);
            this.PnlPatientFinder.Location = new System.Drawing.Point(615, 125);
            this.PnlPatientFinder.Name = "PnlPatientFinder";
            this.PnlPatientFinder.Size = new System.Drawing.Size(640, 300);
            this.PnlPatientFinder.TabIndex = 11;
            this.PnlPatientFinder.Visible = false;
            // 
            // BtCreateFromVitale
            // 
            this.BtCreateFromVitale.ButtonStyle = cwRibbon.RibbonButtonStyle.Standard;
            this.BtCreateFromVitale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtCreateFromVitale.Image = global::LanroBex.Properties.Resources.patient_new;
            this.BtCreateFromVitale.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtCreateFromVitale.IsFlat = false;
            this.BtCreateFromVitale.IsPressed = false;
            this.BtCreateFromVitale.LabelPadding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.BtCreateFromVitale.Location = new System.Drawing.Point(274, 248);
            this.BtCreateFromVitale.Margin = new System.Windows.Forms.Padding(1);
            this.BtCreateFromVitale.Name = "BtCreateFromVitale";
            this.BtCreateFromVitale.PopupStyle = cwRibbon.RibbonPopupStyle.FlowDown;
            this.BtCreateFromVitale.Size = new System.Drawing.Size(342, 39);
            this.BtCreateFromVitale.TabIndex = 40;
            this.BtCreateFromVitale.Text = " CRÉER LE DOSSIER à partir de la carte vitale";
            this.BtCreateFromVitale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtCreateFromVitale.ToolTipCtrl = null;
            this.BtCreateFromVitale.ToolTipText = "Création du dossier patient";
            this.BtCreateFromVitale.Click += new System.EventHandler(this.BtCreateFromVitale_Click);
            // 
            // BtPrevious
            // 
            this.BtPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(115)))), ((int)(((byte)(45)))));
            this.BtPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtPrevious.FlatAppearance.BorderSize = 0;
            this.BtPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtPrevious.Image = global::LanroBex.Properties.Resources.left_round_26b;
            this.BtPrevious.Location = new System.Drawing.Point(2, 1);
            this.BtPrevious.Name = "BtPrevious";
            this.BtPrevious.Size = new System.Drawing.Size(33, 28);
            this.BtPrevious.TabIndex = 39;
            this.BtPrevious.UseVisualStyleBackColor = false;
            this.BtPrevious.Click += new System.EventHandler(this.BtPrevious_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(115)))), ((int)(((byte)(45)))));
            this.panel1.Controls.Add(this.LblFinderResult);
            this.panel1.Controls.Add(this.TxtNom);
            this.panel1.Controls.Add(this.TxtNomNaiss);
            this.panel1.Controls.Add(this.ChkNom);
            this.panel1.Controls.Add(this.mskDateNaiss);
            this.panel1.Controls.Add(this.ChkPrenom);
            this.panel1.Controls.Add(this.TxtPrenom);
            this.panel1.Controls.Add(this.ChkDateNaiss);
            this.panel1.Controls.Add(this.ChkNomNaiss);
            this.panel1.Location = new System.Drawing.Point(0, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(263, 191);
            this.panel1.TabIndex = 38;
            // 
            // LblFinderResult
            // 
            this.LblFinderResult.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LblFinderResult.ForeColor = System.Drawing.Color.Yellow;
            this.LblFinderResult.Location = new System.Drawing.Point(9, 135);
            this.LblFinderResult.Name = "LblFinderResult";
            this.LblFinderResult.Size = new System.Drawing.Size(242, 48);
            this.LblFinderResult.TabIndex = 14;
            this.LblFinderResult.Text = "xxx";
            // 
            // TxtNom
            // 
            this.TxtNom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNom.Location = new System.Drawing.Point(87, 6);
            this.TxtNom.Name = "TxtNom";
            this.TxtNom.Size = new System.Drawing.Size(164, 22);
            this.TxtNom.TabIndex = 7;
            this.TxtNom.TextChanged += new System.EventHandler(this.Patient_FinderChanged);
            // 
            // TxtNomNaiss
            // 
            this.TxtNomNaiss.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNomNaiss.Location = new System.Drawing.Point(87, 93);
            this.TxtNomNaiss.Name = "TxtNomNaiss";
            this.TxtNomNaiss.Size = new System.Drawing.Size(164, 22);
            this.TxtNomNaiss.TabIndex = 13;
            this.TxtNomNaiss.TextChanged += new System.EventHandler(this.Patient_FinderChanged);
            // 
            // ChkNom
            // 
            this.ChkNom.AutoSize = true;
            this.ChkNom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkNom.ForeColor = System.Drawing.Color.White;
            this.ChkNom.Location = new System.Drawing.Point(12, 8);
            this.ChkNom.Name = "ChkNom";
            this.ChkNom.Size = new System.Drawing.Size(53, 20);
            this.ChkNom.TabIndex = 6;
            this.ChkNom.Text = "Nom";
            this.ChkNom.UseVisualStyleBackColor = false;
            this.ChkNom.Click += new System.EventHandler(this.Patient_FinderChanged);
            // 
            // mskDateNaiss
            // 
            this.mskDateNaiss.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskDateNaiss.Location = new System.Drawing.Point(87, 64);
            this.mskDateNaiss.Mask = "00/00/0000";
            this.mskDateNaiss.Name = "mskDateNaiss";
            this.mskDateNaiss.Size = new System.Drawing.Size(110, 22);
            this.mskDateNaiss.TabIndex = 11;
            this.mskDateNaiss.ValidatingType = typeof(System.DateTime);
            this.mskDateNaiss.TextChanged += new System.EventHandler(this.Patient_FinderChanged);
            // 
            // ChkPrenom
            // 
            this.ChkPrenom.AutoSize = true;
            this.ChkPrenom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkPrenom.ForeColor = System.Drawing.Color.White;
            this.ChkPrenom.Location = new System.Drawing.Point(12, 37);
            this.ChkPrenom.Name = "ChkPrenom";
            this.ChkPrenom.Size = new System.Drawing.Size(71, 20);
            this.ChkPrenom.TabIndex = 8;
            this.ChkPrenom.Text = "Prénom";
            this.ChkPrenom.UseVisualStyleBackColor = false;
            this.ChkPrenom.Click += new System.EventHandler(this.Patient_FinderChanged);
            // 
            // TxtPrenom
            // 
            this.TxtPrenom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPrenom.Location = new System.Drawing.Point(87, 35);
            this.TxtPrenom.Name = "TxtPrenom";
            this.TxtPrenom.Size = new System.Drawing.Size(164, 22);
            this.TxtPrenom.TabIndex = 9;
            this.TxtPrenom.TextChanged += new System.EventHandler(this.Patient_FinderChanged);
            // 
            // ChkDateNaiss
            // 
            this.ChkDateNaiss.AutoSize = true;
            this.ChkDateNaiss.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkDateNaiss.ForeColor = System.Drawing.Color.White;
            this.ChkDateNaiss.Location = new System.Drawing.Point(12, 66);
            this.ChkDateNaiss.Name = "ChkDateNaiss";
            this.ChkDateNaiss.Size = new System.Drawing.Size(71, 20);
            this.ChkDateNaiss.TabIndex = 10;
            this.ChkDateNaiss.Text = "Né(e) le";
            this.ChkDateNaiss.UseVisualStyleBackColor = false;
            this.ChkDateNaiss.Click += new System.EventHandler(this.Patient_FinderChanged);
            // 
            // ChkNomNaiss
            // 
            this.ChkNomNaiss.AutoSize = true;
            this.ChkNomNaiss.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkNomNaiss.ForeColor = System.Drawing.Color.White;
            this.ChkNomNaiss.Location = new System.Drawing.Point(12, 96);
            this.ChkNomNaiss.Name = "ChkNomNaiss";
            this.ChkNomNaiss.Size = new System.Drawing.Size(85, 36);
            this.ChkNomNaiss.TabIndex = 12;
            this.ChkNomNaiss.Text = "Nom de \r\nnaissance";
            this.ChkNomNaiss.UseVisualStyleBackColor = false;
            this.ChkNomNaiss.Click += new System.EventHandler(this.Patient_FinderChanged);
            // 
            // GridPatients
            // 
            this.GridPatients.Alignment = System.Drawing.StringAlignment.Near;
            this.GridPatients.AutoSort = false;
            this.GridPatients.BackColor = System.Drawing.SystemColors.Window;
            this.GridPatients.Colors.FocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.SystemColors.HighlightText, 1F, System.Drawing.Drawing2D.DashStyle.Dot);
            this.GridPatients.Colors.HeaderColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.White, System.Drawing.Color.LightGray, 90F);
            this.GridPatients.Colors.SelectedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.SystemColors.Highlight, System.Drawing.Color.Empty, 0F);
            this.GridPatients.Colors.SelectedTextColor = System.Drawing.SystemColors.HighlightText;
            this.GridPatients.Colors.SelectedUnfocusedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.SystemColors.InactiveCaption, System.Drawing.Color.Empty, 0F);
            this.GridPatients.Colors.SignaledPenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(0))))), 2F, System.Drawing.Drawing2D.DashStyle.Solid);
            this.GridPatients.Colors.TextColor = System.Drawing.Color.Black;
            this.GridPatients.Colors.UnFocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 1F, System.Drawing.Drawing2D.DashStyle.Dot);
            this.GridPatients.DefaultDrawingOption = Genius.Controls.TreeView.DrawingOptions.DrawMainText | Genius.Controls.TreeView.DrawingOptions.DrawImage;
            this.GridPatients.ElapsedHint = 500;
            this.GridPatients.Header.AutoColHeight = true;
            this.GridPatients.Header.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.GridPatients.Header.ImageList = null;
            this.GridPatients.Header.MainColumnIndex = -1;
            this.GridPatients.KeysGridMode = false;
            this.GridPatients.Location = new System.Drawing.Point(274, 35);
            this.GridPatients.Name = "GridPatients";
            this.GridPatients.ShowHeader = true;
            this.GridPatients.Size = new System.Drawing.Size(366, 191);
            this.GridPatients.TabIndex = 37;
            this.GridPatients.ZoomFactor = 1F;
            this.GridPatients.OnAfterCellPainting += new Genius.Controls.TreeView.OnPaintNodeDelegate(this.GridPatients_OnAfterCellPainting);
            this.GridPatients.OnCellMouseMove += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.GridItem_OnCellMouseMove);
            this.GridPatients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridPatients_KeyDown);
            this.GridPatients.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridPatients_MouseClick);
            this.GridPatients.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridPatients_MouseDoubleClick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(115)))), ((int)(((byte)(45)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(640, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Recherche de correspondances dans la base patients ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblCarteTest
            // 
            this.LblCarteTest.AutoSize = true;
            this.LblCarteTest.BackColor = System.Drawing.Color.Transparent;
            this.LblCarteTest.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCarteTest.ForeColor = System.Drawing.Color.Red;
            this.LblCarteTest.Location = new System.Drawing.Point(571, 35);
            this.LblCarteTest.Name = "LblCarteTest";
            this.LblCarteTest.Size = new System.Drawing.Size(78, 19);
            this.LblCarteTest.TabIndex = 10;
            this.LblCarteTest.Text = "DE TEST";
            this.LblCarteTest.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LblCarteTest.Visible = false;
            // 
            // ImgInfo
            // 
            this.ImgInfo.BackColor = System.Drawing.Color.Transparent;
            this.ImgInfo.Image = global::LanroBex.Properties.Resources.error_32;
            this.ImgInfo.Location = new System.Drawing.Point(14, 154);
            this.ImgInfo.Name = "ImgInfo";
            this.ImgInfo.Size = new System.Drawing.Size(32, 32);
            this.ImgInfo.TabIndex = 5;
            this.ImgInfo.TabStop = false;
            this.ImgInfo.Visible = false;
            // 
            // timerFinder
            // 
            this.timerFinder.Interval = 500;
            this.timerFinder.Tick += new System.EventHandler(this.timerFinder_Tick);
            // 
            // timerScanQRCode
            // 
            this.timerScanQRCode.Interval = 1000;
            this.timerScanQRCode.Tick += new System.EventHandler(this.timerScanQRCode_Tick);
            // 
            // VitaleRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(659, 437);
            this.ControlBox = false;
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.svgPictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "VitaleRead";
            this.ShowInTaskbar = false;
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.VitaleRead_Load);
            this.Shown += new System.EventHandler(this.VitaleRead_Shown);
            this.PnlBeneficiaires.ResumeLayout(false);
            this.svgPictureBox1.ResumeLayout(false);
            this.svgPictureBox1.PerformLayout();
            this.PnlSelectMode.ResumeLayout(false);
            this.PnlVitaleApCVqrcode.ResumeLayout(false);
            this.PnlVitaleApCVqrcode.PerformLayout();
            this.PnlPatientFinder.ResumeLayout(false);
            this.PnlPatientFinder.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LblLog;
        private System.Windows.Forms.PictureBox ImgInfo;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel PnlBeneficiaires;
        private System.Windows.Forms.Button BtClose;
        public System.Windows.Forms.CheckBox ChkPrenom;
        private System.Windows.Forms.RichTextBox rtfBox;
        private System.Windows.Forms.CheckBox ChkNomNaiss;
        private System.Windows.Forms.Panel panel2;
        private Genius.Controls.TreeView.GeniusTreeView GridItem;
        private SharpVectors.Renderers.Forms.SvgPictureBox svgPictureBox1;
        private System.Windows.Forms.Label LblCarteTest;
        private System.Windows.Forms.Panel PnlPatientFinder;
        private System.Windows.Forms.Label label1;
        public cwRibbon.RibbonButton BtCreateFromVitale;
        private System.Windows.Forms.Button BtPrevious;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TextBox TxtNom;
        public System.Windows.Forms.TextBox TxtNomNaiss;
        private System.Windows.Forms.CheckBox ChkNom;
        public System.Windows.Forms.MaskedTextBox mskDateNaiss;
        public System.Windows.Forms.TextBox TxtPrenom;
        private System.Windows.Forms.CheckBox ChkDateNaiss;
        private Genius.Controls.TreeView.GeniusTreeView GridPatients;
        private System.Windows.Forms.Label LblFinderResult;
        private System.Windows.Forms.Timer timerFinder;
        private System.Windows.Forms.Panel PnlSelectMode;
        public cwRibbon.RibbonButton BtVitaleCarte;
        private System.Windows.Forms.Label label4;
        public cwRibbon.RibbonButton BtVitaleApCVqrcode;
        public cwRibbon.RibbonButton BtVitaleApCVnfc;
        private System.Windows.Forms.Panel PnlVitaleApCVqrcode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtVitaleApCVqrcode;
        private System.Windows.Forms.Timer timerScanQRCode;
        public cwRibbon.RibbonButton BtVitaleLinkedMedApCV;
        public cwRibbon.RibbonButton BtVitaleApCVcontext;
    }
}
