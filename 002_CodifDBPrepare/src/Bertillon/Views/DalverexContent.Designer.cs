namespace Bertillon.Views
{
    partial class DalverexContent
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalverexContent));
            this.comboBoxSearchType = new System.Windows.Forms.ComboBox();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.BtnCopie = new System.Windows.Forms.Button();
            this.TimerSearch = new System.Windows.Forms.Timer(this.components);
            this.treeView = new System.Windows.Forms.TreeView();
            this.verticalPanel = new System.Windows.Forms.Panel();
            this.labelNoResults = new System.Windows.Forms.Label();
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.panelInitialization = new System.Windows.Forms.Panel();
            this.labelInitialization = new System.Windows.Forms.Label();
            this.PnlCef = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            this.panelInitialization.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxSearchType
            // 
            this.comboBoxSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSearchType.FormattingEnabled = true;
            this.comboBoxSearchType.Items.AddRange(new object[] {
            "Produit par nom commercial",
            "Substance active",
            "Dénomination commune",
            "Classe ATC"});
            this.comboBoxSearchType.Location = new System.Drawing.Point(12, 46);
            this.comboBoxSearchType.Name = "comboBoxSearchType";
            this.comboBoxSearchType.Size = new System.Drawing.Size(247, 21);
            this.comboBoxSearchType.TabIndex = 0;
            this.comboBoxSearchType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSearchType_SelectedIndexChanged);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(12, 20);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(247, 20);
            this.textBoxSearch.TabIndex = 1;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.TextBoxSearch_TextChanged);
            // 
            // BtnCopie
            // 
            this.BtnCopie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnCopie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(17)))), ((int)(((byte)(65)))));
            this.BtnCopie.FlatAppearance.BorderSize = 0;
            this.BtnCopie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCopie.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCopie.ForeColor = System.Drawing.Color.White;
            this.BtnCopie.Location = new System.Drawing.Point(435, 87);
            this.BtnCopie.Name = "BtnCopie";
            this.BtnCopie.Size = new System.Drawing.Size(65, 510);
            this.BtnCopie.TabIndex = 142;
            this.BtnCopie.Text = "Copier";
            this.BtnCopie.UseVisualStyleBackColor = false;
            this.BtnCopie.Click += new System.EventHandler(this.BtnCopie_Click);
            // 
            // TimerSearch
            // 
            this.TimerSearch.Interval = 500;
            this.TimerSearch.Tick += new System.EventHandler(this.TimerRecherche_Tick);
            // 
            // treeView
            // 
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView.Location = new System.Drawing.Point(12, 87);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(423, 510);
            this.treeView.TabIndex = 143;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            // 
            // verticalPanel
            // 
            this.verticalPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(17)))), ((int)(((byte)(65)))));
            this.verticalPanel.Location = new System.Drawing.Point(545, 0);
            this.verticalPanel.Name = "verticalPanel";
            this.verticalPanel.Size = new System.Drawing.Size(3, 606);
            this.verticalPanel.TabIndex = 145;
            // 
            // labelNoResults
            // 
            this.labelNoResults.AutoSize = true;
            this.labelNoResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoResults.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelNoResults.Location = new System.Drawing.Point(279, 23);
            this.labelNoResults.Name = "labelNoResults";
            this.labelNoResults.Size = new System.Drawing.Size(89, 13);
            this.labelNoResults.TabIndex = 146;
            this.labelNoResults.Text = "Aucun résultat";
            this.labelNoResults.Visible = false;
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.Image")));
            this.pictureBoxLoading.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.InitialImage")));
            this.pictureBoxLoading.Location = new System.Drawing.Point(135, 8);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLoading.TabIndex = 147;
            this.pictureBoxLoading.TabStop = false;
            // 
            // panelInitialization
            // 
            this.panelInitialization.BackColor = System.Drawing.Color.White;
            this.panelInitialization.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInitialization.Controls.Add(this.labelInitialization);
            this.panelInitialization.Controls.Add(this.pictureBoxLoading);
            this.panelInitialization.Location = new System.Drawing.Point(328, 20);
            this.panelInitialization.Name = "panelInitialization";
            this.panelInitialization.Size = new System.Drawing.Size(172, 47);
            this.panelInitialization.TabIndex = 148;
            // 
            // labelInitialization
            // 
            this.labelInitialization.AutoSize = true;
            this.labelInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInitialization.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelInitialization.Location = new System.Drawing.Point(5, 16);
            this.labelInitialization.Name = "labelInitialization";
            this.labelInitialization.Size = new System.Drawing.Size(125, 13);
            this.labelInitialization.TabIndex = 149;
            this.labelInitialization.Text = "Initialisation du Dalverex";
            // 
            // PnlCef
            // 
            this.PnlCef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlCef.Location = new System.Drawing.Point(548, 0);
            this.PnlCef.Name = "PnlCef";
            this.PnlCef.Size = new System.Drawing.Size(544, 606);
            this.PnlCef.TabIndex = 149;
            // 
            // DalverexContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1093, 609);
            this.Controls.Add(this.PnlCef);
            this.Controls.Add(this.panelInitialization);
            this.Controls.Add(this.labelNoResults);
            this.Controls.Add(this.verticalPanel);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.BtnCopie);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.comboBoxSearchType);
            this.Name = "DalverexContent";
            this.Text = "DalverexContent";
            this.Load += new System.EventHandler(this.DalverexContent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            this.panelInitialization.ResumeLayout(false);
            this.panelInitialization.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
