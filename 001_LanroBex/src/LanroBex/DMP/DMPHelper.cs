/*
 * Holds the criteria and parameter bags for the DMP transactions, plus the plumbing that puts
 * custom SOAP headers on WCF client calls. A caller runs AddHeaders on a client before each call.
 * It stores the security header, the action and the endpoint address in static fields, and
 * attaches one ClientMessageInspector to the endpoint. When the request goes out, the inspector
 * drops every existing header and rebuilds the set from those static fields through
 * SoapHeaderBuilder, each wrapped in a SoapSecureMessageHeader. On the reply it keeps the parsed
 * XML in Context.DMP_LastResponse, and both messages can be logged to a folder set in the config
 * INI file.
 */
using LanroBex.CDA;
using Bravizo.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;

namespace LanroBex.DMP
{
    /// <summary>
    /// Plain property bag with no logic or defaults, like the classes that follow; its list
    /// properties start out null.
    /// </summary>
    public class TD3_1_FindDocuments_Criterias
    {
        public bool IsCPE { get; set; }
        public string BrisDeGlaceMotif { get; set; }
        public bool ConnexionSecrete { get; set; }
        public bool archived { get; set; }
        public bool deprecated { get; set; }
        public bool MASQUE_PS { get; set; }
        public bool INVISIBLE_PATIENT { get; set; }
        public bool INVISIBLE_REPRESENTANTS_LEGAUX { get; set; }
        public string confidentialityCode { get; set; }
        public string serviceStartTime { get; set; }
        public string serviceStopTime { get; set; }
        public List<CodeListItem> classCodeOIDItems { get; set; }
        public List<CodeListItem> typeCodeOIDItems { get; set; }
        public string mimeType { get; set; }
        public PSContext AuthorContext { get; set; }
    }

    public class TD3_1_FindSubmissionSets_Criterias
    {
        public string BrisDeGlaceMotif { get; set; }
        public bool ConnexionSecrete { get; set; }
        public bool archived { get; set; }
        public bool deprecated { get; set; }
        public string submissionTimeFrom { get; set; }

    }

    public class TD3_1_Parameters
    {
        public string BrisDeGlaceMotif { get; set; }
        public bool ConnexionSecrete { get; set; }
        public string XDSDocumentEntryUniqueId { get; set; }
        public DocumentRegistry.ResponseOptionTypeReturnType ReturnType { get; set; }
    }

    public class TD3_2_Criterias
    {
        public string BrisDeGlaceMotif { get; set; }
        public bool ConnexionSecrete { get; set; }
        public string repositoryUniqueId { get; set; }
        public string documentUniqueId { get; set; }
    }

    public class TD3_3_Parameters
    {
        public string BrisDeGlaceMotif { get; set; }
        public bool ConnexionSecrete { get; set; }
        public string action { get; set; }
        public CodeListItem confidentialityAccessCode { get; set; }
        public CodeListItem confidentialityAccessPatientCode { get; set; }
        public CodeListItem confidentialityAccessPSCode { get; set; }
        public CodeListItem confidentialityAccessRepresentantsLegauxCode { get; set; }
        public ExtrinsicObject ExtrinsicObject { get; set; }
        public ObjectRef ObjectRef { get; set; }
        public PSContext AuthorContext { get; set; }
    }

    public class DMPConfigConnexionSecrete
    {
        public bool ActivateAgeMin { get; set; }
        public int AgeMin { get; set; }
        public DateTime? NextDateAsk { get; set; }
    }

    #region Gestion du Message ID
    public static class SoapServiceInitializer
    {
        /// <summary>
        /// Written by AddHeaders and read by ClientMessageInspector at send time, so all clients
        /// share them and the last AddHeaders call decides the headers of the next request sent.
        /// </summary>
        public static SoapUnknownHeader VihfSecurity = null;
        public static string Action = null;
        public static string To = null;

        public static void Init<T>(this ClientBase<T> client, string endpointPath) where T : class
        {
        }

        public static void AddHeaders<T>(this ClientBase<T> client, string action, string insValue, string insOID, string bdg, bool connexionSecrete) where T : class
        {
            // UseCPS defaults to 1 and any nonzero value counts as true, so the VIHF is signed
            // only when the setting is 0.
            bool useCPS = Ini.GetInteger(Context.ConfigIniFile, "DMP", "UseCPS", 1) != 0;
            VihfSecurity = SoapHeaderBuilder.GetHeaderSecurity(!useCPS, insValue, insOID, bdg, connexionSecrete);
            Action = action;
            To = client.Endpoint.Address.ToString();
            // Compares exact types, so an endpoint gets at most one inspector however often
            // AddHeaders runs; the inspector constructor, which clears Context.DMP_LastResponse,
            // therefore runs only on the first call for that endpoint.
            if (!client.Endpoint.Behaviors.ToList().Any(t => t.GetType() == typeof(ClientMessageInspector)))
                client.Endpoint.Behaviors.Add(new ClientMessageInspector());
        }
    }

    public static class SoapHeaderBuilder
    {
        /// <summary>
        /// Wraps the VIHF element from VihfProvider in a WS-Security Security element; SignVIHF is
        /// passed straight to GetVihfXmlElement.
        /// </summary>
        public static SoapUnknownHeader GetHeaderSecurity(bool SignVIHF, string insValue, string insOID, string bdg, bool connexionSecrete)
        {
            XmlDocument doc = new XmlDocument();
            string sSecurity = "<Security xmlns=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\">" + VihfProvider.Instance.GetVihf(insValue, insOID, bdg, connexionSecrete).GetVihfXmlElement(SignVIHF).OuterXml + "</Security>";
            doc.LoadXml(sSecurity);

            // The string has no XML declaration, so FirstChild is the root element built above.
            return new SoapUnknownHeader() { Element = (XmlElement)doc.FirstChild };
        }

        public static SoapUnknownHeader GetHeaderMessageID()
        {
            XmlDocument doc = new XmlDocument();
            // A new GUID on each call, so every request the inspector rebuilds gets its own
            // message id.
            string sSecurity = "<MessageID xmlns=\"http://www.w3.org/2005/08/addressing\">urn:uuid:" + Guid.NewGuid().ToString() + "</MessageID>";
            doc.LoadXml(sSecurity);

            return new SoapUnknownHeader() { Element = (XmlElement)doc.FirstChild };
        }

        public static SoapUnknownHeader GetHeaderTo(string to)
        {
            XmlDocument doc = new XmlDocument();
            // The address is concatenated without escaping, so a value holding '<' or '&' makes
            // LoadXml throw an XmlException.
            string sSecurity = "<To xmlns=\"http://www.w3.org/2005/08/addressing\">" + to + "</To>";
            doc.LoadXml(sSecurity);

            return new SoapUnknownHeader() { Element = (XmlElement)doc.FirstChild };
        }

        public static SoapUnknownHeader GetHeaderReplyTo()
        {
            XmlDocument doc = new XmlDocument();
            string sSecurity = "<ReplyTo mustUnderstand=\"true\" xmlns=\"http://www.w3.org/2005/08/addressing\"><Address>http://www.w3.org/2005/08/addressing/anonymous</Address></ReplyTo>";
            doc.LoadXml(sSecurity);

            return new SoapUnknownHeader() { Element = (XmlElement)doc.FirstChild };
        }

        public static SoapUnknownHeader GetHeaderAction(string action)
        {
            XmlDocument doc = new XmlDocument();
            // As with GetHeaderTo, the action text is inserted unescaped into the markup.
            string sSecurity = "<Action mustUnderstand=\"true\" xmlns=\"http://www.w3.org/2005/08/addressing\">" + action + "</Action>";
            doc.LoadXml(sSecurity);
            return new SoapUnknownHeader() { Element = (XmlElement)doc.FirstChild };
        }
    }

    /// <summary>
    /// Adapts a SoapUnknownHeader to a WCF MessageHeader: the base class writes the header element
    /// from Name and Namespace, and this class supplies only the wrapped element's inner XML as its
    /// content.
    /// </summary>
    public class SoapSecureMessageHeader : System.ServiceModel.Channels.MessageHeader
    {
        public SoapSecureMessageHeader(SoapUnknownHeader header)
        {
            Header = header;
        }

        private SoapUnknownHeader Header { get; set; }


        #region Overrides of MessageHeader
        public override string Name
        {
            get { return Header.Element.LocalName; }
        }
        public override string Namespace
        {
            get { return Header.Element.NamespaceURI; }
        }

        protected override void OnWriteHeaderContents(System.Xml.XmlDictionaryWriter writer, System.ServiceModel.Channels.MessageVersion messageVersion)
        {
            // WriteRaw emits the child markup unchanged, with no escaping or namespace handling by
            // the writer.
            writer.WriteRaw(Header.Element.InnerXml);

        }
        #endregion


    }

    // Note: This is not thread safe.. only do this sequentially!
    public class ClientMessageInspector : System.ServiceModel.Dispatcher.IClientMessageInspector, System.ServiceModel.Description.IEndpointBehavior
    {
        /// <summary>
        /// Used only to build log file names.
        /// </summary>
        public string TransactionName { get; set; }

        public ClientMessageInspector()
        {
            Context.DMP_LastResponse = null;
            TransactionName = "TaMere";
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel)
        {
            // Walks backwards so that each removal does not shift the indexes still to visit;
            // afterwards only the five headers added below remain.
            for (int i = request.Headers.Count - 1; i >= 0; i--)
            {
                request.Headers.RemoveAt(i);
            }
            // Clearing the WCF action leaves the custom Action header, built from
            // SoapServiceInitializer.Action, as the one that carries the action.
            request.Headers.Action = null;

            request.Headers.Add(new SoapSecureMessageHeader(SoapServiceInitializer.VihfSecurity));
            request.Headers.Add(new SoapSecureMessageHeader(SoapHeaderBuilder.GetHeaderAction(SoapServiceInitializer.Action)));
            request.Headers.Add(new SoapSecureMessageHeader(SoapHeaderBuilder.GetHeaderMessageID()));
            request.Headers.Add(new SoapSecureMessageHeader(SoapHeaderBuilder.GetHeaderTo(SoapServiceInitializer.To)));
            request.Headers.Add(new SoapSecureMessageHeader(SoapHeaderBuilder.GetHeaderReplyTo()));

            // Logs only when Log is exactly 1 and LogFolder names an existing directory; otherwise
            // nothing is written and no error is raised. The file name is DMP_, then
            // TransactionName, then a yyyyMMddHHmmss stamp and underscore when LogFileIncludeDate
            // is 1, then REQUETE_LPS.xml, and a file with the same name is overwritten.
            if (Ini.GetInteger(Context.ConfigIniFile, "DMP", "Log", 0) == 1)
            {
                string logFolder = Ini.GetString(Context.ConfigIniFile, "DMP", "LogFolder", string.Empty);
                if (Directory.Exists(logFolder))
                {
                    bool includeDate = Ini.GetInteger(Context.ConfigIniFile, "DMP", "LogFileIncludeDate", 0) == 1;
                    File.WriteAllText(Path.Combine(logFolder, "DMP_" + this.TransactionName + "_" + (includeDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : string.Empty) + "REQUETE_LPS.xml"), request.ToString(), System.Text.Encoding.UTF8);
                }
            }


            // The headers are returned as correlation state, which AfterReceiveReply ignores.
            return request.Headers;
        }

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            // Parsed before logging, so a reply that is not valid XML throws here and is not
            // logged; the value stays set until the next reply arrives or a new inspector is
            // constructed.
            Context.DMP_LastResponse = XElement.Parse(reply.ToString());
            if (Ini.GetInteger(Context.ConfigIniFile, "DMP", "Log", 0) == 1)
            {
                string logFolder = Ini.GetString(Context.ConfigIniFile, "DMP", "LogFolder", string.Empty);
                if (Directory.Exists(logFolder))
                {
                    bool includeDate = Ini.GetInteger(Context.ConfigIniFile, "DMP", "LogFileIncludeDate", 0) == 1;
                    // Uses the same naming as the request log, ending in REPONSE_DMP.xml; without
                    // the date stamp, each transaction name keeps only its latest reply.
                    File.WriteAllText(Path.Combine(logFolder, "DMP_" + this.TransactionName + "_" + (includeDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : string.Empty) + "REPONSE_DMP.xml"), reply.ToString(), System.Text.Encoding.UTF8);
                }
            }
        }

        #region Membres de IEndpointBehavior

        public void Validate(System.ServiceModel.Description.ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
        }

        public void ApplyClientBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            // Clearing first leaves this instance as the only message inspector on the client
            // runtime.
            clientRuntime.MessageInspectors.Clear();
            clientRuntime.MessageInspectors.Add(this);
        }
        #endregion
    }
    #endregion


    /// <summary>
    /// StringWriter reports UTF-16 by default; overriding Encoding makes an XmlWriter on this
    /// writer declare utf-8, and the false argument means no byte order mark.
    /// </summary>
    public class Utf8StringWriter : StringWriter
    {
        public override System.Text.Encoding Encoding
        {
            get { return new System.Text.UTF8Encoding(false); }
        }
    }
}
