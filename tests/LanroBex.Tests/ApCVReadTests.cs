using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LanroBex.Tests
{
    public class ApCVReadTests
    {
        /// <summary>
        /// ApCVRead captures the ApCV card data for the host: the first line of what the QR
        /// scanner types, then, from a smartphone laid on the contactless reader, the data file
        /// read through PC/SC (several READ BINARY chunks).
        /// </summary>
        [Fact]
        public void QrCodeAndNfc_PayloadCaptured()
        {
            VitaleReadTests.Readers();
            ApCVTests.LoginCps();
            DialogHost<ApCVRead> qr = new DialogHost<ApCVRead>(() => new ApCVRead());
            qr.On(() => qr.Get<Button>("BtVitaleApCVqrcode").PerformClick());
            qr.On(() => qr.Get<TextBox>("TxtVitaleApCVqrcode").AppendText(VitaleReadTests.Payload + "\r\nSUITE"));
            Assert.Equal(DialogResult.OK, qr.Result());
            Assert.Equal(VitaleReadTests.Payload, Context.ApCV_DonneesB45);

            string nfc = VitaleReadTests.Payload + VitaleReadTests.Payload;
            Assert.True(nfc.Length > 2 * 255);
            File.WriteAllText(VitaleReadTests.NfcFile, nfc);
            DialogHost<ApCVRead> phone = new DialogHost<ApCVRead>(() => new ApCVRead());
            phone.On(() => phone.Get<Button>("BtVitaleApCVnfc").PerformClick());
            Assert.Equal(DialogResult.OK, phone.Result());
            Assert.Equal(nfc, Context.ApCV_DonneesB45);
            File.Delete(VitaleReadTests.NfcFile);
        }
    }
}
