namespace LanroBex.ePrescription {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGORTHOPTISTE_EXECEPRESCR_MODIF {
        
        private string idField;
        
        private string detailModificationField;
        
        private string commentaireAMField;
        
        private string commentairePSField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DetailModification {
            get {
                return this.detailModificationField;
            }
            set {
                this.detailModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CommentaireAM {
            get {
                return this.commentaireAMField;
            }
            set {
                this.commentaireAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CommentairePS {
            get {
                return this.commentairePSField;
            }
            set {
                this.commentairePSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGORTHOPHONISTE_EXECEPRESCR_MODIF {
        
        private string idField;
        
        private string detailModificationField;
        
        private string commentaireAMField;
        
        private string commentairePSField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DetailModification {
            get {
                return this.detailModificationField;
            }
            set {
                this.detailModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CommentaireAM {
            get {
                return this.commentaireAMField;
            }
            set {
                this.commentaireAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CommentairePS {
            get {
                return this.commentairePSField;
            }
            set {
                this.commentairePSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGPEDICURE_EXECEPRESCR_MODIF {
        
        private string idField;
        
        private string detailModificationField;
        
        private string commentaireAMField;
        
        private string commentairePSField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DetailModification {
            get {
                return this.detailModificationField;
            }
            set {
                this.detailModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CommentaireAM {
            get {
                return this.commentaireAMField;
            }
            set {
                this.commentaireAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CommentairePS {
            get {
                return this.commentairePSField;
            }
            set {
                this.commentairePSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGINFIRMIER_EXECEPRESCR_MODIF {
        
        private string idField;
        
        private string detailModificationField;
        
        private string commentaireAMField;
        
        private string commentairePSField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DetailModification {
            get {
                return this.detailModificationField;
            }
            set {
                this.detailModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CommentaireAM {
            get {
                return this.commentaireAMField;
            }
            set {
                this.commentaireAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CommentairePS {
            get {
                return this.commentairePSField;
            }
            set {
                this.commentairePSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGBIO_EXECEPRESCR_MODIF {
        
        private string idField;
        
        private string nbRenouvField;
        
        private string detailModificationField;
        
        private string origineField;
        
        private string commentaireAMField;
        
        private string commentairePSField;
        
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
        public string NbRenouv {
            get {
                return this.nbRenouvField;
            }
            set {
                this.nbRenouvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DetailModification {
            get {
                return this.detailModificationField;
            }
            set {
                this.detailModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Origine {
            get {
                return this.origineField;
            }
            set {
                this.origineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CommentaireAM {
            get {
                return this.commentaireAMField;
            }
            set {
                this.commentaireAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CommentairePS {
            get {
                return this.commentairePSField;
            }
            set {
                this.commentairePSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGKINE_EXECEPRESCR_MODIF {
        
        private string idField;
        
        private string detailModificationField;
        
        private string commentaireAMField;
        
        private string commentairePSField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DetailModification {
            get {
                return this.detailModificationField;
            }
            set {
                this.detailModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CommentaireAM {
            get {
                return this.commentaireAMField;
            }
            set {
                this.commentaireAMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CommentairePS {
            get {
                return this.commentairePSField;
            }
            set {
                this.commentairePSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGDISPOSITIFMEDICAL_EXECEPRESCR_MODIF {
        
        private string idField;
        
        private string nbreCondField;
        
        private string dureeLocationLPPField;
        
        private string nbRenouvField;
        
        private string codeLPPField;
        
        private string codeACLField;
        
        private string codeREF13Field;
        
        private string codeUDIField;
        
        private string libelleMarqueField;
        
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
        public string DureeLocationLPP {
            get {
                return this.dureeLocationLPPField;
            }
            set {
                this.dureeLocationLPPField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGMEDICAMENTEUX_EXECEPRESCR_MODIF {
        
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
        public string NbRenouv {
            get {
                return this.nbRenouvField;
            }
            set {
                this.nbRenouvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CIP {
            get {
                return this.cIPField;
            }
            set {
                this.cIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string IDMVN {
            get {
                return this.iDMVNField;
            }
            set {
                this.iDMVNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Medicabase {
            get {
                return this.medicabaseField;
            }
            set {
                this.medicabaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Molecules {
            get {
                return this.moleculesField;
            }
            set {
                this.moleculesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
        public string DureeTraitement {
            get {
                return this.dureeTraitementField;
            }
            set {
                this.dureeTraitementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Posologie {
            get {
                return this.posologieField;
            }
            set {
                this.posologieField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGMODIFICATION_EXECEPRESCR {
        
        private string codeMotifField;
        
        private string codeSousMotifField;
        
        private bool accordPrescripteurField;
        
        private bool accordPrescripteurFieldSpecified;
        
        private string noteField;
        
        private LIGMEDICAMENTEUX_EXECEPRESCR_MODIF lIGMEDICAMENTEUXField;
        
        private LIGDISPOSITIFMEDICAL_EXECEPRESCR_MODIF lIGDISPOSITIFMEDICALField;
        
        private LIGKINE_EXECEPRESCR_MODIF lIGKINEField;
        
        private LIGBIO_EXECEPRESCR_MODIF lIGBIOField;
        
        private LIGINFIRMIER_EXECEPRESCR_MODIF lIGINFIRMIERField;
        
        private LIGPEDICURE_EXECEPRESCR_MODIF lIGPEDICUREField;
        
        private LIGORTHOPHONISTE_EXECEPRESCR_MODIF lIGORTHOPHONISTEField;
        
        private LIGORTHOPTISTE_EXECEPRESCR_MODIF lIGORTHOPTISTEField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string CodeMotif {
            get {
                return this.codeMotifField;
            }
            set {
                this.codeMotifField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string CodeSousMotif {
            get {
                return this.codeSousMotifField;
            }
            set {
                this.codeSousMotifField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool AccordPrescripteur {
            get {
                return this.accordPrescripteurField;
            }
            set {
                this.accordPrescripteurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccordPrescripteurSpecified {
            get {
                return this.accordPrescripteurFieldSpecified;
            }
            set {
                this.accordPrescripteurFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LIGMEDICAMENTEUX_EXECEPRESCR_MODIF LIGMEDICAMENTEUX {
            get {
                return this.lIGMEDICAMENTEUXField;
            }
            set {
                this.lIGMEDICAMENTEUXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LIGDISPOSITIFMEDICAL_EXECEPRESCR_MODIF LIGDISPOSITIFMEDICAL {
            get {
                return this.lIGDISPOSITIFMEDICALField;
            }
            set {
                this.lIGDISPOSITIFMEDICALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LIGKINE_EXECEPRESCR_MODIF LIGKINE {
            get {
                return this.lIGKINEField;
            }
            set {
                this.lIGKINEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public LIGBIO_EXECEPRESCR_MODIF LIGBIO {
            get {
                return this.lIGBIOField;
            }
            set {
                this.lIGBIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public LIGINFIRMIER_EXECEPRESCR_MODIF LIGINFIRMIER {
            get {
                return this.lIGINFIRMIERField;
            }
            set {
                this.lIGINFIRMIERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public LIGPEDICURE_EXECEPRESCR_MODIF LIGPEDICURE {
            get {
                return this.lIGPEDICUREField;
            }
            set {
                this.lIGPEDICUREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public LIGORTHOPHONISTE_EXECEPRESCR_MODIF LIGORTHOPHONISTE {
            get {
                return this.lIGORTHOPHONISTEField;
            }
            set {
                this.lIGORTHOPHONISTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public LIGORTHOPTISTE_EXECEPRESCR_MODIF LIGORTHOPTISTE {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class MODIFICATION_EXECEPRESCR {
        
        private System.DateTime dateField;
        
        private bool dateFieldSpecified;
        
        private LIGMODIFICATION_EXECEPRESCR[] lIGMODIFICATIONField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("LIGMODIFICATION", Order=1)]
        public LIGMODIFICATION_EXECEPRESCR[] LIGMODIFICATION {
            get {
                return this.lIGMODIFICATIONField;
            }
            set {
                this.lIGMODIFICATIONField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:execeprescr")]
    public class PRESCRIPTION_SE_EXECEPRESCR {
        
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
}
