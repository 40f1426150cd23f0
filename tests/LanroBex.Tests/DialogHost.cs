using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LanroBex.Tests
{
    /// <summary>
    /// Shows a LanroBex dialog modally, as the host program does, and lets the test act on its
    /// controls. All dialogs run on one UI thread for the whole run (under Xvfb): Mono's WinForms
    /// synchronization context, through which a BackgroundWorker reports, stays bound to the
    /// first thread that used it.
    /// </summary>
    internal sealed class DialogHost<T> where T : Form
    {
        private readonly ManualResetEventSlim closed = new ManualResetEventSlim();
        private Exception crash;
        private DialogResult result;
        public T Form { get; private set; }

        public DialogHost(Func<T> make)
        {
            UiThread.Pump.BeginInvoke((Action)(() =>
            {
                try
                {
                    Form = make();
                    result = Form.ShowDialog();
                }
                catch (Exception e) { crash = e; }
                closed.Set();
            }));
            WaitFor(() => Form != null && Form.IsHandleCreated && Form.Visible, "dialog shown");
        }

        /// <summary>Waits (30 s at most) until the probe, run on the UI thread, is true.</summary>
        public void WaitFor(Func<bool> probe, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < end)
            {
                if (crash != null) throw new Exception(typeof(T).Name + " crashed", crash);
                if (Form != null && Form.IsHandleCreated && On(probe)) return;
                if (closed.IsSet) break;
                Thread.Sleep(100);
            }
            throw new TimeoutException(what + ": " + string.Join(" | ", Form.Controls.OfType<Control>().Where(c => c.Visible).Select(c => c.Name + " " + c.Text)));
        }

        public R On<R>(Func<R> f)
        {
            return (R)UiThread.Pump.Invoke(f);
        }

        public void On(Action a) { UiThread.Pump.Invoke(a); }

        public C Get<C>(string name) where C : Control { return (C)Form.Controls.Find(name, true)[0]; }

        /// <summary>Raises a control's event as the user would (OnKeyDown, OnKeyPress, OnClick...).</summary>
        public void Raise(Control c, string method, EventArgs e)
        {
            On(() => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e }));
        }

        public void Type(Control c, string text)
        {
            foreach (char ch in text) Raise(c, "OnKeyPress", new KeyPressEventArgs(ch));
        }

        public void Key(Control c, Keys key) { Raise(c, "OnKeyDown", new KeyEventArgs(key)); }

        /// <summary>The dialog's result, once it has closed.</summary>
        public DialogResult Result()
        {
            Assert.True(closed.Wait(TimeSpan.FromSeconds(30)), typeof(T).Name + " still open");
            if (crash != null) throw new Exception(typeof(T).Name + " crashed", crash);
            return result;
        }
    }

    internal static class UiThread
    {
        public static readonly Control Pump;

        static UiThread()
        {
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Control pump = null;
            Thread ui = new Thread(() =>
            {
                pump = new Control();
                pump.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ready.Wait();
            Pump = pump;
        }
    }
}
