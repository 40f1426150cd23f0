/*
 * Tests the ApCV flow of Reader against the test environment's ApCV service: creating a context
 * from Base45 card data, restoring it and destroying it, plus expiry and unreadable data. LoginCps
 * prepares the CPS token and logs in; every test calls it before any Reader request. Reader and
 * the tests share static Context state (ApCV, ApCV_DonneesB45, the CPS session). Tests therefore
 * reset Context.ApCV first and save the cleared value with ApCVSaveToTemp at the end. Results are
 * checked both on the returned objects and in the request and response XML that Reader logs under
 * TestEnv.LogDir.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using cryptoki;
using LanroBex.ApCV;
using Xunit;

namespace LanroBex.Tests
{
    public class ApCVTests
    {
        /// <summary>
        /// Base45 digit table: a character's index is its value, from 0 to 44.
        /// </summary>
        private const string Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";
        /// <summary>
        /// Namespace of the ApCV authentication request, used to find IdentifiantFacturation.
        /// </summary>
        private static readonly XNamespace Ns = "http://www.sesam-vitale.fr/apcv/auth/1/0";

        /// <summary>The CPS card of CpsTests, its PIN accepted and its first situations chosen.</summary>
        internal static void LoginCps()
        {
            CpsTests.PrepareToken();
            // The session is opened once and reused by later calls, but the PIN login and context
            // clearing run on every call.
            if (Context.SessionCPS == null)
            {
                Cps cps = AssertionFactory.CpsList.Single(c => c.Nom == TestEnv.TokenLabel);
                Context.SlotCPS = new Slot(Cryptoki.Instance, cps.SlotId);
                Context.SessionCPS = Context.SlotCPS.OpenSession(Session.SessionFlag.ReadOnly);
            }
            Context.SessionCPS.Login(Session.UserType.User, TestEnv.UserPin);
            Context.ClearCPSContext();
            Context.CodePIN = TestEnv.UserPin;
        }

        /// <summary>
        /// The software identity sent in the LPS context; its IDAM value LBX01 is checked in the
        /// logged request.
        /// </summary>
        internal static LOGICIEL Lps => new LOGICIEL { Nom = "LanroBex", Version = "1.0", Instance = "tests", IDAM = new IdentiteStringRef { R = "4", Value = "LBX01" } };

        private static string Base45(string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < b.Length; i += 2)
            {
                // Each pair of bytes becomes n = b0*256 + b1; an odd final byte is used alone.
                int n = i + 1 < b.Length ? b[i] * 256 + b[i + 1] : b[i];
                // Emits 3 base-45 digits per pair, or 2 for a lone byte, least significant first.
                // For example, "AB" gives 65*256+66 = 16706 = 11 + 11*45 + 8*2025, so the output
                // is "BB8".
                for (int k = 0; k < (i + 1 < b.Length ? 3 : 2); k++, n /= 45)
                    s.Append(Alphabet[n % 45]);
            }
            return s.ToString();
        }

        /// <summary>Card data as the stand-in reads it: a holder and a child attached to the card.</summary>
        internal static string CardData => Base45("numSerie=0123456789\ntype=T\n"
            + "individu=DURAND|MARTIN|ÉLISE|1985-03-12|1|0|285037505612345|285037505612345|01|751|0001\n"
            + "individu=MARTIN||LÉA|2015-06-01|1|6||285037505612345|01|751|0001");

        /// <summary>
        /// The ApCV reading of VitaleRead: authentication with the card data gives the context and
        /// the card profile (kept in Context.ApCV and saved), the context is then restored, and
        /// destroyed. The requests carry the professional's assertion, the LPS context (its time in
        /// UTC) and are logged.
        /// </summary>
        [Fact]
        public void RequestApCV_ThenRestore_ThenDestroy()
        {
            TestEnv.Init();
            LoginCps();
            Context.ApCV = null;
            Context.ApCV_DonneesB45 = CardData;
            DateTime before = DateTime.UtcNow.AddSeconds(-1);

            AuthentifierUtilisateurProximiteRepType rep = Reader.RequestApCV(Lps, CardData);

            Assert.True(rep != null, Reader.LastError);
            Assert.Same(rep, Context.ApCV);
            string ps = Context.SessionCPS.InfosPS.IdNatPS;
            Assert.Equal(TestEnv.Sante.ApCV.ContextId(ps), rep.ContexteApCV.Identifiant);
            // The window of 29 to 31 minutes brackets the 30-minute validity the environment uses
            // for contexts.
            Assert.InRange(rep.ContexteApCV.DateFinValiditeLocale.ToLocalTime(), DateTime.Now.AddMinutes(29), DateTime.Now.AddMinutes(31));
            Assert.Equal(TypeCarteType.T, rep.ProfilApCV.Identification.type);
            IdentiteAMOType holder = rep.ProfilApCV.Utilisateur.CarteVitaleIndividu.IdentiteAMO;
            // The holder comes from the first individu line: family name, usage name, first name,
            // birth date and rank.
            Assert.Equal(("DURAND", "MARTIN", "ÉLISE", "1985-03-12", "1"), (holder.NomFamille, holder.NomUsage, holder.Prenom, holder.DateNaissance.Value, holder.DateNaissance.rang));
            // The 15-digit number 285037505612345 is split into a 13-digit NIR and the 2-digit key
            // 45.
            Assert.Equal(("2850375056123", "45", "751"), (holder.NIRCertifie.Value, holder.NIRCertifie.cle, holder.ContratAMO.OrganismeAMO.codeCaisse));
            // The second individu line, the child, becomes the only entry of Individu, while the
            // holder is in Utilisateur.
            Assert.Equal("LÉA", rep.ProfilApCV.Individu.Single().CarteVitaleIndividu.IdentiteAMO.Prenom);

            XElement request = XElement.Parse(File.ReadAllText(TestEnv.LogDir + "ApCV01_request.xml"));
            // The SAML NameID of the assertion carries the professional's national id.
            Assert.Equal(ps, request.Descendants(SamlNs + "NameID").Single().Value);
            XElement lps = request.Descendants(XName.Get("ContexteLPS", "urn:siram:lps:ctxlps")).Single();
            Assert.Equal(ps, lps.Element(XName.Get("Emetteur", "urn:siram:lps:ctxlps")).Value);
            Assert.Equal("LBX01", lps.Descendants(XName.Get("IDAM", "urn:siram:lps:ctxlps")).Single().Value);
            // The LPS time is the current UTC time (it used to be shifted by the local offset).
            Assert.InRange(DateTime.Parse(lps.Element(XName.Get("Temps", "urn:siram:lps:ctxlps")).Value, null, System.Globalization.DateTimeStyles.AdjustToUniversal), before, DateTime.UtcNow.AddSeconds(1));
            Assert.Equal("1234567", request.Descendants(Ns + "IdentifiantFacturation").Single().Value);
            Assert.Contains("TokenApCV", File.ReadAllText(TestEnv.LogDir + "ApCV01_response.xml"));

            // Restoring returns the same context and profile that the request created.
            RestituerContexteApCVRepType restored = Reader.RestituerContexteApCV(Lps);
            Assert.Equal(rep.ContexteApCV.Identifiant, restored.ContexteApCV.Identifiant);
            Assert.Equal("ÉLISE", restored.ProfilApCV.Utilisateur.CarteVitaleIndividu.IdentiteAMO.Prenom);

            // Reloading from temp shows that RequestApCV saved the context.
            Context.ApCVLoadFromTemp();
            Assert.Equal(rep.ContexteApCV.Identifiant, Context.ApCV.ContexteApCV.Identifiant);

            DetruireContexteApCVRepType destroyed = Reader.DetruireContexteApCV(Lps);
            Assert.Equal(CodeStatutDetruireContexteApCVType.OK, destroyed.CodeStatut);
            // After a destroy, the service no longer holds a context for this professional, and
            // the card data is cleared.
            Assert.Null(TestEnv.Sante.ApCV.ContextId(ps));
            Assert.Equal(string.Empty, Context.ApCV_DonneesB45);
            // Clears and saves the empty context so later tests start without one.
            Context.ApCV = null;
            Context.ApCVSaveToTemp();
        }

        /// <summary>
        /// SAML 2.0 assertion namespace, used to find NameID in the logged request.
        /// </summary>
        private static readonly XNamespace SamlNs = "urn:oasis:names:tc:SAML:2.0:assertion";

        /// <summary>
        /// An expired context is dropped locally without calling the service, and a new request
        /// then works (the context used to be half cleared, and the next request threw).
        /// </summary>
        [Fact]
        public void ExpiredContext_DroppedLocally_NextRequestWorks()
        {
            TestEnv.Init();
            LoginCps();
            Context.ApCV = null;
            TestEnv.Sante.ApCV.Validity = TimeSpan.FromSeconds(1);
            try
            {
                Assert.NotNull(Reader.RequestApCV(Lps, CardData));
                string ps = Context.SessionCPS.InfosPS.IdNatPS;
                string id = TestEnv.Sante.ApCV.ContextId(ps);
                // Sleeping 1500 ms outlives the 1-second validity, so the context has expired.
                Thread.Sleep(1500);

                // An expired context makes destroy return null without calling the service: the
                // local context is dropped, and the service still holds the same id.
                Assert.Null(Reader.DetruireContexteApCV(Lps));
                Assert.Null(Context.ApCV);
                Assert.Equal(id, TestEnv.Sante.ApCV.ContextId(ps));
                // With no local context left, restoring gives null.
                Assert.Null(Reader.RestituerContexteApCV(Lps));

                TestEnv.Sante.ApCV.Validity = TimeSpan.FromMinutes(30);
                Assert.NotNull(Reader.RequestApCV(Lps, CardData));
                // The new request yields a new context id, not the expired one.
                Assert.NotEqual(id, TestEnv.Sante.ApCV.ContextId(ps));
            }
            finally
            {
                // Runs even when an assertion fails, so other tests keep the 30-minute validity
                // and an empty saved context.
                TestEnv.Sante.ApCV.Validity = TimeSpan.FromMinutes(30);
                Context.ApCV = null;
                Context.ApCVSaveToTemp();
            }
        }

        /// <summary>Card data the service cannot read: no context, the service's error in LastError.</summary>
        [Fact]
        public void UnreadableCardData_Refused_WithTheServiceError()
        {
            TestEnv.Init();
            LoginCps();
            Context.ApCV = null;

            // Lowercase letters are outside the Base45 table, so the service rejects this data.
            Assert.Null(Reader.RequestApCV(Lps, "not base45"));

            Assert.Null(Context.ApCV);
            Assert.Equal("APCV_01 : Données ApCV illisibles", Reader.LastError);
        }
    }
}
