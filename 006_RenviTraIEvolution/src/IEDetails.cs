/*
 * Declares small value types that cross the native boundary. Each uses sequential layout, so field
 * order is memory order. Each also converts to and from System.Drawing Color or Point.
 */
using System.Runtime.InteropServices;
using System.Drawing;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// The fields are declared blue, green, red, so in memory the bytes lie in that order, not in
    /// the red, green, blue order the constructors take.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IERGB
    {
        public byte b;
        public byte g;
        public byte r;

        public IERGB(IERGB rgb)
        {
            r = rgb.r;
            g = rgb.g;
            b = rgb.b;
        }

        public IERGB(byte red, byte green, byte blue)
        {
            r = red;
            g = green;
            b = blue;
        }

        public IERGB(Color color)
        {
            r = color.R;
            g = color.G;
            b = color.B;
        }

        /// <summary>
        /// A read gives an opaque color, because FromArgb with three values sets alpha to 255. A
        /// write drops the incoming alpha, so a color with alpha 128 reads back with alpha 255.
        /// </summary>
        public Color Color
        {
            get
            {
                return Color.FromArgb(r, g, b);
            }
            set
            {
                r = value.R;
                g = value.G;
                b = value.B;
            }
        }
    }

    /// <summary>
    /// Holds 16 bits per channel, but conversion to and from Color uses only the high byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IERGB48
    {
        public ushort r;
        public ushort g;
        public ushort b;

        public IERGB48(ushort red, ushort green, ushort blue)
        {
            r = red;
            g = green;
            b = blue;
        }

        /// <summary>
        /// Each byte is shifted into the high byte, so R = 255 becomes 65280, not 65535, and 0
        /// stays 0.
        /// </summary>
        public IERGB48(Color color)
        {
            r = (ushort)(color.R << 8);
            g = (ushort)(color.G << 8);
            b = (ushort)(color.B << 8);
        }

        /// <summary>
        /// Shifting right by 8 drops the low byte: r = 65535 and r = 65280 both read as 255. So
        /// 8-bit values round-trip exactly, while finer 16-bit detail is lost.
        /// </summary>
        public Color Color
        {
            get
            {
                return Color.FromArgb(r >> 8, g >> 8, b >> 8);
            }
            set
            {
                r = (ushort)(value.R << 8);
                g = (ushort)(value.G << 8);
                b = (ushort)(value.B << 8);
            }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct IECMYK
    {
        public byte c;
        public byte m;
        public byte y;
        public byte k;

        public IECMYK(byte C, byte M, byte Y, byte K)
        {
            c = C;
            m = M;
            y = Y;
            k = K;
        }
    }

    /// <summary>
    /// Two ints in sequence, so the struct can be filled by native calls through ref, as the
    /// polyline layer does.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IEPoint
    {
        public int X;
        public int Y;

        public IEPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public IEPoint(Point point)
        {
            X = point.X;
            Y = point.Y;
        }

        public Point Point
        {
            get
            {
                return new Point(X, Y);
            }
            set
            {
                X = value.X;
                Y = value.Y;
            }
        }
    }
}
