using System.Windows.Forms;
using Xunit;

namespace LanroBex.Tests
{
    public class CpsReadTests
    {
        /// <summary>
        /// CpsRead as the example opens it, on the SoftHSM2 token (no reader library card: the
        /// token comes from the PKCS#11 slots). A wrong PIN typed in the PIN box is refused and
        /// remembered nowhere; opened again, the right PIN and Enter list both situations (the one
        /// with its billing number first) and the situation chosen becomes the context.
        /// </summary>
        [Fact]
        public void WrongPinRefused_RightPinListsSituations_ChoiceKept()
        {
            CpsTests.PrepareToken();
            Context.SessionCPS?.Close();
            Context.SessionCPS = null;
            Context.SlotCPS = null;
            Context.ClearCPSContext();

            DialogHost<CpsRead> wrong = new DialogHost<CpsRead>(() => new CpsRead { SituationSelector = true, HideSituationsWithoutNumFact = false });
            Control pin = wrong.Get<Control>("txtPIN");
            wrong.Type(pin, "0000");
            Assert.True(wrong.On(() => wrong.Get<Button>("BtPINValidate").Enabled));
            wrong.On(() => wrong.Get<Button>("BtPINValidate").PerformClick());
            wrong.WaitFor(() => wrong.Get<Label>("MemoLog").Visible && wrong.Get<Label>("MemoLog").Text == "Code pin erroné", "PIN refused");
            Assert.Equal(string.Empty, Context.CodePIN);
            wrong.On(() => wrong.Get<Button>("BtClose").PerformClick());
            Assert.Equal(DialogResult.Cancel, wrong.Result());

            DialogHost<CpsRead> right = new DialogHost<CpsRead>(() => new CpsRead { SituationSelector = true, HideSituationsWithoutNumFact = false });
            pin = right.Get<Control>("txtPIN");
            right.Type(pin, TestEnv.UserPin);
            right.Key(pin, Keys.Return);
            ListView situations = right.Get<ListView>("LvCPSSituation");
            right.WaitFor(() => situations.Visible, "situations listed");
            Assert.Equal(new[] { "CABINET DU PARC|1234567", "CLINIQUE DES PINS" }, right.On(() => new[]
            {
                situations.Items[0].Text + "|" + situations.Items[0].SubItems[1].Text, situations.Items[1].Text
            }));
            Assert.True(right.On(() => situations.Items[0].Selected));
            right.On(() => situations.Items[1].Selected = true);
            right.Key(situations, Keys.Return);
            Assert.Equal(DialogResult.OK, right.Result());
            Assert.Equal(TestEnv.UserPin, Context.CodePIN);
            Assert.Equal(2, Context.CPSNoLogSit);
            Assert.Equal(1, Context.CPSSituationPSIndex);
            Assert.Equal(-1, Context.CPSSituationFacturationIndex);
        }
    }
}
