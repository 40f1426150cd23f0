using System.Drawing;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Two corners (x1,y1)-(x2,y2), four 32-bit ints as the engine passes them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IERect
    {
        public int x1;
        public int y1;
        public int x2;
        public int y2;
    }

    /// <summary>
    /// Origin and size, four 32-bit ints as the engine passes them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IERectangle
    {
        public int x;
        public int y;
        public int width;
        public int height;
    }

    /// <summary>
    /// Fields stored b, g, r, a like IERGB with the alpha byte after.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IERGBA
    {
        public byte b;
        public byte g;
        public byte r;
        public byte a;

        public IERGBA(Color color)
        {
            r = color.R;
            g = color.G;
            b = color.B;
            a = color.A;
        }

        public Color Color
        {
            get { return Color.FromArgb(a, r, g, b); }
        }
    }
}
