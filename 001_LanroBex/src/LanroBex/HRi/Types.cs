namespace LanroBex.HRi {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMED {
        
        private System.DateTime dateField;
        
        private Simple_Code fonctionField;
        
        private CURMEDCompletude[] completudeField;
        
        private CURMEDCouverture couvertureField;
        
        private CURMEDContexteMA[] contexteMAField;
        
        private string pGMD_VersionField;
        
        private string pGMD_ProfilField;
        
        private string profil_VersionField;
        
        private string contratEchangeField;
        
        public CURMED() {
            this.pGMD_VersionField = "8.3";
            this.pGMD_ProfilField = "WPSRPT";
            this.profil_VersionField = "2.3";
        }
        
        [XmlElementAttribute(Order=0, DataType="date")]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public Simple_Code Fonction {
            get {
                return this.fonctionField;
            }
            set {
                this.fonctionField = value;
            }
        }
        
        [XmlElementAttribute("Completude", Order=2)]
        public CURMEDCompletude[] Completude {
            get {
                return this.completudeField;
            }
            set {
                this.completudeField = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public CURMEDCouverture Couverture {
            get {
                return this.couvertureField;
            }
            set {
                this.couvertureField = value;
            }
        }
        
        [XmlElementAttribute("ContexteMA", Order=4)]
        public CURMEDContexteMA[] ContexteMA {
            get {
                return this.contexteMAField;
            }
            set {
                this.contexteMAField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("8.3")]
        public string PGMD_Version {
            get {
                return this.pGMD_VersionField;
            }
            set {
                this.pGMD_VersionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("WPSRPT")]
        public string PGMD_Profil {
            get {
                return this.pGMD_ProfilField;
            }
            set {
                this.pGMD_ProfilField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("2.3")]
        public string Profil_Version {
            get {
                return this.profil_VersionField;
            }
            set {
                this.profil_VersionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ContratEchange {
            get {
                return this.contratEchangeField;
            }
            set {
                this.contratEchangeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class Simple_Code {
        
        private string aField;
        
        private string lField;
        
        private string vField;
        
        private string qField;
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        public string A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Q {
            get {
                return this.qField;
            }
            set {
                this.qField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDCompletude {
        
        private System.DateTime debutField;

        private bool debutFieldSpecified;

        private System.DateTime finField;

        private bool finFieldSpecified;

        private string qField;
        
        [XmlElementAttribute(Order=0, DataType="date")]
        public System.DateTime Debut {
            get {
                return this.debutField;
            }
            set {
                this.debutField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DebutSpecified {
            get {
                return this.debutFieldSpecified;
            }
            set {
                this.debutFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order=1, DataType="date")]
        public System.DateTime Fin {
            get {
                return this.finField;
            }
            set {
                this.finField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool FinSpecified {
            get {
                return this.finFieldSpecified;
            }
            set {
                this.finFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public string Q {
            get {
                return this.qField;
            }
            set {
                this.qField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDCouverture {
        
        private CURMEDCouvertureAssureur assureurField;
        
        [XmlElementAttribute(Order=0)]
        public CURMEDCouvertureAssureur Assureur {
            get {
                return this.assureurField;
            }
            set {
                this.assureurField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDCouvertureAssureur {
        
        private CURMEDCouvertureAssureurPmorale pmoraleField;
        
        [XmlElementAttribute(Order=0)]
        public CURMEDCouvertureAssureurPmorale Pmorale {
            get {
                return this.pmoraleField;
            }
            set {
                this.pmoraleField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDCouvertureAssureurPmorale {
        
        private string raisonSocialeField;
        
        [XmlElementAttribute(Order=0)]
        public string RaisonSociale {
            get {
                return this.raisonSocialeField;
            }
            set {
                this.raisonSocialeField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMA {
        
        private Simple_Code natureField;
        
        private CURMEDContexteMAHospitalisation hospitalisationField;
        
        private CURMEDContexteMAArretDeTravail arretDeTravailField;
        
        private CURMEDContexteMAServiceFacture serviceFactureField;
        
        private CURMEDContexteMAExecution[] executionField;
        
        [XmlElementAttribute(Order=0)]
        public Simple_Code Nature {
            get {
                return this.natureField;
            }
            set {
                this.natureField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public CURMEDContexteMAHospitalisation Hospitalisation {
            get {
                return this.hospitalisationField;
            }
            set {
                this.hospitalisationField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public CURMEDContexteMAArretDeTravail ArretDeTravail {
            get {
                return this.arretDeTravailField;
            }
            set {
                this.arretDeTravailField = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public CURMEDContexteMAServiceFacture ServiceFacture {
            get {
                return this.serviceFactureField;
            }
            set {
                this.serviceFactureField = value;
            }
        }
        
        [XmlElementAttribute("Execution", Order=4)]
        public CURMEDContexteMAExecution[] Execution {
            get {
                return this.executionField;
            }
            set {
                this.executionField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAHospitalisation {
        
        private System.DateTime debutField;
        
        private System.DateTime finField;
        
        [XmlElementAttribute(Order=0, DataType="date")]
        public System.DateTime Debut {
            get {
                return this.debutField;
            }
            set {
                this.debutField = value;
            }
        }
        
        [XmlElementAttribute(Order=1, DataType="date")]
        public System.DateTime Fin {
            get {
                return this.finField;
            }
            set {
                this.finField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAArretDeTravail {
        
        private System.DateTime debutField;
        
        private System.DateTime finField;
        
        private CURMEDContexteMAArretDeTravailReprisedActivite reprisedActiviteField;
        
        [XmlElementAttribute(Order=0, DataType="date")]
        public System.DateTime Debut {
            get {
                return this.debutField;
            }
            set {
                this.debutField = value;
            }
        }
        
        [XmlElementAttribute(Order=1, DataType="date")]
        public System.DateTime Fin {
            get {
                return this.finField;
            }
            set {
                this.finField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public CURMEDContexteMAArretDeTravailReprisedActivite ReprisedActivite {
            get {
                return this.reprisedActiviteField;
            }
            set {
                this.reprisedActiviteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAArretDeTravailReprisedActivite {
        
        private Simple_Code typeField;
        
        [XmlElementAttribute(Order=0)]
        public Simple_Code Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAServiceFacture {
        
        private System.DateTime dateField;

        private bool dateFieldSpecified;

        private Simple_Code risqueField;
        
        private Simple_Code exonerationField;
        
        [XmlElementAttribute(Order=0, DataType="date")]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DateSpecified {
            get {
                return this.dateFieldSpecified;
            }
            set {
                this.dateFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order=1)]
        public Simple_Code Risque {
            get {
                return this.risqueField;
            }
            set {
                this.risqueField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public Simple_Code Exoneration {
            get {
                return this.exonerationField;
            }
            set {
                this.exonerationField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecution {
        
        private CURMEDContexteMAExecutionCadre cadreField;
        
        private CURMEDContexteMAExecutionActeFacture[] acteFactureField;
        
        private CURMEDContexteMAExecutionPrestationFacturee[] prestationFactureeField;
        
        private CURMEDContexteMAExecutionExecutant executantField;
        
        [XmlElementAttribute(Order=0)]
        public CURMEDContexteMAExecutionCadre Cadre {
            get {
                return this.cadreField;
            }
            set {
                this.cadreField = value;
            }
        }
        
        [XmlElementAttribute("ActeFacture", Order=1)]
        public CURMEDContexteMAExecutionActeFacture[] ActeFacture {
            get {
                return this.acteFactureField;
            }
            set {
                this.acteFactureField = value;
            }
        }
        
        [XmlElementAttribute("PrestationFacturee", Order=2)]
        public CURMEDContexteMAExecutionPrestationFacturee[] PrestationFacturee {
            get {
                return this.prestationFactureeField;
            }
            set {
                this.prestationFactureeField = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public CURMEDContexteMAExecutionExecutant Executant {
            get {
                return this.executantField;
            }
            set {
                this.executantField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionCadre {
        
        private string codeField;
        
        private string libelleField;
        
        private string aField;
        
        private string lField;
        
        private string vField;
        
        private string qField;
        
        [XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Q {
            get {
                return this.qField;
            }
            set {
                this.qField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionActeFacture {
        
        private System.DateTime dateField;
        
        private Simple_Code risqueField;
        
        private Simple_Code exonerationField;
        
        private CURMEDContexteMAExecutionActeFactureActe acteField;
        
        [XmlElementAttribute(Order=0, DataType="date")]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public Simple_Code Risque {
            get {
                return this.risqueField;
            }
            set {
                this.risqueField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public Simple_Code Exoneration {
            get {
                return this.exonerationField;
            }
            set {
                this.exonerationField = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public CURMEDContexteMAExecutionActeFactureActe Acte {
            get {
                return this.acteField;
            }
            set {
                this.acteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionActeFactureActe {
        
        private string codeField;
        
        private string libelleField;
        
        private string aField;
        
        private string lField;
        
        private string vField;
        
        private string qField;
        
        [XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Q {
            get {
                return this.qField;
            }
            set {
                this.qField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionPrestationFacturee {
        
        private System.DateTime dateField;

        private bool dateFieldSpecified;

        private Simple_Code risqueField;
        
        private Simple_Code exonerationField;
        
        private CURMEDContexteMAExecutionPrestationFactureeNature natureField;
        
        private decimal quantiteField;

        private bool quantiteFieldSpecified;

        private decimal coefficientField;

        private bool coefficientFieldSpecified;

        private CURMEDContexteMAExecutionPrestationFactureeDetailDePrestation[] detailDePrestationField;
        
        [XmlElementAttribute(Order=0, DataType="date")]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DateSpecified {
            get {
                return this.dateFieldSpecified;
            }
            set {
                this.dateFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order=1)]
        public Simple_Code Risque {
            get {
                return this.risqueField;
            }
            set {
                this.risqueField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public Simple_Code Exoneration {
            get {
                return this.exonerationField;
            }
            set {
                this.exonerationField = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public CURMEDContexteMAExecutionPrestationFactureeNature Nature {
            get {
                return this.natureField;
            }
            set {
                this.natureField = value;
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public decimal Quantite {
            get {
                return this.quantiteField;
            }
            set {
                this.quantiteField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool QuantiteSpecified {
            get {
                return this.quantiteFieldSpecified;
            }
            set {
                this.quantiteFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order=5)]
        public decimal Coefficient {
            get {
                return this.coefficientField;
            }
            set {
                this.coefficientField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CoefficientSpecified {
            get {
                return this.coefficientFieldSpecified;
            }
            set {
                this.coefficientFieldSpecified = value;
            }
        }

        [XmlElementAttribute("DetailDePrestation", Order=6)]
        public CURMEDContexteMAExecutionPrestationFactureeDetailDePrestation[] DetailDePrestation {
            get {
                return this.detailDePrestationField;
            }
            set {
                this.detailDePrestationField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionPrestationFactureeNature {
        
        private string codeField;
        
        private string libelleField;
        
        private string aField;
        
        private string lField;
        
        private string vField;
        
        private string qField;
        
        [XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Q {
            get {
                return this.qField;
            }
            set {
                this.qField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionPrestationFactureeDetailDePrestation {
        
        private CURMEDContexteMAExecutionPrestationFactureeDetailDePrestationDelivre[] delivreField;
        
        private decimal quantiteField;
        
        [XmlElementAttribute("Delivre", Order=0)]
        public CURMEDContexteMAExecutionPrestationFactureeDetailDePrestationDelivre[] Delivre {
            get {
                return this.delivreField;
            }
            set {
                this.delivreField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public decimal Quantite {
            get {
                return this.quantiteField;
            }
            set {
                this.quantiteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionPrestationFactureeDetailDePrestationDelivre {
        
        private string codeField;
        
        private string libelleField;
        
        private string aField;
        
        private string lField;
        
        private string vField;
        
        private string qField;
        
        [XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Q {
            get {
                return this.qField;
            }
            set {
                this.qField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionExecutant {
        
        private CURMEDContexteMAExecutionExecutantAttributProf attributProfField;
        
        [XmlElementAttribute(Order=0)]
        public CURMEDContexteMAExecutionExecutantAttributProf AttributProf {
            get {
                return this.attributProfField;
            }
            set {
                this.attributProfField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.InterRegimes.fr/namespace/EXP/0/0")]
    public class CURMEDContexteMAExecutionExecutantAttributProf {
        
        private string codeField;
        
        private string libelleField;
        
        private string aField;
        
        private string lField;
        
        private string vField;
        
        private string qField;
        
        [XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Q {
            get {
                return this.qField;
            }
            set {
                this.qField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    [XmlIncludeAttribute(typeof(type_identifiantNational))]
    [XmlIncludeAttribute(typeof(type_identifiantType))]
    public class type_identifiant {
        
        private string cleField;
        
        private string valueField;
        
        [XmlAttributeAttribute()]
        public string cle {
            get {
                return this.cleField;
            }
            set {
                this.cleField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    public class type_identifiantNational : type_identifiant {
        
        private string typeField;
        
        [XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/CPS")]
    public class type_identifiantType : type_identifiant {
        
        private string typeField;
        
        [XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
