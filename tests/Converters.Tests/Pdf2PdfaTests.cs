/*
 * Runs pdf2pdfa.exe through Tools.Run in a temporary folder that each test creates and then
 * deletes. The tool is given one -src file, a -list of files to merge, or a -print target. The
 * tests inspect the output PDF's pages and text, and also its raw bytes for the PDF/A marker.
 * Failures are detected only through the error file the tool writes, which lands in the test's
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Converters.Tests
{
    public class Pdf2PdfaTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdf2pdfa-tests-" + Guid.NewGuid().ToString("N"));

        public Pdf2PdfaTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        private string F(string name) => Path.Combine(dir, name);

        // pdf2pdfa writes its errors to %TEMP%\pdf2pdfa.err: TMPDIR is the test's folder
        private string Err => F("pdf2pdfa.err");

        private string Pdf2pdfa(params string[] args) => Tools.Run("pdf2pdfa.exe", dir, args);

        [Fact]
        public void Usage_PrintsTheHelpAndStops()
        {
            string output = Pdf2pdfa("-?");

            Assert.Contains("pdf2pdfa -src=chemin_source.pdf -dest=chemin_dest.pdf", output);
            // Asking for help prints the usage line and writes no error file.
            Assert.False(File.Exists(Err), output);
        }

        [Fact]
        public void Pdf_WithWatermark_GivesPdfaWhosePagesCarryTheText()
        {
            Tools.WritePdf(F("src.pdf"), "Echographie page un", "Echographie page deux");

            Pdf2pdfa("-src=" + F("src.pdf"), "-dest=" + F("dest.pdf"), "-wm=CONFIDENTIEL");

            Assert.False(File.Exists(Err));
            Assert.Equal(2, Tools.Pages(F("dest.pdf")));
            string text = Tools.Text(F("dest.pdf"));
            Assert.Contains("Echographie page deux", text);
            // Splitting on the watermark text and subtracting one counts its occurrences: two, one
            // for each of the two pages.
            Assert.Equal(2, text.Split(new[] { "CONFIDENTIEL" }, StringSplitOptions.None).Length - 1);
            // The raw bytes carry the metadata entry that marks the file as PDF/A part 1.
            Assert.Contains("pdfaid:part='1'", Encoding.ASCII.GetString(File.ReadAllBytes(F("dest.pdf"))));
        }

        [Fact]
        public void Rtf_GivesPdfWithItsText()
        {
            File.WriteAllText(F("cr.rtf"), "{\\rtf1\\ansi Compte rendu operatoire\\par Suites simples\\par}");

            Pdf2pdfa("-src=" + F("cr.rtf"), "-dest=" + F("cr.pdf"));

            Assert.False(File.Exists(Err));
            Assert.Contains("Suites simples", Tools.Text(F("cr.pdf")));
        }

        [Fact]
        public void List_MergesRtfAndPdfIntoOneFile()
        {
            File.WriteAllText(F("cr.rtf"), "{\\rtf1\\ansi Compte rendu operatoire\\par}");
            Tools.WritePdf(F("scan.pdf"), "Radiographie face", "Radiographie profil");
            // Unlike PDFTools' list, this one holds plain source paths, one per line, with no
            // destination.
            File.WriteAllLines(F("list.txt"), new[] { F("cr.rtf"), F("scan.pdf") });

            Pdf2pdfa("-list=" + F("list.txt"), "-dest=" + F("all.pdf"));

            Assert.False(File.Exists(Err));
            // One page from the RTF and two from the scan make three, and the RTF's text comes
            // first.
            Assert.Equal(3, Tools.Pages(F("all.pdf")));
            string text = Tools.Text(F("all.pdf"));
            Assert.True(text.IndexOf("Compte rendu operatoire") < text.IndexOf("Radiographie profil"), text);
        }

        [Fact]
        public void List_WithoutDest_SaysSoInsteadOfDroppingItsOutput()
        {
            Tools.WritePdf(F("scan.pdf"), "Radiographie face");
            File.WriteAllLines(F("list.txt"), new[] { F("scan.pdf") });

            Pdf2pdfa("-list=" + F("list.txt"));

            // A list with no -dest is reported in the error file.
            Assert.Contains("il faut indiquer un fichier destination", File.ReadAllText(Err));
        }

        [Fact]
        public void Print_HandsThePdfToTheNamedPrinter()
        {
            Tools.WritePdf(F("ord.pdf"), "Ordonnance a imprimer");

            // The extra pair passed to Tools.Run sets PRINT_FOLDER to the test's printer folder;
            // exactly one file is expected in its subfolder named after the printer.
            Tools.Run("pdf2pdfa.exe", dir, new[] { "-print=Cabinet", "-src=" + F("ord.pdf") }, ("PRINT_FOLDER", F("printer")));

            Assert.False(File.Exists(Err));
            string printed = Directory.GetFiles(F("printer/Cabinet")).Single();
            Assert.Contains("Ordonnance a imprimer", Tools.Text(printed));
        }

        [Fact]
        public void MissingSource_WritesTheErrFile()
        {
            // With only -nopdfa and no source, the run ends with a message in the error file.
            Pdf2pdfa("-nopdfa");

            Assert.Contains("aucune source", File.ReadAllText(Err));
        }
    }
}
