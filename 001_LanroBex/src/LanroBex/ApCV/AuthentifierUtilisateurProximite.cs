namespace LanroBex.ApCV {
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public enum CodeStatutDetruireContexteApCVType {
        OK,
        KO,
    }

    /// <summary>
    /// Réponse d'authentification ApCV : le contexte obtenu (identifiant, fin de validité, jeton)
    /// et le profil de la carte (porteur et individus rattachés).
    /// </summary>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class AuthentifierUtilisateurProximiteRepType {

        [XmlElementAttribute(Order=0)]
        public ContexteApCVRepType ContexteApCV { get; set; }

        [XmlElementAttribute(Order=1)]
        public ProfilApCVType ProfilApCV { get; set; }
    }

    /// <summary>
    /// Données lues de l'ApCV (QR code ou sans contact, en Base45) et situation de facturation du
    /// professionnel.
    /// </summary>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class AuthentifierUtilisateurProximiteReqType {

        [XmlElementAttribute(Order=0)]
        public string Donnees { get; set; }

        [XmlElementAttribute(Order=1)]
        public ProfessionnelSanteType ProfessionnelSante { get; set; }

        [XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class ProfessionnelSanteType {

        [XmlElementAttribute(Order=0)]
        public string IdentifiantFacturation { get; set; }

        [XmlElementAttribute(Order=1)]
        public string CodeSpecialiteAMO { get; set; }
    }

    /// <summary>
    /// Demande du contexte ApCV encore ouvert pour le professionnel de la requête.
    /// </summary>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class RestituerContexteApCVReqType {

        [XmlAttributeAttribute()]
        public string version { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class RestituerContexteApCVRepType {

        [XmlElementAttribute(Order=0)]
        public ContexteApCVRepType ContexteApCV { get; set; }

        [XmlElementAttribute(Order=1)]
        public ProfilApCVType ProfilApCV { get; set; }
    }

    /// <summary>
    /// Profil de la carte : son identification, son porteur et les individus qui lui sont
    /// rattachés.
    /// </summary>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class ProfilApCVType {

        [XmlElementAttribute(Order=0)]
        public IdentificationApCVType Identification { get; set; }

        [XmlElementAttribute(Order=1)]
        public UtilisateurApCVType Utilisateur { get; set; }

        [XmlElementAttribute("Individu", Order=2)]
        public IndividuApCVType[] Individu { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class IdentificationApCVType {

        [XmlAttributeAttribute()]
        public string numSerie { get; set; }

        [XmlAttributeAttribute()]
        public TypeCarteType type { get; set; }
    }

    /// <summary>
    /// R : carte réelle, T : carte de test.
    /// </summary>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public enum TypeCarteType {
        R,
        T,
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class UtilisateurApCVType {

        [XmlElementAttribute(Order=0)]
        public CarteVitaleIndividuType CarteVitaleIndividu { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class IndividuApCVType {

        [XmlElementAttribute(Order=0)]
        public CarteVitaleIndividuType CarteVitaleIndividu { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class CarteVitaleIndividuType {

        [XmlElementAttribute(Order=0)]
        public IdentiteAMOType IdentiteAMO { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class IdentiteAMOType {

        [XmlElementAttribute(Order=0)]
        public string NomFamille { get; set; }

        [XmlElementAttribute(Order=1)]
        public string NomUsage { get; set; }

        [XmlElementAttribute(Order=2)]
        public string Prenom { get; set; }

        [XmlElementAttribute(Order=3)]
        public DateNaissanceType DateNaissance { get; set; }

        [XmlElementAttribute(Order=4)]
        public NIRType NIRCertifie { get; set; }

        [XmlElementAttribute(Order=5)]
        public string Qualite { get; set; }

        [XmlElementAttribute(Order=6)]
        public ContratAMOType ContratAMO { get; set; }
    }

    /// <summary>
    /// Date de naissance (AAAA-MM-JJ, ou JJ/MM/AAAA pour une date lunaire) et rang de naissance.
    /// </summary>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class DateNaissanceType {

        [XmlAttributeAttribute()]
        public string rang { get; set; }

        [XmlTextAttribute()]
        public string Value { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class NIRType {

        [XmlAttributeAttribute()]
        public string cle { get; set; }

        [XmlTextAttribute()]
        public string Value { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class ContratAMOType {

        [XmlElementAttribute(Order=0)]
        public NIRType NIRAssure { get; set; }

        [XmlElementAttribute(Order=1)]
        public OrganismeAMOType OrganismeAMO { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class OrganismeAMOType {

        [XmlAttributeAttribute()]
        public string codeRegime { get; set; }

        [XmlAttributeAttribute()]
        public string codeCaisse { get; set; }

        [XmlAttributeAttribute()]
        public string codeCentre { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
    public class AttributedURIType {

        [XmlTextAttribute(DataType="anyURI")]
        public string Value { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:siram:lps:ctxlps")]
    public class IdentiteStringRef {

        [XmlAttributeAttribute()]
        public string R { get; set; }

        [XmlTextAttribute()]
        public string Value { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:siram:lps:ctxlps")]
    public class LOGICIEL {

        [XmlElementAttribute(Order=0)]
        public IdentiteStringRef IDAM { get; set; }

        [XmlElementAttribute(Order=1)]
        public string Version { get; set; }

        [XmlElementAttribute(Order=2)]
        public string Instance { get; set; }

        [XmlElementAttribute(Order=3)]
        public string Nom { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:siram:lps:ctxlps")]
    public class ContexteLPS {

        [XmlElementAttribute(Order=0)]
        public string Id { get; set; }

        [XmlElementAttribute(Order=1)]
        public System.DateTime Temps { get; set; }

        [XmlElementAttribute(Order=2)]
        public string Emetteur { get; set; }

        [XmlElementAttribute(Order=3)]
        public LOGICIEL LPS { get; set; }

        [XmlAttributeAttribute()]
        public string Nature { get; set; }

        [XmlAttributeAttribute()]
        public string Version { get; set; }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [ServiceContractAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0", ConfigurationName="LanroBex.ApCV.ServiceAUTH")]
    public interface ServiceAUTH {

        [OperationContractAttribute(Action="http://www.sesam-vitale.fr/apcv/auth/1/0/authentifierUtilisateurProximite", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        authentifierUtilisateurProximiteResponse authentifierUtilisateurProximite(authentifierUtilisateurProximiteRequest request);

        [OperationContractAttribute(Action="http://www.sesam-vitale.fr/apcv/auth/1/0/authentifierUtilisateurProximite", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        System.Threading.Tasks.Task<authentifierUtilisateurProximiteResponse> authentifierUtilisateurProximiteAsync(authentifierUtilisateurProximiteRequest request);

        [OperationContractAttribute(Action="http://www.sesam-vitale.fr/apcv/auth/1/0/restituerContexteApCV", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        restituerContexteApCVResponse restituerContexteApCV(restituerContexteApCVRequest request);

        [OperationContractAttribute(Action="http://www.sesam-vitale.fr/apcv/auth/1/0/restituerContexteApCV", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        System.Threading.Tasks.Task<restituerContexteApCVResponse> restituerContexteApCVAsync(restituerContexteApCVRequest request);

        [OperationContractAttribute(Action="http://www.sesam-vitale.fr/apcv/auth/1/0/detruireContexteApCV", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        detruireContexteApCVResponse detruireContexteApCV(detruireContexteApCVRequest request);

        [OperationContractAttribute(Action="http://www.sesam-vitale.fr/apcv/auth/1/0/detruireContexteApCV", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        System.Threading.Tasks.Task<detruireContexteApCVResponse> detruireContexteApCVAsync(detruireContexteApCVRequest request);
    }

    /// <summary>
    ///Requête de demande d'authentification de l'utilisateur via ApCV
    ///</summary>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [MessageContractAttribute(IsWrapped=false)]
    public class authentifierUtilisateurProximiteRequest {

        [MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

        [MessageHeaderAttribute(Namespace="urn:siram:lps:ctxlps")]
        public ContexteLPS ContexteLPS;

        [MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;

        [MessageBodyMemberAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0", Order=0)]
        public AuthentifierUtilisateurProximiteReqType AuthentifierUtilisateurProximiteReq;
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [MessageContractAttribute(IsWrapped=false)]
    public class authentifierUtilisateurProximiteResponse {

        [MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;

        [MessageBodyMemberAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0", Order=0)]
        public AuthentifierUtilisateurProximiteRepType AuthentifierUtilisateurProximiteRep;
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [MessageContractAttribute(IsWrapped=false)]
    public class restituerContexteApCVRequest {

        [MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

        [MessageHeaderAttribute(Namespace="urn:siram:lps:ctxlps")]
        public ContexteLPS ContexteLPS;

        [MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;

        [MessageBodyMemberAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0", Order=0)]
        public RestituerContexteApCVReqType RestituerContexteApCVReq;
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [MessageContractAttribute(IsWrapped=false)]
    public class restituerContexteApCVResponse {

        [MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;

        [MessageBodyMemberAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0", Order=0)]
        public RestituerContexteApCVRepType RestituerContexteApCVRep;
    }
}
