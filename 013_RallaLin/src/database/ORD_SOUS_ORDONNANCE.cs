/*
 * Maps ORD_SOUS_ORDONNANCE, keyed on code_sous_ordonnance, onto a GynData record. It links to
 * ORD_ORDONNANCE through code_ordonnance, and ORD_LIGNE_ORDONNANCE and TRC_EPRESCRIPTION carry a
 * code_sous_ordonnance with the same name as its key. It stores a niveau, a genre, text data,
 * e-prescription identifiers and flags, and a pharmacy.
 */
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_SOUS_ORDONNANCE", "code_sous_ordonnance", true)]
public class ORD_SOUS_ORDONNANCE : GynData, IGynData
{
    public int code_sous_ordonnance { get; set; }

    [GynField(0)]
    public int code_ordonnance { get; set; }


    public int niveau { get; set; }

    public ORD_LigneGenre_Enum genre { get; set; }

    /// <summary>
    /// Stored as text here, while ORD_LIGNE_TYPE and ORD_TYPE_DETAIL keep their donnees as raw
    /// bytes.
    /// </summary>
    public string donnees { get; set; }

    public int code_donnee { get; set; }

    public string reference { get; set; }

    /// <summary>
    /// Stored as given, with no range check or renumbering in this class.
    /// </summary>
    public int no_ordre { get; set; }

    public int eprescription_type { get; set; }

    public int eprescription_sous_type { get; set; }

    public string eprescription_id { get; set; }

    public int ep_prevention { get; set; }

    public int ep_acc_travail { get; set; }

    public int ep_hors_nomencl { get; set; }

    public int ep_non_remb { get; set; }

    /// <summary>
    /// The only ep_ flag here with no field of the same name on ORD_LIGNE_TYPE.
    /// </summary>
    public int ep_renouvellement { get; set; }

    /// <summary>
    /// A stored column here, while on ORD_ORDONNANCE the same name is XmlIgnore and held only in
    /// memory.
    /// </summary>
    public string pharmacie { get; set; }

    public override string ToString()
    {
        return this.GetType().Name;
    }

    public ORD_SOUS_ORDONNANCE() : base() { }

    public ORD_SOUS_ORDONNANCE(int pkID) : base(pkID) { }

    public ORD_SOUS_ORDONNANCE(System.Xml.Linq.XElement item) : base(item) { }

    public ORD_SOUS_ORDONNANCE(Connexion pCnx) : base(pCnx) { }

    public ORD_SOUS_ORDONNANCE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public ORD_SOUS_ORDONNANCE(System.Data.Common.DbDataReader reader) : base(reader) { }

    public ORD_SOUS_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public ORD_SOUS_ORDONNANCE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public ORD_SOUS_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
