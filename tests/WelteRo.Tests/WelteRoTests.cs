/*
 * Starts the WelteRo program inside the test process by invoking its private static Main through
 * reflection on a dedicated STA thread. It passes the fixture's ini file and a first action, then
 * waits until the static main form is visible and has a handle. Tests read private fields and
 * controls through reflection and marshal each read to the UI thread. A second launch is simulated
 * by calling NewInstanceHandler on the UI thread; the message box it opens is found among the open
 * forms, read and closed. Dispose cancels any modal dialog and closes the main form so Main can
 * return, then waits for the thread.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using RallaLin.Tests;
using Xunit;

namespace WelteRo.Tests
{
    /// <summary>
    /// WelteRo started as its Main does (on a UI thread of the test); a second launch is driven
    /// through Program.NewInstanceHandler, on the UI thread, as the Visual Basic base calls it.
    /// </summary>
    public class WelteRoTests : IClassFixture<FirebirdDb>, IDisposable
    {
        /// <summary>
        /// The Program type comes from the form's assembly, and its members fMain, medyExt, Main
        /// and NewInstanceHandler are all reached by reflection.
        /// </summary>
        private static readonly Type Program = typeof(FrmWelteRo).Assembly.GetType("WelteRo.Program");
        private readonly FirebirdDb db;
        private readonly Thread ui;
        private readonly FrmWelteRo main;

        public WelteRoTests(FirebirdDb db)
        {
            this.db = db;
            // Main runs on this thread until its main form closes, so the thread lives as long as
            // the test instance.
            ui = new Thread(() => Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "-inifile=" + db.Ini, "-action=premiere" } }));
            // Windows Forms needs a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Waiting for the handle matters: Invoke on the form would throw before the handle
            // exists.
            main = WaitFor(() => { var f = (FrmWelteRo)Program.GetField("fMain").GetValue(null); return f != null && f.Visible && f.IsHandleCreated ? f : null; });
        }

        public void Dispose()
        {
            // The open forms are copied first because closing dialogs changes the collection.
            // Modal dialogs are cancelled before the main form is closed.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList().Where(x => x.Modal))
                f.Invoke((Action)(() => f.DialogResult = DialogResult.Cancel));
            main.Invoke((Action)main.Close);
            // The join is limited to 20 seconds and its result is ignored, so a hung UI thread
            // does not block the test run.
            ui.Join(20000);
        }

        private static T WaitFor<T>(Func<T> probe) where T : class
        {
            // 200 tries at 100 ms each give about 20 seconds before a TimeoutException.
            for (int i = 0; i < 200; i++)
            {
                T v = null;
                // These two exceptions can occur while a form is still being created or its list
                // is changing; they count as not ready yet.
                try { v = probe(); } catch (InvalidOperationException) { } catch (ArgumentException) { }
                if (v != null) return v;
                Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        private string[] Macros()
        {
            var list = (ListBox)typeof(FrmWelteRo).GetField("lstMacros", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            // The list items are read on the UI thread that owns the control.
            return (string[])main.Invoke((Func<string[]>)(() => list.Items.Cast<string>().ToArray()));
        }

        private void SecondLaunch(params string[] commandLine)
        {
            var e = new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(commandLine), false);
            // BeginInvoke is used because the handler can show a modal message box; Invoke would
            // block here until that box closed, and Message could never close it.
            main.BeginInvoke((Action)(() => Program.GetMethod("NewInstanceHandler").Invoke(null, new object[] { null, e })));
        }

        /// <summary>The text of the message box the program shows, which is then closed.</summary>
        private static string Message()
        {
            // The box is recognised by its type name and must be visible.
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            // Closing the box with OK lets the pending handler call finish.
            box.Invoke((Action)(() => box.DialogResult = DialogResult.OK));
            return text;
        }

        [Fact]
        public void FirstStart_TakesItsMacro_OnTheDatabaseItNames()
        {
            // The first launch's action adds exactly one macro.
            string[] macros = WaitFor(() => Macros().Length == 1 ? Macros() : null);
            Assert.Contains("premiere", macros[0]);
            var lblBase = (Label)typeof(FrmWelteRo).GetField("lblBase", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            // The label must name the database file from the fixture's ini.
            Assert.Equal("Base : " + db.File, (string)main.Invoke((Func<string>)(() => lblBase.Text)));
            var medyExt = (RallaLin.UI.MedyExt)Program.GetField("medyExt").GetValue(null);
            Assert.Equal(System.Data.ConnectionState.Open, medyExt.RootCnx.gynCnx.State);
        }

        [Fact]
        public void SecondLaunch_IsTakenOnlyWithTheTimeKey()
        {
            // Waiting for the first macro makes the later count of one mean that none of the
            // rejected launches added anything.
            WaitFor(() => Macros().Length == 1 ? "" : null);

            // A launch with no arguments is refused with the first message.
            SecondLaunch();
            Assert.Equal("Ne peut être démarré en dehors de RallaLin", Message());
            SecondLaunch("-action=sanscle");
            Assert.Equal("Appel incorrect, ne peut être démarré en dehors de RallaLin", Message());
            // The key is the launch time formatted as MMyyyyHHdd; a key built from an hour ago is
            // refused.
            SecondLaunch("-specialKey=" + DateTime.Now.AddHours(-1).ToString("MMyyyyHHdd"), "-action=vieillecle");
            Assert.Equal("Appel incorrect, ne peut être démarré en dehors de RallaLin", Message());
            // None of the refused launches added a macro.
            Assert.Single(Macros());

            // A key built from the current hour is accepted, and its action becomes the second
            // macro.
            SecondLaunch("-specialKey=" + DateTime.Now.ToString("MMyyyyHHdd"), "-action=seconde");
            string[] macros = WaitFor(() => Macros().Length == 2 ? Macros() : null);
            Assert.Contains("seconde", macros[1]);
        }
    }
}
