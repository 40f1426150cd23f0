/*
 * File and path helpers. Some use kernel32 calls for short paths and byte-range locks; others are
 * plain string scans for the extension, file name and directory. The name scans walk the path from
 * its end and stop at the first '\' or '/', so they work on the string alone and never touch the
 * disk. fileDirectory builds on fileName, and fileExtension drives the format choice in the PDF
 * converter.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;

namespace RallaLin.library
{
    public static class LibFileDir
    {

        /// <summary>
        /// Passed as both the buffer capacity and the size given to GetShortPathName.
        /// </summary>
        private const int MAX_PATH = 255;
        /// <summary>
        /// Access mode given to _lopen so that fileIsLocked opens the file for reading and writing.
        /// </summary>
        private const int OF_READWRITE = 2;
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern int GetShortPathName(
           [MarshalAs(UnmanagedType.LPTStr)] string path
         , [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath
         , int shortPathLength
        );

        /// <summary>
        /// Recupere le chemin court d un fichier.
        /// </summary>
        /// <param name="path">Chemin de base du fichier.</param>
        /// <returns>Returne le chemin court du fichier.</returns>
        public static string GetShortPath(string path)
        {
            // The result is read back from this buffer, which holds at most 255 characters.
            StringBuilder shortPath = new StringBuilder(MAX_PATH);
            GetShortPathName(path, shortPath, MAX_PATH);
            return shortPath.ToString();
        }

        /// <summary>
        ///  Supprime les caracteres invalides de path.
        /// </summary>
        /// <param name="path">Chemin du fichier</param>
        /// <param name="replaceChar">Caractere invalide qui doit etre remplace</param>
        /// <returns>Retourne un nom de fichier correct</returns>
        public static string SanitizeFileName(string path, char replaceChar)
        {
            // Path.GetInvalidFileNameChars includes ':', '\' and '/' on Windows, so a full path is
            // flattened. With '_', "C:\a\b.txt" becomes "C__a_b.txt".
            foreach (var invalidFileNameChar in Path.GetInvalidFileNameChars())
            {
                path = path.Replace(invalidFileNameChar, replaceChar);
            }
            return path;
        }

        /// <summary>
        /// Gets the source files to move (pattern) and move them to agiven destination
        /// </summary>
        /// <remarks>
        /// This method will OVERWRITE existing files.
        /// </remarks>
        /// <param name="sourceDir">The source directory.</param>
        /// <param name="destinationDir">The destination directory.</param>
        /// <param name="pattern">The pattern to move.</param>
        public static bool moveFiles(string sourceDir, string destinationDir, string pattern)
        {
            // Directory.GetFiles runs once here. The Select only maps over that array, so both
            // passes below see the same list of files.
            var srcFilesEnumerator = Directory.GetFiles(sourceDir, pattern)
                .Select(f => new { Source = f, Destination = Path.Combine(destinationDir, Path.GetFileName(f))
            });

            try
            {
                // Every destination is deleted before any move, because File.Move fails when the
                // target exists; File.Delete ignores a path that does not exist. Any exception
                // returns false, and files deleted or moved before it stay that way.
                srcFilesEnumerator.ToList().ForEach(f => File.Delete(f.Destination));
                srcFilesEnumerator.ToList().ForEach(f => File.Move(f.Source, f.Destination));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The dot is included, so "a.tar.gz" gives ".gz".
        /// </summary>
        public static string fileExtension(string fileName)
        {
            return fileExtension(fileName, true);
        }

        /// <summary>
        /// The scan walks back from the end and stops at the first dot or separator. A name without
        /// a dot returns an empty string: "C:\a\readme" gives "".
        /// </summary>
        public static string fileExtension(string fileName, bool includeDot)
        {
            string result = String.Empty;
            bool hasDot = false;

            foreach (char item in fileName.ToCharArray().Reverse())
            {
                if (item == '\\') break;
                if (item == '/') break;
                // Each character is put in front of what has been collected so far, so the
                // extension reads in normal order.
                if (item == '.') { hasDot = true; break; }
                result = item.ToString() + result;
            }
            if (!hasDot) return String.Empty;

            // With includeDot false, "a.tar.gz" gives "gz".
            return (includeDot ? "."
                : "") + result;

        }

        /// <summary>
        /// An empty name stays empty here, while the overload below turns "" into "\".
        /// </summary>
        public static void AppendBackSlash(ref string folderName)
        {

            if (folderName.Length > 0 && !folderName.EndsWith(@"\"))
                folderName = folderName + @"\";
        }

        public static string AppendBackSlash(string folderName)
        {
            if (!folderName.EndsWith(@"\"))
                return folderName = folderName + @"\";

            return folderName;


        }

        public static string fileName(string fullFileName)
        {
            return fileName(fullFileName, true);
        }


        public static string fileName(string fullFileName, bool includeExt)
        {
            string result = String.Empty;
            foreach (char item in fullFileName.ToCharArray().Reverse())
            {
                if (item == '\\') break;
                if (item == '/') break;
                result = item.ToString() + result;
            }

            // Only the text from the last dot is removed, and a leading dot is kept: "a.b.txt"
            // gives "a.b", and ".hidden" stays ".hidden".
            if (!includeExt && result.Contains('.'))
            {
                int pos = result.LastIndexOf('.');
                if (pos > 0) result = result.Remove(pos);
            }
            return result;

        }

        /// <summary>
        /// Removes only the trailing file name. For "C:\x\x" the
        /// result is "C:\x\".
        /// </summary>
        public static string fileDirectory(string fullFileName)
        {

            return fullFileName.Substring(0, fullFileName.Length - fileName(fullFileName, true).Length);
        }

        [DllImport("kernel32.dll")]
        public static extern int LockFile(int hFile, int dwFileOffsetLow,
            int dwFileOffsetHigh, int nNumberOfbytesToLockLow,
            int nNumberOfbytesToLockHigh);

        [DllImport("kernel32.dll")]
        public static extern int _lcreat(string lpPathName, int iAttribute);

        [DllImport("kernel32.dll")]
        private static extern int _lopen(string lpPathName, int iReadWrite);

        [DllImport("kernel32.dll")]
        public static extern int _lclose(int hFile);

        [DllImport("kernel32.dll")]
        public static extern int UnlockFile(int hFile, int dwFileOffsetLow,
            int dwFileOffsetHigh, int nNumberOfbytesToUnlockLow,
            int nNumberOfbytesToUnlockHigh);

        /// <summary>
        /// Opens the file for reading and writing and tries to lock one byte at offset 1. If the
        /// lock succeeds it is released and false is returned. A failed lock reports true,
        /// including the case where the open failed and the handle is not valid.
        /// </summary>
        public static bool fileIsLocked(string fileName)
        {
            bool locked = false;

            int hFile = _lopen(fileName, OF_READWRITE);

            if (LockFile(hFile, 1, 0, 1, 0) != 0)
                UnlockFile(hFile, 1, 0, 1, 0);
            else
                locked = true;

            _lclose(hFile);

            return locked;

        }

        /// <summary>
        /// path is joined to the name by plain concatenation, so it needs its trailing backslash.
        /// If "report.pdf" and "report_1.pdf" both exist, the result is "report_2.pdf". Only the
        /// name is returned, without the path.
        /// </summary>
        public static string UniqueFileName(string path, string filename)
        {
            string tmp_file = Path.GetFileNameWithoutExtension(filename);
            int count = 1;

            while (File.Exists(path + tmp_file + Path.GetExtension(filename)))
            {

                tmp_file = Path.GetFileNameWithoutExtension(filename)
                          + "_" + count++;
            }

            return tmp_file + Path.GetExtension(filename);

        }

        /// <summary>
        /// The CodeBase URI is turned into a local path, so the folder of the running assembly
        /// comes back as an ordinary file-system path.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                Uri uri = new Uri(codeBase);
                return Path.GetDirectoryName(uri.LocalPath);
            }
        }
    }
}
