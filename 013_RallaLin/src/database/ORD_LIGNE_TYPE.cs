/*
 * Maps ORD_LIGNE_TYPE, keyed on code_ligne_type, onto a GynData record. The record is a labelled
 * line template tied to a code_medecin, holding a genre, raw bytes in donnees, a reference and
 * e-prescription fields. All constructors forward their arguments unchanged to GynData.
 */
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_LIGNE_TYPE", "code_ligne_type", true)]
public class ORD_LIGNE_TYPE : GynData, IGynData
{
    public int code_ligne_type { get; set; }

    public string libelle { get; set; }

    [GynField(0)]
    public int code_medecin { get; set; }

    public ORD_LigneGenre_Enum genre { get; set; }

    /// <summary>
    /// Raw bytes that this class neither builds nor reads. ORD_SOUS_ORDONNANCE keeps its donnees as
    /// a string instead.
    /// </summary>
    public byte[] donnees { get; set; }

    public string reference { get; set; }

    /// <summary>
    /// These e-prescription fields, from eprescription_type to ep_non_remb, share both names and
    /// types with fields on ORD_SOUS_ORDONNANCE, so their values can be copied one to one.
    /// </summary>
    public int eprescription_type { get; set; }

    public int eprescription_sous_type { get; set; }

    public string eprescription_id { get; set; }

    public int ep_prevention { get; set; }

    public int ep_acc_travail { get; set; }

    public int ep_hors_nomencl { get; set; }

    public int ep_non_remb { get; set; }

    public override string ToString()
    {
        return this.GetType().Name;
    }

    public ORD_LIGNE_TYPE() : base() { }

    public ORD_LIGNE_TYPE(int pkID) : base(pkID) { }

    public ORD_LIGNE_TYPE(System.Xml.Linq.XElement item) : base(item) { }

    public ORD_LIGNE_TYPE(Connexion pCnx) : base(pCnx) { }

    public ORD_LIGNE_TYPE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public ORD_LIGNE_TYPE(System.Data.Common.DbDataReader reader) : base(reader) { }

    public ORD_LIGNE_TYPE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public ORD_LIGNE_TYPE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public ORD_LIGNE_TYPE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
