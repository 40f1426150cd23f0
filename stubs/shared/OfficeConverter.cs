// Stand-in for the conversion engines of TX Text Control (ServerTextControl) and Spire.Doc/Spire.Pdf
// (commercial, not served). One helper shared by stubs/TXTextControl and stubs/Spire (compiled into
// both): documents to PDF through LibreOffice (`soffice --headless --convert-to`, Debian
// libreoffice-writer-nogui), PDF to PDF/A and PDF compression through Ghostscript (`gs`, Debian
// ghostscript). The programs can be pointed elsewhere with the SOFFICE and GS environment variables.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace StandIns
{
    internal static class OfficeConverter
    {
        /// <summary>
        /// Converts the document <paramref name="src"/>, read as a file of extension <paramref name="srcExt"/>,
        /// into <paramref name="dest"/> with LibreOffice; <paramref name="target"/> is the --convert-to
        /// value ("pdf" or "pdf:writer_pdf_Export:{options}").
        /// </summary>
        public static void Convert(string src, string srcExt, string dest, string target)
        {
            string work = NewWorkDir();
            try
            {
                // LibreOffice reads a file by its extension: another one is converted from a copy
                // (the source itself is kept when it can, for the images an HTML file links to).
                if (!string.Equals(Path.GetExtension(src), srcExt, StringComparison.OrdinalIgnoreCase))
                {
                    string copy = Path.Combine(work, "document" + srcExt);
                    File.Copy(src, copy);
                    src = copy;
                }
                string outDir = Path.Combine(work, "out");
                // A profile of its own for each run: LibreOffice refuses a profile already in use.
                var args = new List<string> { "-env:UserInstallation=" + new Uri(Path.Combine(work, "profile")).AbsoluteUri, "--headless", "--norestore" };
                // Plain text: UTF-8 when it reads as such, else Windows-1252 (not the locale's charset).
                if (srcExt == ".txt")
                {
                    string charset = "UTF8";
                    try { new UTF8Encoding(false, true).GetString(File.ReadAllBytes(src)); }
                    catch (DecoderFallbackException) { charset = "MS_1252"; }
                    args.Add("--infilter=Text (encoded):" + charset);
                }
                // HTML through the writer's import filter (the web filter loses headings).
                else if (srcExt == ".html" || srcExt == ".htm")
                    args.Add("--infilter=HTML (StarWriter)");
                args.AddRange(new[] { "--convert-to", target, "--outdir", outDir, Path.GetFullPath(src) });
                Run(Environment.GetEnvironmentVariable("SOFFICE") ?? "soffice", args.ToArray());
                string result = Path.Combine(outDir, Path.GetFileNameWithoutExtension(src) + "." + target.Split(':')[0]);
                if (!File.Exists(result)) throw new IOException("conversion impossible : " + src);
                File.Copy(result, dest, true);
            }
            finally
            {
                try { Directory.Delete(work, true); } catch { }
            }
        }

        /// <summary>Rewrites a PDF as PDF/A-1 with Ghostscript (sRGB output intent).</summary>
        public static void ToPdfA(string src, string dest, params string[] options)
        {
            string work = NewWorkDir();
            try
            {
                string icc = Directory.GetFiles("/usr/share/ghostscript", "srgb.icc", SearchOption.AllDirectories).FirstOrDefault()
                    ?? throw new FileNotFoundException("profil ICC sRGB de Ghostscript introuvable");
                string def = Path.Combine(work, "pdfa_def.ps");
                File.WriteAllText(def,
                    "[/_objdef {icc_PDFA} /type /stream /OBJ pdfmark\n" +
                    "[{icc_PDFA} << /N 3 >> /PUT pdfmark\n" +
                    "[{icc_PDFA} (" + icc + ") (r) file /PUT pdfmark\n" +
                    "[/_objdef {OutputIntent_PDFA} /type /dict /OBJ pdfmark\n" +
                    "[{OutputIntent_PDFA} << /Type /OutputIntent /S /GTS_PDFA1 /DestOutputProfile {icc_PDFA} /OutputConditionIdentifier (sRGB) >> /PUT pdfmark\n" +
                    "[{Catalog} << /OutputIntents [ {OutputIntent_PDFA} ] >> /PUT pdfmark\n");
                Ghostscript(src, dest, options.Concat(new[] { "-dPDFA=1", "-dPDFACompatibilityPolicy=1",
                    "-sColorConversionStrategy=RGB", "--permit-file-read=" + icc, def }).ToArray());
            }
            finally
            {
                try { Directory.Delete(work, true); } catch { }
            }
        }

        /// <summary>Rewrites a PDF with Ghostscript's pdfwrite and the given options (dest may be src).</summary>
        public static void Ghostscript(string src, string dest, params string[] options)
        {
            string temp = Path.GetTempFileName();
            try
            {
                Run(Environment.GetEnvironmentVariable("GS") ?? "gs",
                    new[] { "-q", "-dBATCH", "-dNOPAUSE", "-dSAFER", "-sDEVICE=pdfwrite", "-sOutputFile=" + temp }
                    .Concat(options).Concat(new[] { src }).ToArray());
                if (new FileInfo(temp).Length == 0) throw new IOException("Ghostscript n'a rien écrit pour " + src);
                // Written, not copied: the temp file's mode (0600) would go with it.
                File.WriteAllBytes(dest, File.ReadAllBytes(temp));
            }
            finally
            {
                File.Delete(temp);
            }
        }

        private static string NewWorkDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static void Run(string exe, params string[] args)
        {
            var psi = new ProcessStartInfo(exe, string.Join(" ", args.Select(a => "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process p = Process.Start(psi))
            {
                var stdout = p.StandardOutput.ReadToEndAsync();
                string stderr = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new IOException(exe + " a échoué (" + p.ExitCode + ") : " + stderr + stdout.Result);
            }
        }
    }
}
