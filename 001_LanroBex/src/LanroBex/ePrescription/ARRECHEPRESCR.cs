namespace LanroBex.ePrescription {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:ar_recheprescr")]
    public class ARRECHEPRESCR {

        /// <summary>
        /// Une prescription trouvée : numéro, date, type et nombre de lignes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Numero { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime Date { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string NbLignes { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ir:se_ar_recheprescr")]
    public class ERREUR_SE_ARRECHEPRESCR {
        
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
}
