using System.CodeDom.Compiler;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "COCT_MT030007UV.NonPersonLivingSubject", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT030007UVNonPersonLivingSubject
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private II[] idField;

        private INT quantityField;

        private EN[] nameField;

        private ED descField;

        private CS statusCodeField;

        private IVL_TS existenceTimeField;

        private CE riskCodeField;

        private CE handlingCodeField;

        private CE administrativeGenderCodeField;

        private TS birthTimeField;

        private BL deceasedIndField;

        private BL multipleBirthIndField;

        private INT multipleBirthOrderNumberField;

        private BL organDonorIndField;

        private ED strainTextField;

        private CE genderStatusCodeField;

        private COCT_MT030007UVMember[] asMemberField;

        private COCT_MT030007UVOtherIDs[] asOtherIDsField;

        private COCT_MT030007UVContactParty[] contactPartyField;

        private COCT_MT030007UVGuardian[] guardianField;

        private COCT_MT030007UVGuarantor[] guarantorField;

        private COCT_MT030007UVBirthPlace birthPlaceField;

        private EntityClassNonPersonLivingSubject classCodeField;

        private x_DeterminerInstanceKind determinerCodeField;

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
        public INT quantity
        {
            get { return quantityField; }
            set { quantityField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("name", Order = 5)]
        public EN[] name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public ED desc
        {
            get { return descField; }
            set { descField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public CS statusCode
        {
            get { return statusCodeField; }
            set { statusCodeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public IVL_TS existenceTime
        {
            get { return existenceTimeField; }
            set { existenceTimeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public CE riskCode
        {
            get { return riskCodeField; }
            set { riskCodeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public CE handlingCode
        {
            get { return handlingCodeField; }
            set { handlingCodeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public CE administrativeGenderCode
        {
            get { return administrativeGenderCodeField; }
            set { administrativeGenderCodeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public TS birthTime
        {
            get { return birthTimeField; }
            set { birthTimeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public BL deceasedInd
        {
            get { return deceasedIndField; }
            set { deceasedIndField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public BL multipleBirthInd
        {
            get { return multipleBirthIndField; }
            set { multipleBirthIndField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public INT multipleBirthOrderNumber
        {
            get { return multipleBirthOrderNumberField; }
            set { multipleBirthOrderNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public BL organDonorInd
        {
            get { return organDonorIndField; }
            set { organDonorIndField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public ED strainText
        {
            get { return strainTextField; }
            set { strainTextField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public CE genderStatusCode
        {
            get { return genderStatusCodeField; }
            set { genderStatusCodeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("asMember", IsNullable = true, Order = 19)]
        public COCT_MT030007UVMember[] asMember
        {
            get { return asMemberField; }
            set { asMemberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("asOtherIDs", IsNullable = true, Order = 20)]
        public COCT_MT030007UVOtherIDs[] asOtherIDs
        {
            get { return asOtherIDsField; }
            set { asOtherIDsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("contactParty", IsNullable = true, Order = 21)]
        public COCT_MT030007UVContactParty[] contactParty
        {
            get { return contactPartyField; }
            set { contactPartyField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("guardian", IsNullable = true, Order = 22)]
        public COCT_MT030007UVGuardian[] guardian
        {
            get { return guardianField; }
            set { guardianField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("guarantor", IsNullable = true, Order = 23)]
        public COCT_MT030007UVGuarantor[] guarantor
        {
            get { return guarantorField; }
            set { guarantorField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 24)]
        public COCT_MT030007UVBirthPlace birthPlace
        {
            get { return birthPlaceField; }
            set { birthPlaceField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EntityClassNonPersonLivingSubject classCode
        {
            get { return classCodeField; }
            set { classCodeField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public x_DeterminerInstanceKind determinerCode
        {
            get { return determinerCodeField; }
            set { determinerCodeField = value; }
        }
    }
}
