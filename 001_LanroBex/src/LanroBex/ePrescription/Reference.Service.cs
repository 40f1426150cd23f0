namespace LanroBex.ePrescription {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class executerEPrescriptionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:siram:lps:ctxlps")]
        public ContexteLPS ContexteLPS;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:se_execeprescr", Order=0)]
        public SE_EXECEPRESCR_SE_EXECEPRESCR SE_EXECEPRESCR;
        
        public executerEPrescriptionRequest() {
        }
        
        public executerEPrescriptionRequest(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_EXECEPRESCR_SE_EXECEPRESCR SE_EXECEPRESCR) {
            this.Security = Security;
            this.ContexteLPS = ContexteLPS;
            this.MessageID = MessageID;
            this.SE_EXECEPRESCR = SE_EXECEPRESCR;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SE_AREXECEPRESCR", WrapperNamespace="urn:ir:se_ar_execeprescr", IsWrapped=true)]
    public partial class executerEPrescriptionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_execeprescr", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AREXECEPRESCR", Namespace="urn:ir:ar_execeprescr")]
        public AREXECEPRESCR[] AREXECEPRESCR;
        
        public executerEPrescriptionResponse() {
        }
        
        public executerEPrescriptionResponse(AREXECEPRESCR[] AREXECEPRESCR) {
            this.AREXECEPRESCR = AREXECEPRESCR;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class consulterEPrescriptionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:siram:lps:ctxlps")]
        public ContexteLPS ContexteLPS;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:se_conseprescr", Order=0)]
        public SE_CONSEPRESCR_SE_CONSEPRESCR SE_CONSEPRESCR;
        
        public consulterEPrescriptionRequest() {
        }
        
        public consulterEPrescriptionRequest(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_CONSEPRESCR_SE_CONSEPRESCR SE_CONSEPRESCR) {
            this.Security = Security;
            this.ContexteLPS = ContexteLPS;
            this.MessageID = MessageID;
            this.SE_CONSEPRESCR = SE_CONSEPRESCR;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SE_ARCONSEPRESCR", WrapperNamespace="urn:ir:se_ar_conseprescr", IsWrapped=true)]
    public partial class consulterEPrescriptionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_conseprescr", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ir:ar_conseprescr")]
        public System.DateTime Horodatage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_conseprescr", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ir:ar_conseprescr")]
        public INFOPRESCRIPTION_SE_ARCONSEPRESCR INFOPRESCRIPTION;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_conseprescr", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("INFOMODIFICATION", Namespace="urn:ir:ar_conseprescr")]
        public INFOMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] INFOMODIFICATION;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_conseprescr", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("INFOEXECUTION", Namespace="urn:ir:ar_conseprescr")]
        public INFOEXECUTION_SE_ARCONSEPRESCR_INF_EXEC[] INFOEXECUTION;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_conseprescr", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("ERREUR", Namespace="urn:ir:ar_conseprescr")]
        public ERREUR_SE_ARCONSEPRESCR[] ERREUR;
        
        public consulterEPrescriptionResponse() {
        }
        
        public consulterEPrescriptionResponse(System.DateTime Horodatage, LanroBex.ePrescription.INFOPRESCRIPTION_SE_ARCONSEPRESCR INFOPRESCRIPTION, LanroBex.ePrescription.INFOMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] INFOMODIFICATION, LanroBex.ePrescription.INFOEXECUTION_SE_ARCONSEPRESCR_INF_EXEC[] INFOEXECUTION, LanroBex.ePrescription.ERREUR_SE_ARCONSEPRESCR[] ERREUR) {
            this.Horodatage = Horodatage;
            this.INFOPRESCRIPTION = INFOPRESCRIPTION;
            this.INFOMODIFICATION = INFOMODIFICATION;
            this.INFOEXECUTION = INFOEXECUTION;
            this.ERREUR = ERREUR;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class rechercherEPrescriptionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:siram:lps:ctxlps")]
        public ContexteLPS ContexteLPS;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:se_recheprescr", Order=0)]
        public SE_RECHEPRESCR_SE_RECHEPRESCR SE_RECHEPRESCR;
        
        public rechercherEPrescriptionRequest() {
        }
        
        public rechercherEPrescriptionRequest(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_RECHEPRESCR_SE_RECHEPRESCR SE_RECHEPRESCR) {
            this.Security = Security;
            this.ContexteLPS = ContexteLPS;
            this.MessageID = MessageID;
            this.SE_RECHEPRESCR = SE_RECHEPRESCR;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SE_ARRECHEPRESCR", WrapperNamespace="urn:ir:se_ar_recheprescr", IsWrapped=true)]
    public partial class rechercherEPrescriptionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_recheprescr", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ir:ar_recheprescr")]
        public System.DateTime Horodatage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_recheprescr", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ERREUR", Namespace="urn:ir:ar_recheprescr")]
        public ERREUR_SE_ARRECHEPRESCR[] ERREUR;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_recheprescr", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("ARRECHEPRESCR", Namespace="urn:ir:ar_recheprescr")]
        public ARRECHEPRESCR[] ARRECHEPRESCR;
        
        public rechercherEPrescriptionResponse() {
        }
        
        public rechercherEPrescriptionResponse(System.DateTime Horodatage, LanroBex.ePrescription.ERREUR_SE_ARRECHEPRESCR[] ERREUR, LanroBex.ePrescription.ARRECHEPRESCR[] ARRECHEPRESCR) {
            this.Horodatage = Horodatage;
            this.ERREUR = ERREUR;
            this.ARRECHEPRESCR = ARRECHEPRESCR;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ServiceAccueilEPrescriptionPortTypeClient : System.ServiceModel.ClientBase<ServiceAccueilEPrescriptionPortType>, ServiceAccueilEPrescriptionPortType {
        
        public ServiceAccueilEPrescriptionPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        creerEPrescriptionResponse ServiceAccueilEPrescriptionPortType.creerEPrescription(creerEPrescriptionRequest request) {
            return base.Channel.creerEPrescription(request);
        }
        
        public ARCREEREPRESCR_SE_ARCREEREPRESCR[] creerEPrescription(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_CREEREPRESCR_SE_CREEREPRESCR SE_CREEREPRESCR) {
            creerEPrescriptionRequest inValue = new creerEPrescriptionRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.SE_CREEREPRESCR = SE_CREEREPRESCR;
            creerEPrescriptionResponse retVal = ((ServiceAccueilEPrescriptionPortType)(this)).creerEPrescription(inValue);
            return retVal.ARCREEREPRESCR;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<creerEPrescriptionResponse> ServiceAccueilEPrescriptionPortType.creerEPrescriptionAsync(creerEPrescriptionRequest request) {
            return base.Channel.creerEPrescriptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<creerEPrescriptionResponse> creerEPrescriptionAsync(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_CREEREPRESCR_SE_CREEREPRESCR SE_CREEREPRESCR) {
            creerEPrescriptionRequest inValue = new creerEPrescriptionRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.SE_CREEREPRESCR = SE_CREEREPRESCR;
            return ((ServiceAccueilEPrescriptionPortType)(this)).creerEPrescriptionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        executerEPrescriptionResponse ServiceAccueilEPrescriptionPortType.executerEPrescription(executerEPrescriptionRequest request) {
            return base.Channel.executerEPrescription(request);
        }
        
        public AREXECEPRESCR[] executerEPrescription(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_EXECEPRESCR_SE_EXECEPRESCR SE_EXECEPRESCR) {
            executerEPrescriptionRequest inValue = new executerEPrescriptionRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.SE_EXECEPRESCR = SE_EXECEPRESCR;
            executerEPrescriptionResponse retVal = ((ServiceAccueilEPrescriptionPortType)(this)).executerEPrescription(inValue);
            return retVal.AREXECEPRESCR;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<executerEPrescriptionResponse> ServiceAccueilEPrescriptionPortType.executerEPrescriptionAsync(executerEPrescriptionRequest request) {
            return base.Channel.executerEPrescriptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<executerEPrescriptionResponse> executerEPrescriptionAsync(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_EXECEPRESCR_SE_EXECEPRESCR SE_EXECEPRESCR) {
            executerEPrescriptionRequest inValue = new executerEPrescriptionRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.SE_EXECEPRESCR = SE_EXECEPRESCR;
            return ((ServiceAccueilEPrescriptionPortType)(this)).executerEPrescriptionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consulterEPrescriptionResponse ServiceAccueilEPrescriptionPortType.consulterEPrescription(consulterEPrescriptionRequest request) {
            return base.Channel.consulterEPrescription(request);
        }
        
        public System.DateTime consulterEPrescription(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_CONSEPRESCR_SE_CONSEPRESCR SE_CONSEPRESCR, out LanroBex.ePrescription.INFOPRESCRIPTION_SE_ARCONSEPRESCR INFOPRESCRIPTION, out LanroBex.ePrescription.INFOMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] INFOMODIFICATION, out LanroBex.ePrescription.INFOEXECUTION_SE_ARCONSEPRESCR_INF_EXEC[] INFOEXECUTION, out LanroBex.ePrescription.ERREUR_SE_ARCONSEPRESCR[] ERREUR) {
            consulterEPrescriptionRequest inValue = new consulterEPrescriptionRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.SE_CONSEPRESCR = SE_CONSEPRESCR;
            consulterEPrescriptionResponse retVal = ((ServiceAccueilEPrescriptionPortType)(this)).consulterEPrescription(inValue);
            INFOPRESCRIPTION = retVal.INFOPRESCRIPTION;
            INFOMODIFICATION = retVal.INFOMODIFICATION;
            INFOEXECUTION = retVal.INFOEXECUTION;
            ERREUR = retVal.ERREUR;
            return retVal.Horodatage;
        }
        
        public System.Threading.Tasks.Task<consulterEPrescriptionResponse> consulterEPrescriptionAsync(consulterEPrescriptionRequest request) {
            return base.Channel.consulterEPrescriptionAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        rechercherEPrescriptionResponse ServiceAccueilEPrescriptionPortType.rechercherEPrescription(rechercherEPrescriptionRequest request) {
            return base.Channel.rechercherEPrescription(request);
        }
        
        public System.DateTime rechercherEPrescription(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, LanroBex.ePrescription.SE_RECHEPRESCR_SE_RECHEPRESCR SE_RECHEPRESCR, out LanroBex.ePrescription.ERREUR_SE_ARRECHEPRESCR[] ERREUR, out LanroBex.ePrescription.ARRECHEPRESCR[] ARRECHEPRESCR) {
            rechercherEPrescriptionRequest inValue = new rechercherEPrescriptionRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.SE_RECHEPRESCR = SE_RECHEPRESCR;
            rechercherEPrescriptionResponse retVal = ((ServiceAccueilEPrescriptionPortType)(this)).rechercherEPrescription(inValue);
            ERREUR = retVal.ERREUR;
            ARRECHEPRESCR = retVal.ARRECHEPRESCR;
            return retVal.Horodatage;
        }
        
        public System.Threading.Tasks.Task<rechercherEPrescriptionResponse> rechercherEPrescriptionAsync(rechercherEPrescriptionRequest request) {
            return base.Channel.rechercherEPrescriptionAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
    }
}
namespace LanroBex.DMTi {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:lps:ctxlps")]
    public partial class ContexteLPS {
        
        private string idField;
        
        private System.DateTime tempsField;
        
        private string emetteurField;
        
        private LOGICIEL lPSField;
        
        private string natureField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime Temps {
            get {
                return this.tempsField;
            }
            set {
                this.tempsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Emetteur {
            get {
                return this.emetteurField;
            }
            set {
                this.emetteurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LOGICIEL LPS {
            get {
                return this.lPSField;
            }
            set {
                this.lPSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nature {
            get {
                return this.natureField;
            }
            set {
                this.natureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:lps:ctxlps")]
    public partial class LOGICIEL {
        
        private IdentiteStringRef iDAMField;
        
        private string versionField;
        
        private string instanceField;
        
        private string nomField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentiteStringRef IDAM {
            get {
                return this.iDAMField;
            }
            set {
                this.iDAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:lps:ctxlps")]
    public partial class IdentiteStringRef {
        
        private string rField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string R {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public partial class Adresse_SI_INFOMT {
        
        private string destinataireField;
        
        private string pointRemiseField;
        
        private string complementField;
        
        private string numeroVoieField;
        
        private string indiceRepetitionField;
        
        private string typeVoieField;
        
        private string nomVoieField;
        
        private string mentionDistributionField;
        
        private string codePostalField;
        
        private string communeField;
        
        private string codePaysField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string destinataire {
            get {
                return this.destinataireField;
            }
            set {
                this.destinataireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string pointRemise {
            get {
                return this.pointRemiseField;
            }
            set {
                this.pointRemiseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string complement {
            get {
                return this.complementField;
            }
            set {
                this.complementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string numeroVoie {
            get {
                return this.numeroVoieField;
            }
            set {
                this.numeroVoieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string indiceRepetition {
            get {
                return this.indiceRepetitionField;
            }
            set {
                this.indiceRepetitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string typeVoie {
            get {
                return this.typeVoieField;
            }
            set {
                this.typeVoieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string nomVoie {
            get {
                return this.nomVoieField;
            }
            set {
                this.nomVoieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string mentionDistribution {
            get {
                return this.mentionDistributionField;
            }
            set {
                this.mentionDistributionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string codePostal {
            get {
                return this.codePostalField;
            }
            set {
                this.codePostalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string commune {
            get {
                return this.communeField;
            }
            set {
                this.communeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string codePays {
            get {
                return this.codePaysField;
            }
            set {
                this.codePaysField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public partial class Telecommunication_SI_INFOMT {
        
        private string typeField;
        
        private string numeroField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public partial class IdentiteStringRef_SI_INFOMT {
        
        private string rField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string R {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public partial class MedecinTraitant_SI_INFOMT {
        
        private IdentiteStringRef_SI_INFOMT[] identifiantField;
        
        private string nomUsageField;
        
        private string prenomField;
        
        private Telecommunication_SI_INFOMT telecomField;
        
        private Adresse_SI_INFOMT adresseField;
        
        [System.Xml.Serialization.XmlElementAttribute("Identifiant", Order=0)]
        public IdentiteStringRef_SI_INFOMT[] Identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NomUsage {
            get {
                return this.nomUsageField;
            }
            set {
                this.nomUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Telecommunication_SI_INFOMT Telecom {
            get {
                return this.telecomField;
            }
            set {
                this.telecomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Adresse_SI_INFOMT Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public partial class Couverture_SI_INFOMT {
        
        private string grandRegimeField;
        
        private string organismeField;
        
        private string entiteGestionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GrandRegime {
            get {
                return this.grandRegimeField;
            }
            set {
                this.grandRegimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Organisme {
            get {
                return this.organismeField;
            }
            set {
                this.organismeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string EntiteGestion {
            get {
                return this.entiteGestionField;
            }
            set {
                this.entiteGestionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public partial class Matricule_SI_INFOMT {
        
        private string numField;
        
        private string cleField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Num {
            get {
                return this.numField;
            }
            set {
                this.numField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Cle {
            get {
                return this.cleField;
            }
            set {
                this.cleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public partial class Beneficiaire_SI_INFOMT {
        
        private Matricule_SI_INFOMT nirField;
        
        private Matricule_SI_INFOMT nirODField;
        
        private string dateNaiField;
        
        private string rangNaiField;
        
        private Couverture_SI_INFOMT cOUVERTUREField;

        private MedecinTraitant_SI_INFOMT iMTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Matricule_SI_INFOMT Nir {
            get {
                return this.nirField;
            }
            set {
                this.nirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Matricule_SI_INFOMT NirOD {
            get {
                return this.nirODField;
            }
            set {
                this.nirODField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DateNai {
            get {
                return this.dateNaiField;
            }
            set {
                this.dateNaiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string RangNai {
            get {
                return this.rangNaiField;
            }
            set {
                this.rangNaiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Couverture_SI_INFOMT COUVERTURE {
            get {
                return this.cOUVERTUREField;
            }
            set {
                this.cOUVERTUREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public MedecinTraitant_SI_INFOMT IMT {
            get {
                return this.iMTField;
            }
            set {
                this.iMTField = value;
            }
        }
    }
}
