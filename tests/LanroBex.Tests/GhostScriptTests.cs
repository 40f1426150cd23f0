/*
 * Checks the GhostScriptHelper conversions against a real libgs. It writes minimal PDFs and a JPEG
 * by hand, then converts to PDF/A, merges, and turns the JPEG into a PDF. Results are checked by
 * searching the output text for markers or page objects. Helpers are built two ways: with an
 * explicit library path, lib folder and temp folder, and with no arguments after libgs is copied
 * next to the program as gsdll32.dll. A helper given a path that does not exist must report
 * failure through lastError rather than throw.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using LanroBex.GhostScript;
using Xunit;

namespace LanroBex.Tests
{
    /// <summary>
    /// The helpers run Debian's libgs, loaded through kernel32 LoadLibrary/GetProcAddress (the
    /// stubs/native/kernel32 stand-in). On a 64-bit system the module handle no longer fits an int
    /// and every argument must reach Ghostscript NUL-terminated.
    /// </summary>
    public class GhostScriptTests
    {
        /// <summary>
        /// Looks for libgs.so.10 under the multiarch folders of /usr/lib.
        /// </summary>
        private static readonly string GsLib = TestEnv.Find("/usr/lib", "*-linux-gnu", "libgs.so.10");
        /// <summary>
        /// Takes the first versioned Ghostscript folder whose lib subfolder contains viewjpeg.ps.
        /// The trailing slash is part of the value passed to the helper.
        /// </summary>
        private static readonly string GsLibFolder = Directory.GetDirectories("/usr/share/ghostscript").Select(d => Path.Combine(d, "lib")).First(d => File.Exists(Path.Combine(d, "viewjpeg.ps"))) + "/";

        /// <summary>
        /// The GUID prefix keeps files from different tests and runs apart in the shared temp
        /// folder.
        /// </summary>
        private static string Temp(string name) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-" + name);

        /// <summary>A one-page PDF written by hand, with its text drawn.</summary>
        private static string WritePdf(string text)
        {
            // The text goes into a PDF literal string as it stands, so it must not contain
            // parentheses or backslashes. It is also used in the file name.
            string content = "BT /F1 24 Tf 72 720 Td (" + text + ") Tj ET";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            int[] offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                // The xref table needs each object's offset. Since the file is ASCII, the
                // character count equals the byte offset.
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            // The subsection starts at object 0, which is the free-list head with generation
            // 65535, so it lists objects.Length + 1 entries.
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets)
                pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            // With five objects, Size is 6; startxref points at the offset where the xref keyword
            // begins.
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string file = Temp(text + ".pdf");
            File.WriteAllText(file, pdf.ToString(), Encoding.ASCII);
            return file;
        }

        /// <summary>
        /// Read with a single-byte encoding so that binary stream bytes do not disturb the text.
        /// [^s] counts /Page objects but not /Pages.
        /// </summary>
        private static int PageCount(string pdf) => Regex.Matches(File.ReadAllText(pdf, Encoding.GetEncoding(28591)), @"/Type\s*/Page[^s]").Count;

        [Fact]
        public void ToPDFA1_MergePDF_JPEGToPDF()
        {
            string a = WritePdf("Page A"), b = WritePdf("Page B");

            string pdfa = Temp("a.pdf");
            GhostScriptHelper gs = new GhostScriptHelper(GsLib, GsLibFolder, Path.GetTempPath());
            // lastError is passed as the assertion message so a failure shows Ghostscript's
            // reason.
            Assert.True(gs.ToPDFA1(a, pdfa), gs.lastError);
            Assert.Contains("pdfaid:part", File.ReadAllText(pdfa, Encoding.GetEncoding(28591)));

            // built the default way: gsdll32.dll in the program's folder
            string merged = Temp("merged.pdf"), defaultDll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gsdll32.dll");
            // Overwrites any earlier copy; the finally block removes it even if the merge fails.
            File.Copy(GsLib, defaultDll, true);
            try
            {
                gs = new GhostScriptHelper();
                Assert.True(gs.MergePDF(new[] { a, b }, merged), gs.lastError);
            }
            finally { File.Delete(defaultDll); }
            // Two one-page inputs must give exactly two pages.
            Assert.Equal(2, PageCount(merged));

            string jpeg = Temp("photo.jpg");
            // A 64x48 image filled with one colour is enough to go through the JPEG path.
            using (Bitmap bitmap = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.SteelBlue);
                bitmap.Save(jpeg, ImageFormat.Jpeg);
            }
            string fromJpeg = Temp("photo.pdf");
            gs = new GhostScriptHelper(GsLib, GsLibFolder, Path.GetTempPath());
            Assert.True(gs.JPEGToPDF(jpeg, fromJpeg), gs.lastError);
            Assert.Equal(1, PageCount(fromJpeg));
            // a second call on the same helper sends only its own arguments
            Assert.True(gs.JPEGToPDF(jpeg, fromJpeg = Temp("again.pdf")), gs.lastError);
            Assert.Equal(1, PageCount(fromJpeg));
        }

        [Fact]
        public void MissingLibrary_ReportedNotLoaded()
        {
            GhostScriptHelper gs = new GhostScriptHelper("/nonexistent/libgs.so");
            // An empty input list is enough here, because the helper fails before doing any work
            // and reports the unloaded library.
            Assert.False(gs.MergePDF(new string[0], Temp("x.pdf")));
            Assert.Contains("n'est pas chargée", gs.lastError);
        }
    }
}
