namespace LanroBex.ApCV {
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;


    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class ContexteApCVRepType {
        
        [XmlIgnore()]
        public System.DateTime DateFinValiditeLocale {
            get {
                return System.DateTime.SpecifyKind(this.DateFinValidite, System.DateTimeKind.Unspecified);
            }
        }

        [XmlElementAttribute(Order=0)]
        public System.DateTime DateFinValidite {
            get;
            set;
        }
        
        [XmlElementAttribute(Order=1)]
        public string Identifiant {
            get;
            set;
        }
        
        [XmlElementAttribute(Order=2)]
        public string TokenApCV {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd" +
        "")]
    public class SecurityHeaderType {
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get;
            set;
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class DetruireContexteApCVRepType {

        private CodeStatutDetruireContexteApCVType codeStatutField;

        private string versionField;

        private System.DateTime horodatageField;

        private string idField;

        public DetruireContexteApCVRepType() {
            this.versionField = "1.0";
        }

        [XmlElementAttribute(Order = 0)]
        public CodeStatutDetruireContexteApCVType CodeStatut {
            get {
                return this.codeStatutField;
            }
            set {
                this.codeStatutField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        [XmlAttributeAttribute()]
        public System.DateTime horodatage {
            get {
                return this.horodatageField;
            }
            set {
                this.horodatageField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class ContexteApCVReqType {

        private string identifiantField;

        public ContexteApCVReqType() {
        }

        [XmlElementAttribute(Order = 0)]
        public string Identifiant {
            get {
                return this.identifiantField;
            }
            set {
                this.identifiantField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class DetruireContexteApCVReqType {

        private ContexteApCVReqType contexteApCVField;

        private string versionField;

        public DetruireContexteApCVReqType() {
            this.versionField = "1.0";
        }

        [XmlElementAttribute(Order = 0)]
        public ContexteApCVReqType ContexteApCV {
            get {
                return this.contexteApCVField;
            }
            set {
                this.contexteApCVField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
