using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LanroBex.DMP.PDQSupplier
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(TypeName = "COCT_MT510000UV06.DirectAuthorityOver", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT510000UV06DirectAuthorityOver
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private COCT_MT510000UV06Underwriter underwriterField;

        private string nullFlavorField;

        private string typeCodeField;

        public COCT_MT510000UV06DirectAuthorityOver()
        {
            this.typeCodeField = "DIRAUTH";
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

        [XmlElementAttribute(IsNullable = true, Order = 3)]
        public COCT_MT510000UV06Underwriter underwriter
        {
            get
            {
                return this.underwriterField;
            }
            set
            {
                this.underwriterField = value;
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
