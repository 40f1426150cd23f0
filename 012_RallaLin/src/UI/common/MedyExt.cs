using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RallaLin.database;

namespace RallaLin.UI
{
    /// <summary>
    /// The database session of a RallaLin program (MedyAdmin, WelteRo): the client settings read
    /// from gynelog.ini, the shared connection, and the user logged in.
    /// </summary>
    public class MedyExt
    {
        public GynClient gynClient = new GynClient();
        public Connexion RootCnx;
        /// <summary>code_medecin of the user logged in (what -autologin= gives back).</summary>
        public int userId;
        public string lastError = string.Empty;

        /// <summary>
        /// Reads the settings (the ini given, or GynClient's usual search when empty) and opens the
        /// connection. Returns false with lastError set when either fails.
        /// </summary>
        public bool OpenDataBase(string iniFile)
        {
            try
            {
                gynClient = new GynClient();
                if (!gynClient.loadClientConfig(iniFile ?? string.Empty))
                {
                    lastError = gynClient.lastError;
                    return false;
                }
                RootCnx = new Connexion { connectionString = gynClient.ConnectionString, DatabaseProvider = gynClient.DatabaseProvider };
                if (RootCnx.DatabaseProvider == Connexion.mysql) RootCnx.SetLastInsertIdCommand(gynClient.DataBaseType);
                if (!RootCnx.Open())
                {
                    lastError = RootCnx.lastError;
                    return false;
                }
            }
            catch (Exception e)
            {
                lastError = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>Opens the connection again if it was closed.</summary>
        public bool reconnectToDatabase()
        {
            if (RootCnx == null) return false;
            if (RootCnx.gynCnx == null || RootCnx.gynCnx.State != ConnectionState.Open) return RootCnx.Open();
            return true;
        }

        public void CloseDataBase()
        {
            if (RootCnx != null) RootCnx.Close();
        }

        /// <summary>
        /// Asks the user for a new password when his is empty, or when <paramref name="force"/> is
        /// set. Returns 1 (changed because it was empty) or 2 (changed on request): the caller
        /// reloads the user; 0 when an empty password was not replaced: the caller stops; -1 when
        /// nothing changed.
        /// </summary>
        public int User_PasswordChange(int code_medecin, bool force)
        {
            var user = new GLB_MEDECIN(RootCnx);
            if (!user.loadFromDB(code_medecin)) return -1;
            if (!force && !string.IsNullOrEmpty(user.mot_passe_medecin)) return -1;
            using (var dlg = new DlgPasswordChange(user.ToString(), force))
            {
                if (dlg.ShowDialog() != DialogResult.OK) return force ? -1 : 0;
                user.mot_passe_medecin = dlg.NewPassword;
            }
            if (!user.saveToDB())
            {
                lastError = user.lastError;
                return force ? -1 : 0;
            }
            return force ? 2 : 1;
        }
    }

    /// <summary>New password, typed twice.</summary>
    internal class DlgPasswordChange : Form
    {
        internal readonly TextBox txtNew = new TextBox { UseSystemPasswordChar = true, Width = 220 };
        internal readonly TextBox txtConfirm = new TextBox { UseSystemPasswordChar = true, Width = 220 };
        internal readonly Label lblError = new Label { ForeColor = Color.Firebrick, AutoSize = true };
        public string NewPassword { get { return txtNew.Text; } }

        public DlgPasswordChange(string userName, bool force)
        {
            Text = "Changement du mot de passe";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(400, 190);
            var intro = new Label { AutoSize = true, Location = new Point(12, 12), Text = userName + (force ? " : nouveau mot de passe." : " : votre mot de passe est vide, choisissez-en un.") };
            var l1 = new Label { AutoSize = true, Location = new Point(12, 48), Text = "Nouveau mot de passe" };
            var l2 = new Label { AutoSize = true, Location = new Point(12, 80), Text = "Confirmation" };
            txtNew.Location = new Point(165, 45);
            txtConfirm.Location = new Point(165, 77);
            lblError.Location = new Point(12, 112);
            var ok = new Button { Text = "OK", Location = new Point(222, 150) };
            var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Location = new Point(305, 150) };
            ok.Click += (s, e) =>
            {
                if (txtNew.Text.Length == 0) lblError.Text = "Le mot de passe ne peut être vide.";
                else if (txtNew.Text != txtConfirm.Text) lblError.Text = "Les deux saisies diffèrent.";
                else DialogResult = DialogResult.OK;
            };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { intro, l1, l2, txtNew, txtConfirm, lblError, ok, cancel });
        }
    }
}
