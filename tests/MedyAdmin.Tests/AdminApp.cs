using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MedyAdmin.Tests
{
    /// <summary>
    /// Runs MedyAdmin as its Main does (Program.Main with a command line) on a UI thread of its
    /// own, and lets the test find its windows and act on them on that thread.
    /// </summary>
    public sealed class AdminApp : IDisposable
    {
        private static readonly Type Program = typeof(FrmMedyAdmin).Assembly.GetType("MedyAdmin.Program");
        private readonly Thread ui;
        public Exception Crash;

        public AdminApp(params string[] args)
        {
            ui = new Thread(() =>
            {
                try { Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args }); }
                catch (Exception e) { Crash = e; }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static T Static<T>(string name) { return (T)Program.GetField(name).GetValue(null); }
        public FrmMedyAdmin Main { get { return Static<FrmMedyAdmin>("fMain"); } }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Waits until <paramref name="probe"/> gives a value (or true), 20 s at most.</summary>
        public T WaitFor<T>(Func<T> probe, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < end)
            {
                if (Crash != null) throw new Exception("MedyAdmin crashed", Crash);
                T v = default(T);
                try { v = probe(); } catch (InvalidOperationException) { } catch (ArgumentException) { }
                if (v is bool ? (bool)(object)v : v != null) return v;
                Thread.Sleep(100);
            }
            throw new TimeoutException(what);
        }

        /// <summary>The visible window of type T (a dialog shown modally included).</summary>
        public T Window<T>() where T : Form
        {
            return WaitFor(() => Application.OpenForms.Cast<Form>().ToList().OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated), typeof(T).Name);
        }

        public Form Window(string typeName)
        {
            return WaitFor(() => Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible && f.IsHandleCreated), typeName);
        }

        /// <summary>Runs <paramref name="a"/> on the UI thread (posted, so that a modal dialog it opens does not block the test).</summary>
        public void Post(Control c, Action a) { c.BeginInvoke(a); }

        public T On<T>(Control c, Func<T> f) { return (T)c.Invoke(f); }

        public void On(Control c, Action a) { c.Invoke(a); }

        /// <summary>Logs in through the starter dialog.</summary>
        public void Login(string user, string password)
        {
            Form wiz = Window("WizStarter");
            ComboBox users = Field<ComboBox>(wiz, "cboUser");
            WaitFor(() => On(users, () => users.Items.Count > 0), "users");
            On(wiz, () =>
            {
                users.SelectedItem = users.Items.Cast<object>().First(u => u.ToString() == user);
                Field<TextBox>(wiz, "txtPassword").Text = password;
                Field<Button>(wiz, "btnOK").PerformClick();
            });
        }

        public void Dispose()
        {
            FrmMedyAdmin f = Main;
            try
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList().Where(x => x.Modal))
                    open.Invoke((Action)(() => open.DialogResult = DialogResult.Cancel));
                if (f != null && !f.IsDisposed && f.IsHandleCreated) f.Invoke((Action)f.Close);
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
            ui.Join(20000);
            Program.GetField("fMain").SetValue(null, null);
            Program.GetField("currentUser").SetValue(null, null);
        }
    }
}
