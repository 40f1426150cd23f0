namespace LanroBex
{
    partial class CpsRead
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
            this.MemoLog = new System.Windows.Forms.Label();
            this.BtClose = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlPIN = new System.Windows.Forms.Panel();
            this.BtPINValidate = new System.Windows.Forms.Button();
            this.txtPIN = new PinBox();
            this.LvCPSSituation = new System.Windows.Forms.ListView();
            this.colSituation = new System.Windows.Forms.ColumnHeader();
            this.colNumFact = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ImgError = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.pnlPIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgError)).BeginInit();
            this.SuspendLayout();
            // 
            // MemoLog
            // 
            this.MemoLog.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.MemoLog.Location = new System.Drawing.Point(25, 230);
            this.MemoLog.Name = "MemoLog";
            this.MemoLog.Size = new System.Drawing.Size(271, 119);
            this.MemoLog.TabIndex = 4;
            this.MemoLog.Text = "...";
            // 
            // BtClose
            // 
            this.BtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtClose.BackColor = System.Drawing.Color.Red;
            this.BtClose.FlatAppearance.BorderSize = 0;
            this.BtClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtClose.ForeColor = System.Drawing.Color.White;
            this.BtClose.Location = new System.Drawing.Point(669, 0);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(39, 23);
            this.BtClose.TabIndex = 100;
            this.BtClose.TabStop = false;
            this.BtClose.Text = "X";
            this.BtClose.UseVisualStyleBackColor = false;
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(708, 55);
            this.panel1.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(102, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 39);
            this.label2.TabIndex = 1;
            this.label2.Text = "CARTE DE \r\nPROFESSIONNEL \r\nDE SANTE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "C  P  S";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(262, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = "Veuillez saisir le code porteur";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "(code à 4 chiffres)";
            // 
            // pnlPIN
            // 
            this.pnlPIN.Controls.Add(this.label4);
            this.pnlPIN.Controls.Add(this.BtPINValidate);
            this.pnlPIN.Controls.Add(this.txtPIN);
            this.pnlPIN.Controls.Add(this.label3);
            this.pnlPIN.Location = new System.Drawing.Point(339, 233);
            this.pnlPIN.Name = "pnlPIN";
            this.pnlPIN.Size = new System.Drawing.Size(271, 116);
            this.pnlPIN.TabIndex = 0;
            // 
            // BtPINValidate
            // 
            this.BtPINValidate.BackColor = System.Drawing.Color.White;
            this.BtPINValidate.Enabled = false;
            this.BtPINValidate.FlatAppearance.BorderSize = 0;
            this.BtPINValidate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtPINValidate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.BtPINValidate.ForeColor = System.Drawing.Color.White;
            this.BtPINValidate.Image = global::LanroBex.Properties.Resources.cps_32;
            this.BtPINValidate.Location = new System.Drawing.Point(192, 55);
            this.BtPINValidate.Name = "BtPINValidate";
            this.BtPINValidate.Size = new System.Drawing.Size(41, 28);
            this.BtPINValidate.TabIndex = 1;
            this.BtPINValidate.UseVisualStyleBackColor = false;
            this.BtPINValidate.Click += new System.EventHandler(this.BtPINValidate_Click);
            // 
            // txtPIN
            // 
            this.txtPIN.BorderColor = System.Drawing.Color.SteelBlue;
            this.txtPIN.Location = new System.Drawing.Point(39, 50);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.Size = new System.Drawing.Size(147, 42);
            this.txtPIN.TabIndex = 0;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            this.txtPIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPIN_KeyDown);
            // 
            // LvCPSSituation
            // 
            this.LvCPSSituation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSituation,
            this.colNumFact});
            this.LvCPSSituation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LvCPSSituation.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LvCPSSituation.FullRowSelect = true;
            this.LvCPSSituation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LvCPSSituation.HideSelection = false;
            this.LvCPSSituation.HoverSelection = true;
            this.LvCPSSituation.Location = new System.Drawing.Point(2, 143);
            this.LvCPSSituation.MultiSelect = false;
            this.LvCPSSituation.Name = "LvCPSSituation";
            this.LvCPSSituation.Size = new System.Drawing.Size(393, 209);
            this.LvCPSSituation.TabIndex = 101;
            this.LvCPSSituation.UseCompatibleStateImageBehavior = false;
            this.LvCPSSituation.View = System.Windows.Forms.View.Details;
            this.LvCPSSituation.Visible = false;
            this.LvCPSSituation.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.LvCPSSituation_ItemSelectionChanged);
            this.LvCPSSituation.Click += new System.EventHandler(this.LvCPSSituation_Click);
            this.LvCPSSituation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LvCPSSituation_KeyDown);
            // 
            // colSituation
            // 
            this.colSituation.Text = "Veuillez sélectionner une situation";
            this.colSituation.Width = 260;
            // 
            // colNumFact
            // 
            this.colNumFact.Text = "N°Facturation";
            this.colNumFact.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colNumFact.Width = 110;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ImgError
            // 
            this.ImgError.BackColor = System.Drawing.Color.Transparent;
            this.ImgError.Image = global::LanroBex.Properties.Resources.warning_32;
            this.ImgError.Location = new System.Drawing.Point(29, 89);
            this.ImgError.Name = "ImgError";
            this.ImgError.Size = new System.Drawing.Size(32, 32);
            this.ImgError.TabIndex = 5;
            this.ImgError.TabStop = false;
            this.ImgError.Visible = false;
            // 
            // CpsRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(708, 367);
            this.ControlBox = false;
            this.Controls.Add(this.LvCPSSituation);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.ImgError);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlPIN);
            this.Controls.Add(this.MemoLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CpsRead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.CpsRead_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlPIN.ResumeLayout(false);
            this.pnlPIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgError)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label MemoLog;
        private System.Windows.Forms.PictureBox ImgError;
        private System.Windows.Forms.Button BtClose;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private PinBox txtPIN;
        private System.Windows.Forms.Button BtPINValidate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlPIN;
        private System.Windows.Forms.ListView LvCPSSituation;
        private System.Windows.Forms.ColumnHeader colSituation;
        private System.Windows.Forms.ColumnHeader colNumFact;
        private System.Windows.Forms.ImageList imageList1;
    }
}
