/*
 * Field describes one value: its column, its editor and how it is read from and written to a row,
 * either by reflection on a public property or through its Get/Set delegates. AdminEditor builds
 * one control per field and writes each edit straight into the bound row. AdminList joins a Genius
 * grid, an AdminEditor and a status line over a list of rows. A screen calls Load to read the
 * lookups and rows, then Fill to show them; edits flow from the editor through Field.Write into
 * the row, and SaveRows writes the pending rows. AdminDb builds parameterised commands on a
 * Connexion.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Genius.Controls.TreeView;
using RallaLin.database;

namespace RallaLin.UI
{
    /// <summary>
    /// The kind picks both the control AdminEditor.make builds and how Format renders the value;
    /// ReadOnly gives a read-only text box whose changes are never written.
    /// </summary>
    public enum FieldKind { Text, Number, Password, Check, Date, Time, Choice, ReadOnly }

    /// <summary>A value of a choice list: the code stored and the text shown.</summary>
    public class Choice
    {
        /// <summary>
        /// The code written to the row. Format and Bind find the matching choice by comparing it
        /// with Convert.ToInt32 of the row's value.
        /// </summary>
        public int Key;
        public string Text;
        public Choice(int key, string text) { Key = key; Text = text; }
        public override string ToString() { return Text; }
    }

    /// <summary>
    /// One value of a row or of a settings screen: its title, its width in the grid, its editor, and
    /// how it is read and written (by default the public property named Key, converted to its type).
    /// </summary>
    public class Field
    {
        public string Key, Title;
        public int Width;
        public FieldKind Kind;
        /// <summary>Value stored for a ticked box (the suite's flags are -1/0).</summary>
        public int On = -1;
        /// <summary>
        /// A fixed list unless ChoiceSource is set, in which case Load replaces it with fresh rows
        /// each time.
        /// </summary>
        public List<Choice> Choices = new List<Choice>();
        /// <summary>Reloads Choices with the rows (lookups read from the database).</summary>
        public Func<IEnumerable<Choice>> ChoiceSource;
        /// <summary>
        /// InGrid false leaves the field out of the grid columns; InEditor false leaves it out of
        /// AdminEditor.
        /// </summary>
        public bool InGrid = true, InEditor = true;
        /// <summary>
        /// When set, Get and Set replace the reflection on the property named Key; Bag is the
        /// method that sets them.
        /// </summary>
        public Func<object, object> Get;
        public Action<object, object> Set;

        public Field(string key, string title, int width = 120, FieldKind kind = FieldKind.Text)
        {
            Key = key; Title = title; Width = width; Kind = kind;
        }

        public static Field Text(string key, string title, int width = 160) { return new Field(key, title, width); }
        public static Field Num(string key, string title, int width = 60) { return new Field(key, title, width, FieldKind.Number); }
        public static Field Pwd(string key, string title) { return new Field(key, title, 120, FieldKind.Password) { InGrid = false }; }
        /// <summary>
        /// The width follows the title, with a floor of 60: "Actif" gives max(60, 5*7+8=43) = 60,
        /// and a 12-letter title gives 92.
        /// </summary>
        public static Field Check(string key, string title, int on = -1) { return new Field(key, title, Math.Max(60, title.Length * 7 + 8), FieldKind.Check) { On = on }; }
        public static Field Date(string key, string title) { return new Field(key, title, 90, FieldKind.Date); }
        public static Field Time(string key, string title) { return new Field(key, title, 60, FieldKind.Time); }
        public static Field Label(string key, string title, int width = 120) { return new Field(key, title, width, FieldKind.ReadOnly); }
        public static Field Pick(string key, string title, int width, Func<IEnumerable<Choice>> source) { return new Field(key, title, width, FieldKind.Choice) { ChoiceSource = source }; }
        public static Field Pick(string key, string title, int width, params Choice[] choices) { return new Field(key, title, width, FieldKind.Choice) { Choices = choices.ToList() }; }

        /// <summary>Every value of an enum, shown by its name.</summary>
        public static Field Enum(string key, string title, Type enumType, int width = 140)
        {
            // Each enum value becomes a Choice keyed by its integer value and shown by its member
            // name, so the enum must convert to int.
            return Pick(key, title, width, System.Enum.GetValues(enumType).Cast<object>().Select(v => new Choice(Convert.ToInt32(v), v.ToString())).ToArray());
        }

        /// <summary>Shown in the editor only.</summary>
        public Field NoGrid() { InGrid = false; return this; }

        /// <summary>Fields read and written in a Dictionary&lt;string, object&gt; by their key (settings).</summary>
        public static Field[] Bag(params Field[] fields)
        {
            foreach (Field f in fields)
            {
                // The key is copied now, so each lambda keeps this key even if f.Key is changed
                // later.
                string key = f.Key;
                // A missing entry reads as null, which Format shows as blank and Bind treats as
                // unset.
                f.Get = bag => { object v; return ((Dictionary<string, object>)bag).TryGetValue(key, out v) ? v : null; };
                // Adds or replaces the entry with the value as the editor produced it: an int for
                // checks, numbers and choices, a DateTime, or a string.
                f.Set = (bag, v) => ((Dictionary<string, object>)bag)[key] = v;
            }
            return fields;
        }

        /// <summary>
        /// Turns any list of rows into choices; it suits a ChoiceSource lambda.
        /// </summary>
        public static IEnumerable<Choice> Of<T>(IEnumerable<T> items, Func<T, int> key, Func<T, string> text)
        {
            return items.Select(i => new Choice(key(i), text(i)));
        }

        /// <summary>
        /// Looks up a public instance property named Key on the row's runtime type; null when there
        /// is none.
        /// </summary>
        private PropertyInfo Prop(object row) { return row.GetType().GetProperty(Key, BindingFlags.Public | BindingFlags.Instance); }

        public object Read(object row)
        {
            if (row == null) return null;
            // Get wins over reflection; without it, a row lacking the property reads as null.
            if (Get != null) return Get(row);
            PropertyInfo p = Prop(row);
            return p == null ? null : p.GetValue(row, null);
        }

        public void Write(object row, object value)
        {
            // Without Set, the row must have a public property named Key.
            if (Set != null) { Set(row, value); return; }
            PropertyInfo p = Prop(row);
            Type t = p.PropertyType;
            // Enum properties get the enum value of the int code; bool properties get true for any
            // non-zero code, so a ticked box's -1 becomes true; other mismatched types go through
            // Convert.ChangeType, for instance an int 5 into a short property. A null value is
            // written without conversion.
            if (t.IsEnum) value = System.Enum.ToObject(t, Convert.ToInt32(value));
            else if (t == typeof(bool)) value = Convert.ToInt32(value) != 0;
            else if (value != null && t != value.GetType()) value = Convert.ChangeType(value, t);
            p.SetValue(row, value, null);
        }

        /// <summary>
        /// A bool is taken as is; anything else is on when non-zero, so -1 and 1 are on, while 0
        /// and null are off.
        /// </summary>
        public static bool IsOn(object v) { return v is bool ? (bool)v : v != null && Convert.ToInt64(v) != 0; }

        /// <summary>The value as the grid shows it.</summary>
        public string Format(object row)
        {
            object v = Read(row);
            if (v == null) return string.Empty;
            switch (Kind)
            {
                // A ticked box shows "Oui" and an unticked one a blank cell.
                case FieldKind.Check: return IsOn(v) ? "Oui" : string.Empty;
                // Passwords never appear in the grid.
                case FieldKind.Password: return string.Empty;
                case FieldKind.Choice:
                    Choice c = Choices.FirstOrDefault(x => x.Key == Convert.ToInt32(v));
                    // An unknown code is shown as its number, for example 7 gives "7", except 0,
                    // which is shown blank.
                    return c != null ? c.Text : Convert.ToInt32(v) == 0 ? string.Empty : Convert.ToString(v);
                case FieldKind.Date:
                case FieldKind.Time:
                    // A value that is not a DateTime falls through to Convert.ToString.
                    if (!(v is DateTime)) break;
                    DateTime d = (DateTime)v;
                    // DateTime.MinValue is the "no date" value the editor writes for an unticked
                    // date, so it shows blank.
                    return d == DateTime.MinValue ? string.Empty : d.ToString(Kind == FieldKind.Date ? "dd/MM/yyyy" : "HH:mm");
            }
            return Convert.ToString(v);
        }
    }

    /// <summary>
    /// The editors of the fields of one row (or of a settings screen), each with its title: a change
    /// is written into the row at once and reported by Changed.
    /// </summary>
    public class AdminEditor : FlowLayoutPanel
    {
        /// <summary>
        /// Only the fields with InEditor set get a control.
        /// </summary>
        private readonly List<Field> fields;
        /// <summary>
        /// Editor and Bind look the controls up by Field.Key.
        /// </summary>
        private readonly Dictionary<string, Control> editors = new Dictionary<string, Control>();
        /// <summary>
        /// The row that edits are written into; while it is null no edit is written.
        /// </summary>
        private object target;
        /// <summary>
        /// True while Bind fills the controls, so the change events raised by that filling do not
        /// write values back into the row.
        /// </summary>
        private bool binding;
        public event Action<object, Field> Changed;

        public AdminEditor(IEnumerable<Field> fields)
        {
            this.fields = fields.Where(f => f.InEditor).ToList();
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(0, 6, 0, 0);
            foreach (Field f in this.fields)
            {
                Control c = make(f);
                editors[f.Key] = c;
                // Each cell is at least 106 pixels wide and 46 high: the title sits on top and the
                // control below it.
                var cell = new Panel { Width = Math.Max(c.Width, 100) + 6, Height = 46, Margin = new Padding(0, 0, 8, 2) };
                // A check box carries its title as its own text, so it gets no separate label.
                if (f.Kind != FieldKind.Check) cell.Controls.Add(new Label { Text = f.Title, AutoSize = true, Location = new Point(0, 2), ForeColor = Color.DimGray });
                c.Location = new Point(0, f.Kind == FieldKind.Check ? 18 : 19);
                cell.Controls.Add(c);
                Controls.Add(cell);
            }
            // The editor starts disabled, with no row to write into.
            Bind(null);
        }

        /// <summary>The editor of a field.</summary>
        public Control Editor(string key) { return editors[key]; }

        private Control make(Field f)
        {
            int w = Math.Max(f.Width, 60);
            switch (f.Kind)
            {
                case FieldKind.Check:
                    var chk = new CheckBox { Text = f.Title, Width = TextRenderer.MeasureText(f.Title, Control.DefaultFont).Width + 24 };
                    // Ticked writes the field's On value (-1 by default), unticked writes 0.
                    chk.CheckedChanged += (s, e) => changed(f, chk.Checked ? f.On : 0);
                    return chk;
                case FieldKind.Date:
                case FieldKind.Time:
                    // The Date picker shows a check box so that it can express "no date"; the Time
                    // picker uses up-down buttons instead of a calendar.
                    var dtp = new DateTimePicker { Width = f.Kind == FieldKind.Date ? 130 : 80, Format = DateTimePickerFormat.Custom, CustomFormat = f.Kind == FieldKind.Date ? "dd/MM/yyyy" : "HH:mm", ShowCheckBox = f.Kind == FieldKind.Date, ShowUpDown = f.Kind == FieldKind.Time };
                    // A time is stored on today's date; a date keeps only its date part, or
                    // becomes DateTime.MinValue when its box is unticked.
                    dtp.ValueChanged += (s, e) => changed(f, f.Kind == FieldKind.Time ? DateTime.Today + dtp.Value.TimeOfDay : dtp.Checked ? dtp.Value.Date : DateTime.MinValue);
                    return dtp;
                case FieldKind.Choice:
                    var cbo = new ComboBox { Width = w, DropDownStyle = ComboBoxStyle.DropDownList };
                    // Only a Choice selection is written; a cleared selection writes nothing.
                    cbo.SelectedIndexChanged += (s, e) => { if (cbo.SelectedItem is Choice) changed(f, ((Choice)cbo.SelectedItem).Key); };
                    return cbo;
                default:
                    var txt = new TextBox { Width = w, ReadOnly = f.Kind == FieldKind.ReadOnly, UseSystemPasswordChar = f.Kind == FieldKind.Password };
                    txt.TextChanged += (s, e) =>
                    {
                        int n;
                        // A number field writes 0 for blank text; text that does not parse, such
                        // as "12a", writes nothing, so the row keeps its last valid number.
                        if (f.Kind != FieldKind.Number) changed(f, txt.Text);
                        else if (int.TryParse(txt.Text.Trim().Length == 0 ? "0" : txt.Text, out n)) changed(f, n);
                    };
                    return txt;
            }
        }

        private void changed(Field f, object value)
        {
            // Changes made while Bind runs, changes with no bound row and changes on read-only
            // fields are all ignored.
            if (binding || target == null || f.Kind == FieldKind.ReadOnly) return;
            f.Write(target, value);
            // Listeners are called after the write, so they see the new value in the row.
            if (Changed != null) Changed(target, f);
        }

        /// <summary>Shows the values of row (nothing, and disabled, when null).</summary>
        public void Bind(object row)
        {
            target = row;
            binding = true;
            try
            {
                foreach (Field f in fields)
                {
                    Control c = editors[f.Key];
                    object v = f.Read(row);
                    if (c is CheckBox) ((CheckBox)c).Checked = Field.IsOn(v);
                    else if (c is DateTimePicker)
                    {
                        var dtp = (DateTimePicker)c;
                        DateTime d = v is DateTime ? (DateTime)v : DateTime.MinValue;
                        // DateTime.MinValue is below the range a DateTimePicker accepts, so a
                        // missing date unticks the box and today is shown in the picker.
                        if (f.Kind == FieldKind.Date) dtp.Checked = d != DateTime.MinValue;
                        dtp.Value = d == DateTime.MinValue ? DateTime.Today : d;
                    }
                    else if (c is ComboBox)
                    {
                        var cbo = (ComboBox)c;
                        // The items are rebuilt on each bind, so choices reloaded by Load appear;
                        // a code not in the list leaves nothing selected.
                        cbo.Items.Clear();
                        cbo.Items.AddRange(f.Choices.ToArray());
                        cbo.SelectedItem = v == null ? null : f.Choices.FirstOrDefault(x => x.Key == Convert.ToInt32(v));
                    }
                    else c.Text = v == null ? string.Empty : f.Kind == FieldKind.ReadOnly ? f.Format(row) : Convert.ToString(v);
                }
            }
            finally { binding = false; }
            // The whole editor is disabled when there is no row to edit.
            Enabled = row != null;
        }
    }

    /// <summary>
    /// A list of rows in a Genius grid, the editors of the selected row under it and a status line:
    /// adds, deletes (through the row's own allowToDeleteFromDB guard, whose refusal is shown) and
    /// saves the rows changed through saveToDB. Each screen gives how the rows are read and created.
    /// </summary>
    public class AdminList : Panel
    {
        /// <summary>
        /// Each grid node holds its row as Data; Selected and Node read it back from there.
        /// </summary>
        public readonly GeniusTreeView grid = new GeniusTreeView { Dock = DockStyle.Fill, FullRowSelect = true, KeysGridMode = true, BorderStyle = BorderStyle.FixedSingle };
        public readonly AdminEditor editor;
        public readonly Label lblStatus = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        public readonly List<Field> fields;
        /// <summary>
        /// Every row read plus the rows added, including those Filter hides; SaveRows works through
        /// all of them.
        /// </summary>
        public List<object> rows = new List<object>();
        /// <summary>
        /// Called by Load, which replaces rows with its result.
        /// </summary>
        public Func<IEnumerable<object>> Read;
        /// <summary>A new row, or null (with a status) when none may be added; null: no Ajouter.</summary>
        public Func<object> Create;
        /// <summary>Rows shown among those read (details of a master row); null: all.</summary>
        public Func<object, bool> Filter;
        /// <summary>An error message that stops the saving of a row, or null.</summary>
        public Func<object, string> Validate;
        /// <summary>Deletes a row in the transaction given; false (with a status) when refused.</summary>
        public Func<object, DbTransaction, bool> Delete;
        /// <summary>Saves a row; by default GynData.saveToDB.</summary>
        public Func<object, bool> Save;
        /// <summary>
        /// Raised with the selected row, or with null when the grid ends up empty.
        /// </summary>
        public event Action<object> SelectionChanged;
        /// <summary>
        /// Raised after each edit made in the editor has been written into the row.
        /// </summary>
        public event Action<object, Field> RowChanged;
        /// <summary>Tool bar of a detail list (Ajouter / Supprimer); the screen's bar serves the main list.</summary>
        public ToolStrip buttons;

        public AdminList(Func<IEnumerable<object>> read, Func<object> create, params Field[] fields)
        {
            Read = read;
            Create = create;
            this.fields = fields.ToList();
            Dock = DockStyle.Fill;
            editor = new AdminEditor(this.fields) { Dock = DockStyle.Bottom };
            editor.Changed += (row, f) =>
            {
                var d = row as GynData;
                if (d != null) d.EndEdit();
                grid.Invalidate();
                if (RowChanged != null) RowChanged(row, f);
            };
            grid.Header.MainColumnIndex = -1;
            foreach (Field f in this.fields.Where(x => x.InGrid))
            {
                using (var col = new GeniusTreeViewColonne { Text = f.Title, Key = f.Key, Width = f.Width })
                    grid.HeaderColonnes.Add(col);
            }
            // The node and header heights are scaled only when the screen is not at 96 DPI.
            if (global::MedyAdmin.Program.ratioDPI != 1)
            {
                grid.DefaultNodeHeight = global::MedyAdmin.Program.MakeRatioDPI(grid.DefaultNodeHeight);
                grid.HeaderHeight = global::MedyAdmin.Program.MakeRatioDPI(grid.HeaderHeight);
            }
            // Built in the same order as the header columns, so DisplayColumn indexes it directly.
            List<Field> columns = this.fields.Where(x => x.InGrid).ToList();
            // Cell text is computed on demand by the column field's Format, so repainting the grid
            // is enough to show a changed value.
            grid.OnGetNodeText += (s, e) => e.Text = columns[e.DisplayColumn].Format(e.Node.Data);
            // A new selection rebinds the editor first, then tells the screen.
            grid.OnAfterSelect += (s, e) => { editor.Bind(Selected); if (SelectionChanged != null) SelectionChanged(Selected); };
            Controls.Add(grid);
            // Controls added later dock first, so the status line takes the very bottom, the
            // editor sits above it and the grid fills the rest. The editor is added only when it
            // has at least one field.
            if (editor.Controls.Count > 0) Controls.Add(editor);
            Controls.Add(lblStatus);
        }

        /// <summary>Gives the list its own Ajouter / Supprimer bar (a detail list).</summary>
        public AdminList WithButtons()
        {
            buttons = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            // Ajouter appears only when the list can create rows.
            if (Create != null) buttons.Items.Add("Ajouter", null, (s, e) => AddRow());
            buttons.Items.Add("Supprimer", null, (s, e) => DeleteRow());
            Controls.Add(buttons);
            return this;
        }

        public object Selected { get { return grid.SelectedNode == null ? null : grid.SelectedNode.Data; } }

        /// <summary>Reads the rows and the lookups of the fields.</summary>
        public void Load()
        {
            // The lookups are refreshed before the rows so that Format and Bind see the current
            // choices. Load must run before Fill.
            foreach (Field f in fields.Where(x => x.ChoiceSource != null)) f.Choices = f.ChoiceSource().ToList();
            // The list is replaced, so rows added but not yet saved are dropped.
            rows = Read().ToList();
        }

        /// <summary>Shows the rows (those the filter keeps) and selects the first one.</summary>
        public void Fill()
        {
            // BeginUpdate and EndUpdate avoid a repaint for each added row.
            grid.BeginUpdate();
            grid.Clear();
            // The filter applies only to what is shown; the rows it hides stay in rows.
            foreach (object row in rows.Where(r => Filter == null || Filter(r))) grid.Add(null, row);
            grid.EndUpdate();
            // Selecting a node goes through OnAfterSelect, which binds the editor; an empty grid
            // gets the same two steps here directly.
            if (grid.Nodes.Count > 0) grid.SelectNode(grid.Nodes[0]);
            else
            {
                editor.Bind(null);
                if (SelectionChanged != null) SelectionChanged(null);
            }
        }

        public void Status(string text, bool error = false)
        {
            lblStatus.ForeColor = error ? Color.Firebrick : Color.DarkGreen;
            lblStatus.Text = text;
        }

        /// <summary>The row as the status names it: its first column.</summary>
        public string Name(object row) { return fields[0].Format(row); }

        /// <summary>
        /// A GynData row is pending when it was never saved (pkid 0) or is marked Added or
        /// Modified; any other object is never pending.
        /// </summary>
        public static bool IsPending(object row)
        {
            var d = row as GynData;
            return d != null && (d.pkid == 0 || d.recordState == RecordState.Added || d.recordState == RecordState.Modified);
        }

        public void AddRow()
        {
            // Create may return null to refuse the add, after setting its own status message.
            object row = Create == null ? null : Create();
            if (row == null) return;
            var d = row as GynData;
            // BeginEdit is called on the new row before any of its fields are written.
            if (d != null) d.BeginEdit();
            rows.Add(row);
            // The new row is added to the grid even when Filter would hide it.
            grid.SelectNode(grid.Add(null, row));
            // Each cell holds its title label first and its control last, so this focuses the
            // input of the first field.
            Control first = editor.Controls.Count > 0 ? editor.Controls[0].Controls.Cast<Control>().Last() : null;
            if (first != null) first.Select();
            Status(string.Empty);
        }

        /// <summary>Deletes the selected row: a new one is only dropped; a saved one goes through the guard.</summary>
        public bool DeleteRow()
        {
            object row = Selected;
            if (row == null) return false;
            var d = row as GynData;
            // A row marked Added has never reached the database, so it is only taken out of the
            // list; any other GynData row is deleted in a transaction on its own connection.
            if (d != null && d.recordState != RecordState.Added)
            {
                DbTransaction tx = d.cnx.BeginTransaction();
                try
                {
                    // A screen's Delete replaces the default guard.
                    bool done = Delete != null ? Delete(row, tx) : deleteGuarded(d, tx);
                    // On a refusal the transaction is rolled back and the row stays; whichever
                    // step refused has already set the status.
                    if (!done) { tx.Rollback(); return false; }
                    tx.Commit();
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    Status("Suppression impossible : " + ex.Message, true);
                    return false;
                }
            }
            // The row leaves the list and the grid only after the database delete has committed,
            // or directly when it was never saved.
            rows.Remove(row);
            grid.Delete(new[] { grid.SelectedNode });
            if (grid.Nodes.Count > 0) grid.SelectNode(grid.Nodes[0]);
            else editor.Bind(null);
            Status("« " + Name(row) + " » supprimé.");
            return true;
        }

        private bool deleteGuarded(GynData d, DbTransaction tx)
        {
            // The guard runs in the same transaction as the delete that follows it.
            if (!d.allowToDeleteFromDB(tx))
            {
                Status("Suppression refusée : « " + Name(d) + " » est utilisé.", true);
                return false;
            }
            return d.deleteFromDB(tx);
        }

        /// <summary>Saves every new or changed row; stops at the first one refused.</summary>
        public bool SaveRows()
        {
            // Counts the rows saved, for the final status.
            int n = 0;
            // The loop runs over a snapshot of the pending rows taken before any save.
            foreach (object row in rows.Where(IsPending).ToList())
            {
                // A validation message skips the save and stops the loop.
                string error = Validate == null ? null : Validate(row);
                bool ok = false;
                if (error == null)
                {
                    // Without a Save delegate the row must be a GynData; it is saved with
                    // saveToDB(null).
                    try { ok = Save != null ? Save(row) : ((GynData)row).saveToDB(null); }
                    catch (Exception ex) { error = ex.Message; }
                    // A save that returns false without throwing is reported with the row's
                    // lastError.
                    if (!ok && error == null) error = ((GynData)row).lastError;
                }
                if (error != null)
                {
                    // The failing row is selected; the rows saved before it stay saved.
                    Node(row);
                    Status("Enregistrement impossible de « " + Name(row) + " » : " + error, true);
                    return false;
                }
                n++;
            }
            grid.Invalidate();
            // For example, three rows saved give "3 ligne(s) enregistrée(s).".
            Status(n == 0 ? "Aucune modification." : n + " ligne(s) enregistrée(s).");
            return true;
        }

        /// <summary>Selects the node of row.</summary>
        public void Node(object row)
        {
            // Finds the node whose Data is this very object; a row not in the grid, for instance
            // one hidden by Filter, selects nothing.
            INode node = grid.Nodes.GetNodes().FirstOrDefault(x => x.Data == row);
            if (node != null) grid.SelectNode(node);
        }
    }

    /// <summary>Reading of rows with new SQL, its values as parameters (@p0, @p1…).</summary>
    public static class AdminDb
    {
        public static DbCommand Command(Connexion cnx, string sql, params object[] values)
        {
            DbCommand cmd = cnx.Factory.CreateCommand();
            cmd.Connection = cnx.gynCnx;
            cmd.CommandText = sql;
            // Values bind in order: two values give parameters p0 and p1.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.Add(cnx.CreateParameter("p" + i, values[i]));
            return cmd;
        }

        /// <summary>The rows of <c>SELECT * FROM {from}</c> as table objects.</summary>
        public static List<T> Select<T>(Connexion cnx, string from, params object[] values) where T : GynData
        {
            // The from text is appended to the SQL as it is, so it may carry the table name and a
            // WHERE clause; the values travel as parameters.
            var list = new List<T>();
            using (DbCommand cmd = Command(cnx, "SELECT * FROM " + from, values))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                // The column map is built once per query and given to each row's constructor.
                Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                while (reader.Read()) list.Add((T)Activator.CreateInstance(typeof(T), cnx, reader, fields));
            }
            return list;
        }

        public static int Execute(Connexion cnx, DbTransaction tx, string sql, params object[] values)
        {
            using (DbCommand cmd = Command(cnx, sql, values))
            {
                // The command joins the transaction given and returns the number of rows affected.
                cmd.Transaction = tx;
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
