using System.Windows.Forms;
using Xunit;

namespace LanroBex.Tests
{
    public class ProSanteConnectCIBATests
    {
        /// <summary>
        /// The e-CPS sign-in dialog against the stand-in service: it shows the code it sends, polls
        /// through "pending" and closes with OK once the tokens come, the session then open. A user
        /// who refuses on the phone (the RPPS sent with its leading 8) closes it with Cancel.
        /// </summary>
        [Fact]
        public void SignsIn_ThenRefusalCancels()
        {
            TestEnv.Init();
            TestEnv.Psc.PendingPolls = 1;
            DialogHost<ProSanteConnectCIBA> ok = new DialogHost<ProSanteConnectCIBA>(() => new ProSanteConnectCIBA("10001234567"));
            Assert.Equal(DialogResult.OK, ok.Result());
            Assert.Equal(TestEnv.Psc.LastBindingMessage, ok.Get<Label>("LblPSCCode").Text);
            Assert.True(ProSanteConnect.Instance.IsSessionOpened);

            TestEnv.Psc.DeniedLogins.Add("810009999999");
            DialogHost<ProSanteConnectCIBA> refused = new DialogHost<ProSanteConnectCIBA>(() => new ProSanteConnectCIBA("10009999999"));
            refused.WaitFor(() => refused.Get<Label>("label4").Text == "access_denied", "refusal shown");
            Assert.Equal(DialogResult.Cancel, refused.Result());
        }
    }
}
