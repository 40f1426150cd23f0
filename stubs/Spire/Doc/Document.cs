// Stand-in for Spire.Doc's Document (commercial, not served): the members pdf2pdfa calls. A loaded
// document is its path and format; SaveToFile hands it on to LibreOffice (OfficeConverter).
using StandIns;

namespace Spire.Doc
{
    public enum FileFormat
    {
        Rtf,
        Txt,
        PDF,
    }

    public class Document
    {
        private string document;
        private FileFormat format;

        public void LoadFromFile(string fileName, FileFormat fileFormat)
        {
            document = fileName;
            format = fileFormat;
        }

        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            OfficeConverter.Convert(document, Extension(format), fileName, Extension(fileFormat).Substring(1));
        }

        private static string Extension(FileFormat fileFormat)
        {
            switch (fileFormat)
            {
                case FileFormat.Rtf: return ".rtf";
                case FileFormat.PDF: return ".pdf";
                default: return ".txt";
            }
        }
    }
}
