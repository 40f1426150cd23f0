using System.Xml.Serialization;

namespace LanroBex.INS
{
    /// <summary>Statut de l'identité nationale de santé d'un patient.</summary>
    public enum INS_Status
    {
        [XmlEnum("0")] UNKNOWN = 0,
    }

    /// <summary>Attribut de l'identité (INSi).</summary>
    public enum INS_Attribute
    {
        [XmlEnum("0")] UNKNOWN = 0,
    }

    /// <summary>Nature de l'INS, d'après l'OID de son matricule.</summary>
    public enum INS_Nature
    {
        UNKNOWN,
        INS_NIR,
        INS_NATIONAL,
    }

    /// <summary>Niveau de confiance d'une pièce justificative d'identité.</summary>
    public enum INS_TrustLevel
    {
        Low,
        Medium,
        Strong,
    }

    /// <summary>Type d'appel au téléservice INSi.</summary>
    public enum INS_CallType
    {
        [XmlEnum("0")] UNKNOWN = 0,
    }
}
