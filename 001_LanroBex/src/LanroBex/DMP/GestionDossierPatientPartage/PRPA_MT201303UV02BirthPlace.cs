using System.CodeDom.Compiler;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PRPA_MT201303UV02.BirthPlace", Namespace = "urn:hl7-org:v3")]
    public class PRPA_MT201303UV02BirthPlace
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private AD addrField;

        private COCT_MT710007UV07Place birthplaceField;

        private PRPA_MT201303UV02Subject2 subjectOfField;

        private NullFlavor nullFlavorField;

        private bool nullFlavorFieldSpecified;

        private RoleClass classCodeField;

        private bool classCodeFieldSpecified;

        public PRPA_MT201303UV02BirthPlace()
        {
            this.classCodeField = RoleClass.BIRTHPL;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public AD addr
        {
            get { return addrField; }
            set { addrField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public COCT_MT710007UV07Place birthplace
        {
            get { return birthplaceField; }
            set { birthplaceField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public PRPA_MT201303UV02Subject2 subjectOf
        {
            get { return subjectOfField; }
            set { subjectOfField = value; }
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
