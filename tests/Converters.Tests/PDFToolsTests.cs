/*
 * Runs PDFTools.exe through Tools.Run in a temporary folder that each test creates and then
 * deletes. The runs use either -ConvertFile (one source to one PDF) or -ConvertAllFiles (a list of
 * conversions merged into one PDF). Results are read back with Tools.Text and Tools.Pages. A run
 * is counted as clean only while the file named by -error is absent.
 */
using System;
using System.IO;
using Xunit;

namespace Converters.Tests
{
    public class PDFToolsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdftools-tests-" + Guid.NewGuid().ToString("N"));

        public PDFToolsTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        private string F(string name) => Path.Combine(dir, name);

        /// <summary>
        /// Every call runs the tool with the test's folder as its working directory.
        /// </summary>
        private void PDFTools(params string[] args) => Tools.Run("PDFTools.exe", dir, args);

        [Fact]
        public void ConvertFile_Rtf_GivesItsTextAndReplacesEveryNul()
        {
            // NUL bytes in the RTF, the last byte one of them
            File.WriteAllBytes(F("cr.rtf"), System.Text.Encoding.ASCII.GetBytes(
                "{\\rtf1\\ansi{\\fonttbl{\\f0 Arial;}}\\f0 {\\b Compte rendu}\\par Patiente Durand\0\\par}\0"));

            PDFTools("-ConvertFile", "-src=" + F("cr.rtf"), "-dest=" + F("cr.pdf"), "-error=" + F("err.txt"));

            Assert.False(File.Exists(F("err.txt")));
            string text = Tools.Text(F("cr.pdf"));
            Assert.Contains("Compte rendu", text);
            Assert.Contains("Patiente Durand", text);
            // The run also rewrites the source: afterwards the RTF holds no zero byte, including
            // the one at its very end.
            Assert.DoesNotContain((byte)0, File.ReadAllBytes(F("cr.rtf")));
        }

        [Fact]
        public void ConvertFile_Txt_GivesItsText()
        {
            File.WriteAllText(F("ord.txt"), "Ordonnance\nParacétamol 1 g matin et soir\n");

            PDFTools("-ConvertFile", "-src=" + F("ord.txt"), "-dest=" + F("ord.pdf"), "-error=" + F("err.txt"));

            Assert.False(File.Exists(F("err.txt")));
            Assert.Contains("Paracétamol 1 g matin et soir", Tools.Text(F("ord.pdf")));
        }

        [Fact]
        public void ConvertFile_WithoutSrc_WritesTheErrorFile()
        {
            PDFTools("-ConvertFile", "-dest=" + F("x.pdf"), "-error=" + F("err.txt"));

            // Without -src the message goes to the error file and no PDF is written.
            Assert.Equal("src non renseigné", File.ReadAllText(F("err.txt")));
            Assert.False(File.Exists(F("x.pdf")));
        }

        [Fact]
        public void ConvertAllFiles_MergesTheConvertedDocuments()
        {
            File.WriteAllText(F("a.rtf"), "{\\rtf1\\ansi Courrier au confrere\\par}");
            File.WriteAllText(F("b.txt"), "Bilan sanguin\n");
            // Each list line is "source>destination", the lines separated by CRLF.
            File.WriteAllText(F("list.txt"), F("a.rtf") + ">" + F("a.pdf") + "\r\n" + F("b.txt") + ">" + F("b.pdf") + "\r\n");

            PDFTools("-ConvertAllFiles", "-list=" + F("list.txt"), "-mergeTo=" + F("all.pdf"), "-error=" + F("err.txt"));

            Assert.False(File.Exists(F("err.txt")));
            // Two pages, one for each converted document, and the RTF text comes before the text
            // file's in the merge.
            Assert.Equal(2, Tools.Pages(F("all.pdf")));
            string text = Tools.Text(F("all.pdf"));
            Assert.True(text.IndexOf("Courrier au confrere") < text.IndexOf("Bilan sanguin"), text);
        }

        [Fact]
        public void ConvertAllFiles_MergesAPdfLineFromItsSource()
        {
            File.WriteAllText(F("b.txt"), "Bilan sanguin\n");
            Tools.WritePdf(F("scan.pdf"), "Radiographie face", "Radiographie profil");
            Tools.WritePdf(F("old.pdf"), "Ancien document"); // the dest of the PDF line, from another day
            // The PDF line names old.pdf, a file that already exists, as its destination.
            File.WriteAllText(F("list.txt"), F("b.txt") + ">" + F("b.pdf") + "\r\n" + F("scan.pdf") + ">" + F("old.pdf") + "\r\n");

            PDFTools("-ConvertAllFiles", "-list=" + F("list.txt"), "-mergeTo=" + F("all.pdf"), "-error=" + F("err.txt"));

            // The merge takes the pages of the source scan.pdf: one page from b.txt plus its two
            // pages makes three, with none from old.pdf.
            Assert.Equal(3, Tools.Pages(F("all.pdf")));
            string text = Tools.Text(F("all.pdf"));
            Assert.Contains("Radiographie profil", text);
            Assert.DoesNotContain("Ancien", text);
        }
    }
}
