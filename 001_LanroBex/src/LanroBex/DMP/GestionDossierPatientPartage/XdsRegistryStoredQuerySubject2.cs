using System.CodeDom.Compiler;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PRPA_MT201303UV02.Subject2", Namespace = "urn:hl7-org:v3")]
    public class PRPA_MT201303UV02Subject2
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private COCT_MT960000UV05Position positionField;

        private NullFlavor nullFlavorField;

        private bool nullFlavorFieldSpecified;

        private ParticipationTargetSubject typeCodeField;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public COCT_MT960000UV05Position position
        {
            get { return positionField; }
            set { positionField = value; }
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
        public ParticipationTargetSubject typeCode
        {
            get { return typeCodeField; }
            set { typeCodeField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "COCT_MT960000UV05.Position", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT960000UV05Position
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private II[] idField;

        private CE codeField;

        private ED textField;

        private IVL_TS effectiveTimeField;

        private IVL_TS activityTimeField;

        private ST valueField;

        private COCT_MT960000UV05Device2[] deviceField;

        private COCT_MT960000UV05Author authorField;

        private COCT_MT960000UV05Component1[] component1Field;

        private COCT_MT960000UV05Component2 component2Field;

        private ActClassPosition classCodeField;

        private ActMoodEventOccurrence moodCodeField;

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

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public ED text
        {
            get { return textField; }
            set { textField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public IVL_TS effectiveTime
        {
            get { return effectiveTimeField; }
            set { effectiveTimeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public IVL_TS activityTime
        {
            get { return activityTimeField; }
            set { activityTimeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public ST value
        {
            get { return valueField; }
            set { valueField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("device", IsNullable = true, Order = 9)]
        public COCT_MT960000UV05Device2[] device
        {
            get { return deviceField; }
            set { deviceField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
        public COCT_MT960000UV05Author author
        {
            get { return authorField; }
            set { authorField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("component1", IsNullable = true, Order = 11)]
        public COCT_MT960000UV05Component1[] component1
        {
            get { return component1Field; }
            set { component1Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public COCT_MT960000UV05Component2 component2
        {
            get { return component2Field; }
            set { component2Field = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ActClassPosition classCode
        {
            get { return classCodeField; }
            set { classCodeField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ActMoodEventOccurrence moodCode
        {
            get { return moodCodeField; }
            set { moodCodeField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "COCT_MT960000UV05.Device2", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT960000UV05Device2
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private COCT_MT090303UV01AssignedDevice assignedDeviceField;

        private NullFlavor nullFlavorField;

        private bool nullFlavorFieldSpecified;

        private ParticipationTargetDevice typeCodeField;

        private ContextControl contextControlCodeField;

        public COCT_MT960000UV05Device2()
        {
            this.contextControlCodeField = ContextControl.ON;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public COCT_MT090303UV01AssignedDevice assignedDevice
        {
            get { return assignedDeviceField; }
            set { assignedDeviceField = value; }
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
        public ParticipationTargetDevice typeCode
        {
            get { return typeCodeField; }
            set { typeCodeField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ContextControl.ON)]
        public ContextControl contextControlCode
        {
            get { return contextControlCodeField; }
            set { contextControlCodeField = value; }
        }
    }
}
