namespace LanroBex.ePrescription {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public class LIGBIO_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public class LIGKINE_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public class LIGDISPOSITIFMEDICAL_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
        
        private string libelleLPPLibreField;

        private string libelleMarqueField;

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
        public string LibelleLPPLibre {
            get {
                return this.libelleLPPLibreField;
            }
            set {
                this.libelleLPPLibreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public class LIGMEDICAMENTEUX_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
        
        private string iDMVNField;
        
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
        public string IDMVN {
            get {
                return this.iDMVNField;
            }
            set {
                this.iDMVNField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public class CONTENUPRESCRIPTION_SE_ARCONSEPRESCR_INF_PRESCR {
        
        private LIGMEDICAMENTEUX_SE_ARCONSEPRESCR_INF_PRESCR[] lIGMEDICAMENTEUXField;
        
        private LIGDISPOSITIFMEDICAL_SE_ARCONSEPRESCR_INF_PRESCR[] lIGDISPOSITIFMEDICALField;
        
        private LIGKINE_SE_ARCONSEPRESCR_INF_PRESCR[] lIGKINEField;
        
        private LIGBIO_SE_ARCONSEPRESCR_INF_PRESCR[] lIGBIOField;
        
        private LIGINFIRMIER_SE_ARCONSEPRESCR_INF_PRESCR[] lIGINFIRMIERField;
        
        private LIGPEDICURE_SE_ARCONSEPRESCR_INF_PRESCR[] lIGPEDICUREField;
        
        private LIGORTHOPHONISTE_SE_ARCONSEPRESCR_INF_PRESCR[] lIGORTHOPHONISTEField;
        
        private LIGORTHOPTISTE_SE_ARCONSEPRESCR_INF_PRESCR[] lIGORTHOPTISTEField;
        
        [System.Xml.Serialization.XmlElementAttribute("LIGMEDICAMENTEUX", Order=0)]
        public LIGMEDICAMENTEUX_SE_ARCONSEPRESCR_INF_PRESCR[] LIGMEDICAMENTEUX {
            get {
                return this.lIGMEDICAMENTEUXField;
            }
            set {
                this.lIGMEDICAMENTEUXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGDISPOSITIFMEDICAL", Order=1)]
        public LIGDISPOSITIFMEDICAL_SE_ARCONSEPRESCR_INF_PRESCR[] LIGDISPOSITIFMEDICAL {
            get {
                return this.lIGDISPOSITIFMEDICALField;
            }
            set {
                this.lIGDISPOSITIFMEDICALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGKINE", Order=2)]
        public LIGKINE_SE_ARCONSEPRESCR_INF_PRESCR[] LIGKINE {
            get {
                return this.lIGKINEField;
            }
            set {
                this.lIGKINEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGBIO", Order=3)]
        public LIGBIO_SE_ARCONSEPRESCR_INF_PRESCR[] LIGBIO {
            get {
                return this.lIGBIOField;
            }
            set {
                this.lIGBIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGINFIRMIER", Order=4)]
        public LIGINFIRMIER_SE_ARCONSEPRESCR_INF_PRESCR[] LIGINFIRMIER {
            get {
                return this.lIGINFIRMIERField;
            }
            set {
                this.lIGINFIRMIERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGPEDICURE", Order=5)]
        public LIGPEDICURE_SE_ARCONSEPRESCR_INF_PRESCR[] LIGPEDICURE {
            get {
                return this.lIGPEDICUREField;
            }
            set {
                this.lIGPEDICUREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGORTHOPHONISTE", Order=6)]
        public LIGORTHOPHONISTE_SE_ARCONSEPRESCR_INF_PRESCR[] LIGORTHOPHONISTE {
            get {
                return this.lIGORTHOPHONISTEField;
            }
            set {
                this.lIGORTHOPHONISTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LIGORTHOPTISTE", Order=7)]
        public LIGORTHOPTISTE_SE_ARCONSEPRESCR_INF_PRESCR[] LIGORTHOPTISTE {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public class PRESCRIPTION_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
        
        private CONTENUPRESCRIPTION_SE_ARCONSEPRESCR_INF_PRESCR cONTENUPRESCRIPTIONField;
        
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
        public CONTENUPRESCRIPTION_SE_ARCONSEPRESCR_INF_PRESCR CONTENUPRESCRIPTION {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public class INFOPRESCRIPTION_SE_ARCONSEPRESCR {
        
        private string versionNormeField;
        
        private PRESCRIPTION_SE_ARCONSEPRESCR_INF_PRESCR pRESCRIPTIONField;
        
        private PRESCRIPTEUR_SE_ARCONSEPRESCR_INF_PRESCR pRESCRIPTEURField;
        
        private PATIENT_SE_ARCONSEPRESCR_INF_PRESCR pATIENTField;
        
        private EXECUTANT_SE_ARCONSEPRESCR_INF_PRESCR eXECUTANTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VersionNorme {
            get {
                return this.versionNormeField;
            }
            set {
                this.versionNormeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PRESCRIPTION_SE_ARCONSEPRESCR_INF_PRESCR PRESCRIPTION {
            get {
                return this.pRESCRIPTIONField;
            }
            set {
                this.pRESCRIPTIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PRESCRIPTEUR_SE_ARCONSEPRESCR_INF_PRESCR PRESCRIPTEUR {
            get {
                return this.pRESCRIPTEURField;
            }
            set {
                this.pRESCRIPTEURField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PATIENT_SE_ARCONSEPRESCR_INF_PRESCR PATIENT {
            get {
                return this.pATIENTField;
            }
            set {
                this.pATIENTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public EXECUTANT_SE_ARCONSEPRESCR_INF_PRESCR EXECUTANT {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:conseprescr")]
    public class IdentiteString_SE_CONSEPRESCR {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:conseprescr")]
    public class ACTEURDESANTE_SE_CONSEPRESCR {
        
        private IdentiteString_SE_CONSEPRESCR[] identifiantField;

        private string identifiantRPPSField;

        [System.Xml.Serialization.XmlElementAttribute("Identifiant", Order=0)]
        public IdentiteString_SE_CONSEPRESCR[] Identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IdentifiantRPPS {
            get {
                return this.identifiantRPPSField;
            }
            set {
                this.identifiantRPPSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:conseprescr")]
    public class PRESCRIPTION_SE_CONSEPRESCR {
        
        private string numeroField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
    }
}
