using System.Collections.Generic;
using DorroRo.Domain;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_SAM", "code_sam", true)]
public class ORD_SAM : GynData, IGynData
{
    /// <summary>
    /// Primary key of ORD_SAM, which stores drug safety alert settings.
    /// </summary>
    public int code_sam { get; set; }

    [GynField(0)]
    public int code_medecin { get; set; }

    public int code_patient { get; set; }

    public string sam_id { get; set; }

    public int activated { get; set; }

    /// <summary>
    /// Alert object from the DorroRo, held in memory only.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public Alert alert { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public List<int> patientIds { get; set; }

    public ORD_SAM() : base() { }

    public ORD_SAM(Connexion pCnx) : base(pCnx) { }

    public ORD_SAM(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
    {
        // Only this constructor creates the list; with the others it stays null.
        patientIds = new List<int>();
    }

}
