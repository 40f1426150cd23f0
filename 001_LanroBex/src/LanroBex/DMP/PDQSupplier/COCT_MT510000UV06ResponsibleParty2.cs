using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanroBex.DMP.PDQSupplier
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(TypeName = "COCT_MT510000UV06.ResponsibleParty2", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT510000UV06ResponsibleParty2
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private CD functionCodeField;

        private COCT_MT510000UV06Sponsor sponsorField;

        private string nullFlavorField;

        private string typeCodeField;

        public COCT_MT510000UV06ResponsibleParty2()
        {
            this.typeCodeField = "RESP";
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
        public CD functionCode
        {
            get
            {
                return this.functionCodeField;
            }
            set
            {
                this.functionCodeField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 4)]
        public COCT_MT510000UV06Sponsor sponsor
        {
            get
            {
                return this.sponsorField;
            }
            set
            {
                this.sponsorField = value;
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
        public string typeCode
        {
            get
            {
                return this.typeCodeField;
            }
            set
            {
                this.typeCodeField = value;
            }
        }
    }
}
