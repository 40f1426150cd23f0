/*
 * Asks for a password in a modal dialog whose controls are laid out in code. OK stays open until
 * ok_Click compares the entry with the password of the row that Medecin.Superviseur reads through
 * medyExt.RootCnx. Cancel closes the dialog with DialogResult.Cancel. A wrong entry shows an
 * error, clears the box and puts the focus back in it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RallaLin.database;
using RallaLin.query;
using RallaLin.UI;

namespace MedyAdmin
{
    /// <summary>
    /// Asks the password of the Superviseur account before a supervisor screen opens. OK only with
    /// the right password; Cancel gives up.
    /// </summary>
    public class DlgLoginSuperviseur : Form
    {
        private readonly MedyExt medyExt;
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Location = new Point(130, 45), Width = 200 };
        private readonly Label lblError = new Label { ForeColor = Color.Firebrick, Location = new Point(12, 76), AutoSize = true };

        public DlgLoginSuperviseur(MedyExt medyExt)
        {
            this.medyExt = medyExt;
            Text = "Connexion superviseur";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(344, 140);
            var intro = new Label { Text = "Cette fonction est réservée au superviseur.", Location = new Point(12, 12), AutoSize = true };
            var l = new Label { Text = "Mot de passe", Location = new Point(12, 48), AutoSize = true };
            // OK gets no DialogResult, so clicking it never closes the form by itself; only
            // ok_Click closes it, and only after a match.
            var ok = new Button { Text = "OK", Location = new Point(174, 104) };
            var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Location = new Point(257, 104) };
            ok.Click += ok_Click;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { intro, l, txtPassword, lblError, ok, cancel });
        }

        private void ok_Click(object sender, EventArgs e)
        {
            GLB_MEDECIN sup = Medecin.Superviseur(medyExt.RootCnx);
            // A null stored password compares as an empty string, so an empty entry matches a row
            // that has no password. No row at all always fails.
            if (sup != null && (sup.mot_passe_medecin ?? string.Empty) == txtPassword.Text)
            {
                // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to
                // the caller.
                DialogResult = DialogResult.OK;
                return;
            }
            // The dialog stays open after a wrong password, so the user can try again any number
            // of times.
            lblError.Text = "Mot de passe incorrect.";
            txtPassword.Clear();
            txtPassword.Select();
        }
    }
}
