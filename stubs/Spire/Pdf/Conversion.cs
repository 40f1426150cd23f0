// Stand-in for Spire.Pdf's PDF/A converter and compressor (commercial, not served): both rewrite the
// file with Ghostscript (OfficeConverter). Ghostscript writes PDF/A-1b (it does not tag structure).
using System.Collections.Generic;
using System.IO;
using System.Text;
using StandIns;

namespace Spire.Pdf.Conversion
{
    public class PdfStandardsConverter
    {
        private readonly string fileName;

        public PdfStandardsConverter(string fileName)
        {
            this.fileName = fileName;
        }

        public void ToPdfA1A(string fileName)
        {
            OfficeConverter.ToPdfA(this.fileName, fileName);
        }
    }
}

namespace Spire.Pdf.Conversion.Compression
{
    public enum ImageQuality
    {
        Low,
    }

    public class TextCompressionOptions
    {
        public bool CompressFonts { get; set; }
    }

    public class ImageCompressionOptions
    {
        public ImageQuality ImageQuality { get; set; }
        public bool ResizeImages { get; set; }
        public bool CompressImage { get; set; }
    }

    public class CompressionOptions
    {
        public TextCompressionOptions TextCompressionOptions { get; } = new TextCompressionOptions();
        public ImageCompressionOptions ImageCompressionOptions { get; } = new ImageCompressionOptions();
    }

    public class PdfCompressor
    {
        private readonly string fileName;

        public PdfCompressor(string fileName)
        {
            this.fileName = fileName;
        }

        public CompressionOptions Options { get; } = new CompressionOptions();

        public void CompressToFile(string fileName)
        {
            // ImageQuality is never read here, so the /screen preset applies whatever its value.
            // Spire.Pdf sets the quality of recompressed images from it.
            ImageCompressionOptions images = Options.ImageCompressionOptions;
            // ImageQuality.Low: Ghostscript's lowest image settings (JPEG, 72 dpi).
            var options = new List<string> { "-dPDFSETTINGS=/screen", "-dCompressFonts=" + (Options.TextCompressionOptions.CompressFonts ? "true" : "false") };
            if (!images.ResizeImages) options.AddRange(new[] { "-dDownsampleColorImages=false", "-dDownsampleGrayImages=false", "-dDownsampleMonoImages=false" });
            if (!images.CompressImage) options.AddRange(new[] { "-dAutoFilterColorImages=false", "-dColorImageFilter=/FlateEncode", "-dAutoFilterGrayImages=false", "-dGrayImageFilter=/FlateEncode" });
            // A PDF/A source stays PDF/A.
            if (Encoding.ASCII.GetString(File.ReadAllBytes(this.fileName)).Contains("pdfaid:part"))
                OfficeConverter.ToPdfA(this.fileName, fileName, options.ToArray());
            else
                OfficeConverter.Ghostscript(this.fileName, fileName, options.ToArray());
        }
    }
}
