namespace Bertillon.Views
{
	partial class ContentATC
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel PnlCef;
		private System.Windows.Forms.TreeView treeView;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.Timer TimerRecherche;
		private System.Windows.Forms.Panel horizontalPanel;
		private System.Windows.Forms.Button BtnCopierTreeView;
		private System.Windows.Forms.ContextMenuStrip CMSCopier;
		private System.Windows.Forms.ToolStripMenuItem copierToolStripMenuItem;
		private System.Windows.Forms.Panel panelSearch;
		private System.Windows.Forms.Label label1;
		internal Genius.Controls.TreeView.GeniusTreeView GridResult;
		private System.Windows.Forms.Button BtnCopie;
		private System.Windows.Forms.TextBox TxtRecherche;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel verticalPanel;
		private System.Windows.Forms.Panel panelInitialization;
		private System.Windows.Forms.Label labelInitialization;
		private System.Windows.Forms.PictureBox pictureBoxLoading;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentATC));
			this.PnlCef = new System.Windows.Forms.Panel();
			this.treeView = new System.Windows.Forms.TreeView();
			this.CMSCopier = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.TimerRecherche = new System.Windows.Forms.Timer(this.components);
			this.BtnCopierTreeView = new System.Windows.Forms.Button();
			this.horizontalPanel = new System.Windows.Forms.Panel();
			this.panelSearch = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.BtnCopie = new System.Windows.Forms.Button();
			this.GridResult = new Genius.Controls.TreeView.GeniusTreeView();
			this.TxtRecherche = new System.Windows.Forms.TextBox();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelInitialization = new System.Windows.Forms.Panel();
			this.labelInitialization = new System.Windows.Forms.Label();
			this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
			this.verticalPanel = new System.Windows.Forms.Panel();
			this.CMSCopier.SuspendLayout();
			this.panelSearch.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.panelInitialization.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
			this.SuspendLayout();
			// 
			// PnlCef
			// 
			this.PnlCef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
			// 
			// CMSCopier
			// 
			this.CMSCopier.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copierToolStripMenuItem});
			this.CMSCopier.Name = "CMSCopier";
			this.CMSCopier.Size = new System.Drawing.Size(110, 26);
			// 
			// copierToolStripMenuItem
			// 
			this.copierToolStripMenuItem.Name = "copierToolStripMenuItem";
			this.copierToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
			this.copierToolStripMenuItem.Text = "Copier";
			this.copierToolStripMenuItem.Click += new System.EventHandler(this.CopierToolStripMenuItem_Click);
			// 
			// TimerRecherche
			// 
			this.TimerRecherche.Interval = 500;
			this.TimerRecherche.Tick += new System.EventHandler(this.TimerRecherche_Tick);
			// 
			// BtnCopierTreeView
			// 
			this.BtnCopierTreeView.BackColor = System.Drawing.Color.DarkRed;
			this.BtnCopierTreeView.FlatAppearance.BorderSize = 0;
			this.BtnCopierTreeView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnCopierTreeView.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnCopierTreeView.ForeColor = System.Drawing.Color.White;
			this.BtnCopierTreeView.Location = new System.Drawing.Point(402, 47);
			this.BtnCopierTreeView.Name = "BtnCopierTreeView";
			this.BtnCopierTreeView.Size = new System.Drawing.Size(65, 218);
			this.BtnCopierTreeView.TabIndex = 135;
			this.BtnCopierTreeView.Text = "Copier";
			this.BtnCopierTreeView.UseVisualStyleBackColor = false;
			this.BtnCopierTreeView.Click += new System.EventHandler(this.BtnCopie_Click);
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
			this.panelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
			this.BtnCopie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.BtnCopie.BackColor = System.Drawing.Color.DarkRed;
			this.BtnCopie.FlatAppearance.BorderSize = 0;
			this.BtnCopie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnCopie.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnCopie.ForeColor = System.Drawing.Color.White;
			this.BtnCopie.Location = new System.Drawing.Point(399, 49);
			this.BtnCopie.Name = "BtnCopie";
			this.BtnCopie.Size = new System.Drawing.Size(65, 259);
			this.BtnCopie.TabIndex = 140;
			this.BtnCopie.Text = "Copier";
			this.BtnCopie.UseVisualStyleBackColor = false;
			this.BtnCopie.Click += new System.EventHandler(this.BtnCopie_Click);
			// 
			// GridResult
			// 
			this.GridResult.Alignment = System.Drawing.StringAlignment.Near;
			this.GridResult.AllowEdit = false;
			this.GridResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.GridResult.AutoSort = false;
			this.GridResult.BackColor = System.Drawing.SystemColors.Window;
			this.GridResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.GridResult.Colors.FocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.Silver, 1F, System.Drawing.Drawing2D.DashStyle.Dot);
			this.GridResult.Colors.HeaderColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(241)))))
            , System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(241))))), 90F);
			this.GridResult.Colors.SelectedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(151))))), 90F);
			this.GridResult.Colors.SelectedTextColor = System.Drawing.Color.Black;
			this.GridResult.Colors.SelectedUnfocusedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(151))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(227))))), 90F);
			this.GridResult.Colors.SignaledPenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.Orange, 2F, System.Drawing.Drawing2D.DashStyle.Solid);
			this.GridResult.Colors.TextColor = System.Drawing.Color.Black;
			this.GridResult.Colors.UnFocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 1F, System.Drawing.Drawing2D.DashStyle.Dot);
			this.GridResult.ContextMenuStrip = this.CMSCopier;
			this.GridResult.Cursor = System.Windows.Forms.Cursors.Default;
			this.GridResult.DefaultDrawingOption = Genius.Controls.TreeView.DrawingOptions.DrawImageLocked;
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
			this.GridResult.OnAfterCellPainting += new Genius.Controls.TreeView.OnPaintNodeDelegate(this.GridResult_OnAfterCellPainting);
			this.GridResult.OnCellMouseDown += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.GridResult_OnCellMouseDown);
			this.GridResult.OnCellMouseMove += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.GridResult_OnCellMouseMove);
			// 
			// TxtRecherche
			// 
			this.TxtRecherche.Enabled = false;
			this.TxtRecherche.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.TxtRecherche.Location = new System.Drawing.Point(97, 16);
			this.TxtRecherche.Name = "TxtRecherche";
			this.TxtRecherche.Size = new System.Drawing.Size(367, 27);
			this.TxtRecherche.TabIndex = 138;
			this.TxtRecherche.TextChanged += new System.EventHandler(this.TxtRecherche_TextChanged);
			// 
			// panelLeft
			// 
			this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panelLeft.Controls.Add(this.panelInitialization);
			this.panelLeft.Controls.Add(this.horizontalPanel);
			this.panelLeft.Controls.Add(this.verticalPanel);
			this.panelLeft.Controls.Add(this.panelSearch);
			this.panelLeft.Controls.Add(this.BtnCopierTreeView);
			this.panelLeft.Controls.Add(this.treeView);
			this.panelLeft.Location = new System.Drawing.Point(0, 3);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(486, 606);
			this.panelLeft.TabIndex = 0;
			// 
			// panelInitialization
			// 
			this.panelInitialization.BackColor = System.Drawing.Color.White;
			this.panelInitialization.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelInitialization.Controls.Add(this.labelInitialization);
			this.panelInitialization.Controls.Add(this.pictureBoxLoading);
			this.panelInitialization.Location = new System.Drawing.Point(295, 3);
			this.panelInitialization.Name = "panelInitialization";
			this.panelInitialization.Size = new System.Drawing.Size(172, 38);
			this.panelInitialization.TabIndex = 149;
			// 
			// labelInitialization
			// 
			this.labelInitialization.AutoSize = true;
			this.labelInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInitialization.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelInitialization.Location = new System.Drawing.Point(5, 11);
			this.labelInitialization.Name = "labelInitialization";
			this.labelInitialization.Size = new System.Drawing.Size(125, 13);
			this.labelInitialization.TabIndex = 149;
			this.labelInitialization.Text = "Initialisation du Dalverex";
			// 
			// pictureBoxLoading
			// 
			this.pictureBoxLoading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.Image")));
			this.pictureBoxLoading.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.InitialImage")));
			this.pictureBoxLoading.Location = new System.Drawing.Point(135, 3);
			this.pictureBoxLoading.Name = "pictureBoxLoading";
			this.pictureBoxLoading.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxLoading.TabIndex = 147;
			this.pictureBoxLoading.TabStop = false;
			// 
			// verticalPanel
			// 
			this.verticalPanel.BackColor = System.Drawing.Color.DarkRed;
			this.verticalPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.verticalPanel.Location = new System.Drawing.Point(483, 0);
			this.verticalPanel.Name = "verticalPanel";
			this.verticalPanel.Size = new System.Drawing.Size(3, 606);
			this.verticalPanel.TabIndex = 141;
			// 
			// ContentATC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1093, 609);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.PnlCef);
			this.Name = "ContentATC";
			this.Text = "ContentCommon";
			this.Load += new System.EventHandler(this.ATCContent_Load);
			this.CMSCopier.ResumeLayout(false);
			this.panelSearch.ResumeLayout(false);
			this.panelSearch.PerformLayout();
			this.panelLeft.ResumeLayout(false);
			this.panelInitialization.ResumeLayout(false);
			this.panelInitialization.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
