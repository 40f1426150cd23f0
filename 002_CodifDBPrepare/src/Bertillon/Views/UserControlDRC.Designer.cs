namespace Bertillon.Views
{
    partial class UserControlDRC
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBoxDefinition = new System.Windows.Forms.RichTextBox();
            this.labelDefinition = new System.Windows.Forms.Label();
            this.treeViewCIM10 = new Genius.Controls.TreeView.GeniusTreeView();
            this.treeViewCISP = new Genius.Controls.TreeView.GeniusTreeView();
            this.labelCorrespondancesCIM10 = new System.Windows.Forms.Label();
            this.labelCorrespondancesCISP = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // richTextBoxDefinition
            // 
            this.richTextBoxDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxDefinition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxDefinition.Location = new System.Drawing.Point(21, 39);
            this.richTextBoxDefinition.Name = "richTextBoxDefinition";
            this.richTextBoxDefinition.ReadOnly = true;
            this.richTextBoxDefinition.Size = new System.Drawing.Size(519, 251);
            this.richTextBoxDefinition.TabIndex = 3;
            this.richTextBoxDefinition.Text = "";
            // 
            // labelDefinition
            // 
            this.labelDefinition.AutoSize = true;
            this.labelDefinition.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDefinition.ForeColor = System.Drawing.Color.MediumOrchid;
            this.labelDefinition.Location = new System.Drawing.Point(17, 10);
            this.labelDefinition.Name = "labelDefinition";
            this.labelDefinition.Size = new System.Drawing.Size(86, 20);
            this.labelDefinition.TabIndex = 15;
            this.labelDefinition.Text = "Définition";
            // 
            // treeViewCIM10
            // 
            this.treeViewCIM10.Alignment = System.Drawing.StringAlignment.Near;
            this.treeViewCIM10.AllowEdit = false;
            this.treeViewCIM10.AutoSort = false;
            this.treeViewCIM10.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewCIM10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewCIM10.Colors.FocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.Silver, 1F, System.Drawing.Drawing2D.DashStyle.Dot);
            this.treeViewCIM10.Colors.HeaderColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(241))))), 90F);
            this.treeViewCIM10.Colors.SelectedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(151))))), 90F);
            this.treeViewCIM10.Colors.SelectedTextColor = System.Drawing.Color.Black;
            this.treeViewCIM10.Colors.SelectedUnfocusedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(151))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(227))))), 90F);
            this.treeViewCIM10.Colors.SignaledPenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.Orange, 2F, System.Drawing.Drawing2D.DashStyle.Solid);
            this.treeViewCIM10.Colors.TextColor = System.Drawing.Color.Black;
            this.treeViewCIM10.Colors.UnFocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 1F, System.Drawing.Drawing2D.DashStyle.Dot);
            this.treeViewCIM10.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeViewCIM10.DefaultDrawingOption = Genius.Controls.TreeView.DrawingOptions.ShowGridLines;
            this.treeViewCIM10.DefaultNodeHeight = 38;
            this.treeViewCIM10.ElapsedHint = 500;
            this.treeViewCIM10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewCIM10.FullRowSelect = true;
            this.treeViewCIM10.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewCIM10.Header.ImageList = null;
            this.treeViewCIM10.Header.MainColumnIndex = 0;
            this.treeViewCIM10.HeaderHeight = 24;
            this.treeViewCIM10.Indentation = 0;
            this.treeViewCIM10.KeysGridMode = false;
            this.treeViewCIM10.Location = new System.Drawing.Point(21, 316);
            this.treeViewCIM10.Name = "treeViewCIM10";
            this.treeViewCIM10.Size = new System.Drawing.Size(519, 116);
            this.treeViewCIM10.TabIndex = 134;
            this.treeViewCIM10.UseColumns = true;
            this.treeViewCIM10.ZoomFactor = 1F;
            this.treeViewCIM10.OnAfterCellPainting += new Genius.Controls.TreeView.OnPaintNodeDelegate(this.TreeView_OnAfterCellPainting);
            this.treeViewCIM10.OnCellMouseDown += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.TreeView_OnCellMouseDown);
            this.treeViewCIM10.OnCellMouseMove += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.TreeView_OnCellMouseMove);
            // 
            // treeViewCISP
            // 
            this.treeViewCISP.Alignment = System.Drawing.StringAlignment.Near;
            this.treeViewCISP.AllowEdit = false;
            this.treeViewCISP.AutoSort = false;
            this.treeViewCISP.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewCISP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewCISP.Colors.FocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.Silver, 1F, System.Drawing.Drawing2D.DashStyle.Dot);
            this.treeViewCISP.Colors.HeaderColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(241))))), 90F);
            this.treeViewCISP.Colors.SelectedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(80))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(151))))), 90F);
            this.treeViewCISP.Colors.SelectedTextColor = System.Drawing.Color.Black;
            this.treeViewCISP.Colors.SelectedUnfocusedColor = new Genius.Controls.GeniusLinearGradientBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(231)))), ((int)(((byte)(151))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(227))))), 90F);
            this.treeViewCISP.Colors.SignaledPenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.Orange, 2F, System.Drawing.Drawing2D.DashStyle.Solid);
            this.treeViewCISP.Colors.TextColor = System.Drawing.Color.Black;
            this.treeViewCISP.Colors.UnFocusedRectanglePenColor = new Genius.Controls.TreeView.Colors.GeniusPen(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), 1F, System.Drawing.Drawing2D.DashStyle.Dot);
            this.treeViewCISP.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeViewCISP.DefaultDrawingOption = Genius.Controls.TreeView.DrawingOptions.ShowGridLines;
            this.treeViewCISP.DefaultNodeHeight = 38;
            this.treeViewCISP.ElapsedHint = 500;
            this.treeViewCISP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewCISP.FullRowSelect = true;
            this.treeViewCISP.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewCISP.Header.ImageList = null;
            this.treeViewCISP.Header.MainColumnIndex = 0;
            this.treeViewCISP.HeaderHeight = 24;
            this.treeViewCISP.Indentation = 0;
            this.treeViewCISP.KeysGridMode = false;
            this.treeViewCISP.Location = new System.Drawing.Point(21, 467);
            this.treeViewCISP.Name = "treeViewCISP";
            this.treeViewCISP.Size = new System.Drawing.Size(519, 116);
            this.treeViewCISP.TabIndex = 135;
            this.treeViewCISP.UseColumns = true;
            this.treeViewCISP.ZoomFactor = 1F;
            this.treeViewCISP.OnAfterCellPainting += new Genius.Controls.TreeView.OnPaintNodeDelegate(this.TreeView_OnAfterCellPainting);
            this.treeViewCISP.OnCellMouseDown += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.TreeView_OnCellMouseDown);
            this.treeViewCISP.OnCellMouseMove += new Genius.Controls.TreeView.OnNodeCellMouseDelegate(this.TreeView_OnCellMouseMove);
            // 
            // labelCorrespondancesCIM10
            // 
            this.labelCorrespondancesCIM10.AutoSize = true;
            this.labelCorrespondancesCIM10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCorrespondancesCIM10.ForeColor = System.Drawing.Color.MediumOrchid;
            this.labelCorrespondancesCIM10.Location = new System.Drawing.Point(17, 293);
            this.labelCorrespondancesCIM10.Name = "labelCorrespondancesCIM10";
            this.labelCorrespondancesCIM10.Size = new System.Drawing.Size(207, 20);
            this.labelCorrespondancesCIM10.TabIndex = 136;
            this.labelCorrespondancesCIM10.Text = "Correspondances CIM10";
            // 
            // labelCorrespondancesCISP
            // 
            this.labelCorrespondancesCISP.AutoSize = true;
            this.labelCorrespondancesCISP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCorrespondancesCISP.ForeColor = System.Drawing.Color.MediumOrchid;
            this.labelCorrespondancesCISP.Location = new System.Drawing.Point(28, 444);
            this.labelCorrespondancesCISP.Name = "labelCorrespondancesCISP";
            this.labelCorrespondancesCISP.Size = new System.Drawing.Size(196, 20);
            this.labelCorrespondancesCISP.TabIndex = 137;
            this.labelCorrespondancesCISP.Text = "Correspondances CISP";
            // 
            // UserControlDRC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelCorrespondancesCISP);
            this.Controls.Add(this.labelCorrespondancesCIM10);
            this.Controls.Add(this.treeViewCISP);
            this.Controls.Add(this.treeViewCIM10);
            this.Controls.Add(this.labelDefinition);
            this.Controls.Add(this.richTextBoxDefinition);
            this.Name = "UserControlDRC";
            this.Size = new System.Drawing.Size(562, 603);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox richTextBoxDefinition;
        private System.Windows.Forms.Label labelDefinition;
        private Genius.Controls.TreeView.GeniusTreeView treeViewCIM10;
        private Genius.Controls.TreeView.GeniusTreeView treeViewCISP;
        private System.Windows.Forms.Label labelCorrespondancesCIM10;
        private System.Windows.Forms.Label labelCorrespondancesCISP;
    }
}
