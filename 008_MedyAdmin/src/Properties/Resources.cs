using System.Drawing;

namespace MedyAdmin.Properties
{
    /// <summary>
    /// The images of the program, drawn here as plain placeholders: the "go" arrow of the menu
    /// entries, the cross that clears the search, the filter button.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap _go, _delete_8n, _filter_16b;

        internal static Bitmap go { get { return _go ?? (_go = Draw(16, g => g.FillPolygon(Brushes.SteelBlue, new[] { new Point(4, 2), new Point(13, 8), new Point(4, 14) }))); } }

        internal static Bitmap delete_8n { get { return _delete_8n ?? (_delete_8n = Draw(8, g => { g.DrawLine(Pens.DimGray, 0, 0, 7, 7); g.DrawLine(Pens.DimGray, 0, 7, 7, 0); })); } }

        internal static Bitmap filter_16b { get { return _filter_16b ?? (_filter_16b = Draw(16, g => g.FillPolygon(Brushes.White, new[] { new Point(2, 3), new Point(14, 3), new Point(9, 9), new Point(9, 14), new Point(7, 14), new Point(7, 9) }))); } }

        private static Bitmap Draw(int size, System.Action<Graphics> paint)
        {
            var b = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(b)) paint(g);
            return b;
        }
    }
}
