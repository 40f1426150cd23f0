using System;
using System.Drawing;
using System.Windows.Forms;
using RallaLin.database;
using WeifenLuo.WinFormsUI.Docking;

namespace RallaLin.UI
{
    /// <summary>
    /// Base of the list screens of MedyAdmin, one document tab each: a title, a tool bar (Ajouter,
    /// Supprimer, Enregistrer: shown by the screens that edit rows) and the body. FrmMedyAdmin calls,
    /// in order: initForm, Show, macroExecute (when a command-line macro is pending), loadFromDB,
    /// loadScreen.
    /// </summary>
    public class PanelAdmin : DockContent
    {
        public MedyExt medyExt;
        protected readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 34, Font = new Font("Segoe UI", 12F, FontStyle.Bold), ForeColor = Color.FromArgb(0, 128, 192), Padding = new Padding(8, 6, 0, 0) };
        protected readonly ToolStrip toolBar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
        protected readonly ToolStripButton btnAdd = new ToolStripButton("Ajouter");
        protected readonly ToolStripButton btnDelete = new ToolStripButton("Supprimer");
        protected readonly ToolStripButton btnSave = new ToolStripButton("Enregistrer");
        /// <summary>Where each screen lays its own controls.</summary>
        protected readonly Panel pnlBody = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };

        public PanelAdmin() : this(string.Empty) { }

        protected PanelAdmin(string title)
        {
            Text = TabText = lblTitle.Text = title;
            BackColor = Color.White;
            DockAreas = DockAreas.Document;
            toolBar.Items.AddRange(new ToolStripItem[] { btnAdd, btnDelete, new ToolStripSeparator(), btnSave });
            btnAdd.Click += (s, e) => onAdd();
            btnDelete.Click += (s, e) => onDelete();
            btnSave.Click += (s, e) => onSave();
            Controls.Add(pnlBody);
            Controls.Add(toolBar);
            Controls.Add(lblTitle);
        }

        /// <summary>The connection of the session.</summary>
        protected Connexion cnx { get { return medyExt.RootCnx; } }

        public virtual void initForm() { }
        public virtual void macroExecute(string[] args) { }
        public virtual void loadFromDB() { }
        public virtual void loadScreen() { }
        protected virtual void onAdd() { }
        protected virtual void onDelete() { }
        protected virtual void onSave() { }
    }

    /// <summary>
    /// Base of the settings, wizard and action screens: a title, the body, and a bottom bar with
    /// Enregistrer (shown by the screens that save). Same calls as PanelAdmin.
    /// </summary>
    public class PanelAdmin2 : DockContent
    {
        public MedyExt medyExt;
        protected readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 34, Font = new Font("Segoe UI", 12F, FontStyle.Bold), ForeColor = Color.FromArgb(0, 128, 192), Padding = new Padding(8, 6, 0, 0) };
        protected readonly Panel pnlBody = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8), AutoScroll = true };
        protected readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6), Visible = false };
        protected readonly Button btnSave = new Button { Text = "Enregistrer", Width = 100 };

        public PanelAdmin2() : this(string.Empty) { }

        protected PanelAdmin2(string title)
        {
            Text = TabText = lblTitle.Text = title;
            BackColor = Color.White;
            DockAreas = DockAreas.Document;
            pnlButtons.Controls.Add(btnSave);
            btnSave.Click += (s, e) => onSave();
            Controls.Add(pnlBody);
            Controls.Add(pnlButtons);
            Controls.Add(lblTitle);
        }

        protected Connexion cnx { get { return medyExt.RootCnx; } }

        public virtual void initForm() { }
        public virtual void macroExecute(string[] args) { }
        public virtual void loadFromDB() { }
        public virtual void loadScreen() { }
        protected virtual void onSave() { }
    }
}
