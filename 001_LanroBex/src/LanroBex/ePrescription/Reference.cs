namespace LanroBex.ePrescription {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:execeprescr")]
    public class ENVOI_SE_EXECEPRESCR {
        
        private PRESCRIPTION_SE_EXECEPRESCR pRESCRIPTIONField;
        
        private MODIFICATION_EXECEPRESCR mODIFICATIONField;
        
        private EXECUTION_EXECEPRESCR eXECUTIONField;
        
        private PRESCRIPTEUR_SE_EXECEPRESCR pRESCRIPTEURField;
        
        private PATIENT_SE_EXECEPRESCR pATIENTField;
        
        private string empreinteField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PRESCRIPTION_SE_EXECEPRESCR PRESCRIPTION {
            get {
                return this.pRESCRIPTIONField;
            }
            set {
                this.pRESCRIPTIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MODIFICATION_EXECEPRESCR MODIFICATION {
            get {
                return this.mODIFICATIONField;
            }
            set {
                this.mODIFICATIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EXECUTION_EXECEPRESCR EXECUTION {
            get {
                return this.eXECUTIONField;
            }
            set {
                this.eXECUTIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PRESCRIPTEUR_SE_EXECEPRESCR PRESCRIPTEUR {
            get {
                return this.pRESCRIPTEURField;
            }
            set {
                this.pRESCRIPTEURField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PATIENT_SE_EXECEPRESCR PATIENT {
            get {
                return this.pATIENTField;
            }
            set {
                this.pATIENTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Empreinte {
            get {
                return this.empreinteField;
            }
            set {
                this.empreinteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:execeprescr")]
    public class SE_EXECEPRESCR_SE_EXECEPRESCR {
        
        private System.DateTime horodatageField;
        
        private bool horodatageFieldSpecified;
        
        private string versionNormeField;
        
        private ENVOI_SE_EXECEPRESCR[] eNVOIField;
        
        private EXECUTANT_SE_EXECEPRESCR eXECUTANTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Horodatage {
            get {
                return this.horodatageField;
            }
            set {
                this.horodatageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HorodatageSpecified {
            get {
                return this.horodatageFieldSpecified;
            }
            set {
                this.horodatageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string VersionNorme {
            get {
                return this.versionNormeField;
            }
            set {
                this.versionNormeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ENVOI", Order=2)]
        public ENVOI_SE_EXECEPRESCR[] ENVOI {
            get {
                return this.eNVOIField;
            }
            set {
                this.eNVOIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public EXECUTANT_SE_EXECEPRESCR EXECUTANT {
            get {
                return this.eXECUTANTField;
            }
            set {
                this.eXECUTANTField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:lps:ctxlps")]
    public class IdentiteStringRef {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:siram:lps:ctxlps")]
    public class LOGICIEL {
        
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
    public class ContexteLPS {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:ar_creereprescr")]
    public class ERREUR_AR_CREEREPRESCR {
        
        private string codeField;
        
        private string severiteField;
        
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
        public string Severite {
            get {
                return this.severiteField;
            }
            set {
                this.severiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:ar_creereprescr")]
    public class PRESCRIPTION_AR_CREEREPRESCR {
        
        private string numeroField;
        
        private string typeField;
        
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
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:ar_creereprescr")]
    public class ARCREEREPRESCR_SE_ARCREEREPRESCR {
        
        private System.DateTime horodatageField;
        
        private bool horodatageFieldSpecified;

        private string empreinteARField;

        private  PRESCRIPTION_AR_CREEREPRESCR pRESCRIPTIONField;

        private ERREUR_AR_CREEREPRESCR[] eRREURField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Horodatage {
            get {
                return this.horodatageField;
            }
            set {
                this.horodatageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HorodatageSpecified {
            get {
                return this.horodatageFieldSpecified;
            }
            set {
                this.horodatageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EmpreinteAR {
            get {
                return this.empreinteARField;
            }
            set {
                this.empreinteARField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PRESCRIPTION_AR_CREEREPRESCR PRESCRIPTION {
            get {
                return this.pRESCRIPTIONField;
            }
            set {
                this.pRESCRIPTIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ERREUR", Order=3)]
        public ERREUR_AR_CREEREPRESCR[] ERREUR {
            get {
                return this.eRREURField;
            }
            set {
                this.eRREURField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:creerepresc")]
    public class EXECUTANT_SE_CREEREPRESCR {
        
        private string nomField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:creerepresc")]
    public class PRESCRIPTEUR_SE_CREEREPRESCR {
        
        private string specialiteField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Specialite {
            get {
                return this.specialiteField;
            }
            set {
                this.specialiteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:creerepresc")]
    public class PATIENT_SE_CREEREPRESCR {
        
        private string prenomField;
        
        private string dateNaiField;
        
        private decimal poidsField;
        
        private bool poidsFieldSpecified;
        
        private string tailleField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal Poids {
            get {
                return this.poidsField;
            }
            set {
                this.poidsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PoidsSpecified {
            get {
                return this.poidsFieldSpecified;
            }
            set {
                this.poidsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string Taille {
            get {
                return this.tailleField;
            }
            set {
                this.tailleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGORTHOPTISTE_SE_CREEREPRESCR {
        
        private string numLigneField;
        
        private string detailField;
        
        private bool estEnRapportALDField;
        
        private bool estEnRapportALDFieldSpecified;
        
        private bool estEnRapportAccidentField;
        
        private bool estEnRapportAccidentFieldSpecified;
        
        private bool estEnRapportPrevField;
        
        private bool estEnRapportPrevFieldSpecified;
        
        private bool estNonRembField;
        
        private bool estNonRembFieldSpecified;
        
        private bool estHNField;
        
        private bool estHNFieldSpecified;

        private string dCMField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EstEnRapportALD {
            get {
                return this.estEnRapportALDField;
            }
            set {
                this.estEnRapportALDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportALDSpecified {
            get {
                return this.estEnRapportALDFieldSpecified;
            }
            set {
                this.estEnRapportALDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EstEnRapportAccident {
            get {
                return this.estEnRapportAccidentField;
            }
            set {
                this.estEnRapportAccidentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportAccidentSpecified {
            get {
                return this.estEnRapportAccidentFieldSpecified;
            }
            set {
                this.estEnRapportAccidentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EstEnRapportPrev {
            get {
                return this.estEnRapportPrevField;
            }
            set {
                this.estEnRapportPrevField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportPrevSpecified {
            get {
                return this.estEnRapportPrevFieldSpecified;
            }
            set {
                this.estEnRapportPrevFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EstNonRemb {
            get {
                return this.estNonRembField;
            }
            set {
                this.estNonRembField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonRembSpecified {
            get {
                return this.estNonRembFieldSpecified;
            }
            set {
                this.estNonRembFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EstHN {
            get {
                return this.estHNField;
            }
            set {
                this.estHNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstHNSpecified {
            get {
                return this.estHNFieldSpecified;
            }
            set {
                this.estHNFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DCM {
            get {
                return this.dCMField;
            }
            set {
                this.dCMField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGORTHOPHONISTE_SE_CREEREPRESCR {
        
        private string numLigneField;
        
        private string detailField;
        
        private bool estEnRapportALDField;
        
        private bool estEnRapportALDFieldSpecified;
        
        private bool estEnRapportAccidentField;
        
        private bool estEnRapportAccidentFieldSpecified;
        
        private bool estEnRapportPrevField;
        
        private bool estEnRapportPrevFieldSpecified;
        
        private bool estNonRembField;
        
        private bool estNonRembFieldSpecified;
        
        private bool estHNField;
        
        private bool estHNFieldSpecified;

        private string dCMField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EstEnRapportALD {
            get {
                return this.estEnRapportALDField;
            }
            set {
                this.estEnRapportALDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportALDSpecified {
            get {
                return this.estEnRapportALDFieldSpecified;
            }
            set {
                this.estEnRapportALDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EstEnRapportAccident {
            get {
                return this.estEnRapportAccidentField;
            }
            set {
                this.estEnRapportAccidentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportAccidentSpecified {
            get {
                return this.estEnRapportAccidentFieldSpecified;
            }
            set {
                this.estEnRapportAccidentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EstEnRapportPrev {
            get {
                return this.estEnRapportPrevField;
            }
            set {
                this.estEnRapportPrevField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportPrevSpecified {
            get {
                return this.estEnRapportPrevFieldSpecified;
            }
            set {
                this.estEnRapportPrevFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EstNonRemb {
            get {
                return this.estNonRembField;
            }
            set {
                this.estNonRembField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonRembSpecified {
            get {
                return this.estNonRembFieldSpecified;
            }
            set {
                this.estNonRembFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EstHN {
            get {
                return this.estHNField;
            }
            set {
                this.estHNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstHNSpecified {
            get {
                return this.estHNFieldSpecified;
            }
            set {
                this.estHNFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DCM {
            get {
                return this.dCMField;
            }
            set {
                this.dCMField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGPEDICURE_SE_CREEREPRESCR {
        
        private string numLigneField;
        
        private string detailField;
        
        private bool estEnRapportALDField;
        
        private bool estEnRapportALDFieldSpecified;
        
        private bool estEnRapportAccidentField;
        
        private bool estEnRapportAccidentFieldSpecified;
        
        private bool estEnRapportPrevField;
        
        private bool estEnRapportPrevFieldSpecified;
        
        private bool estNonRembField;
        
        private bool estNonRembFieldSpecified;
        
        private bool estHNField;
        
        private bool estHNFieldSpecified;

        private string dCMField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EstEnRapportALD {
            get {
                return this.estEnRapportALDField;
            }
            set {
                this.estEnRapportALDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportALDSpecified {
            get {
                return this.estEnRapportALDFieldSpecified;
            }
            set {
                this.estEnRapportALDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EstEnRapportAccident {
            get {
                return this.estEnRapportAccidentField;
            }
            set {
                this.estEnRapportAccidentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportAccidentSpecified {
            get {
                return this.estEnRapportAccidentFieldSpecified;
            }
            set {
                this.estEnRapportAccidentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EstEnRapportPrev {
            get {
                return this.estEnRapportPrevField;
            }
            set {
                this.estEnRapportPrevField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportPrevSpecified {
            get {
                return this.estEnRapportPrevFieldSpecified;
            }
            set {
                this.estEnRapportPrevFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EstNonRemb {
            get {
                return this.estNonRembField;
            }
            set {
                this.estNonRembField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonRembSpecified {
            get {
                return this.estNonRembFieldSpecified;
            }
            set {
                this.estNonRembFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EstHN {
            get {
                return this.estHNField;
            }
            set {
                this.estHNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstHNSpecified {
            get {
                return this.estHNFieldSpecified;
            }
            set {
                this.estHNFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DCM {
            get {
                return this.dCMField;
            }
            set {
                this.dCMField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGINFIRMIER_SE_CREEREPRESCR {
        
        private string numLigneField;
        
        private string detailField;
        
        private bool estEnRapportALDField;
        
        private bool estEnRapportALDFieldSpecified;
        
        private bool estEnRapportAccidentField;
        
        private bool estEnRapportAccidentFieldSpecified;
        
        private bool estEnRapportPrevField;
        
        private bool estEnRapportPrevFieldSpecified;
        
        private bool estNonRembField;
        
        private bool estNonRembFieldSpecified;
        
        private bool estHNField;
        
        private bool estHNFieldSpecified;

        private string dCMField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EstEnRapportALD {
            get {
                return this.estEnRapportALDField;
            }
            set {
                this.estEnRapportALDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportALDSpecified {
            get {
                return this.estEnRapportALDFieldSpecified;
            }
            set {
                this.estEnRapportALDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EstEnRapportAccident {
            get {
                return this.estEnRapportAccidentField;
            }
            set {
                this.estEnRapportAccidentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportAccidentSpecified {
            get {
                return this.estEnRapportAccidentFieldSpecified;
            }
            set {
                this.estEnRapportAccidentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EstEnRapportPrev {
            get {
                return this.estEnRapportPrevField;
            }
            set {
                this.estEnRapportPrevField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportPrevSpecified {
            get {
                return this.estEnRapportPrevFieldSpecified;
            }
            set {
                this.estEnRapportPrevFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EstNonRemb {
            get {
                return this.estNonRembField;
            }
            set {
                this.estNonRembField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonRembSpecified {
            get {
                return this.estNonRembFieldSpecified;
            }
            set {
                this.estNonRembFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EstHN {
            get {
                return this.estHNField;
            }
            set {
                this.estHNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstHNSpecified {
            get {
                return this.estHNFieldSpecified;
            }
            set {
                this.estHNFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DCM {
            get {
                return this.dCMField;
            }
            set {
                this.dCMField = value;
            }
        }
    }
}
