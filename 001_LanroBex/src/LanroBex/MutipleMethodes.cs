/*
 * Describes a Vitale card and builds SAML assertions from one. CarteVitale holds the reader name,
 * serial, state and a CarteVitaleInfo. The two assertion classes accept only a
 * VitaleSignatureProvider, whose card serial they pass to the inherited build. Setters marked
 * internal can only be called from code in the same assembly.
 */
namespace LanroBex {
    using System;

    public class CarteVitaleInfo {
        /// <summary>
        /// Until card data is read, the type is Unknown, the nature is R, the answer-to-reset is a
        /// zero-filled 32-byte buffer, and the manufacturer and key are null.
        /// </summary>
        public CarteVitaleInfo() {
            Type = CarteVitaleType.Unknown;
            Nature = CarteVitaleNature.R;
            AnswerToReset = new byte[32];
            ManufacturerId = null;
            Key = null;
        }

        public CarteVitaleType Type { get; internal set; }
        public CarteVitaleNature Nature { get; internal set; }
        public byte[] AnswerToReset { get; internal set; }
        public string ManufacturerId { get; internal set; }
        public string Key { get; internal set; }
    }

    public class CarteVitale {
        public CarteVitale() {
            Lecteur = "";
            Serial = "";
            State = CarteVitaleState.Inconnu;
            Info = new CarteVitaleInfo( );
        }
        public string Lecteur { get; set; }
        public ushort CodeMica { get; internal set; }
        public string Serial { get; internal set; }
        public CarteVitaleState State { get; internal set; }
        public CarteVitaleInfo Info { get; internal set; }
        public string SignatureAlgorithm { get; internal set; }
        public uint SlotId { get; set; }

        /// <summary>
        /// Gives "reader / key". While Info.Key is still null, the concatenation leaves the part
        /// after the slash empty.
        /// </summary>
        public override string ToString() { return this.Lecteur + " / " + this.Info.Key; }
    }

    internal class SamlApCVAssertion : SamlAssertion {
        internal SamlApCVAssertion(VitaleSignatureProvider signature)
            : base(signature) { }
        public string Issuer { get; set; }
        internal System.Xml.Linq.XDocument Build() {
            VitaleSignatureProvider siginfo;
            // Any other provider type throws AssertionException before build runs, because the
            // serial is read from the provider's card.
            if (this.SignatureProvider is VitaleSignatureProvider) {
                siginfo = (VitaleSignatureProvider)this.SignatureProvider;
            }
            else {
                throw new AssertionException("L'élément de Signature est incompatible avec la carte Vitale");
            }
            return build(false, null, this.Issuer, "VITALE", siginfo.Vitale.Serial, true);
        }
    }

    internal class SamlVitaleAssertion : SamlAssertion {
        internal SamlVitaleAssertion(VitaleSignatureProvider signature)
            : base(signature) { }
        public string Issuer { get; set; }
        internal System.Xml.Linq.XDocument Build(bool avecSignature) {
            VitaleSignatureProvider siginfo;
            if (this.SignatureProvider is VitaleSignatureProvider) {
                siginfo = (VitaleSignatureProvider)this.SignatureProvider;
            }
            else {
                throw new AssertionException("L'élément de Signature est incompatible avec la carte Vitale");
            }
            // Unlike SamlApCVAssertion, the caller chooses the signature flag, and the final build
            // argument is false instead of true.
            return build(avecSignature, null, this.Issuer, "VITALE", siginfo.Vitale.Serial, false);
        }
    }
}
