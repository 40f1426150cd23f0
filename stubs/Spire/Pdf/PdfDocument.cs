// Stand-in for Spire.Pdf's document model (commercial, not served): the members pdf2pdfa calls. Pages
// of a loaded file and new pages keep what is drawn on them; SaveToFile writes them with
// iTextSharp.LGPLv2.Core. Print hands the document to the printer stand-in: a folder named by the
// PRINT_FOLDER environment variable (default: <temp>/print), one sub-folder per printer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Spire.Pdf.Graphics;
using PdfTemplate = Spire.Pdf.Graphics.PdfTemplate;

namespace Spire.Pdf
{
    public class PdfPrintSettings
    {
        /// <summary>Empty: the default printer.</summary>
        public string PrinterName { get; set; } = string.Empty;
    }

    public class PdfDocument
    {
        private string fileName = "document.pdf";

        public PdfDocument()
        {
        }

        public PdfDocument(string filename)
        {
            LoadFromFile(filename);
        }

        public PdfPageCollection Pages { get; } = new PdfPageCollection();

        public PdfPrintSettings PrintSettings { get; } = new PdfPrintSettings();

        public void LoadFromFile(string filename)
        {
            var reader = new PdfReader(File.ReadAllBytes(filename));
            fileName = filename;
            Pages.Clear();
            for (int i = 1; i <= reader.NumberOfPages; i++) Pages.Add(new PdfPageBase(reader, i));
        }

        /// <summary>Appends the pages <paramref name="startIndex"/> to <paramref name="endIndex"/> (base 0) of another document.</summary>
        public void InsertPageRange(PdfDocument ldDoc, int startIndex, int endIndex)
        {
            for (int i = startIndex; i <= endIndex; i++)
            {
                PdfPageBase page = Pages.Add(ldDoc.Pages[i].Size, new PdfMargins());
                page.Canvas.DrawTemplate(ldDoc.Pages[i].CreateTemplate(), PointF.Empty);
            }
        }

        public void SaveToFile(string filename)
        {
            var document = new Document();
            using (var stream = new FileStream(filename, FileMode.Create))
            {
                PdfWriter writer = PdfWriter.GetInstance(document, stream);
                foreach (PdfPageBase page in Pages)
                {
                    document.SetPageSize(new iTextSharp.text.Rectangle(page.Size.Width, page.Size.Height));
                    if (document.IsOpen()) document.NewPage(); else document.Open();
                    writer.PageEmpty = false;
                    page.Render(writer, writer.DirectContent);
                }
                document.Close();
            }
        }

        public void Print()
        {
            string printer = PrintSettings.PrinterName.Length > 0 ? PrintSettings.PrinterName : "default";
            string folder = Path.Combine(Environment.GetEnvironmentVariable("PRINT_FOLDER") ?? Path.Combine(Path.GetTempPath(), "print"), printer);
            Directory.CreateDirectory(folder);
            SaveToFile(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff_") + Path.GetFileName(fileName)));
        }
    }

    public class PdfPageCollection : IEnumerable<PdfPageBase>
    {
        private readonly List<PdfPageBase> pages = new List<PdfPageBase>();

        public int Count => pages.Count;

        public PdfPageBase this[int index] => pages[index];

        public PdfPageBase Add(SizeF size, PdfMargins margins)
        {
            var page = new PdfPageBase(size, margins);
            pages.Add(page);
            return page;
        }

        internal void Add(PdfPageBase page) => pages.Add(page);

        internal void Clear() => pages.Clear();

        public IEnumerator<PdfPageBase> GetEnumerator() => pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    public class PdfPageBase
    {
        // The page of a loaded file this page shows (null for a new page).
        private readonly PdfReader reader;
        private readonly int number;
        private readonly PdfMargins margins;

        internal PdfPageBase(PdfReader reader, int number)
        {
            this.reader = reader;
            this.number = number;
            iTextSharp.text.Rectangle box = reader.GetPageSize(number);
            Size = new SizeF(box.Width, box.Height);
            margins = new PdfMargins();
            Canvas = new PdfCanvas(Size);
        }

        internal PdfPageBase(SizeF size, PdfMargins margins)
        {
            Size = size;
            this.margins = margins;
            Canvas = new PdfCanvas(new SizeF(size.Width - margins.Left - margins.Right, size.Height - margins.Top - margins.Bottom));
        }

        public SizeF Size { get; }

        /// <summary>Drawing surface: origin at the top left of the client area, y downwards, in points.</summary>
        public PdfCanvas Canvas { get; }

        public PdfTemplate CreateTemplate() => new PdfTemplate(this);

        /// <summary>Draws the page (the loaded page, then what was drawn on it) in PDF coordinates.</summary>
        internal void Render(PdfWriter writer, PdfContentByte cb)
        {
            if (reader != null)
            {
                iTextSharp.text.Rectangle box = reader.GetPageSize(number);
                cb.AddTemplate(writer.GetImportedPage(reader, number), -box.Left, -box.Bottom);
            }
            cb.SaveState();
            cb.ConcatCtm(1, 0, 0, -1, margins.Left, Size.Height - margins.Top);
            Canvas.Replay(writer, cb);
            cb.RestoreState();
        }
    }
}
