/*
 * Drives the DMP patient-file web service end to end over SOAP 1.2. The private builders fill the
 * HL7 v3 message wrapper and the registration payload that each interaction reuses. The single
 * test creates a patient file, revises it, reads its demographics back and tries to create it
 * again. AddHeaders has to be called before every request with that request's action, because the
 * logged Action header is checked against it. The capturing behaviour is attached before the first
 * call, and the log file, Context.DMP_LastResponse and the captured SOAP text are all read after
 * that call.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using LanroBex.DMP;
using LanroBex.DMP.GestionDossierPatientPartage;
using Xunit;

namespace LanroBex.Tests
{
    public class DmpServicesTests
    {
        /// <summary>
        /// Root of every patient identifier sent here; the logged Resource_ID is also built from
        /// it.
        /// </summary>
        private const string InsOid = "1.2.250.1.213.1.4.2";
        private static readonly XNamespace V3 = "urn:hl7-org:v3";

        /// <summary>
        /// Fills the transmission wrapper shared by all interactions. Each call gets a fresh GUID
        /// id and the local time as yyyyMMddHHmmss, and interaction becomes the extension of the
        /// interaction id. The remaining codes are fixed. The same message object is returned so it
        /// can wrap an inline initializer.
        /// </summary>
        private static T Message<T>(T message, string interaction) where T : MCCI_MT000100UV01Message
        {
            message.id = new II { root = Guid.NewGuid().ToString() };
            message.creationTime = new TS { value = DateTime.Now.ToString("yyyyMMddHHmmss") };
            message.interactionId = new II { root = "2.16.840.1.113883.1.6", extension = interaction };
            message.processingCode = new CS { code = "P" };
            message.processingModeCode = new CS { code = "T" };
            message.acceptAckCode = new CS { code = "AL" };
            return message;
        }

        /// <summary>
        /// With request true the registration gets moodCode RQO and sits in registrationRequest,
        /// which is the form the add uses. With false it gets EVN and sits in registrationEvent,
        /// which the revise uses. The patient is always female, born 19850312, identified by ins
        /// under InsOid, and carries the given names in order.
        /// </summary>
        private static MFMI_MT700701UV01ControlActProcess Registration(string ins, bool request, params PN[] names)
        {
            MFMI_MT700701UV01Registration registration = new MFMI_MT700701UV01Registration
            {
                moodCode = request ? "RQO" : "EVN",
                statusCode = new CS { code = "active" },
                subject1 = new MFMI_MT700701UV01Subject2
                {
                    patient = new PRPA_MT201301UV02Patient
                    {
                        id = new[] { new II { root = InsOid, extension = ins } },
                        statusCode = new CS { code = "active" },
                        patientPerson = new PRPA_MT201301UV02Person
                        {
                            name = names,
                            administrativeGenderCode = new CE { code = "F", codeSystem = "2.16.840.1.113883.5.1" },
                            birthTime = new TS { value = "19850312" }
                        }
                    }
                }
            };
            return new MFMI_MT700701UV01ControlActProcess
            {
                subject = new[] { request ? new MFMI_MT700701UV01Subject1 { registrationRequest = registration } : new MFMI_MT700701UV01Subject1 { registrationEvent = registration } }
            };
        }

        /// <summary>
        /// Only the family part carries the qualifier, and the demographics assertion reads the
        /// qualifier back from family[0].
        /// </summary>
        private static PN Name(string qualifier, string family, string given) => new PN
        {
            family = new[] { new ENXP { qualifier = qualifier, Value = family } },
            given = new[] { new ENXP { Value = given } }
        };

        /// <summary>
        /// A DMP patient file created, revised (usage name added), then its demographics read back;
        /// each request carries the VIHF for that patient and the WS-Addressing headers, is logged
        /// and captured, and its reply is kept in Context.DMP_LastResponse. A second creation is
        /// answered AE.
        /// </summary>
        [Fact]
        public void Gdp_PatientAdd_Revise_ThenGetDemographics()
        {
            TestEnv.Init();
            ApCVTests.LoginCps();
            // Uses the same INSC normalisation that DmpTests checks, so the identifier is 22
            // digits.
            string ins = DMPUtils.INSC("ELISE", "850312", "285037505612345");
            GDP_PortTypeClient client = new GDP_PortTypeClient(EPrescriptionAatTests.Soap12Https(), new EndpointAddress(TestEnv.Sante.Url("/dmp/gdp")));

            // Sets the request's headers for this action and patient; it is repeated before each
            // later call with the new action.
            client.AddHeaders("urn:hl7-org:v3:PRPA_IN201311UV02", ins, InsOid, null, false);
            InspectedSOAPMessages soap = new InspectedSOAPMessages();
            // Endpoint behaviours are applied when the channel factory opens, so this must come
            // before the first request.
            client.Endpoint.Behaviors.Add(new CapturingEndpointBehavior(soap));
            PRPA_IN201311UV02_ResponseType added = client.PatientAdd_PRPA_IN201311UV02(Message(new PRPA_IN201311UV02 { controlActProcess = Registration(ins, true, Name("BR", "DURAND", "ELISE")) }, "PRPA_IN201311UV02"));
            Assert.Equal("AA", added.acknowledgement.Single().typeCode.code);

            // Reads the request as written to the log folder. The Header children must come in
            // exactly this order, with nothing extra.
            XElement logged = XElement.Load(Path.Combine(TestEnv.LogDir, "DMP_TaMere_REQUETE_LPS.xml"));
            XElement header = logged.Elements().First(e => e.Name.LocalName == "Header");
            Assert.Equal(new[] { "Security", "Action", "MessageID", "To", "ReplyTo" }, header.Elements().Select(e => e.Name.LocalName));
            // With ins = X the expected value is X^^^&1.2.250.1.213.1.4.2&ISO: the identifier,
            // three carets, then the root between ampersands, followed by ISO.
            Assert.Equal(ins + "^^^&" + InsOid + "&ISO", header.Descendants().Single(e => (string)e.Attribute("Name") == "Resource_ID").Value);
            Assert.Equal("urn:hl7-org:v3:PRPA_IN201311UV02", header.Elements().Single(e => e.Name.LocalName == "Action").Value);
            // Checks that the reply was also stored as XML in the shared context.
            Assert.NotNull(Context.DMP_LastResponse.Descendants(V3 + "acknowledgement").SingleOrDefault());
            Assert.Contains("Resource_ID", soap.Request);
            // The captured reply text names the acknowledgement message type.
            Assert.Contains("MCCI_IN000002UV01", soap.Response);

            client.AddHeaders("urn:hl7-org:v3:PRPA_IN201314UV02", ins, InsOid, null, false);
            // Keeps the existing name and adds a second one with the SP qualifier, as an event
            // rather than a request.
            PRPA_IN201314UV02_ResponseType revised = client.PatientRevise_PRPA_IN201314UV02(Message(new PRPA_IN201314UV02
            {
                controlActProcess = Registration(ins, false, Name("BR", "DURAND", "ELISE"), Name("SP", "MARTIN", "ELISE"))
            }, "PRPA_IN201314UV02"));
            Assert.Equal("AA", revised.acknowledgement.Single().typeCode.code);

            client.AddHeaders("urn:hl7-org:v3:PRPA_IN201307UV02", ins, InsOid, null, false);
            // Queries by the same INS identifier, with a new query id for each call.
            PRPA_IN201308UV02 found = client.PatientGetDemographics_PRPA_IN201307UV02(Message(new PRPA_IN201307UV02
            {
                controlActProcess = new MFMI_MT700701UV01ControlActProcess
                {
                    queryByParameter = new PRPA_MT201307UV02QueryByParameter
                    {
                        queryId = new II { root = Guid.NewGuid().ToString() },
                        statusCode = new CS { code = "new" },
                        parameterList = new PRPA_MT201307UV02ParameterList { patientIdentifier = new[] { new PRPA_MT201307UV02PatientIdentifier { value = new[] { new II { root = InsOid, extension = ins } } } } }
                    }
                }
            }, "PRPA_IN201307UV02"));
            Assert.Equal("OK", found.controlActProcess.queryAck.queryResponseCode.code);
            PRPA_MT201301UV02Patient patient = found.controlActProcess.subject.Single().registrationEvent.subject1.patient;
            Assert.Equal(ins, patient.id.Single().extension);
            // Both names come back, in the order the revise sent them.
            Assert.Equal(new[] { "BR DURAND", "SP MARTIN" }, patient.patientPerson.name.Select(n => n.family[0].qualifier + " " + n.family[0].Value));
            Assert.Equal(("19850312", "F"), (patient.patientPerson.birthTime.value, patient.patientPerson.administrativeGenderCode.code));

            client.AddHeaders("urn:hl7-org:v3:PRPA_IN201311UV02", ins, InsOid, null, false);
            // A second add for the same identifier is not a transport fault: it is an AE
            // acknowledgement whose detail text is in French.
            MCCI_MT000200UV01Acknowledgement again = client.PatientAdd_PRPA_IN201311UV02(Message(new PRPA_IN201311UV02 { controlActProcess = Registration(ins, true, Name("BR", "DURAND", "ELISE")) }, "PRPA_IN201311UV02")).acknowledgement.Single();
            Assert.Equal("AE", again.typeCode.code);
            Assert.Equal("Un dossier existe déjà pour ce patient", again.acknowledgementDetail.Single().text.Text);
        }
    }
}
