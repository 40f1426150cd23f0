using System.CodeDom.Compiler;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "COCT_MT710007UV07.LocatedEntity", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT710007UV07LocatedEntity
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private NullFlavor nullFlavorField;

        private bool nullFlavorFieldSpecified;

        private RoleClassLocatedEntity classCodeField;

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
        public RoleClassLocatedEntity classCode
        {
            get { return classCodeField; }
            set { classCodeField = value; }
        }
    }
}
