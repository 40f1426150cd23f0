// Stand-in for the commercial Genius.Controls tree grid: its colour set (brushes, pens) and the
// expander glyph. Own code written from what the callers in 001, 002, 008 and 010 set.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Genius.Controls
{
    /// <summary>Fond en dégradé ; une seconde couleur vide donne un fond uni.</summary>
    public class GeniusLinearGradientBrush
    {
        public Color Color1 { get; }
        public Color Color2 { get; }
        public float Angle { get; }

        public GeniusLinearGradientBrush(Color color1, Color color2, float angle)
        {
            Color1 = color1;
            Color2 = color2;
            Angle = angle;
        }

        internal Brush CreateBrush(Rectangle rect)
        {
            if (Color2.IsEmpty || rect.Width <= 0 || rect.Height <= 0)
                return new SolidBrush(Color1);
            return new LinearGradientBrush(rect, Color1, Color2, Angle);
        }
    }
}

namespace Genius.Controls.TreeView.Colors
{
    public class GeniusPen
    {
        public Color Color { get; }
        public float Width { get; }
        public DashStyle DashStyle { get; }

        public GeniusPen(Color color, float width, DashStyle dashStyle)
        {
            Color = color;
            Width = width;
            DashStyle = dashStyle;
        }

        internal Pen CreatePen() => new Pen(Color, Width) { DashStyle = DashStyle };
    }

    /// <summary>
    /// Couleurs de la grille. SignaledPenColor is kept only: nothing in the suite signals a node.
    /// </summary>
    public class TreeViewColors
    {
        public GeniusPen FocusedRectanglePenColor { get; set; } = new GeniusPen(Color.Silver, 1F, DashStyle.Dot);
        public GeniusPen UnFocusedRectanglePenColor { get; set; } = new GeniusPen(Color.Gainsboro, 1F, DashStyle.Dot);
        public GeniusPen SignaledPenColor { get; set; } = new GeniusPen(Color.Orange, 2F, DashStyle.Solid);
        public GeniusLinearGradientBrush HeaderColor { get; set; } = new GeniusLinearGradientBrush(Color.White, Color.LightGray, 90F);
        public GeniusLinearGradientBrush SelectedColor { get; set; } = new GeniusLinearGradientBrush(SystemColors.Highlight, Color.Empty, 0F);
        public GeniusLinearGradientBrush SelectedUnfocusedColor { get; set; } = new GeniusLinearGradientBrush(SystemColors.InactiveCaption, Color.Empty, 0F);
        public Color SelectedTextColor { get; set; } = SystemColors.HighlightText;
        public Color TextColor { get; set; } = SystemColors.WindowText;
        /// <summary>Lignes de l'arbre (liens entre parents et enfants).</summary>
        public Pen LinesColor { get; set; } = new Pen(Color.DarkGray, 1F) { DashStyle = DashStyle.Dot };
        /// <summary>Lignes de la grille (DrawingOptions.ShowGridLines).</summary>
        public Pen GridLinesColor { get; set; } = new Pen(Color.Gainsboro, 1F);
    }
}

namespace Genius.Controls.Controls
{
    internal static class Glyphs
    {
        /// <summary>Petit carré +/- d'ouverture d'un noeud, centré sur (cx, cy).</summary>
        internal static void DrawExpander(Graphics g, int cx, int cy, bool expanded, Color back)
        {
            var box = new Rectangle(cx - 4, cy - 4, 8, 8);
            using (var b = new SolidBrush(back))
                g.FillRectangle(b, box);
            g.DrawRectangle(Pens.Gray, box);
            g.DrawLine(Pens.Black, cx - 2, cy, cx + 2, cy);
            if (!expanded)
                g.DrawLine(Pens.Black, cx, cy - 2, cx, cy + 2);
        }
    }
}
