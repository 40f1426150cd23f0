/*
 * Builds a SoftHSM2 token that stands for the CPS card, then checks the PKCS#11 login and how the
 * card data is read. PrepareToken creates the token once per run under tokenLock. It writes each
 * named value as a public CKO_DATA object whose label is the CPS object name and whose application
 * is "CPS". Field and Record encode these values as one-byte tag, one-byte length and value,
 * wrapped in a 0x30 record. The test opens a read-only session, tries a wrong PIN and then the
 * right one, and checks that the holder, card, situation and billing fields match the bytes
 * written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using cryptoki;
using cryptoki.Internal;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.HighLevelAPI.Factories;
using Xunit;

namespace LanroBex.Tests
{
    public class CpsTests
    {
        /// <summary>
        /// Serialises PrepareToken so that parallel tests initialise the token only once.
        /// </summary>
        private static readonly object tokenLock = new object();
        private static bool tokenReady;

        /// <summary>
        /// One-byte tag, one-byte length, then the value; for example Field(0x82, 0x10) gives 82 01
        /// 10. Because the length is one byte, values must stay under 256 bytes.
        /// </summary>
        private static byte[] Field(int tag, params byte[] value) => new[] { (byte)tag, (byte)value.Length }.Concat(value).ToArray();
        private static byte[] Field(int tag, string text) => Field(tag, Encoding.ASCII.GetBytes(text));
        private static byte[] Record(params byte[][] fields)
        {
            byte[] content = fields.SelectMany(f => f).ToArray();
            // Adds 0x30 and the total length of the fields; for example Record(Field(0x80, 0x00))
            // gives 30 03 80 01 00.
            return new byte[] { 0x30, (byte)content.Length }.Concat(content).ToArray();
        }

        /// <summary>
        /// A SoftHSM2 token standing for the card: created with softhsm2-util, then the CPS data
        /// objects are written as public CKO_DATA objects.
        /// </summary>
        internal static void PrepareToken()
        {
            lock (tokenLock)
            {
                if (tokenReady)
                    return;
                TestEnv.Init();
                // --free uses the first free slot; the token gets the test label, the user PIN and
                // an SO PIN.
                TestEnv.Run("softhsm2-util", "--init-token --free --label \"" + TestEnv.TokenLabel + "\" --pin " + TestEnv.UserPin + " --so-pin 87654321");

                // The expected values below show how the bytes are read as digits. Issuer 80 25
                // reads as "8025", and date 20 24 03 15 reads as 2024-03-15. Billing number 01 23
                // 45 67 reads as "1234567", and 12 34 56 splits into specialty "12", convention
                // "3" and zone "45", with IK "6". CPS_ACTIVITY_03_PS is an empty record followed
                // by zeros, and it must not appear as a situation.
                Dictionary<string, byte[]> objects = new Dictionary<string, byte[]>
                {
                    ["CPS_ID_CARD"] = Record(Field(0x80, 0x80, 0x25), Field(0x81, 0x00, 0x12, 0x34, 0x56), Field(0x82, 0x10),
                        Field(0x83, 0x20, 0x24, 0x03, 0x15), Field(0x84, 0x20, 0x30, 0x03, 0x14)),
                    ["CPS_INFO_PS"] = Record(Field(0x80, 0x00), Field(0x81, "810001234567"), Field(0x82, 10), Field(0x84, "DR MARTIN")),
                    ["CPS_ACTIVITY_01_PS"] = Record(Field(0x80, 0x05), Field(0x81, 0x01), Field(0x83, 0x01), Field(0x84, "CABINET DU PARC"), Field(0x85, "499700001"), Field(0x86, "SA07")),
                    ["CPS_ACTIVITY_02_PS"] = Record(Field(0x80, 0x05), Field(0x81, 0x01), Field(0x83, 0x02), Field(0x84, "CLINIQUE DES PINS"), Field(0x85, "499700002"), Field(0x86, "SA01")),
                    ["CPS_ACTIVITY_03_PS"] = new byte[] { 0x30, 0x00, 0x00, 0x00 },
                    ["CPS_SIT_FACT_01"] = Record(Field(0x80, 0x01), Field(0x81, 0x01, 0x23, 0x45, 0x67), Field(0x82, 0x12, 0x34, 0x56), Field(0x83, 0x01, 0x02, 0x03)),
                };
                // Single throws unless exactly one slot carries the test token's label.
                Slot slot = Cryptoki.Instance.GetSlots(true).Single(s => s.TokenLabel == TestEnv.TokenLabel);
                IObjectAttributeFactory f = Cryptoki.Instance.Factories.ObjectAttributeFactory;
                using (ISession writer = slot.Pkcs11Slot.OpenSession(SessionType.ReadWrite))
                {
                    // The objects are written within a user login, which is closed again before
                    // the session is disposed.
                    writer.Login(CKU.CKU_USER, TestEnv.UserPin);
                    foreach (KeyValuePair<string, byte[]> o in objects)
                    {
                        writer.CreateObject(new List<IObjectAttribute>
                        {
                            f.Create(CKA.CKA_CLASS, CKO.CKO_DATA), f.Create(CKA.CKA_TOKEN, true), f.Create(CKA.CKA_PRIVATE, false),
                            f.Create(CKA.CKA_APPLICATION, "CPS"), f.Create(CKA.CKA_LABEL, o.Key), f.Create(CKA.CKA_VALUE, o.Value)
                        });
                    }
                    writer.Logout();
                }
                // Set only after every object is written; if a step throws, the next call runs the
                // whole preparation again.
                tokenReady = true;
            }
        }

        /// <summary>
        /// The path CpsRead takes without a reader library: the card comes from
        /// AssertionFactory.CpsList, a read-only session is opened, the PIN is checked, then the
        /// holder, card and situations are read from the data objects. Runs under the invariant
        /// culture, where the card dates (day/month/year) used to be refused or swapped.
        /// </summary>
        [Fact]
        public void Login_WrongPinRefused_RightPinOpensSession_CardDataParsed()
        {
            PrepareToken();
            // The caller's culture is saved and restored in finally, because the test switches to
            // the invariant culture to test date parsing.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Cps cps = AssertionFactory.CpsList.Single(c => c.Nom == TestEnv.TokenLabel);
                Context.SessionCPS?.Close(); // an earlier test's session would keep the token logged in
                Context.SlotCPS = new Slot(Cryptoki.Instance, cps.SlotId);
                Context.SessionCPS = Context.SlotCPS.OpenSession(Session.SessionFlag.ReadOnly);

                // Login reports PKCS#11 return codes instead of throwing. A second login on the
                // same session must answer CKR_USER_ALREADY_LOGGED_IN.
                Assert.Equal(CK_RV.CKR_PIN_INCORRECT, Context.SessionCPS.Login(Session.UserType.User, "0000"));
                Assert.Equal(CK_RV.CKR_OK, Context.SessionCPS.Login(Session.UserType.User, TestEnv.UserPin));
                Assert.Equal(CK_RV.CKR_USER_ALREADY_LOGGED_IN, Context.SessionCPS.Login(Session.UserType.User, TestEnv.UserPin));
                Context.ClearCPSContext();
                Context.CodePIN = TestEnv.UserPin;

                Session session = Context.SessionCPS;
                Assert.Equal("810001234567", session.InfosPS.IdNatPS);
                Assert.Equal(TypeCPX.CPS, session.InfosPS.TypeCPX);
                Assert.Equal("10", session.InfosPS.CodeProfession);
                Assert.Equal("DR MARTIN", session.InfosPS.NomExerc);
                Assert.Equal("8025", session.IdCard.IdEmetteur);
                Assert.Equal(10, session.IdCard.CategorieCarte);
                Assert.Equal(new DateTime(2024, 3, 15), session.IdCard.DateEmis);
                Assert.Equal(new DateTime(2030, 3, 14), session.IdCard.DateFinVal);
                // Only the two filled activity records are listed, numbered in order; the empty
                // third one is skipped.
                Assert.Equal(new[] { "1/ CABINET DU PARC (499700001)", "2/ CLINIQUE DES PINS (499700002)" }, session.SituationsPS.Select(s => s.ToString()));
                CPS3_SitFacturation fact = session.SituationsFacturation.Single();
                Assert.Equal(1, fact.NoLogSit);
                Assert.Equal("1234567", fact.IdFacturation);
                // The three bytes 12 34 56 give specialty, convention, zone and IK, in that order.
                Assert.Equal(new[] { "12", "3", "45", "6" }, new[] { fact.CodeSpecialite, fact.CodeConvention, fact.CodeZoneTarifaire, fact.CodeIK });
                Assert.True(Context.CheckCPS());
                Assert.False(Context.PinRequired());
                Assert.Equal(TestEnv.TokenLabel, Context.CarteCPS.Nom);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
