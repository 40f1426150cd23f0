/*
 * Drives both steps of the station updater through its own click handler. Step one, without
 * arguments, checks the share named by the ini file that LocalConfig.ini points to against the
 * station folder. Step two, given -super and an install folder, copies from the temporary update
 * folder into that folder. Each test dates its files, runs the click on a separate STA thread, and
 * checks the collected message texts and the files left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RallaLin.database;
using Xunit;

namespace MajStation.Tests
{
    // Les deux étapes de fMain, lancées par son propre gestionnaire de clic ; les MessageBox sont
    // relevées et fermées par un timer du même thread. Le dossier temporaire est celui de fMain
    // (%CommonAppData%\RallaLin\MAJ_Folder) : MONO_IOMAP=all.
    public class FMainTests : IDisposable
    {
        private static readonly string TempMaj = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RallaLin", "MAJ_Folder");
        // LocalConfig.ini est cherché à côté de RallaLin.dll, le poste à mettre à jour est le dossier de MajStation.exe
        private static readonly string BinDir = Path.GetDirectoryName(typeof(GynClient).Assembly.Location);
        private static readonly string StationDir = Path.GetDirectoryName(typeof(fMain).Assembly.Location);
        private readonly string work = Path.Combine(Path.GetTempPath(), "majstation-" + Guid.NewGuid().ToString("N"));

        public FMainTests()
        {
            Directory.CreateDirectory(work);
            // Files left in the shared update folder by an earlier test would otherwise be taken
            // as part of this test's update.
            if (Directory.Exists(TempMaj)) Directory.Delete(TempMaj, true);
        }

        public void Dispose()
        {
            Directory.Delete(work, true);
            if (Directory.Exists(TempMaj)) Directory.Delete(TempMaj, true);
            // Both files sit in binary folders shared by every test, so they must not outlast the
            // test that wrote them.
            File.Delete(Path.Combine(BinDir, "LocalConfig.ini"));
            File.Delete(Path.Combine(StationDir, "lannevel.exe"));
        }

        private static string Write(string path, string text, DateTime date)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            // The updater compares these dates, so each file gets the one its test case needs.
            File.SetLastWriteTimeUtc(path, date);
            return path;
        }

        // Clic sur bCheck avec ces arguments ; rend les textes des MessageBox montrées
        private static List<string> Click(string[] args, out string lastError)
        {
            var messages = new List<string>();
            string error = null;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // Program.commandLineArgs is set by reflection before the form is built and
                    // stands in for the real command line.
                    typeof(fMain).Assembly.GetType("MajStation.Program").GetField("commandLineArgs").SetValue(null, args);
                    using (var form = new fMain())
                    using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        // MessageBox.Show runs a modal loop on this same thread, which still
                        // dispatches timer ticks every 100 ms; each tick records the text of one
                        // box and closes it, letting the click handler go on.
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form f in Application.OpenForms)
                                if (f.GetType().Name == "MessageBoxForm")
                                {
                                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                                    f.Close();
                                    break;
                                }
                        };
                        timer.Start();
                        typeof(fMain).GetMethod("bCheck_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                        var majFolder = (MajFolder)typeof(fMain).GetProperty("majFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        error = majFolder?.LastMessageError;
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            // WinForms needs an STA thread; an exception thrown on it is kept and rethrown on the
            // test thread after the join.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "fMain bloqué");
            if (failure != null) throw failure;
            lastError = error;
            return messages;
        }

        /// <summary>
        /// Points LocalConfig.ini at an ini file whose Maj entry names the update share, with a
        /// Firebird connection type.
        /// </summary>
        private void Step1Config(string maj)
        {
            File.WriteAllText(Path.Combine(work, "gynelog.ini"), "[CNX]\r\nDataBaseType=FireBird\r\n[CHEMINS]\r\nMaj=" + maj + "\r\n");
            File.WriteAllText(Path.Combine(BinDir, "LocalConfig.ini"), "[RallaLin]\r\nIniFile=" + Path.Combine(work, "gynelog.ini") + "\r\n");
        }

        [Fact]
        public void Step2_CopiesNewAndChangedFilesIntoInstallFolder()
        {
            var old = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var now = DateTime.UtcNow.AddMinutes(-1);
            string install = Path.Combine(work, "station");
            Write(Path.Combine(install, "lannevel.exe"), "v1", old);
            Write(Path.Combine(install, "garde.txt"), "local", now);
            // lannevel.exe is newer in the update folder, garde.txt is older there than the
            // installed copy, and Modeles/lettre.txt exists only there: the first is replaced, the
            // second kept, the third created along with its subfolder.
            Write(Path.Combine(TempMaj, "lannevel.exe"), "v2", now);
            Write(Path.Combine(TempMaj, "garde.txt"), "ancien", old);
            Write(Path.Combine(TempMaj, "Modeles", "lettre.txt"), "nouveau", now);

            var messages = Click(new[] { "-super", install }, out _);

            Assert.Equal(new[] { "Mise à jour terminé." }, messages);
            Assert.Equal("v2", File.ReadAllText(Path.Combine(install, "lannevel.exe")));
            Assert.Equal("nouveau", File.ReadAllText(Path.Combine(install, "Modeles", "lettre.txt")));
            Assert.Equal("local", File.ReadAllText(Path.Combine(install, "garde.txt")));
        }

        [Fact]
        public void Step1_StationUpToDate_SaysSoAndCopiesNothing()
        {
            string share = Path.Combine(work, "share");
            var old = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            Write(Path.Combine(share, "lannevel.exe"), "v1", old);
            // Same content and same date on the share and in the station.
            Write(Path.Combine(StationDir, "lannevel.exe"), "v1", old);
            Step1Config(share);

            var messages = Click(new string[0], out _);

            Assert.Equal(new[] { "Votre station est à jour." }, messages);
            // GetFiles throws on a missing folder, so this also requires that the click left the
            // update folder in place, and empty.
            Assert.Empty(Directory.GetFiles(TempMaj, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void Step1_UpdateFolderWithoutLannevel_ShowsTheError()
        {
            string share = Path.Combine(work, "share");
            Write(Path.Combine(share, "autre.txt"), "x", DateTime.UtcNow);
            Step1Config(share);

            var messages = Click(new string[0], out string lastError);

            Assert.Contains("lannevel.exe", lastError);
            // The error kept by MajFolder is also the one message shown.
            Assert.Equal(new[] { lastError }, messages);
        }
    }
}
