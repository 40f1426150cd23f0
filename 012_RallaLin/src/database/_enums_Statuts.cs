using System.Xml.Serialization;

namespace RallaLin.database
{
    /// <summary>Statut de version d'une archive (ARC_ARCHIVE.version_status).</summary>
    public enum ArcVersionStatus
    {
        [XmlEnum("0")] Aucun = 0,
    }

    /// <summary>Statut de version d'un document de la GED (GED_DOCUMENT.version_status).</summary>
    public enum GedVersionStatus
    {
        [XmlEnum("0")] Aucun = 0,
    }

    /// <summary>Niveau de validation d'un courrier ou d'une archive.</summary>
    public enum NiveauValidation
    {
        [XmlEnum("0")] Aucun = 0,
    }

    /// <summary>Statut de version d'un mail (COM_MAIL.version_status).</summary>
    public enum MailVersionStatus
    {
        [XmlEnum("0")] Aucun = 0,
    }

    /// <summary>Statut d'alerte d'un mail (COM_MAIL.alert_status).</summary>
    public enum MailAlertStatus
    {
        [XmlEnum("0")] Aucun = 0,
    }

    /// <summary>Statut de l'accusé de réception d'un mail (COM_MAIL.status_ar).</summary>
    public enum ARStatus
    {
        [XmlEnum("0")] Aucun = 0,
    }

    /// <summary>Réponse du téléservice INSi enregistrée avec un mail (COM_MAIL.ins_response).</summary>
    public enum INSiWS3Status
    {
        [XmlEnum("0")] Aucun = 0,
    }

    /// <summary>Type d'un modèle de courrier (COU_MODELE_COURRIER.type_modele).</summary>
    public enum COU_TypeModele
    {
        [XmlEnum("0")] Aucun = 0,
    }
}
