// Stand-in for the commercial Genius.Controls tree grid: its columns, column collection, header
// and the reading of a bound cell value. Own code written from what the callers in 001, 002, 008
// and 010 use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Genius.Controls.TreeView
{
    /// <summary>
    /// Colonne de la grille. Dispose releases nothing, so a column still serves once a caller's
    /// using block has disposed it. AllowEdit is kept only: the suite edits no cell.
    /// </summary>
    public class GeniusTreeViewColonne : IDisposable
    {
        private int width = 100;
        private bool visible = true;
        internal GeniusTreeView Owner;

        public string Text { get; set; }
        /// <summary>Clef de la colonne ; avec BindingAuto, nom de la propriété lue sur Data.</summary>
        public string Key { get; set; }

        public int Width
        {
            get => width;
            set { width = value; Owner?.Changed(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; Owner?.Changed(); }
        }

        /// <summary>Alignement du titre dans l'entête.</summary>
        public StringAlignment Alignment { get; set; }
        /// <summary>Alignement du texte des cellules.</summary>
        public StringAlignment ContentAlignment { get; set; }
        public bool AllowEdit { get; set; }
        /// <summary>Un clic sur le titre trie la grille (avec AutoSort).</summary>
        public bool AllowClick { get; set; } = true;
        /// <summary>Police du titre (Header.Font si null).</summary>
        public Font Font { get; set; }
        /// <summary>Police des cellules (police de la grille si null).</summary>
        public Font FontColonne { get; set; }
        /// <summary>Couleur du titre.</summary>
        public Color ForeTextColor { get; set; } = SystemColors.ControlText;
        /// <summary>Fond du titre ; Colors.HeaderColor quand elle est vide.</summary>
        public Color ForeColor { get; set; }
        /// <summary>Le texte des cellules est lu sur Data par Key.</summary>
        public bool BindingAuto { get; set; }

        public void Dispose() { }
    }
}

namespace Genius.Controls.TreeView.Columns
{
    public class GeniusTreeViewColonnes : Collection<GeniusTreeViewColonne>
    {
        private readonly GeniusTreeView owner;

        internal GeniusTreeViewColonnes(GeniusTreeView owner) { this.owner = owner; }

        public void AddRange(IEnumerable<GeniusTreeViewColonne> colonnes)
        {
            foreach (var c in colonnes)
                Add(c);
        }

        protected override void InsertItem(int index, GeniusTreeViewColonne item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Changed();
        }
    }

    /// <summary>
    /// Entête. Display order is the order of the columns (hidden ones keep their place but are not
    /// drawn). ImageList is kept only: no column of the suite shows an image.
    /// </summary>
    public class GeniusTreeViewHeader
    {
        private readonly GeniusTreeView owner;
        private Font font;

        internal GeniusTreeViewHeader(GeniusTreeView owner) { this.owner = owner; }

        public Font Font
        {
            get => font ?? owner.Font;
            set { font = value; owner.Changed(); }
        }

        public ImageList ImageList { get; set; }
        /// <summary>Colonne qui porte l'arbre ; -1 pour une simple liste.</summary>
        public int MainColumnIndex { get; set; }
        /// <summary>L'entête est au moins aussi haute que sa police.</summary>
        public bool AutoColHeight { get; set; }
        public GeniusTreeViewColonnes Colonnes => owner.HeaderColonnes;
        public int Count => Colonnes.Count;

        public GeniusTreeViewColonne DisplayColonnes(int index) => Colonnes[index];

        /// <summary>La colonne affichée sous l'abscisse x, null au-delà de la dernière.</summary>
        public GeniusTreeViewColonne ColumnAt(int x)
        {
            int i = owner.DisplayColumnAt(x);
            return i < 0 ? null : Colonnes[i];
        }
    }
}

namespace Genius.Controls.TreeView.Editors
{
    internal static class CellBinding
    {
        /// <summary>Valeur de la propriété (ou du champ) nommée key de data, en texte.</summary>
        internal static string Read(object data, string key)
        {
            if (data == null || string.IsNullOrEmpty(key))
                return string.Empty;
            var type = data.GetType();
            var property = type.GetProperty(key, BindingFlags.Public | BindingFlags.Instance);
            object value;
            if (property != null && property.GetIndexParameters().Length == 0)
                value = property.GetValue(data, null);
            else
                value = type.GetField(key, BindingFlags.Public | BindingFlags.Instance)?.GetValue(data);
            return value == null ? string.Empty : Convert.ToString(value);
        }
    }
}
