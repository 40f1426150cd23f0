using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanroBex.DMP.PDQSupplier
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(TypeName = "COCT_MT510000UV06.ResponsibleParty", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT510000UV06ResponsibleParty
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private II[] idField;

        private CE codeField;

        private AD[] addrField;

        private TEL[] telecomField;

        private COCT_MT510000UV06Person agentPersonField;

        private object itemField;

        private string nullFlavorField;

        private string classCodeField;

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

        [XmlElementAttribute("id", Order = 3)]
        public II[] id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlElementAttribute(Order = 4)]
        public CE code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [XmlElementAttribute("addr", Order = 5)]
        public AD[] addr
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

        [XmlElementAttribute("telecom", Order = 6)]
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

        [XmlElementAttribute(IsNullable = true, Order = 7)]
        public COCT_MT510000UV06Person agentPerson
        {
            get
            {
                return this.agentPersonField;
            }
            set
            {
                this.agentPersonField = value;
            }
        }

        [XmlElementAttribute("representedOrganization", typeof(COCT_MT510000UV06Organization), IsNullable = true, Order = 8)]
        [XmlElementAttribute("representedPerson", typeof(COCT_MT510000UV06Person), IsNullable = true, Order = 8)]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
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

        public COCT_MT510000UV06ResponsibleParty()
        {
        }
    }
}
