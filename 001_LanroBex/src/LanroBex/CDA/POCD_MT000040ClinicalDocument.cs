namespace LanroBex.CDA
{
    /// <summary>Document clinique CDA R2 (HL7 v3 POCD_MT000040).</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:hl7-org:v3")]
    [System.Xml.Serialization.XmlRootAttribute("ClinicalDocument", Namespace="urn:hl7-org:v3", IsNullable=false)]
    public class POCD_MT000040ClinicalDocument
    {
    }
}
