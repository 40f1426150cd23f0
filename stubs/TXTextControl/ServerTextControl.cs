// Stand-in for TX Text Control's ServerTextControl (commercial, not served): the members PDFTools
// calls. Load takes the document's path and format; Save hands it on to LibreOffice (OfficeConverter).
using StandIns;

namespace TXTextControl
{
    /// <summary>Formats of Load and Save.</summary>
    public enum StreamType
    {
        RichTextFormat,
        PlainText,
        WordprocessingML,
        MSWord,
        HTMLFormat,
        Adobe_PDF,
    }

    /// <summary>Image options of the PDF export (0: LibreOffice's default).</summary>
    public class SaveSettings
    {
        /// <summary>JPEG quality of the images, 1 (strongest compression) to 100.</summary>
        public int ImageCompressionQuality { get; set; }

        /// <summary>Highest image resolution in dpi: larger images are resampled.</summary>
        public int ImageMaxResolution { get; set; }
    }

    /// <summary>A text engine without window: loads a document and saves it in another format.</summary>
    public class ServerTextControl
    {
        private string document;
        private StreamType documentType;

        public void Create()
        {
            Clear();
        }

        public void Clear()
        {
            document = null;
        }

        public void Load(string path, StreamType streamType)
        {
            document = path;
            documentType = streamType;
        }

        public void Save(string path, StreamType streamType)
        {
            Save(path, streamType, new SaveSettings());
        }

        public void Save(string path, StreamType streamType, SaveSettings settings)
        {
            string target = Extension(streamType).Substring(1);
            string options = "";
            if (settings.ImageCompressionQuality > 0)
                options += ",\"Quality\":{\"type\":\"long\",\"value\":\"" + settings.ImageCompressionQuality + "\"}";
            if (settings.ImageMaxResolution > 0)
                options += ",\"ReduceImageResolution\":{\"type\":\"boolean\",\"value\":\"true\"},\"MaxImageResolution\":{\"type\":\"long\",\"value\":\"" + settings.ImageMaxResolution + "\"}";
            if (streamType == StreamType.Adobe_PDF && options.Length > 0)
                target += ":writer_pdf_Export:{" + options.Substring(1) + "}";
            OfficeConverter.Convert(document, Extension(documentType), path, target);
        }

        private static string Extension(StreamType streamType)
        {
            switch (streamType)
            {
                case StreamType.RichTextFormat: return ".rtf";
                case StreamType.WordprocessingML: return ".docx";
                case StreamType.MSWord: return ".doc";
                case StreamType.HTMLFormat: return ".html";
                case StreamType.Adobe_PDF: return ".pdf";
                default: return ".txt";
            }
        }
    }
}
