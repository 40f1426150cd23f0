// Stand-in for Spire.Pdf's graphics (commercial, not served): the members pdf2pdfa calls. A canvas
// keeps its drawing operations (top-left origin, y downwards, angles clockwise) and plays them on an
// iTextSharp.LGPLv2.Core content when its page is written.
using System;
using System.Collections.Generic;
using System.Drawing;
using iTextSharp.text.pdf;

namespace Spire.Pdf.Graphics
{
    public enum PdfBlendMode
    {
        Normal,
    }

    public enum PdfFontFamily
    {
        Helvetica,
    }

    public enum PdfTextAlignment
    {
        Center,
    }

    public class PdfMargins
    {
        public float Top { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }

    public struct PdfRGBColor
    {
        public PdfRGBColor(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
    }

    public class PdfFont
    {
        public PdfFont(PdfFontFamily fontFamily, float size)
        {
            BaseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            Size = size;
        }

        internal BaseFont BaseFont { get; }
        public float Size { get; }
    }

    public class PdfStringFormat
    {
        public PdfStringFormat(PdfTextAlignment alignment)
        {
            Alignment = alignment;
        }

        public PdfTextAlignment Alignment { get; set; }
    }

    public abstract class PdfBrush
    {
        /// <summary>Fills a rectangle (canvas coordinates) with the brush.</summary>
        internal abstract void Fill(PdfWriter writer, PdfContentByte cb, RectangleF rect);

        /// <summary>Makes the brush the fill colour of the text that follows.</summary>
        internal virtual void SetFill(PdfContentByte cb)
        {
        }
    }

    public class PdfSolidBrush : PdfBrush
    {
        private readonly PdfRGBColor color;

        public PdfSolidBrush(PdfRGBColor color)
        {
            this.color = color;
        }

        internal override void SetFill(PdfContentByte cb) => cb.SetRgbColorFill(color.R, color.G, color.B);

        internal override void Fill(PdfWriter writer, PdfContentByte cb, RectangleF rect)
        {
            cb.SaveState();
            SetFill(cb);
            cb.Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
            cb.Fill();
            cb.RestoreState();
        }
    }

    /// <summary>A brush that repeats what is drawn on its Graphics, one tile of <see cref="Size"/> after another.</summary>
    public class PdfTilingBrush : PdfBrush
    {
        public PdfTilingBrush(SizeF size)
        {
            Size = size;
            Graphics = new PdfCanvas(size);
        }

        public SizeF Size { get; }

        public PdfCanvas Graphics { get; }

        /// <summary>
        /// Spire.Pdf writes this brush as a PDF tiling pattern. This stub instead replays the
        /// canvas operations once per tile, clipped to the rectangle and starting from its top-left
        /// corner. For example, a 100 by 40 rectangle with 30 by 30 tiles gives x offsets 0, 30, 60
        /// and 90 and y offsets 0 and 30, which makes 8 copies, and the clip cuts the last column
        /// and row.
        /// </summary>
        internal override void Fill(PdfWriter writer, PdfContentByte cb, RectangleF rect)
        {
            cb.SaveState();
            cb.Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
            cb.Clip();
            cb.NewPath();
            for (float y = rect.Y; y < rect.Bottom; y += Size.Height)
                for (float x = rect.X; x < rect.Right; x += Size.Width)
                {
                    cb.SaveState();
                    cb.ConcatCtm(1, 0, 0, 1, x, y);
                    Graphics.Replay(writer, cb);
                    cb.RestoreState();
                }
            cb.RestoreState();
        }
    }

    /// <summary>A page (or another document's page) to draw on a canvas.</summary>
    public class PdfTemplate
    {
        internal PdfTemplate(PdfPageBase page)
        {
            Page = page;
        }

        internal PdfPageBase Page { get; }
    }

    public class PdfCanvas
    {
        private readonly List<Action<PdfWriter, PdfContentByte>> operations = new List<Action<PdfWriter, PdfContentByte>>();

        internal PdfCanvas(SizeF clientSize)
        {
            ClientSize = clientSize;
        }

        public SizeF ClientSize { get; }

        public void Save() => operations.Add((w, cb) => cb.SaveState());

        public void Restore() => operations.Add((w, cb) => cb.RestoreState());

        public void TranslateTransform(float offsetX, float offsetY) => operations.Add((w, cb) => cb.ConcatCtm(1, 0, 0, 1, offsetX, offsetY));

        public void RotateTransform(float angle)
        {
            float cos = (float)Math.Cos(angle * Math.PI / 180), sin = (float)Math.Sin(angle * Math.PI / 180);
            operations.Add((w, cb) => cb.ConcatCtm(cos, sin, -sin, cos, 0, 0));
        }

        public void SetTransparency(float alpha) => SetTransparency(alpha, alpha, PdfBlendMode.Normal);

        public void SetTransparency(float alphaPen, float alphaBrush, PdfBlendMode blendMode)
        {
            operations.Add((w, cb) => cb.SetGState(new PdfGState { StrokeOpacity = alphaPen, FillOpacity = alphaBrush, BlendMode = PdfGState.BmNormal }));
        }

        /// <summary>Writes a line of text whose top is at <paramref name="y"/>.</summary>
        public void DrawString(string s, PdfFont font, PdfBrush brush, float x, float y, PdfStringFormat format)
        {
            operations.Add((w, cb) =>
            {
                cb.SaveState();
                cb.ConcatCtm(1, 0, 0, -1, x, y); // text upright again
                brush.SetFill(cb);
                cb.BeginText();
                cb.SetFontAndSize(font.BaseFont, font.Size);
                cb.ShowTextAligned(format.Alignment == PdfTextAlignment.Center ? PdfContentByte.ALIGN_CENTER : PdfContentByte.ALIGN_LEFT,
                    s, 0, -font.BaseFont.GetFontDescriptor(BaseFont.ASCENT, font.Size), 0);
                cb.EndText();
                cb.RestoreState();
            });
        }

        public void DrawRectangle(PdfBrush brush, RectangleF rect) => operations.Add((w, cb) => brush.Fill(w, cb, rect));

        public void DrawTemplate(PdfTemplate template, PointF location)
        {
            operations.Add((w, cb) =>
            {
                cb.SaveState();
                cb.ConcatCtm(1, 0, 0, -1, location.X, location.Y + template.Page.Size.Height);
                template.Page.Render(w, cb);
                cb.RestoreState();
            });
        }

        internal void Replay(PdfWriter writer, PdfContentByte cb)
        {
            foreach (var operation in operations) operation(writer, cb);
        }
    }
}
