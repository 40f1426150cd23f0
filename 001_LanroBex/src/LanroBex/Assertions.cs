using Bravizo.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace LanroBex
{
    /// <summary>
    /// Porteur de la clé qui signe les assertions : son certificat et la clé privée vue comme un
    /// algorithme .NET (null quand la carte ne signe pas par ce biais).
    /// </summary>
    public abstract class SignatureProvider
    {
        public abstract X509Certificate2 Certificate { get; }
        public abstract AsymmetricAlgorithm SigningKey { get; }
    }

    /// <summary>
    /// Signature par la carte Vitale ; la carte signe par la bibliothèque du lecteur, aucune clé
    /// n'est donc exposée ici.
    /// </summary>
    public class VitaleSignatureProvider : SignatureProvider
    {
        public VitaleSignatureProvider(CarteVitale vitale)
        {
            Vitale = vitale;
        }

        public CarteVitale Vitale { get; }
        public override X509Certificate2 Certificate => null;
        public override AsymmetricAlgorithm SigningKey => null;
    }

    /// <summary>
    /// Assertion SAML 2.0 (jeton d'identification placé dans l'en-tête WS-Security).
    /// </summary>
    public abstract class SamlAssertion
    {
        public static readonly XNamespace Saml = "urn:oasis:names:tc:SAML:2.0:assertion";

        protected SamlAssertion(SignatureProvider signature)
        {
            SignatureProvider = signature;
        }

        public SignatureProvider SignatureProvider { get; }

        /// <summary>
        /// Attributs (nom, valeur) ajoutés dans l'AttributeStatement.
        /// </summary>
        protected List<KeyValuePair<string, string>> Attributes { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Durée de validité de l'assertion.
        /// </summary>
        public TimeSpan Validity { get; set; } = TimeSpan.FromMinutes(30);

        /// <summary>
        /// Construit l'assertion pour subject (qualifié par nameQualifier). apcv : confirmation
        /// "bearer" (jeton porté par l'ApCV) au lieu de "holder-of-key" (carte présente). Signée
        /// (enveloppée, clé et certificat du SignatureProvider) si avecSignature.
        /// </summary>
        protected XDocument build(bool avecSignature, string id, string issuer, string nameQualifier, string subject, bool apcv)
        {
            DateTime now = DateTime.UtcNow;
            string assertionId = id ?? "_" + Guid.NewGuid().ToString("N");
            XElement assertion = new XElement(Saml + "Assertion",
                new XAttribute(XNamespace.Xmlns + "saml2", Saml.NamespaceName),
                new XAttribute("ID", assertionId),
                new XAttribute("IssueInstant", Instant(now)),
                new XAttribute("Version", "2.0"),
                new XElement(Saml + "Issuer", issuer ?? string.Empty),
                new XElement(Saml + "Subject",
                    new XElement(Saml + "NameID", new XAttribute("NameQualifier", nameQualifier ?? string.Empty), subject ?? string.Empty),
                    new XElement(Saml + "SubjectConfirmation", new XAttribute("Method", apcv ? "urn:oasis:names:tc:SAML:2.0:cm:bearer" : "urn:oasis:names:tc:SAML:2.0:cm:holder-of-key"))),
                new XElement(Saml + "Conditions", new XAttribute("NotBefore", Instant(now)), new XAttribute("NotOnOrAfter", Instant(now + Validity))),
                new XElement(Saml + "AuthnStatement", new XAttribute("AuthnInstant", Instant(now)),
                    new XElement(Saml + "AuthnContext", new XElement(Saml + "AuthnContextClassRef", "urn:oasis:names:tc:SAML:2.0:ac:classes:Smartcard"))));
            if (Attributes.Count > 0)
            {
                assertion.Add(new XElement(Saml + "AttributeStatement",
                    Attributes.Select(a => new XElement(Saml + "Attribute", new XAttribute("Name", a.Key), new XElement(Saml + "AttributeValue", a.Value)))));
            }
            if (!avecSignature)
            {
                return new XDocument(assertion);
            }
            if (SignatureProvider == null || SignatureProvider.SigningKey == null)
            {
                throw new AssertionException("Aucune clé de signature disponible pour l'assertion " + nameQualifier);
            }

            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(assertion.CreateReader());
            SignedXml signedXml = new SignedXml(doc) { SigningKey = SignatureProvider.SigningKey };
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            Reference reference = new Reference("#" + assertionId);
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(reference);
            if (SignatureProvider.Certificate != null)
            {
                signedXml.KeyInfo = new KeyInfo();
                signedXml.KeyInfo.AddClause(new KeyInfoX509Data(SignatureProvider.Certificate));
            }
            signedXml.ComputeSignature();
            // La signature suit l'Issuer, comme le veut le schéma SAML.
            XmlNode issuerNode = doc.DocumentElement.FirstChild;
            doc.DocumentElement.InsertAfter(doc.ImportNode(signedXml.GetXml(), true), issuerNode);
            return XDocument.Parse(doc.OuterXml, LoadOptions.PreserveWhitespace);
        }

        private static string Instant(DateTime utc)
        {
            return utc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Assertion d'identification du professionnel, émise pour la carte CPS de la session.
    /// </summary>
    internal class SamlPSAssertion : SamlAssertion
    {
        internal SamlPSAssertion(SignatureProvider signature, cryptoki.Session session)
            : base(signature)
        {
            Session = session;
        }

        internal cryptoki.Session Session { get; }
        public string Issuer { get; set; }

        internal XDocument Build(bool avecSignature)
        {
            if (Session == null)
            {
                throw new AssertionException("Aucune session CPS ouverte");
            }
            return build(avecSignature, null, Issuer, "CPS", Session.InfosPS.IdNatPS, false);
        }
    }

    /// <summary>
    /// Fabrique des assertions jointes aux requêtes : celle du professionnel (carte CPS) et, sur
    /// demande, celle de la carte Vitale.
    /// </summary>
    public class AssertionFactory
    {
        /// <summary>
        /// Cartes CPS présentes dans les lecteurs du module PKCS#11.
        /// </summary>
        public static List<Cps> CpsList
        {
            get
            {
                return cryptoki.Cryptoki.Instance.GetSlots(true).Select(s => new Cps(s.Description, s.TokenLabel, (int)s.SlotId)).ToList();
            }
        }

        public bool avecSignatureVitale;
        public Cps CarteCPS { get; private set; }
        public CarteVitale CarteVitale { get; private set; }
        public cryptoki.Session Session { get; private set; }

        /// <summary>
        /// Signe l'assertion du professionnel ; null la laisse non signée.
        /// </summary>
        public SignatureProvider PSSignatureProvider { get; set; }

        public void InitFactory(Cps carteCPS, CarteVitale carteVitale, cryptoki.Session session)
        {
            CarteCPS = carteCPS;
            CarteVitale = carteVitale;
            Session = session;
        }

        /// <summary>
        /// L'assertion du professionnel, puis celle de la carte Vitale quand avecVitale et qu'une
        /// carte est connue.
        /// </summary>
        internal List<XElement> CreateAssertions(bool avecVitale)
        {
            string issuer = CarteCPS == null ? string.Empty : CarteCPS.Nom;
            List<XElement> assertions = new List<XElement>
            {
                new SamlPSAssertion(PSSignatureProvider, Session) { Issuer = issuer }.Build(PSSignatureProvider != null).Root
            };
            if (avecVitale && CarteVitale != null)
            {
                assertions.Add(new SamlVitaleAssertion(new VitaleSignatureProvider(CarteVitale)) { Issuer = issuer }.Build(avecSignatureVitale).Root);
            }
            return assertions;
        }
    }

    /// <summary>
    /// Place les assertions de la fabrique dans l'en-tête WS-Security de chaque requête et,
    /// si Log, écrit requête et réponse dans LogFolder (LogFilePrefix[date_]request.xml /
    /// response.xml).
    /// </summary>
    public class AssertionMessageInspector : IEndpointBehavior, IClientMessageInspector
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        public AssertionFactory Factory { get; set; }
        public bool AvecVitale { get; set; }
        public bool Log { get; set; }
        public bool LogFileIncludeDate { get; set; }
        public string LogFolder { get; set; } = string.Empty;
        public string LogFilePrefix { get; set; } = string.Empty;

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            int index = request.Headers.FindHeader("Security", WsseNamespace);
            if (index >= 0)
            {
                request.Headers.RemoveAt(index);
            }
            XElement security = new XElement(XName.Get("Security", WsseNamespace), Factory.CreateAssertions(AvecVitale));
            request.Headers.Add(new XElementHeader(security));
            WriteLog(ref request, "request.xml");
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            WriteLog(ref reply, "response.xml");
        }

        private void WriteLog(ref Message message, string suffix)
        {
            if (!Log)
            {
                return;
            }
            MessageBuffer buffer = message.CreateBufferedCopy(int.MaxValue);
            message = buffer.CreateMessage();
            File.WriteAllText(LogFolder + LogFilePrefix + (LogFileIncludeDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : string.Empty) + suffix, buffer.CreateMessage().ToString(), Encoding.UTF8);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.MessageInspectors.Add(this); }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }

    /// <summary>
    /// En-tête SOAP écrit depuis un élément XML (nom, espace de noms, attributs et contenu).
    /// </summary>
    internal class XElementHeader : MessageHeader
    {
        private readonly XElement element;

        public XElementHeader(XElement element)
        {
            this.element = element;
        }

        public override string Name => element.Name.LocalName;
        public override string Namespace => element.Name.NamespaceName;

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            foreach (XNode node in element.Nodes())
            {
                node.WriteTo(writer);
            }
        }
    }

    /// <summary>
    /// VIHF (volet d'identification) d'une requête DMP : assertion du professionnel de la session
    /// CPS pour le patient désigné par son INS.
    /// </summary>
    public class Vihf : SamlAssertion
    {
        internal Vihf(SignatureProvider signature, string insValue, string insOID, string bdg, bool connexionSecrete)
            : base(signature)
        {
            InsValue = insValue;
            InsOID = insOID;
            BrisDeGlace = bdg;
            ConnexionSecrete = connexionSecrete;
        }

        public string InsValue { get; }
        public string InsOID { get; }
        public string BrisDeGlace { get; }
        public bool ConnexionSecrete { get; }

        /// <summary>
        /// Attributs du professionnel (situation choisie de la carte) et du patient ; le motif de
        /// bris de glace, quand il est donné, fixe le mode d'accès.
        /// </summary>
        public XmlElement GetVihfXmlElement(bool sign)
        {
            cryptoki.Session session = Context.SessionCPS;
            if (session == null)
            {
                throw new AssertionException("Aucune session CPS ouverte");
            }
            cryptoki.CPS3_Activity_PS situation = session.SituationsPS.Count > Context.CPSSituationPSIndex && Context.CPSSituationPSIndex >= 0 ? session.SituationsPS[Context.CPSSituationPSIndex] : null;
            Attributes.Clear();
            Attributes.Add(new KeyValuePair<string, string>("Identifiant_Structure", situation?.IdStruct ?? string.Empty));
            Attributes.Add(new KeyValuePair<string, string>("Secteur_Activite", situation?.StructSectActiv ?? string.Empty));
            Attributes.Add(new KeyValuePair<string, string>("PROFESSION", session.InfosPS.CodeProfession ?? string.Empty));
            Attributes.Add(new KeyValuePair<string, string>("Resource_ID", InsValue + "^^^&" + InsOID + "&ISO"));
            Attributes.Add(new KeyValuePair<string, string>("Mode_Acces", !string.IsNullOrEmpty(BrisDeGlace) ? "brisDeGlace" : ConnexionSecrete ? "secret" : "normal"));
            if (!string.IsNullOrEmpty(BrisDeGlace))
            {
                Attributes.Add(new KeyValuePair<string, string>("Mode_Acces_Raison", BrisDeGlace));
            }
            Attributes.Add(new KeyValuePair<string, string>("LPS_Nom", Ini.GetString(Context.ConfigIniFile, "DMP", "LPS_Nom", string.Empty)));
            Attributes.Add(new KeyValuePair<string, string>("LPS_Version", Ini.GetString(Context.ConfigIniFile, "DMP", "LPS_Version", string.Empty)));

            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(build(sign, null, Context.CarteCPS?.Nom, "CPS", session.InfosPS.IdNatPS, false).CreateReader());
            return doc.DocumentElement;
        }
    }

    /// <summary>
    /// Point d'accès unique aux VIHF ; la clé qui les signe est celle du SignatureProvider donné.
    /// </summary>
    public sealed class VihfProvider
    {
        private static readonly Lazy<VihfProvider> lazy = new Lazy<VihfProvider>(() => new VihfProvider());
        public static VihfProvider Instance => lazy.Value;

        private VihfProvider() { }

        public SignatureProvider SignatureProvider { get; set; }

        public Vihf GetVihf(string insValue, string insOID, string bdg, bool connexionSecrete)
        {
            return new Vihf(SignatureProvider, insValue, insOID, bdg, connexionSecrete);
        }
    }

    /// <summary>
    /// Recopie requête et réponse SOAP dans InspectedSOAPMessages.
    /// </summary>
    public class CapturingMessageInspector : IClientMessageInspector
    {
        public CapturingMessageInspector(DMP.InspectedSOAPMessages soapMessages)
        {
            SoapMessages = soapMessages;
        }

        public DMP.InspectedSOAPMessages SoapMessages { get; }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            MessageBuffer buffer = request.CreateBufferedCopy(int.MaxValue);
            request = buffer.CreateMessage();
            SoapMessages.Request = buffer.CreateMessage().ToString();
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            MessageBuffer buffer = reply.CreateBufferedCopy(int.MaxValue);
            reply = buffer.CreateMessage();
            SoapMessages.Response = buffer.CreateMessage().ToString();
        }
    }
}
