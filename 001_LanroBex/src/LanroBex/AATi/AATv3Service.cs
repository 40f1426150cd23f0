#pragma warning disable 1591

namespace LanroBex.AATi {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [ServiceContract(Namespace="urn:cnamts:aat:v3", ConfigurationName="LanroBex.AATi.AATv3Service")]
    public interface AATv3Service {

        [OperationContract(Action="urn:cnamts:aat:v3:CreerFluxAAT", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        CreerFluxAATResponse CreerFluxAAT(CreerFluxAAT request);

        [OperationContract(Action="urn:cnamts:aat:v3:CreerFluxAAT", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        Task<CreerFluxAATResponse> CreerFluxAATAsync(CreerFluxAAT request);

        [OperationContract(Action="urn:cnamts:aat:v3:GetListeMotifs", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        GetListeMotifsResponse1 GetListeMotifs(GetListeMotifs request);

        [OperationContract(Action="urn:cnamts:aat:v3:GetListeMotifs", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        Task<GetListeMotifsResponse1> GetListeMotifsAsync(GetListeMotifs request);

        [OperationContract(Action="urn:cnamts:aat:v3:GetDureesIndicatives", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        GetDureesIndicativesResponse1 GetDureesIndicatives(GetDureesIndicatives request);

        [OperationContract(Action="urn:cnamts:aat:v3:GetDureesIndicatives", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        Task<GetDureesIndicativesResponse1> GetDureesIndicativesAsync(GetDureesIndicatives request);

        [OperationContract(Action="urn:cnamts:aat:v3:GetVersionsReferentiel", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        GetVersionsReferentielResponse1 GetVersionsReferentiel(GetVersionsReferentiel request);

        [OperationContract(Action="urn:cnamts:aat:v3:GetVersionsReferentiel", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        Task<GetVersionsReferentielResponse1> GetVersionsReferentielAsync(GetVersionsReferentiel request);
    }

    #region Messages
    /// <summary>En-têtes communs aux requêtes : assertions, contexte LPS, identifiant du message.</summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    public abstract class AATRequest {
        [MessageHeader(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        [XmlArrayItem("Assertion", Namespace="urn:oasis:names:tc:SAML:2.0:assertion", IsNullable=false)]
        public AssertionType[] Security;

        [MessageHeader(Namespace="urn:siram:lps:ctxlps")]
        public ContexteLPS ContexteLPS;

        [MessageHeader(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class CreerFluxAAT : AATRequest {
        [MessageHeader(Namespace="urn:siram:bam:ctxbam")]
        public ContexteBAM ContexteBAM;

        [MessageBodyMember(Namespace="urn:cnamts:aat:v3", Order=0)]
        public CreerFluxAATv3Request CreerFluxAATv3Request;
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class CreerFluxAATResponse {
        [MessageBodyMember(Namespace="urn:cnamts:aat:v3", Order=0)]
        public CreerFluxAATv3Response CreerFluxAATv3Response;
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class GetListeMotifs : AATRequest {
        [MessageBodyMember(Namespace="urn:cnamts:aat:v3", Order=0)]
        public GetListeMotifsRequest GetListeMotifsRequest;
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class GetListeMotifsResponse1 {
        [MessageBodyMember(Namespace="urn:cnamts:aat:v3", Order=0)]
        public GetListeMotifsResponse GetListeMotifsResponse;
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class GetDureesIndicatives : AATRequest {
        [MessageBodyMember(Namespace="urn:cnamts:aat:v3", Order=0)]
        public GetDureesIndicativesRequest GetDureesIndicativesRequest;
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class GetDureesIndicativesResponse1 {
        [MessageBodyMember(Namespace="urn:cnamts:aat:v3", Order=0)]
        public GetDureesIndicativesResponse GetDureesIndicativesResponse;
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class GetVersionsReferentiel : AATRequest {
        [MessageBodyMember(Namespace="urn:cnamts:aat:v3", Order=0)]
        public GetVersionsReferentielRequest GetVersionsReferentielRequest;
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class GetVersionsReferentielResponse1 {
        [MessageBodyMember(Namespace="urn:cnamts:aat:v3", Order=0)]
        public GetVersionsReferentielResponse GetVersionsReferentielResponse;
    }
    #endregion

    #region En-têtes
    /// <summary>
    /// Assertion SAML 2.0 portée telle quelle (attributs et éléments).
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:oasis:names:tc:SAML:2.0:assertion")]
    public class AssertionType {
        [XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://www.w3.org/2005/08/addressing")]
    public class AttributedURIType {
        [XmlText(DataType="anyURI")]
        public string Value { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:siram:lps:ctxlps")]
    public class IdentiteStringRef {
        [XmlAttribute]
        public string R { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:siram:lps:ctxlps")]
    public class LOGICIEL {
        [XmlElement(Order=0)]
        public IdentiteStringRef IDAM { get; set; }
        [XmlElement(Order=1)]
        public string Version { get; set; }
        [XmlElement(Order=2)]
        public string Instance { get; set; }
        [XmlElement(Order=3)]
        public string Nom { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:siram:lps:ctxlps")]
    public class ContexteLPS {
        [XmlElement(Order=0)]
        public string Id { get; set; }
        [XmlElement(Order=1)]
        public System.DateTime Temps { get; set; }
        [XmlElement(Order=2)]
        public string Emetteur { get; set; }
        [XmlElement(Order=3)]
        public LOGICIEL LPS { get; set; }
        [XmlAttribute]
        public string Nature { get; set; }
        [XmlAttribute]
        public string Version { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:siram:bam:ctxbam")]
    public class ContexteBAM {
        [XmlElement(Order=0)]
        public string Id { get; set; }
        [XmlElement(Order=1)]
        public System.DateTime Temps { get; set; }
        [XmlElement(Order=2)]
        public string Emetteur { get; set; }
        [XmlElement(DataType="date", Order=3)]
        public System.DateTime DateRef { get; set; }
        [XmlAttribute]
        public string Nature { get; set; }
        [XmlAttribute]
        public string Version { get; set; }
    }
    #endregion

    #region Avis d'arrêt de travail
    /// <summary>
    /// Avis d'arrêt de travail : l'assuré, le motif (code du référentiel) et la période.
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class CreerFluxAATv3Request {
        [XmlElement(Order=0)]
        public AssureAATType Assure { get; set; }
        [XmlElement(Order=1)]
        public string CodeMotif { get; set; }
        [XmlElement(DataType="date", Order=2)]
        public System.DateTime DateDebut { get; set; }
        [XmlElement(DataType="date", Order=3)]
        public System.DateTime DateFin { get; set; }
        /// <summary>Code de la situation professionnelle des durées indicatives.</summary>
        [XmlElement(Order=4)]
        public string CodeSituation { get; set; }
        [XmlElement(Order=5)]
        public bool SortiesAutorisees { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class AssureAATType {
        [XmlElement(Order=0)]
        public string NIR { get; set; }
        [XmlElement(Order=1)]
        public string Nom { get; set; }
        [XmlElement(Order=2)]
        public string Prenom { get; set; }
        [XmlElement(DataType="date", Order=3)]
        public System.DateTime DateNaissance { get; set; }
    }

    /// <summary>
    /// Accusé de l'avis : son identifiant, sa durée en jours et le dépassement de la durée
    /// indicative du motif pour la situation donnée.
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class CreerFluxAATv3Response {
        [XmlElement(Order=0)]
        public string IdentifiantFlux { get; set; }
        [XmlElement(Order=1)]
        public System.DateTime DateReception { get; set; }
        [XmlElement(Order=2)]
        public int NbJours { get; set; }
        [XmlElement(Order=3)]
        public bool DepassementDureeIndicative { get; set; }
    }

    /// <summary>Motifs dont le libellé contient Libelle (tous sans filtre).</summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class GetListeMotifsRequest {
        [XmlElement(Order=0)]
        public string Libelle { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class GetListeMotifsResponse {
        [XmlElement("Motif", Order=0)]
        public MotifAATType[] Motif { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class MotifAATType {
        [XmlElement(Order=0)]
        public string Code { get; set; }
        [XmlElement(Order=1)]
        public string Libelle { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class GetDureesIndicativesRequest {
        [XmlElement(Order=0)]
        public string CodeMotif { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class GetDureesIndicativesResponse {
        [XmlElement("DureeIndicative", Order=0)]
        public DureeIndicativeType[] DureeIndicative { get; set; }
    }

    /// <summary>Durée indicative (en jours) d'un motif pour une situation professionnelle.</summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class DureeIndicativeType {
        [XmlElement(Order=0)]
        public string CodeSituation { get; set; }
        [XmlElement(Order=1)]
        public string LibelleSituation { get; set; }
        [XmlElement(Order=2)]
        public int NbJours { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class GetVersionsReferentielRequest {
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class GetVersionsReferentielResponse {
        [XmlElement("Version", Order=0)]
        public VersionReferentielType[] Version { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:cnamts:aat:v3")]
    public class VersionReferentielType {
        [XmlElement(Order=0)]
        public string Referentiel { get; set; }
        [XmlElement(Order=1)]
        public string Numero { get; set; }
        [XmlElement(DataType="date", Order=2)]
        public System.DateTime DateDebut { get; set; }
    }
    #endregion
}
#pragma warning restore 1591
