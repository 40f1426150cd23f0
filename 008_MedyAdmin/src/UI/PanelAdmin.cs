using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RallaLin.database;
using RallaLin.query;
using WeifenLuo.WinFormsUI.Docking;

namespace RallaLin.UI
{
    /// <summary>
    /// Base of the list screens of MedyAdmin, one document tab each: a title, a tool bar (Ajouter,
    /// Supprimer, Enregistrer: shown by the screens that edit rows) and the body. FrmMedyAdmin calls,
    /// in order: initForm, Show, macroExecute (when a command-line macro is pending), loadFromDB,
    /// loadScreen. A list screen names its rows, how they are read and created, and its fields
    /// (initList); the bar then adds, deletes and saves them.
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
        /// <summary>code_medecin of the user logged in.</summary>
        protected int userCode { get { return medyExt.userId; } }
        /// <summary>The rows of a list screen (set by initList).</summary>
        public AdminList list;

        /// <summary>Lays the list of the screen and shows the bar (Ajouter only with a create).</summary>
        protected AdminList initList(Func<IEnumerable<object>> read, Func<object> create, params Field[] fields)
        {
            list = new AdminList(read, create, fields);
            pnlBody.Controls.Add(list);
            list.BringToFront();
            toolBar.Visible = true;
            btnAdd.Visible = create != null;
            return list;
        }

        /// <summary>Lists of rows belonging to the selected row of the main list.</summary>
        public readonly List<AdminList> details = new List<AdminList>();
        private TabControl detailTabs;

        /// <summary>
        /// A list, in a tab under the main list, of the rows that belong to its selected row. All are
        /// read at once and filtered; a new one needs its master saved (make then gives it its key);
        /// a null make: read only.
        /// </summary>
        protected AdminList addDetail(string title, Func<IEnumerable<object>> read, Func<GynData, object, bool> belongs, Func<GynData, object> make, params Field[] fields)
        {
            AdminList detail = null;
            Func<object> create = null;
            if (make != null) create = () =>
            {
                var master = list.Selected as GynData;
                if (master == null || master.pkid == 0 || master.recordState == RecordState.Added)
                {
                    detail.Status("Enregistrez d'abord la ligne choisie au-dessus.", true);
                    return null;
                }
                return make(master);
            };
            detail = new AdminList(read, create, fields) { Filter = r => list.Selected is GynData && belongs((GynData)list.Selected, r) };
            if (make != null) detail.WithButtons();
            if (detailTabs == null)
            {
                detailTabs = new TabControl { Dock = DockStyle.Bottom, Height = global::MedyAdmin.Program.MakeRatioDPI(260) };
                pnlBody.Controls.Add(detailTabs);
                list.BringToFront();
            }
            var page = new TabPage(title);
            page.Controls.Add(detail);
            detailTabs.TabPages.Add(page);
            list.SelectionChanged += m => detail.Fill();
            details.Add(detail);
            return detail;
        }

        public virtual void initForm() { }
        public virtual void macroExecute(string[] args) { }
        public virtual void loadFromDB()
        {
            if (list != null) list.Load();
            foreach (AdminList d in details) d.Load();
        }
        public virtual void loadScreen() { if (list != null) list.Fill(); }
        protected virtual void onAdd() { if (list != null) list.AddRow(); }
        protected virtual void onDelete() { if (list != null) list.DeleteRow(); }
        protected virtual void onSave()
        {
            if (list != null && list.SaveRows())
                foreach (AdminList d in details) if (!d.SaveRows()) return;
        }
    }

    /// <summary>
    /// Base of the settings, wizard and action screens: a title, the body, and a bottom bar with
    /// Enregistrer (shown by the screens that save). Same calls as PanelAdmin. A settings screen
    /// names its parameters of OPT_PARAM_MEDECIN, global or of the user (addParams), read and saved
    /// through Param; it may also hold a list (initList).
    /// </summary>
    public class PanelAdmin2 : DockContent
    {
        public MedyExt medyExt;
        protected readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 34, Font = new Font("Segoe UI", 12F, FontStyle.Bold), ForeColor = Color.FromArgb(0, 128, 192), Padding = new Padding(8, 6, 0, 0) };
        protected readonly Panel pnlBody = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8), AutoScroll = true };
        protected readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6), Visible = false };
        protected readonly Button btnSave = new Button { Text = "Enregistrer", Width = 100 };
        protected readonly Label lblStatus = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        public AdminList list;
        public readonly List<ParamGroup> paramGroups = new List<ParamGroup>();

        public PanelAdmin2() : this(string.Empty) { }

        protected PanelAdmin2(string title)
        {
            Text = TabText = lblTitle.Text = title;
            BackColor = Color.White;
            DockAreas = DockAreas.Document;
            pnlButtons.Controls.Add(btnSave);
            btnSave.Click += (s, e) => onSave();
            Controls.Add(pnlBody);
            Controls.Add(lblStatus);
            Controls.Add(pnlButtons);
            Controls.Add(lblTitle);
        }

        protected Connexion cnx { get { return medyExt.RootCnx; } }
        protected int userCode { get { return medyExt.userId; } }

        /// <summary>Stacks a control under those already laid in the body.</summary>
        protected T stack<T>(T c) where T : Control
        {
            c.Dock = DockStyle.Top;
            pnlBody.Controls.Add(c);
            c.BringToFront();
            return c;
        }

        protected Label section(string title)
        {
            return stack(new Label { Text = title, Height = 26, TextAlign = ContentAlignment.BottomLeft, Font = new Font(Font, FontStyle.Bold) });
        }

        /// <summary>
        /// A group of parameters of OPT_PARAM_MEDECIN, global (code_medecin -1) or of the user logged
        /// in. Each field's key is the mnemonic: Text is valeur_chaine, Number valeur_num, Check a
        /// bool (-1/0), ReadOnly shows the value without saving it.
        /// </summary>
        protected ParamGroup addParams(string title, bool global, params Field[] fields)
        {
            var g = new ParamGroup(this, global, fields);
            section(title);
            stack(g.editor);
            paramGroups.Add(g);
            if (fields.Any(f => f.Kind != FieldKind.ReadOnly)) pnlButtons.Visible = true;
            return g;
        }

        /// <summary>A list under the parameters, filling what is left of the body.</summary>
        protected AdminList initList(Func<IEnumerable<object>> read, Func<object> create, params Field[] fields)
        {
            list = new AdminList(read, create, fields);
            pnlBody.Controls.Add(list);
            list.BringToFront();
            return list;
        }

        protected void status(string text, bool error = false)
        {
            lblStatus.ForeColor = error ? Color.Firebrick : Color.DarkGreen;
            lblStatus.Text = text;
        }

        public virtual void initForm() { }
        public virtual void macroExecute(string[] args) { }
        public virtual void loadFromDB()
        {
            foreach (ParamGroup g in paramGroups) g.Load();
            if (list != null) list.Load();
        }
        public virtual void loadScreen()
        {
            foreach (ParamGroup g in paramGroups) g.editor.Bind(g.values);
            if (list != null) list.Fill();
        }
        protected virtual void onSave()
        {
            try
            {
                foreach (ParamGroup g in paramGroups) g.Save();
                status("Paramètres enregistrés.");
            }
            catch (Exception ex)
            {
                status("Enregistrement impossible : " + ex.Message, true);
                return;
            }
            if (list != null) list.SaveRows();
        }

        /// <summary>The parameters of one level (global or of the user) shown by one editor.</summary>
        public class ParamGroup
        {
            private readonly PanelAdmin2 owner;
            public readonly bool global;
            public readonly List<Field> fields;
            public readonly AdminEditor editor;
            public readonly Dictionary<string, object> values = new Dictionary<string, object>();
            private readonly HashSet<string> changed = new HashSet<string>();
            public List<OPT_PARAM_MEDECIN> rows = new List<OPT_PARAM_MEDECIN>();

            public ParamGroup(PanelAdmin2 owner, bool global, Field[] fields)
            {
                this.owner = owner;
                this.global = global;
                this.fields = Field.Bag(fields).ToList();
                editor = new AdminEditor(fields);
                editor.Changed += (bag, f) => changed.Add(f.Key);
            }

            public int code { get { return global ? -1 : owner.userCode; } }

            public void Load()
            {
                rows = Param.Opt_Param_Medecins(owner.cnx, code, "");
                changed.Clear();
                foreach (Field f in fields)
                {
                    OPT_PARAM_MEDECIN p = rows.FirstOrDefault(r => r.mnemonique == f.Key);
                    if (f.Kind == FieldKind.Check || f.Kind == FieldKind.Number) values[f.Key] = p == null ? 0 : p.valeur_num;
                    else if (f.Kind == FieldKind.ReadOnly) values[f.Key] = p == null ? string.Empty : !string.IsNullOrEmpty(p.valeur_chaine) ? p.valeur_chaine : p.valeur_num.ToString();
                    else values[f.Key] = p == null ? string.Empty : p.valeur_chaine;
                }
            }

            /// <summary>Saves the values changed, then reads the level again (SaveParam does not list a new row).</summary>
            public void Save()
            {
                foreach (Field f in fields.Where(x => changed.Contains(x.Key)))
                {
                    object v = values[f.Key];
                    if (f.Kind == FieldKind.Check) Param.SaveParam(owner.cnx, rows, f.Key, Field.IsOn(v), null, code);
                    else if (f.Kind == FieldKind.Number) Param.SaveParam(owner.cnx, rows, f.Key, Convert.ToInt32(v), null, code);
                    else if (f.Kind != FieldKind.ReadOnly) Param.SaveParam(owner.cnx, rows, f.Key, Convert.ToString(v), null, code);
                }
                Load();
            }
        }
    }
}
