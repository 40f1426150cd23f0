/*
 * Converts an RTF, TXT or PDF file into a PDF, by default PDF/A-1a, and can add a watermark, merge
 * a list of files, or only print a PDF. Main reads the arguments into a source, a destination and
 * flags, then takes one of three paths: print, merge a list, or convert a single file. The helpers
 * do the RTF/TXT conversion, watermarking, merging and compression, and a byte patch that blanks
 * "/TR /Identity" entries after each PDF/A conversion. The static etape string records the current
 * step, so the catch in Main can write that step with the error to pdf2pdfa.err in the temp
 * folder. Every temporary file is collected in one list and deleted in Main's finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Spire.Doc;
using Spire.Pdf;
using Spire.Pdf.Conversion.Compression;
using Spire.Pdf.Conversion;
using Spire.Pdf.Graphics;

namespace pdf2pdfa
{
    internal class Program
    {
        /// <summary>
        /// Progress trace shared by Main and the helpers. Main and most branches append to it, but
        /// _delSeqTR and _rtfToPDF overwrite it, so after they run an error shows only their own
        /// step.
        /// </summary>
        private static string etape;
        /// <summary>
        /// Extra error detail, appended only by _rtfToPDF's retry path and written to the error
        /// file next to etape.
        /// </summary>
        private static string logEtape;

        /// <summary>
        /// No exception leaves Main: any failure is printed with etape and written to pdf2pdfa.err,
        /// and the process still returns normally.
        /// </summary>
        static void Main(string[] args)
        {
            etape = "init";
            logEtape = string.Empty;
            List<string> tempFiles = new List<string>();

            try
            {
                Spire.Pdf.License.LicenseProvider.SetLicenseKey(@"YOUR_SPIRE_PDF_LICENSE_KEY");
                Spire.Doc.License.LicenseProvider.SetLicenseKey(@"YOUR_SPIRE_DOC_LICENSE_KEY");

                // nettoyer le dossier
                try
                {
                    // The error file from an earlier run is removed first, so if it exists after
                    // this run, this run failed. A failed delete is ignored.
                    string path = Path.Combine(System.IO.Path.GetTempPath(), "pdf2pdfa.err");
                    if (File.Exists(path)) File.Delete(path);
                }
                catch { }

                // Help is shown only when "-?" is the single argument.
                if (args.Length == 1 && args[0] == "-?")
                {
                    Console.WriteLine("Convertir un fichier PDF en PDF/A1a:");
                    Console.WriteLine("   pdf2pdfa -src=chemin_source.pdf -dest=chemin_dest.pdf");
                    Console.WriteLine("   note : chemin_source et chemin_dest peuvent être identiques");
                    Console.WriteLine("Convertir un fichier RTF en PDF/A1a:");
                    Console.WriteLine("   pdf2pdfa -src=chemin_source.rtf -dest=chemin_dest.pdf");
                    Console.WriteLine("Options : ");
                    Console.WriteLine("    -nopdfa : ne fait pas de conversion vers PDF/A1a finale.");
                    Console.WriteLine("    -wm=\"mention\" : applique une watermark mention sur le document final.");
                    Console.WriteLine("    -print : imprime la source sur l'imprimante par défaut");
                    Console.WriteLine("    -print=\"imprimante\" : imprime la source sur l'imprimante spécifiée");
                    Console.WriteLine("        -print est une opération unitaire qui ne peut être combinée avec ");
                    Console.WriteLine("               une autre (conversion, watermark ...)");
                    return;
                }

                string src = string.Empty;
                string dest = string.Empty;

                bool doPdfa = true;
                string queWM = string.Empty;
                bool doPrint = false;
                string whichPrinter = string.Empty;
                List<string> listFiles = new List<string>();

                etape = "analyse paramètres";
                // Only an argument whose first character, as returned by LibString.First, is "-"
                // is treated as an option. Its name part is lower-cased before the switch, so
                // "-SRC" matches "-src", and names not listed are skipped without error. Each name
                // is added to etape so a failure shows which options were read.
                foreach (string parm in args)
                {
                    if (RallaLin.library.LibString.First(parm, 1) == "-")
                    {
                        string nom = RallaLin.library.LibString.Before(parm, "=").ToLower();
                        string valeur = RallaLin.library.LibString.After(parm, "=");
                        etape += " " + nom;
                        switch (nom)
                        {
                            case "-src":
                                src = valeur;
                                break;
                            case "-dest":
                                dest = valeur;
                                break;
                            case "-wm":
                                queWM = valeur;
                                break;
                            case "-print":
                                doPrint = true;
                                // A bare "-print" leaves whichPrinter empty, so the document's own
                                // printer setting is not changed later.
                                if (!string.IsNullOrEmpty(valeur)) whichPrinter = valeur;
                                break;
                            case "-nopdfa":
                                doPdfa = false;
                                break;
                            case "-list":
                            case "-liste":
                                try
                                {
                                    // Each line of the list file is one input path. A read failure
                                    // is rethrown with the option named in the message.
                                    listFiles = File.ReadAllLines(valeur).ToList();
                                }
                                catch (Exception e)
                                {
                                    throw new Exception("erreur lors analyse fichier liste (param -list) " + e.Message);
                                }
                                break;
                        }
                        etape += "_";
                    }
                    else
                    {
                        // Arguments without "-" are positional: the first fills src, and any later
                        // one overwrites dest.
                        if (string.IsNullOrEmpty(src)) src = parm;
                        else dest = parm;
                    }
                }

                // With no destination, destfinal becomes a new temp file queued for deletion. The
                // list path and the RTF/TXT path reject an empty dest before writing, and the
                // single-PDF path uses its own temp file instead.
                string destfinal = dest;
                if (string.IsNullOrEmpty(destfinal))
                {
                    destfinal = System.IO.Path.GetTempFileName();
                    tempFiles.Add(destfinal);
                }

                // A source is required unless a non-empty list was given.
                if (string.IsNullOrEmpty(src) && listFiles.Count == 0)
                    throw new Exception("aucune source n'a été spécifié");


                // Printing wins over everything else. With -print, dest, -wm, -nopdfa and -list
                // are not used, and src must be an existing file that is loaded as a PDF.
                if (doPrint)
                {
                    etape += " impression ";
                    if (string.IsNullOrEmpty(src)) throw new Exception("Aucun fichier spécifié pour l'impression");
                    if (!File.Exists(src)) throw new Exception("Impossible d'accéder au fichier : " + src);

                    etape += " de " + src;
                    PdfDocument doc = new PdfDocument();
                    doc.LoadFromFile(src);
                    if (!string.IsNullOrEmpty(whichPrinter)) doc.PrintSettings.PrinterName = whichPrinter;
                    doc.Print();
                }
                else 
                {

                    if (listFiles.Count > 0)
                    { 
                       // liste de fichiers
                        if (string.IsNullOrEmpty(dest))
                            throw new Exception("si la source est une liste, il faut indiquer un fichier destination pour le PDF");

                        etape += " entrée fonction merge\r\n";

                        int inum = 0;
                        List<string> sourcesTemp = new List<string>();
                        // Missing paths are skipped without error, and so are extensions other
                        // than .rtf, .txt and .pdf, so the merge may receive fewer files than the
                        // list holds.
                        foreach (string file in listFiles)
                        {
                            if (File.Exists(file))
                            {
                                inum++;

                                string leType = System.IO.Path.GetExtension(file).ToLower();
                                string finalFile;

                                // RTF and TXT entries are first turned into PDFs in their own temp
                                // files, so _merge only receives PDFs. PDF entries are passed on
                                // as they are.
                                switch (leType)
                                {
                                    case ".rtf":
                                        etape += "convertion rtf pdf " + file;
                                        finalFile = Path.GetTempFileName();
                                        tempFiles.Add(finalFile);
                                        Document document1 = new Document();
                                        document1.LoadFromFile(file, Spire.Doc.FileFormat.Rtf);
                                        document1.SaveToFile(finalFile, Spire.Doc.FileFormat.PDF);
                                        etape += "ajout pdf_temp_depuis_ref " + finalFile + "\r\n";
                                        sourcesTemp.Add(finalFile);
                                        break;

                                    case ".txt":
                                        etape += "convertion txt pdf " + file;
                                        finalFile = Path.GetTempFileName();
                                        tempFiles.Add(finalFile);
                                        Document document2 = new Document();
                                        document2.LoadFromFile(file, Spire.Doc.FileFormat.Txt);
                                        document2.SaveToFile(finalFile, Spire.Doc.FileFormat.PDF);
                                        etape += "ajout pdf_temp_depuis_ref " + finalFile + "\r\n";
                                        sourcesTemp.Add(finalFile);
                                        break;

                                    case ".pdf":
                                        etape += "ajout pdf " + file + "\r\n";
                                        sourcesTemp.Add(file);
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }

                        src = "";

                        // When PDF/A is wanted, the merge goes to an intermediate temp file and
                        // the converter writes destfinal. Otherwise the merge writes destfinal
                        // directly. -wm is not applied on this path.
                        string destTemp = destfinal;
                        if (doPdfa)
                        {
                            destTemp = Path.GetTempFileName();
                            tempFiles.Add(destTemp);
                        }

                        etape += "\r\n Avant merge\r\n";
                        _merge(sourcesTemp, destTemp);
                        etape += "\r\n Après merge\r\n";

                        if (doPdfa)
                        {
                            PdfStandardsConverter converter = new PdfStandardsConverter(destTemp);
                            etape += " - Lu pour conversion ";
                            converter.ToPdfA1A(destfinal);
                            etape += " - Ecrit pdfa " + destfinal + "\r\n ";
                            // The converted file is then patched in place; _delSeqTR's own comment
                            // gives the reason: TR entries must be removed for PDF/A validation
                            // with TrueType fonts.
                            _delSeqTR(destfinal);
                        }

                    }
                    else
                    {

                        string ext = System.IO.Path.GetExtension(src).ToLower();

                        // The extension is checked as a substring of the joined list: ".pdf"
                        // passes, while ".doc" throws.
                        if (!".rtf.pdf.txt".Contains(ext))
                            throw new Exception("Type de fichier source non gérée " + ext);

                        if (ext == ".rtf" || ext == ".txt")
                        {
                            if (string.IsNullOrEmpty(dest))
                                throw new Exception("si la source est rtf/txt, il faut indiquer un fichier destination pour le PDF");

                            // The PDF made from the RTF/TXT file is queued for deletion, because
                            // it is only an intermediate step toward destfinal.
                            string otherSrc = _rtfToPDF(src);
                            tempFiles.Add(otherSrc);

                            // appliquer watermark sur RTF transformé en PDF

                            if (!string.IsNullOrEmpty(queWM))
                            {
                                // The watermark goes into a new temp file, which then replaces
                                // otherSrc, so the PDF/A step and the copy both read the
                                // watermarked version.
                                string autrefichier = Path.GetTempFileName();
                                tempFiles.Add(autrefichier);

                                _WatermarkFile(otherSrc, autrefichier, queWM);
                                otherSrc = autrefichier;
                            }

                            if (doPdfa)
                            {
                                // If the PDF/A-1a conversion throws, the converted-but-not-PDF/A
                                // file is copied to the destination instead. The error goes up,
                                // with both messages, only if that copy fails too.
                                try
                                {
                                    PdfStandardsConverter converter = new PdfStandardsConverter(otherSrc);
                                    etape += " - Lu pour conversion ";
                                    converter.ToPdfA1A(destfinal);
                                    etape += " - Ecrit pdfa " + dest + "\r\n ";
                                    _delSeqTR(destfinal);
                                }
                                catch (Exception e)
                                {
                                    // rattrapage si message d'erreur Spire sur PDF/A-1a
                                    try
                                    {
                                        File.Copy(otherSrc, destfinal, true);
                                    }
                                    catch (Exception e2)
                                    {
                                        throw new Exception("Erreur lors tentative rattrapage erreur sur PDF/A-1a " + e + " puis " + e2);
                                    }
                                }
                            }
                            else File.Copy(otherSrc, destfinal, true);

                            // Outputs larger than 1,000,000 bytes are recompressed in place. Only
                            // the RTF/TXT path does this.
                            if (new FileInfo(destfinal).Length > 1000000)
                                _compress(destfinal);
                        }
                        else if (ext == ".pdf")
                        {
                            string destTemp = dest;
                            string srcTemp = src;

                            // Without a destination, the PDF result goes to a temp file and is
                            // copied back over src at the end, which converts the source in place.
                            if (string.IsNullOrEmpty(dest))
                            {
                                destTemp = Path.GetTempFileName();
                                tempFiles.Add(destTemp);
                            }

                            if (!string.IsNullOrEmpty(queWM))
                            {
                                string autrefichier = Path.GetTempFileName();
                                tempFiles.Add(autrefichier);

                                // The watermark reads the original src, and later steps read
                                // srcTemp, so the source file is not changed until the final
                                // copy-back.
                                _WatermarkFile(src, autrefichier, queWM);
                                srcTemp = autrefichier;
                            }

                            if (doPdfa)
                            {
                                try
                                {
                                    PdfStandardsConverter converter = new PdfStandardsConverter(srcTemp);
                                    etape += " - Lu pour converion ";
                                    converter.ToPdfA1A(destTemp);
                                    etape += " - Ecrit pdfa " + destTemp + "\r\n ";
                                    _delSeqTR(destTemp);
                                }
                                catch (Exception e)
                                {
                                    // rattrapage si message d'erreur Spire sur PDF/A-1a
                                    try
                                    {
                                        File.Copy(srcTemp, destTemp, true);
                                    }
                                    catch (Exception e2)
                                    {
                                        throw new Exception("Erreur lors tentative rattrapage erreur sur PDF/A-1a " + e + " puis " + e2);
                                    }
                                }
                            }
                            else File.Copy(srcTemp, destTemp, true);

                            // Copy-back for in-place conversion. It runs only when dest was empty,
                            // because otherwise destTemp is already the requested output.
                            if (string.IsNullOrEmpty(dest))
                                File.Copy(destTemp, src, true);
                        }
                    }
                }


            }
            catch (Exception e)
            {
                // The error goes to both the console and the error file. The file also holds
                // logEtape, which only the RTF fallback fills.
                Console.WriteLine(etape + ":" + e.Message);
                File.WriteAllText(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pdf2pdfa.err"), "-étape:" + etape + "_log_" + logEtape + "_:_" + e.Message);
            }
            finally
            {
                // nettoyer le dossier
                try
                {
                    // Each temp file is deleted on its own, so a locked or missing file does not
                    // stop the others.
                    foreach (string file in tempFiles)
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch { }
                    }

                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the index of the first place where sequence occurs in source, or -1, by
        /// comparing bytes at each start position. Example: searching {2,3} in {1,2,3,4} fails at
        /// i=0 and matches at i=1, so the result is 1.
        /// </summary>
        private static int _rechercherSequence(Byte[] source, Byte[] sequence)
        {
            for (int i = 0; i < source.Length - sequence.Length; i++)
            {
                Boolean correspond = true;

                for (Int32 j = 0; j < sequence.Length; j++)

                    if (source[i + j] != sequence[j])
                    {
                        correspond = false;
                        break;
                    }

                if (correspond)
                    return i;
            }

            return -1;
        }

        private static void _delSeqTR(string file)
        {
            etape = "recherche sequence";
           string path = file;

            // delete TR needed with TrueType Fonts in PDFA validation
            // https://spire.pdf.developpez.com/faq/#LT-PDF-PDFA-TR

            Encoding iso = Encoding.GetEncoding(1250);
            // Code page 1250 maps these ASCII characters one byte each, so both patterns are plain
            // byte strings. The replacement is padded with spaces to the same length as the match,
            // which keeps every later byte offset in the PDF unchanged.
            Byte[] seqStart = iso.GetBytes("/ExtGState\r\n/TR /Identity");
            Byte[] seqRemp = iso.GetBytes("/ExtGState\r\n             ");

            // The reader and writer share one stream, so the file can be read fully and then
            // rewritten from the start through the same handle.
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            using (var reader = new BinaryReader(fs))
            using (var writer = new BinaryWriter(fs))
            {
                byte[] buff = reader.ReadBytes((int)fs.Length);

                int pos = _rechercherSequence(buff, seqStart);
                bool trouve = false;

                // Each pass overwrites one match and searches again from the start. A replaced
                // spot no longer matches, so the loop ends when no match is left.
                while (pos >= 0)
                {
                    trouve = true;
                    for (int i = 0; i < seqRemp.Length; i++) buff[pos + i] = seqRemp[i];
                    pos = _rechercherSequence(buff, seqStart);
                }

                // The file is rewritten only if something was replaced. The buffer length is
                // unchanged, so writing from offset 0 overwrites the file exactly.
                if (trouve)
                {
                    fs.Seek(0, SeekOrigin.Begin);
                    writer.Write(buff);
                }
            }
        }

        /// <summary>
        /// Makes blank pages of the same sizes, paints the watermark on them first, and then draws
        /// each original page on top as a template, so the page content covers the watermark. Pages
        /// are matched by index, so newDoc.Pages[i] corresponds to sourceDoc.Pages[i].
        /// </summary>
        static void _WatermarkFile(string inFile, string outFile, string texte)
        {
            PdfDocument sourceDoc = new PdfDocument();
            sourceDoc.LoadFromFile(inFile);

            PdfDocument newDoc = new PdfDocument();
            PdfMargins margins = new PdfMargins() { Top = 0, Left = 0, Right = 0, Bottom = 0 };
            foreach (PdfPageBase page in sourceDoc.Pages) newDoc.Pages.Add(page.Size, margins);

            _addWatermark(newDoc, texte);


            for (int i = 0; i < newDoc.Pages.Count; i++)
            {
                PdfTemplate tpl = sourceDoc.Pages[i].CreateTemplate();
                newDoc.Pages[i].Canvas.SetTransparency(1, 1, Spire.Pdf.Graphics.PdfBlendMode.Normal);
                newDoc.Pages[i].Canvas.DrawTemplate(tpl, new PointF(0, 0));
            }

            newDoc.SaveToFile(outFile);
        }

        static void _addWatermark(PdfDocument doc1, string mention)
        {
            foreach (PdfPageBase page in doc1.Pages)
            {
                // The tiling brush is one page in size, so filling the page rectangle draws the
                // text once. It is centred, turned by -35 degrees, in light grey (230,230,230)
                // Helvetica at size 30.
                PdfTilingBrush brush = new PdfTilingBrush(new SizeF(page.Canvas.ClientSize.Width, page.Canvas.ClientSize.Height));
                // Save and Restore bracket the translate and rotate, so the transform applies only
                // to the text drawn between them.
                brush.Graphics.Save();
                brush.Graphics.TranslateTransform(brush.Size.Width / 2, brush.Size.Height / 2);
                brush.Graphics.RotateTransform(-35);
                brush.Graphics.DrawString(mention, new PdfFont(PdfFontFamily.Helvetica, 30), new PdfSolidBrush(new PdfRGBColor(230, 230, 230)), 0, 0, new PdfStringFormat(PdfTextAlignment.Center));
                brush.Graphics.Restore();
                brush.Graphics.SetTransparency(1f);
                page.Canvas.DrawRectangle(brush, new RectangleF(0, 0, page.Canvas.ClientSize.Width, page.Canvas.ClientSize.Height));
            }
        }

        /// <summary>
        /// Loads all inputs first, then appends the pages of each one in list order to a new
        /// document and saves it to outputFile.
        /// </summary>
        static void _merge(List<string> toMerge, string outputFile)
        {
            List<PdfDocument> docs = new List<PdfDocument>();
            foreach (string item in toMerge)
            {
                PdfDocument d = new PdfDocument(item);
                docs.Add(d);
            }

            int compteur = 0;

            PdfDocument res = new PdfDocument();

            foreach (PdfDocument d in docs)
            {
                // Indices 0 to Count-1 copy every page of the document.
                res.InsertPageRange(d, 0, d.Pages.Count - 1);
                compteur += d.Pages.Count;
            }
            res.SaveToFile(outputFile);
        }

        static void _compress(string path)
        {
            // Overwrites the file in place, with fonts compressed and images recompressed at low
            // quality and resized.
            PdfCompressor compressor = new PdfCompressor(path);
            compressor.Options.TextCompressionOptions.CompressFonts = true;

            //Set the compression quality for images, and compress the images in the PDF file
            ImageCompressionOptions options_1 = compressor.Options.ImageCompressionOptions;
            options_1.ImageQuality = ImageQuality.Low;
            options_1.ResizeImages = true;
            options_1.CompressImage = true;

            compressor.CompressToFile(path);
        }

        /// <summary>
        /// Loads the file as RTF when its extension is .rtf and as TXT otherwise, and saves it as a
        /// PDF in the temp folder. For example, "C:\x\lettre.rtf" gives
        /// "&lt;temp&gt;\lettre.rtf.pdf", so two sources with the same file name write to the same
        /// output path.
        /// </summary>
        static string _rtfToPDF(string rtfFile)
        {
            etape = "rtf2pdf";
            string tempFichOutput = Path.Combine(Path.GetTempPath(), Path.GetFileName(rtfFile) + ".pdf");
            Document document1 = new Document();
            try
            {
                if (Path.GetExtension(rtfFile).ToLower() == ".rtf") document1.LoadFromFile(rtfFile, Spire.Doc.FileFormat.Rtf);
                else document1.LoadFromFile(rtfFile, Spire.Doc.FileFormat.Txt);
            }
            catch (Exception e)
            {
                // When loading fails, the source is copied under a new name, relative to the
                // current directory, and loaded once more. A second failure is rethrown with only
                // its message, and the E493/E500 markers stay in logEtape.
                logEtape += " \\\\ Erreur E493:" + e.Message;
                try
                {
                    etape += ".1";
                    String rattrap = Path.GetFileNameWithoutExtension(rtfFile) + "_p2p." + Path.GetExtension(rtfFile);
                    etape += ".2";
                    File.Copy(rtfFile, rattrap, true);
                    etape += ".3";
                    if (Path.GetExtension(rattrap).ToLower() == ".rtf") document1.LoadFromFile(rattrap, Spire.Doc.FileFormat.Rtf);
                    else document1.LoadFromFile(rattrap, Spire.Doc.FileFormat.Txt);
                }
                catch (Exception e2)
                {
                   logEtape += " \\\\Erreur E500\\\\";
                    throw new Exception(e2.Message);
                }
            }
            // Both the direct load and the retry end here, so the PDF is always saved from
            // whichever load succeeded.
            document1.SaveToFile(tempFichOutput, Spire.Doc.FileFormat.PDF);
            return tempFichOutput;
        }
    }
}
