namespace LanroBex.ePrescription {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf_modif")]
    public partial class LIGMEDICAMENTEUX_SE_ARCONSEPRESCR_INF_MODIF {
        
        private string idField;
        
        private string typeEltPrescritField;
        
        private string nbreCondField;
        
        private string nbRenouvField;
        
        private string cIPField;
        
        private string iDMVNField;
        
        private string medicabaseField;
        
        private string moleculesField;
        
        private string dureeTraitementField;
        
        private string posologieField;
        
        private string commentairePMField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string TypeEltPrescrit {
            get {
                return this.typeEltPrescritField;
            }
            set {
                this.typeEltPrescritField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string NbreCond {
            get {
                return this.nbreCondField;
            }
            set {
                this.nbreCondField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string NbRenouv {
            get {
                return this.nbRenouvField;
            }
            set {
                this.nbRenouvField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CIP {
            get {
                return this.cIPField;
            }
            set {
                this.cIPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string IDMVN {
            get {
                return this.iDMVNField;
            }
            set {
                this.iDMVNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Medicabase {
            get {
                return this.medicabaseField;
            }
            set {
                this.medicabaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Molecules {
            get {
                return this.moleculesField;
            }
            set {
                this.moleculesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
        public string DureeTraitement {
            get {
                return this.dureeTraitementField;
            }
            set {
                this.dureeTraitementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Posologie {
            get {
                return this.posologieField;
            }
            set {
                this.posologieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string CommentairePM {
            get {
                return this.commentairePMField;
            }
            set {
                this.commentairePMField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf_modif")]
    public partial class LIGMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF {
        
        private string codeMotifField;
        
        private string codeSousMotifField;
        
        private bool accordPrescripteurField;
        
        private bool accordPrescripteurFieldSpecified;
        
        private string noteField;
        
        private LIGMEDICAMENTEUX_SE_ARCONSEPRESCR_INF_MODIF lIGMEDICAMENTEUXField;
        
        private LIGDISPOSITIFMEDICAL_SE_ARCONSEPRESCR_INF_MODIF lIGDISPOSITIFMEDICALField;
        
        private LIGKINE_SE_ARCONSEPRESCR_INF_MODIF lIGKINEField;
        
        private LIGBIO_SE_ARCONSEPRESCR_INF_MODIF lIGBIOField;
        
        private LIGINFIRMIER_SE_ARCONSEPRESCR_INF_MODIF lIGINFIRMIERField;
        
        private LIGPEDICURE_SE_ARCONSEPRESCR_INF_MODIF lIGPEDICUREField;
        
        private LIGORTHOPHONISTE_SE_ARCONSEPRESCR_INF_MODIF lIGORTHOPHONISTEField;
        
        private LIGORTHOPTISTE_SE_ARCONSEPRESCR_INF_MODIF lIGORTHOPTISTEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string CodeMotif {
            get {
                return this.codeMotifField;
            }
            set {
                this.codeMotifField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string CodeSousMotif {
            get {
                return this.codeSousMotifField;
            }
            set {
                this.codeSousMotifField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool AccordPrescripteur {
            get {
                return this.accordPrescripteurField;
            }
            set {
                this.accordPrescripteurField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccordPrescripteurSpecified {
            get {
                return this.accordPrescripteurFieldSpecified;
            }
            set {
                this.accordPrescripteurFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LIGMEDICAMENTEUX_SE_ARCONSEPRESCR_INF_MODIF LIGMEDICAMENTEUX {
            get {
                return this.lIGMEDICAMENTEUXField;
            }
            set {
                this.lIGMEDICAMENTEUXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LIGDISPOSITIFMEDICAL_SE_ARCONSEPRESCR_INF_MODIF LIGDISPOSITIFMEDICAL {
            get {
                return this.lIGDISPOSITIFMEDICALField;
            }
            set {
                this.lIGDISPOSITIFMEDICALField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LIGKINE_SE_ARCONSEPRESCR_INF_MODIF LIGKINE {
            get {
                return this.lIGKINEField;
            }
            set {
                this.lIGKINEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public LIGBIO_SE_ARCONSEPRESCR_INF_MODIF LIGBIO {
            get {
                return this.lIGBIOField;
            }
            set {
                this.lIGBIOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public LIGINFIRMIER_SE_ARCONSEPRESCR_INF_MODIF LIGINFIRMIER {
            get {
                return this.lIGINFIRMIERField;
            }
            set {
                this.lIGINFIRMIERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public LIGPEDICURE_SE_ARCONSEPRESCR_INF_MODIF LIGPEDICURE {
            get {
                return this.lIGPEDICUREField;
            }
            set {
                this.lIGPEDICUREField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public LIGORTHOPHONISTE_SE_ARCONSEPRESCR_INF_MODIF LIGORTHOPHONISTE {
            get {
                return this.lIGORTHOPHONISTEField;
            }
            set {
                this.lIGORTHOPHONISTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public LIGORTHOPTISTE_SE_ARCONSEPRESCR_INF_MODIF LIGORTHOPTISTE {
            get {
                return this.lIGORTHOPTISTEField;
            }
            set {
                this.lIGORTHOPTISTEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf_modif")]
    public partial class MODIFICATION_SE_ARCONSEPRESCR_INF_MODIF {
        
        private System.DateTime dateField;
        
        private bool dateFieldSpecified;
        
        private LIGMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] lIGMODIFICATIONField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSpecified {
            get {
                return this.dateFieldSpecified;
            }
            set {
                this.dateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LIGMODIFICATION", Order=1)]
        public LIGMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] LIGMODIFICATION {
            get {
                return this.lIGMODIFICATIONField;
            }
            set {
                this.lIGMODIFICATIONField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf_modif")]
    public partial class INFOMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF {
        
        private MODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] mODIFICATIONField;
        
        private EXECUTANT_SE_ARCONSEPRESCR_INF_MODIF eXECUTANTField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MODIFICATION", Order=0)]
        public MODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] MODIFICATION {
            get {
                return this.mODIFICATIONField;
            }
            set {
                this.mODIFICATIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EXECUTANT_SE_ARCONSEPRESCR_INF_MODIF EXECUTANT {
            get {
                return this.eXECUTANTField;
            }
            set {
                this.eXECUTANTField = value;
            }
        }
    }
}
