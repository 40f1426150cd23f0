/*
 * Checks that assertions signed through the card's signature provider verify against the card's
 * certificate, and that a change after signing breaks verification. CardCertificate writes an RSA
 * key and its certificate onto the SoftHSM2 token once per run, under a lock, and caches a
 * public-only copy. The test plugs one CpsSignatureProvider into the assertion factory and the
 * VIHF provider, then signs through each of them. Each result is checked by Verify, which uses
 * SignedXml on a private copy of the element. The finally block sets both providers back to null
 * whatever the outcome.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;
using LanroBex.DMP;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.HighLevelAPI.Factories;
using SanteServicesStandIn;
using Xunit;

namespace LanroBex.Tests
{
    public class AssertionSignatureTests
    {
        /// <summary>
        /// Guards cardCertificate, so concurrent first calls write the token objects only once.
        /// </summary>
        private static readonly object sync = new object();
        /// <summary>
        /// Null until the first CardCertificate call has written the key and certificate objects.
        /// </summary>
        private static X509Certificate2 cardCertificate;

        /// <summary>
        /// The card's signature key and its certificate (made by openssl), written on the SoftHSM2
        /// token as a private key and a certificate object sharing their CKA_ID.
        /// </summary>
        private static X509Certificate2 CardCertificate()
        {
            lock (sync)
            {
                // LoginCps runs on every call, before the cache test, so callers that get the
                // cached certificate still go through it.
                ApCVTests.LoginCps();
                if (cardCertificate != null)
                    return cardCertificate;
                X509Certificate2 cert = SanteServer.CreateCertificate(Path.Combine(TestEnv.Dir, "card"));
                // ExportParameters(true) includes the private parts (D, P, Q, DP, DQ, InverseQ);
                // each becomes one CKA attribute of the private key object below.
                RSAParameters k = ((RSA)cert.PrivateKey).ExportParameters(true);
                IObjectAttributeFactory f = cryptoki.Cryptoki.Instance.Factories.ObjectAttributeFactory;
                using (ISession writer = Context.SlotCPS.Pkcs11Slot.OpenSession(SessionType.ReadWrite))
                {
                    // The token is already logged in through the session of LoginCps.
                    writer.CreateObject(new List<IObjectAttribute>
                    {
                        f.Create(CKA.CKA_CLASS, CKO.CKO_PRIVATE_KEY), f.Create(CKA.CKA_KEY_TYPE, CKK.CKK_RSA), f.Create(CKA.CKA_TOKEN, true), f.Create(CKA.CKA_PRIVATE, true),
                        f.Create(CKA.CKA_SIGN, true), f.Create(CKA.CKA_ID, new byte[] { 1 }), f.Create(CKA.CKA_LABEL, "CPS_SIGN"),
                        f.Create(CKA.CKA_MODULUS, k.Modulus), f.Create(CKA.CKA_PUBLIC_EXPONENT, k.Exponent), f.Create(CKA.CKA_PRIVATE_EXPONENT, k.D),
                        f.Create(CKA.CKA_PRIME_1, k.P), f.Create(CKA.CKA_PRIME_2, k.Q), f.Create(CKA.CKA_EXPONENT_1, k.DP), f.Create(CKA.CKA_EXPONENT_2, k.DQ), f.Create(CKA.CKA_COEFFICIENT, k.InverseQ)
                    });
                    // CKA_PRIVATE false on the certificate object lets it be read without a login,
                    // unlike the key.
                    writer.CreateObject(new List<IObjectAttribute>
                    {
                        f.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE), f.Create(CKA.CKA_CERTIFICATE_TYPE, CKC.CKC_X_509), f.Create(CKA.CKA_TOKEN, true), f.Create(CKA.CKA_PRIVATE, false),
                        f.Create(CKA.CKA_ID, new byte[] { 1 }), f.Create(CKA.CKA_LABEL, "CPS_SIGN"), f.Create(CKA.CKA_SUBJECT, cert.SubjectName.RawData), f.Create(CKA.CKA_VALUE, cert.RawData)
                    });
                }
                // Built from RawData alone, so the cached certificate carries only the public key;
                // verifying needs nothing more.
                cardCertificate = new X509Certificate2(cert.RawData);
                return cardCertificate;
            }
        }

        private static bool Verify(XmlElement signedElement, X509Certificate2 certificate)
        {
            // PreserveWhitespace keeps the signed text byte for byte; normalised whitespace would
            // change the digests and fail the check.
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(signedElement.OuterXml);
            SignedXml signed = new SignedXml(doc);
            signed.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // With verifySignatureOnly set to true, only the signature value is checked against
            // the certificate's key; the chain and key usages are not validated.
            return signed.CheckSignature(certificate, true);
        }

        /// <summary>
        /// With the card's signature provider, the professional's assertion (ApCV, ePrescription)
        /// and the DMP VIHF are signed by the token's key and verified with the card's
        /// certificate; an altered VIHF no longer verifies.
        /// </summary>
        [Fact]
        public void Assertions_SignedByTheCardKey()
        {
            TestEnv.Init();
            X509Certificate2 card = CardCertificate();
            CpsSignatureProvider provider = new CpsSignatureProvider(Context.SessionCPS);
            Assert.Equal(card.Thumbprint, provider.Certificate.Thumbprint);
            // The provider's key stays on the token, so asking for its private parameters must
            // throw, which shows that signing is not done with an in-memory copy.
            Assert.Throws<CryptographicException>(() => ((RSA)provider.SigningKey).ExportParameters(true));
            Context.AssertionFactory.InitFactory(Context.CarteCPS, null, Context.SessionCPS);
            Context.AssertionFactory.PSSignatureProvider = provider;
            VihfProvider.Instance.SignatureProvider = provider;
            try
            {
                XElement assertion = Context.AssertionFactory.CreateAssertions(false).Single();
                XmlDocument assertionDoc = new XmlDocument { PreserveWhitespace = true };
                assertionDoc.Load(assertion.CreateReader());
                Assert.True(Verify(assertionDoc.DocumentElement, card));

                // The security header's first child is the signed VIHF, which is verified as is
                // and then altered.
                XmlElement vihf = SoapHeaderBuilder.GetHeaderSecurity(true, "12345678901234567890", "1.2.250.1.213.1.4.2", null, false).Element;
                XmlElement signedVihf = (XmlElement)vihf.FirstChild;
                Assert.True(Verify(signedVihf, card));
                XmlElement nameId = (XmlElement)signedVihf.GetElementsByTagName("NameID", "urn:oasis:names:tc:SAML:2.0:assertion")[0];
                // Changing NameID after signing changes the digest of the signed content, so the
                // same Verify call must now return false.
                nameId.InnerText = "899999999999";
                Assert.False(Verify(signedVihf, card));
            }
            finally
            {
                Context.AssertionFactory.PSSignatureProvider = null;
                VihfProvider.Instance.SignatureProvider = null;
            }
        }
    }
}
