namespace MedyAdmin
{
    partial class FrmMedyAdmin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMedyAdmin));
            this.GridItem = new Genius.Controls.TreeView.GeniusTreeView();
            this.popupGridItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuIndexAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAdminIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.btnNewHprimExplorer = new System.Windows.Forms.Button();
            this.BtFilterClear = new System.Windows.Forms.Button();
            this.txtFinder = new System.Windows.Forms.TextBox();
            this.BtDebug = new System.Windows.Forms.Button();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.BtSearch = new System.Windows.Forms.Button();
            this.BtShowHide = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dockPanelAdmin = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.vS2015LightTheme1 = new WeifenLuo.WinFormsUI.Docking.VS2015LightTheme();
            this.timerSearch = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnoFilterTous = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterPerso = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterStation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterGroupe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterGlobal = new System.Windows.Forms.ToolStripMenuItem();
            this.popupGridItem.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridItem
            // 
            this.GridItem.Alignment = System.Drawing.StringAlignment.Near;
            this.GridItem.AllowEdit = false;
            this.GridItem.AutoSort = false;
            this.GridItem.BackColor = System.Drawing.SystemColors.Window;
            this.GridItem.Colors.FocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.MediumTurquoise, 1F, System.Drawing.Drawing2D.DashStyle.Solid);
            this.GridItem.Colors.HeaderColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(0, 128, 192), System.Drawing.Color.FromArgb(0, 128, 192), 90F);
            this.GridItem.Colors.SelectedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.AliceBlue, System.Drawing.Color.LightCyan, 65F);
            this.GridItem.Colors.SelectedTextColor = System.Drawing.SystemColors.HighlightText;
            this.GridItem.Colors.SelectedUnfocusedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.AliceBlue, System.Drawing.Color.LightCyan, 65F);
            this.GridItem.Colors.SignaledPenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.FromArgb(255, 165, 0), 2F, System.Drawing.Drawing2D.DashStyle.Solid);
            this.GridItem.Colors.TextColor = System.Drawing.Color.Black;
            this.GridItem.Colors.UnFocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.MediumTurquoise, 1F, System.Drawing.Drawing2D.DashStyle.Solid);
            this.GridItem.ContextMenuStrip = this.popupGridItem;
            this.GridItem.DefaultDrawingOption = ((Genius.Controls.TreeView.DrawingOptions)(8));
            this.GridItem.DefaultNodeHeight = 42;
            this.GridItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItem.ElapsedHint = 500;
            this.GridItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridItem.FullRowSelect = true;
            this.GridItem.Header.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridItem.Header.ImageList = null;
            this.GridItem.Header.MainColumnIndex = 0;
            this.GridItem.HeaderHeight = 30;
            this.GridItem.KeysGridMode = false;
            this.GridItem.Location = new System.Drawing.Point(0, 55);
            this.GridItem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.GridItem.Name = "GridItem";
            this.GridItem.ShowHeader = true;
            this.GridItem.Size = new System.Drawing.Size(310, 606);
            this.GridItem.TabIndex = 8;
            this.GridItem.UseColumns = true;
            this.GridItem.ZoomFactor = 1F;
            this.GridItem.OnBeforeNodePainting += new Genius.Controls.TreeView.OnPaintNodeDelegate(this.GridItem_OnBeforeNodePainting);
            this.GridItem.OnAfterCellPainting += new Genius.Controls.TreeView.OnPaintNodeDelegate(this.GridItem_OnAfterCellPainting);
            this.GridItem.OnCellMouseMove += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.GridItem_OnCellMouseMove);
            this.GridItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridItem_MouseClick);
            this.GridItem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridItem_MouseDoubleClick);
            // 
            // popupGridItem
            // 
            this.popupGridItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuIndexAdd,
            this.toolStripMenuItem1,
            this.mnuAdminIndex});
            this.popupGridItem.Name = "popupGridItem";
            this.popupGridItem.Size = new System.Drawing.Size(288, 54);
            // 
            // mnuIndexAdd
            // 
            this.mnuIndexAdd.Name = "mnuIndexAdd";
            this.mnuIndexAdd.Size = new System.Drawing.Size(287, 22);
            this.mnuIndexAdd.Text = "Indexer ce menu sur un terme personnel";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(284, 6);
            // 
            // mnuAdminIndex
            // 
            this.mnuAdminIndex.Name = "mnuAdminIndex";
            this.mnuAdminIndex.Size = new System.Drawing.Size(287, 22);
            this.mnuAdminIndex.Text = "Administration de l'indexation";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnNewHprimExplorer);
            this.pnlLeft.Controls.Add(this.BtFilterClear);
            this.pnlLeft.Controls.Add(this.txtFinder);
            this.pnlLeft.Controls.Add(this.BtDebug);
            this.pnlLeft.Controls.Add(this.GridItem);
            this.pnlLeft.Controls.Add(this.pnlLogo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(310, 661);
            this.pnlLeft.TabIndex = 9;
            this.pnlLeft.Resize += new System.EventHandler(this.pnlLeft_Resize);
            // 
            // btnNewHprimExplorer
            // 
            this.btnNewHprimExplorer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewHprimExplorer.BackColor = System.Drawing.Color.Red;
            this.btnNewHprimExplorer.FlatAppearance.BorderSize = 0;
            this.btnNewHprimExplorer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewHprimExplorer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewHprimExplorer.ForeColor = System.Drawing.Color.White;
            this.btnNewHprimExplorer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewHprimExplorer.Location = new System.Drawing.Point(97, 634);
            this.btnNewHprimExplorer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNewHprimExplorer.Name = "btnNewHprimExplorer";
            this.btnNewHprimExplorer.Size = new System.Drawing.Size(150, 27);
            this.btnNewHprimExplorer.TabIndex = 41;
            this.btnNewHprimExplorer.Text = "Update Canaux CHU";
            this.btnNewHprimExplorer.UseVisualStyleBackColor = false;
            this.btnNewHprimExplorer.Click += new System.EventHandler(this.button1_Click);
            // 
            // BtFilterClear
            // 
            this.BtFilterClear.BackColor = System.Drawing.Color.AliceBlue;
            this.BtFilterClear.FlatAppearance.BorderSize = 0;
            this.BtFilterClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtFilterClear.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtFilterClear.ForeColor = System.Drawing.Color.White;
            this.BtFilterClear.Image = global::MedyAdmin.Properties.Resources.delete_8n;
            this.BtFilterClear.Location = new System.Drawing.Point(288, 61);
            this.BtFilterClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtFilterClear.Name = "BtFilterClear";
            this.BtFilterClear.Size = new System.Drawing.Size(16, 17);
            this.BtFilterClear.TabIndex = 40;
            this.BtFilterClear.UseVisualStyleBackColor = false;
            this.BtFilterClear.Click += new System.EventHandler(this.BtFilterClear_Click);
            // 
            // txtFinder
            // 
            this.txtFinder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFinder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.txtFinder.Location = new System.Drawing.Point(139, 58);
            this.txtFinder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFinder.Name = "txtFinder";
            this.txtFinder.Size = new System.Drawing.Size(169, 24);
            this.txtFinder.TabIndex = 8;
            this.txtFinder.TextChanged += new System.EventHandler(this.txtFinder_TextChanged);
            // 
            // BtDebug
            // 
            this.BtDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtDebug.BackColor = System.Drawing.Color.Red;
            this.BtDebug.FlatAppearance.BorderSize = 0;
            this.BtDebug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtDebug.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtDebug.ForeColor = System.Drawing.Color.White;
            this.BtDebug.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtDebug.Location = new System.Drawing.Point(0, 634);
            this.BtDebug.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtDebug.Name = "BtDebug";
            this.BtDebug.Size = new System.Drawing.Size(74, 27);
            this.BtDebug.TabIndex = 39;
            this.BtDebug.Text = "DEBUG";
            this.BtDebug.UseVisualStyleBackColor = false;
            this.BtDebug.Visible = false;
            this.BtDebug.Click += new System.EventHandler(this.BtDebug_Click);
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLogo.BackgroundImage")));
            this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogo.Controls.Add(this.BtSearch);
            this.pnlLogo.Controls.Add(this.BtShowHide);
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogo.Location = new System.Drawing.Point(0, 0);
            this.pnlLogo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(310, 55);
            this.pnlLogo.TabIndex = 9;
            // 
            // BtSearch
            // 
            this.BtSearch.BackColor = System.Drawing.Color.FromArgb(0, 128, 192);
            this.BtSearch.FlatAppearance.BorderSize = 0;
            this.BtSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtSearch.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtSearch.ForeColor = System.Drawing.Color.White;
            this.BtSearch.Image = global::MedyAdmin.Properties.Resources.filter_16b;
            this.BtSearch.Location = new System.Drawing.Point(242, 13);
            this.BtSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtSearch.Name = "BtSearch";
            this.BtSearch.Size = new System.Drawing.Size(27, 22);
            this.BtSearch.TabIndex = 12;
            this.BtSearch.UseVisualStyleBackColor = false;
            this.BtSearch.Visible = false;
            // 
            // BtShowHide
            // 
            this.BtShowHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtShowHide.BackColor = System.Drawing.Color.FromArgb(0, 128, 192);
            this.BtShowHide.FlatAppearance.BorderSize = 0;
            this.BtShowHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtShowHide.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtShowHide.ForeColor = System.Drawing.Color.White;
            this.BtShowHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtShowHide.Location = new System.Drawing.Point(275, 6);
            this.BtShowHide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtShowHide.Name = "BtShowHide";
            this.BtShowHide.Size = new System.Drawing.Size(38, 27);
            this.BtShowHide.TabIndex = 37;
            this.BtShowHide.Text = "<<";
            this.BtShowHide.UseVisualStyleBackColor = false;
            this.BtShowHide.Click += new System.EventHandler(this.BtShowHide_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(310, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(3, 661);
            this.panel2.TabIndex = 10;
            // 
            // dockPanelAdmin
            // 
            this.dockPanelAdmin.BackColor = System.Drawing.Color.AliceBlue;
            this.dockPanelAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelAdmin.DockBackColor = System.Drawing.Color.FromArgb(238, 238, 242);
            this.dockPanelAdmin.Location = new System.Drawing.Point(313, 0);
            this.dockPanelAdmin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockPanelAdmin.Name = "dockPanelAdmin";
            this.dockPanelAdmin.Padding = new System.Windows.Forms.Padding(6);
            this.dockPanelAdmin.ShowAutoHideContentOnHover = false;
            this.dockPanelAdmin.Size = new System.Drawing.Size(695, 661);
            this.dockPanelAdmin.TabIndex = 11;
            this.dockPanelAdmin.Theme = this.vS2015LightTheme1;
            this.dockPanelAdmin.ContentRemoved += new System.EventHandler<WeifenLuo.WinFormsUI.Docking.DockContentEventArgs>(this.dockPanelAdmin_ContentRemoved);
            this.dockPanelAdmin.ActiveDocumentChanged += new System.EventHandler(this.dockPanelAdmin_ActiveDocumentChanged);
            // 
            // timerSearch
            // 
            this.timerSearch.Interval = 500;
            this.timerSearch.Tick += new System.EventHandler(this.timerSearch_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnoFilterTous,
            this.mnuFilterPerso,
            this.mnuFilterStation,
            this.mnuFilterGroupe,
            this.mnuFilterGlobal});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 114);
            // 
            // mnoFilterTous
            // 
            this.mnoFilterTous.Name = "mnoFilterTous";
            this.mnoFilterTous.Size = new System.Drawing.Size(204, 22);
            this.mnoFilterTous.Text = "Tous";
            // 
            // mnuFilterPerso
            // 
            this.mnuFilterPerso.Name = "mnuFilterPerso";
            this.mnuFilterPerso.Size = new System.Drawing.Size(204, 22);
            this.mnuFilterPerso.Text = "Préférences personnelles";
            // 
            // mnuFilterStation
            // 
            this.mnuFilterStation.Name = "mnuFilterStation";
            this.mnuFilterStation.Size = new System.Drawing.Size(204, 22);
            this.mnuFilterStation.Text = "Préférences de la station";
            // 
            // mnuFilterGroupe
            // 
            this.mnuFilterGroupe.Name = "mnuFilterGroupe";
            this.mnuFilterGroupe.Size = new System.Drawing.Size(204, 22);
            this.mnuFilterGroupe.Text = "Paramètres du groupe";
            // 
            // mnuFilterGlobal
            // 
            this.mnuFilterGlobal.Name = "mnuFilterGlobal";
            this.mnuFilterGlobal.Size = new System.Drawing.Size(204, 22);
            this.mnuFilterGlobal.Text = "Paramètres globaux";
            // 
            // FrmMedyAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 661);
            this.Controls.Add(this.dockPanelAdmin);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlLeft);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMedyAdmin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MainFormTitle;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMedyAdmin_FormClosed);
            this.Load += new System.EventHandler(this.FrmMedyAdmin_Load);
            this.Shown += new System.EventHandler(this.FrmMedyAdmin_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmMedyAdmin_HelpRequested);
            this.popupGridItem.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlLogo.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Genius.Controls.TreeView.GeniusTreeView GridItem;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlLogo;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelAdmin;
        private System.Windows.Forms.TextBox txtFinder;
        private System.Windows.Forms.Timer timerSearch;
        private System.Windows.Forms.Button BtShowHide;
        private System.Windows.Forms.Button BtSearch;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnoFilterTous;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterPerso;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterStation;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterGroupe;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterGlobal;
        private System.Windows.Forms.Button BtDebug;
        private System.Windows.Forms.ContextMenuStrip popupGridItem;
        private System.Windows.Forms.ToolStripMenuItem mnuIndexAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuAdminIndex;
        private System.Windows.Forms.Button BtFilterClear;
        private System.Windows.Forms.Button btnNewHprimExplorer;
        private WeifenLuo.WinFormsUI.Docking.VS2015LightTheme vS2015LightTheme1;
    }
}
