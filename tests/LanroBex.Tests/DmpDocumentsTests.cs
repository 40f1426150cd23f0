/*
 * Tests two DMP helpers: the XAdES signature of a CDA document, and an XDS provide-and-register
 * request. The signing test computes the C14N-with-comments SHA-1 digest of the document itself
 * and compares it with the manifest reference named after the document OID. It then verifies the
 * signature, changes that digest and expects both checks to throw. The request test builds a
 * document entry, a submission set, a classification node and a HasMember association around one
 * document id. It then serializes the request with XML.Serialize, reads it back and compares each
 * part. The signing certificate is created on first use and shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Bravizo.Utils;
using LanroBex.DMP;
using LanroBex.DMP.DocumentRepository;
using LanroBex.Xades;
using SanteServicesStandIn;
using Xunit;

namespace LanroBex.Tests
{
    public class DmpDocumentsTests
    {
        /// <summary>
        /// The comment inside the document counts, because the manifest digest is taken over the
        /// canonical form with comments; removing it would change the expected value.
        /// </summary>
        private const string Cda = "<ClinicalDocument xmlns=\"urn:hl7-org:v3\"><title>Compte rendu de consultation</title><!-- version 1 --><component>Examen normal.</component></ClinicalDocument>";

        /// <summary>
        /// Lazy, so the certificate is created in the test directory the first time it is needed
        /// and reused after that.
        /// </summary>
        private static readonly Lazy<X509Certificate2> certificate = new Lazy<X509Certificate2>(() => SanteServer.CreateCertificate(Path.Combine(TestEnv.Dir, "signature")));

        private static XmlDocument Document(string xml)
        {
            // Whitespace is kept so that loading does not alter text covered by a digest.
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>The XAdES check DMPUtils.checkSignature runs on a signature.</summary>
        private static bool Check(XmlDocument signature)
        {
            ExtendedSignedXml xades = new ExtendedSignedXml();
            xades.LoadXml((XmlElement)signature.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // Checks the XML-DSig value, that the signed-properties certificate is the signing
            // one, and the qualifying properties and what they target; a failure throws
            // CryptographicException rather than returning false.
            return xades.XadesCheckSignature(Microsoft.Xades.XadesCheckSignatureMasks.CheckXmldsigSignature | Microsoft.Xades.XadesCheckSignatureMasks.CheckSameCertificate
                | Microsoft.Xades.XadesCheckSignatureMasks.CheckQualifyingPropertiesTarget | Microsoft.Xades.XadesCheckSignatureMasks.CheckQualifyingProperties);
        }

        /// <summary>
        /// The IHE XAdES signature of a document for the DMP: its manifest holds the digest of the
        /// document (canonical form with comments); the signature is verified, then refused once
        /// its manifest is altered.
        /// </summary>
        [Fact]
        public void XadesSignature_Verified_ThenTamperedRefused()
        {
            TestEnv.Init();
            XmlDocument cda = Document(Cda);

            // The first OID becomes the manifest reference URI "urn:oid:1.2.250.1.999.1.1", and
            // "IHE_SIG_01" becomes the Id of the signature's root element.
            byte[] bytes = DMPUtils.getXadesSignature(cda, "1.2.250.1.999.1.1", "1.2.250.1.999.1.2", "IHE_SIG_01", certificate.Value);

            // The signature bytes are read as UTF-8 text into a whitespace-preserving document.
            XmlDocument signature = Document(Encoding.UTF8.GetString(bytes));
            XmlDsigC14NWithCommentsTransform c14n = new XmlDsigC14NWithCommentsTransform();
            c14n.LoadInput(cda);
            XmlNamespaceManager ns = new XmlNamespaceManager(signature.NameTable);
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            // The digest is computed here from the document alone, so the assertion checks what
            // DMPUtils put in the manifest rather than the signature's own result.
            Assert.Equal(Convert.ToBase64String(c14n.GetDigestedOutput(SHA1.Create())),
                signature.SelectSingleNode("//ds:Manifest/ds:Reference[@URI='urn:oid:1.2.250.1.999.1.1']/ds:DigestValue", ns).InnerText);
            Assert.Equal("IHE_SIG_01", signature.DocumentElement.GetAttribute("Id"));
            Assert.True(Check(signature));
            DMPUtils.checkSignature(signature);

            XmlNode digest = signature.SelectSingleNode("//ds:Manifest/ds:Reference[@URI='urn:oid:1.2.250.1.999.1.1']/ds:DigestValue", ns);
            // A SHA-1 digest is 20 bytes; any other 20-byte value no longer matches the document,
            // so both checks below must throw.
            digest.InnerText = Convert.ToBase64String(new byte[20]);
            Assert.Throws<CryptographicException>(() => Check(signature));
            Assert.Throws<CryptographicException>(() => DMPUtils.checkSignature(signature));
        }

        /// <summary>
        /// A document submission to the DMP repository, built with the DMPUtils helpers (document
        /// entry with its slots, classification and patient identifier, submission set, HasMember
        /// association) and the document content, written as XML and read back.
        /// </summary>
        [Fact]
        public void XdsProvideAndRegisterRequest_BuiltAndReadBack()
        {
            // The INSC value is used as the first part of the patient identifier, followed by the
            // "^^^&OID&ISO" suffix.
            string ins = DMPUtils.INSC("ELISE", "850312", "285037505612345");
            // The id "Document01" ties the entry to its classification, its external identifier,
            // the association target and the document content below.
            ExtrinsicObjectType entry = DMPUtils.createRepoExtrinsicObject("Document01", "text/xml", "urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1",
                new[] { DMPUtils.createRepoSlot("creationTime", "20240312101500"), DMPUtils.createRepoSlot("languageCode", "fr-FR") },
                "Compte rendu", "Compte rendu de consultation",
                new[] { DMPUtils.createRepoClassification("urn:uuid:f0306f51-975f-434e-a61c-c59651d33983", "cl01", "Document01", "11488-4",
                    new[] { DMPUtils.createRepoSlot("codingScheme", "2.16.840.1.113883.6.1") }, "Note de consultation") },
                new[] { DMPUtils.createRepoExternalIdentifier("ei01", "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427", "Document01", ins + "^^^&1.2.250.1.213.1.4.2&ISO", "XDSDocumentEntry.patientId") });
            RegistryPackageType submission = new RegistryPackageType
            {
                id = "SubmissionSet01",
                Slot = new[] { DMPUtils.createRepoSlot("submissionTime", "20240312101600") },
                Name = DMPUtils.createRepoInternationalStringType("Soumission")
            };
            // The items are in the order that the type assertion below expects after reading back.
            ProvideAndRegisterDocumentSetRequestType request = new ProvideAndRegisterDocumentSetRequestType
            {
                SubmitObjectsRequest = new SubmitObjectsRequest
                {
                    RegistryObjectList = new RegistryObjectListType
                    {
                        Items = new IdentifiableType[]
                        {
                            entry, submission,
                            DMPUtils.createRepoClassificationNode("urn:uuid:a54d6aa5-d40d-43f9-88c5-b4633d873bdd", "SubmissionSet01", "cl02", null),
                            DMPUtils.createRepoAssociation("urn:oasis:names:tc:ebxml-regrep:AssociationType:HasMember", "as01", null, "SubmissionSet01", "Document01", "SubmissionSetStatus", "Original")
                        }
                    }
                },
                Document = new[] { new ProvideAndRegisterDocumentSetRequestTypeDocument { id = "Document01", Value = Encoding.UTF8.GetBytes(Cda) } }
            };

            // Formatting here is System.Xml.Formatting, and it produces indented output;
            // deserializing must ignore that whitespace.
            string xml = XML.Serialize(request, Formatting.Indented);
            ProvideAndRegisterDocumentSetRequestType back = XML.Deserialize<ProvideAndRegisterDocumentSetRequestType>(xml);

            Assert.Contains("<ExtrinsicObject", xml);
            Assert.Contains("urn:oasis:names:tc:ebxml-regrep:xsd:lcm:3.0", xml);
            IdentifiableType[] items = back.SubmitObjectsRequest.RegistryObjectList.Items;
            // Serialization keeps the item order, and the classification node is read back as a
            // ClassificationType.
            Assert.Equal(new[] { typeof(ExtrinsicObjectType), typeof(RegistryPackageType), typeof(ClassificationType), typeof(AssociationType1) }, items.Select(i => i.GetType()));
            ExtrinsicObjectType readEntry = (ExtrinsicObjectType)items[0];
            // Tuples compare the MIME type and the single localized description in one assertion.
            Assert.Equal(("text/xml", "Compte rendu de consultation"), (readEntry.mimeType, readEntry.Description.LocalizedString.Single().value));
            Assert.Equal(new[] { "creationTime", "languageCode" }, readEntry.Slot.Select(s => s.name));
            ClassificationType typeCode = readEntry.Classification.Single();
            Assert.Equal(("11488-4", "Note de consultation", "2.16.840.1.113883.6.1"), (typeCode.nodeRepresentation, typeCode.Name.LocalizedString.Single().value, typeCode.Slot.Single().ValueList.Value.Single()));
            Assert.StartsWith(ins, readEntry.ExternalIdentifier.Single().value);
            AssociationType1 association = (AssociationType1)items[3];
            Assert.Equal(("SubmissionSet01", "Document01", "Original"), (association.sourceObject, association.targetObject, association.Slot.Single().ValueList.Value.Single()));
            // The document bytes must come back unchanged, equal to the original CDA text.
            Assert.Equal(Cda, Encoding.UTF8.GetString(back.Document.Single().Value));
        }
    }
}
