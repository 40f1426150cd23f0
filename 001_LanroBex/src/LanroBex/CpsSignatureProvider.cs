/*
 * Exposes the CPS card's certificate and private key through the .NET RSA API so that SignedXml
 * can sign with a key that stays on the card. The constructor finds the certificate, and the
 * private key sharing its CKA_ID, in an already logged-in PKCS#11 session; CardRsa then forwards
 * signing calls to the card, either as a hash to prefix (SignHash) or as a block already padded
 * (DecryptValue). The session must stay open for as long as the provider signs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.HighLevelAPI.Factories;

namespace LanroBex
{
    /// <summary>
    /// Signature par la carte CPS : le certificat de la carte et la clé privée de même identifiant
    /// (CKA_ID). La signature est calculée par la carte, dans la session ouverte (PIN accepté) ;
    /// la clé ne la quitte pas.
    /// </summary>
    public class CpsSignatureProvider : SignatureProvider
    {
        public CpsSignatureProvider(cryptoki.Session session)
        {
            ISession pkcs11 = session.Pkcs11Session;
            IObjectAttributeFactory attributes = cryptoki.Cryptoki.Instance.Factories.ObjectAttributeFactory;
            // Takes the first certificate object the session returns; when the card holds several,
            // the search order decides which one is used.
            IObjectHandle certificate = pkcs11.FindAllObjects(new List<IObjectAttribute> { attributes.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE) }).FirstOrDefault();
            if (certificate == null)
                throw new AssertionException("Aucun certificat sur la carte CPS");
            // The values come back in the requested order: index 0 is the certificate's encoded
            // bytes, index 1 its CKA_ID, reused to pick the matching private key.
            List<IObjectAttribute> values = pkcs11.GetAttributeValue(certificate, new List<CKA> { CKA.CKA_VALUE, CKA.CKA_ID });
            Certificate = new X509Certificate2(values[0].GetValueAsByteArray());
            IObjectHandle key = pkcs11.FindAllObjects(new List<IObjectAttribute>
            {
                attributes.Create(CKA.CKA_CLASS, CKO.CKO_PRIVATE_KEY), attributes.Create(CKA.CKA_ID, values[1].GetValueAsByteArray())
            }).FirstOrDefault();
            if (key == null)
                throw new AssertionException("Clé privée du certificat absente de la carte CPS");
            SigningKey = new CardRsa(pkcs11, key, ((RSA)Certificate.PublicKey.Key).ExportParameters(false));
        }

        public override X509Certificate2 Certificate { get; }
        public override AsymmetricAlgorithm SigningKey { get; }

        /// <summary>
        /// Clé RSA de la carte : seule la partie publique est lisible, les signatures passent par
        /// le module PKCS#11.
        /// </summary>
        private class CardRsa : RSA
        {
            /// <summary>
            /// SignHash puts the entry for the hash name before the hash itself; only these two
            /// names can be signed.
            /// </summary>
            private static readonly Dictionary<string, byte[]> digestInfo = new Dictionary<string, byte[]>
            {
                ["SHA1"] = new byte[] { 0x30, 0x21, 0x30, 0x09, 0x06, 0x05, 0x2b, 0x0e, 0x03, 0x02, 0x1a, 0x05, 0x00, 0x04, 0x14 },
                ["SHA256"] = new byte[] { 0x30, 0x31, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x01, 0x05, 0x00, 0x04, 0x20 }
            };

            private readonly ISession session;
            private readonly IObjectHandle key;
            private readonly RSAParameters publicKey;

            public CardRsa(ISession session, IObjectHandle key, RSAParameters publicKey)
            {
                this.session = session;
                this.key = key;
                this.publicKey = publicKey;
                // A 256-byte modulus gives 2048 bits; the single legal size matches the card key.
                KeySizeValue = publicKey.Modulus.Length * 8;
                LegalKeySizesValue = new[] { new KeySizes(KeySizeValue, KeySizeValue, 0) };
            }

            /// <summary>
            /// The mechanism object is disposed after each call; the private-key operation runs on
            /// the card within the session given to the constructor.
            /// </summary>
            private byte[] Sign(CKM mechanism, byte[] data)
            {
                using (IMechanism m = cryptoki.Cryptoki.Instance.Factories.MechanismFactory.Create(mechanism))
                    return session.Sign(m, key, data);
            }

            public override byte[] SignHash(byte[] hash, HashAlgorithmName hashAlgorithm, RSASignaturePadding padding)
            {
                // Any padding other than PKCS#1, such as PSS, or a hash name missing from
                // digestInfo, is refused before reaching the card.
                if (padding != RSASignaturePadding.Pkcs1 || !digestInfo.ContainsKey(hashAlgorithm.Name))
                    throw new CryptographicException("Signature non prise en charge par la carte : " + hashAlgorithm.Name);
                // For SHA256 the 19-byte prefix and the 32-byte hash make a 51-byte block that the
                // card pads to the modulus length and signs.
                return Sign(CKM.CKM_RSA_PKCS, digestInfo[hashAlgorithm.Name].Concat(hash).ToArray());
            }

            /// <summary>
            /// Opération RSA brute sur un bloc déjà mis en forme (le formateur PKCS#1 de Mono passe
            /// par là pour signer).
            /// </summary>
            public override byte[] DecryptValue(byte[] rgb)
            {
                // Left-pads with zeros to the modulus length, so a 255-byte input for a 256-byte
                // modulus gets one leading zero byte; input longer than the modulus makes
                // Array.Copy throw.
                byte[] block = new byte[publicKey.Modulus.Length];
                Array.Copy(rgb, 0, block, block.Length - rgb.Length, rgb.Length);
                return Sign(CKM.CKM_RSA_X_509, block);
            }

            public override RSAParameters ExportParameters(bool includePrivateParameters)
            {
                // Only the public parameters read from the certificate can be exported.
                if (includePrivateParameters)
                    throw new CryptographicException("La clé privée ne quitte pas la carte");
                return publicKey;
            }

            public override void ImportParameters(RSAParameters parameters)
            {
                // The key is tied to the card object, so new parameters cannot be loaded.
                throw new NotSupportedException();
            }
        }
    }
}
