// Part of the stand-in for the national health web services: DMP patient management (HL7 v3
// PRPA_IN201311UV02 create, PRPA_IN201314UV02 revise, PRPA_IN201307UV02 get demographics). Patients
// are kept by identifier (root and extension); every request must carry a VIHF whose Resource_ID
// names the patient of the message.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SanteServicesStandIn
{
    /// <summary>
    /// Stores copies of patient elements keyed by the extension and root of their id, as built by
    /// Cle, after VerifieVihf requires the VIHF's Resource_ID attribute to equal that same key. A
    /// missing patientPerson fails both operations, creation also fails on an existing key, and
    /// revision fails on a missing one. Both answer an MCCI acknowledgement of AA or AE with the
    /// error text. The demographics query answers AA and reports NF, or OK with the stored patient,
    /// echoing the query.
    /// </summary>
    public class GdpService
    {
        public static readonly XNamespace V3 = "urn:hl7-org:v3";

        private readonly Dictionary<string, XElement> patients = new Dictionary<string, XElement>();

        public GdpService(SanteServer server)
        {
            server.Register(V3 + "PRPA_IN201311UV02", r => Enregistrement(r, true));
            server.Register(V3 + "PRPA_IN201314UV02", r => Enregistrement(r, false));
            server.Register(V3 + "PRPA_IN201307UV02", Demographie);
        }

        private static string Cle(XElement id) => id == null ? null : (string)id.Attribute("extension") + "^^^&" + (string)id.Attribute("root") + "&ISO";

        /// <summary>Le VIHF doit désigner le patient du message.</summary>
        private static void VerifieVihf(SoapRequest request, string patient)
        {
            request.AssertionSubject();
            string resource = request.Header(SoapRequest.Wsse + "Security")?.Descendants(SoapRequest.Saml + "Attribute")
                .Where(a => (string)a.Attribute("Name") == "Resource_ID").Select(a => a.Value).FirstOrDefault();
            if (patient == null || resource != patient)
                throw new SoapFault("Le VIHF ne désigne pas le patient du message");
        }

        private static XElement Entete(XElement request, string interaction)
        {
            return new XElement("entete",
                new XElement(V3 + "id", new XAttribute("root", Guid.NewGuid().ToString())),
                new XElement(V3 + "creationTime", new XAttribute("value", DateTime.UtcNow.ToString("yyyyMMddHHmmss"))),
                new XElement(V3 + "interactionId", new XAttribute("root", "2.16.840.1.113883.1.6"), new XAttribute("extension", interaction)),
                new XElement(V3 + "processingCode", new XAttribute("code", "P")),
                new XElement(V3 + "processingModeCode", new XAttribute("code", "T")),
                new XElement(V3 + "acceptAckCode", new XAttribute("code", "NE")));
        }

        private static XElement Accuse(XElement request, string code, string erreur)
        {
            return new XElement(V3 + "acknowledgement",
                new XElement(V3 + "typeCode", new XAttribute("code", code)),
                new XElement(V3 + "targetMessage", request.Element(V3 + "id") == null ? null : new XElement(V3 + "id", request.Element(V3 + "id").Attributes())),
                erreur == null ? null : new XElement(V3 + "acknowledgementDetail", new XAttribute("typeCode", "E"), new XElement(V3 + "text", erreur)));
        }

        /// <summary>Création (le patient ne doit pas exister) ou mise à jour (il doit exister).</summary>
        private SoapResponse Enregistrement(SoapRequest request, bool creation)
        {
            XElement registration = request.Body.Element(V3 + "controlActProcess")?.Element(V3 + "subject")?.Element(V3 + (creation ? "registrationRequest" : "registrationEvent"));
            XElement patient = registration?.Element(V3 + "subject1")?.Element(V3 + "patient");
            string cle = Cle(patient?.Element(V3 + "id"));
            VerifieVihf(request, cle);
            string erreur = patient?.Element(V3 + "patientPerson") == null ? "Personne du patient absente"
                : creation && patients.ContainsKey(cle) ? "Un dossier existe déjà pour ce patient"
                : !creation && !patients.ContainsKey(cle) ? "Aucun dossier pour ce patient" : null;
            if (erreur == null)
                patients[cle] = new XElement(patient);
            return new SoapResponse(new XElement(V3 + "MCCI_IN000002UV01", new XAttribute("ITSVersion", "XML_1.0"),
                Entete(request.Body, "MCCI_IN000002UV01").Elements(), Accuse(request.Body, erreur == null ? "AA" : "AE", erreur)));
        }

        private SoapResponse Demographie(SoapRequest request)
        {
            XElement query = request.Body.Element(V3 + "controlActProcess")?.Element(V3 + "queryByParameter");
            string cle = Cle(query?.Element(V3 + "parameterList")?.Element(V3 + "patientIdentifier")?.Element(V3 + "value"));
            VerifieVihf(request, cle);
            patients.TryGetValue(cle, out XElement patient);
            return new SoapResponse(new XElement(V3 + "PRPA_IN201308UV02", new XAttribute("ITSVersion", "XML_1.0"),
                Entete(request.Body, "PRPA_IN201308UV02").Elements(),
                Accuse(request.Body, "AA", null),
                new XElement(V3 + "controlActProcess", new XAttribute("classCode", "CACT"), new XAttribute("moodCode", "EVN"),
                    patient == null ? null : new XElement(V3 + "subject", new XAttribute("typeCode", "SUBJ"),
                        new XElement(V3 + "registrationEvent", new XAttribute("classCode", "REG"), new XAttribute("moodCode", "EVN"),
                            new XElement(V3 + "statusCode", new XAttribute("code", "active")),
                            new XElement(V3 + "subject1", new XAttribute("typeCode", "SBJ"), patient))),
                    new XElement(V3 + "queryAck",
                        query.Element(V3 + "queryId"),
                        new XElement(V3 + "queryResponseCode", new XAttribute("code", patient == null ? "NF" : "OK"))),
                    query)));
        }
    }
}
