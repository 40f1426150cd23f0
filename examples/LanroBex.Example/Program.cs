using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using cwRibbon;
using LanroBex;

namespace LanroBex.Example
{
    /// <summary>
    /// A host program's use of the LanroBex dialogs: the CPS login (PIN, then the situation),
    /// then the Vitale read, whose chosen beneficiary lands in a cwTextBox. The settings file
    /// (first argument, else lanrobex.ini beside the program) names the PKCS#11 module and the
    /// card readers.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Context.ConfigIniFile = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lanrobex.ini");
            Application.EnableVisualStyles();

            Form host = new Form { Text = "LanroBex.Example", ClientSize = new Size(440, 90), StartPosition = FormStartPosition.CenterScreen };
            Label situation = new Label { Location = new Point(20, 15), AutoSize = true, Text = "Aucune carte CPS" };
            cwTextBox patient = new cwTextBox { Location = new Point(20, 45), Width = 400, Caption = "Patient lu sur la carte Vitale", ShowClear = true };
            host.Controls.Add(situation);
            host.Controls.Add(patient);

            host.Shown += (sender, e) =>
            {
                using (CpsRead cps = new CpsRead { SituationSelector = true, HideSituationsWithoutNumFact = false })
                {
                    if (cps.ShowDialog(host) != DialogResult.OK)
                        return;
                }
                situation.Text = Context.SessionCPS.InfosPS.NomExerc + " - " + Context.SessionCPS.SituationsPS[Context.CPSSituationPSIndex];

                using (VitaleRead vitale = new VitaleRead { OnlyReadVitale = true })
                {
                    if (vitale.ShowDialog(host) != DialogResult.OK)
                        return;
                    T_AsnIdentification ident = vitale.CarteVitale.listeBenef.T_AsnBeneficiaire[0].ident;
                    patient.Text = ident.nomUsuel + " " + ident.prenomUsuel + ", né(e) le " + ident.DateEnClair;
                }
            };
            Application.Run(host);
        }
    }
}
