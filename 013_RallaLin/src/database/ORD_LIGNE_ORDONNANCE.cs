/*
 * Maps ORD_LIGNE_ORDONNANCE, one prescription line keyed on code_ligne, onto a GynData record.
 * Besides its stored columns, the class holds members marked XmlIgnore, which stay out of XML
 * serialisation: a Prescriptions list, author and source text, creation and treatment dates, and
 * in-memory flags. Two read-only properties derive answers from stored fields. InitDefaultValue
 * changes one base default, so flag_generic starts at -1 instead of 0.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_LIGNE_ORDONNANCE", "code_ligne", true)]
public class ORD_LIGNE_ORDONNANCE : GynData, IGynData
{
    public int code_ligne { get; set; }

    [GynField(0)]
    public int code_ordonnance { get; set; }

    public int code_sous_ordonnance { get; set; }

    public int no_ordre { get; set; }

    /// <summary>
    /// genre is treated as a set of bits, since isAld masks it with &amp; instead of comparing the
    /// whole value.
    /// </summary>
    public ORD_LigneGenre_Enum genre { get; set; }

    public string libelle { get; set; }

    public string libelle_dci { get; set; }

    public string code_cip { get; set; }

    public string code_cip13 { get; set; }

    public int code_cis { get; set; }

    public string code_ucd { get; set; }

    public string code_atc { get; set; }

    public int id_pack { get; set; }

    public int id_produit { get; set; }

    public int id_lppr { get; set; }

    public int alerte_dopant { get; set; }

    public int alerte_prescr_restreinte { get; set; }

    public int alerte_vigilance { get; set; }

    public decimal cout_ligne { get; set; }

    public decimal prix { get; set; }

    public string taux_remboursement { get; set; }

    public string posologie { get; set; }

    public int alerte_stupefiant { get; set; }

    public int id_dci { get; set; }

    public string indicators { get; set; }

    public int flag_generic { get; set; }

    public bool bio_similaire { get; set; }

    public int hors_amm { get; set; }

    public int non_substituable { get; set; }

    public string non_substituable_motif { get; set; }

    public int non_remboursable { get; set; }

    public int nb_renouvellement { get; set; }

    public int type_ligne { get; set; }

    public int rtu { get; set; }

    public int trt_antibio { get; set; }

    public int type_prescription_multiple { get; set; }

    public int ordre_prescription_multiple { get; set; }

    public int securise { get; set; }

    public string note { get; set; }

    /// <summary>
    /// Holds ORD_LIGNE_PRESCRIPTION records, which carry a code_ligne matching this line's key.
    /// This class never assigns the list itself.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public List<ORD_LIGNE_PRESCRIPTION> Prescriptions { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public string auteur { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public string source { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public DateTime date_creation { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public DateTime date_debut_trt { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public DateTime date_fin_trt { get; set; }

    /// <summary>
    /// True only when every bit of TP_ALD is set in genre, and other bits do not matter. For
    /// example, genre = TP_ALD combined with another flag still gives true.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public bool isAld => (this.genre & ORD_LigneGenre_Enum.TP_ALD) == ORD_LigneGenre_Enum.TP_ALD; 

    [System.Xml.Serialization.XmlIgnore]
    public bool ald_exonerant { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public bool has_interaction { get; set; }

    /// <summary>
    /// True only when type_prescription_multiple is 3 and ordre_prescription_multiple is above
    /// zero. Type 3 with order 0, or any other type, gives false.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public bool isPrescriptionMultipleVariableChild => this.type_prescription_multiple == 3 && this.ordre_prescription_multiple > 0;

    public override string ToString()
    {
        return this.GetType().Name;
    }

    /// <summary>
    /// Table 9.5 - Précision de la valeur de Flag_Generic - new 7.0
    /// </summary>
    protected override void InitDefaultValue()
    {
        // The base defaults run first, and then flag_generic is overwritten. This order means -1
        // replaces whatever the base assigned and is not left at 0, an int's default.
        base.InitDefaultValue();
        this.flag_generic = -1;
    }

    public ORD_LIGNE_ORDONNANCE() : base() { }

    public ORD_LIGNE_ORDONNANCE(int pkID) : base(pkID) { }

    public ORD_LIGNE_ORDONNANCE(System.Xml.Linq.XElement item) : base(item) { }

    public ORD_LIGNE_ORDONNANCE(Connexion pCnx) : base(pCnx) { }

    public ORD_LIGNE_ORDONNANCE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public ORD_LIGNE_ORDONNANCE(System.Data.Common.DbDataReader reader) : base(reader) { }

    public ORD_LIGNE_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public ORD_LIGNE_ORDONNANCE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public ORD_LIGNE_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
