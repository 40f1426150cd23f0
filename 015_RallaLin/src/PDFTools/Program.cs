/*
 * Converts documents to PDF with a single TX Text Control ServerTextControl, then can join the
 * results into one PDF with iTextSharp. Main creates the control first. It then runs the
 * ConvertFile branch for one src/dest pair and the ConvertAllFiles branch for a list file. The two
 * branches are separate ifs, so both can run in one call. Each branch picks a load format from the
 * lowercased source extension, clears the shared control, loads the file and saves it as PDF.
 * Errors go to the path named "error"; each File.WriteAllText rewrites that file, so it holds only
 * the latest message.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using RallaLin.library;
using TXTextControl;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PDFTools
{
    class Program
    {
        /// <summary>
        /// Created once in Main and shared by both branches. Clear is called before every Load, so
        /// each conversion starts from an empty control.
        /// </summary>
        private static ServerTextControl serverTextControl;

        static void Main(string[] args)
        {
            // The log is deleted before anything else runs, so a log file found after the run was
            // written by this run.
            string log = LibString.ArgValue("error");
            if (File.Exists(log)) File.Delete(log);
            try
            {
                // Create must succeed before any Load or Save. If it throws, the message is logged
                // and nothing is converted.
                serverTextControl = new ServerTextControl();
                serverTextControl.Create();
            }
            catch(Exception ex)
            {
                File.WriteAllText(log, ex.Message, Encoding.UTF8);
                return;
            }


            // Single conversion: src, dest and mergeTo are read by name, and a failed check or
            // conversion ends the program.
            if(LibString.ArgHasParam("ConvertFile"))
            {
                string src = LibString.ArgValue("src");
                string dest = LibString.ArgValue("dest");
                string mergeTo = LibString.ArgValue("mergeTo");

                // The checks run in order (src empty, dest empty, src missing), and the first one
                // that fails ends the program.
                if (src.Length==0)
                {
                    File.WriteAllText(log, "src non renseigné", Encoding.UTF8);
                    return;
                }
                if (dest.Length == 0)
                {
                    File.WriteAllText(log, "dest non renseigné", Encoding.UTF8);
                    return;
                }
                if (!File.Exists(src))
                {
                    File.WriteAllText(log, src + " introuvable", Encoding.UTF8);
                    return;
                }
                // An old dest is deleted up front. If it cannot be removed, the run stops instead
                // of converting.
                try { 
                    if (File.Exists(dest)) File.Delete(dest);
                }
                catch(Exception ex)
                {
                    File.WriteAllText(log, dest + " impossible à supprimer", Encoding.UTF8);
                    return;
                }

                try
                {
                    // These image settings apply to every format except RTF, which resets both to
                    // 0 below.
                    SaveSettings settings = new SaveSettings();
                    settings.ImageCompressionQuality = 1;   //very highest compression
                    settings.ImageMaxResolution = 25;
                    serverTextControl.Clear();
                    // Matching ignores case because of ToLower, so "Report.DOCX" gives ".docx".
                    // Any extension not listed, and a name with no dot, is loaded as plain text.
                    string ext = LibFileDir.fileExtension(src).ToLower();
                    switch (ext)
                    {
                        case ".rtf":
                            FileInfo file = new FileInfo(src);
                            byte[] bytereader = new byte[file.Length];
                            using (var fsReader = file.OpenRead())
                            {
                                fsReader.Read(bytereader, 0, (int)file.Length);
                            }
                            // NUL bytes are replaced with spaces before the RTF is loaded. The
                            // source file itself is overwritten with the patched bytes.
                            for (int index = 0; index < bytereader.Count(); index++)
                            {
                                if (bytereader[index] == 0)
                                {
                                    bytereader[index] = 32;
                                }
                            }
                            using (var fsOutput = file.OpenWrite())
                            {
                                fsOutput.Write(bytereader, 0, (int)file.Length);
                            }
                            // RTF is saved with both image settings at 0 instead of 1 and 25.
                            settings.ImageCompressionQuality = 0;
                            settings.ImageMaxResolution = 0;
                            serverTextControl.Load(src, StreamType.RichTextFormat);
                            break;
                        case ".txt":
                        case ".hpm":
                            serverTextControl.Load(src, StreamType.PlainText);
                            break;
                        case ".docx":
                           
                            serverTextControl.Load(src, StreamType.WordprocessingML);
                            break;
                        case ".doc":
                            serverTextControl.Load(src, StreamType.MSWord);
                            break;
                        case ".html":
                        case ".htm":
                            serverTextControl.Load(src, StreamType.HTMLFormat);
                            break;
                        default:
                            serverTextControl.Load(src, StreamType.PlainText);
                            break;
                    }

                    // The chosen settings are passed to Save. An exception from either Load or
                    // Save is logged and ends the program.
                    serverTextControl.Save(dest, StreamType.Adobe_PDF, settings);
                }
                catch (Exception ex)
                {
                    File.WriteAllText(log, ex.Message, Encoding.UTF8);
                    return;
                }
            }


            // Batch conversion: each non-blank line of the list file holds a source and a
            // destination separated by ">", for example "C:\in\a.docx>C:\out\a.pdf". A failure is
            // logged and the loop moves on, so the log keeps only the last failure's message.
            if(LibString.ArgHasParam("ConvertAllFiles"))
            {
                string list = LibString.ArgValue("list");
                string mergeTo = LibString.ArgValue("mergeTo");
                if (list.Length==0)
                {
                    File.WriteAllText(log, "list non renseigné", Encoding.UTF8);
                    return;
                }
                if (!File.Exists(list))
                {
                    File.WriteAllText(log, list + " introuvable", Encoding.UTF8);
                    return;
                }
                // The lines are kept so the merge pass can walk them again in the same order.
                string[] alllines=File.ReadAllLines(list);

                foreach(string oneline in alllines)
                {
                    if(oneline.Trim().Length>0)
                    {
                        // Item 0 is the source and item 1 the destination, both taken with ">" as
                        // the separator.
                        string src = LibString.GetItemString(oneline, 0, ">");
                        string dest = LibString.GetItemString(oneline, 1, ">");

                        if (src.Length == 0)
                        {
                            File.WriteAllText(log, "src non renseigné", Encoding.UTF8);
                            continue;
                        }
                        if (dest.Length == 0)
                        {
                            File.WriteAllText(log, "dest non renseigné", Encoding.UTF8);
                            continue;
                        }
                        if (!File.Exists(src))
                        {
                            File.WriteAllText(log, src + " introuvable", Encoding.UTF8);
                            continue;
                        }
                        string ext = LibFileDir.fileExtension(src).ToLower();
                        // Sources that are already PDF are not converted: the merge below reads
                        // them as they are.
                        if (ext == ".pdf")
                        {
                            continue;
                        }
                        try
                        {
                            if (File.Exists(dest)) File.Delete(dest);
                        }
                        catch (Exception ex)
                        {
                            File.WriteAllText(log, dest + " impossible à supprimer", Encoding.UTF8);
                            continue;
                        }

                        try
                        {
                            serverTextControl.Clear();
                            ext = LibFileDir.fileExtension(src).ToLower();
                            // This table also maps ".res" to plain text. The single-file branch
                            // has no ".res" case, but its default is plain text too.
                            switch (ext)
                            {
                                case ".rtf":
                                    serverTextControl.Load(src, StreamType.RichTextFormat);
                                    break;
                                case ".hpm":
                                case ".res":
                                case ".txt":
                                    serverTextControl.Load(src, StreamType.PlainText);
                                    break;
                                case ".docx":

                                    serverTextControl.Load(src, StreamType.WordprocessingML);
                                    break;
                                case ".doc":
                                    serverTextControl.Load(src, StreamType.MSWord);
                                    break;
                                case ".html":
                                case ".htm":
                                    serverTextControl.Load(src, StreamType.HTMLFormat);
                                    break;
                                default:
                                    serverTextControl.Load(src, StreamType.PlainText);
                                    break;
                            }
                            SaveSettings settings = new SaveSettings();
                            settings.ImageCompressionQuality = 1;   //very highest compression
                            settings.ImageMaxResolution = 25;
                            serverTextControl.Save(dest, StreamType.Adobe_PDF);

                        }
                        catch (Exception ex)
                        {
                            // The catch does not stop the loop. A failed item leaves no new dest
                            // for the merge, which then logs the read error and skips that line.
                            File.WriteAllText(log, ex.Message, Encoding.UTF8);
                            // Continuer même en cas d'erreur
                        }


                    }
                }
                // The merge reads each line's dest (item 1), in list order, or its src when that
                // is already a PDF. Files that fail to convert or open are logged and skipped.
                if(mergeTo.Length>0)
                {
                    // PdfCopy is attached to the Document and writes to mergeTo, which is created
                    // or truncated. The document must be opened before pages are added. Closing
                    // copy and then document at the end finishes the merged file.
                    Document document = new Document();
                    PdfCopy copy = new PdfCopy(document, new FileStream(mergeTo, FileMode.Create));

                    document.Open();

                    foreach (string oneline in alllines)
                    {
                        if (oneline.Trim().Length > 0)
                        {
                            // Best compression is set on the copy before the pages of each line
                            // are added.
                            copy.CompressionLevel = PdfStream.BEST_COMPRESSION;
                            string src = LibString.GetItemString(oneline, 1, ">");
                            // When item 0 ends in ".pdf", that path is merged instead, because the
                            // conversion loop skipped the line and produced no dest.
                            if (LibFileDir.fileExtension(LibString.GetItemString(oneline, 0, ">")).ToLower() == ".pdf") src = LibString.GetItemString(oneline, 0, ">");
                            try { 
                                PdfReader reader = new PdfReader(src);
                                // Page numbers start at 1, so a 3-page file adds pages 1, 2 and 3,
                                // in list order after earlier files.
                                for (int pag = 1; pag <= reader.NumberOfPages; pag++)
                                {
                                    PdfImportedPage page = copy.GetImportedPage(reader, pag);
                                    copy.AddPage(page);
                                }
                                reader.Close();
                            }
                            catch(Exception ex)
                            {
                                // A missing or unreadable file is logged and skipped. Pages added
                                // before the failure stay in the merged output.
                                File.WriteAllText(log, ex.Message, Encoding.UTF8);
                                // Continuer même en cas d'erreur
                            }

                        }
                    }
                    copy.Close();
                    document.Close();
                }
            }

        }
    }
}
