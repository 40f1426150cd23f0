using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Genius.Controls.TreeView;
using Xunit;

namespace LanroBex.Tests
{
    public class VitaleReadTests
    {
        private static readonly string CardFile = Path.Combine(TestEnv.Dir, "vitale.xml");
        internal static readonly string NfcFile = Path.Combine(TestEnv.Dir, "apcv-nfc.txt");
        private static bool readers;

        /// <summary>
        /// The reader stand-ins of the settings: a card is in a reader while its file exists.
        /// </summary>
        internal static void Readers()
        {
            TestEnv.Init();
            if (!readers)
                File.AppendAllText(TestEnv.IniFile, "[Lecteurs]\nCarteVitale=" + CardFile + "\nSansContact=" + NfcFile + "\n");
            readers = true;
            File.Delete(CardFile);
            File.Delete(NfcFile);
        }

        /// <summary>ApCV card data as a smartphone shows it: Base45 of "key=value" lines.</summary>
        internal static readonly string Payload = Base45("numSerie=0123456789\ntype=R\n"
            + "individu=DURAND|DURAND|PAUL|1985-03-12|1|0|185033417204589|185033417204589|01|341|0001\n"
            + "individu=DURAND||LEA|2016-07-02|1|6|216073417201225|185033417204589|01|341|0001");

        private static string Base45(string text)
        {
            const string alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";
            byte[] b = Encoding.UTF8.GetBytes(text);
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < b.Length; i += 2)
                for (int n = i + 1 < b.Length ? b[i] * 256 + b[i + 1] : b[i], k = 0; k < (i + 1 < b.Length ? 3 : 2); k++, n /= 45)
                    s.Append(alphabet[n % 45]);
            return s.ToString();
        }

        private static string[] Names(DialogHost<VitaleRead> dlg, GeniusTreeView grid)
        {
            return dlg.On(() => grid.Nodes.GetNodes().Select(n => ((T_AsnBeneficiaire)n.Data).ident.prenomUsuel).ToArray());
        }

        /// <summary>
        /// A Vitale card with two beneficiaries in the reader: the grid lists both, the first one's
        /// details (with its AMO service period) are shown; the second one chosen goes to the
        /// host's patient finder with the card's names, and the patient the host finds is linked
        /// to the beneficiary returned.
        /// </summary>
        [Fact]
        public void VitaleCard_GridFilled_ChosenBeneficiaryLinkedToFoundPatient()
        {
            Readers();
            ApCVTests.LoginCps();
            File.WriteAllText(CardFile, "<T_AsnDonneesVitale><tech><numSerie>0123456789</numSerie></tech><listeBenef>"
                + "<T_AsnBeneficiaire><ident><nomUsuel>DURAND</nomUsuel><prenomUsuel>PAUL</prenomUsuel><naissance><date>12031985</date></naissance></ident>"
                + "<amo><qualBenef>0</qualBenef><codeRegime>01</codeRegime><listePeriodesDroits><T_AsnPeriode><debut>20250101</debut><fin>20271231</fin></T_AsnPeriode></listePeriodesDroits>"
                + "<service><codeService>01</codeService><periodeService><debut>20250101</debut><fin>20251231</fin></periodeService></service></amo></T_AsnBeneficiaire>"
                + "<T_AsnBeneficiaire><ident><nomUsuel>DURAND</nomUsuel><prenomUsuel>LEA</prenomUsuel><naissance><date>02072016</date></naissance></ident>"
                + "<amo><qualBenef>6</qualBenef><codeRegime>01</codeRegime></amo></T_AsnBeneficiaire></listeBenef></T_AsnDonneesVitale>");
            LPS_Patient asked = null;
            DialogHost<VitaleRead> dlg = new DialogHost<VitaleRead>(() =>
            {
                VitaleRead v = new VitaleRead { LPS = ApCVTests.Lps };
                v.FinderPatients += (sender, e) =>
                {
                    asked = e.Patient;
                    e.Patients.Add(new LPS_Patient { PatientId = 42, Nom = e.Patient.Nom, Prenom = e.Patient.Prenom, Sexe = "F", DateNaiss = new DateTime(2016, 7, 2) });
                };
                return v;
            });
            GeniusTreeView grid = dlg.Get<GeniusTreeView>("GridItem");
            dlg.WaitFor(() => dlg.Get<Panel>("PnlBeneficiaires").Visible, "beneficiaries listed");
            Assert.Equal(new[] { "PAUL", "LEA" }, Names(dlg, grid));
            string[] details = dlg.On(() => dlg.Get<RichTextBox>("rtfBox").Lines);
            Assert.Contains("Droits du " + new DateTime(2025, 1, 1).ToShortDateString() + " au " + new DateTime(2027, 12, 31).ToShortDateString(), details);
            Assert.Equal("du " + new DateTime(2025, 1, 1).ToShortDateString() + " au " + new DateTime(2025, 12, 31).ToShortDateString(),
                details[Array.IndexOf(details, "Service de l'assurance maladie") + 1]);

            dlg.On(() => grid.SelectNode(grid.Nodes[1], 0));
            dlg.Key(grid, Keys.Return);
            GeniusTreeView patients = dlg.Get<GeniusTreeView>("GridPatients");
            dlg.WaitFor(() => patients.Nodes.Count == 1, "patient found");
            Assert.Equal(new[] { "DURAND", "LEA" }, new[] { asked.Nom, asked.Prenom });
            dlg.Key(patients, Keys.Return);
            Assert.Equal(DialogResult.OK, dlg.Result());
            T_AsnBeneficiaire chosen = dlg.Form.CarteVitale.listeBenef.T_AsnBeneficiaire.Single();
            Assert.Equal("LEA", chosen.ident.prenomUsuel);
            Assert.Equal(new[] { 42 }, chosen.PatientIds);
            File.Delete(CardFile);
        }

        /// <summary>
        /// No Vitale card in a reader and ApCV on: the read mode is asked; the QR code typed by the
        /// scanner into the box (sized like the mode panel) is sent to the ApCV service, whose
        /// answer fills the grid; the beneficiary chosen is returned with the card data.
        /// </summary>
        [Fact]
        public void ApCVQrCode_TypedPayloadSentToService_ChosenBeneficiaryReturned()
        {
            Readers();
            ApCVTests.LoginCps();
            DialogHost<VitaleRead> dlg = new DialogHost<VitaleRead>(() => new VitaleRead { LPS = ApCVTests.Lps, OnlyReadVitale = true });
            dlg.WaitFor(() => dlg.Get<Panel>("PnlSelectMode").Visible, "read mode asked");
            dlg.On(() => dlg.Get<Button>("BtVitaleApCVqrcode").PerformClick());
            Panel qr = dlg.Get<Panel>("PnlVitaleApCVqrcode");
            Assert.True(dlg.On(() => qr.Visible && qr.Size == dlg.Get<Panel>("PnlSelectMode").Size));
            dlg.On(() => dlg.Get<TextBox>("TxtVitaleApCVqrcode").AppendText(Payload + "\r\n"));

            GeniusTreeView grid = dlg.Get<GeniusTreeView>("GridItem");
            dlg.WaitFor(() => dlg.Get<Panel>("PnlBeneficiaires").Visible, "beneficiaries listed");
            Assert.Equal(new[] { "PAUL", "LEA" }, Names(dlg, grid));
            Assert.Equal(TestEnv.Sante.ApCV.ContextId(Context.SessionCPS.InfosPS.IdNatPS), dlg.On(() => dlg.Form.ContexteApCV.Identifiant));
            dlg.On(() => grid.SelectNode(grid.Nodes[1], 0));
            dlg.Key(grid, Keys.Return);
            Assert.Equal(DialogResult.OK, dlg.Result());
            Assert.Equal("LEA", dlg.Form.CarteVitale.listeBenef.T_AsnBeneficiaire.Single().ident.prenomUsuel);
            Assert.Equal(Payload, Context.ApCV_DonneesB45);
        }
    }
}
