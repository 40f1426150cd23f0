/*
 * Starts the application either as a one-shot command-line converter or as the interactive window.
 * With exactly two arguments, the first being convertQuestionnaire, the second names a pair of
 * files in the temp folder: for example 42 reads QRE 42.ExportMS and writes QRE 42.xml. Any other
 * arguments show MainWindow.
 */
using System;
using System.IO;
using System.Windows;

namespace DoctorConverter
{
    /// <summary>
    /// Logique d'interaction pour App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            var args = e.Args;
            var w = new MainWindow() { CommandLineArguments = args };

            if (args.Length == 2 && args[0] == "convertQuestionnaire")
            {
                var sourceFile = Path.Combine(Path.GetTempPath(), "QRE " + args[1] + ".ExportMS");
                var destFile = Path.Combine(Path.GetTempPath(), "QRE " + args[1] + ".xml");

                if (File.Exists(sourceFile))
                {
                    w.Convert(sourceFile, destFile, true);
                }
                // Shutdown runs even when the source file is missing, so the window is never shown
                // in this mode.
                App.Current.Shutdown();
            }
            else
            {
                w.Show();
            }

            base.OnStartup(e);
        }
    }
}
