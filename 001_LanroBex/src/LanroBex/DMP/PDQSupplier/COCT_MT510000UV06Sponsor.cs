using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanroBex.DMP.PDQSupplier
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(TypeName = "COCT_MT510000UV06.Sponsor", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT510000UV06Sponsor
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private II[] idField;

        private CE codeField;

        private ON[] nameField;

        private AD[] addrField;

        private TEL[] telecomField;

        private IVL_TS effectiveTimeField;

        private COCT_MT150000UV02Organization sponsorOrganizationField;

        private COCT_MT150000UV02Organization underwritingOrganizationField;

        private COCT_MT510000UV06DirectAuthorityOver3[] directAuthorityOverField;

        private string nullFlavorField;

        private string classCodeField;

        public COCT_MT510000UV06Sponsor()
        {
            this.classCodeField = "SPNSR";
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

        [XmlElementAttribute("name", Order = 5)]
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

        [XmlElementAttribute("addr", Order = 6)]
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

        [XmlElementAttribute("telecom", Order = 7)]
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

        [XmlElementAttribute(Order = 8)]
        public IVL_TS effectiveTime
        {
            get
            {
                return this.effectiveTimeField;
            }
            set
            {
                this.effectiveTimeField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 9)]
        public COCT_MT150000UV02Organization sponsorOrganization
        {
            get
            {
                return this.sponsorOrganizationField;
            }
            set
            {
                this.sponsorOrganizationField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 10)]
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

        [XmlElementAttribute("directAuthorityOver", IsNullable = true, Order = 11)]
        public COCT_MT510000UV06DirectAuthorityOver3[] directAuthorityOver
        {
            get
            {
                return this.directAuthorityOverField;
            }
            set
            {
                this.directAuthorityOverField = value;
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
