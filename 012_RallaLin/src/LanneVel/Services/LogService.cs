/*
 * Sets up file logging through System.Diagnostics.Trace and writes start and end banners.
 * InitializeLog first rotates the log under the common application data RallaLin folder once the
 * log has reached the size limit. It then attaches an auto-flushing writer to both Trace and
 * Console, so it must run before Logger.Log output reaches the file. Logger.Log formats each line
 * and swallows any error.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace LanneVel.Services
{
    internal static class LogService
    {
        /// <summary>
        /// Rotation is checked only when logging is configured, so within one run the file can grow
        /// past this size.
        /// </summary>
        private static readonly int maxFileSizeInBytes = 1 * 1000 * 1000; // 1 Mo
        private static readonly int maxFileCount = 5;
        private static readonly string logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RallaLin");

        private static void ConfigureFileLogging() 
        {
            Directory.CreateDirectory(logPath);
            var logFilePath = Path.Combine(logPath, $"lannevel.log");

            // 🔹 Rotation : si > maxFileSizeInBytes, on renomme
            if (File.Exists(logFilePath) && new FileInfo(logFilePath).Length >= maxFileSizeInBytes)
            {
                // Rotation simple : shift des anciens logs
                for (int i = maxFileCount - 1; i > 0; i--)
                {
                    // With maxFileCount 5, i runs from 4 down to 1: lannevel_4 moves to _5,
                    // replacing it, and so on down to _1 moving to _2. This frees _1 for the
                    // current file.
                    var oldFile = Path.Combine(logPath, $"lannevel_{i}.log");
                    var newFile = Path.Combine(logPath, $"lannevel_{i + 1}.log");
                    if (File.Exists(oldFile))
                    {
                        if (File.Exists(newFile))
                            File.Delete(newFile);
                        File.Move(oldFile, newFile);
                    }
                }

                // Fichier principal → devient *_1.log
                File.Move(logFilePath, Path.Combine(logPath, "lannevel_1.log"));

                // Et on recrée un log vide
                File.Create(logFilePath).Close();
            }

            // 🔹 TextWriterTraceListener au lieu de DefaultTraceListener
            var listener = new TextWriterTraceListener(new StreamWriter(logFilePath, append: true) { AutoFlush = true });

            Trace.Listeners.Add(listener);
            Console.SetOut(listener.Writer); // redirige aussi Console.WriteLine

        }
        public static void InitializeLog() 
        {
            ConfigureFileLogging();

            Logger.Log("_________________________________________", false);
            Logger.Log("|                                         |");
            Logger.Log("|    Début d'exécution de LanneVel    |");
            Logger.Log("|_________________________________________|");
            // A null message is not equal to "", so this writes a timestamp with nothing after it,
            // while FinalizeLog's "" writes a blank line.
            Logger.Log(null);
        }

        public static void FinalizeLog() 
        {
            Logger.Log(" _________________________________________");
            Logger.Log("|                                         |");
            Logger.Log("|     Fin d'exécution de LanneVel     |");
            Logger.Log("|_________________________________________|");
            Logger.Log("");
        }


    }

    public static class Logger
    {
        public static void Log(string message, bool showTime = true)
        {
            try
            {
                // An empty string gives a blank line; any other message gets a date-time prefix,
                // or a run of spaces in its place when showTime is false.
                Trace.WriteLine(
                    message == "" ? "" :
                    showTime ? $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} - {message}" : $"                       {message}");
            }
            catch { }
        }
    }
}
