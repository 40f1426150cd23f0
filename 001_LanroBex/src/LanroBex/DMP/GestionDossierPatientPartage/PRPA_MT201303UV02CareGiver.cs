using System.CodeDom.Compiler;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PRPA_MT201303UV02.CareGiver", Namespace = "urn:hl7-org:v3")]
    public class PRPA_MT201303UV02CareGiver
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private II[] idField;

        private CE codeField;

        private AD[] addrField;

        private TEL[] telecomField;

        private CS statusCodeField;

        private IVL_TS effectiveTimeField;

        private COCT_MT030207UV07Person careGiverPersonField;

        private NullFlavor nullFlavorField;

        private bool nullFlavorFieldSpecified;

        private RoleClass classCodeField;

        private bool classCodeFieldSpecified;

        public PRPA_MT201303UV02CareGiver()
        {
            this.classCodeField = RoleClass.CAREGIVER;
        }

        [System.Xml.Serialization.XmlElementAttribute("realmCode", Order = 0)]
        public CS[] realmCode
        {
            get { return realmCodeField; }
            set { realmCodeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public II typeId
        {
            get { return typeIdField; }
            set { typeIdField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("templateId", Order = 2)]
        public II[] templateId
        {
            get { return templateIdField; }
            set { templateIdField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("id", Order = 3)]
        public II[] id
        {
            get { return idField; }
            set { idField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public CE code
        {
            get { return codeField; }
            set { codeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("addr", Order = 5)]
        public AD[] addr
        {
            get { return addrField; }
            set { addrField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("telecom", Order = 6)]
        public TEL[] telecom
        {
            get { return telecomField; }
            set { telecomField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public CS statusCode
        {
            get { return statusCodeField; }
            set { statusCodeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public IVL_TS effectiveTime
        {
            get { return effectiveTimeField; }
            set { effectiveTimeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 9)]
        public COCT_MT030207UV07Person careGiverPerson
        {
            get { return careGiverPersonField; }
            set { careGiverPersonField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public NullFlavor nullFlavor
        {
            get { return nullFlavorField; }
            set { nullFlavorField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nullFlavorSpecified
        {
            get { return nullFlavorFieldSpecified; }
            set { nullFlavorFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RoleClass classCode
        {
            get { return classCodeField; }
            set { classCodeField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool classCodeSpecified
        {
            get { return classCodeFieldSpecified; }
            set { classCodeFieldSpecified = value; }
        }
    }
}
