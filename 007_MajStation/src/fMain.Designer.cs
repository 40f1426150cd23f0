namespace MajStation
{
    partial class fMain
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
            this.bCheck = new System.Windows.Forms.Button();
            this.labelEtape = new System.Windows.Forms.Label();
            this.labelEnCours = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bCheck
            // 
            this.bCheck.Location = new System.Drawing.Point(69, 84);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(412, 44);
            this.bCheck.TabIndex = 0;
            this.bCheck.Text = "&Verifier la disponibilité d\'une nouvelle version";
            this.bCheck.UseVisualStyleBackColor = true;
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // labelEtape
            // 
            this.labelEtape.AutoSize = true;
            this.labelEtape.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEtape.Location = new System.Drawing.Point(73, 47);
            this.labelEtape.Name = "labelEtape";
            this.labelEtape.Size = new System.Drawing.Size(93, 25);
            this.labelEtape.TabIndex = 1;
            this.labelEtape.Text = "Etape 1";
            // 
            // labelEnCours
            // 
            this.labelEnCours.AutoSize = true;
            this.labelEnCours.Location = new System.Drawing.Point(75, 159);
            this.labelEnCours.Name = "labelEnCours";
            this.labelEnCours.Size = new System.Drawing.Size(146, 13);
            this.labelEnCours.TabIndex = 2;
            this.labelEnCours.Text = "Copie des fichiers en cours ...";
            this.labelEnCours.Visible = false;
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 267);
            this.Controls.Add(this.labelEnCours);
            this.Controls.Add(this.labelEtape);
            this.Controls.Add(this.bCheck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMain";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RallaLin - Mise à jour Station";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bCheck;
        private System.Windows.Forms.Label labelEtape;
        private System.Windows.Forms.Label labelEnCours;
    }
}
