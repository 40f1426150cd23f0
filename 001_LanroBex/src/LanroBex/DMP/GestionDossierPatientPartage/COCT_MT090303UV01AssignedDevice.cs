using System.CodeDom.Compiler;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "COCT_MT090303UV01.AssignedDevice", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT090303UV01AssignedDevice
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private II[] idField;

        private CE codeField;

        private AD[] addrField;

        private TEL[] telecomField;

        private COCT_MT090303UV01Device itemField;

        private COCT_MT150003UV03Organization representedOrganizationField;

        private RoleClassAssignedEntity classCodeField;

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

        [System.Xml.Serialization.XmlElementAttribute("assignedDevice", IsNullable = true, Order = 7)]
        public COCT_MT090303UV01Device Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public COCT_MT150003UV03Organization representedOrganization
        {
            get { return representedOrganizationField; }
            set { representedOrganizationField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RoleClassAssignedEntity classCode
        {
            get { return classCodeField; }
            set { classCodeField = value; }
        }
    }
}
