using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanroBex.DMP.PDQSupplier
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(TypeName = "COCT_MT510000UV06.Organization", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT510000UV06Organization
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private ON[] nameField;

        private TEL[] telecomField;

        private AD addrField;

        private string nullFlavorField;

        private string classCodeField;

        private string determinerCodeField;

        public COCT_MT510000UV06Organization()
        {
            this.determinerCodeField = "INSTANCE";
        }

        [XmlElementAttribute("realmCode", Order = 0)]
        public CS[] realmCode
        {
            get
            {
                return this.realmCodeField;
            }
            set
            {
                this.realmCodeField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public II typeId
        {
            get
            {
                return this.typeIdField;
            }
            set
            {
                this.typeIdField = value;
            }
        }

        [XmlElementAttribute("templateId", Order = 2)]
        public II[] templateId
        {
            get
            {
                return this.templateIdField;
            }
            set
            {
                this.templateIdField = value;
            }
        }

        [XmlElementAttribute("name", Order = 3)]
        public ON[] name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElementAttribute("telecom", Order = 4)]
        public TEL[] telecom
        {
            get
            {
                return this.telecomField;
            }
            set
            {
                this.telecomField = value;
            }
        }

        [XmlElementAttribute(Order = 5)]
        public AD addr
        {
            get
            {
                return this.addrField;
            }
            set
            {
                this.addrField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string nullFlavor
        {
            get
            {
                return this.nullFlavorField;
            }
            set
            {
                this.nullFlavorField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string classCode
        {
            get
            {
                return this.classCodeField;
            }
            set
            {
                this.classCodeField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string determinerCode
        {
            get
            {
                return this.determinerCodeField;
            }
            set
            {
                this.determinerCodeField = value;
            }
        }
    }
}
