namespace LanroBex.DMTi {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public class Message_SI_INFOMT {
        
        private string codeField;
        
        private string libelleField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:si_infomt")]
    public class SI_INFOMT_SI_INFOMT {
        
        private System.DateTime tempsField;
        
        private Message_SI_INFOMT mESSAGEField;
        
        private Beneficiaire_SI_INFOMT bENEFICIAIREField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Temps {
            get {
                return this.tempsField;
            }
            set {
                this.tempsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Message_SI_INFOMT MESSAGE {
            get {
                return this.mESSAGEField;
            }
            set {
                this.mESSAGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Beneficiaire_SI_INFOMT BENEFICIAIRE {
            get {
                return this.bENEFICIAIREField;
            }
            set {
                this.bENEFICIAIREField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public class Couverture_SI_REQMT {
        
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public class Matricule_SI_REQMT {
        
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:beneficiaire")]
    public class Beneficiaire_SI_REQMT {
        
        private Matricule_SI_REQMT nirField;
        
        private Matricule_SI_REQMT nirODField;
        
        private string dateNaiField;
        
        private string rangNaiField;
        
        private Couverture_SI_REQMT cOUVERTUREField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Matricule_SI_REQMT Nir {
            get {
                return this.nirField;
            }
            set {
                this.nirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Matricule_SI_REQMT NirOD {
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
        public Couverture_SI_REQMT COUVERTURE {
            get {
                return this.cOUVERTUREField;
            }
            set {
                this.cOUVERTUREField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:si_reqmt")]
    public class SI_REQMT_SI_REQMT {
        
        private System.DateTime tempsField;
        
        private bool tempsFieldSpecified;
        
        private Beneficiaire_SI_REQMT bENEFICIAIREField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Temps {
            get {
                return this.tempsField;
            }
            set {
                this.tempsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TempsSpecified {
            get {
                return this.tempsFieldSpecified;
            }
            set {
                this.tempsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Beneficiaire_SI_REQMT BENEFICIAIRE {
            get {
                return this.bENEFICIAIREField;
            }
            set {
                this.bENEFICIAIREField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
    public class AttributedURIType {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xs" +
        "d")]
    public class SecurityHeaderType {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:bam:ctxbam")]
    public class NIRCertifie {
        
        private string numField;
        
        private string cleField;
        
        private System.DateTime dateCertificationField;
        
        private bool dateCertificationFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime DateCertification {
            get {
                return this.dateCertificationField;
            }
            set {
                this.dateCertificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateCertificationSpecified {
            get {
                return this.dateCertificationFieldSpecified;
            }
            set {
                this.dateCertificationFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:bam:ctxbam")]
    public class Beneficiaire {
        
        private NIRCertifie nirField;
        
        private string dateNaiField;
        
        private string rangField;
        
        private string porteurField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NIRCertifie Nir {
            get {
                return this.nirField;
            }
            set {
                this.nirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DateNai {
            get {
                return this.dateNaiField;
            }
            set {
                this.dateNaiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string Rang {
            get {
                return this.rangField;
            }
            set {
                this.rangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Porteur {
            get {
                return this.porteurField;
            }
            set {
                this.porteurField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:bam:ctxbam")]
    public class NIR {
        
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:bam:ctxbam")]
    public class Assure {
        
        private NIR idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NIR Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:bam:ctxbam")]
    public class Couverture {
        
        private string grandRegimeField;
        
        private string organismeField;
        
        private string codeCentreField;
        
        private Assure aSSUREField;
        
        private Beneficiaire bENEFICIAIREField;
        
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
        public string CodeCentre {
            get {
                return this.codeCentreField;
            }
            set {
                this.codeCentreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Assure ASSURE {
            get {
                return this.aSSUREField;
            }
            set {
                this.aSSUREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Beneficiaire BENEFICIAIRE {
            get {
                return this.bENEFICIAIREField;
            }
            set {
                this.bENEFICIAIREField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:bam:ctxbam")]
    public class ContexteBAM {
        
        private string idField;
        
        private System.DateTime tempsField;
        
        private string emetteurField;
        
        private System.DateTime dateRefField;
        
        private bool dateRefFieldSpecified;
        
        private Couverture cOUVERTUREField;
        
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
        public System.DateTime DateRef {
            get {
                return this.dateRefField;
            }
            set {
                this.dateRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateRefSpecified {
            get {
                return this.dateRefFieldSpecified;
            }
            set {
                this.dateRefFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Couverture COUVERTURE {
            get {
                return this.cOUVERTUREField;
            }
            set {
                this.cOUVERTUREField = value;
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cnamts.fr/REPMTRAIT")]
    public class Organisme {
        
        private string grandRegimeField;
        
        private string organisme1Field;
        
        private string nomField;
        
        private string codeCentreField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GrandRegime {
            get {
                return this.grandRegimeField;
            }
            set {
                this.grandRegimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Organisme", Order=1)]
        public string Organisme1 {
            get {
                return this.organisme1Field;
            }
            set {
                this.organisme1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CodeCentre {
            get {
                return this.codeCentreField;
            }
            set {
                this.codeCentreField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cnamts.fr/REPMTRAIT")]
    public class Declaration {
        
        private string numeroField;
        
        private Organisme oRGANISMEField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Organisme ORGANISME {
            get {
                return this.oRGANISMEField;
            }
            set {
                this.oRGANISMEField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cnamts.fr/REPMTRAIT")]
    public class REPMTRAIT {
        
        private string identificationField;
        
        private System.DateTime tempsField;
        
        private bool tempsFieldSpecified;
        
        private Declaration dECLARATIONField;
        
        private string natureField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TempsSpecified {
            get {
                return this.tempsFieldSpecified;
            }
            set {
                this.tempsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Declaration DECLARATION {
            get {
                return this.dECLARATIONField;
            }
            set {
                this.dECLARATIONField = value;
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.InterRegimes.fr/DeclarationMedecinTraitant")]
    public class type_teledeclarerMTResponse {
        
        private REPMTRAIT rEPMTRAITField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cnamts.fr/REPMTRAIT", Order=0)]
        public REPMTRAIT REPMTRAIT {
            get {
                return this.rEPMTRAITField;
            }
            set {
                this.rEPMTRAITField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(type_identifiantNational))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(type_identifiantType))]
    public class type_identifiant {
        
        private string cleField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cle {
            get {
                return this.cleField;
            }
            set {
                this.cleField = value;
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    public class type_identifiantNational : type_identifiant {
        
        private string typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    public class type_identifiantType : type_identifiant {
        
        private string typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    public class type_situationFacturation {
        
        private type_identifiantType identifiantFacturationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public type_identifiantType identifiantFacturation {
            get {
                return this.identifiantFacturationField;
            }
            set {
                this.identifiantFacturationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    public class type_situationExercice {
        
        private type_situationFacturation situationFacturationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public type_situationFacturation situationFacturation {
            get {
                return this.situationFacturationField;
            }
            set {
                this.situationFacturationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    public class type_porteur {
        
        private type_situationExercice situationExerciceField;
        
        private string nomPatronymiqueField;
        
        private string nomMaritalField;
        
        private string prenomUsuelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public type_situationExercice situationExercice {
            get {
                return this.situationExerciceField;
            }
            set {
                this.situationExerciceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nomPatronymique {
            get {
                return this.nomPatronymiqueField;
            }
            set {
                this.nomPatronymiqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nomMarital {
            get {
                return this.nomMaritalField;
            }
            set {
                this.nomMaritalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string prenomUsuel {
            get {
                return this.prenomUsuelField;
            }
            set {
                this.prenomUsuelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    public class type_donnees_CPS {
        
        private type_porteur porteurField;
        
        private string niveauField;
        
        public type_donnees_CPS() {
            this.niveauField = "01.00";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public type_porteur porteur {
            get {
                return this.porteurField;
            }
            set {
                this.porteurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string niveau {
            get {
                return this.niveauField;
            }
            set {
                this.niveauField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/Vitale")]
    public class type_naissance {
        
        private string rangField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rang {
            get {
                return this.rangField;
            }
            set {
                this.rangField = value;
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/Vitale")]
    public class type_nomDetaille {
        
        private long_civilite civiliteField;
        
        private bool civiliteFieldSpecified;
        
        private string prenomField;
        
        private string nomUsuelField;
        
        private string nomUsageField;
        
        private string nomFamilleField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long_civilite civilite {
            get {
                return this.civiliteField;
            }
            set {
                this.civiliteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool civiliteSpecified {
            get {
                return this.civiliteFieldSpecified;
            }
            set {
                this.civiliteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nomUsuel {
            get {
                return this.nomUsuelField;
            }
            set {
                this.nomUsuelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nomUsage {
            get {
                return this.nomUsageField;
            }
            set {
                this.nomUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nomFamille {
            get {
                return this.nomFamilleField;
            }
            set {
                this.nomFamilleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/Vitale")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(type_NIRcertifie))]
    public class type_NIR {
        
        private string cleField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cle {
            get {
                return this.cleField;
            }
            set {
                this.cleField = value;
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/Vitale")]
    public class type_NIRcertifie : type_NIR {
        
        private System.DateTime dateCertificationField;
        
        private bool dateCertificationFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime dateCertification {
            get {
                return this.dateCertificationField;
            }
            set {
                this.dateCertificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateCertificationSpecified {
            get {
                return this.dateCertificationFieldSpecified;
            }
            set {
                this.dateCertificationFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/Vitale")]
    public class type_identite {
        
        private type_NIRcertifie nIRcertifieField;
        
        private type_nomDetaille nomDetailleField;
        
        private type_naissance dateNaissanceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public type_NIRcertifie NIRcertifie {
            get {
                return this.nIRcertifieField;
            }
            set {
                this.nIRcertifieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public type_nomDetaille nomDetaille {
            get {
                return this.nomDetailleField;
            }
            set {
                this.nomDetailleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public type_naissance dateNaissance {
            get {
                return this.dateNaissanceField;
            }
            set {
                this.dateNaissanceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/Vitale")]
    public class type_beneficiaire {
        
        private type_identite identiteField;
        
        private string porteurField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public type_identite identite {
            get {
                return this.identiteField;
            }
            set {
                this.identiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string porteur {
            get {
                return this.porteurField;
            }
            set {
                this.porteurField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/Vitale")]
    public class type_organisme {
        
        private string codeRegimeField;
        
        private string codeCaisseField;
        
        private string codeCentreField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string codeRegime {
            get {
                return this.codeRegimeField;
            }
            set {
                this.codeRegimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string codeCaisse {
            get {
                return this.codeCaisseField;
            }
            set {
                this.codeCaisseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string codeCentre {
            get {
                return this.codeCentreField;
            }
            set {
                this.codeCentreField = value;
            }
        }
    }
}
