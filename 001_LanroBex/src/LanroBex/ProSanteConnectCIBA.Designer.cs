namespace LanroBex
{
    partial class ProSanteConnectCIBA
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LblPSCCode = new System.Windows.Forms.Label();
            this.PnlFinder = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LblServer = new System.Windows.Forms.Label();
            this.LblSmartphone = new System.Windows.Forms.Label();
            this.PnlSeparator1 = new System.Windows.Forms.Panel();
            this.BtClose = new System.Windows.Forms.Button();
            this.PnlHeader = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.timerGo = new System.Windows.Forms.Timer(this.components);
            this.PnlFinder.SuspendLayout();
            this.PnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblPSCCode
            // 
            this.LblPSCCode.BackColor = System.Drawing.Color.SteelBlue;
            this.LblPSCCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPSCCode.ForeColor = System.Drawing.Color.White;
            this.LblPSCCode.Location = new System.Drawing.Point(290, 185);
            this.LblPSCCode.Name = "LblPSCCode";
            this.LblPSCCode.Size = new System.Drawing.Size(76, 25);
            this.LblPSCCode.TabIndex = 1;
            this.LblPSCCode.Text = "69";
            this.LblPSCCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblPSCCode.Visible = false;
            // 
            // PnlFinder
            // 
            this.PnlFinder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
            this.PnlFinder.Controls.Add(this.label5);
            this.PnlFinder.Controls.Add(this.label4);
            this.PnlFinder.Controls.Add(this.label2);
            this.PnlFinder.Controls.Add(this.label1);
            this.PnlFinder.Controls.Add(this.LblServer);
            this.PnlFinder.Controls.Add(this.LblPSCCode);
            this.PnlFinder.Controls.Add(this.LblSmartphone);
            this.PnlFinder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlFinder.Location = new System.Drawing.Point(4, 54);
            this.PnlFinder.Name = "PnlFinder";
            this.PnlFinder.Size = new System.Drawing.Size(445, 253);
            this.PnlFinder.TabIndex = 146;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(102, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(258, 18);
            this.label5.TabIndex = 6;
            this.label5.Text = "- Saisissez votre code de sécurité";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(102, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(218, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "- Ouvrez l\'Application e-CPS";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "Puis trois nombres vous sont proposés";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(102, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "- Choisissez le numéro ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblServer
            // 
            this.LblServer.BackColor = System.Drawing.Color.Transparent;
            this.LblServer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblServer.Location = new System.Drawing.Point(18, 13);
            this.LblServer.Name = "LblServer";
            this.LblServer.Size = new System.Drawing.Size(399, 49);
            this.LblServer.TabIndex = 2;
            this.LblServer.Text = "Vous avez reçu une notification sur votre smartphone de l\'Application e-CPS";
            // 
            // LblSmartphone
            // 
            this.LblSmartphone.Image = global::LanroBex.Properties.Resources.smartphone_eCPS_64;
            this.LblSmartphone.Location = new System.Drawing.Point(298, 162);
            this.LblSmartphone.Name = "LblSmartphone";
            this.LblSmartphone.Size = new System.Drawing.Size(62, 62);
            this.LblSmartphone.TabIndex = 0;
            // 
            // PnlSeparator1
            // 
            this.PnlSeparator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.PnlSeparator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlSeparator1.Location = new System.Drawing.Point(0, 48);
            this.PnlSeparator1.Name = "PnlSeparator1";
            this.PnlSeparator1.Size = new System.Drawing.Size(445, 2);
            this.PnlSeparator1.TabIndex = 2;
            // 
            // BtClose
            // 
            this.BtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtClose.BackColor = System.Drawing.Color.Red;
            this.BtClose.FlatAppearance.BorderSize = 0;
            this.BtClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtClose.ForeColor = System.Drawing.Color.White;
            this.BtClose.Location = new System.Drawing.Point(405, 0);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(40, 21);
            this.BtClose.TabIndex = 3;
            this.BtClose.Text = "X";
            this.BtClose.UseVisualStyleBackColor = false;
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // PnlHeader
            // 
            this.PnlHeader.BackColor = System.Drawing.Color.White;
            this.PnlHeader.BackgroundImage = global::LanroBex.Properties.Resources.ProSanteConnectLogin;
            this.PnlHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PnlHeader.Controls.Add(this.BtClose);
            this.PnlHeader.Controls.Add(this.PnlSeparator1);
            this.PnlHeader.Controls.Add(this.label3);
            this.PnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlHeader.Location = new System.Drawing.Point(4, 4);
            this.PnlHeader.Name = "PnlHeader";
            this.PnlHeader.Size = new System.Drawing.Size(445, 50);
            this.PnlHeader.TabIndex = 144;
            // 
            // label3
            // 
            this.label3.Image = global::LanroBex.Properties.Resources.wait;
            this.label3.Location = new System.Drawing.Point(234, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 32);
            this.label3.TabIndex = 2;
            // 
            // timerGo
            // 
            this.timerGo.Interval = 500;
            this.timerGo.Tick += new System.EventHandler(this.timerGo_Tick);
            // 
            // ProSanteConnectCIBA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(453, 311);
            this.ControlBox = false;
            this.Controls.Add(this.PnlFinder);
            this.Controls.Add(this.PnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProSanteConnectCIBA";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.ProSanteConnectCIBA_Shown);
            this.PnlFinder.ResumeLayout(false);
            this.PnlFinder.PerformLayout();
            this.PnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LblSmartphone;
        private System.Windows.Forms.Label LblPSCCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel PnlFinder;
        private System.Windows.Forms.Panel PnlSeparator1;
        private System.Windows.Forms.Button BtClose;
        private System.Windows.Forms.Panel PnlHeader;
        private System.Windows.Forms.Timer timerGo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LblServer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
    }
}
