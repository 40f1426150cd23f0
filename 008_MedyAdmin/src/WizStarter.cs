/*
 * Shows a small login dialog, then records who logged in. The constructor builds the controls and
 * wires Load and Shown. Load opens the database, fills the groupes dictionary, and lists only the
 * users mayLogIn accepts, which reads that dictionary. Shown runs after Load and uses that
 * filtered list for the automatic login. A click on Connexion checks the password through
 * Medecin.medecinLogin, and both paths end in accept, which fills Program's user state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RallaLin.database;
using RallaLin.library;
using RallaLin.query;

namespace MedyAdmin
{
    /// <summary>
    /// Start of MedyAdmin: opens the database the settings name (-inifile=, or GynClient's usual
    /// search), then lets a user who may log in pick his name and give his password. -autologin=
    /// with a user's code logs that user in without asking (the elevated restart of FrmMedyAdmin
    /// passes it). On success Program.currentUser and currentUserGroup are filled and the result
    /// is OK.
    /// </summary>
    public class WizStarter : Form
    {
        private readonly ComboBox cboUser = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, 58), Width = 250 };
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Location = new Point(130, 92), Width = 250 };
        private readonly Label lblError = new Label { ForeColor = Color.Firebrick, Location = new Point(12, 124), Size = new Size(370, 34) };
        private readonly Button btnOK = new Button { Text = "Connexion", Location = new Point(214, 166), Width = 80 };
        /// <summary>
        /// Its DialogResult lets this button close the dialog with Cancel without any handler.
        /// </summary>
        private readonly Button btnCancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Location = new Point(300, 166), Width = 80 };
        private readonly string[] args;
        private Dictionary<int, GLB_GROUPE> groupes = new Dictionary<int, GLB_GROUPE>();

        public WizStarter(string[] args)
        {
            this.args = args;
            Text = FrmMedyAdmin.MainFormTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = true;
            ClientSize = new Size(394, 204);
            var title = new Label { Text = "Administration de RallaLin", Font = new Font("Segoe UI", 12F, FontStyle.Bold), ForeColor = Color.FromArgb(0, 128, 192), Location = new Point(12, 12), AutoSize = true };
            var l1 = new Label { Text = "Utilisateur", Location = new Point(12, 61), AutoSize = true };
            var l2 = new Label { Text = "Mot de passe", Location = new Point(12, 95), AutoSize = true };
            btnOK.Click += btnOK_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { title, l1, cboUser, l2, txtPassword, lblError, btnOK, btnCancel });
            Load += WizStarter_Load;
            Shown += WizStarter_Shown;
        }

        private void WizStarter_Load(object sender, EventArgs e)
        {
            // The ini file path defaults to an empty string. On failure the error is shown,
            // Connexion is disabled and the user list stays empty, so only Annuler is left.
            if (!Program.medyExt.OpenDataBase(LibString.ArgValue(args, "inifile", string.Empty, " -", "=")))
            {
                lblError.Text = "Base de données inaccessible : " + Program.medyExt.lastError;
                btnOK.Enabled = false;
                return;
            }
            Connexion cnx = Program.medyExt.RootCnx;
            // The dictionary must be built before the next line filters users with mayLogIn.
            // ToDictionary throws if two groups share a code.
            groupes = Medecin.groupes(cnx, null, true).ToDictionary(g => g.code_groupe);
            cboUser.Items.AddRange(Medecin.medecins(cnx).Where(mayLogIn).ToArray());
            // The first user is selected beforehand. An empty list leaves no selection, and a
            // click then does nothing.
            if (cboUser.Items.Count > 0) cboUser.SelectedIndex = 0;
            txtPassword.Select();
        }

        private void WizStarter_Shown(object sender, EventArgs e)
        {
            int code;
            // A missing or non-numeric autologin value returns without effect. Only a user already
            // in the filtered list is accepted, and no password is asked.
            if (!int.TryParse(LibString.ArgValue(args, "autologin", string.Empty, " -", "="), out code)) return;
            GLB_MEDECIN user = cboUser.Items.Cast<GLB_MEDECIN>().FirstOrDefault(m => m.code_medecin == code);
            if (user != null) accept(user);
        }

        /// <summary>
        /// A user's own peut_se_loguer decides (-1 may log in, -10 administration only), or his
        /// group's when his is 0; 0 on both refuses.
        /// </summary>
        private bool mayLogIn(GLB_MEDECIN m)
        {
            GLB_GROUPE g;
            // The user's own value is tested first. For example, 0 with group -10 is accepted, and
            // 0 with an unknown group is refused.
            return m.peut_se_loguer != 0 || (groupes.TryGetValue(m.code_groupe, out g) && g.peut_se_loguer != 0);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var chosen = cboUser.SelectedItem as GLB_MEDECIN;
            if (chosen == null) return;
            // Null names are passed as empty strings. The returned user must carry the chosen
            // code, so another user with the same name whose password matches is refused.
            GLB_MEDECIN user = Medecin.medecinLogin(Program.medyExt.RootCnx, chosen.nom ?? string.Empty, chosen.prenom ?? string.Empty, txtPassword.Text);
            if (user == null || user.code_medecin != chosen.code_medecin)
            {
                lblError.Text = "Mot de passe incorrect.";
                txtPassword.Clear();
                txtPassword.Select();
                return;
            }
            accept(user);
        }

        private void accept(GLB_MEDECIN user)
        {
            Program.currentUser = user;
            // The group is loaded again from the database instead of being taken from groupes.
            Program.currentUserGroup = new GLB_GROUPE(Program.medyExt.RootCnx);
            Program.currentUserGroup.loadFromDB(user.code_groupe);
            Program.medyExt.userId = user.code_medecin;
            // Setting DialogResult closes the modal dialog and returns OK to its caller.
            DialogResult = DialogResult.OK;
        }
    }
}
