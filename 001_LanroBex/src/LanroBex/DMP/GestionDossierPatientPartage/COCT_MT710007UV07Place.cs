using System.CodeDom.Compiler;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "COCT_MT710007UV07.Place", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT710007UV07Place
    {
        private CS[] realmCodeField;

        private II typeIdField;

        private II[] templateIdField;

        private II[] idField;

        private CE codeField;

        private EN[] nameField;

        private ED descField;

        private AD addrField;

        private ED directionsTextField;

        private ED positionTextField;

        private COCT_MT710007UV07LocatedEntity locatedEntityField;

        private EntityClassPlace classCodeField;

        private EntityDeterminerSpecific determinerCodeField;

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
        public AD addr
        {
            get { return addrField; }
            set { addrField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public ED directionsText
        {
            get { return directionsTextField; }
            set { directionsTextField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public ED positionText
        {
            get { return positionTextField; }
            set { positionTextField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
        public COCT_MT710007UV07LocatedEntity locatedEntity
        {
            get { return locatedEntityField; }
            set { locatedEntityField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EntityClassPlace classCode
        {
            get { return classCodeField; }
            set { classCodeField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EntityDeterminerSpecific determinerCode
        {
            get { return determinerCodeField; }
            set { determinerCodeField = value; }
        }
    }
}
