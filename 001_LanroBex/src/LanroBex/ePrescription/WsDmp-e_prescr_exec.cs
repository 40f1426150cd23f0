namespace LanroBex.ePrescription {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_exec")]
    public class LIGDISPOSITIFMEDICAL_EXECEPRESCR_EXEC {
        
        private string idField;
        
        private string nbreCondField;
        
        private string dureeLocationFactureeField;
        
        private string nbRenouvField;
        
        private string codeLPPField;
        
        private string codeACLField;
        
        private string codeREF13Field;
        
        private string codeUDIField;
        
        private string libelleMarqueField;
        
        private string codeAcquisitionField;
        
        private string dureeTraitementField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string NbreCond {
            get {
                return this.nbreCondField;
            }
            set {
                this.nbreCondField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string DureeLocationFacturee {
            get {
                return this.dureeLocationFactureeField;
            }
            set {
                this.dureeLocationFactureeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string NbRenouv {
            get {
                return this.nbRenouvField;
            }
            set {
                this.nbRenouvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CodeLPP {
            get {
                return this.codeLPPField;
            }
            set {
                this.codeLPPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CodeACL {
            get {
                return this.codeACLField;
            }
            set {
                this.codeACLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CodeREF13 {
            get {
                return this.codeREF13Field;
            }
            set {
                this.codeREF13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CodeUDI {
            get {
                return this.codeUDIField;
            }
            set {
                this.codeUDIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string LibelleMarque {
            get {
                return this.libelleMarqueField;
            }
            set {
                this.libelleMarqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CodeAcquisition {
            get {
                return this.codeAcquisitionField;
            }
            set {
                this.codeAcquisitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=10)]
        public string DureeTraitement {
            get {
                return this.dureeTraitementField;
            }
            set {
                this.dureeTraitementField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_exec")]
    public class LIGMEDICAMENTEUX_EXECEPRESCR_EXEC {
        
        private string idField;
        
        private string typeEltPrescritField;
        
        private string nbreCondField;
        
        private string qteUniteField;
        
        private string nbRenouvField;
        
        private string cIPField;
        
        private string iDMVNField;
        
        private string medicabaseField;
        
        private string moleculesField;
        
        private string dureeTraitementField;
        
        private string commentairePMField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string TypeEltPrescrit {
            get {
                return this.typeEltPrescritField;
            }
            set {
                this.typeEltPrescritField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string NbreCond {
            get {
                return this.nbreCondField;
            }
            set {
                this.nbreCondField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string QteUnite {
            get {
                return this.qteUniteField;
            }
            set {
                this.qteUniteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string NbRenouv {
            get {
                return this.nbRenouvField;
            }
            set {
                this.nbRenouvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CIP {
            get {
                return this.cIPField;
            }
            set {
                this.cIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string IDMVN {
            get {
                return this.iDMVNField;
            }
            set {
                this.iDMVNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Medicabase {
            get {
                return this.medicabaseField;
            }
            set {
                this.medicabaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Molecules {
            get {
                return this.moleculesField;
            }
            set {
                this.moleculesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=9)]
        public string DureeTraitement {
            get {
                return this.dureeTraitementField;
            }
            set {
                this.dureeTraitementField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_exec")]
    public class LIGEXECUTION_EXECEPRESCR {
        
        private bool renouvellementField;
        
        private bool renouvellementFieldSpecified;
        
        private string nbEltExecField;
        
        private string noteField;
        
        private LIGMEDICAMENTEUX_EXECEPRESCR_EXEC lIGMEDICAMENTEUXField;
        
        private LIGDISPOSITIFMEDICAL_EXECEPRESCR_EXEC lIGDISPOSITIFMEDICALField;
        
        private LIGKINE_EXECEPRESCR_EXEC lIGKINEField;
        
        private LIGBIO_EXECEPRESCR_EXEC lIGBIOField;
        
        private LIGINFIRMIER_EXECEPRESCR_EXEC lIGINFIRMIERField;
        
        private LIGPEDICURE_EXECEPRESCR_EXEC lIGPEDICUREField;
        
        private LIGORTHOPHONISTE_EXECEPRESCR_EXEC lIGORTHOPHONISTEField;
        
        private LIGORTHOPTISTE_EXECEPRESCR_EXEC lIGORTHOPTISTEField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Renouvellement {
            get {
                return this.renouvellementField;
            }
            set {
                this.renouvellementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RenouvellementSpecified {
            get {
                return this.renouvellementFieldSpecified;
            }
            set {
                this.renouvellementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NbEltExec {
            get {
                return this.nbEltExecField;
            }
            set {
                this.nbEltExecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LIGMEDICAMENTEUX_EXECEPRESCR_EXEC LIGMEDICAMENTEUX {
            get {
                return this.lIGMEDICAMENTEUXField;
            }
            set {
                this.lIGMEDICAMENTEUXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LIGDISPOSITIFMEDICAL_EXECEPRESCR_EXEC LIGDISPOSITIFMEDICAL {
            get {
                return this.lIGDISPOSITIFMEDICALField;
            }
            set {
                this.lIGDISPOSITIFMEDICALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LIGKINE_EXECEPRESCR_EXEC LIGKINE {
            get {
                return this.lIGKINEField;
            }
            set {
                this.lIGKINEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LIGBIO_EXECEPRESCR_EXEC LIGBIO {
            get {
                return this.lIGBIOField;
            }
            set {
                this.lIGBIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public LIGINFIRMIER_EXECEPRESCR_EXEC LIGINFIRMIER {
            get {
                return this.lIGINFIRMIERField;
            }
            set {
                this.lIGINFIRMIERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public LIGPEDICURE_EXECEPRESCR_EXEC LIGPEDICURE {
            get {
                return this.lIGPEDICUREField;
            }
            set {
                this.lIGPEDICUREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public LIGORTHOPHONISTE_EXECEPRESCR_EXEC LIGORTHOPHONISTE {
            get {
                return this.lIGORTHOPHONISTEField;
            }
            set {
                this.lIGORTHOPHONISTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public LIGORTHOPTISTE_EXECEPRESCR_EXEC LIGORTHOPTISTE {
            get {
                return this.lIGORTHOPTISTEField;
            }
            set {
                this.lIGORTHOPTISTEField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_exec")]
    public class EXECUTION_EXECEPRESCR {
        
        private System.DateTime dateField;
        
        private bool dateFieldSpecified;
        
        private LIGEXECUTION_EXECEPRESCR[] lIGEXECUTIONField;
        
        private FACTURE_EXECEPRESCR fACTUREField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSpecified {
            get {
                return this.dateFieldSpecified;
            }
            set {
                this.dateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGEXECUTION", Order=1)]
        public LIGEXECUTION_EXECEPRESCR[] LIGEXECUTION {
            get {
                return this.lIGEXECUTIONField;
            }
            set {
                this.lIGEXECUTIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FACTURE_EXECEPRESCR FACTURE {
            get {
                return this.fACTUREField;
            }
            set {
                this.fACTUREField = value;
            }
        }
    }
}
