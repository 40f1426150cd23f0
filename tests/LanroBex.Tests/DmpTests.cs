/*
 * Covers the DMPUtils helpers that need no network: INS-C computation from raw values and from a
 * card beneficiary, reading SVS value-set files, and the message inspector that rebuilds the
 * outgoing SOAP headers. The inspector test sets static fields on SoapServiceInitializer, and
 * those fields stay set for any later test.
 */
using System.IO;
using System.Linq;
using System.ServiceModel.Channels;
using System.Web.Services.Protocols;
using System.Xml;
using LanroBex.DMP;
using Xunit;

namespace LanroBex.Tests
{
    public class DmpTests
    {
        /// <summary>
        /// INS-C: first name reduced to ten unaccented capitals, birth date YYMMDD, NIR without
        /// its key; the two last digits make the number divisible by 97.
        /// </summary>
        [Fact]
        public void INSC_NormalisesInputs_AndEndsWithMod97Key()
        {
            // An accented, hyphenated first name, an ISO date and a spaced NIR must give the same
            // result as the already normalised forms on the next line.
            string insc = DMPUtils.INSC("Élise-Marie", "1985-03-12", "2 85 03 75 056 123 45");
            Assert.Matches("^[0-9]{22}$", insc);
            Assert.Equal(insc, DMPUtils.INSC("ELISEMARIE", "850312", "285037505612345"));
            // The first 20 digits overflow a long, so they are parsed as decimal. Adding the
            // two-digit key must give a multiple of 97.
            Assert.Equal(0, (decimal.Parse(insc.Substring(0, 20)) + int.Parse(insc.Substring(20))) % 97);
            Assert.NotEqual(insc, DMPUtils.INSC("ELISE", "850312", "285037505612345"));
            // A 13-digit NIR gives an empty string rather than an exception.
            Assert.Equal(string.Empty, DMPUtils.INSC("ELISE", "850312", "2850375056123"));
        }

        [Fact]
        public void INSC_OfBeneficiary_AyantDroitWithoutCertifiedNir_Refused()
        {
            // With qualBenef 0 the identifier comes from prenomUsuel, nir and the card's birth
            // date.
            T_AsnBeneficiaire assure = new T_AsnBeneficiaire
            {
                amo = new T_AsnAMO { qualBenef = "0" },
                ident = new T_AsnIdentification { prenomUsuel = "Élise-Marie", nir = "285037505612345", naissance = new T_AsnIdentificationNaissance { Item = "21071992" } }
            };
            // the card's birth date is JJMMAAAA
            Assert.Equal(DMPUtils.INSC("ELISEMARIE", "920721", "285037505612345"), DMPUtils.INSC(assure));

            // Changing only qualBenef to 6 makes the call return empty. The reason is then read
            // from the static DMPUtils.lastError.
            assure.amo.qualBenef = "6";
            Assert.Equal(string.Empty, DMPUtils.INSC(assure));
            Assert.Contains("NIR indisponible", DMPUtils.lastError);
        }

        [Fact]
        public void CodeLists_ReadFromSvsFile()
        {
            // A unique temporary name keeps concurrent runs apart; both files are deleted in the
            // finally block.
            string file = Path.Combine(Path.GetTempPath(), "svs-" + System.Guid.NewGuid().ToString("N") + ".xml");
            // The third concept repeats the first one's code and code system under a different
            // display name.
            File.WriteAllText(file, "<RetrieveValueSetResponse xmlns=\"urn:ihe:iti:svs:2008\"><ValueSet><ConceptList>"
                + "<Concept code=\"11488-4\" displayName=\"Note de consultation\" codeSystem=\"2.16.840.1.113883.6.1\"/>"
                + "<Concept code=\"CERT_DECL\" displayName=\"Certificat\" codeSystem=\"1.2.250.1.213.1.1.4.12\"/>"
                + "<Concept code=\"11488-4\" displayName=\"Doublon\" codeSystem=\"2.16.840.1.113883.6.1\"/>"
                + "</ConceptList></ValueSet></RetrieveValueSetResponse>");
            string mappedFile = file + ".mapped.xml";
            // One MappedConcept pairs two concepts; the first becomes codeLigne1 and the second
            // codeLigne2.
            File.WriteAllText(mappedFile, "<RetrieveValueSetResponse xmlns=\"urn:ihe:iti:svs:2008\">"
                + "<MappedConcept><Concept code=\"11488-4\" codeSystem=\"2.16.840.1.113883.6.1\"/><Concept code=\"10\" codeSystem=\"1.2.250.1.213.1.1.4.1\"/></MappedConcept>"
                + "</RetrieveValueSetResponse>");
            try
            {
                // Without a code-system filter, every concept comes back in document order,
                // duplicate included.
                Assert.Equal(new[] { "Note de consultation", "Certificat", "Doublon" }, DMPUtils.CodeListFromFile(file).Select(c => c.displayName));
                Assert.Equal(new[] { "CERT_DECL" }, DMPUtils.CodeListFromFile(file, "1.2.250.1.213.1.1.4.12").Select(c => c.code));
                // Keyed by code, so the duplicate 11488-4 yields one entry holding the first
                // concept's display name.
                var dico = DMPUtils.DicoCodeListFromFile(file, "2.16.840.1.113883.6.1");
                Assert.Equal("Note de consultation", dico.Single().Value.displayName);
                X16CodeListItem mapped = DMPUtils.DicoCodeListFromMappedFile(mappedFile).Single();
                Assert.Equal(("11488-4", "10"), (mapped.codeLigne1.code, mapped.codeLigne2.code));
            }
            finally
            {
                File.Delete(file);
                File.Delete(mappedFile);
            }
        }

        /// <summary>
        /// A DMP request leaves with exactly the headers the inspector builds: every header the
        /// message had before is removed (the loop used to skip every other one).
        /// </summary>
        [Fact]
        public void ClientMessageInspector_ReplacesEveryHeader()
        {
            TestEnv.Init();
            // CreateMessage already adds an Action header for this message version, so five
            // headers are present before the inspector runs.
            Message message = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:wcf:action");
            for (int i = 0; i < 4; i++)
                message.Headers.Add(MessageHeader.CreateHeader("h" + i, "urn:test", i));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Security xmlns=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\"><Assertion/></Security>");
            // The inspector reads these three static values to build the Security, Action and To
            // headers.
            SoapServiceInitializer.VihfSecurity = new SoapUnknownHeader { Element = doc.DocumentElement };
            SoapServiceInitializer.Action = "urn:ihe:iti:2007:RegistryStoredQuery";
            SoapServiceInitializer.To = "http://127.0.0.1:1/registry";

            new ClientMessageInspector().BeforeSendRequest(ref message, null);

            Assert.Equal(new[] { "Security", "Action", "MessageID", "To", "ReplyTo" }, message.Headers.Select(h => h.Name));
            // The Security header comes first; every header after it must be in the WS-Addressing
            // 1.0 namespace.
            Assert.All(message.Headers.Skip(1), h => Assert.Equal("http://www.w3.org/2005/08/addressing", h.Namespace));
        }
    }
}
