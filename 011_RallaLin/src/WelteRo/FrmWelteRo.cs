using System;
using System.Drawing;
using System.Windows.Forms;
using RallaLin.library;

namespace WelteRo
{
    /// <summary>
    /// Main window of WelteRo. RallaLin starts it with a macro command line, and forwards later
    /// ones to the running instance (Program.NewInstanceHandler): macroPrepare keeps the command
    /// line and, once the window is loaded, macroExecute acts on it: it opens the database the
    /// command line names (-inifile=, or GynClient's usual search) through Program.medyExt, and
    /// shows what the macro asked (-action=). The database closes with the window.
    /// </summary>
    public class FrmWelteRo : Form
    {
        private string[] _argMacroCommand;
        private readonly Label lblBase = new Label { Dock = DockStyle.Top, Height = 28, Padding = new Padding(6, 6, 0, 0) };
        private readonly ListBox lstMacros = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public FrmWelteRo()
        {
            Text = "WelteRo";
            ClientSize = new Size(640, 360);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(lstMacros);
            Controls.Add(lblBase);
            Load += (s, e) => macroExecute();
            FormClosed += (s, e) => Program.medyExt.CloseDataBase();
        }

        /// <summary>Keeps the command line; runs it at once when the window is already loaded.</summary>
        public void macroPrepare(string[] args)
        {
            _argMacroCommand = args;
            if (IsHandleCreated) macroExecute();
        }

        private void macroExecute()
        {
            if (_argMacroCommand == null) return;
            string[] args = _argMacroCommand;
            _argMacroCommand = null;
            if (Program.medyExt.RootCnx == null || !Program.medyExt.reconnectToDatabase())
            {
                lblBase.Text = Program.medyExt.OpenDataBase(LibString.ArgValue(args, "inifile", string.Empty, " -", "="))
                    ? "Base : " + Program.medyExt.gynClient.DataBaseName
                    : "Base de données inaccessible : " + Program.medyExt.lastError;
            }
            string action = LibString.ArgValue(args, "action", string.Empty, " -", "=");
            lstMacros.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + (action.Length > 0 ? action : "(aucune action)") + "  " + string.Join(" ", args));
            lstMacros.SelectedIndex = lstMacros.Items.Count - 1;
        }
    }
}
