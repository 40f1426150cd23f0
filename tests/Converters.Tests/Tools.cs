/*
 * Runs converter executables under mono and inspects PDFs for the tests. Run and Text each start a
 * child process and return its standard output, Pages counts pages with iTextSharp, and WritePdf
 * builds input PDFs holding one text per page.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Converters.Tests
{
    /// <summary>Runs a converter as its users do and reads PDFs back.</summary>
    internal static class Tools
    {
        /// <summary>Runs mono EXE ARGS with TMPDIR (and the extra variables) set; returns its standard output.</summary>
        public static string Run(string exe, string tmp, string[] args, params (string name, string value)[] env)
        {
            // The executable path is resolved against the test's base directory, then it and each
            // argument are wrapped in double quotes and joined with spaces into one command line.
            var psi = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) }.Concat(args).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // TMPDIR sends the converter's temporary files to the caller's folder. The extra
            // variables are applied after it, so one named TMPDIR would replace it.
            psi.EnvironmentVariables["TMPDIR"] = tmp;
            foreach (var (name, value) in env) psi.EnvironmentVariables[name] = value;
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to its end before WaitForExit, so a child that fills the
                // pipe cannot stall both processes. The exit code is not looked at.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>The text of a PDF (pdftotext -raw).</summary>
        public static string Text(string pdf)
        {
            // The trailing "-" makes pdftotext print the text instead of writing it to a file.
            var psi = new ProcessStartInfo("pdftotext", "-raw \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        public static int Pages(string pdf)
        {
            var reader = new PdfReader(pdf);
            int n = reader.NumberOfPages;
            reader.Close();
            return n;
        }

        /// <summary>Writes a PDF with one page for each text given.</summary>
        public static string WritePdf(string path, params string[] pages)
        {
            var document = new Document();
            PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            foreach (string page in pages)
            {
                // NewPage comes before each Add so that every text starts on its own page.
                document.NewPage();
                document.Add(new Paragraph(page));
            }
            document.Close();
            return path;
        }
    }
}
