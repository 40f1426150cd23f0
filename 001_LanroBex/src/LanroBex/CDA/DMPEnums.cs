using System.Xml.Serialization;
using System;

namespace LanroBex.CDA
{
    /// <summary>Etat d'envoi d'un document au DMP.</summary>
    public enum DMPStatus
    {
        [XmlEnum("0")] UNKNOWN = 0,
    }

    /// <summary>Codes de confidentialité d'un document DMP (cumulables).</summary>
    [Flags]
    public enum DMPConfidentialityCode
    {
        MASQUE_PS = 1,
        MASQUE_PATIENT = 2,
        MASQUE_REPR_LEG = 4,
        ARCHIVE = 8,
    }
}
