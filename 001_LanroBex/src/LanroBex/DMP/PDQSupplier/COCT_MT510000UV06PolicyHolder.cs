using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanroBex.DMP.PDQSupplier
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(TypeName = "COCT_MT510000UV06.PolicyHolder", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT510000UV06PolicyHolder
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private II idField;

        private AD[] addrField;

        private TEL[] telecomField;

        private object itemField;

        private COCT_MT150000UV02Organization underwritingOrganizationField;

        private string nullFlavorField;

        private string classCodeField;

        public COCT_MT510000UV06PolicyHolder()
        {
            this.classCodeField = "POLHOLD";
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

        [XmlElementAttribute(Order = 3)]
        public II id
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

        [XmlElementAttribute("addr", Order = 4)]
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

        [XmlElementAttribute("telecom", Order = 5)]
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

        [XmlElementAttribute("policyHolderOrganization", typeof(COCT_MT510000UV06Organization), IsNullable = true, Order = 6)]
        [XmlElementAttribute("policyHolderPerson", typeof(COCT_MT510000UV06Person), IsNullable = true, Order = 6)]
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

        [XmlElementAttribute(IsNullable = true, Order = 7)]
        public COCT_MT150000UV02Organization underwritingOrganization
        {
            get
            {
                return this.underwritingOrganizationField;
            }
            set
            {
                this.underwritingOrganizationField = value;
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
    }
}
