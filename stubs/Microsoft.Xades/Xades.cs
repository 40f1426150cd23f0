// Stand-in for Microsoft.Xades (XAdES signature library, not served): the members LanroBex calls.
// XadesSignedXml is System.Security.Cryptography.Xml.SignedXml plus the XAdES QualifyingProperties
// object (signing time, signing certificate, implied policy), referenced from SignedInfo and
// checked back on reading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Microsoft.Xades
{
    /// <summary>
    /// Builds and checks XAdES signatures on top of SignedXml. AddXadesObject writes the
    /// QualifyingProperties model (signing time, certificate digests and issuer serials, implied
    /// policy) into a signature object. It then adds a reference to that object's SignedProperties
    /// by Id, and makes up an Id when none is set. ComputeSignature copies the objects under a
    /// temporary Signature element, kept in signingContext only while the base signature runs, so
    /// GetIdElement finds the SignedProperties there before it looks in the signed document or the
    /// object data. XadesCheckSignature runs the checks the mask selects, in a fixed order, and
    /// throws a CryptographicException at the first one that fails, so it either throws or returns
    /// true.
    /// </summary>
    [Flags]
    public enum XadesCheckSignatureMasks
    {
        CheckXmldsigSignature = 1,
        CheckSameCertificate = 2,
        CheckQualifyingPropertiesTarget = 4,
        CheckQualifyingProperties = 8,
        AllChecks = 15
    }

    public enum SignatureStandard { XmlDsig, Xades }

    public class DigestMethod { public string Algorithm { get; set; } = SignedXml.XmlDsigSHA1Url; }

    public class CertDigest
    {
        public DigestMethod DigestMethod { get; set; } = new DigestMethod();
        public byte[] DigestValue { get; set; }
    }

    public class IssuerSerial
    {
        public string X509IssuerName { get; set; }
        public string X509SerialNumber { get; set; }
    }

    public class Cert
    {
        public CertDigest CertDigest { get; set; } = new CertDigest();
        public IssuerSerial IssuerSerial { get; set; } = new IssuerSerial();
    }

    public class SigningCertificate { public List<Cert> CertCollection { get; } = new List<Cert>(); }

    public class SignaturePolicyIdentifier { public bool SignaturePolicyImplied { get; set; } }

    public class SignedSignatureProperties
    {
        public DateTime SigningTime { get; set; }
        public SigningCertificate SigningCertificate { get; set; } = new SigningCertificate();
        public SignaturePolicyIdentifier SignaturePolicyIdentifier { get; set; } = new SignaturePolicyIdentifier();
    }

    public class SignedProperties
    {
        public string Id { get; set; }
        public SignedSignatureProperties SignedSignatureProperties { get; set; } = new SignedSignatureProperties();
    }

    public class QualifyingProperties
    {
        public string Target { get; set; }
        public SignedProperties SignedProperties { get; set; } = new SignedProperties();
    }

    public class XadesObject
    {
        public QualifyingProperties QualifyingProperties { get; set; } = new QualifyingProperties();
    }

    public class XadesSignedXml : SignedXml
    {
        public const string XadesNamespaceUri = "http://uri.etsi.org/01903/v1.3.2#";
        public const string SignedPropertiesType = "http://uri.etsi.org/01903#SignedProperties";

        public XadesSignedXml() { }
        public XadesSignedXml(XmlElement signatureElement) : base(signatureElement) { }
        public XadesSignedXml(XmlDocument signatureDocument) : base(signatureDocument) { }

        /// <summary>Xades once the signature holds a QualifyingProperties object.</summary>
        public SignatureStandard SignatureStandard
        {
            get { return FindQualifyingProperties() != null ? SignatureStandard.Xades : SignatureStandard.XmlDsig; }
        }

        /// <summary>
        /// Adds the QualifyingProperties as a signature object and a reference to its
        /// SignedProperties, so the signed properties are covered by the signature.
        /// </summary>
        public void AddXadesObject(XadesObject xadesObject)
        {
            QualifyingProperties qp = xadesObject.QualifyingProperties;
            string spId = string.IsNullOrEmpty(qp.SignedProperties.Id) ? "SignedProperties-" + Guid.NewGuid().ToString("N") : qp.SignedProperties.Id;
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            XmlElement qpEl = doc.CreateElement("xades", "QualifyingProperties", XadesNamespaceUri);
            if (qp.Target != null)
                qpEl.SetAttribute("Target", qp.Target);
            doc.AppendChild(qpEl);
            XmlElement sp = Add(qpEl, "SignedProperties");
            sp.SetAttribute("Id", spId);
            XmlElement ssp = Add(sp, "SignedSignatureProperties");
            SignedSignatureProperties props = qp.SignedProperties.SignedSignatureProperties;
            Add(ssp, "SigningTime").InnerText = XmlConvert.ToString(props.SigningTime, XmlDateTimeSerializationMode.Local);
            XmlElement sc = Add(ssp, "SigningCertificate");
            foreach (Cert cert in props.SigningCertificate.CertCollection)
            {
                XmlElement c = Add(sc, "Cert");
                XmlElement cd = Add(c, "CertDigest");
                XmlElement dm = (XmlElement)cd.AppendChild(doc.CreateElement("ds", "DigestMethod", XmlDsigNamespaceUrl));
                dm.SetAttribute("Algorithm", cert.CertDigest.DigestMethod.Algorithm);
                cd.AppendChild(doc.CreateElement("ds", "DigestValue", XmlDsigNamespaceUrl)).InnerText = Convert.ToBase64String(cert.CertDigest.DigestValue ?? new byte[0]);
                XmlElement isr = Add(c, "IssuerSerial");
                isr.AppendChild(doc.CreateElement("ds", "X509IssuerName", XmlDsigNamespaceUrl)).InnerText = cert.IssuerSerial.X509IssuerName;
                isr.AppendChild(doc.CreateElement("ds", "X509SerialNumber", XmlDsigNamespaceUrl)).InnerText = cert.IssuerSerial.X509SerialNumber;
            }
            XmlElement spi = Add(ssp, "SignaturePolicyIdentifier");
            if (props.SignaturePolicyIdentifier.SignaturePolicyImplied)
                Add(spi, "SignaturePolicyImplied");

            DataObject obj = new DataObject { Data = doc.ChildNodes };
            AddObject(obj);

            Reference reference = new Reference("#" + spId) { Type = SignedPropertiesType };
            reference.AddTransform(new XmlDsigExcC14NTransform());
            AddReference(reference);
        }

        /// <summary>
        /// The signature's objects placed under a Signature element while the digests are
        /// computed, so an element referenced inside an object is canonicalized with the
        /// namespaces it will have in the signature, as the verifier sees it.
        /// </summary>
        private XmlDocument signingContext;

        public new void ComputeSignature()
        {
            XmlDocument context = new XmlDocument { PreserveWhitespace = true };
            XmlElement signature = (XmlElement)context.AppendChild(context.CreateElement("Signature", XmlDsigNamespaceUrl));
            foreach (DataObject obj in Signature.ObjectList)
                signature.AppendChild(context.ImportNode(obj.GetXml(), true));
            signingContext = context;
            try
            {
                base.ComputeSignature();
            }
            finally
            {
                signingContext = null;
            }
        }

        private static XmlElement Add(XmlElement parent, string name)
        {
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement("xades", name, XadesNamespaceUri));
        }

        /// <summary>
        /// Elements carrying an Id inside the signature's objects (the SignedProperties) are found
        /// as well as those of the signed document.
        /// </summary>
        public override XmlElement GetIdElement(XmlDocument document, string idValue)
        {
            XmlElement el = signingContext != null ? FindById(signingContext.DocumentElement, idValue) : null;
            if (el == null && document != null)
                el = base.GetIdElement(document, idValue);
            if (el != null)
                return el;
            foreach (DataObject obj in Signature.ObjectList)
            {
                if (obj.Data == null)
                    continue;
                foreach (XmlNode node in obj.Data)
                {
                    XmlElement found = FindById(node, idValue);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        private static XmlElement FindById(XmlNode node, string id)
        {
            if (node is XmlElement e)
            {
                if (e.GetAttribute("Id") == id || e.GetAttribute("id") == id || e.GetAttribute("ID") == id)
                    return e;
                foreach (XmlNode child in e.ChildNodes)
                {
                    XmlElement found = FindById(child, id);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        private XmlElement FindQualifyingProperties()
        {
            foreach (DataObject obj in Signature.ObjectList)
            {
                XmlElement xml = obj.GetXml();
                XmlNodeList list = xml.GetElementsByTagName("QualifyingProperties", XadesNamespaceUri);
                if (list.Count > 0)
                    return (XmlElement)list[0];
            }
            return null;
        }

        /// <summary>
        /// Runs the checks the mask asks for; a failed check throws a CryptographicException that
        /// names it. True when every asked check passes.
        /// </summary>
        public bool XadesCheckSignature(XadesCheckSignatureMasks masks)
        {
            XmlElement qp = FindQualifyingProperties();
            if ((masks & XadesCheckSignatureMasks.CheckXmldsigSignature) != 0 && !CheckSignature())
                throw new CryptographicException("Signature XMLDSIG invalide");
            if ((masks & XadesCheckSignatureMasks.CheckQualifyingProperties) != 0)
            {
                if (qp == null)
                    throw new CryptographicException("QualifyingProperties absentes");
                XmlElement sp = (XmlElement)qp.GetElementsByTagName("SignedProperties", XadesNamespaceUri)[0];
                if (sp == null || !SignedInfo.References.Cast<Reference>().Any(r => r.Uri == "#" + sp.GetAttribute("Id")))
                    throw new CryptographicException("SignedProperties non signées");
            }
            if ((masks & XadesCheckSignatureMasks.CheckQualifyingPropertiesTarget) != 0)
            {
                if (qp == null || qp.GetAttribute("Target") != "#" + Signature.Id)
                    throw new CryptographicException("Cible des QualifyingProperties incorrecte");
            }
            if ((masks & XadesCheckSignatureMasks.CheckSameCertificate) != 0)
            {
                X509Certificate2 keyCert = KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
                XmlElement digest = qp == null ? null : (XmlElement)qp.GetElementsByTagName("CertDigest", XadesNamespaceUri)[0];
                if (keyCert == null || digest == null)
                    throw new CryptographicException("Certificat de signature absent");
                string algorithm = ((XmlElement)digest.GetElementsByTagName("DigestMethod", XmlDsigNamespaceUrl)[0]).GetAttribute("Algorithm");
                byte[] expected = Convert.FromBase64String(digest.GetElementsByTagName("DigestValue", XmlDsigNamespaceUrl)[0].InnerText);
                HashAlgorithm hash = algorithm == SignedXml.XmlDsigSHA256Url ? (HashAlgorithm)SHA256.Create() : SHA1.Create();
                if (!hash.ComputeHash(keyCert.RawData).SequenceEqual(expected))
                    throw new CryptographicException("Le certificat signataire diffère du SigningCertificate");
            }
            return true;
        }
    }
}
