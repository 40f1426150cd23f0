/*
 * Shows the phone-approval dialog for a CIBA login and drives the exchange from a one-shot timer.
 * When the form is shown the timer fires once, picks a two-digit binding code, displays it and
 * starts the request through ProSanteConnect.Instance. It then polls for tokens until they arrive,
 * the server reports a final error, or the close button sets the cancel flag. The outcome is
 * reported through DialogResult: OK on success, Cancel otherwise.
 */
using System;
using System.Windows.Forms;

namespace LanroBex
{
    public partial class ProSanteConnectCIBA : Form
    {
        private bool _isCanceled;
        /// <summary>
        /// Guards _isCanceled, which the close button or other internal code writes while the
        /// polling loop reads it between awaits.
        /// </summary>
        private readonly Object mLock = "john lock";
        private String RPPS;
        private Boolean forceExit = false;

        private Boolean IsCanceled()
        {
            lock (mLock)
            {
                return _isCanceled;
            }
        }

        internal void SetCanceled()
        {
            lock (mLock)
            {
                _isCanceled = true;
            }
        }

        public ProSanteConnectCIBA(String rpps)
        {
            InitializeComponent();
            RPPS = rpps;

            // The identifier is sent with a leading 8: "1234" becomes "81234", while "8123" is
            // kept as is.
            if (!RPPS.StartsWith("8"))
            {
                RPPS = "8" + RPPS;
            }
        }
        private void ProSanteConnectCIBA_Shown(object sender, EventArgs e)
        {
            timerGo.Enabled = true;
        }

        private async void timerGo_Tick(object sender, EventArgs e)
        {
            // Disabled at once so the handler runs only once per showing, even though the timer
            // keeps a 500 ms interval.
            timerGo.Enabled = false;

            Random generator = new Random();
            // Next(0, 100) yields 0 to 99 and "D2" pads it, so 7 is shown and sent as "07".
            String bindingCode = generator.Next(0, 100).ToString("D2");
            this.LblPSCCode.Text = bindingCode;
            this.LblPSCCode.Show();
            Refresh();

            Application.DoEvents();

            AuthResponse authReqId = null;

            try
            {
                authReqId = await ProSanteConnect.Instance.ExtCibaAuthPost(this.RPPS, bindingCode);
            }
            catch (System.Exception exce)
            {
                System.Media.SystemSounds.Exclamation.Play();
                LblServer.Text = "L'authentification CIBA a échoué";
                label4.Text = "erreur CIBA";
                label5.Text = exce.Message;
                label3.Image = global::LanroBex.Properties.Resources.error_32;
                this.BackColor = System.Drawing.Color.Firebrick;

                label1.Hide();
                label2.Hide();
                this.LblPSCCode.Hide();
                this.LblSmartphone.Hide();
                this.Refresh();
                Application.DoEvents();

                // The error stays on screen for three seconds before the dialog reports Cancel.
                await System.Threading.Tasks.Task.Delay(3000);

                DialogResult = DialogResult.Cancel;
                return;
            }

            // Cancellation is checked only at the top of each pass, so after pressing close the
            // form can wait the polling interval plus 4 s plus a request before it closes.
            while (!IsCanceled())
            {
                // first, waiting
                try
                {
                    await System.Threading.Tasks.Task.Delay(authReqId.interval * 1000);
                    var resp = await ProSanteConnect.Instance.TokenOpenIdCibaPost(authReqId.auth_req_id);

                    // Success requires both tokens; "authorization_pending" or an error-free reply
                    // without tokens falls through and polling continues.
                    if (resp != null && resp.access_token != null && resp.refresh_token != null)
                    {
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    else if (resp != null && resp.error != null && resp.error != "authorization_pending")
                    {
                        System.Media.SystemSounds.Exclamation.Play();
                        LblServer.Text = "L'authentification a échoué";
                        label4.Text = resp.error;
                        label5.Text = resp.error_description;
                        label2.Text = "Vous deviez choisir le numéro...";
                        label1.Text = String.Empty;
                        label3.Image = global::LanroBex.Properties.Resources.error_32;
                        this.BackColor = System.Drawing.Color.Firebrick;
                        Refresh();
                        await System.Threading.Tasks.Task.Delay(5000);
                        Application.DoEvents();
                        DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
                catch (System.Exception)
                {
                }

                // Exceptions from a poll are ignored, and every pass, failed or pending, adds this
                // 4 s to the server-derived wait.
                await System.Threading.Tasks.Task.Delay(4000);
            }

            DialogResult = DialogResult.Cancel;
        }

        private void BtClose_Click(object sender, EventArgs e)
        {
            SetCanceled();
        }
    }
}
