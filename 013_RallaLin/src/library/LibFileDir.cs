using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.IO;
using System.Runtime.InteropServices; // For DllImport

namespace RallaLin.library
{
	public static class LibFileDir
	{
		/// <summary>
		/// Buffer size for the short path. A longer result does not fit, and GetShortPath then
		/// gives back nothing useful.
		/// </summary>
		const int MAX_PATH = 255;
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		private static extern int GetShortPathName(
		[MarshalAs(UnmanagedType.LPTStr)] string path,
		[MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath,
		int shortPathLength);

		[DllImport("kernel32.dll")]
		public static extern int LockFile(int hFile, int dwFileOffsetLow, int dwFileOffsetHigh, int nNumberOfbytesToLockLow, int nNumberOfbytesToLockHigh);

		[DllImport("kernel32.dll")]
		public static extern int _lcreat(string lpPathName, int iAttribute);

		[DllImport("kernel32.dll")]
		public static extern int _lclose(int hFile);

		[DllImport("kernel32.dll")]
		private static extern int _lopen(string lpPathName, int iReadWrite);

		[DllImport("kernel32.dll")]
		public static extern int UnlockFile(int hFile, int dwFileOffsetLow, int dwFileOffsetHigh, int nNumberOfbytesToUnlockLow, int nNumberOfbytesToUnlockHigh);

		public static string GetShortPath(string path)
		{
			StringBuilder shortPath = new StringBuilder(MAX_PATH);
			// The return value is not checked, so on failure the result is whatever the buffer
			// holds, typically an empty string.
			GetShortPathName(path, shortPath, MAX_PATH);
			return shortPath.ToString();
		}

		public static string SanitizeFileName(string path, char replaceChar)
		{
			foreach (char car in System.IO.Path.GetInvalidFileNameChars())
			{
				path = path.Replace(car, replaceChar);
			}
			return path;
		}

		// move files
		public static bool moveFiles(string sourceDir, string destinationDir, string pattern)
		{
			// The query is lazy, so each ToList below lists the source folder again.
			var realIndexedFiles = from file in Directory.GetFiles(sourceDir, pattern)
								   let destination = Path.Combine(destinationDir, Path.GetFileName(file))
								   select new { Source = file, Destination = destination };
			try
			{
				// Every destination is deleted first because File.Move throws when the target
				// exists. An error partway leaves some files moved and returns false.
				realIndexedFiles.ToList()
					.ForEach(f => File.Delete(f.Destination))
				;
				realIndexedFiles.ToList()
					.ForEach(f => File.Move(f.Source, f.Destination))
				;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Return the extension of the fileName, including the dot, ex:  fileName = C:\Tool.exe,
		/// return:.exe
		/// </summary>
		/// <param name="fileName">the full file name to be parsed</param>
		/// <returns>return the extension of the fileName (with the dot)</returns>
		public static string fileExtension(string fileName)
		{
			return (fileExtension(fileName, true));
		}

		/// <summary>
		/// Return the extension of the fileName, ex:  fileName = C:\Tool.exe,
		/// return:exe when includeDot=false
		/// </summary>
		/// <param name="fileName">the name of the file</param>
		/// <param name="includeDot">when true the returns value like this: (.exe), when false (exe)</param>
		/// <returns>the file extension</returns>
		public static string fileExtension(string fileName, bool includeDot)
		{
			string revFileNameExt = string.Empty;
			bool hasDot = false;
			// Scans backward until a dot or a separator. A name with no dot returns an empty string,
			// so "C:\dir\README" gives "".
			foreach (char car in fileName.ToCharArray().Reverse())
			{
				if (car == '\\') break;
				if (car == '/') break;
				if (car == '.') { hasDot = true; break; }
				revFileNameExt = car.ToString() + revFileNameExt;
			}
			if (!hasDot) return string.Empty;
			return (includeDot ? "." : string.Empty) + revFileNameExt;
		}

		public static void AppendBackSlash(ref string folderName)
		{
			// An empty name stays empty, unlike the overload below, which turns "" into "\".
			if ((folderName.Length > 0) && (!folderName.EndsWith("\\")))
			{
				folderName = folderName + @"\";
			}
		}

		public static string AppendBackSlash(string folderName)
		{
			if (!folderName.EndsWith("\\"))
			{
				return folderName = folderName + @"\";

			}
			return folderName;
		}

		public static string fileName(string fullFileName)
		{
			return (fileName(fullFileName, true));
		}

		public static string fileName(string fullFileName, bool includeExt)
		{
			string revFileName = string.Empty;

			foreach (char car in fullFileName.ToCharArray().Reverse())
			{
				if (car == '\\') break;
				if (car == '/') break;
				revFileName = car.ToString() + revFileName;
			}

			if (!includeExt && revFileName.Contains('.'))
			{
				int i = revFileName.LastIndexOf('.');
				// i > 0 keeps names that start with a dot, such as ".gitignore", whole.
				if (i > 0)
				{
					revFileName = revFileName.Remove(i);
				}
			}
			return revFileName;
		}

		public static string fileDirectory(string fullFileName)
		{
			// Removes only the trailing file name, so a folder carrying the same text as the
			// file name is kept.
			return fullFileName.Substring(0, fullFileName.Length - fileName(fullFileName, true).Length);
		}

		public static bool fileIsLocked(string fileName)
		{
			bool retour = false;
			// Open File
			int f = File.Exists(fileName) ? _lopen(fileName, 2) : _lcreat(fileName, 0);

			// Lock First Byte
			if (LockFile(f, 1, 0, 1, 0) != 0)
			{
				// Unlock First Byte
				UnlockFile(f, 1, 0, 1, 0);
			}
			else retour = true;

			// Close File
			_lclose(f);
			return retour;
		}

		public static string AssemblyDirectory
		{
			get
			{
				return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
			}
		}
		public static string UniqueFileName(string path, string filename)
		{
			string fileNameWithOutExtension = Path.GetFileNameWithoutExtension(filename);
			int nbForNewFile = 1;
			// path must already end with a separator. Tries name, name_1, name_2 and so on until
			// one is free, and returns the name only, without path.
			while (File.Exists(path + fileNameWithOutExtension + Path.GetExtension(filename)))
			{
				fileNameWithOutExtension = Path.GetFileNameWithoutExtension(filename) + "_" + nbForNewFile.ToString();
				nbForNewFile++;
			}
			return fileNameWithOutExtension + Path.GetExtension(filename);
		}
	}

	public class CMemIni : IniFile
	{
		public CMemIni() : base()
		{
		}
	}
}
