#pragma warning disable 1591

namespace LanroBex.ePrescription {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr")]
    public class LIGBIO_SE_CREEREPRESCR {
        
        private string numLigneField;
        
        private string detailField;
        
        private string nbRenouvField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string NbRenouv {
            get {
                return this.nbRenouvField;
            }
            set {
                this.nbRenouvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
    public class LIGKINE_SE_CREEREPRESCR {
        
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
    public class LIGDISPOSITIFMEDICAL_SE_CREEREPRESCR {
        
        private string numLigneField;
        
        private string nbConditionnementField;
        
        private string dureeLocationLPPField;
        
        private string nbRenouvField;
        
        private bool estEnRapportALDField;
        
        private bool estEnRapportALDFieldSpecified;
        
        private bool estEnRapportAccidentField;
        
        private bool estEnRapportAccidentFieldSpecified;
        
        private bool estEnRapportPrevField;
        
        private bool estEnRapportPrevFieldSpecified;
        
        private bool estNonRembField;
        
        private bool estNonRembFieldSpecified;
        
        private string codeLPPField;
        
        private string codeACLField;
        
        private string codeREF13Field;
        
        private string codeUDIField;
        
        private string libelleMarqueField;
        
        private string libelleLPPLibreField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string NbConditionnement {
            get {
                return this.nbConditionnementField;
            }
            set {
                this.nbConditionnementField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CodeLPP {
            get {
                return this.codeLPPField;
            }
            set {
                this.codeLPPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CodeACL {
            get {
                return this.codeACLField;
            }
            set {
                this.codeACLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string CodeREF13 {
            get {
                return this.codeREF13Field;
            }
            set {
                this.codeREF13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string CodeUDI {
            get {
                return this.codeUDIField;
            }
            set {
                this.codeUDIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string LibelleMarque {
            get {
                return this.libelleMarqueField;
            }
            set {
                this.libelleMarqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string LibelleLPPLibre {
            get {
                return this.libelleLPPLibreField;
            }
            set {
                this.libelleLPPLibreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
    public class LIGMEDICAMENTEUX_SE_CREEREPRESCR {
        
        private string numLigneField;
        
        private string typeEltPrescritField;
        
        private string nbConditionnementField;
        
        private string nbRenouvField;
        
        private bool estEnRapportALDField;
        
        private bool estEnRapportALDFieldSpecified;
        
        private bool estEnRapportAccidentField;
        
        private bool estEnRapportAccidentFieldSpecified;
        
        private bool estEnRapportPrevField;
        
        private bool estEnRapportPrevFieldSpecified;
        
        private string cIPField;
        
        private string idMVNField;
        
        private string medicabaseField;
        
        private string specialiteField;
        
        private string moleculesField;
        
        private string dureeField;
        
        private string posologieField;
        
        private bool estNonRembField;
        
        private bool estNonRembFieldSpecified;
        
        private bool estNonSubField;
        
        private bool estNonSubFieldSpecified;
        
        private string motifNonSubField;
        
        private bool estHorsAMMField;
        
        private bool estHorsAMMFieldSpecified;
        
        private bool trtAntiBioField;
        
        private bool trtAntiBioFieldSpecified;
        
        private bool rTUField;
        
        private bool rTUFieldSpecified;
        
        private string dCMField;
        
        private string commentairePMField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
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
        public string NbConditionnement {
            get {
                return this.nbConditionnementField;
            }
            set {
                this.nbConditionnementField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CIP {
            get {
                return this.cIPField;
            }
            set {
                this.cIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string IdMVN {
            get {
                return this.idMVNField;
            }
            set {
                this.idMVNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Medicabase {
            get {
                return this.medicabaseField;
            }
            set {
                this.medicabaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Specialite {
            get {
                return this.specialiteField;
            }
            set {
                this.specialiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Molecules {
            get {
                return this.moleculesField;
            }
            set {
                this.moleculesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=12)]
        public string Duree {
            get {
                return this.dureeField;
            }
            set {
                this.dureeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Posologie {
            get {
                return this.posologieField;
            }
            set {
                this.posologieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool EstNonSub {
            get {
                return this.estNonSubField;
            }
            set {
                this.estNonSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonSubSpecified {
            get {
                return this.estNonSubFieldSpecified;
            }
            set {
                this.estNonSubFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string MotifNonSub {
            get {
                return this.motifNonSubField;
            }
            set {
                this.motifNonSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool EstHorsAMM {
            get {
                return this.estHorsAMMField;
            }
            set {
                this.estHorsAMMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstHorsAMMSpecified {
            get {
                return this.estHorsAMMFieldSpecified;
            }
            set {
                this.estHorsAMMFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool TrtAntiBio {
            get {
                return this.trtAntiBioField;
            }
            set {
                this.trtAntiBioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrtAntiBioSpecified {
            get {
                return this.trtAntiBioFieldSpecified;
            }
            set {
                this.trtAntiBioFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool RTU {
            get {
                return this.rTUField;
            }
            set {
                this.rTUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RTUSpecified {
            get {
                return this.rTUFieldSpecified;
            }
            set {
                this.rTUFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string DCM {
            get {
                return this.dCMField;
            }
            set {
                this.dCMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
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
    public class CONTENUEPRESCRIPTION {
        
        private LIGMEDICAMENTEUX_SE_CREEREPRESCR[] lIGMEDICAMENTEUXField;
        
        private LIGDISPOSITIFMEDICAL_SE_CREEREPRESCR[] lIGDISPOSITIFMEDICALField;
        
        private LIGKINE_SE_CREEREPRESCR[] lIGKINEField;
        
        private LIGBIO_SE_CREEREPRESCR[] lIGBIOField;
        
        private LIGINFIRMIER_SE_CREEREPRESCR[] lIGINFIRMIERField;
        
        private LIGPEDICURE_SE_CREEREPRESCR[] lIGPEDICUREField;
        
        private LIGORTHOPHONISTE_SE_CREEREPRESCR[] lIGORTHOPHONISTEField;
        
        private LIGORTHOPTISTE_SE_CREEREPRESCR[] lIGORTHOPTISTEField;
        
        [System.Xml.Serialization.XmlElementAttribute("LIGMEDICAMENTEUX", Order=0)]
        public LIGMEDICAMENTEUX_SE_CREEREPRESCR[] LIGMEDICAMENTEUX {
            get {
                return this.lIGMEDICAMENTEUXField;
            }
            set {
                this.lIGMEDICAMENTEUXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGDISPOSITIFMEDICAL", Order=1)]
        public LIGDISPOSITIFMEDICAL_SE_CREEREPRESCR[] LIGDISPOSITIFMEDICAL {
            get {
                return this.lIGDISPOSITIFMEDICALField;
            }
            set {
                this.lIGDISPOSITIFMEDICALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGKINE", Order=2)]
        public LIGKINE_SE_CREEREPRESCR[] LIGKINE {
            get {
                return this.lIGKINEField;
            }
            set {
                this.lIGKINEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGBIO", Order=3)]
        public LIGBIO_SE_CREEREPRESCR[] LIGBIO {
            get {
                return this.lIGBIOField;
            }
            set {
                this.lIGBIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGINFIRMIER", Order=4)]
        public LIGINFIRMIER_SE_CREEREPRESCR[] LIGINFIRMIER {
            get {
                return this.lIGINFIRMIERField;
            }
            set {
                this.lIGINFIRMIERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGPEDICURE", Order=5)]
        public LIGPEDICURE_SE_CREEREPRESCR[] LIGPEDICURE {
            get {
                return this.lIGPEDICUREField;
            }
            set {
                this.lIGPEDICUREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGORTHOPHONISTE", Order=6)]
        public LIGORTHOPHONISTE_SE_CREEREPRESCR[] LIGORTHOPHONISTE {
            get {
                return this.lIGORTHOPHONISTEField;
            }
            set {
                this.lIGORTHOPHONISTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGORTHOPTISTE", Order=7)]
        public LIGORTHOPTISTE_SE_CREEREPRESCR[] LIGORTHOPTISTE {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:creerepresc")]
    public class PRESCRIPTION_SE_CREEREPRESCR {
        
        private string numeroField;
        
        private System.DateTime dateField;
        
        private bool dateFieldSpecified;
        
        private string typeField;
        
        private string nbLignesField;
        
        private bool consentementField;
        
        private bool consentementFieldSpecified;
        
        private bool domicileField;
        
        private bool domicileFieldSpecified;
        
        private bool urgenceField;
        
        private bool urgenceFieldSpecified;
        
        private string sousTypeField;
        
        private CONTENUEPRESCRIPTION cONTENUPRESCRIPTIONField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string NbLignes {
            get {
                return this.nbLignesField;
            }
            set {
                this.nbLignesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool Consentement {
            get {
                return this.consentementField;
            }
            set {
                this.consentementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsentementSpecified {
            get {
                return this.consentementFieldSpecified;
            }
            set {
                this.consentementFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool Domicile {
            get {
                return this.domicileField;
            }
            set {
                this.domicileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DomicileSpecified {
            get {
                return this.domicileFieldSpecified;
            }
            set {
                this.domicileFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool Urgence {
            get {
                return this.urgenceField;
            }
            set {
                this.urgenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrgenceSpecified {
            get {
                return this.urgenceFieldSpecified;
            }
            set {
                this.urgenceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string SousType {
            get {
                return this.sousTypeField;
            }
            set {
                this.sousTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CONTENUEPRESCRIPTION CONTENUPRESCRIPTION {
            get {
                return this.cONTENUPRESCRIPTIONField;
            }
            set {
                this.cONTENUPRESCRIPTIONField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:creerepresc")]
    public class SE_CREEREPRESCR_SE_CREEREPRESCR {
        
        private string versionNormeField;
        
        private PRESCRIPTION_SE_CREEREPRESCR[] pRESCRIPTIONField;
        
        private PATIENT_SE_CREEREPRESCR pATIENTField;
        
        private PRESCRIPTEUR_SE_CREEREPRESCR pRESCRIPTEURField;
        
        private EXECUTANT_SE_CREEREPRESCR eXECUTANTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VersionNorme {
            get {
                return this.versionNormeField;
            }
            set {
                this.versionNormeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PRESCRIPTION", Order=1)]
        public PRESCRIPTION_SE_CREEREPRESCR[] PRESCRIPTION {
            get {
                return this.pRESCRIPTIONField;
            }
            set {
                this.pRESCRIPTIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PATIENT_SE_CREEREPRESCR PATIENT {
            get {
                return this.pATIENTField;
            }
            set {
                this.pATIENTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PRESCRIPTEUR_SE_CREEREPRESCR PRESCRIPTEUR {
            get {
                return this.pRESCRIPTEURField;
            }
            set {
                this.pRESCRIPTEURField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public EXECUTANT_SE_CREEREPRESCR EXECUTANT {
            get {
                return this.eXECUTANTField;
            }
            set {
                this.eXECUTANTField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class creerEPrescriptionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd" +
            "")]
        public SecurityHeaderType Security;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:siram:lps:ctxlps")]
        public ContexteLPS ContexteLPS;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public AttributedURIType MessageID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:se_creerepresc", Order=0)]
        public SE_CREEREPRESCR_SE_CREEREPRESCR SE_CREEREPRESCR;
        
        public creerEPrescriptionRequest() {
        }
        
        public creerEPrescriptionRequest(SecurityHeaderType Security, ContexteLPS ContexteLPS, AttributedURIType MessageID, SE_CREEREPRESCR_SE_CREEREPRESCR SE_CREEREPRESCR) {
            this.Security = Security;
            this.ContexteLPS = ContexteLPS;
            this.MessageID = MessageID;
            this.SE_CREEREPRESCR = SE_CREEREPRESCR;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SE_ARCREEREPRESCR", WrapperNamespace="urn:ir:se_ar_creereprescr", IsWrapped=true)]
    public class creerEPrescriptionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ir:ar_creereprescr", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ARCREEREPRESCR", Namespace="urn:ir:ar_creereprescr")]
        public ARCREEREPRESCR_SE_ARCREEREPRESCR[] ARCREEREPRESCR;
        
        public creerEPrescriptionResponse() {
        }
        
        public creerEPrescriptionResponse(ARCREEREPRESCR_SE_ARCREEREPRESCR[] ARCREEREPRESCR) {
            this.ARCREEREPRESCR = ARCREEREPRESCR;
        }
    }
}
