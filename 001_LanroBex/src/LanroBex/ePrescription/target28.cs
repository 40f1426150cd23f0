namespace LanroBex.ePrescription {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class EXECUTANT_SE_ARCONSEPRESCR_INF_PRESCR {
        
        private string nomField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class PATIENT_SE_ARCONSEPRESCR_INF_PRESCR {
        
        private string prenomField;
        
        private string dateNaiField;
        
        private decimal poidsField;
        
        private bool poidsFieldSpecified;
        
        private string tailleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DateNai {
            get {
                return this.dateNaiField;
            }
            set {
                this.dateNaiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal Poids {
            get {
                return this.poidsField;
            }
            set {
                this.poidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PoidsSpecified {
            get {
                return this.poidsFieldSpecified;
            }
            set {
                this.poidsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class IdentiteString_STS_SE_ARCONSEPRESCR_INF_PRESCR {
        
        private string rField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string R {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class STS_SE_ARCONSEPRESCR_INF_PRESCR {
        
        private IdentiteString_STS_SE_ARCONSEPRESCR_INF_PRESCR identifiantField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentiteString_STS_SE_ARCONSEPRESCR_INF_PRESCR Identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class IdentiteString_PRESCRIPTEUR_SE_ARCONSEPRESCR {
        
        private string rField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string R {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class PRESCRIPTEUR_SE_ARCONSEPRESCR_INF_PRESCR {
        
        private string identifiantRPPSField;
        
        private string identifiantRPPSSecondaireField;
        
        private string specialiteField;
        
        private string nomField;
        
        private string prenomField;
        
        private IdentiteString_PRESCRIPTEUR_SE_ARCONSEPRESCR identifiantField;
        
        private STS_SE_ARCONSEPRESCR_INF_PRESCR sTSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdentifiantRPPS {
            get {
                return this.identifiantRPPSField;
            }
            set {
                this.identifiantRPPSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IdentifiantRPPSSecondaire {
            get {
                return this.identifiantRPPSSecondaireField;
            }
            set {
                this.identifiantRPPSSecondaireField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Specialite {
            get {
                return this.specialiteField;
            }
            set {
                this.specialiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IdentiteString_PRESCRIPTEUR_SE_ARCONSEPRESCR Identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public STS_SE_ARCONSEPRESCR_INF_PRESCR STS {
            get {
                return this.sTSField;
            }
            set {
                this.sTSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class LIGORTHOPTISTE_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EstEnRapportALD {
            get {
                return this.estEnRapportALDField;
            }
            set {
                this.estEnRapportALDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportALDSpecified {
            get {
                return this.estEnRapportALDFieldSpecified;
            }
            set {
                this.estEnRapportALDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EstEnRapportAccident {
            get {
                return this.estEnRapportAccidentField;
            }
            set {
                this.estEnRapportAccidentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportAccidentSpecified {
            get {
                return this.estEnRapportAccidentFieldSpecified;
            }
            set {
                this.estEnRapportAccidentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EstEnRapportPrev {
            get {
                return this.estEnRapportPrevField;
            }
            set {
                this.estEnRapportPrevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportPrevSpecified {
            get {
                return this.estEnRapportPrevFieldSpecified;
            }
            set {
                this.estEnRapportPrevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EstNonRemb {
            get {
                return this.estNonRembField;
            }
            set {
                this.estNonRembField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonRembSpecified {
            get {
                return this.estNonRembFieldSpecified;
            }
            set {
                this.estNonRembFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EstHN {
            get {
                return this.estHNField;
            }
            set {
                this.estHNField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class LIGORTHOPHONISTE_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EstEnRapportALD {
            get {
                return this.estEnRapportALDField;
            }
            set {
                this.estEnRapportALDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportALDSpecified {
            get {
                return this.estEnRapportALDFieldSpecified;
            }
            set {
                this.estEnRapportALDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EstEnRapportAccident {
            get {
                return this.estEnRapportAccidentField;
            }
            set {
                this.estEnRapportAccidentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportAccidentSpecified {
            get {
                return this.estEnRapportAccidentFieldSpecified;
            }
            set {
                this.estEnRapportAccidentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EstEnRapportPrev {
            get {
                return this.estEnRapportPrevField;
            }
            set {
                this.estEnRapportPrevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportPrevSpecified {
            get {
                return this.estEnRapportPrevFieldSpecified;
            }
            set {
                this.estEnRapportPrevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EstNonRemb {
            get {
                return this.estNonRembField;
            }
            set {
                this.estNonRembField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonRembSpecified {
            get {
                return this.estNonRembFieldSpecified;
            }
            set {
                this.estNonRembFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EstHN {
            get {
                return this.estHNField;
            }
            set {
                this.estHNField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class LIGPEDICURE_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EstEnRapportALD {
            get {
                return this.estEnRapportALDField;
            }
            set {
                this.estEnRapportALDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportALDSpecified {
            get {
                return this.estEnRapportALDFieldSpecified;
            }
            set {
                this.estEnRapportALDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EstEnRapportAccident {
            get {
                return this.estEnRapportAccidentField;
            }
            set {
                this.estEnRapportAccidentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportAccidentSpecified {
            get {
                return this.estEnRapportAccidentFieldSpecified;
            }
            set {
                this.estEnRapportAccidentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EstEnRapportPrev {
            get {
                return this.estEnRapportPrevField;
            }
            set {
                this.estEnRapportPrevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportPrevSpecified {
            get {
                return this.estEnRapportPrevFieldSpecified;
            }
            set {
                this.estEnRapportPrevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EstNonRemb {
            get {
                return this.estNonRembField;
            }
            set {
                this.estNonRembField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonRembSpecified {
            get {
                return this.estNonRembFieldSpecified;
            }
            set {
                this.estNonRembFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EstHN {
            get {
                return this.estHNField;
            }
            set {
                this.estHNField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:e_prescr_inf")]
    public partial class LIGINFIRMIER_SE_ARCONSEPRESCR_INF_PRESCR {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string NumLigne {
            get {
                return this.numLigneField;
            }
            set {
                this.numLigneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EstEnRapportALD {
            get {
                return this.estEnRapportALDField;
            }
            set {
                this.estEnRapportALDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportALDSpecified {
            get {
                return this.estEnRapportALDFieldSpecified;
            }
            set {
                this.estEnRapportALDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EstEnRapportAccident {
            get {
                return this.estEnRapportAccidentField;
            }
            set {
                this.estEnRapportAccidentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportAccidentSpecified {
            get {
                return this.estEnRapportAccidentFieldSpecified;
            }
            set {
                this.estEnRapportAccidentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EstEnRapportPrev {
            get {
                return this.estEnRapportPrevField;
            }
            set {
                this.estEnRapportPrevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstEnRapportPrevSpecified {
            get {
                return this.estEnRapportPrevFieldSpecified;
            }
            set {
                this.estEnRapportPrevFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EstNonRemb {
            get {
                return this.estNonRembField;
            }
            set {
                this.estNonRembField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstNonRembSpecified {
            get {
                return this.estNonRembFieldSpecified;
            }
            set {
                this.estNonRembFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EstHN {
            get {
                return this.estHNField;
            }
            set {
                this.estHNField = value;
            }
        }
        
        /// <remarks/>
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
}
