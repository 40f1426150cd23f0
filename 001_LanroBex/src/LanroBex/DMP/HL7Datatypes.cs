using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

// Types de données et vocabulaires HL7 v3 communs aux messages DMP (gestion du dossier patient et
// recherche de patients) : un seul jeu, dans l'espace de noms parent des deux services.
namespace LanroBex.DMP
{
    [XmlInclude(typeof(II))]
    [XmlInclude(typeof(CD))]
    [XmlInclude(typeof(BL))]
    [XmlInclude(typeof(INT))]
    [XmlInclude(typeof(ED))]
    [XmlInclude(typeof(TS))]
    [XmlInclude(typeof(TEL))]
    [XmlInclude(typeof(AD))]
    [XmlInclude(typeof(EN))]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public abstract class ANY
    {
        [XmlAttribute]
        public NullFlavor nullFlavor { get; set; }

        [XmlIgnore]
        public bool nullFlavorSpecified { get; set; }
    }

    /// <summary>Identifiant : racine (OID) et extension.</summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class II : ANY
    {
        [XmlAttribute]
        public string root { get; set; }

        [XmlAttribute]
        public string extension { get; set; }

        [XmlAttribute]
        public string assigningAuthorityName { get; set; }
    }

    [XmlInclude(typeof(CE))]
    [XmlInclude(typeof(CS))]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class CD : ANY
    {
        [XmlAttribute]
        public string code { get; set; }

        [XmlAttribute]
        public string codeSystem { get; set; }

        [XmlAttribute]
        public string codeSystemName { get; set; }

        [XmlAttribute]
        public string displayName { get; set; }
    }

    [XmlInclude(typeof(CS))]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class CE : CD { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class CS : CE { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class BL : ANY
    {
        [XmlAttribute]
        public bool value { get; set; }

        [XmlIgnore]
        public bool valueSpecified { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class INT : ANY
    {
        [XmlAttribute(DataType = "integer")]
        public string value { get; set; }
    }

    [XmlInclude(typeof(ST))]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class ED : ANY
    {
        [XmlAttribute]
        public string mediaType { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class ST : ED { }

    /// <summary>Horodatage HL7 (AAAAMMJJ[HHMMSS]).</summary>
    [XmlInclude(typeof(IVL_TS))]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class TS : ANY
    {
        [XmlAttribute]
        public string value { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class IVL_TS : TS
    {
        public TS low { get; set; }
        public TS high { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class TEL : ANY
    {
        [XmlAttribute]
        public string value { get; set; }

        [XmlAttribute]
        public string use { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class AD : ANY
    {
        [XmlAttribute]
        public string use { get; set; }

        [XmlElement("streetAddressLine")]
        public string[] streetAddressLine { get; set; }

        public string postalCode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
    }

    /// <summary>
    /// Nom : noms de famille (qualifier BR de naissance, SP d'usage), prénoms, titres.
    /// </summary>
    [XmlInclude(typeof(PN))]
    [XmlInclude(typeof(ON))]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class EN : ANY
    {
        [XmlAttribute]
        public string use { get; set; }

        [XmlElement("prefix")]
        public ENXP[] prefix { get; set; }

        [XmlElement("family")]
        public ENXP[] family { get; set; }

        [XmlElement("given")]
        public ENXP[] given { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class ENXP
    {
        [XmlAttribute]
        public string qualifier { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PN : EN { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class ON : EN { }

    /// <summary>
    /// Éléments d'infrastructure communs aux classes HL7 (realmCode, typeId, templateId).
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public abstract class HL7InfrastructureRoot
    {
        [XmlElement("realmCode")]
        public CS[] realmCode { get; set; }

        public II typeId { get; set; }

        [XmlElement("templateId")]
        public II[] templateId { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(TypeName = "COCT_MT150000UV02.Organization", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT150000UV02Organization : HL7InfrastructureRoot
    {
        [XmlElement("id")]
        public II[] id { get; set; }

        [XmlElement("name")]
        public ON[] name { get; set; }
    }

    #region Vocabulaires
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum NullFlavor { NI, OTH, NINF, PINF, UNK, ASKU, NAV, NASK, TRC, MSK, NA, NP }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum ContextControl { AN, AP, ON, OP }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum RoleClass { ROL, PAT, BIRTHPL, CAREGIVER, CON, GUAR, GUARD, NOK, ASSIGNED, LOCE }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum RoleClassAssignedEntity { ASSIGNED }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum RoleClassLocatedEntity { LOCE }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum EntityClassPlace { PLC }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum EntityClassNonPersonLivingSubject { NLIV }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum EntityDeterminerSpecific { INSTANCE }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum x_DeterminerInstanceKind { INSTANCE, KIND }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum ParticipationTargetSubject { SBJ }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum ParticipationTargetDevice { DEV }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum ActClassPosition { POS }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum ActMoodEventOccurrence { EVN }
    #endregion
}

namespace LanroBex.DMP.PDQSupplier
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(TypeName = "COCT_MT510000UV06.Underwriter", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT510000UV06Underwriter : HL7InfrastructureRoot
    {
        [XmlElement("id")]
        public II[] id { get; set; }

        public COCT_MT150000UV02Organization underwritingOrganization { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(TypeName = "COCT_MT510000UV06.Payor", Namespace = "urn:hl7-org:v3")]
    public class COCT_MT510000UV06Payor : HL7InfrastructureRoot
    {
        [XmlElement("id")]
        public II[] id { get; set; }

        public COCT_MT150000UV02Organization payorOrganization { get; set; }
    }
}
